/*
 * Hosts a DDDViewControl under a tool strip and passes tool-strip clicks and menu picks on to that
 * control. The APGUI, APIAdapter, IStorage and DDDView properties forward to the inner control.
 * The auto redraw and projection toggles flip a flag on the view control, then copy it into the
 * render_settings fetched from DDDView and write them back; the auto zoom toggle flips the setting
 * in those render_settings. ShadowCallback and ChangeModeCallback let the view push its state back
 * so check marks follow changes made by the mouse. Each CheckedChanged event refreshes that
 * button's tool tip, and DDDView must be set before the shadow or render-setting handlers run.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Security.Permissions;
using System.ComponentModel;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GUI.SWIG;
using Ixritra.Engine.Core.SWIG;
using Ixritra.Engine.Map.SWIG;

namespace Ixritra.DDDViewer
{
    /// <summary>
    /// Class for containing the DDD view control and a tool strip with
    /// the 3D navigation and display tools.<br/>
    /// An instance of this object can exist in any application window that 
    /// makes use of a 3D view.<br/>
    /// Removing this user control will remove the 3D tools as well 
    /// as the actual drawing area.<br/>
    /// </summary>
    [Translation("core", "GX/3DViewer")]
    public class DDDViewControlPanel : TranslateUserControl
    {
        /// <summary>
        /// Default parameterless constructor.
        /// Initializes UI components.
        /// </summary>
        public DDDViewControlPanel()
        {
            InitializeComponent();
            c_viewControl.IStorage = IStorage;
            // Tool tips are set after InitializeComponent so they match the designer's initial
            // check states; auto redraw starts checked, so its tip reads "Automatic Redraw On".
            TranslateControls();
            SetToggleButtonToolTipText();
            // The camera separator and button stay hidden until SetSnapshotAvailable is called.
            c_sepCamera.Visible = false;
            c_butCamera.Visible = false;
        }

        /// <summary>
        /// Shows the snapshot button and its separator; nothing in this class hides them again.
        /// </summary>
        public void SetSnapshotAvailable()
        {
            c_sepCamera.Visible = true;
            c_butCamera.Visible = true;
        }

        /// <summary>
        /// The click handlers reach the inner control through this property; it returns the
        /// designer-created c_viewControl.
        /// </summary>
        public DDDViewControl ViewControl
        {
            get
            {
                return c_viewControl;
            }
        }

        /// <summary>
        /// The GP object reference for this panel.
        /// </summary>
        public IOBJ_GP GP
        {
            // Plain auto property; it is kept apart from c_viewControl.GP, which the designer sets
            // to null.
            get;
            set;
        }

        #region Public Methods

        /// <summary>
        /// The APIGUI wrapper that applications can use to ask GUI 
        /// to perform special tasks.
        /// </summary>
        public IAPGUI APGUI
        {
            get
            {
                return c_viewControl.APGUI;
            }
            set
            {
                c_viewControl.APGUI = value;
            }
        }

        /// <summary>
        /// Used by the plugin API to encapsulate callbacks.
        /// </summary>
        public IAPIAdapter APIAdapter
        {
            get
            {
                return c_viewControl.APIAdapter;
            }
            set
            {
                c_viewControl.APIAdapter = value;
            }
        }

        /// <summary>
        /// Has no backing field of its own: reads and writes go straight to the inner view control.
        /// </summary>
        public IParamStorage IStorage
        {
            get
            {
                return c_viewControl.IStorage;
            }
            set
            {
                c_viewControl.IStorage = value;
            }
        }

        /// <summary>
        /// Holds the same reference that the DDDView setter hands to c_viewControl; the shadow
        /// methods use it directly.
        /// </summary>
        private I3DView m_oDDDView;

        /// <summary>
        /// The 3D view object containing the 3D renderable grid.
        /// </summary>
        public I3DView DDDView
        {
            get
            {
                return m_oDDDView;
            }
            set
            {
                // The view is stored here first, so that SetShowShadow below can use m_oDDDView. A
                // non-null view starts with the shadow hidden, its button unchecked and a redraw
                // requested. Assigning null skips that step.
                m_oDDDView = value;
                c_viewControl.DDDView = value;
                if (m_oDDDView != null)
                {
                    SetShowShadow(false);
                }
            }
        }

        /// <summary>
        /// The document view associated with this DDD panel.
        /// </summary>
        public DDDDocView DocView
        {
            get;
            set;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The ShadowCallback for the 3DN view control.  <br/>
        /// This callback is executed when the shadow position changes 
        /// via a mouse or other means other than clicking the shadow 
        /// cursor button.
        /// </summary>
        /// <param name="dShadowX">Centre of shadow cursor</param>
        /// <param name="dShadowY">Centre of shadow cursor</param>
        /// <param name="dShadowZ">Centre of shadow cursor</param>
        public void ShadowCallback(double dShadowX, double dShadowY, double dShadowZ)
        {
            // The coordinates are not used; only the view's show-shadow flag is copied to the
            // button. Nothing happens while no view is attached.
            if (m_oDDDView != null)
            {
                c_butShadow.Checked = m_oDDDView.GetShowShadow();
            }
        }

        /// <summary>
        /// The callback used for changing the camera mode of the 3DN view control.
        /// </summary>
        /// <param name="eMode">New 3DN mode</param>
        public void ChangeModeCallback(GUI_3DN_MODE eMode)
        {
            // All three buttons are cleared first so at most one ends up checked. A mode other
            // than pan, rotate or zoom leaves all three unchecked.
            c_butPan.Checked = false;
            c_butZoom.Checked = false;
            c_butRotate.Checked = false;
            if (eMode == GUI_3DN_MODE.GUI_3DN_MODE_PAN)
            {
                c_butPan.Checked = true;
            }
            else if (eMode == GUI_3DN_MODE.GUI_3DN_MODE_ROTATE)
            {
                c_butRotate.Checked = true;
            }
            else if (eMode == GUI_3DN_MODE.GUI_3DN_MODE_ZOOM)
            {
                c_butZoom.Checked = true;
            }
        }

        /// <summary>
        ///  Used to take a snapshot.
        /// </summary>
        private void c_butCamera_Click(object sender, EventArgs e)
        {
            ViewControl.CreateSnapshot();
        }

        /// <summary>
        ///  Used to rotate the view.
        /// </summary>
        private void c_butRotate_Click(object sender, EventArgs e)
        {
            // Each of the pan, zoom and rotate buttons ends any digitizing-plane definition before
            // it changes the mouse mode.
            ViewControl.StopDefiningDigitizingPlane();
            ViewControl.MouseMode = GUI_3DN_MODE.GUI_3DN_MODE_ROTATE;
        }

        /// <summary>
        ///  Used to zoom in and out.
        /// </summary>
        private void c_butZoom_Click(object sender, EventArgs e)
        {
            ViewControl.StopDefiningDigitizingPlane();
            ViewControl.MouseMode = GUI_3DN_MODE.GUI_3DN_MODE_ZOOM;
        }

        /// <summary>
        ///  Used to pan the current view.
        /// </summary>
        private void c_butPan_Click(object sender, EventArgs e)
        {
            ViewControl.StopDefiningDigitizingPlane();
            ViewControl.MouseMode = GUI_3DN_MODE.GUI_3DN_MODE_PAN;
        }

        /// <summary>
        /// Resets the center of focus to the origin.
        /// </summary>
        private void c_butReset_Click(object sender, EventArgs e)
        {
            ViewControl.ResetFocus();
        }

        /// <summary>
        /// Toggles automatic redraw.
        /// </summary>
        private void c_butAutoRedraw_Click(object sender, EventArgs e)
        {
            // The chained assignment flips AutoRedraw on the view control and gives the button the
            // new value. Setting Checked raises CheckedChanged, which updates the tool tip: true
            // becomes false, the button unchecks and the tip reads "Automatic Redraw Off".
            c_butAutoRedraw.Checked = c_viewControl.AutoRedraw = !c_viewControl.AutoRedraw;
            // When the view returns no render settings, only the view control's flag changes.
            render_settings rs = DDDView.GetRenderSettings();
            if (rs != null)
            {
                rs.AutoRedraw = c_viewControl.AutoRedraw;
                DDDView.SetRenderSettings(rs);
            }
            // A redraw is requested only when auto redraw is switched on; switching it off draws
            // nothing.
            if (c_viewControl.AutoRedraw)
            {
                ViewControl.Redraw();
            }
        }

        private void c_butAutoRedraw_CheckedChanged(object sender, EventArgs e)
        {
            SetAutoDrawToolTipText();
        }

        private void SetAutoDrawToolTipText()
        {
            if (c_butAutoRedraw.Checked)
                c_butAutoRedraw.ToolTipText = _("Automatic Redraw On");
            else
                c_butAutoRedraw.ToolTipText = _("Automatic Redraw Off");
        }

        /// <summary>
        /// Changes the view to orthographic or perspective, depending
        /// on the current setting.
        /// </summary>
        private void c_butProjection_Click(object sender, EventArgs e)
        {
            // Same pattern as auto redraw, but the view is always redrawn because the projection
            // changes how the scene looks.
            c_butProjection.Checked = c_viewControl.OrthographicProjection = !c_viewControl.OrthographicProjection;
            render_settings rs = DDDView.GetRenderSettings();
            if (rs != null)
            {
                rs.OrthographicProjection = c_viewControl.OrthographicProjection;
                DDDView.SetRenderSettings(rs);
            }
            ViewControl.Redraw();
        }

        private void c_butProjection_CheckedChanged(object sender, EventArgs e)
        {
            SetProjectionButtonToolTipText();
        }

        private void SetProjectionButtonToolTipText()
        {
            // The button icon also switches between the orthographic and perspective cube images,
            // so icon and tip always agree with Checked.
            if (c_butProjection.Checked)
            {
                c_butProjection.Image = Properties.Resources._3D_cube_orthographic;
                c_butProjection.ToolTipText = _("Orthographic View");
            }
            else
            {
                c_butProjection.Image = Properties.Resources._3D_cube_perspective;
                c_butProjection.ToolTipText = _("Perspective View");
            }
        }

        /// <summary>
        /// Forces a redraw.
        /// </summary>
        private void c_butRefresh_Click(object sender, EventArgs e)
        {
            ViewControl.RedrawNow();
        }

        /// <summary>
        /// Toggles the shadow cursor on or off.
        /// </summary>
        private void c_butShadow_Click(object sender, EventArgs e)
        {
            // The button does nothing until a 3D view is attached.
            if (m_oDDDView != null)
            {
                ToggleShadow();
            }
        }

        /// <summary>
        /// Toggles the showing of the shadow.
        /// </summary>
        public void ToggleShadow()
        {
            // The button's check state is taken as the current shadow state; the view itself is
            // not queried.
            SetShowShadow(!c_butShadow.Checked);
        }

        /// <summary>
        /// Sets whether or not the shadow will be shown.
        /// </summary>
        /// <param name="bShow">True if the shadow is to be shown.</param>
        public void SetShowShadow(bool bShow)
        {
            // m_oDDDView is used without a null check, so a view must be attached before calling
            // this.
            c_butShadow.Checked = bShow;
            m_oDDDView.SetShowShadow(bShow);

            // Place the shadow at the view offset if its position is not set
            if (bShow)
            {
                // Each coordinate is pre-filled with -1e+32 as a marker. If GetShadow leaves X or
                // Y at that value, the shadow is treated as having no position. GetRealOffset then
                // fills all three values and the shadow is placed there. Z is not tested.
                double dX = -1e+32;
                double dY = -1e+32;
                double dZ = -1e+32;
                m_oDDDView.GetShadow(ref dX, ref dY, ref dZ);
                if (dX == -1e+32 || dY == -1e+32)
                {
                    c_viewControl.GetRealOffset(ref dX, ref dY, ref dZ);
                    DDDView.SetShadow(dX, dY, dZ);
                }
            }
            // Redraws whether the shadow was shown or hidden.
            ViewControl.Redraw();
        }

        /// <summary>
        /// Shows the shadow at the given x, y, and z values.
        /// </summary>
        /// <param name="dX">The X value at which to show the shadow.</param>
        /// <param name="dY">The Y value at which to show the shadow.</param>
        /// <param name="dZ">The Z value at which to show the shadow.</param>
        public void ShowShadow(double dX, double dY, double dZ)
        {
            // Unlike SetShowShadow, the given position is applied unconditionally, with no marker
            // check.
            c_butShadow.Checked = true;
            m_oDDDView.SetShowShadow(true);
            DDDView.SetShadow(dX, dY, dZ);
            ViewControl.Redraw();
        }

        /// <summary>
        /// Zooms and pans to ensure we are only viewing the visible groups.
        /// </summary>
        private void c_butZoomToVisible_Click(object sender, EventArgs e)
        {
            ViewControl.ZoomToVisibleGroups();
        }

        /// <summary>
        /// Connects the view control and synchronizes the toggle buttons with its state.
        /// </summary>
        internal void Connect()
        {
            // The view control is connected first; its flags are then copied into the three toggle
            // buttons. Each Checked change raises CheckedChanged, so the tool tips follow.
            ViewControl.Connect();

            c_butAutoZoomToggle.Checked = c_viewControl.IsZoomToVisibleGroups;
            c_butAutoRedraw.Checked = c_viewControl.AutoRedraw;
            c_butProjection.Checked = c_viewControl.OrthographicProjection;
        }
        #endregion

        //////// MENU ITEM EVENT HANDLERS ////////

        /// <summary>
        /// Pivots to a view of the north aspect of the view area.
        /// </summary>
        private void northViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each view-direction menu item passes its sender and event args to the matching
            // handler on the view control.
            if (ViewControl != null)
                ViewControl.c_northViewMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Pivots to a view of the south aspect of the view area.
        /// </summary>
        private void southViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ViewControl != null)
                ViewControl.c_southViewMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Pivots to a view of the east aspect of the view area.
        /// </summary>
        private void eastViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ViewControl != null)
                ViewControl.c_eastViewMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Pivots to a view of the west aspect of the view area.
        /// </summary>
        private void westViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ViewControl != null)
                ViewControl.c_westViewMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Pivots to a view of the top aspect of the view area.
        /// </summary>
        private void topViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ViewControl != null)
                ViewControl.c_topViewMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Pivots to a view of the bottom aspect of the view area.
        /// </summary>
        private void bottomViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ViewControl != null)
                ViewControl.c_bottomViewMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Same delegation for the user-defined view entry.
        /// </summary>
        private void userDefinedViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ViewControl != null)
                ViewControl.c_userDefinedMenuItem_Click(sender, e);
        }

        /// <summary>
        ///  Updates the tips text when the shadow button state changes.
        /// </summary>
        private void c_butShadow_CheckedChanged(object sender, EventArgs e)
        {
            SetShadowCursorToolTipText();
        }

        private void SetShadowCursorToolTipText()
        {
            // This tip names the action a click would take (checked shows "Shadow Cursor Off").
            // The auto redraw and auto zoom tips name the current state instead.
            if (c_butShadow.Checked)
                c_butShadow.ToolTipText = _("Shadow Cursor Off");
            else
                c_butShadow.ToolTipText = _("Shadow Cursor On");
        }

        /// <summary>
        /// Called once from the constructor; it covers the auto redraw, shadow and projection
        /// buttons.
        /// </summary>
        private void SetToggleButtonToolTipText()
        {
            SetAutoDrawToolTipText();
            SetShadowCursorToolTipText();
            SetProjectionButtonToolTipText();
        }

        /// <summary>
        /// Toggles automatic zoom to visible groups.
        /// </summary>
        private void c_butAutoZoomToggle_Click(object sender, EventArgs e)
        {
            // The using block disposes the render_settings object after the setting has been
            // written back to the view.
            using (render_settings rs = DDDView.GetRenderSettings())
            {
                // With no render settings, the button is left as it is.
                if (rs == null)
                    return;
                // The setting and the button are each flipped from their own current values.
                // Connect is what brings the button in line with the view control's
                // IsZoomToVisibleGroups.
                rs.ZoomToVisibleGroups = !rs.ZoomToVisibleGroups;

                c_butAutoZoomToggle.Checked = !c_butAutoZoomToggle.Checked;
                DDDView.SetRenderSettings(rs);
            }
        }

        private void SetAutoZoomToolTipText()
        {
            // Describes the current state, like the auto redraw tip.
            if (c_butAutoZoomToggle.Checked)
                c_butAutoZoomToggle.ToolTipText = _("Automatic Zoom On");
            else
                c_butAutoZoomToggle.ToolTipText = _("Automatic Zoom Off");
        }

        /// <summary>
        /// The designer sets this button's Checked to true before this handler is attached, so that
        /// first change does not set a tip.
        /// </summary>
        private void c_butAutoZoomToggle_CheckedChanged(object sender, EventArgs e)
        {
            SetAutoZoomToolTipText();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null guard keeps it from being
            // used here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls, including the toolbar and the view
            // control.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private IContainer components = null;
        /// <summary>
        /// The drawing area; it is added to Controls after the tool strip.
        /// </summary>
        private DDDViewControl c_viewControl;
        private ToolStripButton c_butShadow;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton c_butPan;
        private ToolStripButton c_butZoom;
        private ToolStripButton c_butRotate;
        private ToolStripButton c_butReset;
        private ToolStripButton c_butZoomToVisible;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton c_butAutoRedraw;
        private ToolStripButton c_butRefresh;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripDropDownButton toolStripDropDownButtonChangeView;
        private ToolStripMenuItem northViewToolStripMenuItem;
        private ToolStripMenuItem southViewToolStripMenuItem;
        private ToolStripMenuItem eastViewToolStripMenuItem;
        private ToolStripMenuItem westViewToolStripMenuItem;
        private ToolStripMenuItem topViewToolStripMenuItem;
        private ToolStripMenuItem bottomViewToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem userDefinedViewToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton c_butProjection;
        /// <summary>
        /// Its designer name and resource key are "toolStripSeparator1", not the field name.
        /// </summary>
        private ToolStripSeparator c_sepCamera;
        private ToolStripButton c_butCamera;
        /// <summary>
        /// The order of items added to this strip sets the button order. The auto zoom toggle sits
        /// between reset and zoom-to-visible, and the camera pair comes last.
        /// </summary>
        private ToolStrip m_toolStrip;
        /// <summary>
        /// The designer starts this button checked, while c_viewControl.IsZoomToVisibleGroups
        /// starts false until Connect syncs them.
        /// </summary>
        private ToolStripButton c_butAutoZoomToggle;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DDDViewControlPanel));
            this.c_butShadow = new ToolStripButton();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.c_butPan = new ToolStripButton();
            this.c_butZoom = new ToolStripButton();
            this.c_butRotate = new ToolStripButton();
            this.c_butReset = new ToolStripButton();
            this.c_butZoomToVisible = new ToolStripButton();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.c_butAutoRedraw = new ToolStripButton();
            this.c_butRefresh = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripDropDownButtonChangeView = new ToolStripDropDownButton();
            this.northViewToolStripMenuItem = new ToolStripMenuItem();
            this.southViewToolStripMenuItem = new ToolStripMenuItem();
            this.eastViewToolStripMenuItem = new ToolStripMenuItem();
            this.westViewToolStripMenuItem = new ToolStripMenuItem();
            this.topViewToolStripMenuItem = new ToolStripMenuItem();
            this.bottomViewToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.userDefinedViewToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.c_butProjection = new ToolStripButton();
            this.c_sepCamera = new ToolStripSeparator();
            this.c_butCamera = new ToolStripButton();
            this.m_toolStrip = new ToolStrip();
            this.c_butAutoZoomToggle = new ToolStripButton();
            this.c_viewControl = new DDDViewControl();
            this.m_toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // c_butShadow
            // 
            this.c_butShadow.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.c_butShadow.Image = Properties.Resources.shadow;
            resources.ApplyResources(this.c_butShadow, "c_butShadow");
            this.c_butShadow.Name = "c_butShadow";
            this.c_butShadow.CheckedChanged += new EventHandler(this.c_butShadow_CheckedChanged);
            this.c_butShadow.Click += new EventHandler(this.c_butShadow_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // c_butPan
            // 
            this.c_butPan.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.c_butPan.Image = Properties.Resources.pan;
            resources.ApplyResources(this.c_butPan, "c_butPan");
            this.c_butPan.Name = "c_butPan";
            this.c_butPan.Click += new EventHandler(this.c_butPan_Click);
            // 
            // c_butZoom
            // 
            this.c_butZoom.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.c_butZoom.Image = Properties.Resources.zoom;
            resources.ApplyResources(this.c_butZoom, "c_butZoom");
            this.c_butZoom.Name = "c_butZoom";
            this.c_butZoom.Click += new EventHandler(this.c_butZoom_Click);
            // 
            // c_butRotate
            // 
            this.c_butRotate.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.c_butRotate.Image = Properties.Resources.rotate;
            resources.ApplyResources(this.c_butRotate, "c_butRotate");
            this.c_butRotate.Name = "c_butRotate";
            this.c_butRotate.Click += new EventHandler(this.c_butRotate_Click);
            // 
            // c_butReset
            // 
            this.c_butReset.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.c_butReset.Image = Properties.Resources.recenter;
            resources.ApplyResources(this.c_butReset, "c_butReset");
            this.c_butReset.Name = "c_butReset";
            this.c_butReset.Click += new EventHandler(this.c_butReset_Click);
            // 
            // c_butZoomToVisible
            // 
            this.c_butZoomToVisible.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.c_butZoomToVisible.Image = Properties.Resources.zoomfull;
            resources.ApplyResources(this.c_butZoomToVisible, "c_butZoomToVisible");
            this.c_butZoomToVisible.Name = "c_butZoomToVisible";
            this.c_butZoomToVisible.Click += new EventHandler(this.c_butZoomToVisible_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // c_butAutoRedraw
            // 
            this.c_butAutoRedraw.Checked = true;
            this.c_butAutoRedraw.CheckState = CheckState.Checked;
            this.c_butAutoRedraw.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.c_butAutoRedraw.Image = Properties.Resources.auto_redraw2010;
            resources.ApplyResources(this.c_butAutoRedraw, "c_butAutoRedraw");
            this.c_butAutoRedraw.Name = "c_butAutoRedraw";
            this.c_butAutoRedraw.CheckedChanged += new EventHandler(this.c_butAutoRedraw_CheckedChanged);
            this.c_butAutoRedraw.Click += new EventHandler(this.c_butAutoRedraw_Click);
            // 
            // c_butRefresh
            // 
            this.c_butRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.c_butRefresh.Image = Properties.Resources.redraw2010;
            resources.ApplyResources(this.c_butRefresh, "c_butRefresh");
            this.c_butRefresh.Name = "c_butRefresh";
            this.c_butRefresh.Click += new EventHandler(this.c_butRefresh_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripDropDownButtonChangeView
            // 
            this.toolStripDropDownButtonChangeView.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButtonChangeView.DropDownItems.AddRange(new ToolStripItem[] {
                this.northViewToolStripMenuItem,
                this.southViewToolStripMenuItem,
                this.eastViewToolStripMenuItem,
                this.westViewToolStripMenuItem,
                this.topViewToolStripMenuItem,
                this.bottomViewToolStripMenuItem,
                this.toolStripSeparator2,
                this.userDefinedViewToolStripMenuItem});
            this.toolStripDropDownButtonChangeView.Image = Properties.Resources._3Dcube_North05;
            resources.ApplyResources(this.toolStripDropDownButtonChangeView, "toolStripDropDownButtonChangeView");
            this.toolStripDropDownButtonChangeView.Name = "toolStripDropDownButtonChangeView";
            // 
            // northViewToolStripMenuItem
            // 
            this.northViewToolStripMenuItem.Image = Properties.Resources._3Dcube_North05;
            this.northViewToolStripMenuItem.Name = "northViewToolStripMenuItem";
            resources.ApplyResources(this.northViewToolStripMenuItem, "northViewToolStripMenuItem");
            this.northViewToolStripMenuItem.Click += new EventHandler(this.northViewToolStripMenuItem_Click);
            // 
            // southViewToolStripMenuItem
            // 
            this.southViewToolStripMenuItem.Image = Properties.Resources._3Dcube_South05;
            this.southViewToolStripMenuItem.Name = "southViewToolStripMenuItem";
            resources.ApplyResources(this.southViewToolStripMenuItem, "southViewToolStripMenuItem");
            this.southViewToolStripMenuItem.Click += new EventHandler(this.southViewToolStripMenuItem_Click);
            // 
            // eastViewToolStripMenuItem
            // 
            this.eastViewToolStripMenuItem.Image = Properties.Resources._3Dcube_East05;
            this.eastViewToolStripMenuItem.Name = "eastViewToolStripMenuItem";
            resources.ApplyResources(this.eastViewToolStripMenuItem, "eastViewToolStripMenuItem");
            this.eastViewToolStripMenuItem.Click += new EventHandler(this.eastViewToolStripMenuItem_Click);
            // 
            // westViewToolStripMenuItem
            // 
            this.westViewToolStripMenuItem.Image = Properties.Resources._3Dcube_West05;
            this.westViewToolStripMenuItem.Name = "westViewToolStripMenuItem";
            resources.ApplyResources(this.westViewToolStripMenuItem, "westViewToolStripMenuItem");
            this.westViewToolStripMenuItem.Click += new EventHandler(this.westViewToolStripMenuItem_Click);
            // 
            // topViewToolStripMenuItem
            // 
            this.topViewToolStripMenuItem.Image = Properties.Resources._3Dcube_Top05;
            this.topViewToolStripMenuItem.Name = "topViewToolStripMenuItem";
            resources.ApplyResources(this.topViewToolStripMenuItem, "topViewToolStripMenuItem");
            this.topViewToolStripMenuItem.Click += new EventHandler(this.topViewToolStripMenuItem_Click);
            // 
            // bottomViewToolStripMenuItem
            // 
            this.bottomViewToolStripMenuItem.Image = Properties.Resources._3Dcube_Bottom05;
            this.bottomViewToolStripMenuItem.Name = "bottomViewToolStripMenuItem";
            resources.ApplyResources(this.bottomViewToolStripMenuItem, "bottomViewToolStripMenuItem");
            this.bottomViewToolStripMenuItem.Click += new EventHandler(this.bottomViewToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // userDefinedViewToolStripMenuItem
            // 
            this.userDefinedViewToolStripMenuItem.Image = Properties.Resources._3Dcube_User_Defined;
            this.userDefinedViewToolStripMenuItem.Name = "userDefinedViewToolStripMenuItem";
            resources.ApplyResources(this.userDefinedViewToolStripMenuItem, "userDefinedViewToolStripMenuItem");
            this.userDefinedViewToolStripMenuItem.Click += new EventHandler(this.userDefinedViewToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // c_butProjection
            // 
            this.c_butProjection.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.c_butProjection.Image = Properties.Resources._3D_cube_perspective;
            resources.ApplyResources(this.c_butProjection, "c_butProjection");
            this.c_butProjection.Name = "c_butProjection";
            this.c_butProjection.CheckedChanged += new EventHandler(this.c_butProjection_CheckedChanged);
            this.c_butProjection.Click += new EventHandler(this.c_butProjection_Click);
            // 
            // c_sepCamera
            // 
            this.c_sepCamera.Name = "toolStripSeparator1";
            resources.ApplyResources(this.c_sepCamera, "toolStripSeparator1");
            // 
            // c_butCamera
            // 
            this.c_butCamera.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.c_butCamera.Image = Properties.Resources.camera;
            resources.ApplyResources(this.c_butCamera, "c_butCamera");
            this.c_butCamera.Name = "c_butCamera";
            this.c_butCamera.Click += new EventHandler(this.c_butCamera_Click);
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.m_toolStrip.Items.AddRange(new ToolStripItem[] {
                this.c_butShadow,
                this.toolStripSeparator9,
                this.c_butPan,
                this.c_butZoom,
                this.c_butRotate,
                this.c_butReset,
                this.c_butAutoZoomToggle,
                this.c_butZoomToVisible,
                this.toolStripSeparator7,
                this.c_butAutoRedraw,
                this.c_butRefresh,
                this.toolStripSeparator4,
                this.toolStripDropDownButtonChangeView,
                this.toolStripSeparator6,
                this.c_butProjection,
                this.c_sepCamera,
                this.c_butCamera});
            resources.ApplyResources(this.m_toolStrip, "m_toolStrip");
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.RenderMode = ToolStripRenderMode.System;
            // 
            // c_butAutoZoomToggle
            // 
            this.c_butAutoZoomToggle.Checked = true;
            this.c_butAutoZoomToggle.CheckState = CheckState.Checked;
            this.c_butAutoZoomToggle.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.c_butAutoZoomToggle.Image = Properties.Resources.Automatic_Zoom_to_Full_Extents;
            resources.ApplyResources(this.c_butAutoZoomToggle, "c_butAutoZoomToggle");
            this.c_butAutoZoomToggle.Name = "c_butAutoZoomToggle";
            this.c_butAutoZoomToggle.CheckedChanged += new EventHandler(this.c_butAutoZoomToggle_CheckedChanged);
            this.c_butAutoZoomToggle.Click += new EventHandler(this.c_butAutoZoomToggle_Click);
            // 
            // c_viewControl
            // 
            resources.ApplyResources(this.c_viewControl, "c_viewControl");
            this.c_viewControl.APGUI = null;
            this.c_viewControl.APIAdapter = null;
            this.c_viewControl.AutoRedraw = false;
            this.c_viewControl.BackColor = SystemColors.Control;
            this.c_viewControl.CurrentGeostringFile = null;
            this.c_viewControl.Cursor = Cursors.Default;
            this.c_viewControl.DDDView = null;
            this.c_viewControl.DocView = null;
            this.c_viewControl.GP = null;
            this.c_viewControl.IStorage = null;
            this.c_viewControl.IsZoomToVisibleGroups = false;
            this.c_viewControl.Name = "c_viewControl";
            this.c_viewControl.OrthographicProjection = false;
            this.c_viewControl.RenderAggsFirst = false;
            this.c_viewControl.Snapshots = null;
            this.c_viewControl.ToolsControl = null;
            this.c_viewControl.ViewInteractor = null;
            // 
            // DDDViewControlPanel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.m_toolStrip);
            this.Controls.Add(this.c_viewControl);
            this.Name = "DDDViewControlPanel";
            resources.ApplyResources(this, "$this");
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
