/*
 * Wraps a native transform object behind a handle and forwards every instance call to the P/Invoke
 * layer with that handle. The ipCreate overloads return null when the native call yields a zero
 * pointer. Otherwise they return a wrapper that does not own the native memory. Loading, saving,
 * serializing, table setup (linear, log-linear, normal, equal-area) and color lookups all go
 * through the same handle. Once Dispose has zeroed it, later calls pass a null pointer to native
 * code.
 */
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class IITR : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper from being collected
  /// while a native call that receives it is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for the native object; each ipCreate overload here sets
  /// it false.
  /// </summary>
  protected bool swigCMemOwn;

  public IITR(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IITR obj) {
    // A null wrapper maps to a zero handle, so an absent argument reaches native code as a null
    // pointer instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before throwing, so a repeated call skips this branch; the exception
        // leaves the handle set, while a non-owning wrapper falls through and has its handle
        // zeroed.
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
    IntPtr cPtr = geoengine_corePINVOKE.IITR_ipCreate__SWIG_0();
    IITR ret = (cPtr == IntPtr.Zero) ? null : new IITR(cPtr, false);
    return ret;
  }

  public static IITR ipCreate(IntPtr arg0) {
    IntPtr cPtr = geoengine_corePINVOKE.IITR_ipCreate__SWIG_1(arg0);
    IITR ret = (cPtr == IntPtr.Zero) ? null : new IITR(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The grid argument becomes a zero handle when null, and pcFileName is passed by ref together
  /// with lFileNameSize, so native code may write back into it.
  /// </summary>
  public static IITR ipCreate(IGrid arg0, ITR_ZONE arg1, string pcCol, double dCont, ref UTF8RefString pcFileName, int lFileNameSize) {
    IntPtr cPtr = geoengine_corePINVOKE.IITR_ipCreate__SWIG_2(IGrid.getCPtr(arg0), (int)arg1, pcCol, dCont, ref pcFileName, lFileNameSize);
    IITR ret = (cPtr == IntPtr.Zero) ? null : new IITR(cPtr, false);
    return ret;
  }

  public static bool bIsValidTransformFile(IntPtr arg0, string arg1) {
    bool ret = geoengine_corePINVOKE.IITR_bIsValidTransformFile(arg0, arg1);
    return ret;
  }

  /// <summary>
  /// Releases through the native Destroy entry point rather than Dispose; the handle field is not
  /// cleared here, so later calls still pass the same pointer.
  /// </summary>
  public virtual void Destroy() {
    geoengine_corePINVOKE.IITR_Destroy(swigCPtr);
  }

  public virtual IntPtr pGetInternal() {
    IntPtr ret = geoengine_corePINVOKE.IITR_pGetInternal(swigCPtr);
    return ret;
  }

  public virtual short sSetInternal(SWIGTYPE_p_H_ITR arg0) {
    short ret = geoengine_corePINVOKE.IITR_sSetInternal(swigCPtr, SWIGTYPE_p_H_ITR.getCPtr(arg0));
    return ret;
  }

  public virtual short sSerial(IBF arg0) {
    short ret = geoengine_corePINVOKE.IITR_sSerial(swigCPtr, IBF.getCPtr(arg0));
    return ret;
  }

  public virtual short sGetSize() {
    short ret = geoengine_corePINVOKE.IITR_sGetSize(swigCPtr);
    return ret;
  }

  public virtual short sColorVV(IVV arg0, IVV arg1) {
    short ret = geoengine_corePINVOKE.IITR_sColorVV(swigCPtr, IVV.getCPtr(arg0), IVV.getCPtr(arg1));
    return ret;
  }

  /// <summary>
  /// Array overload: both arrays are marshalled together with lPoints, and nothing here ties
  /// lPoints to either array's length.
  /// </summary>
  public virtual void ColorEx(uint[] arg0, double[] arg1, int lPoints) {
    geoengine_corePINVOKE.IITR_ColorEx__SWIG_0(swigCPtr, arg0, arg1, lPoints);
  }

  public virtual short sColorTypeEx(IntPtr arg0, IntPtr arg1, short sType, int lPoints) {
    short ret = geoengine_corePINVOKE.IITR_sColorTypeEx(swigCPtr, arg0, arg1, sType, lPoints);
    return ret;
  }

  public virtual short sCopy(IITR arg0) {
    short ret = geoengine_corePINVOKE.IITR_sCopy(swigCPtr, IITR.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// Pointer overload of ColorEx: the caller supplies raw buffers and lPoints, and no size check
  /// happens on this side.
  /// </summary>
  public virtual void ColorEx(IntPtr arg0, IntPtr arg1, int lPoints) {
    geoengine_corePINVOKE.IITR_ColorEx__SWIG_1(swigCPtr, arg0, arg1, lPoints);
  }

  public virtual void InvertColors() {
    geoengine_corePINVOKE.IITR_InvertColors(swigCPtr);
  }

  public virtual short sSetColor(short arg0) {
    short ret = geoengine_corePINVOKE.IITR_sSetColor(swigCPtr, arg0);
    return ret;
  }

  public virtual short sGetColor() {
    short ret = geoengine_corePINVOKE.IITR_sGetColor(swigCPtr);
    return ret;
  }

  public virtual short sGetLookupVV(IVV zones, IVV colours) {
    short ret = geoengine_corePINVOKE.IITR_sGetLookupVV(swigCPtr, IVV.getCPtr(zones), IVV.getCPtr(colours));
    return ret;
  }

  public virtual short sSaveA(string arg0) {
    short ret = geoengine_corePINVOKE.IITR_sSaveA(swigCPtr, arg0);
    return ret;
  }

  public virtual COL_ANY GetColorForValue(double data) {
    // Unlike the ipCreate results, the native color value is wrapped with its ownership flag set
    // to true.
    COL_ANY ret = new COL_ANY(geoengine_corePINVOKE.IITR_GetColorForValue(swigCPtr, data), true);
    return ret;
  }

  // members the new generation's callers use
  public virtual short sLoadFile(string pcFile) {
    short ret = geoengine_corePINVOKE.IITR_sLoadFile(swigCPtr, pcFile);
    return ret;
  }

  public virtual short sSetLinear(double dMin, double dMax, double dContrast) {
    short ret = geoengine_corePINVOKE.IITR_sSetLinear(swigCPtr, dMin, dMax, dContrast);
    return ret;
  }

  public virtual short sSetLogLinear(double dMin, double dMax, double dContrast) {
    short ret = geoengine_corePINVOKE.IITR_sSetLogLinear(swigCPtr, dMin, dMax, dContrast);
    return ret;
  }

  public virtual short sSetNormal(double dStd, double dMean, double dExp, double dContrast) {
    short ret = geoengine_corePINVOKE.IITR_sSetNormal(swigCPtr, dStd, dMean, dExp, dContrast);
    return ret;
  }

  public virtual short sSetEqualArea(IST ipST, double dContrast) {
    short ret = geoengine_corePINVOKE.IITR_sSetEqualArea(swigCPtr, IST.getCPtr(ipST), dContrast);
    return ret;
  }

  public virtual short sGetModelZoneType() {
    short ret = geoengine_corePINVOKE.IITR_sGetModelZoneType(swigCPtr);
    return ret;
  }
}

}
