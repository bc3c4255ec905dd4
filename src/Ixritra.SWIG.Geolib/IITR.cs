/*
 * Wraps a native object in the same way as the other wrappers here: a HandleRef in swigCPtr goes
 * to the matching geolibPINVOKE entry point on each instance call. The static ipCreate overloads
 * return null for a zero pointer and otherwise a wrapper that does not own its memory. The color
 * calls take either managed arrays or raw pointers together with an explicit point count.
 * GetColorForValue is the only result in this class that is wrapped as owning its memory.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IITR : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IITR(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IITR obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws only for an owning instance, after clearing the flag; instances from ipCreate do not
  /// own their memory, so for them this only zeroes swigCPtr and never calls Destroy.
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

  public static IITR ipCreate() {
    IntPtr cPtr = geolibPINVOKE.IITR_ipCreate__SWIG_0();
    IITR ret = (cPtr == IntPtr.Zero) ? null : new IITR(cPtr, false);
    return ret;
  }

  /// <summary>
  /// arg0 is a raw pointer handed through unchanged, with no keep-alive.
  /// </summary>
  public static IITR ipCreate(IntPtr arg0) {
    IntPtr cPtr = geolibPINVOKE.IITR_ipCreate__SWIG_1(arg0);
    IITR ret = (cPtr == IntPtr.Zero) ? null : new IITR(cPtr, false);
    return ret;
  }

  /// <summary>
  /// pcFileName is passed by ref together with lFileNameSize, so native code can write into it
  /// while the call also returns a new wrapper.
  /// </summary>
  public static IITR ipCreate(IGrid arg0, ITR_ZONE arg1, string pcCol, double dCont, ref UTF8RefString pcFileName, int lFileNameSize) {
    IntPtr cPtr = geolibPINVOKE.IITR_ipCreate__SWIG_2(IGrid.getCPtr(arg0), (int)arg1, pcCol, dCont, ref pcFileName, lFileNameSize);
    IITR ret = (cPtr == IntPtr.Zero) ? null : new IITR(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Static, and forwards the raw arg0 with no keep-alive.
  /// </summary>
  public static bool bIsValidTransformFile(IntPtr arg0, string arg1) {
    bool ret = geolibPINVOKE.IITR_bIsValidTransformFile(arg0, arg1);
    return ret;
  }

  public virtual void Destroy() {
    geolibPINVOKE.IITR_Destroy(swigCPtr);
  }

  public virtual IntPtr pGetInternal() {
    IntPtr ret = geolibPINVOKE.IITR_pGetInternal(swigCPtr);
    return ret;
  }

  public virtual short sSetInternal(SWIGTYPE_p_H_ITR arg0) {
    short ret = geolibPINVOKE.IITR_sSetInternal(swigCPtr, SWIGTYPE_p_H_ITR.getCPtr(arg0));
    return ret;
  }

  public virtual short sSerial(IBF arg0) {
    short ret = geolibPINVOKE.IITR_sSerial(swigCPtr, IBF.getCPtr(arg0));
    return ret;
  }

  public virtual short sGetSize() {
    short ret = geolibPINVOKE.IITR_sGetSize(swigCPtr);
    return ret;
  }

  public virtual short sColorVV(IVV arg0, IVV arg1) {
    short ret = geolibPINVOKE.IITR_sColorVV(swigCPtr, IVV.getCPtr(arg0), IVV.getCPtr(arg1));
    return ret;
  }

  /// <summary>
  /// arg0 and arg1 are marshalled managed arrays; lPoints is forwarded separately and is not
  /// checked against their lengths.
  /// </summary>
  public virtual void ColorEx(uint[] arg0, double[] arg1, int lPoints) {
    geolibPINVOKE.IITR_ColorEx__SWIG_0(swigCPtr, arg0, arg1, lPoints);
  }

  public virtual short sColorTypeEx(IntPtr arg0, IntPtr arg1, short sType, int lPoints) {
    short ret = geolibPINVOKE.IITR_sColorTypeEx(swigCPtr, arg0, arg1, sType, lPoints);
    return ret;
  }

  public virtual short sCopy(IITR arg0) {
    short ret = geolibPINVOKE.IITR_sCopy(swigCPtr, IITR.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// Calls a different native variant from the array overload and takes raw pointers, which the
  /// caller must keep valid for lPoints elements.
  /// </summary>
  public virtual void ColorEx(IntPtr arg0, IntPtr arg1, int lPoints) {
    geolibPINVOKE.IITR_ColorEx__SWIG_1(swigCPtr, arg0, arg1, lPoints);
  }

  public virtual void InvertColors() {
    geolibPINVOKE.IITR_InvertColors(swigCPtr);
  }

  public virtual short sSetColor(short arg0) {
    short ret = geolibPINVOKE.IITR_sSetColor(swigCPtr, arg0);
    return ret;
  }

  public virtual short sGetColor() {
    short ret = geolibPINVOKE.IITR_sGetColor(swigCPtr);
    return ret;
  }

  public virtual short sGetLookupVV(IVV zones, IVV colours) {
    short ret = geolibPINVOKE.IITR_sGetLookupVV(swigCPtr, IVV.getCPtr(zones), IVV.getCPtr(colours));
    return ret;
  }

  public virtual short sSaveA(string arg0) {
    short ret = geolibPINVOKE.IITR_sSaveA(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// Wraps the returned pointer with ownership true, unlike the factories, so disposing this
  /// COL_ANY follows its own owning path.
  /// </summary>
  public virtual COL_ANY GetColorForValue(double data) {
    COL_ANY ret = new COL_ANY(geolibPINVOKE.IITR_GetColorForValue(swigCPtr, data), true);
    return ret;
  }

}

}
