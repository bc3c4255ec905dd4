/*
 * Keeps one native clipinfo_vector behind a HandleRef; the parameterless constructor creates and
 * owns it, and the pointer constructor takes ownership from cMemoryOwn. Dispose, which the
 * finalizer also calls, deletes only an owned non-zero pointer, then zeroes the handle and
 * suppresses finalization.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native clipinfo_vector; the values live on the native side.
/// </summary>
public class clipinfo_vector : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public clipinfo_vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(clipinfo_vector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~clipinfo_vector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Dropping the flag before the delete means later Dispose calls only reset the handle
          // and never delete again.
          swigCMemOwn = false;
          geolibPINVOKE.delete_clipinfo_vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public clipinfo_vector() : this(geolibPINVOKE.new_clipinfo_vector(), true) {
  }

}

}
