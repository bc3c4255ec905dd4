/*
 * Wraps one native cndn_fft2_filt in a HandleRef; the parameterless constructor allocates it
 * natively with ownership, while the pointer constructor lets the caller decide. Dispose, also run
 * by the finalizer, deletes an owned non-zero pointer exactly once and zeroes the handle.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native cndn_fft2_filt; the values live on the native side.
/// </summary>
public class cndn_fft2_filt : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public cndn_fft2_filt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(cndn_fft2_filt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~cndn_fft2_filt() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so a repeated Dispose never deletes the same
          // filter twice.
          swigCMemOwn = false;
          geolibPINVOKE.delete_cndn_fft2_filt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public cndn_fft2_filt() : this(geolibPINVOKE.new_cndn_fft2_filt(), true) {
  }

}

}
