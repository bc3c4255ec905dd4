/*
 * Wraps a native factory created from two ints, from which contexts are obtained with ipGet and
 * handed back with Release. Nothing in this class makes callers pair those two calls.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IRenderContextFactory : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IRenderContextFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IRenderContextFactory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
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

  public static IRenderContextFactory ipCreate(int arg0, int arg1) {
    IntPtr cPtr = geolibPINVOKE.IRenderContextFactory_ipCreate(arg0, arg1);
    IRenderContextFactory ret = (cPtr == IntPtr.Zero) ? null : new IRenderContextFactory(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geolibPINVOKE.IRenderContextFactory_Destroy(swigCPtr);
  }

  public virtual IRenderContext ipGet() {
    IntPtr cPtr = geolibPINVOKE.IRenderContextFactory_ipGet(swigCPtr);
    // Each call builds a new IRenderContext with ownership off, or returns null for a zero
    // pointer.
    IRenderContext ret = (cPtr == IntPtr.Zero) ? null : new IRenderContext(cPtr, false);
    return ret;
  }

  public virtual void Release(IRenderContext arg0) {
    // Only the context's handle is sent, and the IRenderContext object itself keeps its pointer
    // value after Release.
    geolibPINVOKE.IRenderContextFactory_Release(swigCPtr, IRenderContext.getCPtr(arg0));
  }
}
}
