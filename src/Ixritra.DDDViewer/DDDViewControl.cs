// The control that hosts the native 3D view, for DDDDocView, DDDViewControlPanel, ToolsControl,
// Digitizer and the tool panels. The rendering is native: the control hands its
// window handle to I3DView.SetControl and forwards the view's settings to I3DView; what I3DView
// does not take is kept here.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixritra.Engine.Core.SWIG;
using Ixritra.Engine.Map.SWIG;
using Ixritra.GUI.SWIG;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.DDDViewer
{
    /// <summary>
    /// A Windows Forms user control whose drawing is done by the native I3DView once Connect has
    /// passed it the window handle; nearly every member either forwards to DDDView or schedules a
    /// redraw through RedrawTimer, and the control itself keeps only the mouse mode, the
    /// connection, digitizing and interpretation-editing flags, and the wireframing set.
    /// </summary>
    public class DDDViewControl : UserControl
    {
        /// <summary>
        /// Raised by FireChangeView after every RedrawNow, with rotation, offset, real offset and
        /// scale (X, Y, Z each) and the view distance, all read back from the native view at that
        /// moment.
        /// </summary>
        public delegate void ChangeViewCallback(double dRotX, double dRotY, double dRotZ, double dOffsetX, double dOffsetY, double dOffsetZ,
            double dRealOffsetX, double dRealOffsetY, double dRealOffsetZ, double dScaleX, double dScaleY, double dScaleZ, double dDist);
        /// <summary>
        /// Raised by the MouseMode setter after the native view has been given the new mode;
        /// Connect adopts the view's mode without raising it.
        /// </summary>
        public delegate void ChangeModeCallback(GUI_3DN_MODE eMode);

        public event ChangeViewCallback ChangeView;
        public event ChangeModeCallback ChangeMode;
        /// <summary>
        /// Raised by EndWireframing once the wireframing set has been emptied.
        /// </summary>
        public event EventHandler EndWireframingEvent;

        /// <summary>
        /// Rotate until Connect replaces it with the native view's own mode; UpdateCursor reads
        /// this field, so it must be current before the cursor is updated.
        /// </summary>
        GUI_3DN_MODE m_eMode = GUI_3DN_MODE.GUI_3DN_MODE_ROTATE;
        /// <summary>
        /// m_bConnected makes Connect run once and keeps size changes, native redraws and
        /// Disconnect from reaching a native view that has not been given the window.
        /// </summary>
        bool m_bDigitizing, m_bEditingInterpretations, m_bConnected;
        /// <summary>
        /// Created on the first StartDigitizing and reused by every later one.
        /// </summary>
        Digitizer m_digitizer;
        /// <summary>
        /// File names compared without regard to case, so IsWireFraming treats "A.gdb" and "a.GDB"
        /// as the same entry; EndWireframing empties it.
        /// </summary>
        readonly HashSet<string> m_wireframing = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public DDDViewControl()
        {
            // Redraw restarts this 100 ms timer, so a burst of changes (say ten setters within 50
            // ms) yields a single RedrawNow 100 ms after the last; the tick stops the timer first
            // so it fires once per burst, and being a Windows Forms timer it ticks on the UI
            // thread.
            RedrawTimer = new Timer { Interval = 100 };
            RedrawTimer.Tick += (s, e) => { RedrawTimer.Stop(); RedrawNow(); };
            // With AutoRedraw false, Redraw does nothing and only RedrawNow draws.
            AutoRedraw = true;
        }

        /// <summary>
        /// Members that guard against a null DDDView do nothing or return false; the settings,
        /// group and plane pass-throughs do not guard and need it set.
        /// </summary>
        public I3DView DDDView { get; set; }
        public IOBJ_GP GP { get; set; }
        public IAPGUI APGUI { get; set; }
        public IAPIAdapter APIAdapter { get; set; }
        public IParamStorage IStorage { get; set; }
        public DDDDocView DocView { get; set; }
        public ToolsControl ToolsControl { get; set; }
        public SnapshotHandler Snapshots { get; set; }
        public I3DViewInteracter ViewInteractor { get; set; }
        public Action UpdateWireframeControl { get; set; }
        public string CurrentGeostringFile { get; set; }
        public Timer RedrawTimer { get; private set; }
        public bool AutoRedraw { get; set; }
        public bool IsZoomToVisibleGroups { get; set; }
        public bool IsDigitizing { get { return m_bDigitizing; } }
        public bool IsEditingInterpretations { get { return m_bEditingInterpretations; } }

        /// <summary>
        /// Round-trips the whole render settings object because the native view takes the settings
        /// only as a unit; with no view the getter reports false and the setter drops the value.
        /// </summary>
        public bool OrthographicProjection
        {
            get { return DDDView != null && DDDView.GetRenderSettings().OrthographicProjection; }
            set
            {
                if (DDDView == null) return;
                var rs = DDDView.GetRenderSettings();
                rs.OrthographicProjection = value;
                DDDView.SetRenderSettings(rs);
            }
        }

        /// <summary>
        /// The getter returns the stored flag, not a value read back from the native view; with no
        /// view the setter only stores it.
        /// </summary>
        public bool RenderAggsFirst
        {
            get { return m_bRenderAggsFirst; }
            set { m_bRenderAggsFirst = value; if (DDDView != null) DDDView.SetRenderRastersFirst(value); }
        }
        bool m_bRenderAggsFirst;

        /// <summary>A plan or section view: looking straight down or straight across.</summary>
        public bool IsViewPlanar
        {
            // Only the X rotation decides: x = 90 gives 90 % 90 = 0 and x = 180 gives 0, so true;
            // x = 45 leaves 45, so false; Y and Z are not checked.
            get
            {
                if (DDDView == null) return false;
                double x = 0, y = 0, z = 0;
                DDDView.GetViewRotation(ref x, ref y, ref z);
                return Math.Abs(x % 90.0) < 1e-6;
            }
        }

        public GUI_3DN_MODE MouseMode
        {
            get { return m_eMode; }
            // Order matters: the field first, then the native view, then subscribers, then the
            // cursor, which UpdateCursor picks from the field.
            set
            {
                m_eMode = value;
                if (DDDView != null) DDDView.SetViewMode(value);
                ChangeMode?.Invoke(value);
                UpdateCursor();
            }
        }

        /// <summary>Azimuth (0..360, clockwise from north) of a view rotation about Z.</summary>
        public static double GetAzimuthFromRotZ(double dRotZ)
        {
            // Reverses the sense of rotation and wraps into 0..360: rotZ 90 gives 270, rotZ 0
            // gives 0, rotZ -30 gives 390 % 360 = 30, and rotZ 450 gives -90, which the next line
            // lifts to 270.
            double az = (360.0 - dRotZ) % 360.0;
            return az < 0 ? az + 360.0 : az;
        }

        /// <summary>Hands this control's window to the native view and starts drawing.</summary>
        public void Connect()
        {
            // Does nothing without a view or when already connected. Reading Handle creates the
            // window if it does not exist yet; SetSize is sent here because OnSizeChanged forwards
            // sizes only after connection. The mode is taken from the view without raising
            // ChangeMode or updating the cursor.
            if (DDDView == null || m_bConnected) return;
            DDDView.SetControl(Handle, 0);
            DDDView.SetSize(Width, Height);
            m_bConnected = true;
            m_eMode = DDDView.GetViewMode();
            Redraw();
        }

        public void Disconnect()
        {
            // The flag is cleared even when there is no view, so a later Connect can hand the
            // window over again.
            if (DDDView != null && m_bConnected) DDDView.Disconnect();
            m_bConnected = false;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Before Connect the size is not sent; Connect sends the size current at that time.
            if (m_bConnected && DDDView != null) DDDView.SetSize(Width, Height);
        }

        public void Redraw()
        {
            // Stop then Start resets the countdown, so each call pushes the pending redraw 100 ms
            // further out.
            if (AutoRedraw) { RedrawTimer.Stop(); RedrawTimer.Start(); }
        }

        public void RedrawNow()
        {
            // Draws at once, bypassing the timer; ChangeView subscribers are told the view state
            // even when the native view is not connected.
            if (DDDView != null && m_bConnected) DDDView.Redraw(false, false);
            FireChangeView();
        }

        void FireChangeView()
        {
            if (DDDView == null || ChangeView == null) return;
            // The zero starts only satisfy definite assignment for the ref arguments; the native
            // view writes the real values.
            double rx = 0, ry = 0, rz = 0, ox = 0, oy = 0, oz = 0, rox = 0, roy = 0, roz = 0, sx = 0, sy = 0, sz = 0;
            DDDView.GetViewRotation(ref rx, ref ry, ref rz);
            DDDView.GetViewOffset(ref ox, ref oy, ref oz, ref rox, ref roy, ref roz);
            DDDView.GetViewScale(ref sx, ref sy, ref sz);
            ChangeView(rx, ry, rz, ox, oy, oz, rox, roy, roz, sx, sy, sz, DDDView.GetViewDistance());
        }

        /// <summary>
        /// Applies rotation, offset, scale and distance in that order and redraws at once; the
        /// three values the offset call hands back through ref are discarded.
        /// </summary>
        public void SetView(double dRotX, double dRotY, double dRotZ, double dOffsetX, double dOffsetY, double dOffsetZ, double dScaleX, double dScaleY, double dScaleZ, double dDist)
        {
            if (DDDView == null) return;
            double rx = 0, ry = 0, rz = 0;
            DDDView.SetViewRotation(dRotX, dRotY, dRotZ);
            DDDView.SetViewOffset(dOffsetX, dOffsetY, dOffsetZ, ref rx, ref ry, ref rz, false);
            DDDView.SetViewScale(dScaleX, dScaleY, dScaleZ);
            DDDView.SetViewDistance(dDist);
            RedrawNow();
        }

        /// <summary>
        /// Keeps the current Y rotation, replaces X and Z, then redraws at once.
        /// </summary>
        void SetRotation(double dRotX, double dRotZ)
        {
            if (DDDView == null) return;
            double x = 0, y = 0, z = 0;
            DDDView.GetViewRotation(ref x, ref y, ref z);
            DDDView.SetViewRotation(dRotX, y, dRotZ);
            RedrawNow();
        }

        /// <summary>
        /// Only the last three ref arguments of GetViewOffset reach the caller; with no view dX, dY
        /// and dZ keep what the caller passed in.
        /// </summary>
        public void GetRealOffset(ref double dX, ref double dY, ref double dZ)
        {
            double x = 0, y = 0, z = 0;
            if (DDDView != null) DDDView.GetViewOffset(ref x, ref y, ref z, ref dX, ref dY, ref dZ);
        }

        /// <summary>
        /// Side views use X = 90 and differ only in Z; through GetAzimuthFromRotZ north's 0 is
        /// azimuth 0, west's 90 is 270, south's 180 is 180 and east's 270 is 90. Top is X = 0,
        /// bottom X = 180.
        /// </summary>
        public void c_northViewMenuItem_Click(object sender, EventArgs e) { SetRotation(90, 0); }
        public void c_southViewMenuItem_Click(object sender, EventArgs e) { SetRotation(90, 180); }
        public void c_eastViewMenuItem_Click(object sender, EventArgs e) { SetRotation(90, 270); }
        public void c_westViewMenuItem_Click(object sender, EventArgs e) { SetRotation(90, 90); }
        public void c_topViewMenuItem_Click(object sender, EventArgs e) { SetRotation(0, 0); }
        public void c_bottomViewMenuItem_Click(object sender, EventArgs e) { SetRotation(180, 0); }
        public void c_userDefinedMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is modal over this control and is disposed when it closes.
            using (var dlg = new SetInclAzView(APGUI, IStorage, APIAdapter)) dlg.ShowDialog(this);
        }

        /// <summary>
        /// Redraws at once; no extent is computed here.
        /// </summary>
        public void ZoomToVisibleGroups() { RedrawNow(); }
        public void ResetFocus() { Focus(); }
        /// <summary>
        /// Needs Snapshots set; nothing here checks it.
        /// </summary>
        public void CreateSnapshot() { Snapshots.CreateSnapshot(); }

        public void UpdateCursor()
        {
            // An active pick on the 3D view wins and uses the interactor's cursor; otherwise pan
            // mode shows the hand and every other mode the default arrow.
            if (ViewInteractor != null && ViewInteractor.IsSelectOn3DViewActive) Cursor = ViewInteractor.SelectOn3DViewCursor;
            else Cursor = m_eMode == GUI_3DN_MODE.GUI_3DN_MODE_PAN ? Cursors.Hand : Cursors.Default;
        }

        public void SetVoxelOnly() { }

        #region settings
        /// <summary>
        /// These call DDDView without a null check. Setters schedule a redraw through the timer;
        /// getters and calls that open native tools do not.
        /// </summary>
        public axis_settings GetAxisSettings() { return DDDView.GetAxisSettings(); }
        public void SetAxisSettings(axis_settings settings) { DDDView.SetAxisSettings(settings); Redraw(); }
        public render_settings GetRenderSettings() { return DDDView.GetRenderSettings(); }
        public void SetRenderSettings(render_settings settings) { DDDView.SetRenderSettings(settings); Redraw(); }
        #endregion

        #region groups
        public void ColourTool(string strGroup) { DDDView.ColourTool(strGroup); }
        public void SetColour(string strGroup, int iColour) { DDDView.SetColour(strGroup, iColour); Redraw(); }
        public void SetClipRange(string strGroup, double dMin, double dMax) { DDDView.SetClipRange(strGroup, dMin, dMax); Redraw(); }
        public void SetDisplayBox(string strGroup, bool bDisplay) { DDDView.SetDisplayBox(strGroup, bDisplay); Redraw(); }
        public void SetWireframe(string strGroup, bool bWireframe) { DDDView.SetWireframe(strGroup, bWireframe); Redraw(); }
        public void SetXClipRange(clipinfo_vector infos) { DDDView.SetXClipRange(infos); Redraw(); }
        public void SetYClipRange(clipinfo_vector infos) { DDDView.SetYClipRange(infos); Redraw(); }
        public void SetZClipRange(clipinfo_vector infos) { DDDView.SetZClipRange(infos); Redraw(); }
        public void SetXRotatedClipping(rotated_clipinfo_vector infos) { DDDView.SetXRotatedClippingMulti(infos); Redraw(); }
        public void SetYRotatedClipping(rotated_clipinfo_vector infos) { DDDView.SetYRotatedClippingMulti(infos); Redraw(); }
        public void SetZRotatedClipping(rotated_clipinfo_vector infos) { DDDView.SetZRotatedClippingMulti(infos); Redraw(); }
        public IITR GetGroupColourTransform(string strGroup) { return DDDView.GetGroupColourTransform(strGroup); }
        public void VoxelProperties(string strGroup) { DDDView.VoxelProperties(strGroup); }
        public void VoxelMetadata(string strGroup) { DDDView.VoxelMetadata(strGroup); }
        public void PlotVoxelColourBar(string strGroup) { DDDView.PlotVoxelColourBar(strGroup); }

        /// <summary>
        /// The statistics come back as text through the ref strings; the return value is whatever
        /// IVOXD the native view gives.
        /// </summary>
        public IVOXD GetVoxStats(string strGroup, ref string strItems, ref string strDummies, ref string strVolume, ref string strMin, ref string strMax, ref string strMean, ref string strStdDev)
        {
            return DDDView.GetVoxStats(strGroup, ref strItems, ref strDummies, ref strVolume, ref strMin, ref strMax, ref strMean, ref strStdDev);
        }

        /// <summary>
        /// Wraps the names in a planegroup_vector that is disposed right after the native call;
        /// bRedraw false lets a caller batch several reorders before one Redraw.
        /// </summary>
        public void ReorderGroups(string strDestGroup, List<string> groups, bool bRedraw)
        {
            using (var v = new planegroup_vector())
            {
                foreach (var g in groups) v.Add(new planegroup(g));
                DDDView.ReorderGroups(strDestGroup, v);
            }
            if (bRedraw) Redraw();
        }

        /// <summary>
        /// Same wrapping as ReorderGroups, but no redraw is scheduled.
        /// </summary>
        public void AddMapClipData(System.Runtime.InteropServices.ComTypes.IDataObject data, List<string> maps)
        {
            using (var v = new planegroup_vector())
            {
                foreach (var m in maps) v.Add(new planegroup(m));
                DDDView.AddMapClipData(data, v);
            }
        }

        /// <summary>
        /// A redraw is scheduled on request whether or not the delete succeeded; the native result
        /// is returned unchanged.
        /// </summary>
        public bool bRemove(string strGroup, bool bRedraw)
        {
            bool b = DDDView.bDelete(strGroup);
            if (bRedraw) Redraw();
            return b;
        }

        public bool bRemovePlane(string strPlane, bool bRedraw)
        {
            bool b = DDDView.bDeletePlane(strPlane);
            if (bRedraw) Redraw();
            return b;
        }

        /// <summary>
        /// strNewName goes by ref, so after the call it holds whatever name the native view left
        /// there.
        /// </summary>
        public bool bRenameGroup3D(string strGroup, ref string strNewName) { return DDDView.bRename(strGroup, ref strNewName); }
        public bool bRenamePlane(string strPlane, string strNewName) { return DDDView.bRenamePlane(strPlane, strNewName); }

        public void SetItemsVisible(IEnumerable<uint> ids, bool visible) { Redraw(); }
        public void SetItemsTransparency(IEnumerable<uint> ids, int transparency) { Redraw(); }
        #endregion

        #region members the native view takes through the host (none here)
        public void SetRenderMode(string strGroup, short sMode) { Redraw(); }
        public void SetChildSurfaceColour(string strGroup, Guid guid, int iColour, bool bRedraw) { if (bRedraw) Redraw(); }
        public void SetChildSurfaceRenderMode(string strGroup, Guid guid, short sMode, bool bRedraw) { if (bRedraw) Redraw(); }
        public void DeleteChildSurface(string strGroup, Guid guid) { Redraw(); }
        public bool bRenameChildSurface(string strGroup, Guid guid, string strName) { return true; }
        public void SurfaceProperties(string strFile, Guid guid) { }
        public void GetVectorStats(string strGroup, ref string sValid, ref string sMin, ref string sMax, ref string sMean, ref string sStdDev) { }
        public void SetVectorProperties(string strGroup, bool bScaleToAmplitude, double dScale, double dHeightBaseRatio, double dMaxBaseCellRatio) { Redraw(); }
        public void SetVectorDirectionalClipping(string strGroup, bool bClip, double dInclination, double dDeclination, double dAngle) { Redraw(); }
        public void PlotVectorColourBar(string strGroup) { }
        public void VoxelPropertiesFromFile(string strFile) { }
        public void VoxelMetadataFromFile(string strFile) { }
        public void GetVoxelCurrentResolutionIndex(string strGroup, ref int iIndex) { }
        public void SetVoxelResolutionIndex(string strGroup, int iIndex) { Redraw(); }
        /// <summary>
        /// Hands the native view the slicer's current enabled state, so the slicer is set again
        /// without being switched on or off.
        /// </summary>
        public void RestartVoxelSlicer() { if (DDDView != null) DDDView.EnableVoxelSlicer(DDDView.IsVoxelSlicerEnabled()); }
        public void UpdateVoxelSlicerComboBox() { }
        #endregion

        #region planes
        public void SetPlaneOffset(string strPlane, double dOffset) { DDDView.SetPlaneOffset(strPlane, dOffset); Redraw(); }
        public void SetPlaneReliefSample(string strPlane, int lSample) { DDDView.SetPlaneReliefSample(strPlane, lSample); Redraw(); }
        public void SetPlaneReliefBase(string strPlane, double dBase) { DDDView.SetPlaneReliefBase(strPlane, dBase); Redraw(); }
        public void SetPlaneReliefScale(string strPlane, double dScale) { DDDView.SetPlaneReliefScale(strPlane, dScale); Redraw(); }
        public void SetPlaneReliefClip(string strPlane, double dMin, double dMax) { DDDView.SetPlaneReliefClip(strPlane, dMin, dMax); Redraw(); }
        /// <summary>
        /// Unlike the other plane setters, schedules no redraw and returns the native view's
        /// plane_surface_info.
        /// </summary>
        public plane_surface_info SetPlaneReliefGrid(string strPlane, string strGrid) { return DDDView.SetPlaneReliefGrid(strPlane, strGrid); }

        /// <summary>
        /// Sets sample, base, scale and clip in that order and schedules one redraw for all four.
        /// </summary>
        public void SetPlaneReliefInfo(string strPlane, int lSample, double dBase, double dScale, double dMin, double dMax)
        {
            DDDView.SetPlaneReliefSample(strPlane, lSample);
            DDDView.SetPlaneReliefBase(strPlane, dBase);
            DDDView.SetPlaneReliefScale(strPlane, dScale);
            DDDView.SetPlaneReliefClip(strPlane, dMin, dMax);
            Redraw();
        }
        #endregion

        #region digitizing, interpretations, wireframing
        /// <summary>Shows the digitizer (the Section View panel) beside the view and hands it the view's mouse.</summary>
        public void StartDigitizing()
        {
            // Order matters: the digitizer exists before DocView is prepared for it, and
            // ViewInteractor points at it before Start, so the view's mouse input and UpdateCursor
            // go to the digitizer from the start. Needs DocView set.
            if (m_digitizer == null) m_digitizer = new Digitizer(this);
            m_bDigitizing = true;
            DocView.EnableForDigitizing(m_digitizer);
            ViewInteractor = m_digitizer;
            m_digitizer.Start();
            Redraw();
        }

        public void EndDigitizing()
        {
            // Digitizer teardown runs only if digitizing was on; the reference plane is turned off
            // and a redraw scheduled either way.
            if (m_bDigitizing) { m_digitizer.Stop(); DocView.DisableForDigitizing(); ViewInteractor = null; }
            m_bDigitizing = false; if (DDDView != null) DDDView.TurnOffReferencePlane(); Redraw();
        }
        public void StopDefiningDigitizingPlane() { }
        public bool bDoesDigitizerReferencePlaneIntersectView() { return DDDView.bDoesReferencePlaneIntersectView(); }
        public void UpdateDigitizerPositioningControls() { }

        public void StartEditingInterpretations() { m_bEditingInterpretations = true; }
        public void EndEditingInterpretations()
        {
            // Pending interpretation edits are discarded only when editing was on and a view
            // exists; the flag is cleared either way.
            if (m_bEditingInterpretations && DDDView != null) DDDView.DiscardChangesForEditInterpretations();
            m_bEditingInterpretations = false;
        }

        public bool IsWireFramingEnabled() { return DDDView != null && DDDView.IsWireFramingEnabled(); }
        /// <summary>
        /// A null name returns false without consulting the set.
        /// </summary>
        public bool IsWireFraming(string stringFile) { return stringFile != null && m_wireframing.Contains(stringFile); }

        public void EndWireframing()
        {
            // The set is emptied before the event, so handlers that call IsWireFraming already see
            // false for every file.
            m_wireframing.Clear();
            EndWireframingEvent?.Invoke(this, EventArgs.Empty);
        }
        #endregion
    }
}
