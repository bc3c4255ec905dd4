/*
 * Wraps a native optm_fft2_filt record with four doubles, each forwarded to its own geolibPINVOKE
 * get and set pair. Nothing is cached, and no relation between the fields is checked on the
 * managed side. Dispose deletes the record only for an owning instance and then zeroes the handle.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class optm_fft2_filt : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  public optm_fft2_filt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(optm_fft2_filt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~optm_fft2_filt() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_optm_fft2_filt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A value written here reaches the native record as soon as the setter returns, because the
  /// wrapper has no buffer.
  /// </summary>
  public double dDepth { 
    set {
      geolibPINVOKE.optm_fft2_filt_dDepth_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.optm_fft2_filt_dDepth_get(swigCPtr);
      return ret;
    } 
  }

  public double dLong { 
    set {
      geolibPINVOKE.optm_fft2_filt_dLong_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.optm_fft2_filt_dLong_get(swigCPtr);
      return ret;
    } 
  }

  public double dShort { 
    set {
      geolibPINVOKE.optm_fft2_filt_dShort_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.optm_fft2_filt_dShort_get(swigCPtr);
      return ret;
    } 
  }

  public double dNoise { 
    set {
      geolibPINVOKE.optm_fft2_filt_dNoise_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.optm_fft2_filt_dNoise_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Takes ownership of the record that new_optm_fft2_filt returns, so disposal or finalization
  /// frees it.
  /// </summary>
  public optm_fft2_filt() : this(geolibPINVOKE.new_optm_fft2_filt(), true) {
  }

}

}
