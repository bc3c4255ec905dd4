/*
 * Wraps a native connector configuration that IDapConnector.ipCreate accepts. ipCreate builds one
 * from four integers, and the l-prefixed methods read values back from the native object through
 * ixritra_pelneliaPINVOKE.
 */
namespace Ixritra.PELNELIA.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class IDapConnectorConfiguration : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IDapConnectorConfiguration(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null configuration becomes a zero pointer, which is how IDapConnector.ipCreate forwards an
  /// omitted arg5.
  /// </summary>
  public static HandleRef getCPtr(IDapConnectorConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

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
  /// Returns null for a zero native pointer. The wrapper is non-owning, so Dispose leaves the
  /// native object allocated and only Destroy releases it.
  /// </summary>
  public static IDapConnectorConfiguration ipCreate(int arg0, int arg1, int arg2, int arg3) {
    IntPtr cPtr = ixritra_pelneliaPINVOKE.IDapConnectorConfiguration_ipCreate(arg0, arg1, arg2, arg3);
    IDapConnectorConfiguration ret = (cPtr == IntPtr.Zero) ? null : new IDapConnectorConfiguration(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Must come before Dispose, after which the handle passed here is zero.
  /// </summary>
  public virtual void Destroy() {
    ixritra_pelneliaPINVOKE.IDapConnectorConfiguration_Destroy(swigCPtr);
  }

  public virtual int lMinObjectPoolSize() {
    int ret = ixritra_pelneliaPINVOKE.IDapConnectorConfiguration_lMinObjectPoolSize(swigCPtr);
    return ret;
  }

  public virtual int lMaxObjectPoolSize() {
    int ret = ixritra_pelneliaPINVOKE.IDapConnectorConfiguration_lMaxObjectPoolSize(swigCPtr);
    return ret;
  }

  public virtual int lMaxReprojectMemory() {
    int ret = ixritra_pelneliaPINVOKE.IDapConnectorConfiguration_lMaxReprojectMemory(swigCPtr);
    return ret;
  }

  public virtual int lMaxExtractMemory() {
    int ret = ixritra_pelneliaPINVOKE.IDapConnectorConfiguration_lMaxExtractMemory(swigCPtr);
    return ret;
  }

}

}
