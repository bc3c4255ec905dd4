/*
 * Wraps a native SUPPORTED_DROP_WINDOWS record that holds a pointer field and an int count. It
 * uses the same owned-handle and Dispose pattern as the other record wrappers.
 */
namespace Ixritra.SWIG.Geolib {
using System;
using System.Runtime.InteropServices;

public class SUPPORTED_DROP_WINDOWS : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public SUPPORTED_DROP_WINDOWS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(SUPPORTED_DROP_WINDOWS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SUPPORTED_DROP_WINDOWS() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_SUPPORTED_DROP_WINDOWS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The getter builds a new non-owning SWIGTYPE_p_HWND wrapper on every read, or returns null when
  /// the native pointer is zero. The setter passes the wrapper's raw handle, so a null value stores
  /// a zero pointer.
  /// </summary>
  public SWIGTYPE_p_HWND hDropWindows {
    set {
      geolibPINVOKE.SUPPORTED_DROP_WINDOWS_hDropWindows_set(swigCPtr, SWIGTYPE_p_HWND.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.SUPPORTED_DROP_WINDOWS_hDropWindows_get(swigCPtr);
      SWIGTYPE_p_HWND ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_HWND(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// The count is stored separately from the pointer, and nothing here keeps lWindowCount in step
  /// with what hDropWindows points to.
  /// </summary>
  public int lWindowCount {
    set {
      geolibPINVOKE.SUPPORTED_DROP_WINDOWS_lWindowCount_set(swigCPtr, value);
    } 
    get {
      int ret = geolibPINVOKE.SUPPORTED_DROP_WINDOWS_lWindowCount_get(swigCPtr);
      return ret;
    } 
  }

  public SUPPORTED_DROP_WINDOWS() : this(geolibPINVOKE.new_SUPPORTED_DROP_WINDOWS(), true) {
  }

}

}
