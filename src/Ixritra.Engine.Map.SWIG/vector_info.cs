// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Like the other clip_item proxies, this class keeps the derived pointer itself and gives the base
/// class a pointer converted by vector_info_SWIGUpcast.
/// </summary>
public class vector_info : clip_item {
  /// <summary>
  /// Pointer to the whole vector_info object; every vector_info_* call uses this one, never the
  /// base class pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor runs first and records cMemoryOwn in the inherited swigCMemOwn; only then
  /// is swigCPtr set here.
  /// </summary>
  public vector_info(IntPtr cPtr, bool cMemoryOwn) : base(geoengine_mapPINVOKE.vector_info_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(vector_info obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vector_info() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is dropped before the native delete. Because swigCMemOwn belongs to clip_item,
        // base.Dispose below then sees it as false.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_vector_info(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Base cleanup follows this class's own cleanup while the lock is still held.
      base.Dispose();
    }
  }

  public vector_info() : this(geoengine_mapPINVOKE.new_vector_info(), true) {
  }

  /// <summary>
  /// Every property below is a direct native get or set with no managed cache and no validation in
  /// this wrapper.
  /// </summary>
  public int Number {
    set {
      geoengine_mapPINVOKE.vector_info_Number_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_mapPINVOKE.vector_info_Number_get(swigCPtr);
      return ret;
    }
  }

  public string Name {
    set {
      geoengine_mapPINVOKE.vector_info_Name_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.vector_info_Name_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// Source, like Name, is marshaled into a new managed string on each get.
  /// </summary>
  public string Source {
    set {
      geoengine_mapPINVOKE.vector_info_Source_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.vector_info_Source_get(swigCPtr);
      return ret;
    }
  }

  public bool Visible {
    set {
      geoengine_mapPINVOKE.vector_info_Visible_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.vector_info_Visible_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// The four range values are set independently of each other. For example, DataMinVal 10 with
  /// DataMaxVal 5 is accepted here, and so is ClipMinVal below DataMinVal.
  /// </summary>
  public double DataMinVal {
    set {
      geoengine_mapPINVOKE.vector_info_DataMinVal_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.vector_info_DataMinVal_get(swigCPtr);
      return ret;
    }
  }

  public double DataMaxVal {
    set {
      geoengine_mapPINVOKE.vector_info_DataMaxVal_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.vector_info_DataMaxVal_get(swigCPtr);
      return ret;
    }
  }

  public double ClipMinVal {
    set {
      geoengine_mapPINVOKE.vector_info_ClipMinVal_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.vector_info_ClipMinVal_get(swigCPtr);
      return ret;
    }
  }

  public double ClipMaxVal {
    set {
      geoengine_mapPINVOKE.vector_info_ClipMaxVal_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.vector_info_ClipMaxVal_get(swigCPtr);
      return ret;
    }
  }

  public double Transparency {
    set {
      geoengine_mapPINVOKE.vector_info_Transparency_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.vector_info_Transparency_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// Bool flags pass straight through; nothing here links ScaleToAmplitude to VectorScale or
  /// ClipByDirection to the angle values.
  /// </summary>
  public bool ScaleToAmplitude {
    set {
      geoengine_mapPINVOKE.vector_info_ScaleToAmplitude_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.vector_info_ScaleToAmplitude_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// Scale and ratio values are sent as raw doubles; zero and negative values are not rejected by
  /// this wrapper.
  /// </summary>
  public double VectorScale {
    set {
      geoengine_mapPINVOKE.vector_info_VectorScale_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.vector_info_VectorScale_get(swigCPtr);
      return ret;
    }
  }

  public double HeightBaseRatio {
    set {
      geoengine_mapPINVOKE.vector_info_HeightBaseRatio_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.vector_info_HeightBaseRatio_get(swigCPtr);
      return ret;
    }
  }

  public double MaxBaseCellRatio {
    set {
      geoengine_mapPINVOKE.vector_info_MaxBaseCellRatio_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.vector_info_MaxBaseCellRatio_get(swigCPtr);
      return ret;
    }
  }

  public bool ClipByDirection {
    set {
      geoengine_mapPINVOKE.vector_info_ClipByDirection_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.vector_info_ClipByDirection_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// The three angles are passed through as doubles with no unit conversion or range check in this
  /// class.
  /// </summary>
  public double Inclination {
    set {
      geoengine_mapPINVOKE.vector_info_Inclination_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.vector_info_Inclination_get(swigCPtr);
      return ret;
    }
  }

  public double Declination {
    set {
      geoengine_mapPINVOKE.vector_info_Declination_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.vector_info_Declination_get(swigCPtr);
      return ret;
    }
  }

  public double InclusionAngle {
    set {
      geoengine_mapPINVOKE.vector_info_InclusionAngle_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.vector_info_InclusionAngle_get(swigCPtr);
      return ret;
    }
  }
}

}
