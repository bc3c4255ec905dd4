// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy for a clip_item-derived native object. The derived pointer is kept in this class and the
/// upcast pointer in the base.
/// </summary>
public class voxel_info : clip_item {
  /// <summary>
  /// Pointer to the full voxel_info object, used by every voxel_info_* call below.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// voxel_info_SWIGUpcast converts the pointer for the base constructor, which also stores
  /// cMemoryOwn; swigCPtr keeps the original pointer.
  /// </summary>
  public voxel_info(IntPtr cPtr, bool cMemoryOwn) : base(geoengine_mapPINVOKE.voxel_info_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(voxel_info obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~voxel_info() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The inherited swigCMemOwn is cleared before deletion, so it is already false when
        // base.Dispose runs below.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_voxel_info(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Base cleanup happens last, still under the same lock.
      base.Dispose();
    }
  }

  public voxel_info() : this(geoengine_mapPINVOKE.new_voxel_info(), true) {
  }

  /// <summary>
  /// Every property is a direct native round trip, with no managed cache and no checks in this
  /// wrapper.
  /// </summary>
  public int Number {
    set {
      geoengine_mapPINVOKE.voxel_info_Number_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_mapPINVOKE.voxel_info_Number_get(swigCPtr);
      return ret;
    }
  }

  public string Name {
    set {
      geoengine_mapPINVOKE.voxel_info_Name_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.voxel_info_Name_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// Each get of a string returns a newly marshaled managed string.
  /// </summary>
  public string VoxelFile {
    set {
      geoengine_mapPINVOKE.voxel_info_VoxelFile_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.voxel_info_VoxelFile_get(swigCPtr);
      return ret;
    }
  }

  public bool Visible {
    set {
      geoengine_mapPINVOKE.voxel_info_Visible_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.voxel_info_Visible_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// The data and clip ranges are set one value at a time and are not checked against each other.
  /// For example, ClipMaxVal 1 with ClipMinVal 2 is accepted here.
  /// </summary>
  public double DataMinVal {
    set {
      geoengine_mapPINVOKE.voxel_info_DataMinVal_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.voxel_info_DataMinVal_get(swigCPtr);
      return ret;
    }
  }

  public double DataMaxVal {
    set {
      geoengine_mapPINVOKE.voxel_info_DataMaxVal_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.voxel_info_DataMaxVal_get(swigCPtr);
      return ret;
    }
  }

  public double ClipMinVal {
    set {
      geoengine_mapPINVOKE.voxel_info_ClipMinVal_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.voxel_info_ClipMinVal_get(swigCPtr);
      return ret;
    }
  }

  public double ClipMaxVal {
    set {
      geoengine_mapPINVOKE.voxel_info_ClipMaxVal_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.voxel_info_ClipMaxVal_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// The bool flags are independent pass-throughs; nothing here enforces a combination of Box,
  /// Wireframe and Thematic.
  /// </summary>
  public bool Box {
    set {
      geoengine_mapPINVOKE.voxel_info_Box_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.voxel_info_Box_get(swigCPtr);
      return ret;
    }
  }

  public bool Wireframe {
    set {
      geoengine_mapPINVOKE.voxel_info_Wireframe_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.voxel_info_Wireframe_get(swigCPtr);
      return ret;
    }
  }

  public double Transparency {
    set {
      geoengine_mapPINVOKE.voxel_info_Transparency_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.voxel_info_Transparency_get(swigCPtr);
      return ret;
    }
  }

  public bool Thematic {
    set {
      geoengine_mapPINVOKE.voxel_info_Thematic_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.voxel_info_Thematic_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// CurrentResolutionIndex is not compared with NumResolutionIndices here. For example, setting 5
  /// while NumResolutionIndices is 3 reaches the native setter unchanged.
  /// </summary>
  public int CurrentResolutionIndex {
    set {
      geoengine_mapPINVOKE.voxel_info_CurrentResolutionIndex_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_mapPINVOKE.voxel_info_CurrentResolutionIndex_get(swigCPtr);
      return ret;
    }
  }

  public int NumResolutionIndices {
    set {
      geoengine_mapPINVOKE.voxel_info_NumResolutionIndices_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_mapPINVOKE.voxel_info_NumResolutionIndices_get(swigCPtr);
      return ret;
    }
  }

  public GS_L3POINT FullResolutionCellCounts {
    set {
      // A null value passes a zero handle through GS_L3POINT.getCPtr.
      geoengine_mapPINVOKE.voxel_info_FullResolutionCellCounts_set(swigCPtr, GS_L3POINT.getCPtr(value));
    }
    get {
      IntPtr cPtr = geoengine_mapPINVOKE.voxel_info_FullResolutionCellCounts_get(swigCPtr);
      // The GS_L3POINT wrapper is created with ownership false, so disposing it does not free the
      // native point, and a zero pointer returns null.
      GS_L3POINT ret = (cPtr == IntPtr.Zero) ? null : new GS_L3POINT(cPtr, false);
      return ret;
    }
  }
}

}
