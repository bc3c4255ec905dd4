/*
 * Wraps a native client-state object that stores an opaque IntPtr, set by SetHandle and read by
 * pGetHandle. It also accepts a DestructorCallback through SetDestructor. Owned pointers are
 * deleted once, either by Dispose or by the finalizer.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IClientStateObject : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  public IClientStateObject(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(IClientStateObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~IClientStateObject() {
    Dispose();
  }
  
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_IClientStateObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  public virtual void SetHandle(IntPtr arg0) {
    geolibPINVOKE.IClientStateObject_SetHandle(swigCPtr, arg0);
  }

  public virtual IntPtr pGetHandle() {
    IntPtr ret = geolibPINVOKE.IClientStateObject_pGetHandle(swigCPtr);
    return ret;
  }

  public delegate void DestructorCallback(IntPtr p1);

  /// <summary>
  /// The delegate goes straight to native code and this wrapper keeps no reference to it. The
  /// caller must keep it alive for as long as native code may invoke it, or the garbage collector
  /// can reclaim it.
  /// </summary>
  public virtual void SetDestructor(IClientStateObject.DestructorCallback arg0) {
    geolibPINVOKE.IClientStateObject_SetDestructor(swigCPtr, arg0);
  }

}

}
