// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed proxy for a native two-dimensional area bounded by integer minimum and maximum X and Y.
/// </summary>
public class GS_L2AREA : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When false, Dispose only drops the pointer and leaves the native area alone.
  /// </summary>
  protected bool swigCMemOwn;

  public GS_L2AREA(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the stored HandleRef, or a zero handle for null, for passing this area to
  /// geoengine_corePINVOKE calls.
  /// </summary>
  public static HandleRef getCPtr(GS_L2AREA obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GS_L2AREA() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A wrapper that is already disposed or holds a zero pointer skips both the delete and the
      // reset.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_GS_L2AREA(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates and owns a new native area.
  /// </summary>
  public GS_L2AREA() : this(geoengine_corePINVOKE.new_GS_L2AREA(), true) {
  }

  /// <summary>
  /// Values are 32-bit ints; nothing here checks that lMinX is not above lMaxX.
  /// </summary>
  public int lMinX {
    set {
      geoengine_corePINVOKE.GS_L2AREA_lMinX_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_corePINVOKE.GS_L2AREA_lMinX_get(swigCPtr);
      return ret;
    }
  }

  public int lMinY {
    set {
      geoengine_corePINVOKE.GS_L2AREA_lMinY_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_corePINVOKE.GS_L2AREA_lMinY_get(swigCPtr);
      return ret;
    }
  }

  public int lMaxX {
    set {
      geoengine_corePINVOKE.GS_L2AREA_lMaxX_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_corePINVOKE.GS_L2AREA_lMaxX_get(swigCPtr);
      return ret;
    }
  }

  public int lMaxY {
    set {
      geoengine_corePINVOKE.GS_L2AREA_lMaxY_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_corePINVOKE.GS_L2AREA_lMaxY_get(swigCPtr);
      return ret;
    }
  }
}

}
