/*
 * Wraps a native object that derives from the item wrapper. Its own pointer is used for calls,
 * while the base class holds an upcast pointer to the same object. Instances come from ipCreate,
 * ipInstantiate or the container lookups and do not own the native memory; Destroy is the native
 * release path. Beyond the bSupport_ capability checks, it keeps reference bookkeeping and a
 * notification list. Handlers registered with lRegisterNotification are later removed with
 * RemoveNotification, and the SendNotification methods raise destroy, project, document, container
 * and rename events.
 */
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class IOBJ : IOBJ_ITEM {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the native upcast, because the base view of a C++
  /// object may sit at a different address than the derived one; this class keeps the original
  /// pointer for its own calls.
  /// </summary>
  public IOBJ(IntPtr cPtr, bool cMemoryOwn) : base(geoengine_corePINVOKE.IOBJ_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Hides the base getCPtr so an IOBJ argument yields the derived pointer rather than the upcast
  /// one; a null argument yields a zero handle.
  /// </summary>
  public new static HandleRef getCPtr(IOBJ obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Zeros this class's pointer, then runs the base Dispose for the upcast pointer; the ownership
  /// flag checked here is the inherited one, and for an owning wrapper the exception is thrown
  /// before base.Dispose runs.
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
  /// Calls the native Destroy with the derived pointer; neither this pointer nor the base pointer
  /// is cleared.
  /// </summary>
  public virtual void Destroy() {
    geoengine_corePINVOKE.IOBJ_Destroy(swigCPtr);
  }

  public virtual bool bSupport_CON() {
    bool ret = geoengine_corePINVOKE.IOBJ_bSupport_CON(swigCPtr);
    return ret;
  }

  public virtual bool bSupport_DRAG() {
    bool ret = geoengine_corePINVOKE.IOBJ_bSupport_DRAG(swigCPtr);
    return ret;
  }

  public virtual bool bSupport_DROP() {
    bool ret = geoengine_corePINVOKE.IOBJ_bSupport_DROP(swigCPtr);
    return ret;
  }

  public virtual bool bSupport_GBAR() {
    bool ret = geoengine_corePINVOKE.IOBJ_bSupport_GBAR(swigCPtr);
    return ret;
  }

  public virtual bool bSupport_GDOC() {
    bool ret = geoengine_corePINVOKE.IOBJ_bSupport_GDOC(swigCPtr);
    return ret;
  }

  public virtual bool bSupport_GTOOL() {
    bool ret = geoengine_corePINVOKE.IOBJ_bSupport_GTOOL(swigCPtr);
    return ret;
  }

  public virtual bool bSupport_GVIEW() {
    bool ret = geoengine_corePINVOKE.IOBJ_bSupport_GVIEW(swigCPtr);
    return ret;
  }

  public virtual bool bSupport_ITEM() {
    bool ret = geoengine_corePINVOKE.IOBJ_bSupport_ITEM(swigCPtr);
    return ret;
  }

  public virtual bool bSupport_MSG() {
    bool ret = geoengine_corePINVOKE.IOBJ_bSupport_MSG(swigCPtr);
    return ret;
  }

  public virtual bool bSupport_OVIEW() {
    bool ret = geoengine_corePINVOKE.IOBJ_bSupport_OVIEW(swigCPtr);
    return ret;
  }

  public virtual bool bSupport_SER() {
    bool ret = geoengine_corePINVOKE.IOBJ_bSupport_SER(swigCPtr);
    return ret;
  }

  public static IOBJ ipCreate(string pcIdentifier, IOBJ_GP ipProjectOBJ) {
    IntPtr cPtr = geoengine_corePINVOKE.IOBJ_ipCreate(pcIdentifier, IOBJ_GP.getCPtr(ipProjectOBJ));
    IOBJ ret = (cPtr == IntPtr.Zero) ? null : new IOBJ(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Builds a wrapper around an existing native handle; pDestroy and pSaveHandle are native
  /// function-pointer wrappers, and null ones pass as zero handles.
  /// </summary>
  public static IOBJ ipInstantiate(IOBJ_GP ipProjectOBJ, string pcIdentifier, IntPtr hObject, SWIGTYPE_p_f_p_void__void pDestroy, SWIGTYPE_p_f_p_void_p_IOBJ__void pSaveHandle) {
    IntPtr cPtr = geoengine_corePINVOKE.IOBJ_ipInstantiate(IOBJ_GP.getCPtr(ipProjectOBJ), pcIdentifier, hObject, SWIGTYPE_p_f_p_void__void.getCPtr(pDestroy), SWIGTYPE_p_f_p_void_p_IOBJ__void.getCPtr(pSaveHandle));
    IOBJ ret = (cPtr == IntPtr.Zero) ? null : new IOBJ(cPtr, false);
    return ret;
  }

  public virtual string pcObjectIdentifier() {
    string ret = geoengine_corePINVOKE.IOBJ_pcObjectIdentifier(swigCPtr);
    return ret;
  }

  public virtual IntPtr pGetInternalObject() {
    IntPtr ret = geoengine_corePINVOKE.IOBJ_pGetInternalObject(swigCPtr);
    return ret;
  }

  public virtual IntPtr hGethAP() {
    IntPtr ret = geoengine_corePINVOKE.IOBJ_hGethAP(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns a raw handle rather than a wrapper; DestrLegacy_OBJ is the static counterpart that
  /// takes a project object and a raw pointer.
  /// </summary>
  public static IntPtr hCreatLegacy_OBJ(IntPtr hAP, IOBJ_GP ipProjectOBJ, string pcObjName, IOBJ ipObj, SWIGTYPE_p_f_p_void__void pDestFunc) {
    IntPtr ret = geoengine_corePINVOKE.IOBJ_hCreatLegacy_OBJ(hAP, IOBJ_GP.getCPtr(ipProjectOBJ), pcObjName, IOBJ.getCPtr(ipObj), SWIGTYPE_p_f_p_void__void.getCPtr(pDestFunc));
    return ret;
  }

  public static void DestrLegacy_OBJ(IOBJ_GP ipProjectOBJ, IntPtr pOBJ) {
    geoengine_corePINVOKE.IOBJ_DestrLegacy_OBJ(IOBJ_GP.getCPtr(ipProjectOBJ), pOBJ);
  }

  /// <summary>
  /// Reference bookkeeping keyed by raw pointer: sAddREF passes pObj with an int value, DelREF
  /// takes the same pointer, and lCountREF and lCountExREF return counts, the latter for a given
  /// pointer.
  /// </summary>
  public virtual short sAddREF(IntPtr pObj, int lVal) {
    short ret = geoengine_corePINVOKE.IOBJ_sAddREF(swigCPtr, pObj, lVal);
    return ret;
  }

  public virtual void DelREF(IntPtr pObj) {
    geoengine_corePINVOKE.IOBJ_DelREF(swigCPtr, pObj);
  }

  public virtual int lCountREF() {
    int ret = geoengine_corePINVOKE.IOBJ_lCountREF(swigCPtr);
    return ret;
  }

  public virtual int lCountExREF(IntPtr pObj) {
    int ret = geoengine_corePINVOKE.IOBJ_lCountExREF(swigCPtr, pObj);
    return ret;
  }

  /// <summary>
  /// Returns an int, the same type RemoveNotification takes as its ID; pInfo and pFunc are raw
  /// pointers passed unchanged to native code.
  /// </summary>
  public virtual int lRegisterNotification(string pcNotification, IntPtr pInfo, IntPtr pFunc) {
    int ret = geoengine_corePINVOKE.IOBJ_lRegisterNotification(swigCPtr, pcNotification, pInfo, pFunc);
    return ret;
  }

  public virtual void RemoveNotification(int lID) {
    geoengine_corePINVOKE.IOBJ_RemoveNotification(swigCPtr, lID);
  }

  public virtual void SendNotification_DestroyObject() {
    geoengine_corePINVOKE.IOBJ_SendNotification_DestroyObject(swigCPtr);
  }

  public virtual void SendNotification_GP_Command(string pcCommand) {
    geoengine_corePINVOKE.IOBJ_SendNotification_GP_Command(swigCPtr, pcCommand);
  }

  public virtual void SendNotification_GP_Status_Changed() {
    geoengine_corePINVOKE.IOBJ_SendNotification_GP_Status_Changed(swigCPtr);
  }

  public virtual void SendNotification_GDOC_Document_Status_Changed(bool bCurrent) {
    geoengine_corePINVOKE.IOBJ_SendNotification_GDOC_Document_Status_Changed(swigCPtr, bCurrent);
  }

  public virtual void SendNotification_CON_Added(IOBJ pObjAdded) {
    geoengine_corePINVOKE.IOBJ_SendNotification_CON_Added(swigCPtr, IOBJ.getCPtr(pObjAdded));
  }

  public virtual void SendNotification_CON_Removed(IOBJ pObjRemoved) {
    geoengine_corePINVOKE.IOBJ_SendNotification_CON_Removed(swigCPtr, IOBJ.getCPtr(pObjRemoved));
  }

  public virtual void SendNotification_ITEM_Renamed(string pcNewName) {
    geoengine_corePINVOKE.IOBJ_SendNotification_ITEM_Renamed(swigCPtr, pcNewName);
  }

}

}
