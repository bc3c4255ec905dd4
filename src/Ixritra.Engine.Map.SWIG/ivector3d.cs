/*
 * Wraps the native IVECTOR3D object for managed callers. Each method forwards to a matching
 * IVECTOR3D_ entry point in geoengine_mapPINVOKE, together with the stored native pointer. Two
 * factories build the object: one from two IVV objects, an ITR handle, a VECTOR3D_INFO, a double
 * and a string, the other from an IBF and a string. Both factories yield null or a non-owning
 * wrapper. Settings come in Set/Get pairs whose getters fill ref parameters, and ClipVolume and
 * GetRotatedClipInfo return results wrapped as owning their native memory.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra.Engine.Map.SWIG {

public class IVECTOR3D : IXMLGenWriter {
  /// <summary>
  /// Pointer for this class's own native calls, kept separate from the upcast pointer held by the
  /// base. The HandleRef keeps the wrapper alive during each call, and Dispose replaces it with a
  /// zero handle.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the result of IVECTOR3D_SWIGUpcast, while swigCPtr keeps cPtr unchanged.
  /// cMemoryOwn controls which branch Dispose takes.
  /// </summary>
  public IVECTOR3D(IntPtr cPtr, bool cMemoryOwn) : base(geoengine_mapPINVOKE.IVECTOR3D_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null becomes a zero handle, so an absent wrapper reaches the native side as a null pointer.
  /// </summary>
  public static HandleRef getCPtr(IVECTOR3D obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // With ownership set, Dispose clears the flag and then throws, because the destructor is
        // not public. A second Dispose then skips this branch, resets the handle and goes on to
        // the base.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Reached whenever the owning branch did not throw, so a wrapper that does not own its
      // object can be disposed repeatedly.
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// A zero pointer from the native factory becomes null. Any other pointer is wrapped with
  /// ownership false, as in the IBF overload below.
  /// </summary>
  public static IVECTOR3D ipCreate(Ixritra.Engine.Core.SWIG.IVV arg0, Ixritra.Engine.Core.SWIG.IVV arg1, SWIGTYPE_p_H_ITR arg2, VECTOR3D_INFO arg3, double arg4, string arg5) {
    IntPtr cPtr = geoengine_mapPINVOKE.IVECTOR3D_ipCreate__SWIG_0(Ixritra.Engine.Core.SWIG.IVV.getCPtr(arg0), Ixritra.Engine.Core.SWIG.IVV.getCPtr(arg1), SWIGTYPE_p_H_ITR.getCPtr(arg2), VECTOR3D_INFO.getCPtr(arg3), arg4, arg5);
    IVECTOR3D ret = (cPtr == IntPtr.Zero) ? null : new IVECTOR3D(cPtr, false);
    return ret;
  }

  public static IVECTOR3D ipCreate(Ixritra.Engine.Core.SWIG.IBF arg0, string arg1) {
    IntPtr cPtr = geoengine_mapPINVOKE.IVECTOR3D_ipCreate__SWIG_1(Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg0), arg1);
    IVECTOR3D ret = (cPtr == IntPtr.Zero) ? null : new IVECTOR3D(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geoengine_mapPINVOKE.IVECTOR3D_Destroy(swigCPtr);
  }

  /// <summary>
  /// Handed back as a bare IntPtr with no wrapper and no null check.
  /// </summary>
  public virtual IntPtr ipGetAP() {
    IntPtr ret = geoengine_mapPINVOKE.IVECTOR3D_ipGetAP(swigCPtr);
    return ret;
  }

  public virtual short sGetVolume(Ixritra.Engine.Core.SWIG.GS_D3VOLUME arg0) {
    short ret = geoengine_mapPINVOKE.IVECTOR3D_sGetVolume(swigCPtr, Ixritra.Engine.Core.SWIG.GS_D3VOLUME.getCPtr(arg0));
    return ret;
  }

  public virtual short sGetBoundedProjectedVolume(Ixritra.Engine.Core.SWIG.GS_D3VOLUME arg0, SWIGTYPE_p_H_IPJ arg1) {
    short ret = geoengine_mapPINVOKE.IVECTOR3D_sGetBoundedProjectedVolume(swigCPtr, Ixritra.Engine.Core.SWIG.GS_D3VOLUME.getCPtr(arg0), SWIGTYPE_p_H_IPJ.getCPtr(arg1));
    return ret;
  }

  public virtual short sGetProjectedVolume(Ixritra.Engine.Core.SWIG.GS_D3POINT arg0, Ixritra.Engine.Core.SWIG.GS_D3POINT arg1, Ixritra.Engine.Core.SWIG.GS_D3POINT arg2, Ixritra.Engine.Core.SWIG.GS_D3POINT arg3, SWIGTYPE_p_H_IPJ arg4) {
    short ret = geoengine_mapPINVOKE.IVECTOR3D_sGetProjectedVolume(swigCPtr, Ixritra.Engine.Core.SWIG.GS_D3POINT.getCPtr(arg0), Ixritra.Engine.Core.SWIG.GS_D3POINT.getCPtr(arg1), Ixritra.Engine.Core.SWIG.GS_D3POINT.getCPtr(arg2), Ixritra.Engine.Core.SWIG.GS_D3POINT.getCPtr(arg3), SWIGTYPE_p_H_IPJ.getCPtr(arg4));
    return ret;
  }

  public virtual short sRenderVectors(bool arg0) {
    // The short result from the native call is returned unchanged, as are the other status results
    // in this class.
    short ret = geoengine_mapPINVOKE.IVECTOR3D_sRenderVectors(swigCPtr, arg0);
    return ret;
  }

  public virtual short sSerial(Ixritra.Engine.Core.SWIG.IBF arg0, string arg1) {
    short ret = geoengine_mapPINVOKE.IVECTOR3D_sSerial(swigCPtr, Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg0), arg1);
    return ret;
  }

  public virtual int lNumVectors() {
    int ret = geoengine_mapPINVOKE.IVECTOR3D_lNumVectors(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Zero becomes null; otherwise the ITR handle is wrapped without ownership, so disposing the
  /// result does not throw.
  /// </summary>
  public virtual SWIGTYPE_p_H_ITR hITR() {
    IntPtr cPtr = geoengine_mapPINVOKE.IVECTOR3D_hITR(swigCPtr);
    SWIGTYPE_p_H_ITR ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_H_ITR(cPtr, false);
    return ret;
  }

  public virtual double dTransparency() {
    double ret = geoengine_mapPINVOKE.IVECTOR3D_dTransparency(swigCPtr);
    return ret;
  }

  public virtual string pcSource() {
    string ret = geoengine_mapPINVOKE.IVECTOR3D_pcSource(swigCPtr);
    return ret;
  }

  public virtual Ixritra.Engine.Core.SWIG.GS_D3VOLUME ClipVolume() {
    // Unlike the pointer accessors, the result is wrapped with ownership true. Disposing it
    // therefore reaches the owning path of GS_D3VOLUME's own Dispose.
    Ixritra.Engine.Core.SWIG.GS_D3VOLUME ret = new Ixritra.Engine.Core.SWIG.GS_D3VOLUME(geoengine_mapPINVOKE.IVECTOR3D_ClipVolume(swigCPtr), true);
    return ret;
  }

  public virtual RotatedClipInfo GetRotatedClipInfo() {
    // Also wrapped with ownership true, in the same way as ClipVolume.
    RotatedClipInfo ret = new RotatedClipInfo(geoengine_mapPINVOKE.IVECTOR3D_GetRotatedClipInfo(swigCPtr), true);
    return ret;
  }

  public virtual short sSetITR(SWIGTYPE_p_H_ITR arg0) {
    short ret = geoengine_mapPINVOKE.IVECTOR3D_sSetITR(swigCPtr, SWIGTYPE_p_H_ITR.getCPtr(arg0));
    return ret;
  }

  public virtual void SetTransparency(double arg0) {
    geoengine_mapPINVOKE.IVECTOR3D_SetTransparency(swigCPtr, arg0);
  }

  public virtual void SetVectorProperties(bool bScaleToAmplitude, double dVectorScale, double dHeightBaseRatio, double dMaxBaseCellRatio) {
    geoengine_mapPINVOKE.IVECTOR3D_SetVectorProperties(swigCPtr, bScaleToAmplitude, dVectorScale, dHeightBaseRatio, dMaxBaseCellRatio);
  }

  /// <summary>
  /// The native call writes the current settings into all four ref arguments, so their values on
  /// entry are only placeholders.
  /// </summary>
  public virtual void GetVectorProperties(ref bool bScaleToAmplitude, ref double dVectorScale, ref double dHeightBaseRatio, ref double dMaxBaseCellRatio) {
    geoengine_mapPINVOKE.IVECTOR3D_GetVectorProperties(swigCPtr, ref bScaleToAmplitude, ref dVectorScale, ref dHeightBaseRatio, ref dMaxBaseCellRatio);
  }

  public virtual void SetClipping(Ixritra.Engine.Core.SWIG.GS_D3VOLUME clipVolume, RotatedClipInfo info) {
    geoengine_mapPINVOKE.IVECTOR3D_SetClipping(swigCPtr, Ixritra.Engine.Core.SWIG.GS_D3VOLUME.getCPtr(clipVolume), RotatedClipInfo.getCPtr(info));
    // Rethrows any exception the native side recorded during SetClipping, as soon as the call
    // returns.
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetVectorDirectionalClipping(bool bEnable, double dInclination, double dDeclination, double dInclusionAngle) {
    geoengine_mapPINVOKE.IVECTOR3D_SetVectorDirectionalClipping(swigCPtr, bEnable, dInclination, dDeclination, dInclusionAngle);
  }

  public virtual void GetVectorDirectionalClipping(ref bool bEnable, ref double dInclination, ref double dDeclination, ref double dInclusionAngle) {
    geoengine_mapPINVOKE.IVECTOR3D_GetVectorDirectionalClipping(swigCPtr, ref bEnable, ref dInclination, ref dDeclination, ref dInclusionAngle);
  }

  /// <summary>
  /// Returns a non-owning wrapper around the pointer the native object exposes, or null for zero.
  /// The wrapper does not record how many points follow.
  /// </summary>
  public virtual Ixritra.Engine.Core.SWIG.GS_F3POINT pF3Vectors() {
    IntPtr cPtr = geoengine_mapPINVOKE.IVECTOR3D_pF3Vectors(swigCPtr);
    Ixritra.Engine.Core.SWIG.GS_F3POINT ret = (cPtr == IntPtr.Zero) ? null : new Ixritra.Engine.Core.SWIG.GS_F3POINT(cPtr, false);
    return ret;
  }

  public override short sWriteXML(SWIGTYPE_p_H_XML arg0) {
    short ret = geoengine_mapPINVOKE.IVECTOR3D_sWriteXML(swigCPtr, SWIGTYPE_p_H_XML.getCPtr(arg0));
    return ret;
  }

  public override string pcWriteXMLType() {
    string ret = geoengine_mapPINVOKE.IVECTOR3D_pcWriteXMLType(swigCPtr);
    return ret;
  }

  public virtual short sReproject(SWIGTYPE_p_H_PJ arg0) {
    short ret = geoengine_mapPINVOKE.IVECTOR3D_sReproject(swigCPtr, SWIGTYPE_p_H_PJ.getCPtr(arg0));
    return ret;
  }

  public virtual void SetRange(double dMin, double dMax) {
    geoengine_mapPINVOKE.IVECTOR3D_SetRange(swigCPtr, dMin, dMax);
  }

  /// <summary>
  /// Both values are written back through ref. GetFullRange below fills the same pair from a
  /// separate native call.
  /// </summary>
  public virtual void GetRange(ref double dMin, ref double dMax) {
    geoengine_mapPINVOKE.IVECTOR3D_GetRange(swigCPtr, ref dMin, ref dMax);
  }

  public virtual void GetFullRange(ref double dMin, ref double dMax) {
    geoengine_mapPINVOKE.IVECTOR3D_GetFullRange(swigCPtr, ref dMin, ref dMax);
  }

  public virtual SWIGTYPE_p_H_ST GetStats() {
    // GetStats and GetVisibleStats come from distinct native calls. Each turns zero into null and
    // wraps the pointer without ownership.
    IntPtr cPtr = geoengine_mapPINVOKE.IVECTOR3D_GetStats(swigCPtr);
    SWIGTYPE_p_H_ST ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_H_ST(cPtr, false);
    return ret;
  }

  public virtual SWIGTYPE_p_H_ST GetVisibleStats() {
    IntPtr cPtr = geoengine_mapPINVOKE.IVECTOR3D_GetVisibleStats(swigCPtr);
    SWIGTYPE_p_H_ST ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_H_ST(cPtr, false);
    return ret;
  }

  public virtual void SetITRChanged() {
    geoengine_mapPINVOKE.IVECTOR3D_SetITRChanged(swigCPtr);
  }

  public virtual short sStoreRenderingAttributes(Ixritra.Engine.Core.SWIG.IBF arg0) {
    // The IBF wrapper's handle is passed through, so a null IBF reaches the native side as a null
    // pointer; sRestoreRenderingAttributes below does the same.
    short ret = geoengine_mapPINVOKE.IVECTOR3D_sStoreRenderingAttributes(swigCPtr, Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg0));
    return ret;
  }

  public virtual short sRestoreRenderingAttributes(Ixritra.Engine.Core.SWIG.IBF arg0) {
    short ret = geoengine_mapPINVOKE.IVECTOR3D_sRestoreRenderingAttributes(swigCPtr, Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg0));
    return ret;
  }

}

}
