// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class VOX_GEOMETRY : IDisposable {
  /// <summary>
  /// Native pointer held together with this proxy, so the proxy stays reachable while a native call
  /// that takes it is running.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public VOX_GEOMETRY(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(VOX_GEOMETRY obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VOX_GEOMETRY() {
    Dispose();
  }

  /// <summary>
  /// Repeat calls, including the finalizer's, delete nothing: ownership is cleared before the
  /// native delete and the handle is zeroed afterwards.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_VOX_GEOMETRY(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public VOX_GEOMETRY() : this(geoengine_corePINVOKE.new_VOX_GEOMETRY(), true) {
  }

  /// <summary>
  /// Each get and set is a native call on the wrapped object, and no value is cached in managed
  /// memory.
  /// </summary>
  public int lDataType {
    set {
      geoengine_corePINVOKE.VOX_GEOMETRY_lDataType_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_corePINVOKE.VOX_GEOMETRY_lDataType_get(swigCPtr);
      return ret;
    }
  }
}

}
