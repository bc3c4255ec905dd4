// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Each instance wraps one native pointer. Every property get and set below calls native code with
/// it, and nothing is cached on the managed side.
/// </summary>
public class WireFrameOptions : IDisposable {
  /// <summary>
  /// HandleRef ties the pointer to this wrapper, so the wrapper is not collected while a native
  /// call is still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose passes the pointer to the native delete call. When false, the wrapper only
  /// borrows the pointer and never deletes it.
  /// </summary>
  protected bool swigCMemOwn;

  public WireFrameOptions(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero pointer, so callers can pass null through to native calls
  /// without a separate check.
  /// </summary>
  public static HandleRef getCPtr(WireFrameOptions obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~WireFrameOptions() {
    Dispose();
  }

  public virtual void Dispose() {
    // The ownership flag is cleared before the delete, and the handle is zeroed afterwards. A
    // second call, whether explicit or from the finalizer, then does nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_WireFrameOptions(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a new native object and takes ownership of it, so Dispose or the finalizer releases
  /// it.
  /// </summary>
  public WireFrameOptions() : this(geoengine_mapPINVOKE.new_WireFrameOptions(), true) {
  }

  public bool Automatic {
    set {
      geoengine_mapPINVOKE.WireFrameOptions_Automatic_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.WireFrameOptions_Automatic_get(swigCPtr);
      return ret;
    }
  }

  public int Divisions {
    set {
      geoengine_mapPINVOKE.WireFrameOptions_Divisions_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_mapPINVOKE.WireFrameOptions_Divisions_get(swigCPtr);
      return ret;
    }
  }

  public bool SafeSectionsWithSnapppedVertices {
    set {
      geoengine_mapPINVOKE.WireFrameOptions_SafeSectionsWithSnapppedVertices_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.WireFrameOptions_SafeSectionsWithSnapppedVertices_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// The enum crosses as an int. Any int the native side returns is cast back without a check, so
  /// the result may be a value with no named member.
  /// </summary>
  public WireFrameSettings.PolygonEdgeSplittingMethod PolygonEdgeSplittingMethod {
    set {
      geoengine_mapPINVOKE.WireFrameOptions_PolygonEdgeSplittingMethod_set(swigCPtr, (int)value);
    }
    get {
      WireFrameSettings.PolygonEdgeSplittingMethod ret = (WireFrameSettings.PolygonEdgeSplittingMethod)geoengine_mapPINVOKE.WireFrameOptions_PolygonEdgeSplittingMethod_get(swigCPtr);
      return ret;
    }
  }
}

}
