/*
 * Wraps a native object for managed callers. Each method passes swigCPtr to a geolibPINVOKE entry
 * point and returns the native result unchanged, or wraps a returned pointer in a non-owning IOBJ.
 * The constructor gives IOBJ_ITEM an upcast pointer and keeps the original here, so each layer of
 * the hierarchy calls native code with its own pointer. The bSupport_* queries return native flags
 * named after the sibling interfaces. Static factories create or instantiate objects within an
 * IOBJ_GP. The reference, notification and legacy methods forward their raw arguments without
 * checking them.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IOBJ : IOBJ_ITEM {
  /// <summary>
  /// Native pointer as this class sees it, before the upcast. The HandleRef keeps this wrapper
  /// reachable until each native call that receives it returns.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted by IOBJ_SWIGUpcast, because the IOBJ_ITEM part of the
  /// native object may sit at a different address. cMemoryOwn is passed to the base along with it.
  /// </summary>
  public IOBJ(IntPtr cPtr, bool cMemoryOwn) : base(geolibPINVOKE.IOBJ_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Hides the base getCPtr so that an IOBJ argument yields the pointer before the upcast. A null
  /// object maps to a zero handle, so null IOBJ arguments reach native code as zero pointers.
  /// </summary>
  public new static HandleRef getCPtr(IOBJ obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on this wrapper. A wrapper that owns native memory cannot free it: ownership
  /// is cleared and MethodAccessException is thrown, which leaves the handle set and skips
  /// base.Dispose. A non-owning wrapper, the kind ipCreate and ipInstantiate build, zeroes its own
  /// handle and then lets base.Dispose clear the upcast one. A second call finds the handle already
  /// zero and goes straight to base.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Calls the native Destroy on the object itself. Dispose only drops the managed handles and
  /// never makes this call.
  /// </summary>
  public virtual void Destroy() {
    geolibPINVOKE.IOBJ_Destroy(swigCPtr);
  }

  /// <summary>
  /// Each bSupport_* method returns the native flag for the interface named in its suffix and
  /// changes nothing on the managed side.
  /// </summary>
  public virtual bool bSupport_CON() {
    bool ret = geolibPINVOKE.IOBJ_bSupport_CON(swigCPtr);
    return ret;
  }

  public virtual bool bSupport_DRAG() {
    bool ret = geolibPINVOKE.IOBJ_bSupport_DRAG(swigCPtr);
    return ret;
  }

  public virtual bool bSupport_DROP() {
    bool ret = geolibPINVOKE.IOBJ_bSupport_DROP(swigCPtr);
    return ret;
  }

  public virtual bool bSupport_GBAR() {
    bool ret = geolibPINVOKE.IOBJ_bSupport_GBAR(swigCPtr);
    return ret;
  }

  public virtual bool bSupport_GDOC() {
    bool ret = geolibPINVOKE.IOBJ_bSupport_GDOC(swigCPtr);
    return ret;
  }

  public virtual bool bSupport_GTOOL() {
    bool ret = geolibPINVOKE.IOBJ_bSupport_GTOOL(swigCPtr);
    return ret;
  }

  public virtual bool bSupport_GVIEW() {
    bool ret = geolibPINVOKE.IOBJ_bSupport_GVIEW(swigCPtr);
    return ret;
  }

  public virtual bool bSupport_ITEM() {
    bool ret = geolibPINVOKE.IOBJ_bSupport_ITEM(swigCPtr);
    return ret;
  }

  public virtual bool bSupport_MSG() {
    bool ret = geolibPINVOKE.IOBJ_bSupport_MSG(swigCPtr);
    return ret;
  }

  public virtual bool bSupport_OVIEW() {
    bool ret = geolibPINVOKE.IOBJ_bSupport_OVIEW(swigCPtr);
    return ret;
  }

  public virtual bool bSupport_SER() {
    bool ret = geolibPINVOKE.IOBJ_bSupport_SER(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns null when native creation yields a zero pointer. Otherwise the wrapper is non-owning,
  /// so disposing it never releases the native object. A null ipProjectOBJ is sent as a zero
  /// pointer.
  /// </summary>
  public static IOBJ ipCreate(string pcIdentifier, IOBJ_GP ipProjectOBJ) {
    IntPtr cPtr = geolibPINVOKE.IOBJ_ipCreate(pcIdentifier, IOBJ_GP.getCPtr(ipProjectOBJ));
    IOBJ ret = (cPtr == IntPtr.Zero) ? null : new IOBJ(cPtr, false);
    return ret;
  }

  /// <summary>
  /// hObject, pDestroy and pSaveHandle pass straight through to native code. As with ipCreate, the
  /// result is either null or a non-owning IOBJ.
  /// </summary>
  public static IOBJ ipInstantiate(IOBJ_GP ipProjectOBJ, string pcIdentifier, IntPtr hObject, SWIGTYPE_p_f_p_void__void pDestroy, SWIGTYPE_p_f_p_void_p_IOBJ__void pSaveHandle) {
    IntPtr cPtr = geolibPINVOKE.IOBJ_ipInstantiate(IOBJ_GP.getCPtr(ipProjectOBJ), pcIdentifier, hObject, SWIGTYPE_p_f_p_void__void.getCPtr(pDestroy), SWIGTYPE_p_f_p_void_p_IOBJ__void.getCPtr(pSaveHandle));
    IOBJ ret = (cPtr == IntPtr.Zero) ? null : new IOBJ(cPtr, false);
    return ret;
  }

  public virtual string pcObjectIdentifier() {
    string ret = geolibPINVOKE.IOBJ_pcObjectIdentifier(swigCPtr);
    return ret;
  }

  public virtual IntPtr pGetInternalObject() {
    IntPtr ret = geolibPINVOKE.IOBJ_pGetInternalObject(swigCPtr);
    return ret;
  }

  public virtual IntPtr hGethAP() {
    IntPtr ret = geolibPINVOKE.IOBJ_hGethAP(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The result is a bare IntPtr, so nothing on the managed side tracks or releases it.
  /// </summary>
  public static IntPtr hCreatLegacy_OBJ(IntPtr hAP, IOBJ_GP ipProjectOBJ, string pcObjName, IOBJ ipObj, SWIGTYPE_p_f_p_void__void pDestFunc) {
    IntPtr ret = geolibPINVOKE.IOBJ_hCreatLegacy_OBJ(hAP, IOBJ_GP.getCPtr(ipProjectOBJ), pcObjName, IOBJ.getCPtr(ipObj), SWIGTYPE_p_f_p_void__void.getCPtr(pDestFunc));
    return ret;
  }

  public static void DestrLegacy_OBJ(IOBJ_GP ipProjectOBJ, IntPtr pOBJ) {
    geolibPINVOKE.IOBJ_DestrLegacy_OBJ(IOBJ_GP.getCPtr(ipProjectOBJ), pOBJ);
  }

  /// <summary>
  /// sAddREF, DelREF and the two count methods forward pObj and lVal unchanged. The returned short
  /// is the native status, and it is not interpreted here.
  /// </summary>
  public virtual short sAddREF(IntPtr pObj, int lVal) {
    short ret = geolibPINVOKE.IOBJ_sAddREF(swigCPtr, pObj, lVal);
    return ret;
  }

  public virtual void DelREF(IntPtr pObj) {
    geolibPINVOKE.IOBJ_DelREF(swigCPtr, pObj);
  }

  public virtual int lCountREF() {
    int ret = geolibPINVOKE.IOBJ_lCountREF(swigCPtr);
    return ret;
  }

  public virtual int lCountExREF(IntPtr pObj) {
    int ret = geolibPINVOKE.IOBJ_lCountExREF(swigCPtr, pObj);
    return ret;
  }

  /// <summary>
  /// pInfo and pFunc are raw pointers. If pFunc comes from a managed delegate, nothing here keeps
  /// that delegate alive.
  /// </summary>
  public virtual int lRegisterNotification(string pcNotification, IntPtr pInfo, IntPtr pFunc) {
    int ret = geolibPINVOKE.IOBJ_lRegisterNotification(swigCPtr, pcNotification, pInfo, pFunc);
    return ret;
  }

  public virtual void RemoveNotification(int lID) {
    geolibPINVOKE.IOBJ_RemoveNotification(swigCPtr, lID);
  }

  /// <summary>
  /// The SendNotification_* methods only forward to native code. IOBJ arguments go through getCPtr,
  /// so a null object is sent as a zero pointer.
  /// </summary>
  public virtual void SendNotification_DestroyObject() {
    geolibPINVOKE.IOBJ_SendNotification_DestroyObject(swigCPtr);
  }

  public virtual void SendNotification_GP_Command(string pcCommand) {
    geolibPINVOKE.IOBJ_SendNotification_GP_Command(swigCPtr, pcCommand);
  }

  public virtual void SendNotification_GP_Status_Changed() {
    geolibPINVOKE.IOBJ_SendNotification_GP_Status_Changed(swigCPtr);
  }

  public virtual void SendNotification_GDOC_Document_Status_Changed(bool bCurrent) {
    geolibPINVOKE.IOBJ_SendNotification_GDOC_Document_Status_Changed(swigCPtr, bCurrent);
  }

  public virtual void SendNotification_CON_Added(IOBJ pObjAdded) {
    geolibPINVOKE.IOBJ_SendNotification_CON_Added(swigCPtr, IOBJ.getCPtr(pObjAdded));
  }

  public virtual void SendNotification_CON_Removed(IOBJ pObjRemoved) {
    geolibPINVOKE.IOBJ_SendNotification_CON_Removed(swigCPtr, IOBJ.getCPtr(pObjRemoved));
  }

  public virtual void SendNotification_ITEM_Renamed(string pcNewName) {
    geolibPINVOKE.IOBJ_SendNotification_ITEM_Renamed(swigCPtr, pcNewName);
  }

}

}
