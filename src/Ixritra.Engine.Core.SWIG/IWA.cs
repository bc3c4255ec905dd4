/*
 * Wraps a native object behind a HandleRef. ipCreate forwards a string and two shorts and returns
 * null for a zero pointer, or a non-owning wrapper otherwise; Destroy and pGetInternal pass the
 * handle to their own native entries.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra.Engine.Core.SWIG {

public class IWA : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IWA(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IWA obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears the handle under a lock without any native call; an owning wrapper would throw once
  /// instead, but ipCreate never makes one.
  /// </summary>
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

  public static IWA ipCreate(string arg0, short arg1, short arg2) {
    IntPtr cPtr = geoengine_corePINVOKE.IWA_ipCreate(arg0, arg1, arg2);
    IWA ret = (cPtr == IntPtr.Zero) ? null : new IWA(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geoengine_corePINVOKE.IWA_Destroy(swigCPtr);
  }

  public virtual IntPtr pGetInternal() {
    IntPtr ret = geoengine_corePINVOKE.IWA_pGetInternal(swigCPtr);
    return ret;
  }

}

}
