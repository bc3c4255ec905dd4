/*
 * Wraps a native map-view object behind a managed class. Every instance method passes the stored
 * native handle, plus its arguments converted for interop (wrappers to their handles, enums to
 * int), to the matching geoengine_mapPINVOKE entry point and returns the native result unchanged.
 * Methods that return native objects wrap any non-zero pointer in a new wrapper that does not own
 * it, and return null for a zero pointer. Methods taking a COL_ANY colour also check for an
 * exception queued during the native call and rethrow it in managed code. The handle and ownership
 * flag set at construction are shared by all members, and only Dispose changes them.
 */
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed face of one native view: it holds the pointer and forwards calls, keeping no drawing,
/// group or plane state of its own, so every query and change goes to the native side.
/// </summary>
public class IMView : IDisposable {
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper, so the wrapper cannot be collected while
  /// a native call that received this handle is still running; Dispose replaces it with a zero
  /// handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for the native object's lifetime; every factory and
  /// accessor in this class creates wrappers with it set to false.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the pointer without checking it, so a zero pointer gives a wrapper whose calls pass a
  /// null handle to native code.
  /// </summary>
  public IMView(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Used to hand a wrapper to native calls: a null wrapper becomes a zero handle, so native code
  /// receives a null pointer rather than the call failing with a managed null reference.
  /// </summary>
  public static HandleRef getCPtr(IMView obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks on the instance so two threads disposing the same wrapper cannot both act on the handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the wrapper was already disposed, so a repeat call skips straight to
      // SuppressFinalize.
      if(swigCPtr.Handle != IntPtr.Zero) {
        // When the wrapper owns the native object, the flag is cleared before the throw, so the
        // handle stays set and a second Dispose goes on to clear it at the next step.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        // Clearing the handle makes later forwarded calls pass a zero pointer instead of the old
        // address.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs only if nothing was thrown above, since a throw leaves the lock block before this
      // point.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Wraps an existing native view handle; bDestroy is only passed on to native code, and the
  /// managed wrapper is created as non-owning whatever its value is, so disposing it never throws
  /// for ownership.
  /// </summary>
  public static IMView ipCreate(IntPtr hMVIEW, bool bDestroy) {
    IntPtr cPtr = geoengine_mapPINVOKE.IMView_ipCreate__SWIG_0(hMVIEW, bDestroy);
    // A zero pointer from native code becomes null, so callers must check the result before using
    // it.
    IMView ret = (cPtr == IntPtr.Zero) ? null : new IMView(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Creates a view inside a map: a null map passes a zero handle via IMap.getCPtr, the name string
  /// is marshalled by the interop layer, and the mode enum is sent as its int value.
  /// </summary>
  public static IMView ipCreate(IMap arg0, string arg1, MVIEW_MODE arg2) {
    IntPtr cPtr = geoengine_mapPINVOKE.IMView_ipCreate__SWIG_1(IMap.getCPtr(arg0), arg1, (int)arg2);
    IMView ret = (cPtr == IntPtr.Zero) ? null : new IMView(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Static and handle-free: it acts only on the three IVV objects, each sent as its handle, and a
  /// null one becomes a zero pointer.
  /// </summary>
  public static short sXYToPolyVV(Ixritra.Engine.Core.SWIG.IVV arg0, Ixritra.Engine.Core.SWIG.IVV arg1, Ixritra.Engine.Core.SWIG.IVV arg2) {
    short ret = geoengine_mapPINVOKE.IMView_sXYToPolyVV(Ixritra.Engine.Core.SWIG.IVV.getCPtr(arg0), Ixritra.Engine.Core.SWIG.IVV.getCPtr(arg1), Ixritra.Engine.Core.SWIG.IVV.getCPtr(arg2));
    return ret;
  }

  /// <summary>
  /// Converts a colour string to a native int colour value, computed entirely by native code.
  /// </summary>
  public static int iColor(string arg0) {
    int ret = geoengine_mapPINVOKE.IMView_iColor(arg0);
    return ret;
  }

  /// <summary>
  /// Each channel is a byte, so every component is limited to 0 through 255 by the type before the
  /// call.
  /// </summary>
  public static int iColorRGB(byte ucR, byte ucG, byte ucB) {
    int ret = geoengine_mapPINVOKE.IMView_iColorRGB(ucR, ucG, ucB);
    return ret;
  }

  /// <summary>
  /// Native code returns the description as a BSTR; it is copied into a managed string first and
  /// only then freed, because the pointer is not valid after FreeBSTR.
  /// </summary>
  public static string ColorDescr(int arg0) {
    IntPtr retLgc = geoengine_mapPINVOKE.IMView_ColorDescr(arg0);
    string retMgd = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(retLgc);
    System.Runtime.InteropServices.Marshal.FreeBSTR(retLgc);
    return retMgd;
  }

  /// <summary>
  /// Passes the handle to native destruction but leaves swigCPtr as it was, so later calls on this
  /// wrapper still forward the same pointer.
  /// </summary>
  public virtual void Destroy() {
    geoengine_mapPINVOKE.IMView_Destroy(swigCPtr);
  }

  /// <summary>
  /// Returns the native pointer as a raw IntPtr with no wrapper and no null check, so a zero result
  /// reaches the caller unchanged.
  /// </summary>
  public virtual IntPtr pGetInternal() {
    IntPtr ret = geoengine_mapPINVOKE.IMView_pGetInternal(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Both enums are cast to int for the call, and the area goes by handle, so changes native code
  /// makes to it show in the same GS_D2AREA object.
  /// </summary>
  public virtual short sExtent(Ixritra.Engine.Core.SWIG.GS_D2AREA arg0, MVIEW_EXTENT arg1, MVIEW_EXTENT_UNIT arg2) {
    short ret = geoengine_mapPINVOKE.IMView_sExtent(swigCPtr, Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(arg0), (int)arg1, (int)arg2);
    return ret;
  }

  /// <summary>
  /// The projection object goes by handle, so native code works on the caller's IIPJ instance.
  /// </summary>
  public virtual short sGetIPJ(Ixritra.Engine.Core.SWIG.IIPJ arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sGetIPJ(swigCPtr, Ixritra.Engine.Core.SWIG.IIPJ.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// Returns the native short flag as it is rather than converting it to bool.
  /// </summary>
  public virtual short fIsView3D() {
    short ret = geoengine_mapPINVOKE.IMView_fIsView3D(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Lock3D and Unlock3D forward with no managed bookkeeping, so matching the calls is left to the
  /// caller.
  /// </summary>
  public virtual void Lock3D() {
    geoengine_mapPINVOKE.IMView_Lock3D(swigCPtr);
  }

  public virtual void Unlock3D() {
    geoengine_mapPINVOKE.IMView_Unlock3D(swigCPtr);
  }

  /// <summary>
  /// Count comes from native code each time, with no managed cache to keep in step with the marking
  /// methods below.
  /// </summary>
  public virtual int lCountMarkedGroups() {
    int ret = geoengine_mapPINVOKE.IMView_lCountMarkedGroups(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The bool is forwarded to native code as the marking value applied to all groups.
  /// </summary>
  public virtual short sMarkAllGroups(bool arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sMarkAllGroups(swigCPtr, arg0);
    return ret;
  }

  public virtual short sMarkAllAggs(bool arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sMarkAllAggs(swigCPtr, arg0);
    return ret;
  }

  public virtual short sMarkAllVoxels(bool arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sMarkAllVoxels(swigCPtr, arg0);
    return ret;
  }

  public virtual short sMarkAllStandardGroups(bool arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sMarkAllStandardGroups(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// Marks a single group by its int number; the index is not range-checked on the managed side.
  /// </summary>
  public virtual short sMarkGroup(int arg0, bool arg1) {
    short ret = geoengine_mapPINVOKE.IMView_sMarkGroup(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// Group numbers used by the per-group methods below can be checked against this native count,
  /// since no managed validation is done.
  /// </summary>
  public virtual int lNumGroups() {
    int ret = geoengine_mapPINVOKE.IMView_lNumGroups(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each bIsGroup predicate below forwards the group number and returns the native bool directly,
  /// with no managed checks.
  /// </summary>
  public virtual bool bIsGroup3DObject(int lGroup) {
    bool ret = geoengine_mapPINVOKE.IMView_bIsGroup3DObject(swigCPtr, lGroup);
    return ret;
  }

  public virtual bool bIsGroup3DVector(int lGroup) {
    bool ret = geoengine_mapPINVOKE.IMView_bIsGroup3DVector(swigCPtr, lGroup);
    return ret;
  }

  public virtual bool bIsGroupVOXD(int lGroup) {
    bool ret = geoengine_mapPINVOKE.IMView_bIsGroupVOXD(swigCPtr, lGroup);
    return ret;
  }

  public virtual bool bIsGroupVOXSURF(int lGroup) {
    bool ret = geoengine_mapPINVOKE.IMView_bIsGroupVOXSURF(swigCPtr, lGroup);
    return ret;
  }

  public virtual bool bIsGroupGENSURF(int lGroup) {
    bool ret = geoengine_mapPINVOKE.IMView_bIsGroupGENSURF(swigCPtr, lGroup);
    return ret;
  }

  public virtual bool bIsGroupVECTOR3D(int lGroup) {
    bool ret = geoengine_mapPINVOKE.IMView_bIsGroupVECTOR3D(swigCPtr, lGroup);
    return ret;
  }

  public virtual bool bIsGroupGrid(int lGroup) {
    bool ret = geoengine_mapPINVOKE.IMView_bIsGroupGrid(swigCPtr, lGroup);
    return ret;
  }

  public virtual bool bIsGroupSPF(int lGroup) {
    bool ret = geoengine_mapPINVOKE.IMView_bIsGroupSPF(swigCPtr, lGroup);
    return ret;
  }

  public virtual bool bIsGroupCSymb(int lGroup) {
    bool ret = geoengine_mapPINVOKE.IMView_bIsGroupCSymb(swigCPtr, lGroup);
    return ret;
  }

  public virtual bool bIsGroupStandard(int lGroup) {
    bool ret = geoengine_mapPINVOKE.IMView_bIsGroupStandard(swigCPtr, lGroup);
    return ret;
  }

  public virtual bool bIsGroupHidden(int lGroup) {
    bool ret = geoengine_mapPINVOKE.IMView_bIsGroupHidden(swigCPtr, lGroup);
    return ret;
  }

  /// <summary>
  /// Group and order are passed as plain ints; any range rules are applied by native code only.
  /// </summary>
  public virtual short sZOrderGroup(int lGroup, int lOrder) {
    short ret = geoengine_mapPINVOKE.IMView_sZOrderGroup(swigCPtr, lGroup, lOrder);
    return ret;
  }

  public virtual bool bHasMeta(int lGroup) {
    bool ret = geoengine_mapPINVOKE.IMView_bHasMeta(swigCPtr, lGroup);
    return ret;
  }

  /// <summary>
  /// pcMaker is a caller-supplied string buffer passed by reference with its length in
  /// lMakerLength; a zero result yields null, and a returned IMETA does not own its native object.
  /// </summary>
  public virtual Ixritra.Engine.Core.SWIG.IMETA ipGetMeta(int lGroup, ref UTF8RefString pcMaker, int lMakerLength) {
    IntPtr cPtr = geoengine_mapPINVOKE.IMView_ipGetMeta(swigCPtr, lGroup, ref pcMaker, lMakerLength);
    Ixritra.Engine.Core.SWIG.IMETA ret = (cPtr == IntPtr.Zero) ? null : new Ixritra.Engine.Core.SWIG.IMETA(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Native code writes the transparency into the ref double, and the short return carries the
  /// native status.
  /// </summary>
  public virtual short sGetGroupTransparency(int lGroup, ref double dTransparency) {
    short ret = geoengine_mapPINVOKE.IMView_sGetGroupTransparency(swigCPtr, lGroup, ref dTransparency);
    return ret;
  }

  /// <summary>
  /// bGetViewOnEmpty is forwarded as it is; the area object goes by handle, so native changes
  /// appear in pArea.
  /// </summary>
  public virtual short sGetGroupExtent(int lGroup, Ixritra.Engine.Core.SWIG.GS_D2AREA pArea, bool bGetViewOnEmpty) {
    short ret = geoengine_mapPINVOKE.IMView_sGetGroupExtent(swigCPtr, lGroup, Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(pArea), bGetViewOnEmpty);
    return ret;
  }

  public virtual short sGetTrueGroupExtent(int lGroup, Ixritra.Engine.Core.SWIG.GS_D2AREA pArea) {
    short ret = geoengine_mapPINVOKE.IMView_sGetTrueGroupExtent(swigCPtr, lGroup, Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(pArea));
    return ret;
  }

  /// <summary>
  /// Both areas go by handle; a null one becomes a zero pointer through GS_D2AREA.getCPtr.
  /// </summary>
  public virtual short sMoveGroup(int lGroup, Ixritra.Engine.Core.SWIG.GS_D2AREA pStart, Ixritra.Engine.Core.SWIG.GS_D2AREA pEnd) {
    short ret = geoengine_mapPINVOKE.IMView_sMoveGroup(swigCPtr, lGroup, Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(pStart), Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(pEnd));
    return ret;
  }

  /// <summary>
  /// No return value, so any failure inside native code is not reported back here.
  /// </summary>
  public virtual void ViewToPlot(Ixritra.Engine.Core.SWIG.GS_D2AREA pArea) {
    geoengine_mapPINVOKE.IMView_ViewToPlot(swigCPtr, Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(pArea));
  }

  /// <summary>
  /// Name lookup is done entirely by native code; the returned int comes back unchanged.
  /// </summary>
  public virtual int lFindGroup(string arg0) {
    int ret = geoengine_mapPINVOKE.IMView_lFindGroup(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// Fills a caller-provided UTF8RefString buffer, passed by reference, whose size is given in
  /// arg2.
  /// </summary>
  public virtual short sGroupName(int arg0, ref UTF8RefString arg1, int arg2) {
    short ret = geoengine_mapPINVOKE.IMView_sGroupName(swigCPtr, arg0, ref arg1, arg2);
    return ret;
  }

  /// <summary>
  /// Three input strings and an output buffer with its length go straight through; no managed
  /// formatting takes place.
  /// </summary>
  public virtual short sGenGroupName(string arg0, string arg1, string arg2, ref UTF8RefString arg3, int arg4) {
    short ret = geoengine_mapPINVOKE.IMView_sGenGroupName(swigCPtr, arg0, arg1, arg2, ref arg3, arg4);
    return ret;
  }

  /// <summary>
  /// Enum parameters here and below are sent as their int values, so enum members must match the
  /// native numbering.
  /// </summary>
  public virtual short sGroupClipMode(MVIEW_CLIP arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sGroupClipMode(swigCPtr, (int)arg0);
    return ret;
  }

  public virtual short sGroupStream(string arg0, MVIEW_GROUP arg1) {
    short ret = geoengine_mapPINVOKE.IMView_sGroupStream(swigCPtr, arg0, (int)arg1);
    return ret;
  }

  public virtual short sSetWorkingIPJ(Ixritra.Engine.Core.SWIG.IIPJ arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sSetWorkingIPJ(swigCPtr, Ixritra.Engine.Core.SWIG.IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual void UsePJ(MVIEW_PJ arg0) {
    geoengine_mapPINVOKE.IMView_UsePJ(swigCPtr, (int)arg0);
  }

  /// <summary>
  /// The double is forwarded with no managed range check.
  /// </summary>
  public virtual void SetThinRes(double arg0) {
    geoengine_mapPINVOKE.IMView_SetThinRes(swigCPtr, arg0);
  }

  /// <summary>
  /// Symbol and font name setters share the same shape: a name, a bool, a short and a bool, each
  /// passed through unchanged.
  /// </summary>
  public virtual short sSymbName(string arg0, bool arg1, short arg2, bool arg3) {
    short ret = geoengine_mapPINVOKE.IMView_sSymbName(swigCPtr, arg0, arg1, arg2, arg3);
    return ret;
  }

  public virtual short sSetSymbol(int arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sSetSymbol(swigCPtr, arg0);
    return ret;
  }

  public virtual short sSymbSize(double arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sSymbSize(swigCPtr, arg0);
    return ret;
  }

  public virtual short sSymbAngle(double arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sSymbAngle(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// After the native call, a pending interop exception is rethrown, so a failure here surfaces as
  /// a managed exception and the short result is then lost.
  /// </summary>
  public virtual short sSymbColor(Ixritra.Engine.Core.SWIG.COL_ANY arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sSymbColor(swigCPtr, Ixritra.Engine.Core.SWIG.COL_ANY.getCPtr(arg0));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pending-exception check as sSymbColor, applied to the symbol fill colour.
  /// </summary>
  public virtual short sSymbFill(Ixritra.Engine.Core.SWIG.COL_ANY arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sSymbFill(swigCPtr, Ixritra.Engine.Core.SWIG.COL_ANY.getCPtr(arg0));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Point goes by handle, so a null point becomes a zero pointer.
  /// </summary>
  public virtual short sSymbol(Ixritra.Engine.Core.SWIG.GS_D2POINT arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sSymbol(swigCPtr, Ixritra.Engine.Core.SWIG.GS_D2POINT.getCPtr(arg0));
    return ret;
  }

  public virtual short sFontName(string arg0, bool arg1, short arg2, bool arg3) {
    short ret = geoengine_mapPINVOKE.IMView_sFontName(swigCPtr, arg0, arg1, arg2, arg3);
    return ret;
  }

  public virtual short sFontSize(double arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sFontSize(swigCPtr, arg0);
    return ret;
  }

  public virtual short sFontAngle(double arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sFontAngle(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// Like the other COL_ANY setters, it rethrows a queued native exception before returning.
  /// </summary>
  public virtual short sFontColor(Ixritra.Engine.Core.SWIG.COL_ANY arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sFontColor(swigCPtr, Ixritra.Engine.Core.SWIG.COL_ANY.getCPtr(arg0));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sFontRef(int arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sFontRef(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// Text is marshalled as a managed string and the position goes by handle.
  /// </summary>
  public virtual short sText(Ixritra.Engine.Core.SWIG.GS_D2POINT arg0, string arg1) {
    short ret = geoengine_mapPINVOKE.IMView_sText(swigCPtr, Ixritra.Engine.Core.SWIG.GS_D2POINT.getCPtr(arg0), arg1);
    return ret;
  }

  public virtual short sLineThick(double arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sLineThick(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// Style number and the double go straight to native code.
  /// </summary>
  public virtual short sLineStyle(int arg0, double arg1) {
    short ret = geoengine_mapPINVOKE.IMView_sLineStyle(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// Line colour uses the same pending-exception check as the other colour setters.
  /// </summary>
  public virtual short sLineColor(Ixritra.Engine.Core.SWIG.COL_ANY arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sLineColor(swigCPtr, Ixritra.Engine.Core.SWIG.COL_ANY.getCPtr(arg0));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sRectangle(Ixritra.Engine.Core.SWIG.GS_D2AREA arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sRectangle(swigCPtr, Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// Fill colour also rethrows any exception queued by the native call.
  /// </summary>
  public virtual short sFillColor(Ixritra.Engine.Core.SWIG.COL_ANY arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sFillColor(swigCPtr, Ixritra.Engine.Core.SWIG.COL_ANY.getCPtr(arg0));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Draw type enum is sent as int; the vertex data is one IVV handle.
  /// </summary>
  public virtual short sPolyDrawVV(MVIEW_DRAW arg0, Ixritra.Engine.Core.SWIG.IVV arg1) {
    short ret = geoengine_mapPINVOKE.IMView_sPolyDrawVV(swigCPtr, (int)arg0, Ixritra.Engine.Core.SWIG.IVV.getCPtr(arg1));
    return ret;
  }

  /// <summary>
  /// X and Y coordinates come from two separate IVV objects, each sent as its handle.
  /// </summary>
  public virtual short sPolyLineVV(MVIEW_DRAW eType, Ixritra.Engine.Core.SWIG.IVV ipVVx, Ixritra.Engine.Core.SWIG.IVV ipVVy) {
    short ret = geoengine_mapPINVOKE.IMView_sPolyLineVV(swigCPtr, (int)eType, Ixritra.Engine.Core.SWIG.IVV.getCPtr(ipVVx), Ixritra.Engine.Core.SWIG.IVV.getCPtr(ipVVy));
    return ret;
  }

  public virtual short sPolySymbVV(Ixritra.Engine.Core.SWIG.IVV arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sPolySymbVV(swigCPtr, Ixritra.Engine.Core.SWIG.IVV.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// The scale value is computed by native code each time, with nothing cached here.
  /// </summary>
  public virtual double dScaleMM() {
    double ret = geoengine_mapPINVOKE.IMView_dScaleMM(swigCPtr);
    return ret;
  }

  public virtual double dGetMapScale() {
    double ret = geoengine_mapPINVOKE.IMView_dGetMapScale(swigCPtr);
    return ret;
  }

  public virtual short sAggregation(Ixritra.Engine.Core.SWIG.IAGG arg0, string arg1) {
    short ret = geoengine_mapPINVOKE.IMView_sAggregation(swigCPtr, Ixritra.Engine.Core.SWIG.IAGG.getCPtr(arg0), arg1);
    return ret;
  }

  public virtual short sHideGroups(bool bMarked, bool bHidden) {
    short ret = geoengine_mapPINVOKE.IMView_sHideGroups(swigCPtr, bMarked, bHidden);
    return ret;
  }

  /// <summary>
  /// Wraps the returned aggregate as non-owning, or returns null for a zero pointer.
  /// </summary>
  public virtual Ixritra.Engine.Core.SWIG.IAGG ipMakeAGG(int arg0) {
    IntPtr cPtr = geoengine_mapPINVOKE.IMView_ipMakeAGG(swigCPtr, arg0);
    Ixritra.Engine.Core.SWIG.IAGG ret = (cPtr == IntPtr.Zero) ? null : new Ixritra.Engine.Core.SWIG.IAGG(cPtr, false);
    return ret;
  }

  /// <summary>
  /// relocateType is a raw short, not an enum, so its allowed values are set by native code alone.
  /// </summary>
  public virtual short sRelocateGroup(string szGroup, Ixritra.Engine.Core.SWIG.GS_D2AREA areaToFit, short relocateType) {
    short ret = geoengine_mapPINVOKE.IMView_sRelocateGroup(swigCPtr, szGroup, Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(areaToFit), relocateType);
    return ret;
  }

  /// <summary>
  /// The area goes by handle, so the caller reads the size native code stores in it.
  /// </summary>
  public virtual short sTextSize(string text, double fontsize, Ixritra.Engine.Core.SWIG.GS_D2AREA area) {
    short ret = geoengine_mapPINVOKE.IMView_sTextSize(swigCPtr, text, fontsize, Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(area));
    return ret;
  }

  public virtual short sSetGroupTransparency(int groupID, double transparency) {
    short ret = geoengine_mapPINVOKE.IMView_sSetGroupTransparency(swigCPtr, groupID, transparency);
    return ret;
  }

  /// <summary>
  /// Per-group line colour; like the other COL_ANY methods it rethrows a queued exception after the
  /// call.
  /// </summary>
  public virtual short sSetGroupLineColor(int groupID, Ixritra.Engine.Core.SWIG.COL_ANY arg1) {
    short ret = geoengine_mapPINVOKE.IMView_sSetGroupLineColor(swigCPtr, groupID, Ixritra.Engine.Core.SWIG.COL_ANY.getCPtr(arg1));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// hDC is a raw device-context pointer that is not checked; four int bounds give the target
  /// rectangle and four doubles the coordinate range to draw.
  /// </summary>
  public virtual short sRender(IntPtr hDC, int plLeft, int plBottom, int plRight, int plTop, double pdMinX, double pdMinY, double pdMaxX, double pdMaxY) {
    short ret = geoengine_mapPINVOKE.IMView_sRender(swigCPtr, hDC, plLeft, plBottom, plRight, plTop, pdMinX, pdMinY, pdMaxX, pdMaxY);
    return ret;
  }

  /// <summary>
  /// Returned polygon wrapper does not own its native object, and a zero pointer gives null.
  /// </summary>
  public virtual Ixritra.Engine.Core.SWIG.IPPLY hGetPPLY() {
    IntPtr cPtr = geoengine_mapPINVOKE.IMView_hGetPPLY(swigCPtr);
    Ixritra.Engine.Core.SWIG.IPPLY ret = (cPtr == IntPtr.Zero) ? null : new Ixritra.Engine.Core.SWIG.IPPLY(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Both areas go by handle and are forwarded in order: the window area first, the user area
  /// second.
  /// </summary>
  public virtual short sSetWindow(Ixritra.Engine.Core.SWIG.GS_D2AREA areaInMM, Ixritra.Engine.Core.SWIG.GS_D2AREA userAreaToMapToWindow) {
    short ret = geoengine_mapPINVOKE.IMView_sSetWindow(swigCPtr, Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(areaInMM), Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(userAreaToMapToWindow));
    return ret;
  }

  public virtual short sSetIPJ(Ixritra.Engine.Core.SWIG.IIPJ arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sSetIPJ(swigCPtr, Ixritra.Engine.Core.SWIG.IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual short sSetUserIPJ(Ixritra.Engine.Core.SWIG.IIPJ arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sSetUserIPJ(swigCPtr, Ixritra.Engine.Core.SWIG.IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual short sPolyDrawPLY(Ixritra.Engine.Core.SWIG.IPLY arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sPolyDrawPLY(swigCPtr, Ixritra.Engine.Core.SWIG.IPLY.getCPtr(arg0));
    return ret;
  }

  public virtual short sPolyDrawPPLY(Ixritra.Engine.Core.SWIG.IPPLY arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sPolyDrawPPLY(swigCPtr, Ixritra.Engine.Core.SWIG.IPPLY.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// The array is handed to the interop layer as it is, and its length is not checked against what
  /// native code expects.
  /// </summary>
  public virtual short sGetPlaneControls(int arg0, double[] arg1) {
    short ret = geoengine_mapPINVOKE.IMView_sGetPlaneControls(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// Nine separate double arrays are forwarded for the plane equation, each with no managed length
  /// check.
  /// </summary>
  public virtual short sGetPlaneEquation(int arg0, double[] arg1, double[] arg2, double[] arg3, double[] arg4, double[] arg5, double[] arg6, double[] arg7, double[] arg8, double[] arg9) {
    short ret = geoengine_mapPINVOKE.IMView_sGetPlaneEquation(swigCPtr, arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
    return ret;
  }

  /// <summary>
  /// One int array and four double arrays carry the surface information, with no managed
  /// validation.
  /// </summary>
  public virtual short sGetPlaneSurfInfo(int arg0, int[] arg1, double[] arg2, double[] arg3, double[] arg4, double[] arg5) {
    short ret = geoengine_mapPINVOKE.IMView_sGetPlaneSurfInfo(swigCPtr, arg0, arg1, arg2, arg3, arg4, arg5);
    return ret;
  }

  /// <summary>
  /// Plane surface name is written into a caller-supplied buffer of the given length.
  /// </summary>
  public virtual short sGetPlaneSurface(int arg0, ref UTF8RefString arg1, int arg2) {
    short ret = geoengine_mapPINVOKE.IMView_sGetPlaneSurface(swigCPtr, arg0, ref arg1, arg2);
    return ret;
  }

  public virtual short sSetPlaneControls(int arg0, double arg1) {
    short ret = geoengine_mapPINVOKE.IMView_sSetPlaneControls(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// Setter counterpart to sGetPlaneEquation, taking nine doubles by value instead of arrays.
  /// </summary>
  public virtual short sSetPlaneEquation(int arg0, double arg1, double arg2, double arg3, double arg4, double arg5, double arg6, double arg7, double arg8, double arg9) {
    short ret = geoengine_mapPINVOKE.IMView_sSetPlaneEquation(swigCPtr, arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
    return ret;
  }

  public virtual short sSetPlaneSurfInfo(int arg0, int arg1, double arg2, double arg3, double arg4, double arg5) {
    short ret = geoengine_mapPINVOKE.IMView_sSetPlaneSurfInfo(swigCPtr, arg0, arg1, arg2, arg3, arg4, arg5);
    return ret;
  }

  public virtual short sSetPlaneSurface(int arg0, string arg1) {
    short ret = geoengine_mapPINVOKE.IMView_sSetPlaneSurface(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sSetPlaneClipPolygon(int arg0, Ixritra.Engine.Core.SWIG.IPPLY arg1) {
    short ret = geoengine_mapPINVOKE.IMView_sSetPlaneClipPolygon(swigCPtr, arg0, Ixritra.Engine.Core.SWIG.IPPLY.getCPtr(arg1));
    return ret;
  }

  public virtual int lFindPlane(string arg0) {
    int ret = geoengine_mapPINVOKE.IMView_lFindPlane(swigCPtr, arg0);
    return ret;
  }

  public virtual int lPlanes() {
    int ret = geoengine_mapPINVOKE.IMView_lPlanes(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns int rather than short like the other s-prefixed methods; arg1 is passed by reference,
  /// so native code can write to it.
  /// </summary>
  public virtual int sAddPlane(string arg0, ref int arg1) {
    int ret = geoengine_mapPINVOKE.IMView_sAddPlane(swigCPtr, arg0, ref arg1);
    return ret;
  }

  public virtual short sSetGroupPlane(int arg0, int arg1) {
    short ret = geoengine_mapPINVOKE.IMView_sSetGroupPlane(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sRefreshObjectCache3D(int arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sRefreshObjectCache3D(swigCPtr, arg0);
    return ret;
  }

  public virtual short sRecomputeScaling3D() {
    short ret = geoengine_mapPINVOKE.IMView_sRecomputeScaling3D(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The point goes by handle and the double radius by value.
  /// </summary>
  public virtual short sSphere3D(Ixritra.Engine.Core.SWIG.GS_D3POINT arg0, double arg1) {
    short ret = geoengine_mapPINVOKE.IMView_sSphere3D(swigCPtr, Ixritra.Engine.Core.SWIG.GS_D3POINT.getCPtr(arg0), arg1);
    return ret;
  }

  public virtual short sPoint3D(Ixritra.Engine.Core.SWIG.GS_D3POINT arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sPoint3D(swigCPtr, Ixritra.Engine.Core.SWIG.GS_D3POINT.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// Two end points and their radii; each point goes by handle.
  /// </summary>
  public virtual short sCylinder3D(Ixritra.Engine.Core.SWIG.GS_D3POINT bottom, Ixritra.Engine.Core.SWIG.GS_D3POINT top, double bottomRadius, double topRadius) {
    short ret = geoengine_mapPINVOKE.IMView_sCylinder3D(swigCPtr, Ixritra.Engine.Core.SWIG.GS_D3POINT.getCPtr(bottom), Ixritra.Engine.Core.SWIG.GS_D3POINT.getCPtr(top), bottomRadius, topRadius);
    return ret;
  }

  /// <summary>
  /// No return value, so native failures are not visible here.
  /// </summary>
  public virtual void EndRender3D() {
    geoengine_mapPINVOKE.IMView_EndRender3D(swigCPtr);
  }

  public virtual short sDelGroup(int arg0) {
    short ret = geoengine_mapPINVOKE.IMView_sDelGroup(swigCPtr, arg0);
    return ret;
  }

  public virtual short sDelMarkedGroups() {
    short ret = geoengine_mapPINVOKE.IMView_sDelMarkedGroups(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The bool is forwarded as the second argument to native plane deletion with no managed meaning
  /// attached.
  /// </summary>
  public virtual short sDelPlane(int arg0, bool arg1) {
    short ret = geoengine_mapPINVOKE.IMView_sDelPlane(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sHidePlane(int arg0, bool arg1) {
    short ret = geoengine_mapPINVOKE.IMView_sHidePlane(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual bool bIsPlaneHidden(int arg0) {
    bool ret = geoengine_mapPINVOKE.IMView_bIsPlaneHidden(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// Returns a non-owning IVOXD for the given index, or null when native code returns a zero
  /// pointer.
  /// </summary>
  public virtual IVOXD ipGetVOXD(int arg0) {
    IntPtr cPtr = geoengine_mapPINVOKE.IMView_ipGetVOXD(swigCPtr, arg0);
    IVOXD ret = (cPtr == IntPtr.Zero) ? null : new IVOXD(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Same wrapping rule as ipGetVOXD, applied to IVECTOR3D.
  /// </summary>
  public virtual IVECTOR3D ipGetVECTOR3D(int arg0) {
    IntPtr cPtr = geoengine_mapPINVOKE.IMView_ipGetVECTOR3D(swigCPtr, arg0);
    IVECTOR3D ret = (cPtr == IntPtr.Zero) ? null : new IVECTOR3D(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Registry wrapper does not own its native object; a zero pointer gives null.
  /// </summary>
  public virtual Ixritra.Engine.Core.SWIG.IREG ipGetREG() {
    IntPtr cPtr = geoengine_mapPINVOKE.IMView_ipGetREG(swigCPtr);
    Ixritra.Engine.Core.SWIG.IREG ret = (cPtr == IntPtr.Zero) ? null : new Ixritra.Engine.Core.SWIG.IREG(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Voxel and iterator wrappers go by handle, the group name as a string, and four doubles plus an
  /// int limit as values, all unchecked here.
  /// </summary>
  public virtual short sDrawVoxelVectorsAsCones(Ixritra.Engine.Core.SWIG.IVOX ipVox, string pcGroup, Ixritra.Engine.Core.SWIG.IITR ipITR, double scaleFactor, double dHeightToBase, double dMaxBase, double dCutOff, int lMaxVectors) {
    short ret = geoengine_mapPINVOKE.IMView_sDrawVoxelVectorsAsCones(swigCPtr, Ixritra.Engine.Core.SWIG.IVOX.getCPtr(ipVox), pcGroup, Ixritra.Engine.Core.SWIG.IITR.getCPtr(ipITR), scaleFactor, dHeightToBase, dMaxBase, dCutOff, lMaxVectors);
    return ret;
  }

  /// <summary>
  /// The group name and surface file path strings go to native code unchanged, and the short native
  /// result is returned.
  /// </summary>
  public virtual short DrawSurface3D(string pcGroup, string pcSurfaceFile) {
    short ret = geoengine_mapPINVOKE.IMView_DrawSurface3D(swigCPtr, pcGroup, pcSurfaceFile);
    return ret;
  }

}

}
