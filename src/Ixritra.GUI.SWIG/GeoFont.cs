// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.GUI.SWIG {

using System;
using System.Runtime.InteropServices;

public class GeoFont : IDisposable {
  /// <summary>
  /// Pairs the native address with this proxy, so the proxy stays reachable while a native call
  /// that takes the handle runs; Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this proxy must free the native object: the parameterless constructor passes
  /// true, while element proxies made by GeoFontVector's indexer pass false.
  /// </summary>
  protected bool swigCMemOwn;

  public GeoFont(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(GeoFont obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GeoFont() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the native delete, and together with the zeroed handle
          // this makes a repeat Dispose do nothing.
          swigCMemOwn = false;
          geoguilibPINVOKE.delete_GeoFont(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public GeoFont() : this(geoguilibPINVOKE.new_GeoFont(), true) {
  }

  public string Name {
    set {
      geoguilibPINVOKE.GeoFont_Name_set(swigCPtr, value);
    }
    get {
      string ret = geoguilibPINVOKE.GeoFont_Name_get(swigCPtr);
      return ret;
    }
  }

  public string Value {
    set {
      geoguilibPINVOKE.GeoFont_Value_set(swigCPtr, value);
    }
    get {
      string ret = geoguilibPINVOKE.GeoFont_Value_get(swigCPtr);
      return ret;
    }
  }
}

}
