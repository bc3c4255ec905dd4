/*
 * Keeps one native btwrb_fft2_filt behind a HandleRef; the parameterless constructor allocates and
 * owns it, and the pointer constructor takes ownership from cMemoryOwn. Dispose, or the finalizer,
 * deletes only an owned non-zero pointer, then zeroes the handle.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native btwrb_fft2_filt; the values live on the native side.
/// </summary>
public class btwrb_fft2_filt : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public btwrb_fft2_filt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(btwrb_fft2_filt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~btwrb_fft2_filt() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // With the flag cleared before the delete, later Dispose calls find nothing owned to
          // release.
          swigCMemOwn = false;
          geolibPINVOKE.delete_btwrb_fft2_filt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public btwrb_fft2_filt() : this(geolibPINVOKE.new_btwrb_fft2_filt(), true) {
  }

}

}
