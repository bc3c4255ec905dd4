namespace Ixritra.Engine.Map.SWIG
{
using Ixritra.Engine.Core.SWIG;
/// <summary>
/// The I3DView interface allows for interaction with and
/// manipulation of the Ixritra 3D Viewer.
/// </summary>
public class I3DView : Ixritra.Engine.Core.SWIG.ISubClassControlReceiver {
  /// <summary>
  /// Native pointer for this view; set to a null handle once disposed, so calls after Dispose pass
  /// a zero pointer to the native side.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// Callback delegates are handed to native code as function pointers; the caller must keep each
  /// delegate instance referenced for as long as it is registered, or the garbage collector may
  /// free it while native code still calls it.
  /// </summary>
  public delegate void ConnectCallback();
  public delegate void DisconnectCallback();
  /// <summary>
  /// Receives the shadow cursor position in view coordinates.
  /// </summary>
  public delegate void ShadowCallback( double dX, double dY, double dZ);

  /// <summary>
  /// Unlike the other members this calls its own P/Invoke entry rather than going through
  /// geoengine_mapPINVOKE, and passes the COM data object straight through.
  /// </summary>
  public void AddMapClipData(System.Runtime.InteropServices.ComTypes.IDataObject ipData, planegroup_vector groups) {
    I3DView_Extra_AddMapClipData(swigCPtr, ipData, planegroup_vector.getCPtr(groups));
    // Native errors are queued by the wrapper rather than thrown across the native boundary; this
    // rethrows them on the managed side once the call returns.
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The entry point must match the symbol exported by geoengine.map.dll. The data object is
  /// marshalled as a COM interface pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_Extra_AddMapClipData")]
  public static extern void I3DView_Extra_AddMapClipData(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.ComTypes.IDataObject ipData, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// The base receives the pointer converted by the native upcast, while this class keeps the
  /// original pointer, so the two may hold different addresses for the same object.
  /// </summary>
  public I3DView(System.IntPtr cPtr, bool cMemoryOwn) : base(geoengine_mapPINVOKE.I3DView_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns this class's own pointer, not the upcast one held by the base. A null view yields a
  /// zero handle.
  /// </summary>
  public static System.Runtime.InteropServices.HandleRef getCPtr(I3DView obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finaliser runs Dispose so that an owned native view is deleted even if the caller never
  /// disposes it.
  /// </summary>
  ~I3DView() {
    Dispose();
  }

  /// <summary>
  /// Safe to call more than once: the pointer is zeroed after the first pass, and ownership is
  /// cleared before the delete so the native object is deleted at most once.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // swigCMemOwn is the base class's field, so base.Dispose below sees it already cleared.
          swigCMemOwn = false;
          // Only deleted when this wrapper owns the native object; borrowed views are left alive.
          geoengine_mapPINVOKE.delete_I3DView(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      // The base is disposed after this class has released its own pointer.
      base.Dispose();
    }
  }

  public virtual void Disconnect() {
    geoengine_mapPINVOKE.I3DView_Disconnect(swigCPtr);
  }

  /// <summary>
  /// Any of the three delegates can be invoked from native code after this returns; see the note on
  /// the delegate declarations about keeping them alive.
  /// </summary>
  public virtual void RegisterCallbacks(Ixritra.Engine.Map.SWIG.I3DView.ConnectCallback ConnectCallBack, Ixritra.Engine.Map.SWIG.I3DView.DisconnectCallback DisconnectViewCallback, Ixritra.Engine.Map.SWIG.I3DView.ShadowCallback ShadowCallBack) {
    // The delegates become function pointers at this call, and nothing in this class stores them.
    geoengine_mapPINVOKE.I3DView_RegisterCallbacks(swigCPtr, ConnectCallBack, DisconnectViewCallback, ShadowCallBack);
  }

  public virtual void Redraw(bool bFastDraw, bool bCenterCursor) {
    geoengine_mapPINVOKE.I3DView_Redraw(swigCPtr, bFastDraw, bCenterCursor);
  }

  public virtual bool SetSize(int iX, int iY) {
    bool ret = geoengine_mapPINVOKE.I3DView_SetSize(swigCPtr, iX, iY);
    return ret;
  }

  public virtual void QueryShadowLocation() {
    geoengine_mapPINVOKE.I3DView_QueryShadowLocation(swigCPtr);
  }

  public virtual GUI_3DN_MODE GetViewMode() {
    // The int is cast without a range check, so a native value outside GUI_3DN_MODE still converts
    // without error.
    GUI_3DN_MODE ret = (GUI_3DN_MODE)geoengine_mapPINVOKE.I3DView_GetViewMode(swigCPtr);
    return ret;
  }

  public virtual void GetViewRotation(ref double dRotX, ref double dRotY, ref double dRotZ) {
    // The three rotations are written by the native call. Because ref marshalling is two-way,
    // their incoming values are passed in as well.
    geoengine_mapPINVOKE.I3DView_GetViewRotation(swigCPtr, ref dRotX, ref dRotY, ref dRotZ);
  }

  /// <summary>
  /// The first three values go with the offset given to SetViewOffset and the last three are the
  /// "real" offset; all six are filled in by the native call.
  /// </summary>
  public virtual void GetViewOffset(ref double dOffsetX, ref double dOffsetY, ref double dOffsetZ, ref double dRealOffsetX, ref double dRealOffsetY, ref double dRealOffsetZ) {
    geoengine_mapPINVOKE.I3DView_GetViewOffset(swigCPtr, ref dOffsetX, ref dOffsetY, ref dOffsetZ, ref dRealOffsetX, ref dRealOffsetY, ref dRealOffsetZ);
  }

  public virtual void GetViewScale(ref double dScaleX, ref double dScaleY, ref double dScaleZ) {
    geoengine_mapPINVOKE.I3DView_GetViewScale(swigCPtr, ref dScaleX, ref dScaleY, ref dScaleZ);
  }

  public virtual double GetViewDistance() {
    double ret = geoengine_mapPINVOKE.I3DView_GetViewDistance(swigCPtr);
    return ret;
  }

  public virtual void GetShadow(ref double dX, ref double dY, ref double dZ) {
    geoengine_mapPINVOKE.I3DView_GetShadow(swigCPtr, ref dX, ref dY, ref dZ);
  }

  public virtual bool GetShowShadow() {
    bool ret = geoengine_mapPINVOKE.I3DView_GetShowShadow(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The enum travels as an int, so GUI_3DN_MODE values must stay in step with the native
  /// enumeration.
  /// </summary>
  public virtual void SetViewMode(GUI_3DN_MODE eMode) {
    geoengine_mapPINVOKE.I3DView_SetViewMode(swigCPtr, (int)eMode);
  }

  public virtual void SetViewRotation(double dRotX, double dRotY, double dRotZ) {
    geoengine_mapPINVOKE.I3DView_SetViewRotation(swigCPtr, dRotX, dRotY, dRotZ);
  }

  /// <summary>
  /// The three real-offset references are outputs, set by the native side after the requested
  /// offset is applied.
  /// </summary>
  public virtual void SetViewOffset(double dOffsetX, double dOffsetY, double dOffsetZ, ref double dRealOffsetX, ref double dRealOffsetY, ref double dRealOffsetZ, bool bUpdateShadow) {
    geoengine_mapPINVOKE.I3DView_SetViewOffset(swigCPtr, dOffsetX, dOffsetY, dOffsetZ, ref dRealOffsetX, ref dRealOffsetY, ref dRealOffsetZ, bUpdateShadow);
  }

  public virtual void SetViewScale(double dScaleX, double dScaleY, double dScaleZ) {
    geoengine_mapPINVOKE.I3DView_SetViewScale(swigCPtr, dScaleX, dScaleY, dScaleZ);
  }

  public virtual void SetViewDistance(double dDist) {
    geoengine_mapPINVOKE.I3DView_SetViewDistance(swigCPtr, dDist);
  }

  public virtual void SetShowShadow(bool bShowShadow) {
    geoengine_mapPINVOKE.I3DView_SetShowShadow(swigCPtr, bShowShadow);
  }

  public virtual void SetShadow(double dX, double dY, double dZ) {
    geoengine_mapPINVOKE.I3DView_SetShadow(swigCPtr, dX, dY, dZ);
  }

  public virtual axis_settings GetAxisSettings() {
    // The returned settings object owns its native copy and frees it when disposed, so changing it
    // does not affect the view until it is passed back to SetAxisSettings.
    axis_settings ret = new axis_settings(geoengine_mapPINVOKE.I3DView_GetAxisSettings(swigCPtr), true);
    return ret;
  }

  public virtual void SetAxisSettings(axis_settings settings) {
    geoengine_mapPINVOKE.I3DView_SetAxisSettings(swigCPtr, axis_settings.getCPtr(settings));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual render_settings GetRenderSettings() {
    // Same ownership rule as GetAxisSettings: an owned copy, applied only through
    // SetRenderSettings.
    render_settings ret = new render_settings(geoengine_mapPINVOKE.I3DView_GetRenderSettings(swigCPtr), true);
    return ret;
  }

  public virtual void SetRenderSettings(render_settings settings) {
    geoengine_mapPINVOKE.I3DView_SetRenderSettings(swigCPtr, render_settings.getCPtr(settings));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The raw pointer is passed through as is; nothing on the managed side checks it.
  /// </summary>
  public virtual void SetGP(System.IntPtr pGP) {
    geoengine_mapPINVOKE.I3DView_SetGP(swigCPtr, pGP);
  }

  public virtual view_contents GetViewContents() {
    // The caller owns the returned contents object.
    view_contents ret = new view_contents(geoengine_mapPINVOKE.I3DView_GetViewContents(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Every plane setter from here to SetPlaneTransparency rethrows a queued native error after the
  /// call, so native failures surface as managed exceptions.
  /// </summary>
  public virtual void SetDefaultPlane(string strPlane) {
    geoengine_mapPINVOKE.I3DView_SetDefaultPlane(swigCPtr, strPlane);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetPlaneVisible(string strPlane, bool bVisible) {
    geoengine_mapPINVOKE.I3DView_SetPlaneVisible(swigCPtr, strPlane, bVisible);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetPlaneOffset(string strPlane, double dOffset) {
    geoengine_mapPINVOKE.I3DView_SetPlaneOffset(swigCPtr, strPlane, dOffset);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetPlaneReliefSample(string strPlane, int lSample) {
    geoengine_mapPINVOKE.I3DView_SetPlaneReliefSample(swigCPtr, strPlane, lSample);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetPlaneReliefBase(string strPlane, double dBase) {
    geoengine_mapPINVOKE.I3DView_SetPlaneReliefBase(swigCPtr, strPlane, dBase);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetPlaneReliefScale(string strPlane, double dScale) {
    geoengine_mapPINVOKE.I3DView_SetPlaneReliefScale(swigCPtr, strPlane, dScale);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The minimum and maximum are passed as given; their order is not checked here.
  /// </summary>
  public virtual void SetPlaneReliefClip(string strPlane, double dMin, double dMax) {
    geoengine_mapPINVOKE.I3DView_SetPlaneReliefClip(swigCPtr, strPlane, dMin, dMax);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetRenderRastersFirst(bool bIsOn) {
    // Unlike the plane setters around it, this makes no pending-error check.
    geoengine_mapPINVOKE.I3DView_SetRenderRastersFirst(swigCPtr, bIsOn);
  }

  public virtual plane_surface_info SetPlaneReliefGrid(string strPlane, string strGrid) {
    // The returned surface info is owned by the caller. A pending native error is checked only
    // after the wrapper has been built, so on failure that wrapper is abandoned to the finaliser.
    plane_surface_info ret = new plane_surface_info(geoengine_mapPINVOKE.I3DView_SetPlaneReliefGrid(swigCPtr, strPlane, strGrid), true);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool bRenamePlane(string strPlane, string strNewName) {
    bool ret = geoengine_mapPINVOKE.I3DView_bRenamePlane(swigCPtr, strPlane, strNewName);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool bDeletePlane(string strPlane) {
    bool ret = geoengine_mapPINVOKE.I3DView_bDeletePlane(swigCPtr, strPlane);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetPlaneTransparency(string strPlane, double dTrans) {
    geoengine_mapPINVOKE.I3DView_SetPlaneTransparency(swigCPtr, strPlane, dTrans);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The group members that follow take the group name first and rethrow a queued native error, as
  /// the plane members do.
  /// </summary>
  public virtual void SetVisible(string strGroup, bool bVisible) {
    geoengine_mapPINVOKE.I3DView_SetVisible(swigCPtr, strGroup, bVisible);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The new name is passed by reference, so the native side may hand back a different name than
  /// the one requested.
  /// </summary>
  public virtual bool bRename(string strGroup, ref string strNewName) {
    bool ret = geoengine_mapPINVOKE.I3DView_bRename(swigCPtr, strGroup, ref strNewName);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool bDelete(string strGroup) {
    bool ret = geoengine_mapPINVOKE.I3DView_bDelete(swigCPtr, strGroup);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetTransparency(string strGroup, double dTrans) {
    geoengine_mapPINVOKE.I3DView_SetTransparency(swigCPtr, strGroup, dTrans);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The colour travels as a plain int, with no conversion or validation on this side.
  /// </summary>
  public virtual void SetColour(string strGroup, int iColour) {
    geoengine_mapPINVOKE.I3DView_SetColour(swigCPtr, strGroup, iColour);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetClipRange(string strGroup, double dClipMinVal, double dClipMaxVal) {
    geoengine_mapPINVOKE.I3DView_SetClipRange(swigCPtr, strGroup, dClipMinVal, dClipMaxVal);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetXClipRange(string strGroup, string strPlane, double dClipMinX, double dClipMaxX) {
    geoengine_mapPINVOKE.I3DView_SetXClipRange(swigCPtr, strGroup, strPlane, dClipMinX, dClipMaxX);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetYClipRange(string strGroup, string strPlane, double dClipMinY, double dClipMaxY) {
    geoengine_mapPINVOKE.I3DView_SetYClipRange(swigCPtr, strGroup, strPlane, dClipMinY, dClipMaxY);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetZClipRange(string strGroup, string strPlane, double dClipMinZ, double dClipMaxZ) {
    geoengine_mapPINVOKE.I3DView_SetZClipRange(swigCPtr, strGroup, strPlane, dClipMinZ, dClipMaxZ);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The four reference values are outputs holding the clip range and its limits once the rotation
  /// is applied; the Y and Z variants follow the same pattern.
  /// </summary>
  public virtual void SetXRotatedClipping(string strGroup, string strPlane, bool bEnableRotation, double dAzimuth, double dDip, ref double dNewClipMin, ref double dNewClipMax, ref double dNewClipLimitMin, ref double dNewClipLimitMax) {
    geoengine_mapPINVOKE.I3DView_SetXRotatedClipping(swigCPtr, strGroup, strPlane, bEnableRotation, dAzimuth, dDip, ref dNewClipMin, ref dNewClipMax, ref dNewClipLimitMin, ref dNewClipLimitMax);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetYRotatedClipping(string strGroup, string strPlane, bool bEnableRotation, double dAzimuth, double dDip, ref double dNewClipMin, ref double dNewClipMax, ref double dNewClipLimitMin, ref double dNewClipLimitMax) {
    geoengine_mapPINVOKE.I3DView_SetYRotatedClipping(swigCPtr, strGroup, strPlane, bEnableRotation, dAzimuth, dDip, ref dNewClipMin, ref dNewClipMax, ref dNewClipLimitMin, ref dNewClipLimitMax);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetZRotatedClipping(string strGroup, string strPlane, bool bEnableRotation, double dAzimuth, double dDip, ref double dNewClipMin, ref double dNewClipMax, ref double dNewClipLimitMin, ref double dNewClipLimitMax) {
    geoengine_mapPINVOKE.I3DView_SetZRotatedClipping(swigCPtr, strGroup, strPlane, bEnableRotation, dAzimuth, dDip, ref dNewClipMin, ref dNewClipMax, ref dNewClipLimitMin, ref dNewClipLimitMax);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// One native call applies a whole vector of clip settings; the Y, Z and rotated variants below
  /// work the same way.
  /// </summary>
  public virtual void SetXClipRangeMulti(Ixritra.Engine.Map.SWIG.clipinfo_vector infos) {
    geoengine_mapPINVOKE.I3DView_SetXClipRangeMulti(swigCPtr, clipinfo_vector.getCPtr(infos));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetYClipRangeMulti(Ixritra.Engine.Map.SWIG.clipinfo_vector infos) {
    geoengine_mapPINVOKE.I3DView_SetYClipRangeMulti(swigCPtr, clipinfo_vector.getCPtr(infos));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetZClipRangeMulti(Ixritra.Engine.Map.SWIG.clipinfo_vector infos) {
    geoengine_mapPINVOKE.I3DView_SetZClipRangeMulti(swigCPtr, clipinfo_vector.getCPtr(infos));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// rotated_clipinfo_vector comes from the core namespace, unlike the clipinfo_vector taken by the
  /// range variants.
  /// </summary>
  public virtual void SetXRotatedClippingMulti(Ixritra.Engine.Core.SWIG.rotated_clipinfo_vector infos) {
    geoengine_mapPINVOKE.I3DView_SetXRotatedClippingMulti(swigCPtr, rotated_clipinfo_vector.getCPtr(infos));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetYRotatedClippingMulti(Ixritra.Engine.Core.SWIG.rotated_clipinfo_vector infos) {
    geoengine_mapPINVOKE.I3DView_SetYRotatedClippingMulti(swigCPtr, rotated_clipinfo_vector.getCPtr(infos));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetZRotatedClippingMulti(Ixritra.Engine.Core.SWIG.rotated_clipinfo_vector infos) {
    geoengine_mapPINVOKE.I3DView_SetZRotatedClippingMulti(swigCPtr, rotated_clipinfo_vector.getCPtr(infos));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetDisplayBox(string strGroup, bool bDisplay) {
    geoengine_mapPINVOKE.I3DView_SetDisplayBox(swigCPtr, strGroup, bDisplay);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetWireframe(string strGroup, bool bWireframe) {
    geoengine_mapPINVOKE.I3DView_SetWireframe(swigCPtr, strGroup, bWireframe);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void ColourTool(string strGroup) {
    geoengine_mapPINVOKE.I3DView_ColourTool(swigCPtr, strGroup);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IVOXD GetVoxStats(string strGroup, ref string strItems, ref string strDummies, ref string strVolume, ref string strMin, ref string strMax, ref string strMean, ref string strStdDev) {
    System.IntPtr cPtr = geoengine_mapPINVOKE.I3DView_GetVoxStats(swigCPtr, strGroup, ref strItems, ref strDummies, ref strVolume, ref strMin, ref strMax, ref strMean, ref strStdDev);
    // The voxel wrapper does not own its pointer, so disposing it never frees the native voxel,
    // and a zero pointer comes back as null. The statistics strings are filled in by the native
    // call.
    IVOXD ret = (cPtr == System.IntPtr.Zero) ? null : new IVOXD(cPtr, false);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void VoxelProperties(string strGroup) {
    geoengine_mapPINVOKE.I3DView_VoxelProperties(swigCPtr, strGroup);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void VoxelMetadata(string strGroup) {
    geoengine_mapPINVOKE.I3DView_VoxelMetadata(swigCPtr, strGroup);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void PlotVoxelColourBar(string strGroup) {
    geoengine_mapPINVOKE.I3DView_PlotVoxelColourBar(swigCPtr, strGroup);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void ReorderGroups(string strDestGroup, planegroup_vector groups) {
    geoengine_mapPINVOKE.I3DView_ReorderGroups(swigCPtr, strDestGroup, planegroup_vector.getCPtr(groups));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The short result comes straight from the native side; its meaning is not interpreted here.
  /// </summary>
  public virtual short AddVoxelToView(string voxelFilePath, string colorTable, string groupName, bool bRefresh) {
    short ret = geoengine_mapPINVOKE.I3DView_AddVoxelToView(swigCPtr, voxelFilePath, colorTable, groupName, bRefresh);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short AddVoxelToViewWithDefaultTransform(string voxelFilePath, string colorTable, int colourMethod, string groupName, bool bRefresh) {
    // colourMethod is passed as a raw int and not checked here.
    short ret = geoengine_mapPINVOKE.I3DView_AddVoxelToViewWithDefaultTransform(swigCPtr, voxelFilePath, colorTable, colourMethod, groupName, bRefresh);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short AddVOXDToView(IVOXD ipVOXD, string groupName, bool bRefresh) {
    short ret = geoengine_mapPINVOKE.I3DView_AddVOXDToView(swigCPtr, IVOXD.getCPtr(ipVOXD), groupName, bRefresh);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IITR GetGroupColourTransform(string strGroup) {
    System.IntPtr cPtr = geoengine_mapPINVOKE.I3DView_GetGroupColourTransform(swigCPtr, strGroup);
    // Non-owning wrapper; a null return means the native side gave no transform for this group.
    IITR ret = (cPtr == System.IntPtr.Zero) ? null : new IITR(cPtr, false);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetGroupColourTransform(string strGroup, IITR arg1) {
    geoengine_mapPINVOKE.I3DView_SetGroupColourTransform(swigCPtr, strGroup, IITR.getCPtr(arg1));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IMView GetMVIEW3D() {
    System.IntPtr cPtr = geoengine_mapPINVOKE.I3DView_GetMVIEW3D(swigCPtr);
    // Non-owning view of the native 3D map view; returns null when none exists. No pending-error
    // check is made here.
    IMView ret = (cPtr == System.IntPtr.Zero) ? null : new IMView(cPtr, false);
    return ret;
  }

  // members the new generation's callers use
  public virtual void SetXClipRange(clipinfo_vector infos) {
    // This overload uses a different native entry from SetXClipRangeMulti and, unlike it, makes no
    // pending-error check. The Y and Z overloads below match.
    geoengine_mapPINVOKE.I3DView_SetXClipRange__SWIG_1(swigCPtr, clipinfo_vector.getCPtr(infos));
  }

  public virtual void SetYClipRange(clipinfo_vector infos) {
    geoengine_mapPINVOKE.I3DView_SetYClipRange__SWIG_1(swigCPtr, clipinfo_vector.getCPtr(infos));
  }

  public virtual void SetZClipRange(clipinfo_vector infos) {
    geoengine_mapPINVOKE.I3DView_SetZClipRange__SWIG_1(swigCPtr, clipinfo_vector.getCPtr(infos));
  }

  public virtual void SetControl(System.IntPtr hWnd, int lFlags) {
    // The window handle and flags pass through unchecked.
    geoengine_mapPINVOKE.I3DView_SetControl(swigCPtr, hWnd, lFlags);
  }

  public virtual int ExportTo3DV(string pcFile) {
    // The int result comes straight from native code, and no failure is turned into an exception
    // here.
    int ret = geoengine_mapPINVOKE.I3DView_ExportTo3DV(swigCPtr, pcFile);
    return ret;
  }

  public virtual bool InPackedMap() {
    bool ret = geoengine_mapPINVOKE.I3DView_InPackedMap(swigCPtr);
    return ret;
  }

  public virtual bool IsLicensedFor3DDrillholePlanning() {
    bool ret = geoengine_mapPINVOKE.I3DView_IsLicensedFor3DDrillholePlanning(swigCPtr);
    return ret;
  }

  public virtual void GetVoxelRenderingInfo(ref int lRenderingTime, ref double dFPS, ref int lFrames) {
    // All three values are outputs written by the native call.
    geoengine_mapPINVOKE.I3DView_GetVoxelRenderingInfo(swigCPtr, ref lRenderingTime, ref dFPS, ref lFrames);
  }

  public virtual void SetVoxelOnTheFlyResolutionLowering(string pcVoxel, bool bLower) {
    geoengine_mapPINVOKE.I3DView_SetVoxelOnTheFlyResolutionLowering(swigCPtr, pcVoxel, bLower);
  }

  public virtual void EnableVoxelSlicer(bool bEnable) {
    geoengine_mapPINVOKE.I3DView_EnableVoxelSlicer(swigCPtr, bEnable);
  }

  public virtual bool IsVoxelSlicerEnabled() {
    bool ret = geoengine_mapPINVOKE.I3DView_IsVoxelSlicerEnabled(swigCPtr);
    return ret;
  }

  public virtual void SetVoxelRenderSlice(string pcVoxel, bool bRender) {
    geoengine_mapPINVOKE.I3DView_SetVoxelRenderSlice(swigCPtr, pcVoxel, bRender);
  }

  public virtual void SetVoxelShowEmptySlice(string pcVoxel, bool bShow) {
    geoengine_mapPINVOKE.I3DView_SetVoxelShowEmptySlice(swigCPtr, pcVoxel, bShow);
  }

  public virtual void SetCancelInProgressVoxelRenderingOfFullResolutionSlice(string pcVoxel, bool bCancel) {
    geoengine_mapPINVOKE.I3DView_SetCancelInProgressVoxelRenderingOfFullResolutionSlice(swigCPtr, pcVoxel, bCancel);
  }

  public virtual void SetForceRefreshVoxelRenderingOfFullResolutionSlice(string pcVoxel, bool bForce) {
    geoengine_mapPINVOKE.I3DView_SetForceRefreshVoxelRenderingOfFullResolutionSlice(swigCPtr, pcVoxel, bForce);
  }

  public virtual void GetVoxelTotal3DTilesForRenderingFullResolutionSlice(string pcVoxel, ref int lTiles) {
    // The total and the current tile come from separate native calls, so they are read at
    // different moments.
    geoengine_mapPINVOKE.I3DView_GetVoxelTotal3DTilesForRenderingFullResolutionSlice(swigCPtr, pcVoxel, ref lTiles);
  }

  public virtual void GetVoxelCurrent3DTileForRenderingFullResolutionSlice(string pcVoxel, ref int lTile) {
    geoengine_mapPINVOKE.I3DView_GetVoxelCurrent3DTileForRenderingFullResolutionSlice(swigCPtr, pcVoxel, ref lTile);
  }

  public virtual bool bOutOfMemoryForSliceGeneration(string pcVoxel) {
    bool ret = geoengine_mapPINVOKE.I3DView_bOutOfMemoryForSliceGeneration(swigCPtr, pcVoxel);
    return ret;
  }

  public virtual void GetVoxUnits(string pcVoxel, ref string strUnits) {
    // strUnits is an output, and ref string marshalling lets native code replace it.
    geoengine_mapPINVOKE.I3DView_GetVoxUnits(swigCPtr, pcVoxel, ref strUnits);
  }

  public virtual void GetVoxelFullResolutionCellSizes(string pcVoxel, ref double dX, ref double dY, ref double dZ) {
    geoengine_mapPINVOKE.I3DView_GetVoxelFullResolutionCellSizes(swigCPtr, pcVoxel, ref dX, ref dY, ref dZ);
  }

  public virtual void GetRealVolume(ref double dMinX, ref double dMinY, ref double dMinZ, ref double dMaxX, ref double dMaxY, ref double dMaxZ) {
    // Filled as minimum X, Y, Z, then maximum X, Y, Z.
    geoengine_mapPINVOKE.I3DView_GetRealVolume(swigCPtr, ref dMinX, ref dMinY, ref dMinZ, ref dMaxX, ref dMaxY, ref dMaxZ);
  }

  public virtual bool IsWireFramingEnabled() {
    bool ret = geoengine_mapPINVOKE.I3DView_IsWireFramingEnabled(swigCPtr);
    return ret;
  }

  public virtual bool IsWireFramePolygon() {
    bool ret = geoengine_mapPINVOKE.I3DView_IsWireFramePolygon(swigCPtr);
    return ret;
  }

  public virtual string GetCurrentWireFramingFeature() {
    string ret = geoengine_mapPINVOKE.I3DView_GetCurrentWireFramingFeature(swigCPtr);
    return ret;
  }

  public virtual void SetCurrentWireFramingFeature(string pcFeature) {
    geoengine_mapPINVOKE.I3DView_SetCurrentWireFramingFeature(swigCPtr, pcFeature);
  }

  public virtual short sStartWireFraming(string pcFeature) {
    // The short results of the wireframing members are returned unchanged and not interpreted.
    // None of these members checks for a queued native error.
    short ret = geoengine_mapPINVOKE.I3DView_sStartWireFraming(swigCPtr, pcFeature);
    return ret;
  }

  public virtual WireFrameCommandCapabilities GetWireFrameCommandCapabilities() {
    System.IntPtr cPtr = geoengine_mapPINVOKE.I3DView_GetWireFrameCommandCapabilities(swigCPtr);
    // Non-owning wrapper: disposing it never frees the native object, and a zero pointer comes
    // back as null.
    WireFrameCommandCapabilities ret = (cPtr == System.IntPtr.Zero) ? null : new WireFrameCommandCapabilities(cPtr, false);
    return ret;
  }

  public virtual short sExecuteWireFrameCommand(WireFrameCommand eCommand) {
    // The command travels as an int, so WireFrameCommand values must stay in step with the native
    // enumeration.
    short ret = geoengine_mapPINVOKE.I3DView_sExecuteWireFrameCommand(swigCPtr, (int)eCommand);
    return ret;
  }

  public virtual WireFrameSettings GetWireFrameSettings() {
    System.IntPtr cPtr = geoengine_mapPINVOKE.I3DView_GetWireFrameSettings(swigCPtr);
    // Unlike GetRenderSettings, this is a non-owning wrapper, not a copy the caller owns.
    // Disposing it never frees the native settings, and a zero pointer comes back as null.
    WireFrameSettings ret = (cPtr == System.IntPtr.Zero) ? null : new WireFrameSettings(cPtr, false);
    return ret;
  }

  public virtual void SetWireFrameSettings(WireFrameSettings settings) {
    // Only the native pointer of settings is passed; the managed wrapper is not kept.
    geoengine_mapPINVOKE.I3DView_SetWireFrameSettings(swigCPtr, WireFrameSettings.getCPtr(settings));
  }

  public virtual System.Guid GetWireFramingSelectionAt(int lX, int lY) {
    // The Guid is marshalled by value from native code.
    System.Guid ret = geoengine_mapPINVOKE.I3DView_GetWireFramingSelectionAt(swigCPtr, lX, lY);
    return ret;
  }

  public virtual void SelectWireframePieceAt(int lX, int lY, bool bAdd) {
    geoengine_mapPINVOKE.I3DView_SelectWireframePieceAt(swigCPtr, lX, lY, bAdd);
  }

  public virtual void ActOnSelectionForWireFraming(System.Guid guid) {
    geoengine_mapPINVOKE.I3DView_ActOnSelectionForWireFraming(swigCPtr, guid);
  }

  public virtual bool HasEndsThatNeedHumanDecisionToCloseWireFraming() {
    bool ret = geoengine_mapPINVOKE.I3DView_HasEndsThatNeedHumanDecisionToCloseWireFraming(swigCPtr);
    return ret;
  }

  public virtual short sPlayWireframeHistory() {
    short ret = geoengine_mapPINVOKE.I3DView_sPlayWireframeHistory(swigCPtr);
    return ret;
  }

  public virtual short sClearWireframeHistoryForCurrentWireframingFeature() {
    short ret = geoengine_mapPINVOKE.I3DView_sClearWireframeHistoryForCurrentWireframingFeature(swigCPtr);
    return ret;
  }

  public virtual short sCheckIfWireFrameAssociatedWithSurfaceFile(string pcFile, ref bool bResult) {
    // bResult is an output and is separate from the short result, which is returned unchanged.
    short ret = geoengine_mapPINVOKE.I3DView_sCheckIfWireFrameAssociatedWithSurfaceFile(swigCPtr, pcFile, ref bResult);
    return ret;
  }

  public virtual short sCheckIfWireFrameAlreadyPresentInSurfaceFile(string pcFile, ref bool bResult) {
    // As above, bResult is an output distinct from the returned short.
    short ret = geoengine_mapPINVOKE.I3DView_sCheckIfWireFrameAlreadyPresentInSurfaceFile(swigCPtr, pcFile, ref bResult);
    return ret;
  }

  public virtual short sMergeAndSaveWireFrame(string pcFile) {
    short ret = geoengine_mapPINVOKE.I3DView_sMergeAndSaveWireFrame(swigCPtr, pcFile);
    return ret;
  }

  public virtual short sMergeAndSaveWireFrameToStringFGDB(string pcFGDB, string pcName) {
    short ret = geoengine_mapPINVOKE.I3DView_sMergeAndSaveWireFrameToStringFGDB(swigCPtr, pcFGDB, pcName);
    return ret;
  }

  public virtual void SetActiveEditInterpretation(System.Guid shapeGUID) {
    geoengine_mapPINVOKE.I3DView_SetActiveEditInterpretation(swigCPtr, shapeGUID);
  }

  public virtual interpretation_geometry GetEditInterpretationAt(int lX, int lY) {
    System.IntPtr cPtr = geoengine_mapPINVOKE.I3DView_GetEditInterpretationAt(swigCPtr, lX, lY);
    // Non-owning wrapper, null when the native side returns no pointer.
    interpretation_geometry ret = (cPtr == System.IntPtr.Zero) ? null : new interpretation_geometry(cPtr, false);
    return ret;
  }

  public virtual bool IsInterpretationEditing(System.Guid shapeGUID) {
    bool ret = geoengine_mapPINVOKE.I3DView_IsInterpretationEditing(swigCPtr, shapeGUID);
    return ret;
  }

  public virtual bool AreEditInterpretationsDirty() {
    bool ret = geoengine_mapPINVOKE.I3DView_AreEditInterpretationsDirty(swigCPtr);
    return ret;
  }

  public virtual void SaveChangesForEditInterpretations() {
    geoengine_mapPINVOKE.I3DView_SaveChangesForEditInterpretations(swigCPtr);
  }

  public virtual void DiscardChangesForEditInterpretations() {
    geoengine_mapPINVOKE.I3DView_DiscardChangesForEditInterpretations(swigCPtr);
  }

  public virtual short sReloadGeostringIn2D() {
    short ret = geoengine_mapPINVOKE.I3DView_sReloadGeostringIn2D(swigCPtr);
    return ret;
  }

  public virtual short sGetEditInterpretationDensityInfo(System.Guid shapeGUID, ref int lNodes, ref bool bPolygon) {
    // lNodes and bPolygon are outputs written by the native call.
    short ret = geoengine_mapPINVOKE.I3DView_sGetEditInterpretationDensityInfo(swigCPtr, shapeGUID, ref lNodes, ref bPolygon);
    return ret;
  }

  public virtual short sGetInterpretationDensityInfo(System.Guid shapeGUID, ref int lNodes, ref bool bPolygon) {
    // Same outputs as sGetEditInterpretationDensityInfo, read through a different native entry.
    short ret = geoengine_mapPINVOKE.I3DView_sGetInterpretationDensityInfo(swigCPtr, shapeGUID, ref lNodes, ref bPolygon);
    return ret;
  }

  public virtual short sIncreaseDensityOnActiveEditInterpretation(System.Guid shapeGUID) {
    short ret = geoengine_mapPINVOKE.I3DView_sIncreaseDensityOnActiveEditInterpretation(swigCPtr, shapeGUID);
    return ret;
  }

  public virtual short sDecreaseDensityOnActiveEditInterpretation(System.Guid shapeGUID) {
    short ret = geoengine_mapPINVOKE.I3DView_sDecreaseDensityOnActiveEditInterpretation(swigCPtr, shapeGUID);
    return ret;
  }

  public virtual void TurnOnReferencePlane() {
    geoengine_mapPINVOKE.I3DView_TurnOnReferencePlane(swigCPtr);
  }

  public virtual void TurnOffReferencePlane() {
    geoengine_mapPINVOKE.I3DView_TurnOffReferencePlane(swigCPtr);
  }

  public virtual bool IsReferencePlaneOn() {
    bool ret = geoengine_mapPINVOKE.I3DView_IsReferencePlaneOn(swigCPtr);
    return ret;
  }

  public virtual int GetReferencePlaneMode() {
    // The mode is a raw int, with no enum or range check on this side.
    int ret = geoengine_mapPINVOKE.I3DView_GetReferencePlaneMode(swigCPtr);
    return ret;
  }

  public virtual void SetReferencePlaneMode(int lMode) {
    // Any int is passed through to native code unchanged.
    geoengine_mapPINVOKE.I3DView_SetReferencePlaneMode(swigCPtr, lMode);
  }

  public virtual void GetReferencePlaneAnchor(ref double dX, ref double dY, ref double dZ) {
    geoengine_mapPINVOKE.I3DView_GetReferencePlaneAnchor(swigCPtr, ref dX, ref dY, ref dZ);
  }

  public virtual void SetReferencePlaneAnchor(double dX, double dY, double dZ) {
    geoengine_mapPINVOKE.I3DView_SetReferencePlaneAnchor(swigCPtr, dX, dY, dZ);
  }

  public virtual void GetReferencePlaneAngles(ref double dX, ref double dY, ref double dZ) {
    geoengine_mapPINVOKE.I3DView_GetReferencePlaneAngles(swigCPtr, ref dX, ref dY, ref dZ);
  }

  public virtual void SetReferencePlaneAngles(double dX, double dY, double dZ) {
    geoengine_mapPINVOKE.I3DView_SetReferencePlaneAngles(swigCPtr, dX, dY, dZ);
  }

  public virtual void SetReferencePlaneAnglesWithoutRotatingPlane(double dX, double dY, double dZ) {
    geoengine_mapPINVOKE.I3DView_SetReferencePlaneAnglesWithoutRotatingPlane(swigCPtr, dX, dY, dZ);
  }

  public virtual void GetReferencePlaneAzimuth(ref double dP1X, ref double dP1Y, ref double dP1Z, ref double dP2X, ref double dP2Y, ref double dP2Z, ref double dVX, ref double dVY, ref double dVZ) {
    // Nine outputs in three X, Y, Z groups: P1, then P2, then V.
    geoengine_mapPINVOKE.I3DView_GetReferencePlaneAzimuth(swigCPtr, ref dP1X, ref dP1Y, ref dP1Z, ref dP2X, ref dP2Y, ref dP2Z, ref dVX, ref dVY, ref dVZ);
  }

  public virtual void SetReferencePlaneAzimuth(double dP1X, double dP1Y, double dP1Z, double dP2X, double dP2Y, double dP2Z, double dVX, double dVY, double dVZ) {
    // Takes the same nine values in the same order that GetReferencePlaneAzimuth fills.
    geoengine_mapPINVOKE.I3DView_SetReferencePlaneAzimuth(swigCPtr, dP1X, dP1Y, dP1Z, dP2X, dP2Y, dP2Z, dVX, dVY, dVZ);
  }

  public virtual void GetThreePointsOnReferencePlane(ref double dP1X, ref double dP1Y, ref double dP1Z, ref double dP2X, ref double dP2Y, ref double dP2Z, ref double dP3X, ref double dP3Y, ref double dP3Z) {
    // Nine outputs, three points each given as X, Y, Z.
    geoengine_mapPINVOKE.I3DView_GetThreePointsOnReferencePlane(swigCPtr, ref dP1X, ref dP1Y, ref dP1Z, ref dP2X, ref dP2Y, ref dP2Z, ref dP3X, ref dP3Y, ref dP3Z);
  }

  public virtual bool bPositionReferencePlaneOnPoints(double dP1X, double dP1Y, double dP1Z, double dP2X, double dP2Y, double dP2Z, double dP3X, double dP3Y, double dP3Z) {
    // Takes three points in the layout that GetThreePointsOnReferencePlane fills. The bool comes
    // straight from native code.
    bool ret = geoengine_mapPINVOKE.I3DView_bPositionReferencePlaneOnPoints(swigCPtr, dP1X, dP1Y, dP1Z, dP2X, dP2Y, dP2Z, dP3X, dP3Y, dP3Z);
    return ret;
  }

  public virtual bool bIsPointOnReferencePlane(double dX, double dY, double dZ) {
    bool ret = geoengine_mapPINVOKE.I3DView_bIsPointOnReferencePlane(swigCPtr, dX, dY, dZ);
    return ret;
  }

  public virtual bool bDoesReferencePlaneIntersectView() {
    bool ret = geoengine_mapPINVOKE.I3DView_bDoesReferencePlaneIntersectView(swigCPtr);
    return ret;
  }

  public virtual bool bIsReferencePlaneMoveableInX() {
    bool ret = geoengine_mapPINVOKE.I3DView_bIsReferencePlaneMoveableInX(swigCPtr);
    return ret;
  }

  public virtual bool bIsReferencePlaneMoveableInY() {
    bool ret = geoengine_mapPINVOKE.I3DView_bIsReferencePlaneMoveableInY(swigCPtr);
    return ret;
  }

  public virtual bool bIsReferencePlaneMoveableInZ() {
    bool ret = geoengine_mapPINVOKE.I3DView_bIsReferencePlaneMoveableInZ(swigCPtr);
    return ret;
  }

  public virtual double GetAngleBetweenReferencePlaneAndXYPlane() {
    double ret = geoengine_mapPINVOKE.I3DView_GetAngleBetweenReferencePlaneAndXYPlane(swigCPtr);
    return ret;
  }

  public virtual double GetAngleBetweenReferencePlaneAndXZPlane() {
    double ret = geoengine_mapPINVOKE.I3DView_GetAngleBetweenReferencePlaneAndXZPlane(swigCPtr);
    return ret;
  }

  public virtual double GetAngleBetweenReferencePlaneAndYZPlane() {
    double ret = geoengine_mapPINVOKE.I3DView_GetAngleBetweenReferencePlaneAndYZPlane(swigCPtr);
    return ret;
  }

  public virtual void GetReferencePlaneMoveIncrement(ref double dX, ref double dY, ref double dZ) {
    geoengine_mapPINVOKE.I3DView_GetReferencePlaneMoveIncrement(swigCPtr, ref dX, ref dY, ref dZ);
  }

  public virtual void SetReferencePlaneMoveIncrement(double dX, double dY, double dZ) {
    geoengine_mapPINVOKE.I3DView_SetReferencePlaneMoveIncrement(swigCPtr, dX, dY, dZ);
  }

  public virtual void GetReferencePlaneAngleIncrement(ref double dIncrement) {
    // The single value comes back through ref rather than as a return value.
    geoengine_mapPINVOKE.I3DView_GetReferencePlaneAngleIncrement(swigCPtr, ref dIncrement);
  }

  public virtual void SetReferencePlaneAngleIncrement(double dIncrement) {
    geoengine_mapPINVOKE.I3DView_SetReferencePlaneAngleIncrement(swigCPtr, dIncrement);
  }

  public virtual bool IncrementReferencePlane(bool bForward) {
    bool ret = geoengine_mapPINVOKE.I3DView_IncrementReferencePlane(swigCPtr, bForward);
    return ret;
  }

  public virtual void GetReferencePlaneSquareSize(ref double dSize) {
    // As with the angle increment, the size comes back through ref.
    geoengine_mapPINVOKE.I3DView_GetReferencePlaneSquareSize(swigCPtr, ref dSize);
  }

  public virtual void SetReferencePlaneSquareSize(double dSize) {
    geoengine_mapPINVOKE.I3DView_SetReferencePlaneSquareSize(swigCPtr, dSize);
  }

  public virtual bool GetReferencePlaneSquaresVisibility() {
    bool ret = geoengine_mapPINVOKE.I3DView_GetReferencePlaneSquaresVisibility(swigCPtr);
    return ret;
  }

  public virtual void SetReferencePlaneSquaresVisibility(bool bVisible) {
    geoengine_mapPINVOKE.I3DView_SetReferencePlaneSquaresVisibility(swigCPtr, bVisible);
  }

  public virtual bool GetReferencePlaneFillVisibility() {
    bool ret = geoengine_mapPINVOKE.I3DView_GetReferencePlaneFillVisibility(swigCPtr);
    return ret;
  }

  public virtual void SetReferencePlaneFillVisibility(bool bVisible) {
    geoengine_mapPINVOKE.I3DView_SetReferencePlaneFillVisibility(swigCPtr, bVisible);
  }

  public virtual bool GetReferencePlaneClipFlag() {
    bool ret = geoengine_mapPINVOKE.I3DView_GetReferencePlaneClipFlag(swigCPtr);
    return ret;
  }

  public virtual void SetReferencePlaneClipFlag(bool bClip) {
    geoengine_mapPINVOKE.I3DView_SetReferencePlaneClipFlag(swigCPtr, bClip);
  }

  public virtual int GetReferencePlaneClipType() {
    // The clip type is a raw int and is returned unchanged.
    int ret = geoengine_mapPINVOKE.I3DView_GetReferencePlaneClipType(swigCPtr);
    return ret;
  }

  public virtual void SetReferencePlaneClipType(int lType) {
    // Any int is passed through to native code unchanged.
    geoengine_mapPINVOKE.I3DView_SetReferencePlaneClipType(swigCPtr, lType);
  }

  public virtual double GetReferencePlaneClipSectionThickness() {
    double ret = geoengine_mapPINVOKE.I3DView_GetReferencePlaneClipSectionThickness(swigCPtr);
    return ret;
  }

  public virtual void SetReferencePlaneClipSectionThickness(double dThickness) {
    geoengine_mapPINVOKE.I3DView_SetReferencePlaneClipSectionThickness(swigCPtr, dThickness);
  }

  public virtual double GetReferencePlaneTargetExtension() {
    double ret = geoengine_mapPINVOKE.I3DView_GetReferencePlaneTargetExtension(swigCPtr);
    return ret;
  }

  public virtual void SetReferencePlaneTargetExtension(double dExtension) {
    geoengine_mapPINVOKE.I3DView_SetReferencePlaneTargetExtension(swigCPtr, dExtension);
  }

  public virtual bool GetReferencePlaneTargetExtensionFlag() {
    bool ret = geoengine_mapPINVOKE.I3DView_GetReferencePlaneTargetExtensionFlag(swigCPtr);
    return ret;
  }

  public virtual void SetReferencePlaneTargetExtensionFlag(bool bFlag) {
    geoengine_mapPINVOKE.I3DView_SetReferencePlaneTargetExtensionFlag(swigCPtr, bFlag);
  }

  public virtual void SetReferencePlaneDeviationsFlag(bool bFlag) {
    geoengine_mapPINVOKE.I3DView_SetReferencePlaneDeviationsFlag(swigCPtr, bFlag);
  }

  public virtual void AddReferencePlaneDeviation(double dDepth, double dAzimuth, double dDip, double dX, double dY, double dZ, double dLength) {
    // All seven values are passed to native code unchanged.
    geoengine_mapPINVOKE.I3DView_AddReferencePlaneDeviation(swigCPtr, dDepth, dAzimuth, dDip, dX, dY, dZ, dLength);
  }

  public virtual void ClearReferencePlaneDeviations() {
    geoengine_mapPINVOKE.I3DView_ClearReferencePlaneDeviations(swigCPtr);
  }

  public virtual void SetReferencePlaneSelectionLevel(int lLevel) {
    // The level is a raw int and is not checked here.
    geoengine_mapPINVOKE.I3DView_SetReferencePlaneSelectionLevel(swigCPtr, lLevel);
  }

  public virtual void SelectReferencePlanePointAt(int lX, int lY, ref double dX, ref double dY, ref double dZ) {
    // lX and lY are inputs; the three doubles are outputs written by the native call.
    geoengine_mapPINVOKE.I3DView_SelectReferencePlanePointAt(swigCPtr, lX, lY, ref dX, ref dY, ref dZ);
  }

  public virtual void SelectReferencePlaneDigitizedLineSegmentAt(int lX, int lY, ref double dX1, ref double dY1, ref double dZ1, ref double dX2, ref double dY2, ref double dZ2) {
    // Six outputs, the two ends of the segment, each as X, Y, Z.
    geoengine_mapPINVOKE.I3DView_SelectReferencePlaneDigitizedLineSegmentAt(swigCPtr, lX, lY, ref dX1, ref dY1, ref dZ1, ref dX2, ref dY2, ref dZ2);
  }

  public virtual void ClearSelectedPointsOnReferencePlane() {
    geoengine_mapPINVOKE.I3DView_ClearSelectedPointsOnReferencePlane(swigCPtr);
  }

  public virtual void ClearDefiningPlanePointsOnReferencePlane() {
    geoengine_mapPINVOKE.I3DView_ClearDefiningPlanePointsOnReferencePlane(swigCPtr);
  }

  public virtual void GetDHCollarPointOnReferencePlane(ref double dX, ref double dY, ref double dZ) {
    geoengine_mapPINVOKE.I3DView_GetDHCollarPointOnReferencePlane(swigCPtr, ref dX, ref dY, ref dZ);
  }

  public virtual void SetDHCollarPointOnReferencePlane(double dX, double dY, double dZ) {
    geoengine_mapPINVOKE.I3DView_SetDHCollarPointOnReferencePlane(swigCPtr, dX, dY, dZ);
  }

  public virtual void GetDHTargetPointOnReferencePlane(ref double dX, ref double dY, ref double dZ) {
    geoengine_mapPINVOKE.I3DView_GetDHTargetPointOnReferencePlane(swigCPtr, ref dX, ref dY, ref dZ);
  }

  public virtual void SetDHTargetPointOnReferencePlane(double dX, double dY, double dZ) {
    geoengine_mapPINVOKE.I3DView_SetDHTargetPointOnReferencePlane(swigCPtr, dX, dY, dZ);
  }
}

}
