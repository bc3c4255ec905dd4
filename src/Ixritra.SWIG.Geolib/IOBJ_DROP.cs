/*
 * Wraps a standalone native interface as a disposable handle. Each method forwards swigCPtr and
 * its arguments to geolibPINVOKE and returns the native result. Only bValidPoint_DROP checks for a
 * pending native exception after the call.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IOBJ_DROP : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IOBJ_DROP(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IOBJ_DROP obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// pStruct is passed to native code as its native pointer rather than as a copy of its fields.
  /// </summary>
  public virtual void GetTargetWindows_DROP(SUPPORTED_DROP_WINDOWS pStruct) {
    geolibPINVOKE.IOBJ_DROP_GetTargetWindows_DROP(swigCPtr, SUPPORTED_DROP_WINDOWS.getCPtr(pStruct));
  }

  public virtual bool bAcceptData_DROP(SWIGTYPE_p_H_META hMETA) {
    bool ret = geolibPINVOKE.IOBJ_DROP_bAcceptData_DROP(swigCPtr, SWIGTYPE_p_H_META.getCPtr(hMETA));
    return ret;
  }

  /// <summary>
  /// Once the native call returns, any pending exception recorded by the native layer is rethrown
  /// here. The bool is returned only when no exception is pending.
  /// </summary>
  public virtual bool bValidPoint_DROP(SWIGTYPE_p_POINT Pt) {
    bool ret = geolibPINVOKE.IOBJ_DROP_bValidPoint_DROP(swigCPtr, SWIGTYPE_p_POINT.getCPtr(Pt));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned SWIGTYPE_p_DWORD is constructed as owning, unlike the IOBJ-family wrappers these
  /// files return.
  /// </summary>
  public virtual SWIGTYPE_p_DWORD dwGetEffects_DROP() {
    SWIGTYPE_p_DWORD ret = new SWIGTYPE_p_DWORD(geolibPINVOKE.IOBJ_DROP_dwGetEffects_DROP(swigCPtr), true);
    return ret;
  }

  public virtual short sOnDrop_DROP(SWIGTYPE_p_H_META hMETA) {
    short ret = geolibPINVOKE.IOBJ_DROP_sOnDrop_DROP(swigCPtr, SWIGTYPE_p_H_META.getCPtr(hMETA));
    return ret;
  }

  public virtual bool bEnabled_DROP() {
    bool ret = geolibPINVOKE.IOBJ_DROP_bEnabled_DROP(swigCPtr);
    return ret;
  }

  public virtual void SetEnabled_DROP(bool bEnable) {
    geolibPINVOKE.IOBJ_DROP_SetEnabled_DROP(swigCPtr, bEnable);
  }

}

}
