/*
 * Wraps a native 3D viewer object held through a handle, forwarding every call to exported native
 * functions and converting managed types at the boundary. The constructor stores the native
 * pointer and gives an upcast copy to the base class. Dispose deletes the native viewer only when
 * this wrapper owns it. Callers can register delegates that native code invokes for connect,
 * disconnect and shadow events. Methods that take strings or wrapper objects check for a managed
 * exception left pending by the native call and rethrow it, while methods with only numeric or
 * bool arguments do not check.
 */
namespace Ixritra.SWIG.Geolib
{
/// <summary>
/// The I3DView interface allows for interaction with and
/// manipulation of the Ixritra 3D Viewer.
/// </summary>
public class I3DView : Ixritra.SWIG.Geolib.ISubClassControlReceiver {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper reachable for the length
  /// of each native call. It is reset to IntPtr.Zero on disposal, which is what turns a second
  /// Dispose into a no-op.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// Connect, disconnect and shadow delegates are handed to RegisterCallbacks; native code calls
  /// them through marshalled function pointers.
  /// </summary>
  public delegate void ConnectCallback();
  public delegate void DisconnectCallback();
  /// <summary>
  /// Receives a shadow position as three coordinates.
  /// </summary>
  public delegate void ShadowCallback( double dX, double dY, double dZ);

  /// <summary>
  /// Calls the P/Invoke declared just below rather than geolibPINVOKE, passing the COM data object
  /// straight through and converting the group vector to its native handle; a null vector becomes a
  /// zero handle via getCPtr.
  /// </summary>
  public void AddMapClipData(System.Runtime.InteropServices.ComTypes.IDataObject ipData, planegroup_vector groups) {
    I3DView_Extra_AddMapClipData(swigCPtr, ipData, planegroup_vector.getCPtr(groups));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Binds to the named export in geolib.dll; the IDataObject parameter is marshalled as a COM
  /// interface pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("geolib.dll", EntryPoint="CSharp_I3DView_Extra_AddMapClipData")]
  public static extern void I3DView_Extra_AddMapClipData(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.ComTypes.IDataObject ipData, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// The base receives the pointer converted by I3DView_SWIGUpcast, while this class keeps the
  /// unconverted pointer for its own calls; cMemoryOwn decides whether Dispose deletes the native
  /// viewer.
  /// </summary>
  public I3DView(System.IntPtr cPtr, bool cMemoryOwn) : base(geolibPINVOKE.I3DView_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass an I3DView to native code; for example getCPtr(null) gives
  /// HandleRef(null, IntPtr.Zero) instead of throwing.
  /// </summary>
  public static System.Runtime.InteropServices.HandleRef getCPtr(I3DView obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~I3DView() {
    Dispose();
  }

  /// <summary>
  /// The lock keeps two threads from both deleting the same native object. Trace for an owning
  /// wrapper: the first call clears swigCMemOwn, deletes the viewer and zeroes the handle; a second
  /// call sees IntPtr.Zero and goes straight to the base cleanup. A non-owning wrapper only zeroes
  /// its handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        // The flag is cleared before delete_I3DView, so no later call can reach the delete a
        // second time.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_I3DView(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      // Runs inside the lock on every Dispose call, owned or not, after this class has zeroed its
      // own handle.
      base.Dispose();
    }
  }

  public virtual void Disconnect() {
    geolibPINVOKE.I3DView_Disconnect(swigCPtr);
  }

  /// <summary>
  /// The marshaller turns each delegate into a native function pointer but does not keep the
  /// delegate alive; the caller must hold references to all three for as long as native code may
  /// call them, or the garbage collector can collect them.
  /// </summary>
  public virtual void RegisterCallbacks(Ixritra.SWIG.Geolib.I3DView.ConnectCallback ConnectCallBack, Ixritra.SWIG.Geolib.I3DView.DisconnectCallback DisconnectViewCallback, Ixritra.SWIG.Geolib.I3DView.ShadowCallback ShadowCallBack) {
    geolibPINVOKE.I3DView_RegisterCallbacks(swigCPtr, ConnectCallBack, DisconnectViewCallback, ShadowCallBack);
  }

  public virtual void Redraw(bool bFastDraw, bool bCenterCursor) {
    geolibPINVOKE.I3DView_Redraw(swigCPtr, bFastDraw, bCenterCursor);
  }

  /// <summary>
  /// Returns the native bool result unchanged.
  /// </summary>
  public virtual bool SetSize(int iX, int iY) {
    bool ret = geolibPINVOKE.I3DView_SetSize(swigCPtr, iX, iY);
    return ret;
  }

  public virtual void QueryShadowLocation() {
    geolibPINVOKE.I3DView_QueryShadowLocation(swigCPtr);
  }

  /// <summary>
  /// The native int is cast to GUI_3DN_MODE with no range check, so a value outside the enum comes
  /// back as an unnamed enum value.
  /// </summary>
  public virtual GUI_3DN_MODE GetViewMode() {
    GUI_3DN_MODE ret = (GUI_3DN_MODE)geolibPINVOKE.I3DView_GetViewMode(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The three doubles are passed by reference so native code can write the rotation into them.
  /// </summary>
  public virtual void GetViewRotation(ref double dRotX, ref double dRotY, ref double dRotZ) {
    geolibPINVOKE.I3DView_GetViewRotation(swigCPtr, ref dRotX, ref dRotY, ref dRotZ);
  }

  /// <summary>
  /// Two triples come back by reference: the view offset and a separate real offset.
  /// </summary>
  public virtual void GetViewOffset(ref double dOffsetX, ref double dOffsetY, ref double dOffsetZ, ref double dRealOffsetX, ref double dRealOffsetY, ref double dRealOffsetZ) {
    geolibPINVOKE.I3DView_GetViewOffset(swigCPtr, ref dOffsetX, ref dOffsetY, ref dOffsetZ, ref dRealOffsetX, ref dRealOffsetY, ref dRealOffsetZ);
  }

  public virtual void GetViewScale(ref double dScaleX, ref double dScaleY, ref double dScaleZ) {
    geolibPINVOKE.I3DView_GetViewScale(swigCPtr, ref dScaleX, ref dScaleY, ref dScaleZ);
  }

  public virtual double GetViewDistance() {
    double ret = geolibPINVOKE.I3DView_GetViewDistance(swigCPtr);
    return ret;
  }

  public virtual void GetShadow(ref double dX, ref double dY, ref double dZ) {
    geolibPINVOKE.I3DView_GetShadow(swigCPtr, ref dX, ref dY, ref dZ);
  }

  public virtual bool GetShowShadow() {
    bool ret = geolibPINVOKE.I3DView_GetShowShadow(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Reverse of GetViewMode: the enum is sent as its int value.
  /// </summary>
  public virtual void SetViewMode(GUI_3DN_MODE eMode) {
    geolibPINVOKE.I3DView_SetViewMode(swigCPtr, (int)eMode);
  }

  public virtual void SetViewRotation(double dRotX, double dRotY, double dRotZ) {
    geolibPINVOKE.I3DView_SetViewRotation(swigCPtr, dRotX, dRotY, dRotZ);
  }

  /// <summary>
  /// The offsets go in by value, the real offsets come back through the ref arguments, and
  /// bUpdateShadow is forwarded as is.
  /// </summary>
  public virtual void SetViewOffset(double dOffsetX, double dOffsetY, double dOffsetZ, ref double dRealOffsetX, ref double dRealOffsetY, ref double dRealOffsetZ, bool bUpdateShadow) {
    geolibPINVOKE.I3DView_SetViewOffset(swigCPtr, dOffsetX, dOffsetY, dOffsetZ, ref dRealOffsetX, ref dRealOffsetY, ref dRealOffsetZ, bUpdateShadow);
  }

  public virtual void SetViewScale(double dScaleX, double dScaleY, double dScaleZ) {
    geolibPINVOKE.I3DView_SetViewScale(swigCPtr, dScaleX, dScaleY, dScaleZ);
  }

  public virtual void SetViewDistance(double dDist) {
    geolibPINVOKE.I3DView_SetViewDistance(swigCPtr, dDist);
  }

  public virtual void SetShowShadow(bool bShowShadow) {
    geolibPINVOKE.I3DView_SetShowShadow(swigCPtr, bShowShadow);
  }

  public virtual void SetShadow(double dX, double dY, double dZ) {
    geolibPINVOKE.I3DView_SetShadow(swigCPtr, dX, dY, dZ);
  }

  /// <summary>
  /// The returned wrapper is built with cMemoryOwn true, so it is marked as owning the native
  /// settings object it wraps; GetRenderSettings and GetViewContents follow the same rule.
  /// </summary>
  public virtual axis_settings GetAxisSettings() {
    axis_settings ret = new axis_settings(geolibPINVOKE.I3DView_GetAxisSettings(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// A null settings wrapper is sent as a zero handle through getCPtr, and any exception pending
  /// after the native call is rethrown here.
  /// </summary>
  public virtual void SetAxisSettings(axis_settings settings) {
    geolibPINVOKE.I3DView_SetAxisSettings(swigCPtr, axis_settings.getCPtr(settings));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual render_settings GetRenderSettings() {
    render_settings ret = new render_settings(geolibPINVOKE.I3DView_GetRenderSettings(swigCPtr), true);
    return ret;
  }

  public virtual void SetRenderSettings(render_settings settings) {
    geolibPINVOKE.I3DView_SetRenderSettings(swigCPtr, render_settings.getCPtr(settings));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The raw pointer is passed unchanged, with no wrapper or ownership handling on this side.
  /// </summary>
  public virtual void SetGP(System.IntPtr pGP) {
    geolibPINVOKE.I3DView_SetGP(swigCPtr, pGP);
  }

  public virtual view_contents GetViewContents() {
    view_contents ret = new view_contents(geolibPINVOKE.I3DView_GetViewContents(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Plane methods name the plane by string, and each rethrows any exception left pending by the
  /// native call before returning.
  /// </summary>
  public virtual void SetDefaultPlane(string strPlane) {
    geolibPINVOKE.I3DView_SetDefaultPlane(swigCPtr, strPlane);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetPlaneVisible(string strPlane, bool bVisible) {
    geolibPINVOKE.I3DView_SetPlaneVisible(swigCPtr, strPlane, bVisible);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetPlaneOffset(string strPlane, double dOffset) {
    geolibPINVOKE.I3DView_SetPlaneOffset(swigCPtr, strPlane, dOffset);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetPlaneReliefSample(string strPlane, int lSample) {
    geolibPINVOKE.I3DView_SetPlaneReliefSample(swigCPtr, strPlane, lSample);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetPlaneReliefBase(string strPlane, double dBase) {
    geolibPINVOKE.I3DView_SetPlaneReliefBase(swigCPtr, strPlane, dBase);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetPlaneReliefScale(string strPlane, double dScale) {
    geolibPINVOKE.I3DView_SetPlaneReliefScale(swigCPtr, strPlane, dScale);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetPlaneReliefClip(string strPlane, double dMin, double dMax) {
    geolibPINVOKE.I3DView_SetPlaneReliefClip(swigCPtr, strPlane, dMin, dMax);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetRenderRastersFirst(bool bIsOn) {
    geolibPINVOKE.I3DView_SetRenderRastersFirst(swigCPtr, bIsOn);
  }

  /// <summary>
  /// The returned plane_surface_info wrapper is marked as owning its native object.
  /// </summary>
  public virtual plane_surface_info SetPlaneReliefGrid(string strPlane, string strGrid) {
    plane_surface_info ret = new plane_surface_info(geolibPINVOKE.I3DView_SetPlaneReliefGrid(swigCPtr, strPlane, strGrid), true);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native success flag, but a pending exception is thrown in place of returning it.
  /// </summary>
  public virtual bool bRenamePlane(string strPlane, string strNewName) {
    bool ret = geolibPINVOKE.I3DView_bRenamePlane(swigCPtr, strPlane, strNewName);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool bDeletePlane(string strPlane) {
    bool ret = geolibPINVOKE.I3DView_bDeletePlane(swigCPtr, strPlane);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetPlaneTransparency(string strPlane, double dTrans) {
    geolibPINVOKE.I3DView_SetPlaneTransparency(swigCPtr, strPlane, dTrans);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetVisible(string strGroup, bool bVisible) {
    geolibPINVOKE.I3DView_SetVisible(swigCPtr, strGroup, bVisible);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// strNewName is passed by ref, so after the call it holds whatever value native code wrote back.
  /// </summary>
  public virtual bool bRename(string strGroup, ref string strNewName) {
    bool ret = geolibPINVOKE.I3DView_bRename(swigCPtr, strGroup, ref strNewName);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool bDelete(string strGroup) {
    bool ret = geolibPINVOKE.I3DView_bDelete(swigCPtr, strGroup);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetTransparency(string strGroup, double dTrans) {
    geolibPINVOKE.I3DView_SetTransparency(swigCPtr, strGroup, dTrans);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetColour(string strGroup, int iColour) {
    geolibPINVOKE.I3DView_SetColour(swigCPtr, strGroup, iColour);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The min and max values are forwarded as given, with no ordering check made on this side.
  /// </summary>
  public virtual void SetClipRange(string strGroup, double dClipMinVal, double dClipMaxVal) {
    geolibPINVOKE.I3DView_SetClipRange(swigCPtr, strGroup, dClipMinVal, dClipMaxVal);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The X, Y and Z variants take both a group and a plane name and differ only in the native
  /// export they call.
  /// </summary>
  public virtual void SetXClipRange(string strGroup, string strPlane, double dClipMinX, double dClipMaxX) {
    geolibPINVOKE.I3DView_SetXClipRange(swigCPtr, strGroup, strPlane, dClipMinX, dClipMaxX);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetYClipRange(string strGroup, string strPlane, double dClipMinY, double dClipMaxY) {
    geolibPINVOKE.I3DView_SetYClipRange(swigCPtr, strGroup, strPlane, dClipMinY, dClipMaxY);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetZClipRange(string strGroup, string strPlane, double dClipMinZ, double dClipMaxZ) {
    geolibPINVOKE.I3DView_SetZClipRange(swigCPtr, strGroup, strPlane, dClipMinZ, dClipMaxZ);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Azimuth and dip go in by value, and the four ref doubles carry back the resulting clip range
  /// and its limits; the Y and Z versions have the same shape.
  /// </summary>
  public virtual void SetXRotatedClipping(string strGroup, string strPlane, bool bEnableRotation, double dAzimuth, double dDip, ref double dNewClipMin, ref double dNewClipMax, ref double dNewClipLimitMin, ref double dNewClipLimitMax) {
    geolibPINVOKE.I3DView_SetXRotatedClipping(swigCPtr, strGroup, strPlane, bEnableRotation, dAzimuth, dDip, ref dNewClipMin, ref dNewClipMax, ref dNewClipLimitMin, ref dNewClipLimitMax);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetYRotatedClipping(string strGroup, string strPlane, bool bEnableRotation, double dAzimuth, double dDip, ref double dNewClipMin, ref double dNewClipMax, ref double dNewClipLimitMin, ref double dNewClipLimitMax) {
    geolibPINVOKE.I3DView_SetYRotatedClipping(swigCPtr, strGroup, strPlane, bEnableRotation, dAzimuth, dDip, ref dNewClipMin, ref dNewClipMax, ref dNewClipLimitMin, ref dNewClipLimitMax);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetZRotatedClipping(string strGroup, string strPlane, bool bEnableRotation, double dAzimuth, double dDip, ref double dNewClipMin, ref double dNewClipMax, ref double dNewClipLimitMin, ref double dNewClipLimitMax) {
    geolibPINVOKE.I3DView_SetZRotatedClipping(swigCPtr, strGroup, strPlane, bEnableRotation, dAzimuth, dDip, ref dNewClipMin, ref dNewClipMax, ref dNewClipLimitMin, ref dNewClipLimitMax);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Batch forms pass a whole clipinfo_vector in one native call; a null vector becomes a zero
  /// handle.
  /// </summary>
  public virtual void SetXClipRangeMulti(Ixritra.SWIG.Geolib.clipinfo_vector infos) {
    geolibPINVOKE.I3DView_SetXClipRangeMulti(swigCPtr, clipinfo_vector.getCPtr(infos));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetYClipRangeMulti(Ixritra.SWIG.Geolib.clipinfo_vector infos) {
    geolibPINVOKE.I3DView_SetYClipRangeMulti(swigCPtr, clipinfo_vector.getCPtr(infos));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetZClipRangeMulti(Ixritra.SWIG.Geolib.clipinfo_vector infos) {
    geolibPINVOKE.I3DView_SetZClipRangeMulti(swigCPtr, clipinfo_vector.getCPtr(infos));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same batch pattern, using rotated_clipinfo_vector for the rotated clipping calls.
  /// </summary>
  public virtual void SetXRotatedClippingMulti(Ixritra.SWIG.Geolib.rotated_clipinfo_vector infos) {
    geolibPINVOKE.I3DView_SetXRotatedClippingMulti(swigCPtr, rotated_clipinfo_vector.getCPtr(infos));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetYRotatedClippingMulti(Ixritra.SWIG.Geolib.rotated_clipinfo_vector infos) {
    geolibPINVOKE.I3DView_SetYRotatedClippingMulti(swigCPtr, rotated_clipinfo_vector.getCPtr(infos));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetZRotatedClippingMulti(Ixritra.SWIG.Geolib.rotated_clipinfo_vector infos) {
    geolibPINVOKE.I3DView_SetZRotatedClippingMulti(swigCPtr, rotated_clipinfo_vector.getCPtr(infos));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetDisplayBox(string strGroup, bool bDisplay) {
    geolibPINVOKE.I3DView_SetDisplayBox(swigCPtr, strGroup, bDisplay);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetWireframe(string strGroup, bool bWireframe) {
    geolibPINVOKE.I3DView_SetWireframe(swigCPtr, strGroup, bWireframe);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void ColourTool(string strGroup) {
    geolibPINVOKE.I3DView_ColourTool(swigCPtr, strGroup);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Seven statistics come back as strings through the ref arguments. The returned IVOXD is null
  /// when the native pointer is zero, and is otherwise built with cMemoryOwn false.
  /// </summary>
  public virtual IVOXD GetVoxStats(string strGroup, ref string strItems, ref string strDummies, ref string strVolume, ref string strMin, ref string strMax, ref string strMean, ref string strStdDev) {
    System.IntPtr cPtr = geolibPINVOKE.I3DView_GetVoxStats(swigCPtr, strGroup, ref strItems, ref strDummies, ref strVolume, ref strMin, ref strMax, ref strMean, ref strStdDev);
    IVOXD ret = (cPtr == System.IntPtr.Zero) ? null : new IVOXD(cPtr, false);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void VoxelProperties(string strGroup) {
    geolibPINVOKE.I3DView_VoxelProperties(swigCPtr, strGroup);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void VoxelMetadata(string strGroup) {
    geolibPINVOKE.I3DView_VoxelMetadata(swigCPtr, strGroup);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void PlotVoxelColourBar(string strGroup) {
    geolibPINVOKE.I3DView_PlotVoxelColourBar(swigCPtr, strGroup);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void ReorderGroups(string strDestGroup, planegroup_vector groups) {
    geolibPINVOKE.I3DView_ReorderGroups(swigCPtr, strDestGroup, planegroup_vector.getCPtr(groups));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native short result unchanged; bRefresh is forwarded.
  /// </summary>
  public virtual short AddVoxelToView(string voxelFilePath, string colorTable, string groupName, bool bRefresh) {
    short ret = geolibPINVOKE.I3DView_AddVoxelToView(swigCPtr, voxelFilePath, colorTable, groupName, bRefresh);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Differs from AddVoxelToView only by also passing colourMethod as an int.
  /// </summary>
  public virtual short AddVoxelToViewWithDefaultTransform(string voxelFilePath, string colorTable, int colourMethod, string groupName, bool bRefresh) {
    short ret = geolibPINVOKE.I3DView_AddVoxelToViewWithDefaultTransform(swigCPtr, voxelFilePath, colorTable, colourMethod, groupName, bRefresh);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null IVOXD is sent as a zero handle through getCPtr.
  /// </summary>
  public virtual short AddVOXDToView(IVOXD ipVOXD, string groupName, bool bRefresh) {
    short ret = geolibPINVOKE.I3DView_AddVOXDToView(swigCPtr, IVOXD.getCPtr(ipVOXD), groupName, bRefresh);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null for a zero native pointer, otherwise an IITR wrapper built with cMemoryOwn false.
  /// </summary>
  public virtual IITR GetGroupColourTransform(string strGroup) {
    System.IntPtr cPtr = geolibPINVOKE.I3DView_GetGroupColourTransform(swigCPtr, strGroup);
    IITR ret = (cPtr == System.IntPtr.Zero) ? null : new IITR(cPtr, false);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetGroupColourTransform(string strGroup, IITR arg1) {
    geolibPINVOKE.I3DView_SetGroupColourTransform(swigCPtr, strGroup, IITR.getCPtr(arg1));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the other getters that return interface wrappers, this one has no pending-exception
  /// check; a zero pointer yields null, and any other pointer yields an IMView wrapper built with
  /// cMemoryOwn false.
  /// </summary>
  public virtual IMView GetMVIEW3D() {
    System.IntPtr cPtr = geolibPINVOKE.I3DView_GetMVIEW3D(swigCPtr);
    IMView ret = (cPtr == System.IntPtr.Zero) ? null : new IMView(cPtr, false);
    return ret;
  }

}

}
