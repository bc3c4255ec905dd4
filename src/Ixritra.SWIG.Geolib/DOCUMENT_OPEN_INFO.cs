/*
 * Wraps a native structure holding two strings, strLogin and strPassword, through a pointer kept
 * in a HandleRef, with every read and write going through its own geolibPINVOKE call. Strings come
 * back from the native side as BSTRs, which are converted and then freed. Each accessor rethrows
 * any exception the native side left pending. Whether Dispose frees the native memory depends on
 * the ownership flag given at construction.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class DOCUMENT_OPEN_INFO : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native structure; when false, the pointer is only dropped and
  /// the memory is left alone.
  /// </summary>
  protected bool swigCMemOwn;

  public DOCUMENT_OPEN_INFO(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(DOCUMENT_OPEN_INFO obj) {
    // A null wrapper maps to a zero pointer, so native calls receive a null pointer instead of a
    // NullReferenceException being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DOCUMENT_OPEN_INFO() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, so a second Dispose, or the finalizer
          // running later, cannot free the same memory twice.
          swigCMemOwn = false;
          geolibPINVOKE.delete_DOCUMENT_OPEN_INFO(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string strLogin {
    set {
      geolibPINVOKE.DOCUMENT_OPEN_INFO_strLogin_set(swigCPtr, value);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.DOCUMENT_OPEN_INFO_strLogin_get(swigCPtr);
      string ret = Marshal.PtrToStringBSTR(cPtr);
      // The BSTR is freed before the pending-exception check, so it is released even when the
      // getter then throws.
      Marshal.FreeBSTR(cPtr);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string strPassword {
    set {
      geolibPINVOKE.DOCUMENT_OPEN_INFO_strPassword_set(swigCPtr, value);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.DOCUMENT_OPEN_INFO_strPassword_get(swigCPtr);
      string ret = Marshal.PtrToStringBSTR(cPtr);
      Marshal.FreeBSTR(cPtr);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a fresh native structure and takes ownership of it, so disposing this wrapper
  /// deletes it.
  /// </summary>
  public DOCUMENT_OPEN_INFO() : this(geolibPINVOKE.new_DOCUMENT_OPEN_INFO(), true) {
  }

}

}
