// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native wire-frame settings object whose lifetime follows swigCMemOwn: owning wrappers
/// delete it on Dispose or finalization, others only drop the handle.
/// </summary>
public class WireFrameSettings : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public WireFrameSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(WireFrameSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~WireFrameSettings() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared under the lock before the native delete, so a second Dispose or the
  /// finalizer deletes at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_WireFrameSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Only Disabled has an explicit value; the rest count up from it, so Select is 4.
  /// </summary>
  public enum WireFrameMode {
    Disabled = 0,
    WireFrame,
    Ends,
    TieLine,
    Select,
  }

  public enum PolygonEdgeSplittingMethod {
    AverageLengthBased = 0,
    OpposingPolygonBased = 1,
  }

  public enum EndsMode {
    Flat = 0,
    Conical = 1,
    Rounded = 2,
  }

  public enum RenderMode {
    Smooth = 0,
    Fill = 1,
    Edges = 2,
  }

  /// <summary>
  /// Creates a fresh native object owned by this wrapper.
  /// </summary>
  public WireFrameSettings() : this(geoengine_mapPINVOKE.new_WireFrameSettings(), true) {
  }

  public WireFrameSettings.WireFrameMode Mode {
    set {
      // The enum crosses as an int, and the getter casts the returned int back to WireFrameMode.
      geoengine_mapPINVOKE.WireFrameSettings_Mode_set(swigCPtr, (int)value);
    }
    get {
      WireFrameSettings.WireFrameMode ret = (WireFrameSettings.WireFrameMode)geoengine_mapPINVOKE.WireFrameSettings_Mode_get(swigCPtr);
      return ret;
    }
  }

  public WireFrameOptions WireFrame {
    set {
      // A null value goes through getCPtr as a zero handle.
      geoengine_mapPINVOKE.WireFrameSettings_WireFrame_set(swigCPtr, WireFrameOptions.getCPtr(value));
    }
    get {
      IntPtr cPtr = geoengine_mapPINVOKE.WireFrameSettings_WireFrame_get(swigCPtr);
      // The returned wrapper does not own the pointer, so disposing it leaves the native memory
      // alone; a zero pointer yields null.
      WireFrameOptions ret = (cPtr == IntPtr.Zero) ? null : new WireFrameOptions(cPtr, false);
      return ret;
    }
  }

  public EndsOptions Ends {
    set {
      geoengine_mapPINVOKE.WireFrameSettings_Ends_set(swigCPtr, EndsOptions.getCPtr(value));
    }
    get {
      IntPtr cPtr = geoengine_mapPINVOKE.WireFrameSettings_Ends_get(swigCPtr);
      // Same as WireFrame: a non-owning wrapper, or null for a zero pointer.
      EndsOptions ret = (cPtr == IntPtr.Zero) ? null : new EndsOptions(cPtr, false);
      return ret;
    }
  }

  public WireFrameRenderOptions Render {
    set {
      geoengine_mapPINVOKE.WireFrameSettings_Render_set(swigCPtr, WireFrameRenderOptions.getCPtr(value));
    }
    get {
      IntPtr cPtr = geoengine_mapPINVOKE.WireFrameSettings_Render_get(swigCPtr);
      WireFrameRenderOptions ret = (cPtr == IntPtr.Zero) ? null : new WireFrameRenderOptions(cPtr, false);
      return ret;
    }
  }
}

}
