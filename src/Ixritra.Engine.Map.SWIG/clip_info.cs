// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds a name, a plane flag, two Guids and a Min/Max pair in native memory. clipinfo_vector also
/// hands out instances of this type.
/// </summary>
public class clip_info : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// clipinfo_vector's indexer calls this with cMemoryOwn false, so disposing such an element never
  /// calls the native delete.
  /// </summary>
  public clip_info(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, which lets clipinfo_vector.Add and setitem pass a null element
  /// through.
  /// </summary>
  public static HandleRef getCPtr(clip_info obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~clip_info() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_clip_info(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public clip_info() : this(geoengine_mapPINVOKE.new_clip_info(), true) {
  }

  public string Name {
    set {
      geoengine_mapPINVOKE.clip_info_Name_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.clip_info_Name_get(swigCPtr);
      return ret;
    }
  }

  public bool IsPlane {
    set {
      geoengine_mapPINVOKE.clip_info_IsPlane_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.clip_info_IsPlane_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// Guid is a value type, so get returns a separate copy. Changing that copy has no effect until
  /// it is assigned back.
  /// </summary>
  public Guid PrimaryGuid {
    set {
      geoengine_mapPINVOKE.clip_info_PrimaryGuid_set(swigCPtr, value);
    }
    get {
      Guid ret = geoengine_mapPINVOKE.clip_info_PrimaryGuid_get(swigCPtr);
      return ret;
    }
  }

  public Guid SecondaryGuid {
    set {
      geoengine_mapPINVOKE.clip_info_SecondaryGuid_set(swigCPtr, value);
    }
    get {
      Guid ret = geoengine_mapPINVOKE.clip_info_SecondaryGuid_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// Min and Max are stored independently and nothing here orders them. A caller can set Min to 5
  /// and Max to 2.
  /// </summary>
  public double Min {
    set {
      geoengine_mapPINVOKE.clip_info_Min_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.clip_info_Min_get(swigCPtr);
      return ret;
    }
  }

  public double Max {
    set {
      geoengine_mapPINVOKE.clip_info_Max_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.clip_info_Max_get(swigCPtr);
      return ret;
    }
  }
}

}
