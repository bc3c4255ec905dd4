/*
 * Wraps a native rectangle of four doubles (minimum and maximum X and Y) so managed code can read
 * and write it through geolibPINVOKE calls. The wrapper keeps a handle to the native object and a
 * flag saying whether it must delete that object. Construction, every property access and disposal
 * go through that handle, and no value is cached on the managed side.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra.SWIG.Geolib {
using System;
using System.Runtime.InteropServices;

public class GS_D2AREA : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper owns the native rectangle; Dispose deletes the native object only in
  /// that case.
  /// </summary>
  protected bool swigCMemOwn;

  public GS_D2AREA(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(GS_D2AREA obj) {
    // A null wrapper maps to a zero handle, so the native call receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GS_D2AREA() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete so that a second Dispose, whether from the finalizer or
          // another caller, cannot free the object twice.
          swigCMemOwn = false;
          geolibPINVOKE.delete_GS_D2AREA(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double dMinX {
    set {
      geolibPINVOKE.GS_D2AREA_dMinX_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.GS_D2AREA_dMinX_get(swigCPtr);
      return ret;
    } 
  }

  public double dMinY {
    set {
      geolibPINVOKE.GS_D2AREA_dMinY_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.GS_D2AREA_dMinY_get(swigCPtr);
      return ret;
    } 
  }

  public double dMaxX {
    set {
      geolibPINVOKE.GS_D2AREA_dMaxX_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.GS_D2AREA_dMaxX_get(swigCPtr);
      return ret;
    } 
  }

  public double dMaxY {
    set {
      geolibPINVOKE.GS_D2AREA_dMaxY_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.GS_D2AREA_dMaxY_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates a fresh native rectangle and takes ownership of it.
  /// </summary>
  public GS_D2AREA() : this(geolibPINVOKE.new_GS_D2AREA(), true) {
  }

}

}
