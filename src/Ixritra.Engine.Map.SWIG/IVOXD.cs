/*
 * Wraps a native voxel display object so managed code can create, query and configure it through
 * the static methods of geoengine_mapPINVOKE. Each instance holds the native pointer in a
 * HandleRef and passes it with every forwarded call. The base IXMLGenWriter receives an upcast
 * form of the same pointer for its own calls. Factory overloads return either null or a non-owning
 * wrapper, and accessors wrap returned pointers the same way. Status results come back as shorts
 * and are passed through untouched.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra.Engine.Map.SWIG {

public class IVOXD : IXMLGenWriter {
  /// <summary>
  /// Native pointer used for this class's own calls. The HandleRef keeps this wrapper reachable for
  /// the length of each interop call. Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base is built from the pointer converted by IVOXD_SWIGUpcast, so base-class calls may use
  /// a different address than swigCPtr, which keeps cPtr as given. cMemoryOwn decides whether
  /// Dispose treats the native object as owned.
  /// </summary>
  public IVOXD(IntPtr cPtr, bool cMemoryOwn) : base(geoengine_mapPINVOKE.IVOXD_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets a possibly null wrapper be passed to native calls: null maps to a zero handle, so the
  /// native side receives a null pointer and nothing throws here.
  /// </summary>
  public static HandleRef getCPtr(IVOXD obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    // The lock on this keeps concurrent Dispose calls from racing on swigCPtr and the ownership
    // flag.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // An owned native object cannot be released from here, because its destructor is not
        // public. The flag is cleared before the throw, so a repeated Dispose skips this branch,
        // clears the handle and completes.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whenever the owning branch did not throw, including when the handle is already zero,
      // so a second Dispose on a non-owning wrapper does no harm.
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Every ipCreate overload returns null when the native factory yields a zero pointer. Otherwise
  /// it returns a wrapper built with ownership false, so disposing that wrapper never takes the
  /// throwing branch. The enum is sent as its int value, and ref arguments may be written back by
  /// the native call.
  /// </summary>
  public static IVOXD ipCreate(string arg0, Ixritra.Engine.Core.SWIG.ITR_ZONE arg1, string arg2, double arg3, bool arg4, ref bool arg5) {
    IntPtr cPtr = geoengine_mapPINVOKE.IVOXD_ipCreate__SWIG_0(arg0, (int)arg1, arg2, arg3, arg4, ref arg5);
    IVOXD ret = (cPtr == IntPtr.Zero) ? null : new IVOXD(cPtr, false);
    return ret;
  }

  public static IVOXD ipCreate(string arg0, SWIGTYPE_p_H_ITR arg1) {
    IntPtr cPtr = geoengine_mapPINVOKE.IVOXD_ipCreate__SWIG_1(arg0, SWIGTYPE_p_H_ITR.getCPtr(arg1));
    IVOXD ret = (cPtr == IntPtr.Zero) ? null : new IVOXD(cPtr, false);
    return ret;
  }

  public static IVOXD ipCreate(Ixritra.Engine.Core.SWIG.IBF arg0, string arg1, bool arg2, ref bool arg3) {
    IntPtr cPtr = geoengine_mapPINVOKE.IVOXD_ipCreate__SWIG_2(Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg0), arg1, arg2, ref arg3);
    IVOXD ret = (cPtr == IntPtr.Zero) ? null : new IVOXD(cPtr, false);
    return ret;
  }

  public static IVOXD ipCreate(Ixritra.Engine.Core.SWIG.IBF arg0, string arg1, string arg2, bool arg3, ref bool arg4) {
    IntPtr cPtr = geoengine_mapPINVOKE.IVOXD_ipCreate__SWIG_3(Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg0), arg1, arg2, arg3, ref arg4);
    IVOXD ret = (cPtr == IntPtr.Zero) ? null : new IVOXD(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geoengine_mapPINVOKE.IVOXD_Destroy(swigCPtr);
  }

  /// <summary>
  /// The raw IntPtr comes back with no wrapping and no null check.
  /// </summary>
  public virtual IntPtr ipGetAP() {
    IntPtr ret = geoengine_mapPINVOKE.IVOXD_ipGetAP(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Like the accessors below it, this turns a zero result into null and otherwise wraps the
  /// returned pointer without taking ownership.
  /// </summary>
  public virtual SWIGTYPE_p_H_ITR ipITR() {
    IntPtr cPtr = geoengine_mapPINVOKE.IVOXD_ipITR(swigCPtr);
    SWIGTYPE_p_H_ITR ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_H_ITR(cPtr, false);
    return ret;
  }

  public virtual SWIGTYPE_p_H_ST ipST() {
    IntPtr cPtr = geoengine_mapPINVOKE.IVOXD_ipST(swigCPtr);
    SWIGTYPE_p_H_ST ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_H_ST(cPtr, false);
    return ret;
  }

  public virtual Ixritra.Engine.Core.SWIG.IIPJ ipIPJ() {
    IntPtr cPtr = geoengine_mapPINVOKE.IVOXD_ipIPJ(swigCPtr);
    Ixritra.Engine.Core.SWIG.IIPJ ret = (cPtr == IntPtr.Zero) ? null : new Ixritra.Engine.Core.SWIG.IIPJ(cPtr, false);
    return ret;
  }

  public virtual Ixritra.Engine.Core.SWIG.IVOX ipVOX() {
    IntPtr cPtr = geoengine_mapPINVOKE.IVOXD_ipVOX(swigCPtr);
    Ixritra.Engine.Core.SWIG.IVOX ret = (cPtr == IntPtr.Zero) ? null : new Ixritra.Engine.Core.SWIG.IVOX(cPtr, false);
    return ret;
  }

  public virtual Ixritra.Engine.Core.SWIG.ITPAT ipTPAT() {
    IntPtr cPtr = geoengine_mapPINVOKE.IVOXD_ipTPAT(swigCPtr);
    Ixritra.Engine.Core.SWIG.ITPAT ret = (cPtr == IntPtr.Zero) ? null : new Ixritra.Engine.Core.SWIG.ITPAT(cPtr, false);
    return ret;
  }

  public virtual Ixritra.Engine.Core.SWIG.IVV ipThematicSelectionsVV() {
    IntPtr cPtr = geoengine_mapPINVOKE.IVOXD_ipThematicSelectionsVV(swigCPtr);
    Ixritra.Engine.Core.SWIG.IVV ret = (cPtr == IntPtr.Zero) ? null : new Ixritra.Engine.Core.SWIG.IVV(cPtr, false);
    return ret;
  }

  public virtual string pcGetName() {
    string ret = geoengine_mapPINVOKE.IVOXD_pcGetName(swigCPtr);
    return ret;
  }

  public virtual short sComputeStats(VOXD_STATS arg0, SWIGTYPE_p_H_ST arg1) {
    // The short status is returned as received; nothing is checked or thrown here, so callers have
    // to inspect it.
    short ret = geoengine_mapPINVOKE.IVOXD_sComputeStats(swigCPtr, VOXD_STATS.getCPtr(arg0), SWIGTYPE_p_H_ST.getCPtr(arg1));
    return ret;
  }

  public virtual void SetITRChanged() {
    geoengine_mapPINVOKE.IVOXD_SetITRChanged(swigCPtr);
  }

  public virtual short sGetBoundedProjectedVolume(Ixritra.Engine.Core.SWIG.GS_D3VOLUME arg0, SWIGTYPE_p_H_IPJ arg1) {
    short ret = geoengine_mapPINVOKE.IVOXD_sGetBoundedProjectedVolume(swigCPtr, Ixritra.Engine.Core.SWIG.GS_D3VOLUME.getCPtr(arg0), SWIGTYPE_p_H_IPJ.getCPtr(arg1));
    return ret;
  }

  public virtual void SetDisplayBox(bool bDisplay) {
    geoengine_mapPINVOKE.IVOXD_SetDisplayBox(swigCPtr, bDisplay);
  }

  public virtual void SetWireframe(bool bWireframe) {
    geoengine_mapPINVOKE.IVOXD_SetWireframe(swigCPtr, bWireframe);
  }

  public virtual bool GetWireframe() {
    bool ret = geoengine_mapPINVOKE.IVOXD_GetWireframe(swigCPtr);
    return ret;
  }

  public virtual void SetTransparency(double dTransparency) {
    geoengine_mapPINVOKE.IVOXD_SetTransparency(swigCPtr, dTransparency);
  }

  public virtual short sSetClipping(Ixritra.Engine.Core.SWIG.GS_D3VOLUME clipVolume, RotatedClipInfo info) {
    short ret = geoengine_mapPINVOKE.IVOXD_sSetClipping(swigCPtr, Ixritra.Engine.Core.SWIG.GS_D3VOLUME.getCPtr(clipVolume), RotatedClipInfo.getCPtr(info));
    // The native side can record an exception instead of throwing across the boundary. It is
    // rethrown here once the call returns, and ret is then discarded.
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sGetProjectedVolume(Ixritra.Engine.Core.SWIG.GS_D3POINT arg0, Ixritra.Engine.Core.SWIG.GS_D3POINT arg1, Ixritra.Engine.Core.SWIG.GS_D3POINT arg2, Ixritra.Engine.Core.SWIG.GS_D3POINT arg3, SWIGTYPE_p_H_IPJ arg4) {
    short ret = geoengine_mapPINVOKE.IVOXD_sGetProjectedVolume(swigCPtr, Ixritra.Engine.Core.SWIG.GS_D3POINT.getCPtr(arg0), Ixritra.Engine.Core.SWIG.GS_D3POINT.getCPtr(arg1), Ixritra.Engine.Core.SWIG.GS_D3POINT.getCPtr(arg2), Ixritra.Engine.Core.SWIG.GS_D3POINT.getCPtr(arg3), SWIGTYPE_p_H_IPJ.getCPtr(arg4));
    return ret;
  }

  public virtual short sUpdateThematicSelection() {
    short ret = geoengine_mapPINVOKE.IVOXD_sUpdateThematicSelection(swigCPtr);
    return ret;
  }

  public virtual short sGetVolume(Ixritra.Engine.Core.SWIG.GS_D3VOLUME arg0) {
    short ret = geoengine_mapPINVOKE.IVOXD_sGetVolume(swigCPtr, Ixritra.Engine.Core.SWIG.GS_D3VOLUME.getCPtr(arg0));
    return ret;
  }

  public virtual short sSerial(Ixritra.Engine.Core.SWIG.IBF arg0, string arg1) {
    short ret = geoengine_mapPINVOKE.IVOXD_sSerial(swigCPtr, Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg0), arg1);
    return ret;
  }

  public virtual short sSetName(string arg0) {
    short ret = geoengine_mapPINVOKE.IVOXD_sSetName(swigCPtr, arg0);
    return ret;
  }

  public virtual bool bIsThematic() {
    bool ret = geoengine_mapPINVOKE.IVOXD_bIsThematic(swigCPtr);
    return ret;
  }

  public virtual short sComputeThematicInfo(Ixritra.Engine.Core.SWIG.IVV arg0, Ixritra.Engine.Core.SWIG.IVV arg1) {
    short ret = geoengine_mapPINVOKE.IVOXD_sComputeThematicInfo(swigCPtr, Ixritra.Engine.Core.SWIG.IVV.getCPtr(arg0), Ixritra.Engine.Core.SWIG.IVV.getCPtr(arg1));
    return ret;
  }

  public virtual uint ulThematicSelectionCRC() {
    uint ret = geoengine_mapPINVOKE.IVOXD_ulThematicSelectionCRC(swigCPtr);
    return ret;
  }

  /// <summary>
  /// These overrides route XML output through this class's native entry points using swigCPtr, not
  /// the base pointer.
  /// </summary>
  public override short sWriteXML(SWIGTYPE_p_H_XML hXML) {
    short ret = geoengine_mapPINVOKE.IVOXD_sWriteXML(swigCPtr, SWIGTYPE_p_H_XML.getCPtr(hXML));
    return ret;
  }

  public override string pcWriteXMLType() {
    string ret = geoengine_mapPINVOKE.IVOXD_pcWriteXMLType(swigCPtr);
    return ret;
  }

  public virtual short sGenerateVoxelCache() {
    short ret = geoengine_mapPINVOKE.IVOXD_sGenerateVoxelCache(swigCPtr);
    return ret;
  }

  public virtual short sDeleteOutdatedCacheFiles(string arg0, bool arg1) {
    short ret = geoengine_mapPINVOKE.IVOXD_sDeleteOutdatedCacheFiles(swigCPtr, arg0, arg1);
    return ret;
  }

}

}
