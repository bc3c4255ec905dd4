// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy for a native object that is also a clip_item. The base class receives the pointer
/// converted by surface_child_info_SWIGUpcast, while this class keeps the unconverted pointer for
/// its own native calls.
/// </summary>
public class surface_child_info : clip_item {
  /// <summary>
  /// This is kept separate from the base class's handle because the upcast pointer given to the
  /// base may differ in value from cPtr. Every surface_child_info native call uses this one.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn is handed to the base constructor. This class declares no ownership field of its
  /// own and reads the inherited swigCMemOwn in Dispose.
  /// </summary>
  public surface_child_info(IntPtr cPtr, bool cMemoryOwn) : base(geoengine_mapPINVOKE.surface_child_info_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(surface_child_info obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~surface_child_info() {
    Dispose();
  }

  /// <summary>
  /// Deletes the object through delete_surface_child_info and clears swigCMemOwn first, so
  /// base.Dispose runs with the flag already false. base.Dispose is called inside the lock whether
  /// or not this handle was zero.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_surface_child_info(swigCPtr);
        }
        // Zeroed so that a second Dispose, from the finalizer or a caller, skips the delete.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Creates and owns a new native object; dispose it to free the native memory.
  /// </summary>
  public surface_child_info() : this(geoengine_mapPINVOKE.new_surface_child_info(), true) {
  }

  /// <summary>
  /// The Guid is passed by value across the boundary, so changing a Guid read from here does not
  /// change the native field until it is set again.
  /// </summary>
  public Guid Guid {
    set {
      geoengine_mapPINVOKE.surface_child_info_Guid_set(swigCPtr, value);
    }
    get {
      Guid ret = geoengine_mapPINVOKE.surface_child_info_Guid_get(swigCPtr);
      return ret;
    }
  }

  public string Name {
    set {
      geoengine_mapPINVOKE.surface_child_info_Name_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.surface_child_info_Name_get(swigCPtr);
      return ret;
    }
  }

  public bool Visible {
    set {
      geoengine_mapPINVOKE.surface_child_info_Visible_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.surface_child_info_Visible_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// Color is a raw int and RenderMode a short; neither is decoded or range-checked here.
  /// </summary>
  public int Color {
    set {
      geoengine_mapPINVOKE.surface_child_info_Color_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_mapPINVOKE.surface_child_info_Color_get(swigCPtr);
      return ret;
    }
  }

  public double Transparency {
    set {
      geoengine_mapPINVOKE.surface_child_info_Transparency_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.surface_child_info_Transparency_get(swigCPtr);
      return ret;
    }
  }

  public short RenderMode {
    set {
      geoengine_mapPINVOKE.surface_child_info_RenderMode_set(swigCPtr, value);
    }
    get {
      short ret = geoengine_mapPINVOKE.surface_child_info_RenderMode_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// ContourMin and ContourMax are set independently, and nothing here checks that the minimum is
  /// below the maximum.
  /// </summary>
  public double ContourMin {
    set {
      geoengine_mapPINVOKE.surface_child_info_ContourMin_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.surface_child_info_ContourMin_get(swigCPtr);
      return ret;
    }
  }

  public double ContourMax {
    set {
      geoengine_mapPINVOKE.surface_child_info_ContourMax_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.surface_child_info_ContourMax_get(swigCPtr);
      return ret;
    }
  }

  public string Feature {
    set {
      geoengine_mapPINVOKE.surface_child_info_Feature_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.surface_child_info_Feature_get(swigCPtr);
      return ret;
    }
  }

  public string SourceName {
    set {
      geoengine_mapPINVOKE.surface_child_info_SourceName_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.surface_child_info_SourceName_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// SurfaceArea, SurfaceVolume and VolumeConfidenceInterval are settable fields like the others.
  /// This class computes none of them; it only relays what the native object holds.
  /// </summary>
  public double SurfaceArea {
    set {
      geoengine_mapPINVOKE.surface_child_info_SurfaceArea_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.surface_child_info_SurfaceArea_get(swigCPtr);
      return ret;
    }
  }

  public double SurfaceVolume {
    set {
      geoengine_mapPINVOKE.surface_child_info_SurfaceVolume_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.surface_child_info_SurfaceVolume_get(swigCPtr);
      return ret;
    }
  }

  public double VolumeConfidenceInterval {
    set {
      geoengine_mapPINVOKE.surface_child_info_VolumeConfidenceInterval_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.surface_child_info_VolumeConfidenceInterval_get(swigCPtr);
      return ret;
    }
  }

  public string SurfaceUnits {
    set {
      geoengine_mapPINVOKE.surface_child_info_SurfaceUnits_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.surface_child_info_SurfaceUnits_get(swigCPtr);
      return ret;
    }
  }

  public bool IsClosed {
    set {
      geoengine_mapPINVOKE.surface_child_info_IsClosed_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.surface_child_info_IsClosed_get(swigCPtr);
      return ret;
    }
  }
}

}
