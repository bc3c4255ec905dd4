// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native COL_ANY. Each property reads or writes the native field through the handle on
/// every access, so nothing is cached here. The parameterless constructor allocates a new native
/// object that this wrapper owns and frees.
/// </summary>
public class COL_ANY : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public COL_ANY(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper gives a zero handle, so native calls can receive "no object".
  /// </summary>
  public static HandleRef getCPtr(COL_ANY obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~COL_ANY() {
    Dispose();
  }

  /// <summary>
  /// Clearing ownership before the delete and zeroing the handle after it makes a second call,
  /// including one from the finalizer, a no-op.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_COL_ANY(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public COL_ANY() : this(geoengine_corePINVOKE.new_COL_ANY(), true) {
  }

  /// <summary>
  /// Unlike the byte fields below, this field crosses to the native side as an int.
  /// </summary>
  public int bType {
    set {
      geoengine_corePINVOKE.COL_ANY_bType_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_corePINVOKE.COL_ANY_bType_get(swigCPtr);
      return ret;
    }
  }

  public byte bRHC {
    set {
      geoengine_corePINVOKE.COL_ANY_bRHC_set(swigCPtr, value);
    }
    get {
      byte ret = geoengine_corePINVOKE.COL_ANY_bRHC_get(swigCPtr);
      return ret;
    }
  }

  public byte bGSM {
    set {
      geoengine_corePINVOKE.COL_ANY_bGSM_set(swigCPtr, value);
    }
    get {
      byte ret = geoengine_corePINVOKE.COL_ANY_bGSM_get(swigCPtr);
      return ret;
    }
  }

  public byte bBVY {
    set {
      geoengine_corePINVOKE.COL_ANY_bBVY_set(swigCPtr, value);
    }
    get {
      byte ret = geoengine_corePINVOKE.COL_ANY_bBVY_get(swigCPtr);
      return ret;
    }
  }
}

}
