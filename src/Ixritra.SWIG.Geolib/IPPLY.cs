/*
 * Holds a native pointer for a second kind of object and forwards each method to its geolibPINVOKE
 * entry point with that pointer as the first argument. Five static factories build instances from
 * nothing, from an IBF source, from an H_PPLY handle wrapper, or from a byte array with an int,
 * and every one wraps the result without ownership or returns null for a zero pointer. sLoadPLY
 * takes an IPLY, which is how the two wrapper classes meet.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IPPLY : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose throws instead of clearing the handle; every factory in this class passes
  /// false.
  /// </summary>
  protected bool swigCMemOwn;

  public IPPLY(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IPPLY obj) {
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

  public static IPPLY ipCreate() {
    // The two ipCreate overloads map to separate entry points, and the compiler picks one from the
    // argument list.
    IntPtr cPtr = geolibPINVOKE.IPPLY_ipCreate__SWIG_0();
    IPPLY ret = (cPtr == IntPtr.Zero) ? null : new IPPLY(cPtr, false);
    return ret;
  }

  public static IPPLY ipCreate(IBF arg0) {
    IntPtr cPtr = geolibPINVOKE.IPPLY_ipCreate__SWIG_1(IBF.getCPtr(arg0));
    IPPLY ret = (cPtr == IntPtr.Zero) ? null : new IPPLY(cPtr, false);
    return ret;
  }

  public static IPPLY ipCopyCreate(SWIGTYPE_p_H_PPLY arg0) {
    IntPtr cPtr = geolibPINVOKE.IPPLY_ipCopyCreate(SWIGTYPE_p_H_PPLY.getCPtr(arg0));
    IPPLY ret = (cPtr == IntPtr.Zero) ? null : new IPPLY(cPtr, false);
    return ret;
  }

  public static IPPLY ipCreateOGCGeometry(byte[] arg0, int arg1) {
    // The byte array and the int are forwarded unchanged, and how they relate is left to native
    // code.
    IntPtr cPtr = geolibPINVOKE.IPPLY_ipCreateOGCGeometry(arg0, arg1);
    IPPLY ret = (cPtr == IntPtr.Zero) ? null : new IPPLY(cPtr, false);
    return ret;
  }

  public static IPPLY ipCreateIxritraGeometry(byte[] arg0, int arg1, bool arg2) {
    IntPtr cPtr = geolibPINVOKE.IPPLY_ipCreateIxritraGeometry(arg0, arg1, arg2);
    IPPLY ret = (cPtr == IntPtr.Zero) ? null : new IPPLY(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geolibPINVOKE.IPPLY_Destroy(swigCPtr);
  }

  public virtual IntPtr pGetInternal() {
    // Returns the raw IntPtr without wrapping it or mapping zero to null, unlike the factories.
    IntPtr ret = geolibPINVOKE.IPPLY_pGetInternal(swigCPtr);
    return ret;
  }

  public virtual short sSerial(IBF arg0) {
    short ret = geolibPINVOKE.IPPLY_sSerial(swigCPtr, IBF.getCPtr(arg0));
    return ret;
  }

  public virtual short sArea(ref double arg0) {
    // ref lets the native call write into the caller's double, while the short status comes back
    // as the return value.
    short ret = geolibPINVOKE.IPPLY_sArea(swigCPtr, ref arg0);
    return ret;
  }

  public virtual short sGetIPJ(IIPJ arg0) {
    short ret = geolibPINVOKE.IPPLY_sGetIPJ(swigCPtr, IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual short sSetIPJ(IIPJ arg0) {
    short ret = geolibPINVOKE.IPPLY_sSetIPJ(swigCPtr, IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual short sChangeIPJ(IIPJ arg0) {
    short ret = geolibPINVOKE.IPPLY_sChangeIPJ(swigCPtr, IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual short sExtent(GS_D2AREA arg0) {
    short ret = geolibPINVOKE.IPPLY_sExtent(swigCPtr, GS_D2AREA.getCPtr(arg0));
    return ret;
  }

  public virtual short sRectangle(GS_D2AREA arg0) {
    short ret = geolibPINVOKE.IPPLY_sRectangle(swigCPtr, GS_D2AREA.getCPtr(arg0));
    return ret;
  }

  public virtual int lGetNum() {
    int ret = geolibPINVOKE.IPPLY_lGetNum(swigCPtr);
    return ret;
  }

  public virtual void sClear() {
    // The native result is not returned; sClear gives the caller no status.
    geolibPINVOKE.IPPLY_sClear(swigCPtr);
  }

  public virtual short sLoadPLY(IPLY arg0, bool bExculde) {
    short ret = geolibPINVOKE.IPPLY_sLoadPLY(swigCPtr, IPLY.getCPtr(arg0), bExculde);
    return ret;
  }

  public virtual short sUnLoadVV(IVV arg0, IVV arg1, int arg2) {
    short ret = geolibPINVOKE.IPPLY_sUnLoadVV(swigCPtr, IVV.getCPtr(arg0), IVV.getCPtr(arg1), arg2);
    return ret;
  }

  public virtual short sCopy(IPPLY source) {
    short ret = geolibPINVOKE.IPPLY_sCopy(swigCPtr, IPPLY.getCPtr(source));
    return ret;
  }

  public virtual short sRotate(double x, double y, double rotCCWDegrees) {
    short ret = geolibPINVOKE.IPPLY_sRotate(swigCPtr, x, y, rotCCWDegrees);
    return ret;
  }

  public virtual short sLoadTable(string pcTableName) {
    short ret = geolibPINVOKE.IPPLY_sLoadTable(swigCPtr, pcTableName);
    return ret;
  }

  public virtual short sSaveTable(string pcTableName) {
    short ret = geolibPINVOKE.IPPLY_sSaveTable(swigCPtr, pcTableName);
    return ret;
  }

  public virtual short sClipPointVV(IVV arg0, IVV arg1, IVV arg2) {
    short ret = geolibPINVOKE.IPPLY_sClipPointVV(swigCPtr, IVV.getCPtr(arg0), IVV.getCPtr(arg1), IVV.getCPtr(arg2));
    return ret;
  }
}
}
