/*
 * Wraps a native object created from an IOBASE, which IOBASE methods accept as an optional extra
 * argument. As with IOBASE, ipCreate returns a non-owning wrapper, so Dispose only drops the
 * handle and release goes through Destroy.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra.SWIG.Geolib {

public class IOBASETRAN : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IOBASETRAN(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IOBASETRAN obj) {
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

  public static IOBASETRAN ipCreate(IOBASE arg0) {
    IntPtr cPtr = geolibPINVOKE.IOBASETRAN_ipCreate(IOBASE.getCPtr(arg0));
    IOBASETRAN ret = (cPtr == IntPtr.Zero) ? null : new IOBASETRAN(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Forwards the flag to native code unchanged and leaves the managed handle set.
  /// </summary>
  public virtual void Destroy(bool arg0) {
    geolibPINVOKE.IOBASETRAN_Destroy(swigCPtr, arg0);
  }

}

}
