/*
 * Wraps a native pointer with an ownership flag. Disposal or finalization frees the pointer
 * through geoguilibPINVOKE.delete_any, but only if the wrapper owns it, and then zeroes the
 * handle.
 */
namespace Ixritra.GUI.SWIG
{

using System;
using System.Runtime.InteropServices;

public class NativeObject : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public NativeObject(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(NativeObject obj) {
    // A null wrapper maps to a zero handle for native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~NativeObject() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before the native delete so that a later call skips the delete.
          swigCMemOwn = false;
          geoguilibPINVOKE.delete_any(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public NativeObject() : this(geoguilibPINVOKE.new_any(), true) {
  }

}

}
