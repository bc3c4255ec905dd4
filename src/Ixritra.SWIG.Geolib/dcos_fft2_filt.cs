/*
 * Wraps a native dcos_fft2_filt object and exposes its three double fields, dDirectn, dDegree and
 * dPass, as properties. Their getters and setters go straight to native memory through
 * geolibPINVOKE, with no caching or range checks. The parameterless constructor creates an owned
 * instance that Dispose or the finalizer deletes once.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class dcos_fft2_filt : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public dcos_fft2_filt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(dcos_fft2_filt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~dcos_fft2_filt() {
    Dispose();
  }

  /// <summary>
  /// The lock keeps explicit disposal and finalization from deleting twice. The ownership flag is
  /// cleared before the delete and the handle is zeroed afterwards, so repeat calls only suppress
  /// finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_dcos_fft2_filt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double dDirectn { 
    get { 
      double ret = geolibPINVOKE.dcos_fft2_filt_dDirectn_get(swigCPtr); 
      return ret; 
    } 
    set { 
      geolibPINVOKE.dcos_fft2_filt_dDirectn_set(swigCPtr, value); 
    } 
  }

  public double dDegree { 
    get { 
      double ret = geolibPINVOKE.dcos_fft2_filt_dDegree_get(swigCPtr); 
      return ret; 
    } 
    set { 
      geolibPINVOKE.dcos_fft2_filt_dDegree_set(swigCPtr, value); 
    } 
  }

  public double dPass { 
    get { 
      double ret = geolibPINVOKE.dcos_fft2_filt_dPass_get(swigCPtr); 
      return ret; 
    } 
    set { 
      geolibPINVOKE.dcos_fft2_filt_dPass_set(swigCPtr, value); 
    } 
  }

  public dcos_fft2_filt() : this(geolibPINVOKE.new_dcos_fft2_filt(), true) {
  }

}

}
