// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed proxy for a native record of a string feature's display settings. It holds a name and
/// description, polygon and snapping flags, fill and edge styling, and a symbology XML string.
/// Every property reads or writes the native record directly.
/// </summary>
public class GeoStringFeatureProperties : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True for instances made by the parameterless constructor, which then delete the native record
  /// on Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wrap a pointer obtained elsewhere with cMemoryOwn false unless this wrapper is meant to free
  /// it.
  /// </summary>
  public GeoStringFeatureProperties(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(GeoStringFeatureProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GeoStringFeatureProperties() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Runs at most once per owned record, because the ownership flag is cleared just before
          // it.
          geoengine_corePINVOKE.delete_GeoStringFeatureProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Allocates a native record and owns it.
  /// </summary>
  public GeoStringFeatureProperties() : this(geoengine_corePINVOKE.new_GeoStringFeatureProperties(), true) {
  }

  /// <summary>
  /// The string passes through geoengine_corePINVOKE in both directions; how null is stored is up
  /// to that layer and the native side.
  /// </summary>
  public string Name {
    set {
      geoengine_corePINVOKE.GeoStringFeatureProperties_Name_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_corePINVOKE.GeoStringFeatureProperties_Name_get(swigCPtr);
      return ret;
    }
  }

  public string Description {
    set {
      geoengine_corePINVOKE.GeoStringFeatureProperties_Description_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_corePINVOKE.GeoStringFeatureProperties_Description_get(swigCPtr);
      return ret;
    }
  }

  public bool IsPolygon {
    set {
      geoengine_corePINVOKE.GeoStringFeatureProperties_IsPolygon_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_corePINVOKE.GeoStringFeatureProperties_IsPolygon_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// IsSnappingEnabled and DefaultSnappingItem are separate native fields, and setting one here
  /// does not change the other.
  /// </summary>
  public bool IsSnappingEnabled {
    set {
      geoengine_corePINVOKE.GeoStringFeatureProperties_IsSnappingEnabled_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_corePINVOKE.GeoStringFeatureProperties_IsSnappingEnabled_get(swigCPtr);
      return ret;
    }
  }

  public string DefaultSnappingItem {
    set {
      geoengine_corePINVOKE.GeoStringFeatureProperties_DefaultSnappingItem_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_corePINVOKE.GeoStringFeatureProperties_DefaultSnappingItem_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// FillType and EdgeType are plain ints; no managed enum limits which values may be set.
  /// </summary>
  public int FillType {
    set {
      geoengine_corePINVOKE.GeoStringFeatureProperties_FillType_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_corePINVOKE.GeoStringFeatureProperties_FillType_get(swigCPtr);
      return ret;
    }
  }

  public double FillSize {
    set {
      geoengine_corePINVOKE.GeoStringFeatureProperties_FillSize_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GeoStringFeatureProperties_FillSize_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// FillThickness is an int while EdgeThickness is a double, so fill thickness takes whole numbers
  /// only.
  /// </summary>
  public int FillThickness {
    set {
      geoengine_corePINVOKE.GeoStringFeatureProperties_FillThickness_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_corePINVOKE.GeoStringFeatureProperties_FillThickness_get(swigCPtr);
      return ret;
    }
  }

  public double FillDensity {
    set {
      geoengine_corePINVOKE.GeoStringFeatureProperties_FillDensity_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GeoStringFeatureProperties_FillDensity_get(swigCPtr);
      return ret;
    }
  }

  public colour FillColour {
    set {
      // Passes the colour's pointer; a null colour is sent as a zero pointer.
      geoengine_corePINVOKE.GeoStringFeatureProperties_FillColour_set(swigCPtr, colour.getCPtr(value));
    }
    get {
      IntPtr cPtr = geoengine_corePINVOKE.GeoStringFeatureProperties_FillColour_get(swigCPtr);
      // The colour is wrapped with ownership false and keeps no reference to this record, so
      // disposing it never frees native memory, and each get returns a new wrapper.
      colour ret = (cPtr == IntPtr.Zero) ? null : new colour(cPtr, false);
      return ret;
    }
  }

  public colour FillBackColour {
    set {
      // Follows the same pattern as FillColour: the setter passes colour.getCPtr(value) and the
      // getter returns a new wrapper that does not own its memory.
      geoengine_corePINVOKE.GeoStringFeatureProperties_FillBackColour_set(swigCPtr, colour.getCPtr(value));
    }
    get {
      IntPtr cPtr = geoengine_corePINVOKE.GeoStringFeatureProperties_FillBackColour_get(swigCPtr);
      colour ret = (cPtr == IntPtr.Zero) ? null : new colour(cPtr, false);
      return ret;
    }
  }

  public int EdgeType {
    set {
      geoengine_corePINVOKE.GeoStringFeatureProperties_EdgeType_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_corePINVOKE.GeoStringFeatureProperties_EdgeType_get(swigCPtr);
      return ret;
    }
  }

  public double EdgeThickness {
    set {
      geoengine_corePINVOKE.GeoStringFeatureProperties_EdgeThickness_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GeoStringFeatureProperties_EdgeThickness_get(swigCPtr);
      return ret;
    }
  }

  public double EdgePitch {
    set {
      geoengine_corePINVOKE.GeoStringFeatureProperties_EdgePitch_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GeoStringFeatureProperties_EdgePitch_get(swigCPtr);
      return ret;
    }
  }

  public colour EdgeColour {
    set {
      geoengine_corePINVOKE.GeoStringFeatureProperties_EdgeColour_set(swigCPtr, colour.getCPtr(value));
    }
    get {
      // As with the fill colours, the result is a non-owning wrapper built on each call.
      IntPtr cPtr = geoengine_corePINVOKE.GeoStringFeatureProperties_EdgeColour_get(swigCPtr);
      colour ret = (cPtr == IntPtr.Zero) ? null : new colour(cPtr, false);
      return ret;
    }
  }

  /// <summary>
  /// Carries symbology as a single XML string; nothing here parses or validates it.
  /// </summary>
  public string EsriSymbologyXML {
    set {
      geoengine_corePINVOKE.GeoStringFeatureProperties_EsriSymbologyXML_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_corePINVOKE.GeoStringFeatureProperties_EsriSymbologyXML_get(swigCPtr);
      return ret;
    }
  }
}

}
