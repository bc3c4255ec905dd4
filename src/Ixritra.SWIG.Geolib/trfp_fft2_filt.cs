/*
 * Wraps a native trfp_fft2_filt pointer. The parameterless constructor creates one through
 * geolibPINVOKE and owns it, and Dispose, which the finalizer also runs, deletes it only when
 * owned.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native trfp_fft2_filt; the values live on the native side.
/// </summary>
public class trfp_fft2_filt : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public trfp_fft2_filt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(trfp_fft2_filt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~trfp_fft2_filt() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the object was already disposed or never set, so nothing is deleted
      // and only finalization is suppressed.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_trfp_fft2_filt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public trfp_fft2_filt() : this(geolibPINVOKE.new_trfp_fft2_filt(), true) {
  }

}

}
