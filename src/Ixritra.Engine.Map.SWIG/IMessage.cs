/*
 * Wraps a native message object that, unlike the other wrappers here, can own its pointer. The
 * parameterless constructor creates one with ownership set, and Dispose or the finalizer deletes
 * it. SendGeneralMessage is static and needs no instance.
 */
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

public class IMessage : IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IMessage(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(IMessage obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMessage() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before delete_IMessage runs and the handle is zeroed afterwards, so
  /// repeated Dispose calls, including the finalizer's, delete the native object only once.
  /// </summary>
  public virtual void Dispose() {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_IMessage(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static short SendGeneralMessage(string pcClass, string pcInfo) {
    short ret = geoengine_mapPINVOKE.IMessage_SendGeneralMessage(pcClass, pcInfo);
    return ret;
  }

  public IMessage() : this(geoengine_mapPINVOKE.new_IMessage(), true) {
  }

}

}
