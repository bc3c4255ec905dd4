/*
 * Managed proxy over a native handle with two kinds of members. Static members take a raw IntPtr,
 * file path strings or value proxies and need no instance. Instance members forward swigCPtr as
 * the first argument to the matching geoengine_corePINVOKE entry point. Results come back
 * unchanged, mostly as short values. Members that return other native objects wrap the pointer in
 * a proxy built with ownership false, or return null for a zero pointer. Enum arguments are cast
 * to int on the way out, and several members, chiefly those taking point or volume proxies,
 * rethrow an exception the native side left pending.
 */
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class IVOX : IDisposable {
  /// <summary>
  /// Native pointer held with this proxy as the wrapper object, so the proxy stays reachable during
  /// each call that passes it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag consulted only by Dispose. Both factories set it to false.
  /// </summary>
  protected bool  swigCMemOwn;

  public IVOX(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IVOX obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Same rules as the IVA proxy: the instance is locked while the handle is cleared. An owning
  /// instance throws MethodAccessException on its first call, with the handle still set, and is
  /// cleared on the second. A non-owning instance just zeroes the handle and frees nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The two factories build from a string or from an IBF plus a flag. A zero native pointer gives
  /// null; otherwise the result is a non-owning proxy, so Destroy is the only release call this
  /// class offers.
  /// </summary>
  public static IVOX ipCreate(string arg0) {
    IntPtr cPtr = geoengine_corePINVOKE.IVOX_ipCreate__SWIG_0(arg0);
    IVOX ret = (cPtr == IntPtr.Zero) ? null : new IVOX(cPtr, false);
    return ret;
  }

  public static IVOX ipCreate(IBF arg0, bool arg1) {
    IntPtr cPtr = geoengine_corePINVOKE.IVOX_ipCreate__SWIG_1(IBF.getCPtr(arg0), arg1);
    IVOX ret = (cPtr == IntPtr.Zero) ? null : new IVOX(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Static and instance-free: arg0 is a raw pointer, and all thirty-one arguments go forward in
  /// order. The H_IPJ, H_META and four H_VV proxies are converted with their own getCPtr helpers.
  /// No pending-exception check follows.
  /// </summary>
  public static short sGrid(IntPtr arg0, string arg1, string arg2, string arg3, double arg4, string arg5, int arg6, double arg7, double arg8, int arg9, int arg10, int arg11, double arg12, double arg13, double arg14, double arg15, double arg16, int arg17, SWIGTYPE_p_H_IPJ arg18, SWIGTYPE_p_H_META arg19, SWIGTYPE_p_H_VV arg20, SWIGTYPE_p_H_VV arg21, SWIGTYPE_p_H_VV arg22, SWIGTYPE_p_H_VV arg23, double arg24, double arg25, double arg26, double arg27, double arg28, int arg29, double arg30) {
    short ret = geoengine_corePINVOKE.IVOX_sGrid(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15, arg16, arg17, SWIGTYPE_p_H_IPJ.getCPtr(arg18), SWIGTYPE_p_H_META.getCPtr(arg19), SWIGTYPE_p_H_VV.getCPtr(arg20), SWIGTYPE_p_H_VV.getCPtr(arg21), SWIGTYPE_p_H_VV.getCPtr(arg22), SWIGTYPE_p_H_VV.getCPtr(arg23), arg24, arg25, arg26, arg27, arg28, arg29, arg30);
    return ret;
  }

  public static short sNearestNeighbourGrid(IntPtr arg0, string arg1, double arg2, string arg3, double arg4, int arg5, SWIGTYPE_p_H_IPJ arg6, SWIGTYPE_p_H_META arg7, SWIGTYPE_p_H_VV arg8, SWIGTYPE_p_H_VV arg9, SWIGTYPE_p_H_VV arg10, SWIGTYPE_p_H_VV arg11) {
    short ret = geoengine_corePINVOKE.IVOX_sNearestNeighbourGrid(arg0, arg1, arg2, arg3, arg4, arg5, SWIGTYPE_p_H_IPJ.getCPtr(arg6), SWIGTYPE_p_H_META.getCPtr(arg7), SWIGTYPE_p_H_VV.getCPtr(arg8), SWIGTYPE_p_H_VV.getCPtr(arg9), SWIGTYPE_p_H_VV.getCPtr(arg10), SWIGTYPE_p_H_VV.getCPtr(arg11));
    return ret;
  }

  /// <summary>
  /// Returns nothing; the result comes back only through arg1 by ref. Unlike sGetVolume, no
  /// pending-exception check follows, even though a volume proxy is passed.
  /// </summary>
  public static void ComputeCellSize(GS_D3VOLUME arg0, ref double arg1) {
    geoengine_corePINVOKE.IVOX_ComputeCellSize(GS_D3VOLUME.getCPtr(arg0), ref arg1);
  }

  /// <summary>
  /// Four static sGenerate overloads map to SWIG_0 through SWIG_3, and three instance overloads
  /// further down map to SWIG_4 through SWIG_6. The compiler picks one from the argument list
  /// alone.
  /// </summary>
  public static short sGenerate(IntPtr arg0, string arg1, SWIGTYPE_p_H_DB arg2, int arg3) {
    short ret = geoengine_corePINVOKE.IVOX_sGenerate__SWIG_0(arg0, arg1, SWIGTYPE_p_H_DB.getCPtr(arg2), arg3);
    return ret;
  }

  public static short sListProperties(IntPtr arg0, string arg1, SWIGTYPE_p_H_LST arg2) {
    short ret = geoengine_corePINVOKE.IVOX_sListProperties(arg0, arg1, SWIGTYPE_p_H_LST.getCPtr(arg2));
    return ret;
  }

  /// <summary>
  /// arg5 is cast to int, so NORMAL sends 0 and INVERTED sends 1. bZFirst goes as a plain bool.
  /// </summary>
  public static short sGenerate(IntPtr arg0, string arg1, string arg2, string arg3, SWIGTYPE_p_H_IPJ arg4, IVOX.VOX_GOCAD_ORIENTATION arg5, bool bZFirst) {
    short ret = geoengine_corePINVOKE.IVOX_sGenerate__SWIG_1(arg0, arg1, arg2, arg3, SWIGTYPE_p_H_IPJ.getCPtr(arg4), (int)arg5, bZFirst);
    return ret;
  }

  /// <summary>
  /// Works only from the two path strings and six int bounds; no proxy handle is involved.
  /// </summary>
  public static short sSubset(string arg0, string arg1, int arg2, int arg3, int arg4, int arg5, int arg6, int arg7) {
    short ret = geoengine_corePINVOKE.IVOX_sSubset(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
    return ret;
  }

  public static short sGenerate(IntPtr arg0, string arg1, string arg2, string arg3, double arg4, SWIGTYPE_p_H_IPJ arg5) {
    short ret = geoengine_corePINVOKE.IVOX_sGenerate__SWIG_2(arg0, arg1, arg2, arg3, arg4, SWIGTYPE_p_H_IPJ.getCPtr(arg5));
    return ret;
  }

  public static short sGenerate(IntPtr arg0, string arg1, SWIGTYPE_p_H_RA arg2, short arg3, SWIGTYPE_p_H_IPJ arg4) {
    short ret = geoengine_corePINVOKE.IVOX_sGenerate__SWIG_3(arg0, arg1, SWIGTYPE_p_H_RA.getCPtr(arg2), arg3, SWIGTYPE_p_H_IPJ.getCPtr(arg4));
    return ret;
  }

  /// <summary>
  /// The three sMath overloads add interpolation and then dataTypeOveride, each going to its own
  /// entry point (SWIG_0, SWIG_1, SWIG_2). The shortest form therefore reaches a different native
  /// entry than an explicit VOX_MATH_INTERPOLATION_DEFAULT does.
  /// </summary>
  public static short sMath(ILST arg0, string equation, string masterVoxelPath, string masterVoxelVar, string outputVoxelPath, string outputVoxelVar) {
    short ret = geoengine_corePINVOKE.IVOX_sMath__SWIG_0(ILST.getCPtr(arg0), equation, masterVoxelPath, masterVoxelVar, outputVoxelPath, outputVoxelVar);
    return ret;
  }

  public static short sMath(ILST arg0, string equation, string masterVoxelPath, string masterVoxelVar, string outputVoxelPath, string outputVoxelVar, IVOX.VOX_MATH_INTERPOLATION interpolation) {
    short ret = geoengine_corePINVOKE.IVOX_sMath__SWIG_1(ILST.getCPtr(arg0), equation, masterVoxelPath, masterVoxelVar, outputVoxelPath, outputVoxelVar, (int)interpolation);
    return ret;
  }

  public static short sMath(ILST arg0, string equation, string masterVoxelPath, string masterVoxelVar, string outputVoxelPath, string outputVoxelVar, IVOX.VOX_MATH_INTERPOLATION interpolation, short dataTypeOveride) {
    short ret = geoengine_corePINVOKE.IVOX_sMath__SWIG_2(ILST.getCPtr(arg0), equation, masterVoxelPath, masterVoxelVar, outputVoxelPath, outputVoxelVar, (int)interpolation, dataTypeOveride);
    return ret;
  }

  public static short sMathDirect(ILST arg0, string equation, string masterVoxelPath, string masterVoxelVar, string outputVoxelPath, string outputVoxelVar, IVOX.VOX_MATH_INTERPOLATION interpolation, short[] dataTypeOveride) {
    // Same shape as the longest sMath, except that dataTypeOveride is a short array marshalled to
    // native code and the call goes to IVOX_sMathDirect.
    short ret = geoengine_corePINVOKE.IVOX_sMathDirect(ILST.getCPtr(arg0), equation, masterVoxelPath, masterVoxelVar, outputVoxelPath, outputVoxelVar, (int)interpolation, dataTypeOveride);
    return ret;
  }

  /// <summary>
  /// Static form taking a raw handle in arg0. The instance sCalcStats further down sends swigCPtr
  /// instead.
  /// </summary>
  public static short sCalcStats(IntPtr arg0, SWIGTYPE_p_H_ST arg1) {
    short ret = geoengine_corePINVOKE.IVOX_sCalcStats__SWIG_0(arg0, SWIGTYPE_p_H_ST.getCPtr(arg1));
    return ret;
  }

  /// <summary>
  /// min and max are ref, so their current values go in and the native results come back in the
  /// same variables.
  /// </summary>
  public static short sGetRange(IntPtr arg0, ref double min, ref double max) {
    short ret = geoengine_corePINVOKE.IVOX_sGetRange__SWIG_0(arg0, ref min, ref max);
    return ret;
  }

  public virtual int lNumValidItems() {
    int ret = geoengine_corePINVOKE.IVOX_lNumValidItems(swigCPtr);
    return ret;
  }

  public virtual bool bInverted() {
    bool ret = geoengine_corePINVOKE.IVOX_bInverted(swigCPtr);
    return ret;
  }

  public virtual void Destroy() {
    // The only IVOX member that reaches a native destroy entry point. swigCPtr is left as it is,
    // so later members still forward the same pointer.
    geoengine_corePINVOKE.IVOX_Destroy(swigCPtr);
  }

  public virtual short sCopyToPG(IPG arg0) {
    short ret = geoengine_corePINVOKE.IVOX_sCopyToPG(swigCPtr, IPG.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// Both PG factories wrap the returned pointer with ownership false or return null when it is
  /// zero. The no-argument and int forms go to separate entry points, SWIG_0 and SWIG_1.
  /// </summary>
  public virtual IPG ipCreatePG() {
    IntPtr cPtr = geoengine_corePINVOKE.IVOX_ipCreatePG__SWIG_0(swigCPtr);
    IPG ret = (cPtr == IntPtr.Zero) ? null : new IPG(cPtr, false);
    return ret;
  }

  public virtual IPG ipCreatePG(int arg0) {
    IntPtr cPtr = geoengine_corePINVOKE.IVOX_ipCreatePG__SWIG_1(swigCPtr, arg0);
    IPG ret = (cPtr == IntPtr.Zero) ? null : new IPG(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Returns the raw pointer without wrapping it, so a zero result comes back as IntPtr.Zero and
  /// not as null.
  /// </summary>
  public virtual IntPtr ipGetAP() {
    IntPtr ret = geoengine_corePINVOKE.IVOX_ipGetAP(swigCPtr);
    return ret;
  }

  /// <summary>
  /// ipLockPG and ReleasePG both take a raw IntPtr. Nothing in this class records which locks are
  /// outstanding, so pairing each lock with a release is up to the caller.
  /// </summary>
  public virtual IPG ipLockPG(IntPtr arg0) {
    IntPtr cPtr = geoengine_corePINVOKE.IVOX_ipLockPG(swigCPtr, arg0);
    IPG ret = (cPtr == IntPtr.Zero) ? null : new IPG(cPtr, false);
    return ret;
  }

  /// <summary>
  /// From here through ipTPAT, each accessor builds its result with ownership false, or returns
  /// null for a zero pointer.
  /// </summary>
  public virtual SWIGTYPE_p_H_META ipMETA() {
    IntPtr cPtr = geoengine_corePINVOKE.IVOX_ipMETA(swigCPtr);
    SWIGTYPE_p_H_META ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_H_META(cPtr, false);
    return ret;
  }

  public virtual SWIGTYPE_p_H_ST ipST() {
    IntPtr cPtr = geoengine_corePINVOKE.IVOX_ipST(swigCPtr);
    SWIGTYPE_p_H_ST ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_H_ST(cPtr, false);
    return ret;
  }

  public virtual SWIGTYPE_p_IVOXS ipVOXS() {
    IntPtr cPtr = geoengine_corePINVOKE.IVOX_ipVOXS(swigCPtr);
    SWIGTYPE_p_IVOXS ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_IVOXS(cPtr, false);
    return ret;
  }

  public virtual IIPJ ipIPJ() {
    IntPtr cPtr = geoengine_corePINVOKE.IVOX_ipIPJ(swigCPtr);
    IIPJ ret = (cPtr == IntPtr.Zero) ? null : new IIPJ(cPtr, false);
    return ret;
  }

  public virtual ITPAT ipTPAT() {
    IntPtr cPtr = geoengine_corePINVOKE.IVOX_ipTPAT(swigCPtr);
    ITPAT ret = (cPtr == IntPtr.Zero) ? null : new ITPAT(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Converting the native return into a string happens inside geoengine_corePINVOKE; this member
  /// only passes the result on.
  /// </summary>
  public virtual string pcName() {
    string ret = geoengine_corePINVOKE.IVOX_pcName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// arg0 picks the axis. VOX_INFO_X, VOX_X and VOXX all send 0.
  /// </summary>
  public virtual double[] pGetCellSizes(IVOX.VOX_INFO arg0) {
    double[] ret = geoengine_corePINVOKE.IVOX_pGetCellSizes(swigCPtr, (int)arg0);
    return ret;
  }

  /// <summary>
  /// arg1 is a caller-supplied array handed straight to native code, and its length is not checked
  /// here.
  /// </summary>
  public virtual short sGetCellSize(IVOX.VOX_INFO arg0, double[] arg1) {
    short ret = geoengine_corePINVOKE.IVOX_sGetCellSize(swigCPtr, (int)arg0, arg1);
    return ret;
  }

  public virtual short sRescaleCellSizes(double arg0) {
    short ret = geoengine_corePINVOKE.IVOX_sRescaleCellSizes(swigCPtr, arg0);
    return ret;
  }

  public virtual void ReleasePG(IntPtr arg0) {
    geoengine_corePINVOKE.IVOX_ReleasePG(swigCPtr, arg0);
  }

  public virtual short sCalcStats(SWIGTYPE_p_H_ST arg0) {
    short ret = geoengine_corePINVOKE.IVOX_sCalcStats__SWIG_1(swigCPtr, SWIGTYPE_p_H_ST.getCPtr(arg0));
    return ret;
  }

  public virtual short sGetRange(ref double arg0, ref double arg1) {
    short ret = geoengine_corePINVOKE.IVOX_sGetRange__SWIG_1(swigCPtr, ref arg0, ref arg1);
    return ret;
  }

  public virtual short sDecimate(string arg0) {
    short ret = geoengine_corePINVOKE.IVOX_sDecimate(swigCPtr, arg0);
    return ret;
  }

  public virtual short sDumpIMG(string arg0) {
    short ret = geoengine_corePINVOKE.IVOX_sDumpIMG(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// arg1 orders the axes using VOX_3D_DIR values 0 to 5; for example, VOX_3D_DIR_ZXY sends 4.
  /// </summary>
  public virtual short sExportGeo3D(string arg0, IVOX.VOX_3D_DIR arg1) {
    short ret = geoengine_corePINVOKE.IVOX_sExportGeo3D(swigCPtr, arg0, (int)arg1);
    return ret;
  }

  /// <summary>
  /// arg1 is cast to int, so VOX_DIR_XY sends 0, XZ sends 1 and YZ sends 2. The remaining ints,
  /// double and bool go as given.
  /// </summary>
  public virtual short sExportToGrids(string arg0, IVOX.VOX_DIR arg1, int arg2, int arg3, int arg4, double arg5, bool arg6) {
    short ret = geoengine_corePINVOKE.IVOX_sExportToGrids(swigCPtr, arg0, (int)arg1, arg2, arg3, arg4, arg5, arg6);
    return ret;
  }

  public virtual short sExportXML(string arg0) {
    short ret = geoengine_corePINVOKE.IVOX_sExportXML(swigCPtr, arg0);
    return ret;
  }

  public virtual short sExportXYZDB(SWIGTYPE_p_H_DB arg0, string arg1, IVOX.VOX_3D_DIR arg2, bool arg3, bool arg4, bool arg5, bool arg6) {
    short ret = geoengine_corePINVOKE.IVOX_sExportXYZDB(swigCPtr, SWIGTYPE_p_H_DB.getCPtr(arg0), arg1, (int)arg2, arg3, arg4, arg5, arg6);
    return ret;
  }

  public virtual short sExportXYZWA(string arg0, IVOX.VOX_3D_DIR arg1, bool arg2, bool arg3, bool arg4, bool arg5) {
    short ret = geoengine_corePINVOKE.IVOX_sExportXYZWA(swigCPtr, arg0, (int)arg1, arg2, arg3, arg4, arg5);
    return ret;
  }

  /// <summary>
  /// arg1 is a raw pointer forwarded as given. arg5 is a native function-pointer proxy converted
  /// through its own getCPtr.
  /// </summary>
  public virtual short sExtract(bool arg0, IntPtr arg1, int arg2, SWIGTYPE_p_SMPStart arg3, SWIGTYPE_p_SMPEnd arg4, SWIGTYPE_p_f_p_void_p_void_p_q_const__VOX_EXTRACT_JIG__short arg5) {
    short ret = geoengine_corePINVOKE.IVOX_sExtract(swigCPtr, arg0, arg1, arg2, SWIGTYPE_p_SMPStart.getCPtr(arg3), SWIGTYPE_p_SMPEnd.getCPtr(arg4), SWIGTYPE_p_f_p_void_p_void_p_q_const__VOX_EXTRACT_JIG__short.getCPtr(arg5));
    return ret;
  }

  /// <summary>
  /// The three instance overloads differ only in their trailing clip arguments: clip volume plus
  /// rotated info (SWIG_4), clip volume only (SWIG_5), or neither (SWIG_6). None of them checks for
  /// a pending exception.
  /// </summary>
  public virtual short sGenerate(IBF arg0, int arg1, double arg2, double arg3, bool arg4, int arg5, byte[] arg6, GS_D3VOLUME pClipVolume, RotatedClipInfo pRotatedClipInfo) {
    short ret = geoengine_corePINVOKE.IVOX_sGenerate__SWIG_4(swigCPtr, IBF.getCPtr(arg0), arg1, arg2, arg3, arg4, arg5, arg6, GS_D3VOLUME.getCPtr(pClipVolume), RotatedClipInfo.getCPtr(pRotatedClipInfo));
    return ret;
  }

  public virtual short sGenerate(IBF arg0, int arg1, double arg2, double arg3, bool arg4, int arg5, byte[] arg6, GS_D3VOLUME pClipVolume) {
    short ret = geoengine_corePINVOKE.IVOX_sGenerate__SWIG_5(swigCPtr, IBF.getCPtr(arg0), arg1, arg2, arg3, arg4, arg5, arg6, GS_D3VOLUME.getCPtr(pClipVolume));
    return ret;
  }

  public virtual short sGenerate(IBF arg0, int arg1, double arg2, double arg3, bool arg4, int arg5, byte[] arg6) {
    short ret = geoengine_corePINVOKE.IVOX_sGenerate__SWIG_6(swigCPtr, IBF.getCPtr(arg0), arg1, arg2, arg3, arg4, arg5, arg6);
    return ret;
  }

  public virtual short sGetCellSizes(ref double arg0, ref double arg1, ref double arg2) {
    short ret = geoengine_corePINVOKE.IVOX_sGetCellSizes(swigCPtr, ref arg0, ref arg1, ref arg2);
    return ret;
  }

  public virtual short sGetGeometry(VOX_GEOMETRY arg0) {
    short ret = geoengine_corePINVOKE.IVOX_sGetGeometry(swigCPtr, VOX_GEOMETRY.getCPtr(arg0));
    // A pending native exception is thrown here, so ret is returned only when the call ended
    // without one.
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sGetGridSectionCellSizes(double arg0, ref double arg1, ref double arg2) {
    short ret = geoengine_corePINVOKE.IVOX_sGetGridSectionCellSizes(swigCPtr, arg0, ref arg1, ref arg2);
    return ret;
  }

  /// <summary>
  /// arg1 to arg3 are arrays passed straight through alongside the point proxy. sSetInfo further
  /// down takes the same shape of arguments and makes the same pending check.
  /// </summary>
  public virtual short sGetInfo(GS_D3POINT arg0, double[] arg1, double[] arg2, double[] arg3) {
    short ret = geoengine_corePINVOKE.IVOX_sGetInfo(swigCPtr, GS_D3POINT.getCPtr(arg0), arg1, arg2, arg3);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sGetLocations(double[] arg0, double[] arg1, double[] arg2) {
    short ret = geoengine_corePINVOKE.IVOX_sGetLocations(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual short sGetMinCellSizes(ref double arg0, ref double arg1, ref double arg2) {
    short ret = geoengine_corePINVOKE.IVOX_sGetMinCellSizes(swigCPtr, ref arg0, ref arg1, ref arg2);
    return ret;
  }

  public virtual short sGetOrigin(GS_D3POINT arg0) {
    short ret = geoengine_corePINVOKE.IVOX_sGetOrigin(swigCPtr, GS_D3POINT.getCPtr(arg0));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three sizes come back through ref ints, and their starting values are sent in as well.
  /// </summary>
  public virtual short sGetSize(ref int arg0, ref int arg1, ref int arg2) {
    short ret = geoengine_corePINVOKE.IVOX_sGetSize(swigCPtr, ref arg0, ref arg1, ref arg2);
    return ret;
  }

  public virtual short sGetVolume(GS_D3VOLUME arg0) {
    short ret = geoengine_corePINVOKE.IVOX_sGetVolume(swigCPtr, GS_D3VOLUME.getCPtr(arg0));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sGetVolumeVectors(GS_D3POINT arg0, GS_D3POINT arg1, GS_D3POINT arg2, GS_D3POINT arg3) {
    short ret = geoengine_corePINVOKE.IVOX_sGetVolumeVectors(swigCPtr, GS_D3POINT.getCPtr(arg0), GS_D3POINT.getCPtr(arg1), GS_D3POINT.getCPtr(arg2), GS_D3POINT.getCPtr(arg3));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sGetGOCADVolumeVectors(GS_D3POINT arg0, GS_D3POINT arg1, GS_D3POINT arg2, GS_D3POINT arg3) {
    short ret = geoengine_corePINVOKE.IVOX_sGetGOCADVolumeVectors(swigCPtr, GS_D3POINT.getCPtr(arg0), GS_D3POINT.getCPtr(arg1), GS_D3POINT.getCPtr(arg2), GS_D3POINT.getCPtr(arg3));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing. Its text comes back through the ref UTF8RefString, and arg0 picks the axis as
  /// in pGetCellSizes.
  /// </summary>
  public virtual void GetCellSizeString(IVOX.VOX_INFO arg0, ref UTF8RefString arg1, int arg2, double arg3) {
    geoengine_corePINVOKE.IVOX_GetCellSizeString(swigCPtr, (int)arg0, ref arg1, arg2, arg3);
  }

  public virtual short sSetCellSizeString(IVOX.VOX_INFO arg0, string arg1, bool arg2) {
    short ret = geoengine_corePINVOKE.IVOX_sSetCellSizeString(swigCPtr, (int)arg0, arg1, arg2);
    return ret;
  }

  public virtual short sSample(SWIGTYPE_p_H_PG arg0, SWIGTYPE_p_H_VV arg1, SWIGTYPE_p_H_VV arg2, SWIGTYPE_p_H_VV arg3, SWIGTYPE_p_H_VV arg4) {
    short ret = geoengine_corePINVOKE.IVOX_sSample(swigCPtr, SWIGTYPE_p_H_PG.getCPtr(arg0), SWIGTYPE_p_H_VV.getCPtr(arg1), SWIGTYPE_p_H_VV.getCPtr(arg2), SWIGTYPE_p_H_VV.getCPtr(arg3), SWIGTYPE_p_H_VV.getCPtr(arg4));
    return ret;
  }

  public virtual short sSetInfo(GS_D3POINT arg0, double[] arg1, double[] arg2, double[] arg3) {
    short ret = geoengine_corePINVOKE.IVOX_sSetInfo(swigCPtr, GS_D3POINT.getCPtr(arg0), arg1, arg2, arg3);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// arg0 picks the plane from VOX_DIR, and arg4 is a byte array passed as it is.
  /// </summary>
  public virtual short sSlice(IVOX.VOX_DIR arg0, int arg1, GS_L2POINT arg2, GS_L2POINT arg3, byte[] arg4) {
    short ret = geoengine_corePINVOKE.IVOX_sSlice(swigCPtr, (int)arg0, arg1, GS_L2POINT.getCPtr(arg2), GS_L2POINT.getCPtr(arg3), arg4);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three sSliceIPJ overloads take the target as a path string or an H_PG handle, and the
  /// point as 2D or 3D. Each goes to its own entry point, SWIG_0 to SWIG_2.
  /// </summary>
  public virtual short sSliceIPJ(string arg0, SWIGTYPE_p_H_IPJ arg1, bool arg2, GS_D2POINT arg3, double arg4, double arg5, int arg6, int arg7) {
    short ret = geoengine_corePINVOKE.IVOX_sSliceIPJ__SWIG_0(swigCPtr, arg0, SWIGTYPE_p_H_IPJ.getCPtr(arg1), arg2, GS_D2POINT.getCPtr(arg3), arg4, arg5, arg6, arg7);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sSliceIPJ(SWIGTYPE_p_H_PG arg0, SWIGTYPE_p_H_IPJ arg1, bool arg2, GS_D2POINT arg3, double arg4, double arg5, int arg6, int arg7) {
    short ret = geoengine_corePINVOKE.IVOX_sSliceIPJ__SWIG_1(swigCPtr, SWIGTYPE_p_H_PG.getCPtr(arg0), SWIGTYPE_p_H_IPJ.getCPtr(arg1), arg2, GS_D2POINT.getCPtr(arg3), arg4, arg5, arg6, arg7);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sSliceIPJ(SWIGTYPE_p_H_PG arg0, SWIGTYPE_p_H_IPJ arg1, bool arg2, GS_D3POINT arg3, double arg4, double arg5, int arg6, int arg7) {
    short ret = geoengine_corePINVOKE.IVOX_sSliceIPJ__SWIG_2(swigCPtr, SWIGTYPE_p_H_PG.getCPtr(arg0), SWIGTYPE_p_H_IPJ.getCPtr(arg1), arg2, GS_D3POINT.getCPtr(arg3), arg4, arg5, arg6, arg7);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SWIGTYPE_p_H_PG hResamplePG(SWIGTYPE_p_H_IPJ hIPJ, GS_D3POINT Origin, double dCellSizeX, double dCellSizeY, double dCellSizeZ, int lSizeX, int lSizeY, int lSizeZ, double dMinZ, double dMaxZ, bool bInterpolate) {
    IntPtr cPtr = geoengine_corePINVOKE.IVOX_hResamplePG(swigCPtr, SWIGTYPE_p_H_IPJ.getCPtr(hIPJ), GS_D3POINT.getCPtr(Origin), dCellSizeX, dCellSizeY, dCellSizeZ, lSizeX, lSizeY, lSizeZ, dMinZ, dMaxZ, bInterpolate);
    // The result is wrapped before the pending check. If an exception is pending, the wrapper is
    // dropped and the exception is thrown; otherwise null means the native call returned a zero
    // pointer.
    SWIGTYPE_p_H_PG ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_H_PG(cPtr, false);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sSampleCDI(SWIGTYPE_p_H_DB arg0, int arg1, int arg2, int arg3, int arg4, bool arg5, int arg6, bool arg7, string arg8) {
    short ret = geoengine_corePINVOKE.IVOX_sSampleCDI(swigCPtr, SWIGTYPE_p_H_DB.getCPtr(arg0), arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
    return ret;
  }

  /// <summary>
  /// sUpdate, sSync and sGenerateCache send only the handle and return the native short unchanged.
  /// </summary>
  public virtual short sUpdate() {
    short ret = geoengine_corePINVOKE.IVOX_sUpdate(swigCPtr);
    return ret;
  }

  public virtual short sSync() {
    short ret = geoengine_corePINVOKE.IVOX_sSync(swigCPtr);
    return ret;
  }

  public virtual short sGenerateCache() {
    short ret = geoengine_corePINVOKE.IVOX_sGenerateCache(swigCPtr);
    return ret;
  }

  /// <summary>
  /// sGetLimits takes an integer volume proxy (GS_L3VOLUME) and sGetLimitsXYZ a double one
  /// (GS_D3VOLUME). Both rethrow a pending native exception.
  /// </summary>
  public virtual short sGetLimits(GS_L3VOLUME arg0) {
    short ret = geoengine_corePINVOKE.IVOX_sGetLimits(swigCPtr, GS_L3VOLUME.getCPtr(arg0));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sGetLimitsXYZ(GS_D3VOLUME arg0) {
    short ret = geoengine_corePINVOKE.IVOX_sGetLimitsXYZ(swigCPtr, GS_D3VOLUME.getCPtr(arg0));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// sSetThematic and sGetThematic take an H_TPAT handle, unlike ipTPAT above, which returns an
  /// ITPAT proxy.
  /// </summary>
  public virtual short sSetThematic(SWIGTYPE_p_H_TPAT arg0) {
    short ret = geoengine_corePINVOKE.IVOX_sSetThematic(swigCPtr, SWIGTYPE_p_H_TPAT.getCPtr(arg0));
    return ret;
  }

  public virtual short sGetThematic(SWIGTYPE_p_H_TPAT arg0) {
    short ret = geoengine_corePINVOKE.IVOX_sGetThematic(swigCPtr, SWIGTYPE_p_H_TPAT.getCPtr(arg0));
    return ret;
  }

  public virtual bool bIsThematic() {
    bool ret = geoengine_corePINVOKE.IVOX_bIsThematic(swigCPtr);
    return ret;
  }

  public virtual short sThematicZON(string arg0) {
    short ret = geoengine_corePINVOKE.IVOX_sThematicZON(swigCPtr, arg0);
    return ret;
  }

  public virtual short sCalcThematicStats(SWIGTYPE_p_H_VV arg0) {
    short ret = geoengine_corePINVOKE.IVOX_sCalcThematicStats(swigCPtr, SWIGTYPE_p_H_VV.getCPtr(arg0));
    return ret;
  }

  public virtual short sComputeThematicInfo(IVV arg0, IVV arg1) {
    short ret = geoengine_corePINVOKE.IVOX_sComputeThematicInfo(swigCPtr, IVV.getCPtr(arg0), IVV.getCPtr(arg1));
    return ret;
  }

  /// <summary>
  /// Static helpers that need no instance. One overload passes cell sizes as three arrays, the
  /// other as a single point, and both rethrow a pending native exception after the call.
  /// </summary>
  public static void GetVolume(GS_D3POINT arg0, GS_L3POINT arg1, double[] arg2, double[] arg3, double[] arg4, GS_D3VOLUME arg5) {
    geoengine_corePINVOKE.IVOX_GetVolume__SWIG_0(GS_D3POINT.getCPtr(arg0), GS_L3POINT.getCPtr(arg1), arg2, arg3, arg4, GS_D3VOLUME.getCPtr(arg5));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void GetVolume(GS_D3POINT arg0, GS_L3POINT arg1, GS_D3POINT arg2, GS_D3VOLUME arg3) {
    geoengine_corePINVOKE.IVOX_GetVolume__SWIG_1(GS_D3POINT.getCPtr(arg0), GS_L3POINT.getCPtr(arg1), GS_D3POINT.getCPtr(arg2), GS_D3VOLUME.getCPtr(arg3));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, with an IIPJ proxy and two volume proxies. It rethrows a pending native exception
  /// before returning ret.
  /// </summary>
  public static short sGetTrueExtents(IIPJ arg0, GS_D3VOLUME arg1, GS_D3VOLUME arg2) {
    short ret = geoengine_corePINVOKE.IVOX_sGetTrueExtents(IIPJ.getCPtr(arg0), GS_D3VOLUME.getCPtr(arg1), GS_D3VOLUME.getCPtr(arg2));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sClipToPolygon(IPPLY ipPPLY, string pcOutputVoxelFile, bool bClipDummies) {
    short ret = geoengine_corePINVOKE.IVOX_sClipToPolygon(swigCPtr, IPPLY.getCPtr(ipPPLY), pcOutputVoxelFile, bClipDummies);
    return ret;
  }

  public virtual short sWindowPPLY(SWIGTYPE_p_H_PPLY hPPLY, short sMask, double dMinZ, double dMaxZ, string pcOutputVoxelFile, bool bClipDummies) {
    short ret = geoengine_corePINVOKE.IVOX_sWindowPPLY(swigCPtr, SWIGTYPE_p_H_PPLY.getCPtr(hPPLY), sMask, dMinZ, dMaxZ, pcOutputVoxelFile, bClipDummies);
    return ret;
  }

  /// <summary>
  /// This sWindowXYZ takes one dummy-clip flag. The overload further down takes separate horizontal
  /// and vertical flags and goes to IVOX_sWindowXYZ__SWIG_1.
  /// </summary>
  public virtual short sWindowXYZ(double dMinX, double dMinY, double dMinZ, double dMaxX, double dMaxY, double dMaxZ, string pcOutputVoxelFile, bool bClipDummies) {
    short ret = geoengine_corePINVOKE.IVOX_sWindowXYZ(swigCPtr, dMinX, dMinY, dMinZ, dMaxX, dMaxY, dMaxZ, pcOutputVoxelFile, bClipDummies);
    return ret;
  }

  public virtual short sSubsetToRealExtents(string pcOutputVoxel) {
    short ret = geoengine_corePINVOKE.IVOX_sSubsetToRealExtents(swigCPtr, pcOutputVoxel);
    return ret;
  }

  public virtual short sSubsetVoxel(string pcOutputVoxel, int lMinX, int lMinY, int lMinZ, int lMaxX, int lMaxY, int lMaxZ) {
    short ret = geoengine_corePINVOKE.IVOX_sSubsetVoxel(swigCPtr, pcOutputVoxel, lMinX, lMinY, lMinZ, lMaxX, lMaxY, lMaxZ);
    return ret;
  }

  /// <summary>
  /// The overload further down adds an int lMethod and goes to IVOX_sInterpolate__SWIG_1. This one
  /// goes to IVOX_sInterpolate.
  /// </summary>
  public virtual short sInterpolate(string pcOutputVoxel, double fillValue) {
    short ret = geoengine_corePINVOKE.IVOX_sInterpolate(swigCPtr, pcOutputVoxel, fillValue);
    return ret;
  }

  /// <summary>
  /// voxelToReGrid goes through IVOX.getCPtr, so passing null sends a zero handle. sMerge treats
  /// its voxel argument the same way.
  /// </summary>
  public virtual short sReGrid(IVOX voxelToReGrid, SWIGTYPE_p_H_REG reg, string pcOutputVoxel) {
    short ret = geoengine_corePINVOKE.IVOX_sReGrid(swigCPtr, IVOX.getCPtr(voxelToReGrid), SWIGTYPE_p_H_REG.getCPtr(reg), pcOutputVoxel);
    return ret;
  }

  public virtual short sMerge(IVOX voxel, SWIGTYPE_p_H_REG reg, string pcOutputVoxel) {
    short ret = geoengine_corePINVOKE.IVOX_sMerge(swigCPtr, IVOX.getCPtr(voxel), SWIGTYPE_p_H_REG.getCPtr(reg), pcOutputVoxel);
    return ret;
  }

  public virtual short sFilter(int eFilter, string pcFilterFile, int lNPasses, bool bInterpolateDummies, string pcOutputVoxel) {
    short ret = geoengine_corePINVOKE.IVOX_sFilter(swigCPtr, eFilter, pcFilterFile, lNPasses, bInterpolateDummies, pcOutputVoxel);
    return ret;
  }

  /// <summary>
  /// Values 0 to 5 give the six axis orders and are sent to native code as ints.
  /// </summary>
  public enum VOX_3D_DIR {
    VOX_3D_DIR_XYZ=0,
    VOX_3D_DIR_YXZ=1,
    VOX_3D_DIR_XZY=2,
    VOX_3D_DIR_YZX=3,
    VOX_3D_DIR_ZXY=4,
    VOX_3D_DIR_ZYX=5 };

  public enum VOX_DIR {
    VOX_DIR_XY=0,
    VOX_DIR_XZ=1,
    VOX_DIR_YZ=2 };

  public enum VOX_GOCAD_ORIENTATION {
    VOXL_GOCAD_ORIENTATION_NORMAL=0,
    VOXL_GOCAD_ORIENTATION_INVERTED=1 };

  /// <summary>
  /// Aliases share values: VOX_INFO_X, VOX_X and VOXX are 0, the Y trio is 1 and the Z trio is 2.
  /// </summary>
  public enum VOX_INFO {
    VOX_INFO_X,
    VOX_INFO_Y,
    VOX_INFO_Z,
    VOX_X = VOX_INFO_X,
    VOX_Y = VOX_INFO_Y,
    VOX_Z = VOX_INFO_Z,
    VOXX = VOX_INFO_X,
    VOXY = VOX_INFO_Y,
    VOXZ = VOX_INFO_Z,
 };

  /// <summary>
  /// ipVOX_MATH_INTERPOLATION_BEST equals BEST (1), and the implicit members after it count on from
  /// that value: NEAREST is 2 and LINEAR is 3.
  /// </summary>
  public enum VOX_MATH_INTERPOLATION {
    VOX_MATH_INTERPOLATION_DEFAULT=0,
    VOX_MATH_INTERPOLATION_BEST=1,
    ipVOX_MATH_INTERPOLATION_BEST = VOX_MATH_INTERPOLATION_BEST,
    ipVOX_MATH_INTERPOLATION_NEAREST,
    LINEAR,
 };

  // members the new generation's callers use
  public virtual short sInterpolate(string pcOutputVoxel, int lMethod, double fillValue) {
    // lMethod goes as a plain int, whereas most choices elsewhere in this class are passed as
    // enums cast to int.
    short ret = geoengine_corePINVOKE.IVOX_sInterpolate__SWIG_1(swigCPtr, pcOutputVoxel, lMethod, fillValue);
    return ret;
  }

  public virtual short sWindowXYZ(double dMinX, double dMinY, double dMinZ, double dMaxX, double dMaxY, double dMaxZ, string pcOutputVoxelFile, bool bClipHorizontalDummies, bool bClipVerticalDummies) {
    // Unlike the earlier sWindowXYZ, this form passes separate horizontal and vertical dummy-clip
    // flags.
    short ret = geoengine_corePINVOKE.IVOX_sWindowXYZ__SWIG_1(swigCPtr, dMinX, dMinY, dMinZ, dMaxX, dMaxY, dMaxZ, pcOutputVoxelFile, bClipHorizontalDummies, bClipVerticalDummies);
    return ret;
  }

  /// <summary>
  /// Has no named members, so the only values available are default 0 or ints cast to the type,
  /// such as (IVOX.VOX_XYZ)1. sLinearInterpolateAlongAxis sends them as ints.
  /// </summary>
  public enum VOX_XYZ {
  }

  /// <summary>
  /// Also has no named members; values reach native code the same way as VOX_XYZ.
  /// </summary>
  public enum VOX_INTERP_EDGE {
  }

  public virtual bool bIsVectorVoxel() {
    bool ret = geoengine_corePINVOKE.IVOX_bIsVectorVoxel(swigCPtr);
    return ret;
  }

  public virtual bool bHasSameGeometry(IVOX ipOther) {
    // ipOther goes through IVOX.getCPtr, so a null argument is sent as a zero handle.
    bool ret = geoengine_corePINVOKE.IVOX_bHasSameGeometry(swigCPtr, IVOX.getCPtr(ipOther));
    return ret;
  }

  public virtual short sAlignedWindowXYZ(double dMinX, double dMinY, double dMinZ, double dMaxX, double dMaxY, double dMaxZ, string pcOut, bool bClipHorizontalDummies, bool bClipVerticalDummies) {
    short ret = geoengine_corePINVOKE.IVOX_sAlignedWindowXYZ(swigCPtr, dMinX, dMinY, dMinZ, dMaxX, dMaxY, dMaxZ, pcOut, bClipHorizontalDummies, bClipVerticalDummies);
    return ret;
  }

  public virtual short sCreateVectorVoxel(IVOX ipX, IVOX ipY, double dInclination, double dDeclination, bool bRotated, string pcOut) {
    // ipX and ipY are converted with IVOX.getCPtr, so null proxies go across as zero handles. The
    // angles, the flag and pcOut go as given.
    short ret = geoengine_corePINVOKE.IVOX_sCreateVectorVoxel(swigCPtr, IVOX.getCPtr(ipX), IVOX.getCPtr(ipY), dInclination, dDeclination, bRotated, pcOut);
    return ret;
  }

  public virtual short sExtractDEM(string pcOut) {
    short ret = geoengine_corePINVOKE.IVOX_sExtractDEM(swigCPtr, pcOut);
    return ret;
  }

  public virtual short sExtractRotatedVoxelsFromVectorVoxel(double dInclination, double dDeclination, string pcX, string pcY, string pcZ) {
    short ret = geoengine_corePINVOKE.IVOX_sExtractRotatedVoxelsFromVectorVoxel(swigCPtr, dInclination, dDeclination, pcX, pcY, pcZ);
    return ret;
  }

  /// <summary>
  /// pdInclination and pdDeclination are arrays handed to native code, and their lengths are not
  /// checked here.
  /// </summary>
  public virtual short sExtractVoxelsFromVectorVoxel(bool bRotated, string pcX, string pcY, string pcZ, double[] pdInclination, double[] pdDeclination) {
    short ret = geoengine_corePINVOKE.IVOX_sExtractVoxelsFromVectorVoxel(swigCPtr, bRotated, pcX, pcY, pcZ, pdInclination, pdDeclination);
    return ret;
  }

  /// <summary>
  /// All three outputs come back by ref, and the caller's current values are sent in too.
  /// </summary>
  public virtual short sGetVectorVoxelRotationInfo(ref bool bRotated, ref double dInclination, ref double dDeclination) {
    short ret = geoengine_corePINVOKE.IVOX_sGetVectorVoxelRotationInfo(swigCPtr, ref bRotated, ref dInclination, ref dDeclination);
    return ret;
  }

  /// <summary>
  /// plCount is an int array passed through unchanged. dCutoff and lMax go as given.
  /// </summary>
  public virtual short sGetVectorVoxelVVs(IVV ipLocations, IVV ipVectors, double dCutoff, int lMax, int[] plCount) {
    short ret = geoengine_corePINVOKE.IVOX_sGetVectorVoxelVVs(swigCPtr, IVV.getCPtr(ipLocations), IVV.getCPtr(ipVectors), dCutoff, lMax, plCount);
    return ret;
  }

  public virtual short sGridFillInterpolate(string pcOut, double dFill) {
    short ret = geoengine_corePINVOKE.IVOX_sGridFillInterpolate(swigCPtr, pcOut, dFill);
    return ret;
  }

  /// <summary>
  /// eAxis and eEdge are cast to int before the call, so any int the caller cast into these enums
  /// is forwarded as it is.
  /// </summary>
  public virtual short sLinearInterpolateAlongAxis(string pcOut, IVOX.VOX_XYZ eAxis, IVOX.VOX_INTERP_EDGE eEdge, double dFill) {
    short ret = geoengine_corePINVOKE.IVOX_sLinearInterpolateAlongAxis(swigCPtr, pcOut, (int)eAxis, (int)eEdge, dFill);
    return ret;
  }

  public virtual short sTransferPositionTo3DOrientation() {
    short ret = geoengine_corePINVOKE.IVOX_sTransferPositionTo3DOrientation(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The two static overloads take the cell sizes either as three doubles (SWIG_0) or as three
  /// arrays (SWIG_1). Both take IIPJ and IMETA proxies through their getCPtr helpers.
  /// </summary>
  public static short sGenerateConstantValue(string pcOut, double dValue, int lNx, int lNy, int lNz, short sType, double dXo, double dYo, double dZo, double dDx, double dDy, double dDz, IIPJ ipIPJ, IMETA ipMETA) {
    short ret = geoengine_corePINVOKE.IVOX_sGenerateConstantValue__SWIG_0(pcOut, dValue, lNx, lNy, lNz, sType, dXo, dYo, dZo, dDx, dDy, dDz, IIPJ.getCPtr(ipIPJ), IMETA.getCPtr(ipMETA));
    return ret;
  }

  public static short sGenerateConstantValue(string pcOut, double dValue, int lNx, int lNy, int lNz, short sType, double dXo, double dYo, double dZo, double[] pdDx, double[] pdDy, double[] pdDz, IIPJ ipIPJ, IMETA ipMETA) {
    short ret = geoengine_corePINVOKE.IVOX_sGenerateConstantValue__SWIG_1(pcOut, dValue, lNx, lNy, lNz, sType, dXo, dYo, dZo, pdDx, pdDy, pdDz, IIPJ.getCPtr(ipIPJ), IMETA.getCPtr(ipMETA));
    return ret;
  }
}

}
