// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed proxy for a native point with two double coordinates; every property call goes straight
/// to the native object through geoengine_corePINVOKE.
/// </summary>
public class GS_D2POINT : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native point; wrappers handed out by GS_D2LINE.P1
  /// and P2 are built with false.
  /// </summary>
  protected bool swigCMemOwn;

  public GS_D2POINT(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(GS_D2POINT obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GS_D2POINT() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete call so that a later Dispose or the finalizer cannot free
          // the same pointer twice.
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_GS_D2POINT(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public GS_D2POINT() : this(geoengine_corePINVOKE.new_GS_D2POINT(), true) {
  }

  public double dX {
    set {
      geoengine_corePINVOKE.GS_D2POINT_dX_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GS_D2POINT_dX_get(swigCPtr);
      return ret;
    }
  }

  public double dY {
    set {
      geoengine_corePINVOKE.GS_D2POINT_dY_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GS_D2POINT_dY_get(swigCPtr);
      return ret;
    }
  }
}

}
