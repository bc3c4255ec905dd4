/*
 * Wraps a native structure holding one double, dOrder, which is read and written through
 * geolibPINVOKE with no range check and no pending-exception test. Native memory is deleted on
 * Dispose or finalization only when this wrapper owns it.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class drvx_fft2_filt : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public drvx_fft2_filt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(drvx_fft2_filt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~drvx_fft2_filt() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_drvx_fft2_filt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double dOrder {
    set {
      geolibPINVOKE.drvx_fft2_filt_dOrder_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.drvx_fft2_filt_dOrder_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native structure and takes ownership, so Dispose deletes it.
  /// </summary>
  public drvx_fft2_filt() : this(geolibPINVOKE.new_drvx_fft2_filt(), true) {
  }

}

}
