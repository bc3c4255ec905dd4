// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native object that derives from clip_item, so it holds two pointers: the base class
/// keeps the upcast one and this class keeps the original one.
/// </summary>
public class surface_info : clip_item {
  /// <summary>
  /// Pointer to the full surface_info object, used for every surface_info call. The base class
  /// keeps its own, converted pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor receives the pointer converted by surface_info_SWIGUpcast and stores
  /// cMemoryOwn in swigCMemOwn. swigCPtr is assigned afterwards with the unconverted pointer.
  /// </summary>
  public surface_info(IntPtr cPtr, bool cMemoryOwn) : base(geoengine_mapPINVOKE.surface_info_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(surface_info obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~surface_info() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is the field inherited from clip_item, not a copy, so it is already false by
        // the time base.Dispose runs at the end of this method.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_surface_info(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // The base cleanup runs last and still inside the lock, after this class has deleted the
      // object and zeroed its own handle.
      base.Dispose();
    }
  }

  public surface_info() : this(geoengine_mapPINVOKE.new_surface_info(), true) {
  }

  /// <summary>
  /// No managed copy of any property is kept; every get and set below is a separate call into the
  /// native library.
  /// </summary>
  public int Number {
    set {
      geoengine_mapPINVOKE.surface_info_Number_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_mapPINVOKE.surface_info_Number_get(swigCPtr);
      return ret;
    }
  }

  public int Color {
    set {
      geoengine_mapPINVOKE.surface_info_Color_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_mapPINVOKE.surface_info_Color_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// Each get marshals a new managed string, so changing the returned string does not change the
  /// native Name; assign the property to do that.
  /// </summary>
  public string Name {
    set {
      geoengine_mapPINVOKE.surface_info_Name_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.surface_info_Name_get(swigCPtr);
      return ret;
    }
  }

  public double Transparency {
    set {
      geoengine_mapPINVOKE.surface_info_Transparency_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.surface_info_Transparency_get(swigCPtr);
      return ret;
    }
  }

  public bool Visible {
    set {
      geoengine_mapPINVOKE.surface_info_Visible_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.surface_info_Visible_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// Bool values are passed through unchanged; this wrapper does no checks that tie IsGeosurface to
  /// GeosurfaceFile or SourceDataFile.
  /// </summary>
  public bool IsGeosurface {
    set {
      geoengine_mapPINVOKE.surface_info_IsGeosurface_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.surface_info_IsGeosurface_get(swigCPtr);
      return ret;
    }
  }

  public string SourceDataFile {
    set {
      geoengine_mapPINVOKE.surface_info_SourceDataFile_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.surface_info_SourceDataFile_get(swigCPtr);
      return ret;
    }
  }

  public double VoxelLevel {
    set {
      geoengine_mapPINVOKE.surface_info_VoxelLevel_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.surface_info_VoxelLevel_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// RenderMode is a raw short, and any value in its range is passed to the native setter without
  /// checking here.
  /// </summary>
  public short RenderMode {
    set {
      geoengine_mapPINVOKE.surface_info_RenderMode_set(swigCPtr, value);
    }
    get {
      short ret = geoengine_mapPINVOKE.surface_info_RenderMode_get(swigCPtr);
      return ret;
    }
  }

  public bool MultiColored {
    set {
      geoengine_mapPINVOKE.surface_info_MultiColored_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.surface_info_MultiColored_get(swigCPtr);
      return ret;
    }
  }

  public string GeosurfaceFile {
    set {
      geoengine_mapPINVOKE.surface_info_GeosurfaceFile_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.surface_info_GeosurfaceFile_get(swigCPtr);
      return ret;
    }
  }

  public surface_child_vector Children {
    set {
      // A null value passes a zero handle through surface_child_vector.getCPtr.
      geoengine_mapPINVOKE.surface_info_Children_set(swigCPtr, surface_child_vector.getCPtr(value));
    }
    get {
      IntPtr cPtr = geoengine_mapPINVOKE.surface_info_Children_get(swigCPtr);
      // The returned vector wrapper does not own its pointer, holds no reference to this
      // surface_info, and is built anew on every read. A zero pointer yields null.
      surface_child_vector ret = (cPtr == IntPtr.Zero) ? null : new surface_child_vector(cPtr, false);
      return ret;
    }
  }
}

}
