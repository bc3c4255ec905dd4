/*
 * Wraps a native object whose methods take string keys, forwarding each call to geolibPINVOKE
 * along with the stored handle. Values go in through sSet, sSetdouble and sSetlong and come back
 * through sGet, sGetdouble and sGetlong. The three factories build an empty object, one from an
 * IBF source, or a copy from an H_REG handle wrapper, and each wraps the result without ownership
 * or returns null for a zero pointer.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IREG : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose throws instead of clearing the handle; every factory here passes false.
  /// </summary>
  protected bool swigCMemOwn;

  public IREG(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IREG obj) {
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

  public static IREG ipCreateFromSerializedSource(IBF arg0) {
    IntPtr cPtr = geolibPINVOKE.IREG_ipCreateFromSerializedSource(IBF.getCPtr(arg0));
    IREG ret = (cPtr == IntPtr.Zero) ? null : new IREG(cPtr, false);
    return ret;
  }

  public static IREG ipCreate() {
    IntPtr cPtr = geolibPINVOKE.IREG_ipCreate();
    IREG ret = (cPtr == IntPtr.Zero) ? null : new IREG(cPtr, false);
    return ret;
  }

  public static IREG ipCopyCreate(SWIGTYPE_p_H_REG reg) {
    // A null reg is sent to native code as a zero handle.
    IntPtr cPtr = geolibPINVOKE.IREG_ipCopyCreate(SWIGTYPE_p_H_REG.getCPtr(reg));
    IREG ret = (cPtr == IntPtr.Zero) ? null : new IREG(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    // The handle is not reset after Destroy, so the wrapper keeps the old pointer value.
    geolibPINVOKE.IREG_Destroy(swigCPtr);
  }

  public virtual int lEntries() {
    int ret = geolibPINVOKE.IREG_lEntries(swigCPtr);
    return ret;
  }

  public virtual short sClear() {
    short ret = geolibPINVOKE.IREG_sClear(swigCPtr);
    return ret;
  }

  public virtual short sCopy(IREG arg0) {
    short ret = geolibPINVOKE.IREG_sCopy(swigCPtr, IREG.getCPtr(arg0));
    return ret;
  }

  public virtual short sGet(string arg0, ref UTF8RefString arg1, int arg2) {
    // arg1 is ref, so the native call can replace the caller's UTF8RefString, and arg2 is
    // forwarded unchanged.
    short ret = geolibPINVOKE.IREG_sGet(swigCPtr, arg0, ref arg1, arg2);
    return ret;
  }

  public virtual short sGetdouble(string arg0, double[] arg1) {
    // The array is handed to native code, which can write into its elements; a null array is sent
    // as a null pointer.
    short ret = geolibPINVOKE.IREG_sGetdouble(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sGetlong(string arg0, int[] arg1) {
    short ret = geolibPINVOKE.IREG_sGetlong(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sLoadINI(string arg0) {
    short ret = geolibPINVOKE.IREG_sLoadINI(swigCPtr, arg0);
    return ret;
  }

  public virtual short sMatchString(string arg0, ref UTF8RefString arg1, int arg2) {
    short ret = geolibPINVOKE.IREG_sMatchString(swigCPtr, arg0, ref arg1, arg2);
    return ret;
  }

  public virtual short sMerge(IREG arg0, short reg_merge) {
    // reg_merge is forwarded as a plain short, and native code decides what each value means.
    short ret = geolibPINVOKE.IREG_sMerge(swigCPtr, IREG.getCPtr(arg0), reg_merge);
    return ret;
  }

  public virtual short sModifyINI(string arg0) {
    short ret = geolibPINVOKE.IREG_sModifyINI(swigCPtr, arg0);
    return ret;
  }

  public virtual short sSaveINI(string arg0) {
    short ret = geolibPINVOKE.IREG_sSaveINI(swigCPtr, arg0);
    return ret;
  }

  public virtual short sSerial(IBF arg0) {
    short ret = geolibPINVOKE.IREG_sSerial(swigCPtr, IBF.getCPtr(arg0));
    return ret;
  }

  public virtual short sSet(string arg0, string arg1) {
    short ret = geolibPINVOKE.IREG_sSet(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sSetdouble(string arg0, double arg1) {
    short ret = geolibPINVOKE.IREG_sSetdouble(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sSetlong(string arg0, int arg1) {
    short ret = geolibPINVOKE.IREG_sSetlong(swigCPtr, arg0, arg1);
    return ret;
  }
}
}
