// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed proxy for a native box given by minimum and maximum X, Y and Z doubles; the six values
/// are stored and read on the native side only.
/// </summary>
public class GS_D3VOLUME : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; pass cMemoryOwn true only if this wrapper should delete that
  /// pointer when disposed.
  /// </summary>
  public GS_D3VOLUME(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Used when passing a volume to native code; a null volume becomes a zero pointer rather than
  /// throwing.
  /// </summary>
  public static HandleRef getCPtr(GS_D3VOLUME obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GS_D3VOLUME() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock keeps concurrent Dispose calls from both reaching the delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_GS_D3VOLUME(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Allocates a native volume and owns it, so Dispose or the finalizer frees it.
  /// </summary>
  public GS_D3VOLUME() : this(geoengine_corePINVOKE.new_GS_D3VOLUME(), true) {
  }

  /// <summary>
  /// No check against dMaxX is made here; the value goes straight to the native setter.
  /// </summary>
  public double dMinX {
    set {
      geoengine_corePINVOKE.GS_D3VOLUME_dMinX_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GS_D3VOLUME_dMinX_get(swigCPtr);
      return ret;
    }
  }

  public double dMinY {
    set {
      geoengine_corePINVOKE.GS_D3VOLUME_dMinY_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GS_D3VOLUME_dMinY_get(swigCPtr);
      return ret;
    }
  }

  public double dMinZ {
    set {
      geoengine_corePINVOKE.GS_D3VOLUME_dMinZ_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GS_D3VOLUME_dMinZ_get(swigCPtr);
      return ret;
    }
  }

  public double dMaxX {
    set {
      geoengine_corePINVOKE.GS_D3VOLUME_dMaxX_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GS_D3VOLUME_dMaxX_get(swigCPtr);
      return ret;
    }
  }

  public double dMaxY {
    set {
      geoengine_corePINVOKE.GS_D3VOLUME_dMaxY_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GS_D3VOLUME_dMaxY_get(swigCPtr);
      return ret;
    }
  }

  public double dMaxZ {
    set {
      geoengine_corePINVOKE.GS_D3VOLUME_dMaxZ_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GS_D3VOLUME_dMaxZ_get(swigCPtr);
      return ret;
    }
  }
}

}
