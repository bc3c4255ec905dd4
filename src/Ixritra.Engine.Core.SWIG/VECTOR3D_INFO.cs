// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Owns or borrows a native object but exposes no fields or methods, so apart from passing its
/// handle through getCPtr it only manages lifetime.
/// </summary>
public class VECTOR3D_INFO : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public VECTOR3D_INFO(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(VECTOR3D_INFO obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VECTOR3D_INFO() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object once, and only if owned; later calls find a zero handle and only
  /// suppress finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_VECTOR3D_INFO(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
}

}
