/*
 * Keeps one native VOX_GEOMETRY behind a HandleRef; the parameterless constructor allocates it
 * natively with ownership. Dispose, or the finalizer if Dispose is never called, deletes an owned
 * non-zero pointer once and then zeroes the handle.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native VOX_GEOMETRY; the values live on the native side.
/// </summary>
public class VOX_GEOMETRY : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public VOX_GEOMETRY(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(VOX_GEOMETRY obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VOX_GEOMETRY() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so a second Dispose finds nothing to release.
          swigCMemOwn = false;
          geolibPINVOKE.delete_VOX_GEOMETRY(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public VOX_GEOMETRY() : this(geolibPINVOKE.new_VOX_GEOMETRY(), true) {
  }

}

}
