/*
 * Wraps a pointer to a native BSTORE_STATS object and ties its release to Dispose or the
 * finalizer, whichever runs first.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native BSTORE_STATS; the values live on the native side.
/// </summary>
public class BSTORE_STATS : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public BSTORE_STATS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle rather than throwing, so callers can pass null through to
  /// native code.
  /// </summary>
  public static HandleRef getCPtr(BSTORE_STATS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BSTORE_STATS() {
    Dispose();
  }

  /// <summary>
  /// The native delete runs only when the handle is non-zero and this wrapper owns it; zeroing the
  /// handle afterwards makes repeat calls harmless.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_BSTORE_STATS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public BSTORE_STATS() : this(geolibPINVOKE.new_BSTORE_STATS(), true) {
  }

}

}
