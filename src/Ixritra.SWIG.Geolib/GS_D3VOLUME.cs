/*
 * Wraps a pointer to a native GS_D3VOLUME, releasing it through the native delete only when
 * ownership was taken at construction.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native GS_D3VOLUME; the values live on the native side.
/// </summary>
public class GS_D3VOLUME : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false the caller keeps responsibility for the native object; Dispose will only
  /// zero the handle.
  /// </summary>
  public GS_D3VOLUME(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(GS_D3VOLUME obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GS_D3VOLUME() {
    Dispose();
  }

  /// <summary>
  /// GC.SuppressFinalize runs on every call, even when the handle is already zero, so the finalizer
  /// never runs after an explicit Dispose.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_GS_D3VOLUME(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public GS_D3VOLUME() : this(geolibPINVOKE.new_GS_D3VOLUME(), true) {
  }

}

}
