/*
 * Wraps a native image-information object through a pointer held in a HandleRef, and forwards each
 * instance call to the matching ixritra_pelneliaPINVOKE entry with that pointer as its first
 * argument. Instances come from ipCreate or ipCreateS, which return null when the native call
 * gives back a zero pointer. Neither factory gives the wrapper ownership of the native memory, so
 * the object is released through Destroy, while Dispose only drops the handle. Short and int
 * results are returned unchanged.
 */
namespace Ixritra.PELNELIA.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class IImageInfo : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper, so the wrapper stays reachable while a native call
  /// that received the pointer is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose throws instead of clearing the handle; both factories in this class set it
  /// to false.
  /// </summary>
  protected bool swigCMemOwn;

  public IImageInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so null arguments reach the native side as a null
  /// pointer rather than raising an exception here.
  /// </summary>
  public static HandleRef getCPtr(IImageInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears the handle under a lock on this object and never calls Destroy. If the wrapper owns its
  /// memory, the first call resets the flag and throws with the handle still set, so a second call
  /// then clears it.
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

  public static IImageInfo ipCreate() {
    IntPtr cPtr = ixritra_pelneliaPINVOKE.IImageInfo_ipCreate();
    // A zero pointer becomes null, so callers must check the result before calling instance
    // methods on it.
    IImageInfo ret = (cPtr == IntPtr.Zero) ? null : new IImageInfo(cPtr, false);
    return ret;
  }

  public static IImageInfo ipCreateS(Ixritra.Engine.Core.SWIG.IBF arg0) {
    IntPtr cPtr = ixritra_pelneliaPINVOKE.IImageInfo_ipCreateS(Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg0));
    IImageInfo ret = (cPtr == IntPtr.Zero) ? null : new IImageInfo(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The handle is not cleared here, so later calls on this wrapper still pass the same pointer.
  /// </summary>
  public virtual void Destroy() {
    ixritra_pelneliaPINVOKE.IImageInfo_Destroy(swigCPtr);
  }

  public virtual short sSerial(Ixritra.Engine.Core.SWIG.IBF arg0) {
    short ret = ixritra_pelneliaPINVOKE.IImageInfo_sSerial(swigCPtr, Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg0));
    return ret;
  }

  public virtual short sSetExtent(Ixritra.Engine.Core.SWIG.GS_D2AREA arg0) {
    short ret = ixritra_pelneliaPINVOKE.IImageInfo_sSetExtent(swigCPtr, Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(arg0));
    return ret;
  }

  public virtual short sGetExtent(Ixritra.Engine.Core.SWIG.GS_D2AREA arg0) {
    short ret = ixritra_pelneliaPINVOKE.IImageInfo_sGetExtent(swigCPtr, Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(arg0));
    return ret;
  }

  public virtual short sSetIPJ(Ixritra.Engine.Core.SWIG.IIPJ arg0) {
    short ret = ixritra_pelneliaPINVOKE.IImageInfo_sSetIPJ(swigCPtr, Ixritra.Engine.Core.SWIG.IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual short sGetIPJ(Ixritra.Engine.Core.SWIG.IIPJ arg0) {
    short ret = ixritra_pelneliaPINVOKE.IImageInfo_sGetIPJ(swigCPtr, Ixritra.Engine.Core.SWIG.IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual int lNumImages() {
    int ret = ixritra_pelneliaPINVOKE.IImageInfo_lNumImages(swigCPtr);
    return ret;
  }

  public virtual short sSetLength(int arg0) {
    short ret = ixritra_pelneliaPINVOKE.IImageInfo_sSetLength(swigCPtr, arg0);
    return ret;
  }

  public virtual short sSetImageInfo(int arg0, int arg1, int arg2) {
    short ret = ixritra_pelneliaPINVOKE.IImageInfo_sSetImageInfo(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  /// <summary>
  /// arg1 and arg2 are passed by reference, so after the call they hold whatever the native call
  /// left in them.
  /// </summary>
  public virtual short sGetImageInfo(int arg0, ref int arg1, ref int arg2) {
    short ret = ixritra_pelneliaPINVOKE.IImageInfo_sGetImageInfo(swigCPtr, arg0, ref arg1, ref arg2);
    return ret;
  }

  public virtual bool fIsRedirectedImage() {
    bool ret = ixritra_pelneliaPINVOKE.IImageInfo_fIsRedirectedImage(swigCPtr);
    return ret;
  }

  /// <summary>
  /// arg0, arg1 and arg3 come back by reference; the two ints passed beside the string arguments
  /// travel unchanged.
  /// </summary>
  public virtual short sGetRedirectImage(ref int arg0, ref UTF8RefString arg1, int arg2, ref UTF8RefString arg3, int arg4) {
    short ret = ixritra_pelneliaPINVOKE.IImageInfo_sGetRedirectImage(swigCPtr, ref arg0, ref arg1, arg2, ref arg3, arg4);
    return ret;
  }

  public virtual short sSetRedirectImage(int arg0, string arg1, string arg2) {
    short ret = ixritra_pelneliaPINVOKE.IImageInfo_sSetRedirectImage(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

}

}
