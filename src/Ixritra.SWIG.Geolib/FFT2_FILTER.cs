/*
 * Wraps a native filter description made of an FFT2_FILT selector and a nested u_par_fft2_filt
 * parameter block, each read and written through geolibPINVOKE. Native memory is deleted at most
 * once, and only when this wrapper owns it.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class FFT2_FILTER : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public FFT2_FILTER(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(FFT2_FILTER obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FFT2_FILTER() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_FFT2_FILTER(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public FFT2_FILT eFilter {
    set {
      // The enum crosses the boundary as its int value; none of these accessors checks for a
      // pending native exception.
      geolibPINVOKE.FFT2_FILTER_eFilter_set(swigCPtr, (int)value);
    } 
    get {
      // The cast accepts any int, so a native value that matches no FFT2_FILT member comes back
      // without error.
      FFT2_FILT ret = (FFT2_FILT)geolibPINVOKE.FFT2_FILTER_eFilter_get(swigCPtr);
      return ret;
    } 
  }

  public u_par_fft2_filt u_par {
    set {
      // A null value is sent as a zero pointer through getCPtr.
      geolibPINVOKE.FFT2_FILTER_u_par_set(swigCPtr, u_par_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.FFT2_FILTER_u_par_get(swigCPtr);
      // The wrapper is created without ownership, so disposing it never frees the parameter block;
      // a zero pointer yields null.
      u_par_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new u_par_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public FFT2_FILTER() : this(geolibPINVOKE.new_FFT2_FILTER(), true) {
  }

}

}
