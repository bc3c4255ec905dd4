/*
 * Holds a pointer to a native group_2d_info in a HandleRef and, when it owns that pointer, passes
 * it once to geolibPINVOKE.delete_group_2d_info from Dispose or from the finalizer.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native group_2d_info; the values live on the native side.
/// </summary>
public class group_2d_info : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this object must delete the native value; it is cleared before the delete
  /// call, so a repeated Dispose skips the delete.
  /// </summary>
  protected bool swigCMemOwn;

  public group_2d_info(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(group_2d_info obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~group_2d_info() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_group_2d_info(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public group_2d_info() : this(geolibPINVOKE.new_group_2d_info(), true) {
  }

}

}
