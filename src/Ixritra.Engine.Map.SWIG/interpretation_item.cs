// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native object is held twice: once as this type's own pointer, and once, upcast, in the base
/// clip_item.
/// </summary>
public class interpretation_item : clip_item {
  /// <summary>
  /// Points at the derived native object, separate from the upcast pointer in the base; every
  /// property here uses this one.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast happens natively before the base constructor runs, because the base part of a C++
  /// object can sit at a different address from the derived object.
  /// </summary>
  public interpretation_item(IntPtr cPtr, bool cMemoryOwn) : base(geoengine_mapPINVOKE.interpretation_item_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the derived pointer, not the base one, so native calls expecting this type get the
  /// matching address.
  /// </summary>
  public static HandleRef getCPtr(interpretation_item obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~interpretation_item() {
    Dispose();
  }

  /// <summary>
  /// Deletes through the derived destructor entry and clears the inherited ownership flag and this
  /// handle, then calls base.Dispose. The flag is already false by then, so the base step runs with
  /// ownership given up.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_interpretation_item(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Creates and owns a new native item.
  /// </summary>
  public interpretation_item() : this(geoengine_mapPINVOKE.new_interpretation_item(), true) {
  }

  public string Name {
    set {
      geoengine_mapPINVOKE.interpretation_item_Name_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.interpretation_item_Name_get(swigCPtr);
      return ret;
    }
  }

  public bool Visible {
    set {
      geoengine_mapPINVOKE.interpretation_item_Visible_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.interpretation_item_Visible_get(swigCPtr);
      return ret;
    }
  }

  public bool IsPolygon {
    set {
      geoengine_mapPINVOKE.interpretation_item_IsPolygon_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.interpretation_item_IsPolygon_get(swigCPtr);
      return ret;
    }
  }

  public int Color {
    set {
      geoengine_mapPINVOKE.interpretation_item_Color_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_mapPINVOKE.interpretation_item_Color_get(swigCPtr);
      return ret;
    }
  }

  public bool SupportsTransparency {
    set {
      geoengine_mapPINVOKE.interpretation_item_SupportsTransparency_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.interpretation_item_SupportsTransparency_get(swigCPtr);
      return ret;
    }
  }

  public double Transparency {
    set {
      geoengine_mapPINVOKE.interpretation_item_Transparency_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.interpretation_item_Transparency_get(swigCPtr);
      return ret;
    }
  }

  public Guid FeatureGuid {
    set {
      geoengine_mapPINVOKE.interpretation_item_FeatureGuid_set(swigCPtr, value);
    }
    get {
      Guid ret = geoengine_mapPINVOKE.interpretation_item_FeatureGuid_get(swigCPtr);
      return ret;
    }
  }

  public Guid SectionGuid {
    set {
      geoengine_mapPINVOKE.interpretation_item_SectionGuid_set(swigCPtr, value);
    }
    get {
      Guid ret = geoengine_mapPINVOKE.interpretation_item_SectionGuid_get(swigCPtr);
      return ret;
    }
  }

  public bool HasWireframeHistory {
    set {
      geoengine_mapPINVOKE.interpretation_item_HasWireframeHistory_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.interpretation_item_HasWireframeHistory_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// Items of the same type nest here. The getter returns a non-owning proxy or null, and each read
  /// builds a new proxy over the same native vector.
  /// </summary>
  public interpretation_item_vector ChildItems {
    set {
      geoengine_mapPINVOKE.interpretation_item_ChildItems_set(swigCPtr, interpretation_item_vector.getCPtr(value));
    }
    get {
      IntPtr cPtr = geoengine_mapPINVOKE.interpretation_item_ChildItems_get(swigCPtr);
      interpretation_item_vector ret = (cPtr == IntPtr.Zero) ? null : new interpretation_item_vector(cPtr, false);
      return ret;
    }
  }
}

}
