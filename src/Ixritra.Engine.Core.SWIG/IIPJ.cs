/*
 * Wraps a native coordinate-system object in a managed proxy that passes calls to
 * geoengine_corePINVOKE with the stored pointer. On the way it turns enums into integers, proxies
 * into native pointers through getCPtr, and BSTR results into managed strings. Every static
 * factory and ipDup wraps without ownership, and the class has no finalizer, so an undisposed
 * proxy is collected without any native call. GetGXF, sGetESRI and GetName each come in two
 * overloads: one fills a caller's UTF8RefString alongside an int, the other fills a managed
 * string, and each is bound to its own native entry point. A subset of methods check the native
 * pending-exception slot after the call and rethrow what it holds.
 */
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class IIPJ : IDisposable {
  /// <summary>
  /// HandleRef keeps this proxy reachable for the length of each native call that receives the
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Only the public constructor can set this to true. Every factory here passes false.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The only way to obtain an owning proxy, and Dispose on such a proxy throws instead of deleting
  /// the native object.
  /// </summary>
  public IIPJ(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IIPJ obj) {
    // A null proxy becomes a zero pointer, so null arguments reach native code as null pointers.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// No finalizer calls this, so it runs only when a caller disposes explicitly.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // For an owning proxy, the flag is cleared and MethodAccessException is thrown before
          // the handle is zeroed or finalization is suppressed. A second Dispose then takes the
          // non-owning path and just zeroes the handle.
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        // Zeroing the handle makes later wrapper calls send a null pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static IIPJ ipCreate() {
    IntPtr cPtr = geoengine_corePINVOKE.IIPJ_ipCreate__SWIG_0();
    // A zero native pointer becomes null. Any other pointer is wrapped as a non-owning proxy, like
    // every factory in this class.
    IIPJ ret = (cPtr == IntPtr.Zero) ? null : new IIPJ(cPtr, false);
    return ret;
  }

  public static IIPJ ipCreateS(IBF arg0) {
    // Builds the object from the IBF proxy's native pointer. A null IBF becomes a zero pointer.
    IntPtr cPtr = geoengine_corePINVOKE.IIPJ_ipCreateS(IBF.getCPtr(arg0));
    IIPJ ret = (cPtr == IntPtr.Zero) ? null : new IIPJ(cPtr, false);
    return ret;
  }

  public static IIPJ ipCreate(SWIGTYPE_p_H_IPJ arg0, bool arg1) {
    // The ipCreate overloads bind to IIPJ_ipCreate__SWIG_0 through __SWIG_3 according to their
    // parameter lists. This one reduces the handle proxy with getCPtr and forwards the bool
    // unchanged.
    IntPtr cPtr = geoengine_corePINVOKE.IIPJ_ipCreate__SWIG_1(SWIGTYPE_p_H_IPJ.getCPtr(arg0), arg1);
    IIPJ ret = (cPtr == IntPtr.Zero) ? null : new IIPJ(cPtr, false);
    return ret;
  }

  public static IIPJ ipCreate(IIPJ arg0) {
    // Passes another IIPJ's pointer to the native factory. A null argument arrives there as a zero
    // pointer.
    IntPtr cPtr = geoengine_corePINVOKE.IIPJ_ipCreate__SWIG_2(IIPJ.getCPtr(arg0));
    IIPJ ret = (cPtr == IntPtr.Zero) ? null : new IIPJ(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    // swigCPtr and the ownership flag are left as they were, so the proxy keeps sending the same
    // pointer after this call.
    geoengine_corePINVOKE.IIPJ_Destroy(swigCPtr);
  }

  public virtual void Clear() {
    geoengine_corePINVOKE.IIPJ_Clear(swigCPtr);
  }

  public virtual IntPtr pGetInternal() {
    // Returns the raw pointer that the native call reports, with no proxy wrapper and no ownership
    // attached.
    IntPtr ret = geoengine_corePINVOKE.IIPJ_pGetInternal(swigCPtr);
    return ret;
  }

  public virtual short sSerial(IBF arg0) {
    short ret = geoengine_corePINVOKE.IIPJ_sSerial(swigCPtr, IBF.getCPtr(arg0));
    return ret;
  }

  public virtual IPJ_TYPE eSourceType() {
    // The native integer is cast straight to IPJ_TYPE. A value with no matching member still casts
    // without error, and the same holds for the eProjType and eGetOrientationType casts.
    IPJ_TYPE ret = (IPJ_TYPE)geoengine_corePINVOKE.IIPJ_eSourceType(swigCPtr);
    return ret;
  }

  public virtual bool HasProjection() {
    bool ret = geoengine_corePINVOKE.IIPJ_HasProjection(swigCPtr);
    return ret;
  }

  public virtual void MakeWGS84() {
    geoengine_corePINVOKE.IIPJ_MakeWGS84(swigCPtr);
  }

  public virtual short sCopy(IIPJ arg0) {
    // Passes this object's pointer together with arg0's pointer to the native call. No new proxy
    // is created.
    short ret = geoengine_corePINVOKE.IIPJ_sCopy(swigCPtr, IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual IIPJ ipDup() {
    // Returns a separate native pointer wrapped in a new non-owning proxy, or null when the native
    // call returns zero.
    IntPtr cPtr = geoengine_corePINVOKE.IIPJ_ipDup(swigCPtr);
    IIPJ ret = (cPtr == IntPtr.Zero) ? null : new IIPJ(cPtr, false);
    return ret;
  }

  public virtual bool bCoordinateSystemsAreTheSame(IIPJ arg0) {
    bool ret = geoengine_corePINVOKE.IIPJ_bCoordinateSystemsAreTheSame(swigCPtr, IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual bool fCompare(IIPJ arg0) {
    // The one-argument forms of fCompare, fCompareExactly and fComparePCS bind to __SWIG_0, and
    // the forms with an extra int bind to __SWIG_1. The int is forwarded unchanged.
    bool ret = geoengine_corePINVOKE.IIPJ_fCompare__SWIG_0(swigCPtr, IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual bool fCompare(IIPJ arg0, int arg1) {
    bool ret = geoengine_corePINVOKE.IIPJ_fCompare__SWIG_1(swigCPtr, IIPJ.getCPtr(arg0), arg1);
    return ret;
  }

  public virtual bool fCompareExactly(IIPJ arg0) {
    bool ret = geoengine_corePINVOKE.IIPJ_fCompareExactly__SWIG_0(swigCPtr, IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual bool fCompareExactly(IIPJ arg0, int arg1) {
    bool ret = geoengine_corePINVOKE.IIPJ_fCompareExactly__SWIG_1(swigCPtr, IIPJ.getCPtr(arg0), arg1);
    return ret;
  }

  public virtual bool fComparePCS(IIPJ arg0) {
    bool ret = geoengine_corePINVOKE.IIPJ_fComparePCS__SWIG_0(swigCPtr, IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual bool fComparePCS(IIPJ arg0, int arg1) {
    bool ret = geoengine_corePINVOKE.IIPJ_fComparePCS__SWIG_1(swigCPtr, IIPJ.getCPtr(arg0), arg1);
    return ret;
  }

  public virtual bool fWarp() {
    bool ret = geoengine_corePINVOKE.IIPJ_fWarp(swigCPtr);
    return ret;
  }

  public virtual short sClearWarp() {
    short ret = geoengine_corePINVOKE.IIPJ_sClearWarp(swigCPtr);
    return ret;
  }

  public virtual bool fCompDtm(IIPJ arg0) {
    bool ret = geoengine_corePINVOKE.IIPJ_fCompDtm(swigCPtr, IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual uint ulGetCRC() {
    uint ret = geoengine_corePINVOKE.IIPJ_ulGetCRC(swigCPtr);
    return ret;
  }

  public virtual void GetGXF(ref UTF8RefString arg0, ref UTF8RefString arg1, ref UTF8RefString arg2, ref UTF8RefString arg3, ref UTF8RefString arg4, int arg5) {
    // Each UTF8RefString is passed by reference so native code can fill it. arg5 is forwarded as a
    // plain int.
    geoengine_corePINVOKE.IIPJ_GetGXF__SWIG_0(swigCPtr, ref arg0, ref arg1, ref arg2, ref arg3, ref arg4, arg5);
  }

  public virtual short sSetGXF(string arg0, string arg1, string arg2, string arg3, string arg4) {
    short ret = geoengine_corePINVOKE.IIPJ_sSetGXF(swigCPtr, arg0, arg1, arg2, arg3, arg4);
    return ret;
  }

  public virtual short sGetMICoordString(ref UTF8RefString arg0, int arg1, ref UTF8RefString arg2, int arg3) {
    short ret = geoengine_corePINVOKE.IIPJ_sGetMICoordString(swigCPtr, ref arg0, arg1, ref arg2, arg3);
    return ret;
  }

  public virtual short sScanMICoordString(string arg0, string arg1) {
    short ret = geoengine_corePINVOKE.IIPJ_sScanMICoordString(swigCPtr, arg0, arg1);
    // A pending native exception is rethrown here after the call, and the short result is then
    // lost.
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sScanESRI(string arg0) {
    short ret = geoengine_corePINVOKE.IIPJ_sScanESRI(swigCPtr, arg0);
    return ret;
  }

  public virtual short sGetESRI(ref UTF8RefString arg0, int arg1) {
    short ret = geoengine_corePINVOKE.IIPJ_sGetESRI__SWIG_0(swigCPtr, ref arg0, arg1);
    return ret;
  }

  public virtual string GetShortUnitName() {
      IntPtr raw_ret = geoengine_corePINVOKE.IIPJ_GetShortUnitName(swigCPtr);
      // The native function returns a BSTR that this side must release. It is copied into a
      // managed string first and freed with FreeBSTR afterwards, so the returned string stays
      // valid.
      string ret = Marshal.PtrToStringBSTR(raw_ret);
      Marshal.FreeBSTR(raw_ret); return ret;
    }

  public virtual string GetDescriptiveUnitName() {
      IntPtr raw_ret = geoengine_corePINVOKE.IIPJ_GetDescriptiveUnitName(swigCPtr);
      // Same copy-then-free order as GetShortUnitName.
      string ret = Marshal.PtrToStringBSTR(raw_ret);
      Marshal.FreeBSTR(raw_ret); return ret;
    }

  public virtual void GetUnits(SWIGTYPE_p_IPJ_UNITS Units) {
    geoengine_corePINVOKE.IIPJ_GetUnits(swigCPtr, SWIGTYPE_p_IPJ_UNITS.getCPtr(Units));
    // A void method can still fail this way: a pending native exception is rethrown after the call
    // returns.
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetUnits(SWIGTYPE_p_IPJ_UNITS arg0) {
    geoengine_corePINVOKE.IIPJ_SetUnits(swigCPtr, SWIGTYPE_p_IPJ_UNITS.getCPtr(arg0));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double dDistUnitScale(string arg0) {
    double ret = geoengine_corePINVOKE.IIPJ_dDistUnitScale(swigCPtr, arg0);
    return ret;
  }

  public virtual void GetDef(SWIGTYPE_p_IPJ_DEF arg0) {
    geoengine_corePINVOKE.IIPJ_GetDef(swigCPtr, SWIGTYPE_p_IPJ_DEF.getCPtr(arg0));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetDef(SWIGTYPE_p_IPJ_DEF arg0) {
    geoengine_corePINVOKE.IIPJ_SetDef(swigCPtr, SWIGTYPE_p_IPJ_DEF.getCPtr(arg0));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual short sGenDisplayText(ref UTF8RefString arg0, int arg1) {
    short ret = geoengine_corePINVOKE.IIPJ_sGenDisplayText(swigCPtr, ref arg0, arg1);
    return ret;
  }

  public virtual short sScanWMSCoordString(string arg0, GS_D2AREA arg1) {
    short ret = geoengine_corePINVOKE.IIPJ_sScanWMSCoordString(swigCPtr, arg0, GS_D2AREA.getCPtr(arg1));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IPJ_CS eProjType() {
    IPJ_CS ret = (IPJ_CS)geoengine_corePINVOKE.IIPJ_eProjType(swigCPtr);
    return ret;
  }

  public virtual short sCoordSysWizard(bool bEditable, int iMode, string strSourceLabel, string strSource, ref bool bReturnValue) {
    // bReturnValue is passed by reference so the native call can set it, while the short status is
    // returned separately and any pending native exception is rethrown first.
    short ret = geoengine_corePINVOKE.IIPJ_sCoordSysWizard(swigCPtr, bEditable, iMode, strSourceLabel, strSource, ref bReturnValue);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sGetESRI(ref string arg0) {
    // The managed-string overload binds to __SWIG_1 and needs no buffer size argument.
    short ret = geoengine_corePINVOKE.IIPJ_sGetESRI__SWIG_1(swigCPtr, ref arg0);
    return ret;
  }

  public virtual void GetGXF(ref string arg0, ref string arg1, ref string arg2, ref string arg3, ref string arg4) {
    geoengine_corePINVOKE.IIPJ_GetGXF__SWIG_1(swigCPtr, ref arg0, ref arg1, ref arg2, ref arg3, ref arg4);
  }

  public virtual short sMakeProjected(double minLat, double minLong, double maxLat, double maxLong) {
    short ret = geoengine_corePINVOKE.IIPJ_sMakeProjected(swigCPtr, minLat, minLong, maxLat, maxLong);
    return ret;
  }

  public virtual short sAddWarp(short wrapType, int nPoints, GS_D2POINT old1, GS_D2POINT new1, GS_D2POINT old2, GS_D2POINT new2) {
    // The four GS_D2POINT proxies are reduced to native pointers, and a null point reaches native
    // code as a zero pointer. nPoints and wrapType are forwarded unchanged.
    short ret = geoengine_corePINVOKE.IIPJ_sAddWarp(swigCPtr, wrapType, nPoints, GS_D2POINT.getCPtr(old1), GS_D2POINT.getCPtr(new1), GS_D2POINT.getCPtr(old2), GS_D2POINT.getCPtr(new2));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sAddWarp2(short wrapType, int nPoints, double[] oldX, double[] oldY, double[] newX, double[] newY) {
    // nPoints is forwarded separately from the four arrays and is not compared with their lengths
    // on this side.
    short ret = geoengine_corePINVOKE.IIPJ_sAddWarp2(swigCPtr, wrapType, nPoints, oldX, oldY, newX, newY);
    return ret;
  }

  public virtual void GetName(IPJ_NAME arg0, ref UTF8RefString arg1, int arg2) {
    // The IPJ_NAME value crosses as its integer. This UTF8RefString overload binds to __SWIG_0 and
    // the managed-string overload to __SWIG_1.
    geoengine_corePINVOKE.IIPJ_GetName__SWIG_0(swigCPtr, (int)arg0, ref arg1, arg2);
  }

  public virtual void GetName(IPJ_NAME arg0, ref string arg1) {
    geoengine_corePINVOKE.IIPJ_GetName__SWIG_1(swigCPtr, (int)arg0, ref arg1);
  }

  public virtual double dGetParm(IPJ_CSP arg0) {
    // The IPJ_CSP value selects the parameter and is passed as its integer value.
    double ret = geoengine_corePINVOKE.IIPJ_dGetParm(swigCPtr, (int)arg0);
    return ret;
  }

  public virtual bool bOrientation() {
    bool ret = geoengine_corePINVOKE.IIPJ_bOrientation(swigCPtr);
    return ret;
  }

  public virtual IPJ_ORIENT_TYPE eGetOrientationType() {
    IPJ_ORIENT_TYPE ret = (IPJ_ORIENT_TYPE)geoengine_corePINVOKE.IIPJ_eGetOrientationType(swigCPtr);
    return ret;
  }

  public virtual bool bEmpty() {
    bool ret = geoengine_corePINVOKE.IIPJ_bEmpty(swigCPtr);
    return ret;
  }

  public virtual short sGetOrientation(SWIGTYPE_p_IPJ_ORIENT arg0) {
    short ret = geoengine_corePINVOKE.IIPJ_sGetOrientation(swigCPtr, SWIGTYPE_p_IPJ_ORIENT.getCPtr(arg0));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sFlattenOrientation(GS_D2AREA arg0) {
    short ret = geoengine_corePINVOKE.IIPJ_sFlattenOrientation(swigCPtr, GS_D2AREA.getCPtr(arg0));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static short sGetLST(IntPtr arg0, IPJ_PARM_LST arg1, string arg2, ILST arg3) {
    // Static and instance-free. The first argument is a raw pointer passed as it is, the
    // IPJ_PARM_LST value crosses as an integer and the ILST proxy as its native pointer.
    short ret = geoengine_corePINVOKE.IIPJ_sGetLST(arg0, (int)arg1, arg2, ILST.getCPtr(arg3));
    return ret;
  }

  public virtual short sClearOrientation() {
    short ret = geoengine_corePINVOKE.IIPJ_sClearOrientation(swigCPtr);
    return ret;
  }

  public virtual short sOrientationTo2D(GS_D2AREA arg0) {
    short ret = geoengine_corePINVOKE.IIPJ_sOrientationTo2D(swigCPtr, GS_D2AREA.getCPtr(arg0));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short s2DToOrientation(GS_D2AREA arg0, GS_D2AREA arg1) {
    short ret = geoengine_corePINVOKE.IIPJ_s2DToOrientation(swigCPtr, GS_D2AREA.getCPtr(arg0), GS_D2AREA.getCPtr(arg1));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sImportGeoXML(string arg0) {
    short ret = geoengine_corePINVOKE.IIPJ_sImportGeoXML(swigCPtr, arg0);
    return ret;
  }

  public virtual short sExportGeoXML(string arg0) {
    short ret = geoengine_corePINVOKE.IIPJ_sExportGeoXML(swigCPtr, arg0);
    return ret;
  }

  public virtual short sExportFGDCXML(string arg0) {
    short ret = geoengine_corePINVOKE.IIPJ_sExportFGDCXML(swigCPtr, arg0);
    return ret;
  }

  public virtual short sExportISOXML(string arg0) {
    short ret = geoengine_corePINVOKE.IIPJ_sExportISOXML(swigCPtr, arg0);
    return ret;
  }

  public virtual short sImportGeoXMLStr(string arg0) {
    short ret = geoengine_corePINVOKE.IIPJ_sImportGeoXMLStr(swigCPtr, arg0);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sExportGeoXMLStr(ref string arg0) {
    // arg0 is passed by reference so the native call can replace the caller's string.
    short ret = geoengine_corePINVOKE.IIPJ_sExportGeoXMLStr(swigCPtr, ref arg0);
    return ret;
  }

  public virtual void GetUnitsAndScale(ref double units, ref UTF8RefString pcStr, int lSize) {
    // units and pcStr are both ref, so the native call can write into them. lSize is forwarded as
    // a plain int.
    geoengine_corePINVOKE.IIPJ_GetUnitsAndScale(swigCPtr, ref units, ref pcStr, lSize);
  }

  public virtual short sGetNorthAzimuth(double dX, double dY, ref double dAz) {
    // dAz is passed by reference so the native call can write the azimuth back. The short status
    // is returned separately.
    short ret = geoengine_corePINVOKE.IIPJ_sGetNorthAzimuth(swigCPtr, dX, dY, ref dAz);
    return ret;
  }

  // members the new generation's callers use
  public static IIPJ ipCreate(IntPtr hIPJ, bool bDestroy) {
    // Takes the handle as a raw IntPtr instead of the SWIGTYPE_p_H_IPJ proxy used by the other
    // two-argument ipCreate, and binds to __SWIG_3. The result is still non-owning.
    IntPtr cPtr = geoengine_corePINVOKE.IIPJ_ipCreate__SWIG_3(hIPJ, bDestroy);
    IIPJ ret = (cPtr == IntPtr.Zero) ? null : new IIPJ(cPtr, false);
    return ret;
  }

  public virtual void IGetESRI(ref string strESRI) {
    // strESRI is passed by reference so the native call can replace the caller's string. There is
    // no status result to check.
    geoengine_corePINVOKE.IIPJ_IGetESRI(swigCPtr, ref strESRI);
  }

  public virtual bool Is2DOrientedSystem() {
    bool ret = geoengine_corePINVOKE.IIPJ_Is2DOrientedSystem(swigCPtr);
    return ret;
  }

  public virtual short sConvert2DOrientedSystemTo2DSystem() {
    short ret = geoengine_corePINVOKE.IIPJ_sConvert2DOrientedSystemTo2DSystem(swigCPtr);
    return ret;
  }

  public virtual short sSet2DOrientedZOffset(double dOffset) {
    short ret = geoengine_corePINVOKE.IIPJ_sSet2DOrientedZOffset(swigCPtr, dOffset);
    return ret;
  }

  public virtual short sSet3DOrientation(double dXo, double dYo, double dZo, double dXr, double dYr, double dZr) {
    // The six-value overload binds to __SWIG_0. The nine-value overload adds dXs, dYs and dZs and
    // binds to __SWIG_1. Every value goes by value.
    short ret = geoengine_corePINVOKE.IIPJ_sSet3DOrientation__SWIG_0(swigCPtr, dXo, dYo, dZo, dXr, dYr, dZr);
    return ret;
  }

  public virtual short sSet3DOrientation(double dXo, double dYo, double dZo, double dXr, double dYr, double dZr, double dXs, double dYs, double dZs) {
    short ret = geoengine_corePINVOKE.IIPJ_sSet3DOrientation__SWIG_1(swigCPtr, dXo, dYo, dZo, dXr, dYr, dZr, dXs, dYs, dZs);
    return ret;
  }

  public virtual void GetOCS(IPJ_OCS ocs) {
    // ocs is reduced to its native pointer. Unlike GetDef and GetUnits, this method checks no
    // pending native exception afterwards.
    geoengine_corePINVOKE.IIPJ_GetOCS(swigCPtr, IPJ_OCS.getCPtr(ocs));
  }

  public virtual void GetOCSAsString(ref string strOCS) {
    // strOCS is passed by reference so the native call can replace the caller's string.
    geoengine_corePINVOKE.IIPJ_GetOCSAsString(swigCPtr, ref strOCS);
  }
}

}
