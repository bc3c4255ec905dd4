/*
 * Wraps a native object behind a HandleRef, created either from a string and a flag or from an IBF
 * and a flag. Both factories return null when native code gives a zero pointer, and otherwise a
 * wrapper that does not own it.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra.Engine.Core.SWIG {

public class IXml : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IXml(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IXml obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Never reaches native code: with ownership unset, as both factories leave it, this only zeroes
  /// the handle under a lock.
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

  public static IXml ipCreate(string arg0, bool arg1) {
    IntPtr cPtr = geoengine_corePINVOKE.IXml_ipCreate(arg0, arg1);
    IXml ret = (cPtr == IntPtr.Zero) ? null : new IXml(cPtr, false);
    return ret;
  }

  public static IXml ipCreateBF(IBF arg0, bool arg1) {
    IntPtr cPtr = geoengine_corePINVOKE.IXml_ipCreateBF(IBF.getCPtr(arg0), arg1);
    IXml ret = (cPtr == IntPtr.Zero) ? null : new IXml(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The only member here that hands the handle to the native destroy entry.
  /// </summary>
  public virtual void Destroy() {
    geoengine_corePINVOKE.IXml_Destroy(swigCPtr);
  }

  public virtual IntPtr pGetInternal() {
    IntPtr ret = geoengine_corePINVOKE.IXml_pGetInternal(swigCPtr);
    return ret;
  }

}

}
