/*
 * Wraps a native extractor object by raw pointer and forwards describe and extract calls to
 * geodapextPINVOKE, passing each Geolib argument as its own native pointer. There is no factory
 * here, so instances come from the public constructor, with the pointer and ownership flag
 * supplied by the caller.
 */
namespace Ixritra.SWIG.Dapserver {

using System;
using System.Runtime.InteropServices;

public class IDapConnectorExtractor : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IDapConnectorExtractor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IDapConnectorExtractor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// lock(this) serializes concurrent Dispose calls on one instance; the other methods take no
  /// lock.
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

  public virtual void Destroy() {
    geodapextPINVOKE.IDapConnectorExtractor_Destroy(swigCPtr);
  }

  public virtual short sDescribe(Ixritra.SWIG.Geolib.IMETA arg0) {
    // getCPtr turns a null IMETA into a zero pointer, and the short result comes back unchanged.
    short ret = geodapextPINVOKE.IDapConnectorExtractor_sDescribe(swigCPtr, Ixritra.SWIG.Geolib.IMETA.getCPtr(arg0));
    return ret;
  }

  public virtual short sExtract(Ixritra.SWIG.Geolib.IBF arg0, Ixritra.SWIG.Geolib.IClientStateObject arg1) {
    short ret = geodapextPINVOKE.IDapConnectorExtractor_sExtract(swigCPtr, Ixritra.SWIG.Geolib.IBF.getCPtr(arg0), Ixritra.SWIG.Geolib.IClientStateObject.getCPtr(arg1));
    return ret;
  }

}

}
