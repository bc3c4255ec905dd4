// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

public class interpretation_info : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose will delete it.
  /// </summary>
  public interpretation_info(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(interpretation_info obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~interpretation_info() {
    Dispose();
  }

  /// <summary>
  /// Runs from explicit calls and from the finalizer. The zero-handle check makes repeat calls do
  /// nothing, and the flag is cleared before the delete so the object is freed at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_interpretation_info(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once disposal has run, the finalizer is skipped because nothing remains to free.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Allocates a fresh native record and takes ownership of it.
  /// </summary>
  public interpretation_info() : this(geoengine_mapPINVOKE.new_interpretation_info(), true) {
  }

  public uint ID {
    set {
      geoengine_mapPINVOKE.interpretation_info_ID_set(swigCPtr, value);
    }
    get {
      uint ret = geoengine_mapPINVOKE.interpretation_info_ID_get(swigCPtr);
      return ret;
    }
  }

  public int Number {
    set {
      geoengine_mapPINVOKE.interpretation_info_Number_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_mapPINVOKE.interpretation_info_Number_get(swigCPtr);
      return ret;
    }
  }

  public string Name {
    set {
      geoengine_mapPINVOKE.interpretation_info_Name_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.interpretation_info_Name_get(swigCPtr);
      return ret;
    }
  }

  public string FileName {
    set {
      geoengine_mapPINVOKE.interpretation_info_FileName_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.interpretation_info_FileName_get(swigCPtr);
      return ret;
    }
  }

  public bool Visible {
    set {
      geoengine_mapPINVOKE.interpretation_info_Visible_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.interpretation_info_Visible_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// The getter wraps the native vector in a non-owning proxy, so disposing the result leaves the
  /// vector in place; a zero pointer comes back as null. The setter passes the vector's handle, or
  /// a zero handle for null.
  /// </summary>
  public interpretation_item_vector items {
    set {
      geoengine_mapPINVOKE.interpretation_info_items_set(swigCPtr, interpretation_item_vector.getCPtr(value));
    }
    get {
      IntPtr cPtr = geoengine_mapPINVOKE.interpretation_info_items_get(swigCPtr);
      interpretation_item_vector ret = (cPtr == IntPtr.Zero) ? null : new interpretation_item_vector(cPtr, false);
      return ret;
    }
  }
}

}
