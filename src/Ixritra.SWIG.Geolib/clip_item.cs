/*
 * Holds one native clip_item by pointer; the parameterless constructor allocates it natively with
 * ownership, and a borrowed pointer is never deleted here. Dispose, or the finalizer, deletes an
 * owned non-zero pointer once and then zeroes the handle.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native clip_item; the values live on the native side.
/// </summary>
public class clip_item : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public clip_item(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(clip_item obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~clip_item() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing ownership first keeps a second Dispose from deleting the item again.
          swigCMemOwn = false;
          geolibPINVOKE.delete_clip_item(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public clip_item() : this(geolibPINVOKE.new_clip_item(), true) {
  }

}

}
