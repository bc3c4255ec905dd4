/*
 * Wraps a native view object in a managed proxy. Each method forwards the stored pointer to a
 * geolibPINVOKE entry point. Frame, view and document pointers come back as raw IntPtr values, and
 * the document object comes back as a non-owning IOBJ_GDOC. The view name is read from a native
 * BSTR that is released after it is copied.
 */
namespace Ixritra.SWIG.Geolib {
using System;
using System.Runtime.InteropServices;

public class IOBJ_GVIEW : IOBJ_MSG {
  private HandleRef swigCPtr;

  public IOBJ_GVIEW(IntPtr cPtr, bool cMemoryOwn) : base(geolibPINVOKE.IOBJ_GVIEW_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle for the native call.
  /// </summary>
  public static HandleRef getCPtr(IOBJ_GVIEW obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Same rule as in IOBJ_GP: an owning wrapper clears ownership and throws on the first call. Only
  /// a non-owning wrapper zeroes the handle and reaches base.Dispose.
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

  public override bool bSupport_GVIEW() {
    bool ret = geolibPINVOKE.IOBJ_GVIEW_bSupport_GVIEW(swigCPtr);
    return ret;
  }

  public override void Destroy() {
    geolibPINVOKE.IOBJ_GVIEW_Destroy(swigCPtr);
  }

  public virtual void DestroyOnClose() {
    geolibPINVOKE.IOBJ_GVIEW_DestroyOnClose(swigCPtr);
  }

  public virtual IntPtr pGetFrame_GVIEW() {
    IntPtr ret = geolibPINVOKE.IOBJ_GVIEW_pGetFrame_GVIEW(swigCPtr);
    return ret;
  }

  public virtual IntPtr pGetView_GVIEW() {
    IntPtr ret = geolibPINVOKE.IOBJ_GVIEW_pGetView_GVIEW(swigCPtr);
    return ret;
  }

  public virtual IntPtr pGetDocument_GVIEW() {
    IntPtr ret = geolibPINVOKE.IOBJ_GVIEW_pGetDocument_GVIEW(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The IOBJ_GDOC is created with ownership false, and a zero pointer gives null.
  /// </summary>
  public virtual IOBJ_GDOC ipGetGDOC_GVIEW() {
    IntPtr cPtr = geolibPINVOKE.IOBJ_GVIEW_ipGetGDOC_GVIEW(swigCPtr);
    IOBJ_GDOC ret = (cPtr == IntPtr.Zero) ? null : new IOBJ_GDOC(cPtr, false);
    return ret;
  }

  public virtual short sDetach_GVIEW() {
    short ret = geolibPINVOKE.IOBJ_GVIEW_sDetach_GVIEW(swigCPtr);
    return ret;
  }

  public virtual short sAttach_GVIEW() {
    short ret = geolibPINVOKE.IOBJ_GVIEW_sAttach_GVIEW(swigCPtr);
    return ret;
  }

  public virtual void ReflectChanges_GVIEW() {
    geolibPINVOKE.IOBJ_GVIEW_ReflectChanges_GVIEW(swigCPtr);
  }

  public virtual short sCommit_GVIEW() {
    short ret = geolibPINVOKE.IOBJ_GVIEW_sCommit_GVIEW(swigCPtr);
    return ret;
  }

  public virtual short sDiscard_GVIEW() {
    short ret = geolibPINVOKE.IOBJ_GVIEW_sDiscard_GVIEW(swigCPtr);
    return ret;
  }

  public virtual short sRunCommand_GVIEW(string pcCommand) {
    short ret = geolibPINVOKE.IOBJ_GVIEW_sRunCommand_GVIEW(swigCPtr, pcCommand);
    return ret;
  }

  public virtual short sActivateView_GVIEW() {
    short ret = geolibPINVOKE.IOBJ_GVIEW_sActivateView_GVIEW(swigCPtr);
    return ret;
  }

  public virtual void SetPreventRedrawOnSize_GVIEW(bool bPrevent) {
    geolibPINVOKE.IOBJ_GVIEW_SetPreventRedrawOnSize_GVIEW(swigCPtr, bPrevent);
  }

  /// <summary>
  /// The BSTR is copied into a managed string before Marshal.FreeBSTR releases it, so freeing first
  /// would read released memory. FreeBSTR also runs when ptr is zero, a case in which it does
  /// nothing, and the method then returns null.
  /// </summary>
  public virtual string GetTied3DViewName() {
    IntPtr ptr = geolibPINVOKE.IOBJ_GVIEW_GetTied3DViewName(swigCPtr);
    string ret = (ptr == IntPtr.Zero) ? null : Marshal.PtrToStringBSTR(ptr); Marshal.FreeBSTR(ptr);
    return ret;
  }

}

}
