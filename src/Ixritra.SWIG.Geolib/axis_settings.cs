/*
 * Keeps one native axis_settings behind a HandleRef: the parameterless constructor creates and
 * owns it, while a passed-in pointer is owned only if cMemoryOwn says so. Dispose, or the
 * finalizer, deletes an owned non-zero pointer once and then zeroes the handle.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native axis_settings; the values live on the native side.
/// </summary>
public class axis_settings : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public axis_settings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(axis_settings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~axis_settings() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Because ownership is dropped before the delete, repeated Dispose calls delete at most
          // once.
          swigCMemOwn = false;
          geolibPINVOKE.delete_axis_settings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public axis_settings() : this(geolibPINVOKE.new_axis_settings(), true) {
  }

}

}
