/*
 * Wraps a pointer to a native GS_L2AREA and frees it through the native delete only if this
 * wrapper owns it.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native GS_L2AREA; the values live on the native side.
/// </summary>
public class GS_L2AREA : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public GS_L2AREA(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(GS_L2AREA obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GS_L2AREA() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the native delete, and the handle is then set to zero, so no later
  /// call deletes the same object twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_GS_L2AREA(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public GS_L2AREA() : this(geolibPINVOKE.new_GS_L2AREA(), true) {
  }

}

}
