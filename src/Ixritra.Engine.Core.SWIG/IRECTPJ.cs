/*
 * Forwards calls to one native object through geoengine_corePINVOKE, always passing the HandleRef
 * held in swigCPtr. The class has no finalizer. Instances come from ipCreate, which wraps the
 * native pointer without ownership. Destroy hands the handle to the native Destroy entry, while
 * Dispose only clears the managed handle.
 */
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class IRECTPJ : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IRECTPJ(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef ties this proxy to the address, so the proxy stays reachable until a P/Invoke call
    // that uses swigCPtr returns.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IRECTPJ obj) {
    // A null proxy becomes a HandleRef to IntPtr.Zero, so the native side receives a null pointer
    // instead of the wrapper throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the throw, so a second Dispose call takes the non-owning
          // path and zeroes the handle.
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static IRECTPJ ipCreate(IIPJ arg0, IIPJ arg1, short arg2, int arg3, int arg4, double arg5, double arg6, double arg7, double arg8, ref int arg9, ref int arg10, ref double arg11, ref double arg12, ref double arg13, ref double arg14, uint arg15) {
    IntPtr cPtr = geoengine_corePINVOKE.IRECTPJ_ipCreate(IIPJ.getCPtr(arg0), IIPJ.getCPtr(arg1), arg2, arg3, arg4, arg5, arg6, arg7, arg8, ref arg9, ref arg10, ref arg11, ref arg12, ref arg13, ref arg14, arg15);
    // The proxy is built with cMemoryOwn false, so its Dispose never throws and never calls a
    // native delete.
    IRECTPJ ret = (cPtr == IntPtr.Zero) ? null : new IRECTPJ(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geoengine_corePINVOKE.IRECTPJ_Destroy(swigCPtr);
  }

  public virtual short sSampleLine(int arg0, double[] arg1, double[] arg2) {
    short ret = geoengine_corePINVOKE.IRECTPJ_sSampleLine(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual void SampleColors(uint[] arg0, int arg1, double[] arg2, double[] arg3, uint[] arg4) {
    geoengine_corePINVOKE.IRECTPJ_SampleColors__SWIG_0(swigCPtr, arg0, arg1, arg2, arg3, arg4);
  }

  public virtual void SampleColors(IntPtr arg0, int arg1, double[] arg2, double[] arg3, IntPtr arg4) {
    geoengine_corePINVOKE.IRECTPJ_SampleColors__SWIG_1(swigCPtr, arg0, arg1, arg2, arg3, arg4);
  }
}
}
