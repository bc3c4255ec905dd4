/*
 * Wraps a native object that hands out four other native pointers through its getters, each
 * wrapped in a new object on every call. IRenderContextFactory.ipGet creates instances of this
 * class.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IRenderContext : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set to false by IRenderContextFactory.ipGet; when true, Dispose throws instead of clearing the
  /// handle.
  /// </summary>
  protected bool swigCMemOwn;

  public IRenderContext(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IRenderContext obj) {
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

  public virtual void Destroy() {
    geolibPINVOKE.IRenderContext_Destroy(swigCPtr);
  }

  public virtual SWIGTYPE_p_IXPD ipGetXPD() {
    IntPtr cPtr = geolibPINVOKE.IRenderContext_ipGetXPD(swigCPtr);
    // A zero pointer gives null, and otherwise a fresh wrapper is built with false as its second
    // argument. Each call therefore returns a different wrapper object, even for the same pointer
    // value.
    SWIGTYPE_p_IXPD ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_IXPD(cPtr, false);
    return ret;
  }

  public virtual SWIGTYPE_p_H_GFN hGetGFN() {
    IntPtr cPtr = geolibPINVOKE.IRenderContext_hGetGFN(swigCPtr);
    SWIGTYPE_p_H_GFN ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_H_GFN(cPtr, false);
    return ret;
  }

  public virtual SWIGTYPE_p_H_LPT hGetLPT() {
    IntPtr cPtr = geolibPINVOKE.IRenderContext_hGetLPT(swigCPtr);
    SWIGTYPE_p_H_LPT ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_H_LPT(cPtr, false);
    return ret;
  }

  public virtual SWIGTYPE_p_H_PAT hGetPAT() {
    IntPtr cPtr = geolibPINVOKE.IRenderContext_hGetPAT(swigCPtr);
    SWIGTYPE_p_H_PAT ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_H_PAT(cPtr, false);
    return ret;
  }
}
}
