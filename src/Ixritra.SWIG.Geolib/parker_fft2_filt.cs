/*
 * Wraps a native parker_fft2_filt record with two doubles, dOrder and dFactorial, each read and
 * written directly through geolibPINVOKE. The lifetime rules match the other wrappers: only an
 * owning instance deletes the record, and repeated Dispose calls are harmless.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class parker_fft2_filt : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  public parker_fft2_filt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(parker_fft2_filt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~parker_fft2_filt() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_parker_fft2_filt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double dOrder { 
    set {
      geolibPINVOKE.parker_fft2_filt_dOrder_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.parker_fft2_filt_dOrder_get(swigCPtr);
      return ret;
    } 
  }

  public double dFactorial { 
    set {
      geolibPINVOKE.parker_fft2_filt_dFactorial_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.parker_fft2_filt_dFactorial_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native record and owns it. Objects built from a pointer with cMemoryOwn false
  /// never free theirs.
  /// </summary>
  public parker_fft2_filt() : this(geolibPINVOKE.new_parker_fft2_filt(), true) {
  }

}

}
