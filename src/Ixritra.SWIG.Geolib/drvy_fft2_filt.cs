/*
 * Wraps a native structure with a single double field, dOrder, which is forwarded unchanged to and
 * from geolibPINVOKE without any check. The ownership flag decides whether Dispose or the
 * finalizer deletes the native memory.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class drvy_fft2_filt : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public drvy_fft2_filt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(drvy_fft2_filt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~drvy_fft2_filt() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_drvy_fft2_filt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double dOrder {
    set {
      geolibPINVOKE.drvy_fft2_filt_dOrder_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.drvy_fft2_filt_dOrder_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates the native structure and owns it, so disposing this wrapper frees it.
  /// </summary>
  public drvy_fft2_filt() : this(geolibPINVOKE.new_drvy_fft2_filt(), true) {
  }

}

}
