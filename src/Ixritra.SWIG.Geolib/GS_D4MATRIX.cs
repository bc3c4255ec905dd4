/*
 * Wraps a pointer to a native GS_D4MATRIX whose lifetime follows the ownership flag: owned objects
 * are deleted on Dispose or finalization.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native GS_D4MATRIX; the values live on the native side.
/// </summary>
public class GS_D4MATRIX : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public GS_D4MATRIX(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument maps to a zero handle, letting null flow to native calls that take this type.
  /// </summary>
  public static HandleRef getCPtr(GS_D4MATRIX obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GS_D4MATRIX() {
    Dispose();
  }

  /// <summary>
  /// Repeated calls are harmless because the first one zeroes the handle and later calls skip the
  /// delete branch.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_GS_D4MATRIX(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public GS_D4MATRIX() : this(geolibPINVOKE.new_GS_D4MATRIX(), true) {
  }

}

}
