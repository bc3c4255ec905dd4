/*
 * Wraps a native susc_fft2_filt record with two double fields, dDepth and dIncA, each read and
 * written directly through geolibPINVOKE. Ownership and Dispose behave as in the other record
 * wrappers.
 */
namespace Ixritra.SWIG.Geolib {
using System;
using System.Runtime.InteropServices;

public class susc_fft2_filt : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public susc_fft2_filt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(susc_fft2_filt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~susc_fft2_filt() {
    Dispose();
  }

  /// <summary>
  /// Passes an owned record to delete_susc_fft2_filt once, then zeroes the handle. Later property
  /// calls send that zero handle to native code.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_susc_fft2_filt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Neither property checks or stores the value; each access is a separate native call.
  /// </summary>
  public double dDepth {
    set {
      geolibPINVOKE.susc_fft2_filt_dDepth_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.susc_fft2_filt_dDepth_get(swigCPtr);
      return ret;
    } 
  }

  public double dIncA {
    set {
      geolibPINVOKE.susc_fft2_filt_dIncA_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.susc_fft2_filt_dIncA_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native record and owns it, so Dispose or the finalizer will delete it.
  /// </summary>
  public susc_fft2_filt() : this(geolibPINVOKE.new_susc_fft2_filt(), true) {
  }

}

}
