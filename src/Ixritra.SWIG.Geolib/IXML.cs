/*
 * Wraps a native parser/serializer, built either from a string by ipCreate or from an IBF handle
 * by ipCreateBF, with each factory passing its bool through unchanged. Both factories return null
 * for a zero native pointer and a non-owning wrapper otherwise. Destroy releases the object
 * through native code, Dispose zeroes the managed handle, and pGetInternal returns the raw native
 * pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra.SWIG.Geolib
{
    
/// <summary>
/// <para>
/// Parser/serializer class.
/// 
/// </para>
/// </summary>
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
  /// Throws only for a nonzero owned handle, which neither factory produces.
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

  public static IXml ipCreate(string arg0, bool arg1) {
    IntPtr cPtr = geolibPINVOKE.IXml_ipCreate(arg0, arg1);
    IXml ret = (cPtr == IntPtr.Zero) ? null : new IXml(cPtr, false);
    return ret;
  }

  /// <summary>
  /// A null IBF reaches native code as a null pointer through IBF.getCPtr.
  /// </summary>
  public static IXml ipCreateBF(IBF arg0, bool arg1) {
    IntPtr cPtr = geolibPINVOKE.IXml_ipCreateBF(IBF.getCPtr(arg0), arg1);
    IXml ret = (cPtr == IntPtr.Zero) ? null : new IXml(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geolibPINVOKE.IXml_Destroy(swigCPtr);
  }

  /// <summary>
  /// After Dispose, swigCPtr is zero, so this call then passes a zero handle to native code.
  /// </summary>
  public virtual IntPtr pGetInternal() {
    IntPtr ret = geolibPINVOKE.IXml_pGetInternal(swigCPtr);
    return ret;
  }

}

}
