/*
 * Wraps a native WA object that ipCreate builds from a string and two shorts, returning null for a
 * zero pointer and a non-owning wrapper otherwise. Destroy releases the object through native
 * code, Dispose only zeroes the managed handle, and pGetInternal returns a raw native pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra.SWIG.Geolib
{
    
/// <summary>
/// <para>
/// WA object class.
/// 
/// </para>
/// </summary>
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
  /// Throws only for a nonzero owned handle, which ipCreate never produces.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        throw new MethodAccessException("C++ destructor does not have public access");
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public static IWA ipCreate(string arg0, short arg1, short arg2) {
    IntPtr cPtr = geolibPINVOKE.IWA_ipCreate(arg0, arg1, arg2);
    IWA ret = (cPtr == IntPtr.Zero) ? null : new IWA(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geolibPINVOKE.IWA_Destroy(swigCPtr);
  }

  /// <summary>
  /// Returns the native pointer as a bare IntPtr, with no wrapper and no null check.
  /// </summary>
  public virtual IntPtr pGetInternal() {
    IntPtr ret = geolibPINVOKE.IWA_pGetInternal(swigCPtr);
    return ret;
  }

}

}
