/*
 * Wraps a native 3D volume display object behind a handle and forwards each call to geolibPINVOKE,
 * with swigCPtr as the first argument. Objects come from the static ipCreate overloads. Each
 * overload returns null when the native side returns a zero pointer, and otherwise wraps the
 * pointer without taking ownership. Accessors such as ipVOX, ipIPJ and ipITR wrap the pointers
 * they receive in the same non-owning way. Destroy releases the object through a native call,
 * while Dispose only zeroes the managed handle, so calls made after Dispose pass a zero handle to
 * native code.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra.SWIG.Geolib
{
    
/// <summary>
/// <para>
/// 3D volume display class.
/// 
/// </para>
/// </summary>
public class IVOXD : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper from being collected
  /// while a native call that receives it is running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Whether this wrapper owns the native object. Every factory in this class passes false, so only
  /// a direct constructor call can make it true.
  /// </summary>
  protected bool swigCMemOwn;
  
  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn sets swigCMemOwn, which decides whether Dispose
  /// throws.
  /// </summary>
  public IVOXD(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// Turns a wrapper into the handle that native calls take. Null becomes a zero handle, so passing
  /// null to any method here hands a null pointer to native code.
  /// </summary>
  public static HandleRef getCPtr(IVOXD obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// When the handle is nonzero and owned, clears ownership and throws MethodAccessException before
  /// zeroing the handle, so a second Dispose then goes through. Otherwise it zeroes the handle and
  /// suppresses finalization. No native release happens here.
  /// </summary>
  public virtual void Dispose() {
    // Locking on the instance serializes concurrent Dispose calls over the handle and the
    // ownership flag.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        throw new MethodAccessException("C++ destructor does not have public access");
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Each overload calls its own native entry point; ITR_ZONE is passed as its int value.
  /// </summary>
  public static IVOXD ipCreate(string arg0, ITR_ZONE arg1, string arg2, double arg3) {
    IntPtr cPtr = geolibPINVOKE.IVOXD_ipCreate__SWIG_0(arg0, (int)arg1, arg2, arg3);
    // A zero pointer yields null; anything else is wrapped with ownership set to false.
    IVOXD ret = (cPtr == IntPtr.Zero) ? null : new IVOXD(cPtr, false);
    return ret;
  }

  public static IVOXD ipCreate(string arg0, SWIGTYPE_p_H_ITR arg1) {
    IntPtr cPtr = geolibPINVOKE.IVOXD_ipCreate__SWIG_1(arg0, SWIGTYPE_p_H_ITR.getCPtr(arg1));
    IVOXD ret = (cPtr == IntPtr.Zero) ? null : new IVOXD(cPtr, false);
    return ret;
  }

  public static IVOXD ipCreate(IBF arg0, string arg1) {
    IntPtr cPtr = geolibPINVOKE.IVOXD_ipCreate__SWIG_2(IBF.getCPtr(arg0), arg1);
    IVOXD ret = (cPtr == IntPtr.Zero) ? null : new IVOXD(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Releases the native object by handle but leaves swigCPtr and swigCMemOwn unchanged; only
  /// Dispose zeroes the managed handle.
  /// </summary>
  public virtual void Destroy() {
    geolibPINVOKE.IVOXD_Destroy(swigCPtr);
  }

  /// <summary>
  /// Returns the native pointer as a bare IntPtr, with no wrapper and no null check.
  /// </summary>
  public virtual IntPtr ipGetAP() {
    IntPtr ret = geolibPINVOKE.IVOXD_ipGetAP(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns null for a zero pointer and otherwise a non-owning wrapper; ipST, ipIPJ, ipVOX, ipTPAT
  /// and ipThematicSelectionsVV follow the same pattern.
  /// </summary>
  public virtual SWIGTYPE_p_H_ITR ipITR() {
    IntPtr cPtr = geolibPINVOKE.IVOXD_ipITR(swigCPtr);
    SWIGTYPE_p_H_ITR ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_H_ITR(cPtr, false);
    return ret;
  }

  public virtual SWIGTYPE_p_H_ST ipST() {
    IntPtr cPtr = geolibPINVOKE.IVOXD_ipST(swigCPtr);
    SWIGTYPE_p_H_ST ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_H_ST(cPtr, false);
    return ret;
  }

  public virtual IIPJ ipIPJ() {
    IntPtr cPtr = geolibPINVOKE.IVOXD_ipIPJ(swigCPtr);
    IIPJ ret = (cPtr == IntPtr.Zero) ? null : new IIPJ(cPtr, false);
    return ret;
  }

  public virtual IVOX ipVOX() {
    IntPtr cPtr = geolibPINVOKE.IVOXD_ipVOX(swigCPtr);
    IVOX ret = (cPtr == IntPtr.Zero) ? null : new IVOX(cPtr, false);
    return ret;
  }

  public virtual ITPAT ipTPAT() {
    IntPtr cPtr = geolibPINVOKE.IVOXD_ipTPAT(swigCPtr);
    ITPAT ret = (cPtr == IntPtr.Zero) ? null : new ITPAT(cPtr, false);
    return ret;
  }

  public virtual IVV ipThematicSelectionsVV() {
    IntPtr cPtr = geolibPINVOKE.IVOXD_ipThematicSelectionsVV(swigCPtr);
    IVV ret = (cPtr == IntPtr.Zero) ? null : new IVV(cPtr, false);
    return ret;
  }

  public virtual string pcGetName() {
    string ret = geolibPINVOKE.IVOXD_pcGetName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native short status unchanged; a null argument reaches native code as a null
  /// pointer through getCPtr.
  /// </summary>
  public virtual short sComputeStats(VOXD_STATS arg0, SWIGTYPE_p_H_ST arg1) {
    short ret = geolibPINVOKE.IVOXD_sComputeStats(swigCPtr, VOXD_STATS.getCPtr(arg0), SWIGTYPE_p_H_ST.getCPtr(arg1));
    return ret;
  }

  public virtual void SetITRChanged() {
    geolibPINVOKE.IVOXD_SetITRChanged(swigCPtr);
  }

  public virtual short sGetBoundedProjectedVolume(GS_D3VOLUME arg0, SWIGTYPE_p_H_IPJ arg1) {
    short ret = geolibPINVOKE.IVOXD_sGetBoundedProjectedVolume(swigCPtr, GS_D3VOLUME.getCPtr(arg0), SWIGTYPE_p_H_IPJ.getCPtr(arg1));
    return ret;
  }

  public virtual void SetDisplayBox(bool bDisplay) {
    geolibPINVOKE.IVOXD_SetDisplayBox(swigCPtr, bDisplay);
  }

  public virtual void SetWireframe(bool bWireframe) {
    geolibPINVOKE.IVOXD_SetWireframe(swigCPtr, bWireframe);
  }

  public virtual bool GetWireframe() {
    bool ret = geolibPINVOKE.IVOXD_GetWireframe(swigCPtr);
    return ret;
  }

  public virtual void SetTransparency(double dTransparency) {
    geolibPINVOKE.IVOXD_SetTransparency(swigCPtr, dTransparency);
  }

  /// <summary>
  /// Unlike most calls in this class, this one checks afterwards for an exception that native code
  /// left pending and throws it, so the status is not returned in that case.
  /// </summary>
  public virtual short sSetClipping(GS_D3VOLUME clipVolume, RotatedClipInfo info, bool clipUsingOldMethod) {
    short ret = geolibPINVOKE.IVOXD_sSetClipping(swigCPtr, GS_D3VOLUME.getCPtr(clipVolume), RotatedClipInfo.getCPtr(info), clipUsingOldMethod);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sGetProjectedVolume(GS_D3POINT arg0, GS_D3POINT arg1, GS_D3POINT arg2, GS_D3POINT arg3, SWIGTYPE_p_H_IPJ arg4) {
    short ret = geolibPINVOKE.IVOXD_sGetProjectedVolume(swigCPtr, GS_D3POINT.getCPtr(arg0), GS_D3POINT.getCPtr(arg1), GS_D3POINT.getCPtr(arg2), GS_D3POINT.getCPtr(arg3), SWIGTYPE_p_H_IPJ.getCPtr(arg4));
    return ret;
  }

  public virtual short sUpdateThematicSelection() {
    short ret = geolibPINVOKE.IVOXD_sUpdateThematicSelection(swigCPtr);
    return ret;
  }

  public virtual short sGetVolume(GS_D3VOLUME arg0) {
    short ret = geolibPINVOKE.IVOXD_sGetVolume(swigCPtr, GS_D3VOLUME.getCPtr(arg0));
    return ret;
  }

  public virtual short sSerial(IBF arg0, string arg1) {
    short ret = geolibPINVOKE.IVOXD_sSerial(swigCPtr, IBF.getCPtr(arg0), arg1);
    return ret;
  }

  public virtual short sSetName(string arg0) {
    short ret = geolibPINVOKE.IVOXD_sSetName(swigCPtr, arg0);
    return ret;
  }

  public virtual bool bIsThematic() {
    bool ret = geolibPINVOKE.IVOXD_bIsThematic(swigCPtr);
    return ret;
  }

  public virtual short sComputeThematicInfo(IVV arg0, IVV arg1) {
    short ret = geolibPINVOKE.IVOXD_sComputeThematicInfo(swigCPtr, IVV.getCPtr(arg0), IVV.getCPtr(arg1));
    return ret;
  }

  public virtual uint ulThematicSelectionCRC() {
    uint ret = geolibPINVOKE.IVOXD_ulThematicSelectionCRC(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A null hXML becomes a null pointer through getCPtr.
  /// </summary>
  public virtual short sWriteXML(SWIGTYPE_p_H_XML hXML) {
    short ret = geolibPINVOKE.IVOXD_sWriteXML(swigCPtr, SWIGTYPE_p_H_XML.getCPtr(hXML));
    return ret;
  }

}

}
