/*
 * Wraps a native connector configuration that is held as a raw pointer, and forwards each call to
 * a matching geodapextPINVOKE entry point. The static ipCreate builds the native object and
 * returns a wrapper that does not own it. Destroy passes the pointer to the native Destroy entry
 * point, while Dispose only detaches the managed handle.
 */
namespace Ixritra.SWIG.Dapserver {

using System;
using System.Runtime.InteropServices;

public class IDapConnectorConfiguration : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IDapConnectorConfiguration(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IDapConnectorConfiguration obj) {
    // A null wrapper becomes a zero pointer, so native code receives null instead of this call
    // throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      // An owning wrapper clears its flag before throwing, so a second Dispose zeroes the handle
      // instead of throwing again. Non-owning wrappers from ipCreate go straight to zeroing.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static IDapConnectorConfiguration ipCreate(int arg0, int arg1, int arg2, int arg3) {
    IntPtr cPtr = geodapextPINVOKE.IDapConnectorConfiguration_ipCreate(arg0, arg1, arg2, arg3);
    // A zero native pointer yields null; otherwise the wrapper is created with ownership false.
    IDapConnectorConfiguration ret = (cPtr == IntPtr.Zero) ? null : new IDapConnectorConfiguration(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geodapextPINVOKE.IDapConnectorConfiguration_Destroy(swigCPtr);
  }

  public virtual int lMinObjectPoolSize() {
    int ret = geodapextPINVOKE.IDapConnectorConfiguration_lMinObjectPoolSize(swigCPtr);
    return ret;
  }

  public virtual int lMaxObjectPoolSize() {
    int ret = geodapextPINVOKE.IDapConnectorConfiguration_lMaxObjectPoolSize(swigCPtr);
    return ret;
  }

  public virtual int lMaxReprojectMemory() {
    int ret = geodapextPINVOKE.IDapConnectorConfiguration_lMaxReprojectMemory(swigCPtr);
    return ret;
  }

  public virtual int lMaxExtractMemory() {
    int ret = geodapextPINVOKE.IDapConnectorConfiguration_lMaxExtractMemory(swigCPtr);
    return ret;
  }

}

}
