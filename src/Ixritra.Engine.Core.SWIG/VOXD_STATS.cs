// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Exposes three native fields, two int counts and a double volume; each accessor is one native
/// call with no managed-side checks or caching.
/// </summary>
public class VOXD_STATS : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native record; it is cleared first so deletion happens at most
  /// once.
  /// </summary>
  protected bool swigCMemOwn;

  public VOXD_STATS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle.
  /// </summary>
  public static HandleRef getCPtr(VOXD_STATS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VOXD_STATS() {
    Dispose();
  }

  /// <summary>
  /// The lock serializes disposal; once the handle is zero, deletion is skipped and accessors pass
  /// a zero handle to native code.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_VOXD_STATS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Allocates a new native record owned by this wrapper.
  /// </summary>
  public VOXD_STATS() : this(geoengine_corePINVOKE.new_VOXD_STATS(), true) {
  }

  public int lTotalValues {
    set {
      geoengine_corePINVOKE.VOXD_STATS_lTotalValues_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_corePINVOKE.VOXD_STATS_lTotalValues_get(swigCPtr);
      return ret;
    }
  }

  public int lTotalDummies {
    set {
      geoengine_corePINVOKE.VOXD_STATS_lTotalDummies_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_corePINVOKE.VOXD_STATS_lTotalDummies_get(swigCPtr);
      return ret;
    }
  }

  public double dTotalVolume {
    set {
      geoengine_corePINVOKE.VOXD_STATS_dTotalVolume_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.VOXD_STATS_dTotalVolume_get(swigCPtr);
      return ret;
    }
  }
}

}
