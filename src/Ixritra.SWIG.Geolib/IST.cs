/*
 * Wraps a native IST handle and forwards data calls to native functions, passing each argument's
 * handle through its getCPtr. Instances come either from the owning constructor or from ipCreate,
 * which returns a non-owning wrapper.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native IST; the values live on the native side.
/// </summary>
public class IST : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IST(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IST obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IST() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_IST(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public IST() : this(geolibPINVOKE.new_IST(), true) {
  }

  /// <summary>
  /// Returns null when the native call yields a zero pointer; otherwise the wrapper does not own
  /// the object, so Dispose never deletes it.
  /// </summary>
  public static IST ipCreate() {
    IntPtr cPtr = geolibPINVOKE.IST_ipCreate();
    IST ret = (cPtr == IntPtr.Zero) ? null : new IST(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Passes the current handle to the native destroy call and leaves the handle and the ownership
  /// flag unchanged.
  /// </summary>
  public virtual void Destroy() {
    geolibPINVOKE.IST_Destroy(swigCPtr);
  }

  /// <summary>
  /// A null arg0 reaches the native call as a zero handle via ST_DATA.getCPtr.
  /// </summary>
  public virtual void GetData(ST_DATA arg0) {
    geolibPINVOKE.IST_GetData(swigCPtr, ST_DATA.getCPtr(arg0));
  }

  /// <summary>
  /// A null arg0 reaches the native call as a zero handle via IVV.getCPtr.
  /// </summary>
  public virtual void AddVVData(IVV arg0) {
    geolibPINVOKE.IST_AddVVData(swigCPtr, IVV.getCPtr(arg0));
  }

}

}
