/*
 * Wraps a native object through geolibPINVOKE in the same way as IDB. ipCreate returns a
 * non-owning wrapper or null, Destroy releases the native side, and each other method forwards the
 * stored handle with its arguments and returns the native short or pointer unchanged.
 */
namespace Ixritra.SWIG.Geolib {
using System;
using System.Runtime.InteropServices;

public class IDOCU : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IDOCU(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IDOCU obj) {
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

  public static IDOCU ipCreate() {
    IntPtr cPtr = geolibPINVOKE.IDOCU_ipCreate();
    // A zero pointer gives null; the wrapper does not own the object, so Dispose alone never frees
    // it.
    IDOCU ret = (cPtr == IntPtr.Zero) ? null : new IDOCU(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geolibPINVOKE.IDOCU_Destroy(swigCPtr);
  }

  public virtual IntPtr pGetInternal() {
    IntPtr ret = geolibPINVOKE.IDOCU_pGetInternal(swigCPtr);
    return ret;
  }

  public virtual short sSetFile(string arg0, string arg1, string arg2) {
    short ret = geolibPINVOKE.IDOCU_sSetFile(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual short sSetFileMeta(string arg0, string arg1, string arg2) {
    short ret = geolibPINVOKE.IDOCU_sSetFileMeta(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual short sGetMETA(IMETA arg0) {
    // A null IMETA becomes a zero handle.
    short ret = geolibPINVOKE.IDOCU_sGetMETA(swigCPtr, IMETA.getCPtr(arg0));
    return ret;
  }

  public virtual short sSetMETA(IMETA arg0) {
    short ret = geolibPINVOKE.IDOCU_sSetMETA(swigCPtr, IMETA.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// eOpen is a plain int rather than an enum, so any value passes through without a range check.
  /// </summary>
  public virtual short sOpen(int eOpen) {
    short ret = geolibPINVOKE.IDOCU_sOpen(swigCPtr, eOpen);
    return ret;
  }

}

}
