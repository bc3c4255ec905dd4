/*
 * Wraps one native VectorOfIVVs by pointer; the parameterless constructor creates it natively and
 * owns it, while a borrowed pointer is never deleted. Dispose, also reached from the finalizer,
 * deletes only an owned non-zero pointer and then zeroes the handle.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native VectorOfIVVs; the values live on the native side.
/// </summary>
public class VectorOfIVVs : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public VectorOfIVVs(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(VectorOfIVVs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorOfIVVs() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // With ownership cleared first, a repeated Dispose skips the delete and only resets the
          // handle.
          swigCMemOwn = false;
          geolibPINVOKE.delete_VectorOfIVVs(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public VectorOfIVVs() : this(geolibPINVOKE.new_VectorOfIVVs(), true) {
  }

}

}
