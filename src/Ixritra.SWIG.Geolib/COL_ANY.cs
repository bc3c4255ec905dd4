/*
 * Wraps a native COL_ANY pointer; whether Dispose frees it depends on the ownership flag given at
 * construction.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native COL_ANY; the values live on the native side.
/// </summary>
public class COL_ANY : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Passing false for cMemoryOwn leaves the native object alive after Dispose, which only drops
  /// the handle.
  /// </summary>
  public COL_ANY(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(COL_ANY obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~COL_ANY() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_COL_ANY(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The parameterless form creates a fresh native object and takes ownership, so Dispose deletes
  /// it.
  /// </summary>
  public COL_ANY() : this(geolibPINVOKE.new_COL_ANY(), true) {
  }

}

}
