/*
 * Wraps a native structure of two int fields, lNx and lNy, and seven doubles, dDx through dRot.
 * Each property forwards straight to its own geolibPINVOKE getter or setter with no
 * pending-exception check. Values live only in native memory, so two wrappers around the same
 * pointer see each other's writes. Native memory is deleted on Dispose or finalization only when
 * this wrapper owns it.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class FFT2_INFO : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer without copying it; cMemoryOwn true makes this object responsible
  /// for deleting the structure.
  /// </summary>
  public FFT2_INFO(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(FFT2_INFO obj) {
    // A null wrapper yields a zero pointer for native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FFT2_INFO() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the wrapper was already disposed or never attached, so repeated calls
      // only suppress finalization.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_FFT2_INFO(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int lNx {
    set {
      // The value is written to native memory at once; no range or sign check is made on this
      // side.
      geolibPINVOKE.FFT2_INFO_lNx_set(swigCPtr, value);
    } 
    get {
      int ret = geolibPINVOKE.FFT2_INFO_lNx_get(swigCPtr);
      return ret;
    } 
  }

  public int lNy {
    set {
      geolibPINVOKE.FFT2_INFO_lNy_set(swigCPtr, value);
    } 
    get {
      int ret = geolibPINVOKE.FFT2_INFO_lNy_get(swigCPtr);
      return ret;
    } 
  }

  public double dDx {
    set {
      geolibPINVOKE.FFT2_INFO_dDx_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.FFT2_INFO_dDx_get(swigCPtr);
      return ret;
    } 
  }

  public double dDy {
    set {
      geolibPINVOKE.FFT2_INFO_dDy_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.FFT2_INFO_dDy_get(swigCPtr);
      return ret;
    } 
  }

  public double dWx {
    set {
      geolibPINVOKE.FFT2_INFO_dWx_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.FFT2_INFO_dWx_get(swigCPtr);
      return ret;
    } 
  }

  public double dWy {
    set {
      geolibPINVOKE.FFT2_INFO_dWy_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.FFT2_INFO_dWy_get(swigCPtr);
      return ret;
    } 
  }

  public double dQx {
    set {
      geolibPINVOKE.FFT2_INFO_dQx_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.FFT2_INFO_dQx_get(swigCPtr);
      return ret;
    } 
  }

  public double dQy {
    set {
      geolibPINVOKE.FFT2_INFO_dQy_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.FFT2_INFO_dQy_get(swigCPtr);
      return ret;
    } 
  }

  public double dRot {
    set {
      geolibPINVOKE.FFT2_INFO_dRot_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.FFT2_INFO_dRot_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native structure and takes ownership of it.
  /// </summary>
  public FFT2_INFO() : this(geolibPINVOKE.new_FFT2_INFO(), true) {
  }

}

}
