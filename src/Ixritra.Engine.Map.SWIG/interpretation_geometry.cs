// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

public class interpretation_geometry : IDisposable {
  /// <summary>
  /// Handle to the native object; HandleRef keeps this proxy reachable while a P/Invoke call is
  /// using the handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; the parameterless constructor sets it.
  /// </summary>
  protected bool swigCMemOwn;

  public interpretation_geometry(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(interpretation_geometry obj) {
    // A null proxy maps to a zero handle, so the native call receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~interpretation_geometry() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_interpretation_geometry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public interpretation_geometry() : this(geoengine_mapPINVOKE.new_interpretation_geometry(), true) {
  }

  public Guid shapeGUID {
    set {
      geoengine_mapPINVOKE.interpretation_geometry_shapeGUID_set(swigCPtr, value);
    }
    get {
      Guid ret = geoengine_mapPINVOKE.interpretation_geometry_shapeGUID_get(swigCPtr);
      return ret;
    }
  }
}

}
