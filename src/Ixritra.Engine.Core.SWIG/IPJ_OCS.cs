// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class IPJ_OCS : IDisposable {
  /// <summary>
  /// Dispose zeroes this handle, and every property accessor passes it to native code, so an
  /// accessor used after Dispose sends a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IPJ_OCS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IPJ_OCS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~IPJ_OCS() {
    Dispose();
  }

  /// <summary>
  /// The flag is cleared before delete_IPJ_OCS is called, so the native object is deleted at most
  /// once even if Dispose runs again or from the finalizer. The lock stops two threads from both
  /// seeing the flag set.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_IPJ_OCS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Allocates a new native object and takes ownership of it, so Dispose or the finalizer deletes
  /// it.
  /// </summary>
  public IPJ_OCS() : this(geoengine_corePINVOKE.new_IPJ_OCS(), true) {
  }

  /// <summary>
  /// Each property reads or writes the native field on every access and caches nothing, so a value
  /// changed on the native side is seen at once.
  /// </summary>
  public double dXo {
    set {
      geoengine_corePINVOKE.IPJ_OCS_dXo_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.IPJ_OCS_dXo_get(swigCPtr);
      return ret;
    }
  }

  public double dYo {
    set {
      geoengine_corePINVOKE.IPJ_OCS_dYo_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.IPJ_OCS_dYo_get(swigCPtr);
      return ret;
    }
  }

  public double dZo {
    set {
      geoengine_corePINVOKE.IPJ_OCS_dZo_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.IPJ_OCS_dZo_get(swigCPtr);
      return ret;
    }
  }

  public double dXr {
    set {
      geoengine_corePINVOKE.IPJ_OCS_dXr_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.IPJ_OCS_dXr_get(swigCPtr);
      return ret;
    }
  }

  public double dYr {
    set {
      geoengine_corePINVOKE.IPJ_OCS_dYr_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.IPJ_OCS_dYr_get(swigCPtr);
      return ret;
    }
  }

  public double dZr {
    set {
      geoengine_corePINVOKE.IPJ_OCS_dZr_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.IPJ_OCS_dZr_get(swigCPtr);
      return ret;
    }
  }

  public double dXs {
    set {
      geoengine_corePINVOKE.IPJ_OCS_dXs_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.IPJ_OCS_dXs_get(swigCPtr);
      return ret;
    }
  }

  public double dYs {
    set {
      geoengine_corePINVOKE.IPJ_OCS_dYs_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.IPJ_OCS_dYs_get(swigCPtr);
      return ret;
    }
  }

  public double dZs {
    set {
      geoengine_corePINVOKE.IPJ_OCS_dZs_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.IPJ_OCS_dZs_get(swigCPtr);
      return ret;
    }
  }
}

}
