/*
 * Wraps a native structure of three doubles, dInc, dDec and dT, with each property forwarding to
 * its own geolibPINVOKE getter or setter and no pending-exception check. The parameterless
 * constructor allocates the structure and owns it. The pointer constructor owns it only when
 * cMemoryOwn is true.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class FFT2_GEOMAG : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public FFT2_GEOMAG(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(FFT2_GEOMAG obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FFT2_GEOMAG() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_FFT2_GEOMAG(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip the native delete entirely.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Finalization is suppressed even for a non-owning wrapper, since with a zero handle the
      // finalizer would have nothing left to do.
      GC.SuppressFinalize(this);
    }
  }

  public double dInc {
    set {
      geolibPINVOKE.FFT2_GEOMAG_dInc_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.FFT2_GEOMAG_dInc_get(swigCPtr);
      return ret;
    } 
  }

  public double dDec {
    set {
      geolibPINVOKE.FFT2_GEOMAG_dDec_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.FFT2_GEOMAG_dDec_get(swigCPtr);
      return ret;
    } 
  }

  public double dT {
    set {
      geolibPINVOKE.FFT2_GEOMAG_dT_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.FFT2_GEOMAG_dT_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native structure and owns it.
  /// </summary>
  public FFT2_GEOMAG() : this(geolibPINVOKE.new_FFT2_GEOMAG(), true) {
  }

}

}
