/*
 * Wraps a native image description that holds an extent, an IIPJ, a count read with lNumImages,
 * integer values set by sSetImageInfo and read back by sGetImageInfo, and an optional redirect
 * made of an int and two strings. It is constructed empty or from an IBF; both factories give a
 * non-owning wrapper or null. Each call forwards to geodapextPINVOKE and returns its result
 * unchanged.
 */
namespace Ixritra.SWIG.Dapserver {

using System;
using System.Runtime.InteropServices;

public class IImageInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IImageInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImageInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // An owning wrapper throws once here after clearing its flag; the factories in this class
        // never create owning wrappers.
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
    IntPtr cPtr = geodapextPINVOKE.IImageInfo_ipCreate();
    IImageInfo ret = (cPtr == IntPtr.Zero) ? null : new IImageInfo(cPtr, false);
    return ret;
  }

  public static IImageInfo ipCreateS(Ixritra.SWIG.Geolib.IBF arg0) {
    IntPtr cPtr = geodapextPINVOKE.IImageInfo_ipCreateS(Ixritra.SWIG.Geolib.IBF.getCPtr(arg0));
    IImageInfo ret = (cPtr == IntPtr.Zero) ? null : new IImageInfo(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geodapextPINVOKE.IImageInfo_Destroy(swigCPtr);
  }

  public virtual short sSerial(Ixritra.SWIG.Geolib.IBF arg0) {
    short ret = geodapextPINVOKE.IImageInfo_sSerial(swigCPtr, Ixritra.SWIG.Geolib.IBF.getCPtr(arg0));
    return ret;
  }

  public virtual short sSetExtent(Ixritra.SWIG.Geolib.GS_D2AREA arg0) {
    // The extent is passed by native pointer, and a null area becomes a zero pointer.
    short ret = geodapextPINVOKE.IImageInfo_sSetExtent(swigCPtr, Ixritra.SWIG.Geolib.GS_D2AREA.getCPtr(arg0));
    return ret;
  }

  public virtual short sGetExtent(Ixritra.SWIG.Geolib.GS_D2AREA arg0) {
    short ret = geodapextPINVOKE.IImageInfo_sGetExtent(swigCPtr, Ixritra.SWIG.Geolib.GS_D2AREA.getCPtr(arg0));
    return ret;
  }

  public virtual short sSetIPJ(Ixritra.SWIG.Geolib.IIPJ arg0) {
    short ret = geodapextPINVOKE.IImageInfo_sSetIPJ(swigCPtr, Ixritra.SWIG.Geolib.IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual short sGetIPJ(Ixritra.SWIG.Geolib.IIPJ arg0) {
    short ret = geodapextPINVOKE.IImageInfo_sGetIPJ(swigCPtr, Ixritra.SWIG.Geolib.IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual int lNumImages() {
    int ret = geodapextPINVOKE.IImageInfo_lNumImages(swigCPtr);
    return ret;
  }

  public virtual short sSetLength(int arg0) {
    short ret = geodapextPINVOKE.IImageInfo_sSetLength(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// Three ints go in here, but sGetImageInfo hands back only two, through ref parameters after its
  /// leading int.
  /// </summary>
  public virtual short sSetImageInfo(int arg0, int arg1, int arg2) {
    short ret = geodapextPINVOKE.IImageInfo_sSetImageInfo(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  /// <summary>
  /// arg1 and arg2 are passed by reference, so after the call they hold whatever native code left
  /// in them.
  /// </summary>
  public virtual short sGetImageInfo(int arg0, ref int arg1, ref int arg2) {
    short ret = geodapextPINVOKE.IImageInfo_sGetImageInfo(swigCPtr, arg0, ref arg1, ref arg2);
    return ret;
  }

  public virtual bool fIsRedirectedImage() {
    bool ret = geodapextPINVOKE.IImageInfo_fIsRedirectedImage(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Three values come back by reference: an int and two UTF8RefString buffers, each buffer
  /// followed by an int passed with it.
  /// </summary>
  public virtual short sGetRedirectImage(ref int arg0, ref UTF8RefString arg1, int arg2, ref UTF8RefString arg3, int arg4) {
    short ret = geodapextPINVOKE.IImageInfo_sGetRedirectImage(swigCPtr, ref arg0, ref arg1, arg2, ref arg3, arg4);
    return ret;
  }

  /// <summary>
  /// The argument order matches the getter: one int, then two strings.
  /// </summary>
  public virtual short sSetRedirectImage(int arg0, string arg1, string arg2) {
    short ret = geodapextPINVOKE.IImageInfo_sSetRedirectImage(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

}

}
