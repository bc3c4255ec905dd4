// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed handle for one native group_2d_info object. Each property reads or writes the native
/// field directly, so nothing is cached on the managed side.
/// </summary>
public class group_2d_info : clip_item {
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is upcast before it reaches the base constructor, while swigCPtr keeps it as
  /// given. cMemoryOwn decides whether Dispose frees the native object.
  /// </summary>
  public group_2d_info(IntPtr cPtr, bool cMemoryOwn) : base(geoengine_mapPINVOKE.group_2d_info_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(group_2d_info obj) {
    // A null wrapper maps to a zero handle, so it can still be passed to native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~group_2d_info() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the delete call and the handle is zeroed afterwards, so a repeated
  /// Dispose frees nothing twice. base.Dispose runs last, inside the same lock.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_group_2d_info(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public group_2d_info() : this(geoengine_mapPINVOKE.new_group_2d_info(), true) {
  }

  public int Number {
    set {
      geoengine_mapPINVOKE.group_2d_info_Number_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_mapPINVOKE.group_2d_info_Number_get(swigCPtr);
      return ret;
    }
  }

  public string Name {
    set {
      geoengine_mapPINVOKE.group_2d_info_Name_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.group_2d_info_Name_get(swigCPtr);
      return ret;
    }
  }

  public double Transparency {
    set {
      geoengine_mapPINVOKE.group_2d_info_Transparency_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.group_2d_info_Transparency_get(swigCPtr);
      return ret;
    }
  }

  public int Color {
    set {
      geoengine_mapPINVOKE.group_2d_info_Color_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_mapPINVOKE.group_2d_info_Color_get(swigCPtr);
      return ret;
    }
  }

  public string RasterNames {
    set {
      geoengine_mapPINVOKE.group_2d_info_RasterNames_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.group_2d_info_RasterNames_get(swigCPtr);
      return ret;
    }
  }

  public bool Visible {
    set {
      geoengine_mapPINVOKE.group_2d_info_Visible_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.group_2d_info_Visible_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// The enum crosses to native code as an int in both directions, so a native value with no named
  /// member still comes back as an unnamed GROUP_2D_TYPE value.
  /// </summary>
  public GROUP_2D_TYPE Type {
    set {
      geoengine_mapPINVOKE.group_2d_info_Type_set(swigCPtr, (int)value);
    }
    get {
      GROUP_2D_TYPE ret = (GROUP_2D_TYPE)geoengine_mapPINVOKE.group_2d_info_Type_get(swigCPtr);
      return ret;
    }
  }
}

}
