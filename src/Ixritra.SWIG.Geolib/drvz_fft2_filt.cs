/*
 * Holds a pointer to a native structure with one double, dOrder, and reads or writes that field
 * directly through geolibPINVOKE without validation. The native memory is released on Dispose or
 * finalization only when this wrapper owns it.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class drvz_fft2_filt : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public drvz_fft2_filt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(drvz_fft2_filt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~drvz_fft2_filt() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_drvz_fft2_filt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double dOrder {
    set {
      geolibPINVOKE.drvz_fft2_filt_dOrder_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.drvz_fft2_filt_dOrder_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates and owns a new native structure, which is deleted when this wrapper is disposed.
  /// </summary>
  public drvz_fft2_filt() : this(geolibPINVOKE.new_drvz_fft2_filt(), true) {
  }

}

}
