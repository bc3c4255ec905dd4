/*
 * Wraps a native notch_fft2_filt record with three doubles: dCentral, dPower and dDepth. Each is
 * read or written through geolibPINVOKE on every access. The native record is deleted in Dispose
 * only when this instance owns it.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class notch_fft2_filt : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  public notch_fft2_filt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(notch_fft2_filt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~notch_fft2_filt() {
    Dispose();
  }

  /// <summary>
  /// The lock makes concurrent Dispose calls on one object run one at a time. After the first call
  /// the handle is zero, so the delete cannot run twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_notch_fft2_filt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double dCentral { 
    set {
      geolibPINVOKE.notch_fft2_filt_dCentral_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.notch_fft2_filt_dCentral_get(swigCPtr);
      return ret;
    } 
  }

  public double dPower { 
    set {
      geolibPINVOKE.notch_fft2_filt_dPower_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.notch_fft2_filt_dPower_get(swigCPtr);
      return ret;
    } 
  }

  public double dDepth { 
    set {
      geolibPINVOKE.notch_fft2_filt_dDepth_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.notch_fft2_filt_dDepth_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates and owns a new native record. Values are only those the native constructor sets until
  /// the properties are assigned.
  /// </summary>
  public notch_fft2_filt() : this(geolibPINVOKE.new_notch_fft2_filt(), true) {
  }

}

}
