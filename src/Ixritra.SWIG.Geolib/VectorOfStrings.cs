/*
 * Holds one native VectorOfStrings through a HandleRef; the parameterless constructor allocates it
 * natively with ownership, and the pointer constructor takes cMemoryOwn from the caller. Dispose,
 * which the finalizer also calls, deletes an owned non-zero pointer exactly once and zeroes the
 * handle.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native VectorOfStrings; the values live on the native side.
/// </summary>
public class VectorOfStrings : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public VectorOfStrings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(VectorOfStrings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorOfStrings() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag first stops any later Dispose from deleting the same native vector
          // again.
          swigCMemOwn = false;
          geolibPINVOKE.delete_VectorOfStrings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public VectorOfStrings() : this(geolibPINVOKE.new_VectorOfStrings(), true) {
  }

}

}
