/*
 * Wraps a native structure of two doubles, dThick and dBkDens, read and written directly through
 * geolibPINVOKE. Native memory is deleted on Dispose or finalization only when this wrapper owns
 * it, as the parameterless constructor's wrapper does.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class dens_fft2_filt : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public dens_fft2_filt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(dens_fft2_filt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~dens_fft2_filt() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The ownership flag is cleared first, so a second call cannot delete twice.
          geolibPINVOKE.delete_dens_fft2_filt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double dThick {
    set {
      // No pending-exception check follows, so the setter reports no native error.
      geolibPINVOKE.dens_fft2_filt_dThick_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.dens_fft2_filt_dThick_get(swigCPtr);
      return ret;
    } 
  }

  public double dBkDens {
    set {
      geolibPINVOKE.dens_fft2_filt_dBkDens_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.dens_fft2_filt_dBkDens_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native structure and owns it.
  /// </summary>
  public dens_fft2_filt() : this(geolibPINVOKE.new_dens_fft2_filt(), true) {
  }

}

}
