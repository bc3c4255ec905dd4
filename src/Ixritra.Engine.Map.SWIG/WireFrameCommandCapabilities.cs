// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native object holding six boolean flags. Each property reads or writes the native field
/// on every access, so no value is cached on the managed side.
/// </summary>
public class WireFrameCommandCapabilities : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper allocated the native object and is responsible for deleting it.
  /// </summary>
  protected bool swigCMemOwn;

  public WireFrameCommandCapabilities(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, which native code receives as a null pointer.
  /// </summary>
  public static HandleRef getCPtr(WireFrameCommandCapabilities obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs Dispose, so an owned native object is deleted even if Dispose is never
  /// called.
  /// </summary>
  ~WireFrameCommandCapabilities() {
    Dispose();
  }

  /// <summary>
  /// The lock, together with clearing the ownership flag before the delete, means a repeated
  /// Dispose or a later finalizer deletes the native object at most once. Non-owned handles are
  /// only zeroed.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_WireFrameCommandCapabilities(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Allocates a new native object and passes true, so this wrapper owns it and Dispose or the
  /// finalizer will delete it.
  /// </summary>
  public WireFrameCommandCapabilities() : this(geoengine_mapPINVOKE.new_WireFrameCommandCapabilities(), true) {
  }

  /// <summary>
  /// Both the getter and the setter are native calls on swigCPtr, so a change made through any
  /// wrapper of the same pointer shows up here.
  /// </summary>
  public bool CanSave {
    set {
      geoengine_mapPINVOKE.WireFrameCommandCapabilities_CanSave_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.WireFrameCommandCapabilities_CanSave_get(swigCPtr);
      return ret;
    }
  }

  public bool CanClearAll {
    set {
      geoengine_mapPINVOKE.WireFrameCommandCapabilities_CanClearAll_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.WireFrameCommandCapabilities_CanClearAll_get(swigCPtr);
      return ret;
    }
  }

  public bool CanUndo {
    set {
      geoengine_mapPINVOKE.WireFrameCommandCapabilities_CanUndo_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.WireFrameCommandCapabilities_CanUndo_get(swigCPtr);
      return ret;
    }
  }

  public bool CanRedo {
    set {
      geoengine_mapPINVOKE.WireFrameCommandCapabilities_CanRedo_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.WireFrameCommandCapabilities_CanRedo_get(swigCPtr);
      return ret;
    }
  }

  public bool CanAdd {
    set {
      geoengine_mapPINVOKE.WireFrameCommandCapabilities_CanAdd_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.WireFrameCommandCapabilities_CanAdd_get(swigCPtr);
      return ret;
    }
  }

  public bool CanDelete {
    set {
      geoengine_mapPINVOKE.WireFrameCommandCapabilities_CanDelete_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.WireFrameCommandCapabilities_CanDelete_get(swigCPtr);
      return ret;
    }
  }
}

}
