/*
 * Manages the lifetime of a native utf8str_vector pointer. It is either created and owned by the
 * parameterless constructor or adopted through the (IntPtr, bool) constructor, and Dispose deletes
 * it at most once.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native utf8str_vector; the values live on the native side.
/// </summary>
public class utf8str_vector : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public utf8str_vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(utf8str_vector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~utf8str_vector() {
    Dispose();
  }

  public virtual void Dispose() {
    // Under the lock, two Dispose calls cannot both see the handle as owned and non-zero.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_utf8str_vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public utf8str_vector() : this(geolibPINVOKE.new_utf8str_vector(), true) {
  }

}

}
