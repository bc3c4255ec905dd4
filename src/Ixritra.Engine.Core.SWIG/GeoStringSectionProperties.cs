// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native section-properties record: every property get or set is a native call through the
/// held handle, so the values live only in native memory. The ownership flag decides whether
/// Dispose deletes the record, and the finalizer calls Dispose if the caller never did. The
/// parameterless constructor allocates a new record that this wrapper owns. Plane hands back a view
/// into this record rather than a copy.
/// </summary>
public class GeoStringSectionProperties : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false, Dispose only detaches the handle and leaves the record for its owner to
  /// free.
  /// </summary>
  public GeoStringSectionProperties(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, which native calls receive as a null pointer.
  /// </summary>
  public static HandleRef getCPtr(GeoStringSectionProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GeoStringSectionProperties() {
    Dispose();
  }

  /// <summary>
  /// Repeat calls find a zero handle and only suppress finalization again. The flag is cleared
  /// before the delete, so the record is freed at most once even if the finalizer also runs.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_GeoStringSectionProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public GeoStringSectionProperties() : this(geoengine_corePINVOKE.new_GeoStringSectionProperties(), true) {
  }

  public string Name {
    set {
      geoengine_corePINVOKE.GeoStringSectionProperties_Name_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_corePINVOKE.GeoStringSectionProperties_Name_get(swigCPtr);
      return ret;
    }
  }

  public string ContainerName {
    set {
      geoengine_corePINVOKE.GeoStringSectionProperties_ContainerName_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_corePINVOKE.GeoStringSectionProperties_ContainerName_get(swigCPtr);
      return ret;
    }
  }

  public GTLDoublePlane Plane {
    set {
      // The plane is passed by handle, so a null plane reaches native code as a null pointer.
      geoengine_corePINVOKE.GeoStringSectionProperties_Plane_set(swigCPtr, GTLDoublePlane.getCPtr(value));
    }
    get {
      IntPtr cPtr = geoengine_corePINVOKE.GeoStringSectionProperties_Plane_get(swigCPtr);
      // The wrapper does not own the plane's memory, so it must not be used after this record is
      // disposed.
      GTLDoublePlane ret = (cPtr == IntPtr.Zero) ? null : new GTLDoublePlane(cPtr, false);
      return ret;
    }
  }

  public SECTION_ORIENTATION Orientation {
    set {
      // The enum crosses as its int value and is cast back on read. Nothing checks the range, so
      // an unnamed number comes back unchanged.
      geoengine_corePINVOKE.GeoStringSectionProperties_Orientation_set(swigCPtr, (int)value);
    }
    get {
      SECTION_ORIENTATION ret = (SECTION_ORIENTATION)geoengine_corePINVOKE.GeoStringSectionProperties_Orientation_get(swigCPtr);
      return ret;
    }
  }

  public double Easting {
    set {
      geoengine_corePINVOKE.GeoStringSectionProperties_Easting_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GeoStringSectionProperties_Easting_get(swigCPtr);
      return ret;
    }
  }

  public double Northing {
    set {
      geoengine_corePINVOKE.GeoStringSectionProperties_Northing_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GeoStringSectionProperties_Northing_get(swigCPtr);
      return ret;
    }
  }

  public double Elevation {
    set {
      geoengine_corePINVOKE.GeoStringSectionProperties_Elevation_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GeoStringSectionProperties_Elevation_get(swigCPtr);
      return ret;
    }
  }

  public double Azimuth {
    set {
      geoengine_corePINVOKE.GeoStringSectionProperties_Azimuth_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GeoStringSectionProperties_Azimuth_get(swigCPtr);
      return ret;
    }
  }

  public double Swing {
    set {
      geoengine_corePINVOKE.GeoStringSectionProperties_Swing_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GeoStringSectionProperties_Swing_get(swigCPtr);
      return ret;
    }
  }
}

}
