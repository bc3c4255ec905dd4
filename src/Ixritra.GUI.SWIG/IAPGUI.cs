// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.GUI.SWIG {

using System;
using System.Runtime.InteropServices;

public partial class IAPGUI : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IAPGUI(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IAPGUI obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAPGUI() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Proxies from ipCreate are built with ownership false, so for them Dispose only drops
          // the handle and never reaches this delete; Destroy is the separate native call.
          geoguilibPINVOKE.delete_IAPGUI(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Passed to native as its int value (see bBrowseDat): DATA 0, GRID 1, IMAGE 2; DAT_IMAGE is the
  /// same value as IMAGE, not a fourth type.
  /// </summary>
  public enum DAT_TYPE {
    DATA,
    GRID,
    IMAGE,
    DAT_IMAGE = IMAGE,
  }

  public static IAPGUI ipCreate() {
    // A zero pointer yields null, so callers must check; otherwise the proxy does not own the
    // native object.
    IntPtr cPtr = geoguilibPINVOKE.IAPGUI_ipCreate__SWIG_0();
    IAPGUI ret = (cPtr == IntPtr.Zero) ? null : new IAPGUI(cPtr, false);
    return ret;
  }

  public static IAPGUI ipCreate(IOBJ_GP ipGP) {
    // A null ipGP reaches native as a zero pointer.
    IntPtr cPtr = geoguilibPINVOKE.IAPGUI_ipCreate__SWIG_1(IOBJ_GP.getCPtr(ipGP));
    IAPGUI ret = (cPtr == IntPtr.Zero) ? null : new IAPGUI(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geoguilibPINVOKE.IAPGUI_Destroy(swigCPtr);
  }

  public virtual IntPtr hAP() {
    IntPtr ret = geoguilibPINVOKE.IAPGUI_hAP(swigCPtr);
    return ret;
  }

  public virtual bool bBrowseDat(IntPtr hWnd, string pcTitle, string pcDefault, IAPGUI.DAT_TYPE eType, bool bOpen, bool bMulti, ref string strFile) {
    // strFile goes in and comes back: its value on entry is sent to native and any value native
    // writes replaces it; the bool is native's result.
    bool ret = geoguilibPINVOKE.IAPGUI_bBrowseDat(swigCPtr, hWnd, pcTitle, pcDefault, (int)eType, bOpen, bMulti, ref strFile);
    return ret;
  }

  public virtual bool bBrowseFile(IntPtr hWnd, string pcTitle, string pcDefault, int_vector filters, bool bOpen, bool bMulti, ref int lFilter, ref string strFile) {
    // A null filters list is sent as a zero pointer; lFilter and strFile are in and out, like
    // strFile in bBrowseDat.
    bool ret = geoguilibPINVOKE.IAPGUI_bBrowseFile(swigCPtr, hWnd, pcTitle, pcDefault, int_vector.getCPtr(filters), bOpen, bMulti, ref lFilter, ref strFile);
    return ret;
  }

  public virtual bool bBrowseDir(IntPtr hWnd, string pcTitle, string pcDefault, ref string strDir) {
    bool ret = geoguilibPINVOKE.IAPGUI_bBrowseDir(swigCPtr, hWnd, pcTitle, pcDefault, ref strDir);
    return ret;
  }

  public virtual bool bColorGui(ref int lColor, bool bNoColor) {
    bool ret = geoguilibPINVOKE.IAPGUI_bColorGui(swigCPtr, ref lColor, bNoColor);
    return ret;
  }

  public virtual bool bPatternGui(ref int lPattern, ref double dSize, ref int lThick, ref double dDensity, ref int lColor, ref int lBackColor) {
    // All six pattern values are in and out; they are the same values, in the same order, that
    // RenderPattern takes.
    bool ret = geoguilibPINVOKE.IAPGUI_bPatternGui(swigCPtr, ref lPattern, ref dSize, ref lThick, ref dDensity, ref lColor, ref lBackColor);
    return ret;
  }

  public virtual void RenderPattern(IntPtr hDC, int lLeft, int lBottom, int lRight, int lTop, int lPattern, double dSize, int lThick, double dDensity, int lColor, int lBackColor, bool bEnabled, bool bSelected, bool bFocus) {
    // The rectangle goes to native in the order left, bottom, right, top.
    geoguilibPINVOKE.IAPGUI_RenderPattern(swigCPtr, hDC, lLeft, lBottom, lRight, lTop, lPattern, dSize, lThick, dDensity, lColor, lBackColor, bEnabled, bSelected, bFocus);
  }

  public virtual void GetGlobal(string pcName, ref string strValue) {
    geoguilibPINVOKE.IAPGUI_GetGlobal(swigCPtr, pcName, ref strValue);
  }

  public virtual void GetDATDefaults(int lType, bool bOpen, ref string strQualifier, ref string strExtension) {
    geoguilibPINVOKE.IAPGUI_GetDATDefaults(swigCPtr, lType, bOpen, ref strQualifier, ref strExtension);
  }

  public virtual void GetFileFilter(int lFilter, ref string strName, ref string strMask, ref string strExtension, ref int lPath) {
    geoguilibPINVOKE.IAPGUI_GetFileFilter(swigCPtr, lFilter, ref strName, ref strMask, ref strExtension, ref lPath);
  }

  public virtual GeoFontVector GetGeoFontList(int lType) {
    IntPtr cPtr = geoguilibPINVOKE.IAPGUI_GetGeoFontList(swigCPtr, lType);
    // The list proxy does not own its native object, so disposing it leaves the native list in
    // place; a zero pointer yields null.
    GeoFontVector ret = (cPtr == IntPtr.Zero) ? null : new GeoFontVector(cPtr, false);
    return ret;
  }

  public virtual GPDocumentVector GetDocumentsList(string pcType) {
    IntPtr cPtr = geoguilibPINVOKE.IAPGUI_GetDocumentsList(swigCPtr, pcType);
    // Same handling as GetGeoFontList: null on a zero pointer, otherwise a non-owning proxy.
    GPDocumentVector ret = (cPtr == IntPtr.Zero) ? null : new GPDocumentVector(cPtr, false);
    return ret;
  }
}

}
