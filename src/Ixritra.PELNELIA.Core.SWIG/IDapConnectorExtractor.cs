/*
 * Wraps a native extractor obtained from IDapConnector.hCreateExtractor. sDescribe and sExtract
 * forward the held pointer and their wrapped arguments to ixritra_pelneliaPINVOKE and return its
 * short status unchanged.
 */
namespace Ixritra.PELNELIA.Core.SWIG {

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
  /// Extractors from hCreateExtractor are non-owning, so this only zeroes the handle. An owning
  /// wrapper instead throws MethodAccessException on its first call.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Releases the native extractor through the current handle, so call it before Dispose.
  /// </summary>
  public virtual void Destroy() {
    ixritra_pelneliaPINVOKE.IDapConnectorExtractor_Destroy(swigCPtr);
  }

  public virtual short sDescribe(Ixritra.Engine.Core.SWIG.IMETA arg0) {
    short ret = ixritra_pelneliaPINVOKE.IDapConnectorExtractor_sDescribe(swigCPtr, Ixritra.Engine.Core.SWIG.IMETA.getCPtr(arg0));
    return ret;
  }

  public virtual short sExtract(Ixritra.Engine.Core.SWIG.IBF arg0, SWIGTYPE_p_IClientStateObject arg1) {
    short ret = ixritra_pelneliaPINVOKE.IDapConnectorExtractor_sExtract(swigCPtr, Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg0), SWIGTYPE_p_IClientStateObject.getCPtr(arg1));
    return ret;
  }

}

}
