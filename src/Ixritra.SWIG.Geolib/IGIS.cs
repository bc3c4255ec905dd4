/*
 * Wraps a native object created by the static ipCreate from two strings and a GIS_TYPE. ipCreate
 * returns null when native creation yields a zero pointer and otherwise a non-owning wrapper. Two
 * further static members work from a string alone, with no instance. The instance members forward
 * the wrapper's handle and a wrapped argument to geolibPINVOKE and return its short result.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IGIS : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IGIS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IGIS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Same scheme as the other wrappers here: an owning wrapper throws MethodAccessException instead
  /// of freeing native memory, and a non-owning one just has its handle zeroed.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static IGIS ipCreate(String arg0, String arg1, GIS_TYPE arg2) {
    // The enum is passed as its int value, so its member values must match what native code
    // expects.
    IntPtr cPtr = geolibPINVOKE.IGIS_ipCreate(arg0, arg1, (int)arg2);
    IGIS ret = (cPtr == IntPtr.Zero) ? null : new IGIS(cPtr, false);
    return ret;
  }

  public static bool bIsMIRaster(String arg0) {
    bool ret = geolibPINVOKE.IGIS_bIsMIRaster(arg0);
    return ret;
  }

  public static short sScanMIRasterTabFile(String arg0, ref UTF8RefString arg1, int arg2, IIPJ arg3) {
    // arg1 goes by reference, so native code can replace the UTF8RefString the caller passed in.
    short ret = geolibPINVOKE.IGIS_sScanMIRasterTabFile(arg0, ref arg1, arg2, IIPJ.getCPtr(arg3));
    return ret;
  }

  public virtual void Destroy() {
    geolibPINVOKE.IGIS_Destroy(swigCPtr);
  }

  public virtual IntPtr pGetInternal() {
    IntPtr ret = geolibPINVOKE.IGIS_pGetInternal(swigCPtr);
    return ret;
  }

  public virtual short sGetIPJ(IIPJ arg0) {
    short ret = geolibPINVOKE.IGIS_sGetIPJ(swigCPtr, IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual short sGetMETA(IMETA arg0) {
    short ret = geolibPINVOKE.IGIS_sGetMETA(swigCPtr, IMETA.getCPtr(arg0));
    return ret;
  }

  public virtual short sSetMETA(IMETA arg0) {
    short ret = geolibPINVOKE.IGIS_sSetMETA(swigCPtr, IMETA.getCPtr(arg0));
    return ret;
  }

  public virtual short sLoadMAP(IMView arg0) {
    short ret = geolibPINVOKE.IGIS_sLoadMAP(swigCPtr, IMView.getCPtr(arg0));
    return ret;
  }

  public virtual short sLoadASCII(IWA arg0) {
    short ret = geolibPINVOKE.IGIS_sLoadASCII(swigCPtr, IWA.getCPtr(arg0));
    return ret;
  }

  public virtual short sGetExtents(GS_D2AREA arg0) {
    short ret = geolibPINVOKE.IGIS_sGetExtents(swigCPtr, GS_D2AREA.getCPtr(arg0));
    return ret;
  }

}

}
