/*
 * Wraps a native mfilt_fft2_filt record that exposes seven doubles. Each double is forwarded to
 * its own geolibPINVOKE get or set call using the stored handle. The wrapper keeps no copies, so
 * reads always return the current native field. An owning instance, made by the parameterless
 * constructor or with cMemoryOwn true, deletes the record once in Dispose. A borrowing instance
 * only clears its pointer.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class mfilt_fft2_filt : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  public mfilt_fft2_filt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(mfilt_fft2_filt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~mfilt_fft2_filt() {
    Dispose();
  }

  /// <summary>
  /// A second call finds a zero handle and does nothing except suppress finalization. Clearing
  /// swigCMemOwn before the delete prevents a double free.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_mfilt_fft2_filt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// dDist1 and dDist2 are stored independently, and no ordering between them is enforced here.
  /// </summary>
  public double dDist1 { 
    set {
      geolibPINVOKE.mfilt_fft2_filt_dDist1_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.mfilt_fft2_filt_dDist1_get(swigCPtr);
      return ret;
    } 
  }

  public double dDist2 { 
    set {
      geolibPINVOKE.mfilt_fft2_filt_dDist2_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.mfilt_fft2_filt_dDist2_get(swigCPtr);
      return ret;
    } 
  }

  public double dInc { 
    set {
      geolibPINVOKE.mfilt_fft2_filt_dInc_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.mfilt_fft2_filt_dInc_get(swigCPtr);
      return ret;
    } 
  }

  public double dDec { 
    set {
      geolibPINVOKE.mfilt_fft2_filt_dDec_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.mfilt_fft2_filt_dDec_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Mx, My and Mz are three separate fields, each written by its own call. Nothing updates them as
  /// a group.
  /// </summary>
  public double Mx { 
    set {
      geolibPINVOKE.mfilt_fft2_filt_Mx_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.mfilt_fft2_filt_Mx_get(swigCPtr);
      return ret;
    } 
  }

  public double My { 
    set {
      geolibPINVOKE.mfilt_fft2_filt_My_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.mfilt_fft2_filt_My_get(swigCPtr);
      return ret;
    } 
  }

  public double Mz { 
    set {
      geolibPINVOKE.mfilt_fft2_filt_Mz_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.mfilt_fft2_filt_Mz_get(swigCPtr);
      return ret;
    } 
  }

  public mfilt_fft2_filt() : this(geolibPINVOKE.new_mfilt_fft2_filt(), true) {
  }

}

}
