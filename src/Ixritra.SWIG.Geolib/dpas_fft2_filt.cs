/*
 * Wraps a native structure of three doubles, dLow, dHigh and dPass, with each accessor forwarding
 * to its own geolibPINVOKE getter or setter. No relation between the three values is enforced
 * here, so whatever is set is stored as given. Native memory is deleted on Dispose or finalization
 * only when this wrapper owns it, as happens with the parameterless constructor.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class dpas_fft2_filt : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public dpas_fft2_filt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(dpas_fft2_filt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~dpas_fft2_filt() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Runs only once per owning wrapper, because the flag was cleared just above.
          geolibPINVOKE.delete_dpas_fft2_filt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double dLow {
    set {
      // The value goes straight to native memory with no check and no pending-exception test.
      geolibPINVOKE.dpas_fft2_filt_dLow_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.dpas_fft2_filt_dLow_get(swigCPtr);
      return ret;
    } 
  }

  public double dHigh {
    set {
      geolibPINVOKE.dpas_fft2_filt_dHigh_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.dpas_fft2_filt_dHigh_get(swigCPtr);
      return ret;
    } 
  }

  public double dPass {
    set {
      geolibPINVOKE.dpas_fft2_filt_dPass_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.dpas_fft2_filt_dPass_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native structure and owns it.
  /// </summary>
  public dpas_fft2_filt() : this(geolibPINVOKE.new_dpas_fft2_filt(), true) {
  }

}

}
