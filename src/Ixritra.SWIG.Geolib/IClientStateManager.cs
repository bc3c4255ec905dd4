/*
 * Wraps a native manager of client-state objects. ipCreate returns a non-owning manager wrapper,
 * or null on a zero pointer. ipOpenObject returns a non-owning IClientStateObject wrapper that can
 * be handed back through CloseObject, and sCreateObject and DestroyObject act on objects through
 * string arguments.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IClientStateManager : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  public IClientStateManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(IClientStateManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  /// <summary>
  /// The finalizer goes through Dispose, so an owned native object is still deleted if the caller
  /// never disposes.
  /// </summary>
  ~IClientStateManager() {
    Dispose();
  }
  
  /// <summary>
  /// Under the lock, the flag is cleared before delete_IClientStateManager is called, so the object
  /// is deleted at most once. SuppressFinalize then keeps the finalizer from repeating the work.
  /// Wrappers from ipCreate are not owned, so for them this only zeroes the handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_IClientStateManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  public static IClientStateManager ipCreate(int arg0, int arg1) {
    IntPtr cPtr = geolibPINVOKE.IClientStateManager_ipCreate(arg0, arg1);
    IClientStateManager ret = (cPtr == IntPtr.Zero) ? null : new IClientStateManager(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geolibPINVOKE.IClientStateManager_Destroy(swigCPtr);
  }

  /// <summary>
  /// arg0 is by reference, so native code can write a string back into it.
  /// </summary>
  public virtual short sCreateObject(ref UTF8RefString arg0, int arg1) {
    short ret = geolibPINVOKE.IClientStateManager_sCreateObject(swigCPtr, ref arg0, arg1);
    return ret;
  }

  public virtual void DestroyObject(string arg0) {
    geolibPINVOKE.IClientStateManager_DestroyObject(swigCPtr, arg0);
  }

  public virtual IClientStateObject ipOpenObject(string arg0) {
    IntPtr cPtr = geolibPINVOKE.IClientStateManager_ipOpenObject(swigCPtr, arg0);
    IClientStateObject ret = (cPtr == IntPtr.Zero) ? null : new IClientStateObject(cPtr, false);
    return ret;
  }

  public virtual void CloseObject(IClientStateObject arg0) {
    geolibPINVOKE.IClientStateManager_CloseObject(swigCPtr, IClientStateObject.getCPtr(arg0));
  }

}

}
