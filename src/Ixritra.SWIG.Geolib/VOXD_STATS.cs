/*
 * Holds one native VOXD_STATS through a HandleRef: the parameterless constructor creates it
 * natively and takes ownership, while the pointer constructor lets the caller choose. Dispose,
 * also run by the finalizer, deletes it only when it is owned and non-zero, then zeroes the
 * handle.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native VOXD_STATS; the values live on the native side.
/// </summary>
public class VOXD_STATS : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public VOXD_STATS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(VOXD_STATS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VOXD_STATS() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Dropping ownership before the delete means a repeated Dispose never deletes the same
          // object twice.
          swigCMemOwn = false;
          geolibPINVOKE.delete_VOXD_STATS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public VOXD_STATS() : this(geolibPINVOKE.new_VOXD_STATS(), true) {
  }

}

}
