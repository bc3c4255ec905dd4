// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds flag, text and integer settings. Every get and set crosses to native code, so each
/// repeated read makes another call.
/// </summary>
public class axis_settings : IDisposable {
  /// <summary>
  /// Becomes a zero handle after Dispose. The properties still pass that handle to native code, so
  /// they must not be used after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose will release it.
  /// </summary>
  public axis_settings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(axis_settings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reuses Dispose, so an owned object that is never disposed is still released when
  /// it is collected.
  /// </summary>
  ~axis_settings() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_axis_settings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // GC.SuppressFinalize runs even when the handle was already zero. An explicit Dispose
      // therefore always stops the finalizer from repeating the work.
      GC.SuppressFinalize(this);
    }
  }

  public axis_settings() : this(geoengine_mapPINVOKE.new_axis_settings(), true) {
  }

  public bool Axis {
    set {
      geoengine_mapPINVOKE.axis_settings_Axis_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.axis_settings_Axis_get(swigCPtr);
      return ret;
    }
  }

  public bool Box {
    set {
      geoengine_mapPINVOKE.axis_settings_Box_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.axis_settings_Box_get(swigCPtr);
      return ret;
    }
  }

  public bool OrientationCompass {
    set {
      geoengine_mapPINVOKE.axis_settings_OrientationCompass_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.axis_settings_OrientationCompass_get(swigCPtr);
      return ret;
    }
  }

  public bool NavigationCursor {
    set {
      geoengine_mapPINVOKE.axis_settings_NavigationCursor_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.axis_settings_NavigationCursor_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// Strings go through the default P/Invoke string marshalling in both directions. The wrapper
  /// adds no null or length check.
  /// </summary>
  public string AxisFont {
    set {
      geoengine_mapPINVOKE.axis_settings_AxisFont_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.axis_settings_AxisFont_get(swigCPtr);
      return ret;
    }
  }

  public string AxisLabelX {
    set {
      geoengine_mapPINVOKE.axis_settings_AxisLabelX_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.axis_settings_AxisLabelX_get(swigCPtr);
      return ret;
    }
  }

  public string AxisLabelY {
    set {
      geoengine_mapPINVOKE.axis_settings_AxisLabelY_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.axis_settings_AxisLabelY_get(swigCPtr);
      return ret;
    }
  }

  public string AxisLabelZ {
    set {
      geoengine_mapPINVOKE.axis_settings_AxisLabelZ_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.axis_settings_AxisLabelZ_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// BackColor and TextColor are passed as raw ints, with no range check or conversion in this
  /// wrapper.
  /// </summary>
  public int BackColor {
    set {
      geoengine_mapPINVOKE.axis_settings_BackColor_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_mapPINVOKE.axis_settings_BackColor_get(swigCPtr);
      return ret;
    }
  }

  public int TextColor {
    set {
      geoengine_mapPINVOKE.axis_settings_TextColor_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_mapPINVOKE.axis_settings_TextColor_get(swigCPtr);
      return ret;
    }
  }
}

}
