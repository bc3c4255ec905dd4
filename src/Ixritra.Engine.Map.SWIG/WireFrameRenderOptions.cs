// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Uses the same lifetime pattern as the other wrappers. The object is owned when built with the
/// parameterless constructor and borrowed when built from a pointer with cMemoryOwn false.
/// </summary>
public class WireFrameRenderOptions : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public WireFrameRenderOptions(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(WireFrameRenderOptions obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~WireFrameRenderOptions() {
    Dispose();
  }

  public virtual void Dispose() {
    // Runs under a lock on the instance. Only the first call with a non-zero handle reaches the
    // native delete, and only if the wrapper owns the pointer.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_WireFrameRenderOptions(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public WireFrameRenderOptions() : this(geoengine_mapPINVOKE.new_WireFrameRenderOptions(), true) {
  }

  /// <summary>
  /// Stored natively as an int. The getter casts it back to RenderMode without checking that it is
  /// a defined member.
  /// </summary>
  public WireFrameSettings.RenderMode Mode {
    set {
      geoengine_mapPINVOKE.WireFrameRenderOptions_Mode_set(swigCPtr, (int)value);
    }
    get {
      WireFrameSettings.RenderMode ret = (WireFrameSettings.RenderMode)geoengine_mapPINVOKE.WireFrameRenderOptions_Mode_get(swigCPtr);
      return ret;
    }
  }

  public double Transparency {
    set {
      geoengine_mapPINVOKE.WireFrameRenderOptions_Transparency_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.WireFrameRenderOptions_Transparency_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// Setting null passes a zero pointer. The getter returns null for a zero pointer and otherwise a
  /// non-owning colour wrapper, whose Dispose never frees the native colour.
  /// </summary>
  public colour Colour {
    set {
      geoengine_mapPINVOKE.WireFrameRenderOptions_Colour_set(swigCPtr, colour.getCPtr(value));
    }
    get {
      IntPtr cPtr = geoengine_mapPINVOKE.WireFrameRenderOptions_Colour_get(swigCPtr);
      colour ret = (cPtr == IntPtr.Zero) ? null : new colour(cPtr, false);
      return ret;
    }
  }
}

}
