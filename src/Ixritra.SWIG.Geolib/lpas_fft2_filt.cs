/*
 * Wraps a native lpas_fft2_filt record that exposes a single double, dShort, which is read and
 * written through geolibPINVOKE on every access. It follows the same ownership rule as the other
 * wrappers here: Dispose deletes the record only when this instance owns it.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class lpas_fft2_filt : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  public lpas_fft2_filt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(lpas_fft2_filt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~lpas_fft2_filt() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_lpas_fft2_filt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double dShort { 
    set {
      geolibPINVOKE.lpas_fft2_filt_dShort_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.lpas_fft2_filt_dShort_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Takes ownership of the record that new_lpas_fft2_filt returns, so disposing this object
  /// deletes it.
  /// </summary>
  public lpas_fft2_filt() : this(geolibPINVOKE.new_lpas_fft2_filt(), true) {
  }

}

}
