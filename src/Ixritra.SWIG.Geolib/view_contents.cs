/*
 * Holds a native view_contents pointer and its ownership flag; the flag decides whether Dispose,
 * or the finalizer that calls it, passes the pointer to geolibPINVOKE.delete_view_contents.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native view_contents; the values live on the native side.
/// </summary>
public class view_contents : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public view_contents(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(view_contents obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~view_contents() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_view_contents(swigCPtr);
        }
        // The handle is zeroed even when not owned, so later Dispose calls do nothing and getCPtr
        // returns an empty handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public view_contents() : this(geolibPINVOKE.new_view_contents(), true) {
  }

}

}
