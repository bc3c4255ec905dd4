// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Every property getter and setter goes straight to a native accessor through
/// geoengine_corePINVOKE, so values live only in native memory and each access crosses the interop
/// boundary.
/// </summary>
public class GeoSurfaceProperties : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose must call the native delete. It is set to false just before that call, so a
  /// native object is deleted at most once.
  /// </summary>
  protected bool swigCMemOwn;

  public GeoSurfaceProperties(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // Using this as the HandleRef wrapper keeps the proxy alive until any interop call that
    // received the handle has returned.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(GeoSurfaceProperties obj) {
    // A null proxy becomes a zero pointer, so native code receives null rather than a
    // NullReferenceException being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GeoSurfaceProperties() {
    // The finalizer reuses Dispose, so an owned native object that was never disposed is still
    // deleted when the proxy is collected.
    Dispose();
  }

  public virtual void Dispose() {
    // The lock stops an explicit Dispose and the finalizer from both deleting the same native
    // object.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_GeoSurfaceProperties(swigCPtr);
        }
        // The handle is zeroed for non-owned wrappers too, so a repeated Dispose finds IntPtr.Zero
        // and does nothing.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Allocates a fresh native object and takes ownership of it, so Dispose or the finalizer will
  /// delete it.
  /// </summary>
  public GeoSurfaceProperties() : this(geoengine_corePINVOKE.new_GeoSurfaceProperties(), true) {
  }

  public string Type {
    set {
      geoengine_corePINVOKE.GeoSurfaceProperties_Type_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_corePINVOKE.GeoSurfaceProperties_Type_get(swigCPtr);
      return ret;
    }
  }

  public string Name {
    set {
      geoengine_corePINVOKE.GeoSurfaceProperties_Name_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_corePINVOKE.GeoSurfaceProperties_Name_get(swigCPtr);
      return ret;
    }
  }

  public Guid SourceGuid {
    set {
      geoengine_corePINVOKE.GeoSurfaceProperties_SourceGuid_set(swigCPtr, value);
    }
    get {
      Guid ret = geoengine_corePINVOKE.GeoSurfaceProperties_SourceGuid_get(swigCPtr);
      return ret;
    }
  }

  public string SourceName {
    set {
      geoengine_corePINVOKE.GeoSurfaceProperties_SourceName_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_corePINVOKE.GeoSurfaceProperties_SourceName_get(swigCPtr);
      return ret;
    }
  }

  public double SourceMeasure {
    set {
      geoengine_corePINVOKE.GeoSurfaceProperties_SourceMeasure_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GeoSurfaceProperties_SourceMeasure_get(swigCPtr);
      return ret;
    }
  }

  public Guid SecondarySourceGuid {
    set {
      geoengine_corePINVOKE.GeoSurfaceProperties_SecondarySourceGuid_set(swigCPtr, value);
    }
    get {
      Guid ret = geoengine_corePINVOKE.GeoSurfaceProperties_SecondarySourceGuid_get(swigCPtr);
      return ret;
    }
  }

  public string SecondarySourceName {
    set {
      geoengine_corePINVOKE.GeoSurfaceProperties_SecondarySourceName_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_corePINVOKE.GeoSurfaceProperties_SecondarySourceName_get(swigCPtr);
      return ret;
    }
  }

  public double SecondarySourceMeasure {
    set {
      geoengine_corePINVOKE.GeoSurfaceProperties_SecondarySourceMeasure_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GeoSurfaceProperties_SecondarySourceMeasure_get(swigCPtr);
      return ret;
    }
  }

  public colour DefaultColour {
    set {
      // colour.getCPtr turns a null value into a zero pointer before the native setter runs.
      geoengine_corePINVOKE.GeoSurfaceProperties_DefaultColour_set(swigCPtr, colour.getCPtr(value));
    }
    get {
      IntPtr cPtr = geoengine_corePINVOKE.GeoSurfaceProperties_DefaultColour_get(swigCPtr);
      // The returned colour is built with ownership false, so disposing it never deletes the
      // native colour.
      colour ret = (cPtr == IntPtr.Zero) ? null : new colour(cPtr, false);
      return ret;
    }
  }

  public double DefaultTransparency {
    set {
      geoengine_corePINVOKE.GeoSurfaceProperties_DefaultTransparency_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GeoSurfaceProperties_DefaultTransparency_get(swigCPtr);
      return ret;
    }
  }

  public int DefaultRenderMode {
    set {
      geoengine_corePINVOKE.GeoSurfaceProperties_DefaultRenderMode_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_corePINVOKE.GeoSurfaceProperties_DefaultRenderMode_get(swigCPtr);
      return ret;
    }
  }
}

}
