/*
 * Wraps one native ST_DATA record so managed code can read and write its fields. The wrapper holds
 * only a handle. Every property getter and setter is a call through geolibPINVOKE on that handle,
 * so nothing is cached on the managed side and each read returns the native value at that moment.
 * The ownership flag given at construction decides whether Dispose or the finalizer releases the
 * native record. The parameterless constructor creates and owns a new record, while the pointer
 * constructor can wrap one that is owned elsewhere. After Dispose the handle is zero, and property
 * calls then pass a zero handle.
 */
namespace Ixritra.SWIG.Geolib {
using System;
using System.Runtime.InteropServices;

public class ST_DATA : IDisposable {
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper, so the wrapper cannot be collected while
  /// a native call that uses it is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, this wrapper must delete the native record. It is cleared before the delete call,
  /// so the record is handed to delete_ST_DATA at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false, Dispose only drops the handle and never calls delete_ST_DATA, leaving
  /// the record to whoever else holds it.
  /// </summary>
  public ST_DATA(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the raw handle for passing into native calls. A null wrapper maps to a zero handle
  /// rather than throwing.
  /// </summary>
  public static HandleRef getCPtr(ST_DATA obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Covers wrappers that were never disposed by running Dispose on the finalizer thread.
  /// </summary>
  ~ST_DATA() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locks on the instance so that two threads calling Dispose cannot both pass the zero-handle
    // check.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_ST_DATA(swigCPtr);
        }
        // Zeroing the handle makes any later Dispose do nothing, whether or not this wrapper owned
        // the record.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once the handle is released the finalizer has nothing left to do, so it is suppressed.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// This property and all the ones below forward straight to a native getter or setter. Values are
  /// neither checked nor stored here.
  /// </summary>
  public long xItems {
    set {
      geolibPINVOKE.ST_DATA_xItems_set(swigCPtr, value);
    } 
    get {
      long ret = geolibPINVOKE.ST_DATA_xItems_get(swigCPtr);
      return ret;
    } 
  }

  public long xDummies {
    set {
      geolibPINVOKE.ST_DATA_xDummies_set(swigCPtr, value);
    } 
    get {
      long ret = geolibPINVOKE.ST_DATA_xDummies_get(swigCPtr);
      return ret;
    } 
  }

  public long xNPos {
    set {
      geolibPINVOKE.ST_DATA_xNPos_set(swigCPtr, value);
    } 
    get {
      long ret = geolibPINVOKE.ST_DATA_xNPos_get(swigCPtr);
      return ret;
    } 
  }

  public long xNZero {
    set {
      geolibPINVOKE.ST_DATA_xNZero_set(swigCPtr, value);
    } 
    get {
      long ret = geolibPINVOKE.ST_DATA_xNZero_get(swigCPtr);
      return ret;
    } 
  }

  public double dMinPos {
    set {
      geolibPINVOKE.ST_DATA_dMinPos_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.ST_DATA_dMinPos_get(swigCPtr);
      return ret;
    } 
  }

  public double dMin {
    set {
      geolibPINVOKE.ST_DATA_dMin_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.ST_DATA_dMin_get(swigCPtr);
      return ret;
    } 
  }

  public double dMax {
    set {
      geolibPINVOKE.ST_DATA_dMax_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.ST_DATA_dMax_get(swigCPtr);
      return ret;
    } 
  }

  public double dMean {
    set {
      geolibPINVOKE.ST_DATA_dMean_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.ST_DATA_dMean_get(swigCPtr);
      return ret;
    } 
  }

  public double dRange {
    set {
      geolibPINVOKE.ST_DATA_dRange_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.ST_DATA_dRange_get(swigCPtr);
      return ret;
    } 
  }

  public double dMedian {
    set {
      geolibPINVOKE.ST_DATA_dMedian_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.ST_DATA_dMedian_get(swigCPtr);
      return ret;
    } 
  }

  public double dMode {
    set {
      geolibPINVOKE.ST_DATA_dMode_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.ST_DATA_dMode_get(swigCPtr);
      return ret;
    } 
  }

  public double dGeoMean {
    set {
      geolibPINVOKE.ST_DATA_dGeoMean_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.ST_DATA_dGeoMean_get(swigCPtr);
      return ret;
    } 
  }

  public double dVariance {
    set {
      geolibPINVOKE.ST_DATA_dVariance_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.ST_DATA_dVariance_get(swigCPtr);
      return ret;
    } 
  }

  public double dStdDev {
    set {
      geolibPINVOKE.ST_DATA_dStdDev_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.ST_DATA_dStdDev_get(swigCPtr);
      return ret;
    } 
  }

  public double dStdErr {
    set {
      geolibPINVOKE.ST_DATA_dStdErr_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.ST_DATA_dStdErr_get(swigCPtr);
      return ret;
    } 
  }

  public double dSkew {
    set {
      geolibPINVOKE.ST_DATA_dSkew_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.ST_DATA_dSkew_get(swigCPtr);
      return ret;
    } 
  }

  public double dKurtosis {
    set {
      geolibPINVOKE.ST_DATA_dKurtosis_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.ST_DATA_dKurtosis_get(swigCPtr);
      return ret;
    } 
  }

  public double dBase {
    set {
      geolibPINVOKE.ST_DATA_dBase_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.ST_DATA_dBase_get(swigCPtr);
      return ret;
    } 
  }

  public double dSum {
    set {
      geolibPINVOKE.ST_DATA_dSum_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.ST_DATA_dSum_get(swigCPtr);
      return ret;
    } 
  }

  public double dSum2 {
    set {
      geolibPINVOKE.ST_DATA_dSum2_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.ST_DATA_dSum2_get(swigCPtr);
      return ret;
    } 
  }

  public double dSum3 {
    set {
      geolibPINVOKE.ST_DATA_dSum3_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.ST_DATA_dSum3_get(swigCPtr);
      return ret;
    } 
  }

  public double dSum4 {
    set {
      geolibPINVOKE.ST_DATA_dSum4_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.ST_DATA_dSum4_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native record and owns it, so Dispose or the finalizer will pass it to
  /// delete_ST_DATA.
  /// </summary>
  public ST_DATA() : this(geolibPINVOKE.new_ST_DATA(), true) {
  }

}

}
