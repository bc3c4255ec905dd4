/*
 * Wraps two native objects as managed classes: a map view, and a filter record with one
 * floating-point field. Each wrapper holds a native pointer inside a HandleRef, and a flag that
 * says whether the wrapper owns the native memory. Calls go through geolibPINVOKE: instance
 * methods pass the wrapper's own handle first, and other wrapper arguments become their handles
 * through each type's static getCPtr. Native pointers that come back are wrapped without
 * ownership, or become null when zero. Dispose clears the handle, and it deletes native memory
 * only when the wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra.SWIG.Geolib {

/// <summary>
/// Map-view wrapper. Its instance methods hand swigCPtr to the native side and return the native
/// short, int, bool or double result unchanged, so callers must read status codes themselves.
/// </summary>
public class IMView : IDisposable {
  /// <summary>
  /// The HandleRef pairs the native pointer with this wrapper, which keeps the wrapper reachable
  /// for the length of each P/Invoke call. Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper should free the native object. The static factories and this
  /// class's wrapping methods pass false.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer without checking it. A zero pointer gives a wrapper whose
  /// handle is already zero, and Dispose then skips its cleanup branch.
  /// </summary>
  public IMView(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets a null wrapper cross into native code as a zero pointer instead of throwing a
  /// NullReferenceException.
  /// </summary>
  public static HandleRef getCPtr(IMView obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Takes the lock so that concurrent Dispose calls see the handle and the flag in a consistent
  /// state. This class has no finalizer, so Dispose runs only when called.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the throw, so a second Dispose on an owning instance skips
          // this branch. It then falls through to reset the handle.
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        // For a non-owning wrapper the native object is left alone, and only this wrapper's link
        // to it is dropped.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so repeated Dispose calls are harmless apart
      // from the owning case above.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The map travels as its handle, or as a zero pointer if it is null. A zero result from native
  /// becomes null, and a non-zero one becomes a non-owning IMView.
  /// </summary>
  public static IMView ipCreate(IMap arg0, string arg1, MVIEW_MODE arg2) {
    // The enum crosses as its int value, so enum members must match the native numbering.
    IntPtr cPtr = geolibPINVOKE.IMView_ipCreate(IMap.getCPtr(arg0), arg1, (int)arg2);
    IMView ret = (cPtr == IntPtr.Zero) ? null : new IMView(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Wraps an existing native view handle in the same non-owning way as ipCreate.
  /// </summary>
  public static IMView ipCreateForManaged(SWIGTYPE_p_H_MVIEW arg0) {
    IntPtr cPtr = geolibPINVOKE.IMView_ipCreateForManaged(SWIGTYPE_p_H_MVIEW.getCPtr(arg0));
    IMView ret = (cPtr == IntPtr.Zero) ? null : new IMView(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Static call that passes three vector handles and returns the native status as is. Any null
  /// vector arrives as a zero pointer.
  /// </summary>
  public static short sXYToPolyVV(IVV arg0, IVV arg1, IVV arg2) {
    short ret = geolibPINVOKE.IMView_sXYToPolyVV(IVV.getCPtr(arg0), IVV.getCPtr(arg1), IVV.getCPtr(arg2));
    return ret;
  }

  /// <summary>
  /// Resolves a colour from a string entirely in native code, and the int comes back unchanged.
  /// </summary>
  public static int iColor(string arg0) {
    int ret = geolibPINVOKE.IMView_iColor(arg0);
    return ret;
  }

  public static int iColorRGB(byte ucR, byte ucG, byte ucB) {
    int ret = geolibPINVOKE.IMView_iColorRGB(ucR, ucG, ucB);
    return ret;
  }

  /// <summary>
  /// The native call returns a BSTR pointer. It is copied into a managed string and then freed
  /// here, so the caller receives only the copy.
  /// </summary>
  public static string ColorDescr(int arg0) {
    IntPtr returnStringPtr = geolibPINVOKE.IMView_ColorDescr(arg0);
    string returnString = Marshal.PtrToStringBSTR(returnStringPtr);
    // Freeing after the copy means the native buffer is released on every normal return; the
    // string already holds its own data.
    Marshal.FreeBSTR(returnStringPtr);
    return returnString;
  }

  /// <summary>
  /// Calls the native destroy on the current handle, but swigCPtr and swigCMemOwn stay as they
  /// were, so Dispose still sees a non-zero handle afterwards.
  /// </summary>
  public virtual void Destroy() {
    geolibPINVOKE.IMView_Destroy(swigCPtr);
  }

  /// <summary>
  /// Returns the raw native pointer without wrapping, ownership or a null check.
  /// </summary>
  public virtual IntPtr pGetInternal() {
    IntPtr ret = geolibPINVOKE.IMView_pGetInternal(swigCPtr);
    return ret;
  }

  public virtual short sExtent(GS_D2AREA arg0, MVIEW_EXTENT arg1, MVIEW_EXTENT_UNIT arg2) {
    short ret = geolibPINVOKE.IMView_sExtent(swigCPtr, GS_D2AREA.getCPtr(arg0), (int)arg1, (int)arg2);
    return ret;
  }

  public virtual short sGetIPJ(IIPJ arg0) {
    short ret = geolibPINVOKE.IMView_sGetIPJ(swigCPtr, IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual short fIsView3D() {
    short ret = geolibPINVOKE.IMView_fIsView3D(swigCPtr);
    return ret;
  }

  public virtual void Lock3D() {
    geolibPINVOKE.IMView_Lock3D(swigCPtr);
  }

  public virtual void Unlock3D() {
    geolibPINVOKE.IMView_Unlock3D(swigCPtr);
  }

  public virtual int lCountMarkedGroups() {
    int ret = geolibPINVOKE.IMView_lCountMarkedGroups(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The bool is passed straight through. Like the other marking methods, the result is the native
  /// short.
  /// </summary>
  public virtual short sMarkAllGroups(bool arg0) {
    short ret = geolibPINVOKE.IMView_sMarkAllGroups(swigCPtr, arg0);
    return ret;
  }

  public virtual short sMarkAllAggs(bool arg0) {
    short ret = geolibPINVOKE.IMView_sMarkAllAggs(swigCPtr, arg0);
    return ret;
  }

  public virtual short sMarkAllVoxels(bool arg0) {
    short ret = geolibPINVOKE.IMView_sMarkAllVoxels(swigCPtr, arg0);
    return ret;
  }

  public virtual short sMarkAllStandardGroups(bool arg0) {
    short ret = geolibPINVOKE.IMView_sMarkAllStandardGroups(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// Marks a single group by index; the index and the flag both go to native unvalidated.
  /// </summary>
  public virtual short sMarkGroup(int arg0, bool arg1) {
    short ret = geolibPINVOKE.IMView_sMarkGroup(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual int lNumGroups() {
    int ret = geolibPINVOKE.IMView_lNumGroups(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Group queries forward the index as given, so an out-of-range index is left for native code to
  /// handle.
  /// </summary>
  public virtual bool bIsGroup3DObject(int lGroup) {
    bool ret = geolibPINVOKE.IMView_bIsGroup3DObject(swigCPtr, lGroup);
    return ret;
  }

  public virtual bool bIsGroup3DVector(int lGroup) {
    bool ret = geolibPINVOKE.IMView_bIsGroup3DVector(swigCPtr, lGroup);
    return ret;
  }

  public virtual bool bIsGroupVOXD(int lGroup) {
    bool ret = geolibPINVOKE.IMView_bIsGroupVOXD(swigCPtr, lGroup);
    return ret;
  }

  public virtual bool bIsGroupVOXSURF(int lGroup) {
    bool ret = geolibPINVOKE.IMView_bIsGroupVOXSURF(swigCPtr, lGroup);
    return ret;
  }

  public virtual bool bIsGroupGENSURF(int lGroup) {
    bool ret = geolibPINVOKE.IMView_bIsGroupGENSURF(swigCPtr, lGroup);
    return ret;
  }

  public virtual bool bIsGroupGrid(int lGroup) {
    bool ret = geolibPINVOKE.IMView_bIsGroupGrid(swigCPtr, lGroup);
    return ret;
  }

  public virtual bool bIsGroupSPF(int lGroup) {
    bool ret = geolibPINVOKE.IMView_bIsGroupSPF(swigCPtr, lGroup);
    return ret;
  }

  public virtual bool bIsGroupCSymb(int lGroup) {
    bool ret = geolibPINVOKE.IMView_bIsGroupCSymb(swigCPtr, lGroup);
    return ret;
  }

  public virtual bool bIsGroupStandard(int lGroup) {
    bool ret = geolibPINVOKE.IMView_bIsGroupStandard(swigCPtr, lGroup);
    return ret;
  }

  public virtual bool bIsGroupHidden(int lGroup) {
    bool ret = geolibPINVOKE.IMView_bIsGroupHidden(swigCPtr, lGroup);
    return ret;
  }

  public virtual short sZOrderGroup(int lGroup, int lOrder) {
    short ret = geolibPINVOKE.IMView_sZOrderGroup(swigCPtr, lGroup, lOrder);
    return ret;
  }

  public virtual bool bHasMeta(int lGroup) {
    bool ret = geolibPINVOKE.IMView_bHasMeta(swigCPtr, lGroup);
    return ret;
  }

  /// <summary>
  /// The string is passed by ref so native code can replace it, and the length int travels beside
  /// it unchanged. A zero metadata pointer gives null, otherwise a non-owning IMETA.
  /// </summary>
  public virtual IMETA ipGetMeta(int lGroup, ref UTF8RefString pcMaker, int lMakerLength) {
    IntPtr cPtr = geolibPINVOKE.IMView_ipGetMeta(swigCPtr, lGroup, ref pcMaker, lMakerLength);
    IMETA ret = (cPtr == IntPtr.Zero) ? null : new IMETA(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The double is passed by ref, so dTransparency holds whatever native code writes back.
  /// </summary>
  public virtual short sGetGroupTransparency(int lGroup, ref double dTransparency) {
    short ret = geolibPINVOKE.IMView_sGetGroupTransparency(swigCPtr, lGroup, ref dTransparency);
    return ret;
  }

  /// <summary>
  /// pArea goes as its handle, so native code can fill the caller's area object in place.
  /// </summary>
  public virtual short sGetGroupExtent(int lGroup, GS_D2AREA pArea, bool bGetViewOnEmpty) {
    short ret = geolibPINVOKE.IMView_sGetGroupExtent(swigCPtr, lGroup, GS_D2AREA.getCPtr(pArea), bGetViewOnEmpty);
    return ret;
  }

  public virtual short sGetTrueGroupExtent(int lGroup, GS_D2AREA pArea) {
    short ret = geolibPINVOKE.IMView_sGetTrueGroupExtent(swigCPtr, lGroup, GS_D2AREA.getCPtr(pArea));
    return ret;
  }

  public virtual short sMoveGroup(int lGroup, GS_D2AREA pStart, GS_D2AREA pEnd) {
    short ret = geolibPINVOKE.IMView_sMoveGroup(swigCPtr, lGroup, GS_D2AREA.getCPtr(pStart), GS_D2AREA.getCPtr(pEnd));
    return ret;
  }

  public virtual void ViewToPlot(GS_D2AREA pArea) {
    geolibPINVOKE.IMView_ViewToPlot(swigCPtr, GS_D2AREA.getCPtr(pArea));
  }

  public virtual int lFindGroup(string arg0) {
    int ret = geolibPINVOKE.IMView_lFindGroup(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// As with ipGetMeta, the group name comes back through the ref string, with arg2 forwarded
  /// beside it.
  /// </summary>
  public virtual short sGroupName(int arg0, ref UTF8RefString arg1, int arg2) {
    short ret = geolibPINVOKE.IMView_sGroupName(swigCPtr, arg0, ref arg1, arg2);
    return ret;
  }

  public virtual short sGenGroupName(string arg0, string arg1, string arg2, ref UTF8RefString arg3, int arg4) {
    short ret = geolibPINVOKE.IMView_sGenGroupName(swigCPtr, arg0, arg1, arg2, ref arg3, arg4);
    return ret;
  }

  public virtual short sGroupClipMode(MVIEW_CLIP arg0) {
    short ret = geolibPINVOKE.IMView_sGroupClipMode(swigCPtr, (int)arg0);
    return ret;
  }

  public virtual short sGroupStream(string arg0, MVIEW_GROUP arg1) {
    short ret = geolibPINVOKE.IMView_sGroupStream(swigCPtr, arg0, (int)arg1);
    return ret;
  }

  public virtual short sSetWorkingIPJ(IIPJ arg0) {
    short ret = geolibPINVOKE.IMView_sSetWorkingIPJ(swigCPtr, IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual void UsePJ(MVIEW_PJ arg0) {
    geolibPINVOKE.IMView_UsePJ(swigCPtr, (int)arg0);
  }

  public virtual void SetThinRes(double arg0) {
    geolibPINVOKE.IMView_SetThinRes(swigCPtr, arg0);
  }

  public virtual short sSymbName(string arg0, bool arg1, short arg2, bool arg3) {
    short ret = geolibPINVOKE.IMView_sSymbName(swigCPtr, arg0, arg1, arg2, arg3);
    return ret;
  }

  public virtual short sSetSymbol(int arg0) {
    short ret = geolibPINVOKE.IMView_sSetSymbol(swigCPtr, arg0);
    return ret;
  }

  public virtual short sSymbSize(double arg0) {
    short ret = geolibPINVOKE.IMView_sSymbSize(swigCPtr, arg0);
    return ret;
  }

  public virtual short sSymbAngle(double arg0) {
    short ret = geolibPINVOKE.IMView_sSymbAngle(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// After the native call, any exception the native layer recorded as pending is thrown here
  /// before the status is returned. The colour, font, line and fill setters that take COL_ANY
  /// repeat this check.
  /// </summary>
  public virtual short sSymbColor(COL_ANY arg0) {
    short ret = geolibPINVOKE.IMView_sSymbColor(swigCPtr, COL_ANY.getCPtr(arg0));
    // Retrieve hands back the stored exception, which is then thrown; without this step a native
    // failure would show up only as the returned short.
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sSymbFill(COL_ANY arg0) {
    short ret = geolibPINVOKE.IMView_sSymbFill(swigCPtr, COL_ANY.getCPtr(arg0));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sSymbol(GS_D2POINT arg0) {
    short ret = geolibPINVOKE.IMView_sSymbol(swigCPtr, GS_D2POINT.getCPtr(arg0));
    return ret;
  }

  public virtual short sFontName(string arg0, bool arg1, short arg2, bool arg3) {
    short ret = geolibPINVOKE.IMView_sFontName(swigCPtr, arg0, arg1, arg2, arg3);
    return ret;
  }

  public virtual short sFontSize(double arg0) {
    short ret = geolibPINVOKE.IMView_sFontSize(swigCPtr, arg0);
    return ret;
  }

  public virtual short sFontAngle(double arg0) {
    short ret = geolibPINVOKE.IMView_sFontAngle(swigCPtr, arg0);
    return ret;
  }

  public virtual short sFontColor(COL_ANY arg0) {
    short ret = geolibPINVOKE.IMView_sFontColor(swigCPtr, COL_ANY.getCPtr(arg0));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sFontRef(int arg0) {
    short ret = geolibPINVOKE.IMView_sFontRef(swigCPtr, arg0);
    return ret;
  }

  public virtual short sText(GS_D2POINT arg0, string arg1) {
    short ret = geolibPINVOKE.IMView_sText(swigCPtr, GS_D2POINT.getCPtr(arg0), arg1);
    return ret;
  }

  public virtual short sLineThick(double arg0) {
    short ret = geolibPINVOKE.IMView_sLineThick(swigCPtr, arg0);
    return ret;
  }

  public virtual short sLineStyle(int arg0, double arg1) {
    short ret = geolibPINVOKE.IMView_sLineStyle(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sLineColor(COL_ANY arg0) {
    short ret = geolibPINVOKE.IMView_sLineColor(swigCPtr, COL_ANY.getCPtr(arg0));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sRectangle(GS_D2AREA arg0) {
    short ret = geolibPINVOKE.IMView_sRectangle(swigCPtr, GS_D2AREA.getCPtr(arg0));
    return ret;
  }

  public virtual short sFillColor(COL_ANY arg0) {
    short ret = geolibPINVOKE.IMView_sFillColor(swigCPtr, COL_ANY.getCPtr(arg0));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The draw mode crosses as its int value, and the vector as its handle.
  /// </summary>
  public virtual short sPolyDrawVV(MVIEW_DRAW arg0, IVV arg1) {
    short ret = geolibPINVOKE.IMView_sPolyDrawVV(swigCPtr, (int)arg0, IVV.getCPtr(arg1));
    return ret;
  }

  /// <summary>
  /// The x and y vectors go as two separate handles, and their lengths are not compared here.
  /// </summary>
  public virtual short sPolyLineVV(MVIEW_DRAW eType, IVV ipVVx, IVV ipVVy) {
    short ret = geolibPINVOKE.IMView_sPolyLineVV(swigCPtr, (int)eType, IVV.getCPtr(ipVVx), IVV.getCPtr(ipVVy));
    return ret;
  }

  public virtual short sPolySymbVV(IVV arg0) {
    short ret = geolibPINVOKE.IMView_sPolySymbVV(swigCPtr, IVV.getCPtr(arg0));
    return ret;
  }

  public virtual double dScaleMM() {
    double ret = geolibPINVOKE.IMView_dScaleMM(swigCPtr);
    return ret;
  }

  public virtual double dGetMapScale() {
    double ret = geolibPINVOKE.IMView_dGetMapScale(swigCPtr);
    return ret;
  }

  public virtual short sAggregation(IAGG arg0, string arg1) {
    short ret = geolibPINVOKE.IMView_sAggregation(swigCPtr, IAGG.getCPtr(arg0), arg1);
    return ret;
  }

  public virtual short sHideGroups(bool bMarked, bool bHidden) {
    short ret = geolibPINVOKE.IMView_sHideGroups(swigCPtr, bMarked, bHidden);
    return ret;
  }

  /// <summary>
  /// Returns a non-owning IAGG, or null when native returns zero, so disposing the result does not
  /// free the native aggregate.
  /// </summary>
  public virtual IAGG ipMakeAGG(int arg0) {
    IntPtr cPtr = geolibPINVOKE.IMView_ipMakeAGG(swigCPtr, arg0);
    IAGG ret = (cPtr == IntPtr.Zero) ? null : new IAGG(cPtr, false);
    return ret;
  }

  public virtual short sRelocateGroup(string szGroup, GS_D2AREA areaToFit, short relocateType) {
    short ret = geolibPINVOKE.IMView_sRelocateGroup(swigCPtr, szGroup, GS_D2AREA.getCPtr(areaToFit), relocateType);
    return ret;
  }

  public virtual short sTextSize(string text, double fontsize, GS_D2AREA area) {
    short ret = geolibPINVOKE.IMView_sTextSize(swigCPtr, text, fontsize, GS_D2AREA.getCPtr(area));
    return ret;
  }

  public virtual short sSetGroupTransparency(int groupID, double transparency) {
    short ret = geolibPINVOKE.IMView_sSetGroupTransparency(swigCPtr, groupID, transparency);
    return ret;
  }

  public virtual short sGenerateHMAP(string arg0, double arg1, double arg2, bool arg3, bool arg4) {
    short ret = geolibPINVOKE.IMView_sGenerateHMAP(swigCPtr, arg0, arg1, arg2, arg3, arg4);
    return ret;
  }

  /// <summary>
  /// The device-context handle and the eight bounds are passed unchanged, and nothing on the
  /// managed side checks the order of the bounds.
  /// </summary>
  public virtual short sRender(IntPtr hDC, int plLeft, int plBottom, int plRight, int plTop, double pdMinX, double pdMinY, double pdMaxX, double pdMaxY) {
    short ret = geolibPINVOKE.IMView_sRender(swigCPtr, hDC, plLeft, plBottom, plRight, plTop, pdMinX, pdMinY, pdMaxX, pdMaxY);
    return ret;
  }

  /// <summary>
  /// Wraps the returned polygon set without ownership, or returns null for a zero pointer.
  /// </summary>
  public virtual IPPLY hGetPPLY() {
    IntPtr cPtr = geolibPINVOKE.IMView_hGetPPLY(swigCPtr);
    IPPLY ret = (cPtr == IntPtr.Zero) ? null : new IPPLY(cPtr, false);
    return ret;
  }

  public virtual short sSetWindow(GS_D2AREA areaInMM, GS_D2AREA userAreaToMapToWindow) {
    short ret = geolibPINVOKE.IMView_sSetWindow(swigCPtr, GS_D2AREA.getCPtr(areaInMM), GS_D2AREA.getCPtr(userAreaToMapToWindow));
    return ret;
  }

  public virtual short sSetIPJ(IIPJ arg0) {
    short ret = geolibPINVOKE.IMView_sSetIPJ(swigCPtr, IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual short sSetUserIPJ(IIPJ arg0) {
    short ret = geolibPINVOKE.IMView_sSetUserIPJ(swigCPtr, IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual short sPolyDrawPLY(IPLY arg0) {
    short ret = geolibPINVOKE.IMView_sPolyDrawPLY(swigCPtr, IPLY.getCPtr(arg0));
    return ret;
  }

  public virtual short sPolyDrawPPLY(IPPLY arg0) {
    short ret = geolibPINVOKE.IMView_sPolyDrawPPLY(swigCPtr, IPPLY.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// Managed arrays are marshalled to native code, and their lengths are not checked here.
  /// </summary>
  public virtual short sGetPlaneControls(int arg0, double[] arg1) {
    short ret = geolibPINVOKE.IMView_sGetPlaneControls(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// Nine output arrays follow the plane index, each handed over as is.
  /// </summary>
  public virtual short sGetPlaneEquation(int arg0, double[] arg1, double[] arg2, double[] arg3, double[] arg4, double[] arg5, double[] arg6, double[] arg7, double[] arg8, double[] arg9) {
    short ret = geolibPINVOKE.IMView_sGetPlaneEquation(swigCPtr, arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
    return ret;
  }

  public virtual short sGetPlaneSurfInfo(int arg0, int[] arg1, double[] arg2, double[] arg3, double[] arg4, double[] arg5) {
    short ret = geolibPINVOKE.IMView_sGetPlaneSurfInfo(swigCPtr, arg0, arg1, arg2, arg3, arg4, arg5);
    return ret;
  }

  public virtual short sGetPlaneSurface(int arg0, ref UTF8RefString arg1, int arg2) {
    short ret = geolibPINVOKE.IMView_sGetPlaneSurface(swigCPtr, arg0, ref arg1, arg2);
    return ret;
  }

  public virtual short sSetPlaneControls(int arg0, double arg1) {
    short ret = geolibPINVOKE.IMView_sSetPlaneControls(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sSetPlaneEquation(int arg0, double arg1, double arg2, double arg3, double arg4, double arg5, double arg6, double arg7, double arg8, double arg9) {
    short ret = geolibPINVOKE.IMView_sSetPlaneEquation(swigCPtr, arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
    return ret;
  }

  public virtual short sSetPlaneSurfInfo(int arg0, int arg1, double arg2, double arg3, double arg4, double arg5) {
    short ret = geolibPINVOKE.IMView_sSetPlaneSurfInfo(swigCPtr, arg0, arg1, arg2, arg3, arg4, arg5);
    return ret;
  }

  public virtual short sSetPlaneSurface(int arg0, string arg1) {
    short ret = geolibPINVOKE.IMView_sSetPlaneSurface(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sSetPlaneClipPolygon(int arg0, IPPLY arg1) {
    short ret = geolibPINVOKE.IMView_sSetPlaneClipPolygon(swigCPtr, arg0, IPPLY.getCPtr(arg1));
    return ret;
  }

  public virtual int lFindPlane(string arg0) {
    int ret = geolibPINVOKE.IMView_lFindPlane(swigCPtr, arg0);
    return ret;
  }

  public virtual int lPlanes() {
    int ret = geolibPINVOKE.IMView_lPlanes(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns int rather than short, and arg1 is passed by ref so native code can write a value back
  /// into it.
  /// </summary>
  public virtual int sAddPlane(string arg0, ref int arg1) {
    int ret = geolibPINVOKE.IMView_sAddPlane(swigCPtr, arg0, ref arg1);
    return ret;
  }

  public virtual short sSetGroupPlane(int arg0, int arg1) {
    short ret = geolibPINVOKE.IMView_sSetGroupPlane(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sRefreshObjectCache3D(int arg0) {
    short ret = geolibPINVOKE.IMView_sRefreshObjectCache3D(swigCPtr, arg0);
    return ret;
  }

  public virtual short sRecomputeScaling3D() {
    short ret = geolibPINVOKE.IMView_sRecomputeScaling3D(swigCPtr);
    return ret;
  }

  public virtual short sSphere3D(GS_D3POINT arg0, double arg1) {
    short ret = geolibPINVOKE.IMView_sSphere3D(swigCPtr, GS_D3POINT.getCPtr(arg0), arg1);
    return ret;
  }

  public virtual short sPoint3D(GS_D3POINT arg0) {
    short ret = geolibPINVOKE.IMView_sPoint3D(swigCPtr, GS_D3POINT.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// Forwards to native with no result and no check of any state.
  /// </summary>
  public virtual void EndRender3D() {
    geolibPINVOKE.IMView_EndRender3D(swigCPtr);
  }

  public virtual short sDelGroup(int arg0) {
    short ret = geolibPINVOKE.IMView_sDelGroup(swigCPtr, arg0);
    return ret;
  }

  public virtual short sDelMarkedGroups() {
    short ret = geolibPINVOKE.IMView_sDelMarkedGroups(swigCPtr);
    return ret;
  }

  public virtual short sDelPlane(int arg0, bool arg1) {
    short ret = geolibPINVOKE.IMView_sDelPlane(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sHidePlane(int arg0, bool arg1) {
    short ret = geolibPINVOKE.IMView_sHidePlane(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual bool bIsPlaneHidden(int arg0) {
    bool ret = geolibPINVOKE.IMView_bIsPlaneHidden(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// Voxel wrappers come back non-owning, or null when native returns zero.
  /// </summary>
  public virtual IVOXD ipGetVOXD(int arg0) {
    IntPtr cPtr = geolibPINVOKE.IMView_ipGetVOXD(swigCPtr, arg0);
    IVOXD ret = (cPtr == IntPtr.Zero) ? null : new IVOXD(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The returned handle is wrapped without ownership, the same way as the other pointer results.
  /// </summary>
  public virtual SWIGTYPE_p_H_REG hGetREG() {
    IntPtr cPtr = geolibPINVOKE.IMView_hGetREG(swigCPtr);
    SWIGTYPE_p_H_REG ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_H_REG(cPtr, false);
    return ret;
  }

}

/// <summary>
/// Wrapper for a native filter record. Unlike IMView it has a finalizer, and it frees native memory
/// when it owns it.
/// </summary>
public class intg_fft2_filt : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the ownership flag before wrapping the pointer, so ownership is known from construction
  /// on.
  /// </summary>
  public intg_fft2_filt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null filter crosses as a zero pointer, mirroring IMView.getCPtr.
  /// </summary>
  public static HandleRef getCPtr(intg_fft2_filt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Calls Dispose if the object is collected without an explicit Dispose, so an owned native
  /// record is still deleted.
  /// </summary>
  ~intg_fft2_filt() {
    Dispose();
  }

  /// <summary>
  /// The lock stops a concurrent Dispose from deleting the native record twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a second Dispose cannot reach the delete
          // again.
          swigCMemOwn = false;
          geolibPINVOKE.delete_intg_fft2_filt(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip the whole cleanup branch.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once Dispose has run, the finalizer is no longer needed, so it is switched off here.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Reads and writes the native field directly through the handle; no managed copy of the value is
  /// kept.
  /// </summary>
  public double dOrder {
    set {
      geolibPINVOKE.intg_fft2_filt_dOrder_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.intg_fft2_filt_dOrder_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native record and takes ownership of it, so Dispose or the finalizer deletes
  /// it.
  /// </summary>
  public intg_fft2_filt() : this(geolibPINVOKE.new_intg_fft2_filt(), true) {
  }

}

}
