// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Unlike the clip_item proxies, this class has no base class and holds one native pointer. Its
/// vector properties expose the native plane, voxel, surface, group, interpretation and vector
/// lists.
/// </summary>
public class view_contents : IDisposable {
  /// <summary>
  /// HandleRef to the native object; it keeps this wrapper alive across each P/Invoke call and
  /// becomes zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only for objects created through the parameterless constructor or passed in with
  /// ownership; Dispose deletes the native object only then.
  /// </summary>
  protected bool swigCMemOwn;

  public view_contents(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(view_contents obj) {
    // null maps to a zero handle for native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~view_contents() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before deletion and zeroing the handle afterwards turn a repeated
          // Dispose into a no-op.
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_view_contents(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public view_contents() : this(geoengine_mapPINVOKE.new_view_contents(), true) {
  }

  /// <summary>
  /// String properties are marshaled on every access; a get returns a new managed string and a set
  /// passes the value to native code.
  /// </summary>
  public string CoordSysName {
    set {
      geoengine_mapPINVOKE.view_contents_CoordSysName_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.view_contents_CoordSysName_get(swigCPtr);
      return ret;
    }
  }

  public string UnitName {
    set {
      geoengine_mapPINVOKE.view_contents_UnitName_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.view_contents_UnitName_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// A plain bool passed straight to the native setter and read back without caching.
  /// </summary>
  public bool RenderRastersFirst {
    set {
      geoengine_mapPINVOKE.view_contents_RenderRastersFirst_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.view_contents_RenderRastersFirst_get(swigCPtr);
      return ret;
    }
  }

  public string DefaultPlane {
    set {
      geoengine_mapPINVOKE.view_contents_DefaultPlane_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.view_contents_DefaultPlane_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// Every list property works the same way. A set passes the value's pointer, or a zero handle for
  /// null. A get returns a new non-owning wrapper, or null for a zero pointer.
  /// </summary>
  public plane_vector Planes {
    set {
      geoengine_mapPINVOKE.view_contents_Planes_set(swigCPtr, plane_vector.getCPtr(value));
    }
    get {
      IntPtr cPtr = geoengine_mapPINVOKE.view_contents_Planes_get(swigCPtr);
      // The returned wrapper holds a HandleRef to itself, not to this view_contents, so keeping it
      // does not keep this object from being collected or disposed.
      plane_vector ret = (cPtr == IntPtr.Zero) ? null : new plane_vector(cPtr, false);
      return ret;
    }
  }

  public voxel_vector Voxels {
    set {
      geoengine_mapPINVOKE.view_contents_Voxels_set(swigCPtr, voxel_vector.getCPtr(value));
    }
    get {
      IntPtr cPtr = geoengine_mapPINVOKE.view_contents_Voxels_get(swigCPtr);
      // Disposing the returned voxel_vector only zeroes its handle, because it was built with
      // ownership false.
      voxel_vector ret = (cPtr == IntPtr.Zero) ? null : new voxel_vector(cPtr, false);
      return ret;
    }
  }

  public surface_vector Surfaces {
    set {
      geoengine_mapPINVOKE.view_contents_Surfaces_set(swigCPtr, surface_vector.getCPtr(value));
    }
    get {
      IntPtr cPtr = geoengine_mapPINVOKE.view_contents_Surfaces_get(swigCPtr);
      // Each read gives a distinct surface_vector object, so comparing two reads with == compares
      // references and is false.
      surface_vector ret = (cPtr == IntPtr.Zero) ? null : new surface_vector(cPtr, false);
      return ret;
    }
  }

  public group_3d_vector Groups {
    set {
      geoengine_mapPINVOKE.view_contents_Groups_set(swigCPtr, group_3d_vector.getCPtr(value));
    }
    get {
      IntPtr cPtr = geoengine_mapPINVOKE.view_contents_Groups_get(swigCPtr);
      group_3d_vector ret = (cPtr == IntPtr.Zero) ? null : new group_3d_vector(cPtr, false);
      return ret;
    }
  }

  public interpretation_vector Interpretations {
    set {
      geoengine_mapPINVOKE.view_contents_Interpretations_set(swigCPtr, interpretation_vector.getCPtr(value));
    }
    get {
      IntPtr cPtr = geoengine_mapPINVOKE.view_contents_Interpretations_get(swigCPtr);
      interpretation_vector ret = (cPtr == IntPtr.Zero) ? null : new interpretation_vector(cPtr, false);
      return ret;
    }
  }

  public vector_info_vector Vectors {
    set {
      geoengine_mapPINVOKE.view_contents_Vectors_set(swigCPtr, vector_info_vector.getCPtr(value));
    }
    get {
      IntPtr cPtr = geoengine_mapPINVOKE.view_contents_Vectors_get(swigCPtr);
      // As with the other lists, a null result means the native getter returned a zero pointer.
      vector_info_vector ret = (cPtr == IntPtr.Zero) ? null : new vector_info_vector(cPtr, false);
      return ret;
    }
  }
}

}
