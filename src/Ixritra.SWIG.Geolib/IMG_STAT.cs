/*
 * Wraps one native IMG_STAT record so its six fields can be read and written from C#. The
 * parameterless constructor allocates the record natively and owns it, while the handle
 * constructor owns a pointer only when told to. Dispose, or the finalizer if Dispose is skipped,
 * frees an owned record once and then zeroes the handle.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IMG_STAT : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable during each native call, so the finalizer cannot free
  /// the record while a call is still using it.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IMG_STAT(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IMG_STAT obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMG_STAT() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete so that a repeated Dispose never deletes the
          // record a second time.
          swigCMemOwn = false;
          geolibPINVOKE.delete_IMG_STAT(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Every get and set goes straight to the native field through geolibPINVOKE and nothing is
  /// cached, so a value changed natively shows on the next read.
  /// </summary>
  public long xItems {
    get {
      long ret = geolibPINVOKE.IMG_STAT_xItems_get(swigCPtr);
      return ret;
    } 
    set {
      geolibPINVOKE.IMG_STAT_xItems_set(swigCPtr, value);
    } 
  }

  public long xDummies {
    get {
      long ret = geolibPINVOKE.IMG_STAT_xDummies_get(swigCPtr);
      return ret;
    } 
    set {
      geolibPINVOKE.IMG_STAT_xDummies_set(swigCPtr, value);
    } 
  }

  public double dMin {
    get {
      double ret = geolibPINVOKE.IMG_STAT_dMin_get(swigCPtr);
      return ret;
    } 
    set {
      geolibPINVOKE.IMG_STAT_dMin_set(swigCPtr, value);
    } 
  }

  public double dMax {
    get {
      double ret = geolibPINVOKE.IMG_STAT_dMax_get(swigCPtr);
      return ret;
    } 
    set {
      geolibPINVOKE.IMG_STAT_dMax_set(swigCPtr, value);
    } 
  }

  public double dMean {
    get {
      double ret = geolibPINVOKE.IMG_STAT_dMean_get(swigCPtr);
      return ret;
    } 
    set {
      geolibPINVOKE.IMG_STAT_dMean_set(swigCPtr, value);
    } 
  }

  public double dStdDev {
    get {
      double ret = geolibPINVOKE.IMG_STAT_dStdDev_get(swigCPtr);
      return ret;
    } 
    set {
      geolibPINVOKE.IMG_STAT_dStdDev_set(swigCPtr, value);
    } 
  }

  public IMG_STAT() : this(geolibPINVOKE.new_IMG_STAT(), true) {
  }
}

}
