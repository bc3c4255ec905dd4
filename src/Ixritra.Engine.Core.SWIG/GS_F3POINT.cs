// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed proxy for a native point with three float coordinates, where GS_D3POINT holds doubles.
/// </summary>
public class GS_F3POINT : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set from the constructor argument; the parameterless constructor passes true, and wrappers
  /// around pointers owned elsewhere should pass false.
  /// </summary>
  protected bool swigCMemOwn;

  public GS_F3POINT(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(GS_F3POINT obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GS_F3POINT() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_GS_F3POINT(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when nothing was freed, so the finalizer never runs after an explicit Dispose.
      GC.SuppressFinalize(this);
    }
  }

  public GS_F3POINT() : this(geoengine_corePINVOKE.new_GS_F3POINT(), true) {
  }

  /// <summary>
  /// A double assigned here must be cast to float first, so precision beyond about seven
  /// significant digits is lost before the value reaches the native side.
  /// </summary>
  public float fX {
    set {
      geoengine_corePINVOKE.GS_F3POINT_fX_set(swigCPtr, value);
    }
    get {
      float ret = geoengine_corePINVOKE.GS_F3POINT_fX_get(swigCPtr);
      return ret;
    }
  }

  public float fY {
    set {
      geoengine_corePINVOKE.GS_F3POINT_fY_set(swigCPtr, value);
    }
    get {
      float ret = geoengine_corePINVOKE.GS_F3POINT_fY_get(swigCPtr);
      return ret;
    }
  }

  public float fZ {
    set {
      geoengine_corePINVOKE.GS_F3POINT_fZ_set(swigCPtr, value);
    }
    get {
      float ret = geoengine_corePINVOKE.GS_F3POINT_fZ_get(swigCPtr);
      return ret;
    }
  }
}

}
