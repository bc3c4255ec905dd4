/*
 * Hosts the 3D viewer as a user control that connects a native 3D view object to a tools tree, a
 * drawing control, a secondary tools panel, two menu strips and a status bar. Callers use it in
 * two steps. StartInit stores the GP, APGUI and 3D view interfaces, hands them to the child
 * controls and sets menu states. FinalizeInit then binds the native view to the drawing control's
 * window handle and registers the connect, disconnect and shadow callbacks. Each connect,
 * including the one ReflectChanges forces, copies view orientation, contents and snapshots back
 * into the UI. Wireframing and digitizing share the secondary panel and switch the status-bar hint
 * list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Globalization;
using Ixritra.Engine.Core.SWIG;
using Ixritra.Engine.Map.SWIG;
using Ixritra.GUI.SWIG;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Controls.ParameterStorage;

namespace Ixritra.DDDViewer {
  /// <summary>
  /// 3DViewer document view
  /// </summary>
  [Translation("core", "GX/3DViewer")]
  public partial class DDDDocView : TranslateUserControl, IAdapterProperties, IParamStorage
  {
    /// <summary>
    /// Document view type.
    /// </summary>
    public enum ViewerType
    {
      /// <summary>
      /// Document map defined.
      /// </summary>
      MapViewer,
      /// <summary>
      /// Voxel only defined (no map).
      /// </summary>
      VoxelViewer,
      /// <summary>
      /// Document view embedded in another application
      /// </summary>
      EmbeddedViewer
    }
    /// <summary>
    /// Command interface used to query menu command states, run tagged commands and reach the
    /// session INI; RefreshMenus does nothing while it is null.
    /// </summary>
    private IOBJ_GP m_oGP;
    private IAPGUI m_oAPGUI;
    private Ixritra.GX.Controls.Helpers.SWIGAdapter m_oSwigAdapter;
    private I3DView m_o3DView;
    /// <summary>
    /// These three delegates are kept in fields so they stay reachable for as long as the native
    /// view holds them after RegisterCallbacks.
    /// </summary>
    private I3DView.ConnectCallback m_ConnectCallback;
    private I3DView.DisconnectCallback m_DisconnectCallback;
    private I3DView.ShadowCallback m_ShadowCallback;
    private IniStorage parameterStorage;
    /// <summary>
    /// True when ISys.ProductType matches one of two product codes, ignoring case; it hides many
    /// voxel and geostring menu items and makes tagged commands redraw and reconnect afterwards.
    /// </summary>
    private bool m_bArcGIS;
    /// <summary>
    /// True when the first line of the key file beside the assembly contains "target"; together
    /// with m_bArcGIS it collapses the 3D symbols submenu into one item.
    /// </summary>
    private bool m_bTarget;
    /// <summary>
    /// Last rendering time and frame rate above the 10 ms threshold in UpdateStatusBarFrameRate;
    /// ConnectCallback resets both to zero so that a new connection starts with a blank frame-rate
    /// label.
    /// </summary>
    private int m_voxelRenderingTimeInMilliseconds;
    private double m_voxelRenderingFrameRate;
    /// <summary>
    /// Pending bounds for the tools control, captured when the split container positions its panel
    /// and applied later by the dock timer; Rectangle.Empty means nothing is pending.
    /// </summary>
    private Rectangle rcToolsBounds;
    private Rectangle rcSecondaryToolsBounds;
    /// <summary>
    /// Unit name of the coordinate system, refreshed on every connect from the view contents and
    /// returned by GetCoordinateSystemUnit.
    /// </summary>
    private string m_coordSysUnitName = string.Empty;
    private string m_strUnit = string.Empty;
    /// <summary>
    /// Snapshot store shared with the view control in map viewers; it gets the current 3D view and
    /// reloads its list on each connect.
    /// </summary>
    private SnapshotHandler m_oSnapshots = new SnapshotHandler();

    /// <summary>
    /// Constructor
    /// </summary>
    public DDDDocView()
    {
      // Must run first, because every statement below touches controls that InitializeComponent
      // creates.
      InitializeComponent();

      // The comparison ignores case, so either product code in any letter case sets m_bArcGIS.
      var product = ISys.ProductType();
      m_bArcGIS = (string.Compare(product, "TFA", StringComparison.InvariantCultureIgnoreCase) == 0
        || string.Compare(product, "PFA", StringComparison.InvariantCultureIgnoreCase) == 0);
      m_bTarget = InTarget();
      // Twelve general navigation hints, each passed through the translation function; the hint
      // timer cycles through them in the status bar.
      NavigationHints = new string[] {
                                     _("Hint: Mouse wheel zooms in and out or double-click in view to zoom in (Shift-Key during double-click zooms out)"),
                                     _("Hint: Enable zoom towards the cursor during mouse wheel or double-click by holding Ctrl-Key."),
                                     _("Hint: Holding Shift-Key during panning to enable depth pan mode (great for positioning center at exact point)."),
                                     _("Hint: Select a layer to make it the preferred layer to draw new 2D objects to."),
                                     _("Hint: The current active plane or surface (where new 2D content will go) is indicated in bold with a special icon."),
                                     _("Hint: Alternate hotkey for pan is SpaceBar and for rotate is X-Key."),
                                     _("Hint: The End or Escape key will stop the 3D view from spinning."),
                                     _("Hint: Use Arrow-Keys to start or control the speed of spinning in a specific direction."),
                                     _("Hint: The S-Key will toggle the shadow cursor."),
                                     _("Hint: The C-Key to place and show the shadow cursor at the lookat point."),
                                     _("Hint: The Enter-Key allows you to specify an exact position for the shadow cursor."),
                                     _("Hint: Holding Alt-Key while panning will move the shadow cursor with the lookat point.")
                                   };
      // Three reference-plane hints that replace the general list while digitizing is enabled.
      NavigationHintsForSlicer = new string[] {
                                     _("Hint: Hold down the X (or Y, or Z) key and use the mouse wheel or arrow keys to move the reference plane in the X (or Y, or Z) direction."),
                                     _("Hint: Hold down Shift+X and use the mouse wheel or arrow keys to change the dip of the reference plane."),
                                     _("Hint: Hold down Shift+Z and use the mouse wheel or arrow keys to change the azimuth of the reference plane.")
                                   };
      m_currentNavigationHints = NavigationHints;
      // The status labels are blanked here so that nothing shows until the first connect or
      // callback fills them.
      c_statusOrient.Text = string.Empty;
      c_statusShadowLoc.Text = string.Empty;
      c_statusHint.Text = string.Empty;
      c_statusCoordSys.Text = string.Empty;
      c_statusFrameRate.Text = string.Empty;
      c_autoHideSplitContainer.TabImage = Properties.Resources.tree_3d.ToBitmap();
      // The inner view control raises these events; entering it collapses both side panels, and
      // the end of wireframing restores the menus and the tools tree.
      c_viewControl.ViewControl.MouseEnter += new EventHandler(ViewControl_MouseEnter);
      c_viewControl.ViewControl.EndWireframingEvent += new EventHandler(c_viewControl_EndWireframing);
      c_viewControl.ViewControl.DocView = this;
      c_viewControl.DocView = this;
      // Defaults to the embedded type until StartInit supplies the real viewer type.
      ViewType = ViewerType.EmbeddedViewer;
      TranslateControls();
    }

    /// <summary>
    /// Type of viewer that this view is hosting.
    /// </summary>
    public ViewerType ViewType { get; set; }

    /// <summary>
    /// Initialize this view
    /// </summary>
    /// <param name="oGP">GP communications interface</param>
    /// <param name="oAPGUI">APGUI communications interface</param>
    /// <param name="o3DView">3DView object</param>
    /// <param name="viewType">Indicates the version of the plugin</param>
    public void StartInit(IOBJ_GP oGP, IAPGUI oAPGUI, I3DView o3DView, ViewerType viewType)
    {
      // Stored first, because the branches at the end of this method read it.
      ViewType = viewType;

      m_oGP = oGP;
      m_oAPGUI = oAPGUI;
      // The adapter wraps APGUI and is what APIAdapter returns to the dialogs and child controls.
      m_oSwigAdapter = new SWIGAdapter(m_oAPGUI);
      m_o3DView = o3DView;
      c_viewControl.DDDView = m_o3DView;
      c_viewControl.GP = m_oGP;
      c_viewControl.ViewControl.GP = m_oGP;
      c_viewControl.APGUI = m_oAPGUI;
      c_viewControl.APIAdapter = m_oSwigAdapter;
      // The view panel reads and writes parameters through this control, which forwards them to
      // the IniStorage created below.
      c_viewControl.IStorage = this;
      c_toolsControl.DDDView = m_o3DView;
      c_toolsControl.View = c_viewControl.ViewControl;
      c_toolsControl.GP = m_oGP;
      c_toolsControl.APGUI = m_oAPGUI;
      c_toolsControl.DocView = this;
      parameterStorage = new IniStorage();
      // Needs m_oGP set above, because RefreshMenus is a no-op while it is null.
      RefreshMenus();
      // Map viewers enable snapshots; voxel viewers swap to the voxel menu strip. Embedded viewers
      // get neither.
      if (ViewType == ViewerType.MapViewer)
      {
        c_viewControl.SetSnapshotAvailable();
      }
      else if (ViewType == ViewerType.VoxelViewer)
      {
        SetVoxelOnly();
      }
    }

    /// <summary>
    /// Complete the 3D View intialization now that the 
    /// control is fully constructed.
    /// </summary>
    public void FinalizeInit()
    {
      // Binds the native view to the drawing control's window handle, so this must run after the
      // control is constructed and after StartInit has set m_o3DView.
      m_o3DView.SetControl(c_viewControl.ViewControl.Handle, 0);
      m_ConnectCallback = new I3DView.ConnectCallback(ConnectCallback);
      m_DisconnectCallback = new I3DView.DisconnectCallback(DisconnectCallback);
      m_ShadowCallback = new I3DView.ShadowCallback(ShadowCallback);
      c_viewControl.ViewControl.ChangeView += new DDDViewControl.ChangeViewCallback(ChangeViewCallback);
      c_viewControl.ViewControl.ChangeMode += new DDDViewControl.ChangeModeCallback(ChangeModeCallback);
      // Only map viewers share the snapshot store with the view control, matching the snapshot
      // setup in StartInit.
      if (ViewType == ViewerType.MapViewer)
      {
        c_viewControl.ViewControl.Snapshots = m_oSnapshots;
      }
      // Registered last, after the view-change and mode-change handlers are in place, so a connect
      // raised by the native view finds everything wired.
      m_o3DView.RegisterCallbacks(m_ConnectCallback, m_DisconnectCallback, m_ShadowCallback);
    }

    private bool InTarget()
    {
      // The key file is looked up next to the executing assembly; CodeBase is a URI, so it goes
      // through Uri.LocalPath to get a file-system path.
      string fileName = Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath), _n("ixritra.key"));
      if (File.Exists(fileName))
      {
        string suite = string.Empty;
        using (StreamReader sr = new StreamReader(fileName))
        {
          // Only the first line is read; a missing file or an empty or null first line makes the
          // method return false.
          suite = sr.ReadLine();
        }

        if (!string.IsNullOrEmpty(suite))
        {
          // Lower-casing makes the match case-insensitive; for example, "Suite=TARGET" yields
          // true.
          return suite.ToLower().Contains(_n("target"));
        }
      }

      return false;
    }

    /// <summary>
    /// Notify the 3D document and UI that a major change has occurred in the 3d view (deletion, import, etc).
    /// </summary>
    public void ReflectChanges()
    {
      // Re-runs the full connect sequence, which re-reads view orientation, contents, status text
      // and snapshots from the native view.
      ConnectCallback();
    }

    /// <summary>
    /// Notify the 3D document and UI that we're active again.
    /// </summary>
    public void Activated()
    {
      c_toolsControl.Activated();
    }

    /// <summary>
    /// Called when the DDDViewControl control is connected.
    /// </summary>
    public void ConnectCallback()
    {
      try
      {
        // The view panel connects first, even when m_o3DView is null; everything that reads the
        // native view sits inside the null check below.
        c_viewControl.Connect();

        if (m_o3DView != null)
        {
          // Runs before the view state is read, so the wireframing menu and the digitizer button
          // reflect the newly connected view.
          RefreshWireFramingMenu();
          UpdateDigitizerButtonVisibility();

          // Each out value starts at zero and is filled by the getters below through ref
          // parameters.
          double dShadowX = 0.0;
          double dShadowY = 0.0;
          double dShadowZ = 0.0;
          double dRotX = 0.0;
          double dRotY = 0.0;
          double dRotZ = 0.0;
          double dOffsetX = 0.0;
          double dOffsetY = 0.0;
          double dOffsetZ = 0.0;
          double dRealOffsetX = 0.0;
          double dRealOffsetY = 0.0;
          double dRealOffsetZ = 0.0;
          double dScaleX = 0.0;
          double dScaleY = 0.0;
          double dScaleZ = 0.0;
          double dDist = 0.0;

          // setup the view
          c_viewControl.ViewControl.MouseMode = m_o3DView.GetViewMode();
          m_o3DView.GetViewRotation(ref dRotX, ref dRotY, ref dRotZ);
          m_o3DView.GetViewOffset(ref dOffsetX, ref dOffsetY, ref dOffsetZ, ref dRealOffsetX, ref dRealOffsetY, ref dRealOffsetZ);
          m_o3DView.GetViewScale(ref dScaleX, ref dScaleY, ref dScaleZ);
          m_o3DView.GetShadow(ref dShadowX, ref dShadowY, ref dShadowZ);
          dDist = m_o3DView.GetViewDistance();
          // Only the view-relative offsets go to the view control; the real offsets feed the
          // orientation text in the status bar.
          c_viewControl.ViewControl.SetView(dRotX, dRotY, dRotZ, dOffsetX, dOffsetY, dOffsetZ, dScaleX, dScaleY, dScaleZ, dDist);

          // refresh tools menu
          m_strUnit = string.Empty;
          // The contents object is disposed at the end of the using block, so everything the UI
          // needs is copied out of it inside the block.
          using (var contents = m_o3DView.GetViewContents())
          {
            c_viewControl.ViewControl.RenderAggsFirst = contents.RenderRastersFirst;
            c_statusCoordSys.Text = contents.CoordSysName;
            m_coordSysUnitName = contents.UnitName;
            c_toolsControl.Connect(contents);
          }

          // A coordinate equal to -1e32 is shown as "*"; any other value uses invariant G7, so
          // 1234.5678912 becomes "1234.568".
          string shadowX = dShadowX == -1e32 ? "*" : string.Format(CultureInfo.InvariantCulture, "{0:G7}", dShadowX);
          string shadowY = dShadowY == -1e32 ? "*" : string.Format(CultureInfo.InvariantCulture, "{0:G7}", dShadowY);
          string shadowZ = dShadowZ == -1e32 ? "*" : string.Format(CultureInfo.InvariantCulture, "{0:G7}", dShadowZ);
          c_statusShadowLoc.Text = string.Format(this._("Cursor: {0},{1},{2} {3}"), shadowX, shadowY, shadowZ, m_strUnit);
          SetStatusBarOrientationText(dRotX, dRotZ, dRealOffsetX, dRealOffsetY, dRealOffsetZ);
          // Clearing both values makes UpdateStatusBarFrameRate show an empty label until a render
          // longer than 10 ms is reported.
          m_voxelRenderingTimeInMilliseconds = 0;
          m_voxelRenderingFrameRate = 0;

          // Refresh snapshots (if any)
          m_oSnapshots.o3DView = m_o3DView;
          // The menu item is handed over after loading, so the handler can update the Manage
          // Snapshots item from this list.
          m_oSnapshots.LoadSnapshots();
          m_oSnapshots.ManageSnapshotsMenuItem = manageSnapshotsToolStripMenuItem;
        }

        // Voxel viewers relabel the tools tab and ask the tools control whether the voxel is a
        // vector voxel.
        if (ViewType == ViewerType.VoxelViewer)
        {
          c_autoHideSplitContainer.TabText = this._("Properties");
          bool isVectorVoxel;
          c_toolsControl.SetVoxelOnly(out isVectorVoxel);
          if (isVectorVoxel)
          {
            // For a vector voxel, all three GDB export items are re-tagged to the vector-voxel
            // entry point, so their click handler runs that command instead.
            voxelToGDBtoolStripMenuItem.Tag = exportToolStripMenuItem.Tag = toolStripMenuItem15.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.ConvertVoxelToGDB;RunVectorVoxel)";
          }
        }
        // Redraw and timer start run on every connect, whether or not a 3D view is attached.
        c_viewControl.ViewControl.Redraw();
        c_viewControl.ViewControl.RedrawTimer.Start();
      }
      catch (Exception ex)
      {
        // The exception is logged and then thrown on to the caller rather than swallowed.
        Exceptions.UnhandledException.LogException(ex);
        throw ex;
      }
    }


    private void DisconnectCallback()
    {
      try
      {
        // The redraw timer stops together with the disconnect, so no redraw is attempted against a
        // disconnected view.
        c_viewControl.ViewControl.Disconnect();
        c_viewControl.ViewControl.RedrawTimer.Stop();
        if (c_toolsControl != null && c_toolsControl.View != null)
        {
          // Records whether digitizing was active so the tools control can restore that state on
          // the next connect.
          c_toolsControl.WasDigitizing = c_toolsControl.View.IsDigitizing;
          if (c_toolsControl.WasDigitizing)
          {
            // The slicer state is only captured while digitizing; otherwise WasVoxelSlicing keeps
            // its earlier value.
            c_toolsControl.WasVoxelSlicing = c_toolsControl.DDDView.IsVoxelSlicerEnabled();
          }
          c_toolsControl.UpdateListOfPreviousDownsampledVoxels();
        }
      }
      catch (Exception ex)
      {
        Exceptions.UnhandledException.LogException(ex);
        throw ex;
      }
    }

    private void ChangeViewCallback(
      double dRotX,
      double dRotY,
      double dRotZ,
      double dOffsetX,
      double dOffsetY,
      double dOffsetZ,
      double dRealOffsetX,
      double dRealOffsetY,
      double dRealOffsetZ,
      double dScaleX,
      double dScaleY,
      double dScaleZ,
      double dDist)
    {

      // Only X rotation, Z rotation and the real offsets appear in the status text; the other view
      // values are unused here.
      SetStatusBarOrientationText(dRotX, dRotZ, dRealOffsetX, dRealOffsetY, dRealOffsetZ);
      // Refreshing the strip repaints the label at once instead of waiting for the next paint
      // cycle.
      c_statusStrip.Refresh();
    }

    private void SetStatusBarOrientationText(double dRotX, double dRotZ, double dRealOffsetX, double dRealOffsetY, double dRealOffsetZ)
    {
      // X rotation is shown as inclination, and Z rotation is converted to an azimuth by the view
      // control's helper; numbers use invariant culture.
      c_statusOrient.Text = string.Format(CultureInfo.InvariantCulture, this._("Incl.: {0:G5}˚ Az.: {1:G5}˚ LookAt: {2:G7},{3:G7},{4:G7} {5}"), dRotX, DDDViewControl.GetAzimuthFromRotZ(dRotZ), dRealOffsetX, dRealOffsetY, dRealOffsetZ, m_strUnit);
    }

    private void UpdateStatusBarFrameRate()
    {
      // get the frame rate information, with the rendering time. if the rendering time is 
      // zero, then do not refresh the checks, as another refresh may be coming. The may occur
      // when re-rendering the selected voxel isosurface data.
      int iRenderingTime = 0;
      double fps = 0.0;
      int numFrames = 0;
      m_o3DView.GetVoxelRenderingInfo(ref iRenderingTime, ref fps, ref numFrames);
      // Renders of 10 ms or less leave the stored values unchanged. For example, a report of 8 ms
      // keeps the previous figures, while 25 ms at 40 fps shows "25 ms (40.00 fps)".
      if (iRenderingTime > 10)
      {
        m_voxelRenderingTimeInMilliseconds = iRenderingTime;
        m_voxelRenderingFrameRate = fps;
      }
      // The label stays blank until both the time and the rate are positive.
      if (m_voxelRenderingTimeInMilliseconds > 0 && m_voxelRenderingFrameRate > 0)
      {
        c_statusFrameRate.Text = string.Format(CultureInfo.InvariantCulture, _n("Voxel Rendering Speed: {0} ms ({1:0.00} fps)"), m_voxelRenderingTimeInMilliseconds, m_voxelRenderingFrameRate);
      }
      else
      {
        c_statusFrameRate.Text = string.Empty;
      }
    }

    /// <summary>
    /// Called to get the current coordinate system's unit name
    /// </summary>
    public string GetCoordinateSystemUnit()
    {
      // Empty until the first connect reads the unit name from the view contents.
      return m_coordSysUnitName;
    }

    private void ShadowCallback(double dShadowX, double dShadowY, double dShadowZ)
    {

      // Uses the same "*" rule for -1e32 and the same G7 formatting as ConnectCallback, so both
      // paths produce identical cursor text.
      string shadowX = dShadowX == -1e32 ? "*" : string.Format(CultureInfo.InvariantCulture, "{0:G7}", dShadowX);
      string shadowY = dShadowY == -1e32 ? "*" : string.Format(CultureInfo.InvariantCulture, "{0:G7}", dShadowY);
      string shadowZ = dShadowZ == -1e32 ? "*" : string.Format(CultureInfo.InvariantCulture, "{0:G7}", dShadowZ);
      c_statusShadowLoc.Text = string.Format(_("Cursor: {0},{1},{2} {3}"), shadowX, shadowY, shadowZ, m_strUnit);
      c_statusStrip.Refresh();
      // The status bar is updated first, then the view panel gets the raw coordinates, including
      // any -1e32 values.
      c_viewControl.ShadowCallback(dShadowX, dShadowY, dShadowZ);
    }

    private void ChangeModeCallback(
      GUI_3DN_MODE eMode)
    {
      c_viewControl.ChangeModeCallback(eMode);
    }

    /// <summary>
    /// Code to set the view for voxels only
    /// </summary>
    public void SetVoxelOnly()
    {
      // The general menu strip is hidden and the voxel strip shown; the vector-voxel flag is not
      // needed here and is discarded.
      c_menuStrip.Visible = false;
      c_voxMenuStrip.Visible = true;
      c_toolsControl.SetVoxelViewerOptions();
      bool isVectorVoxel;
      c_toolsControl.SetVoxelOnly(out isVectorVoxel);
      c_viewControl.ViewControl.SetVoxelOnly();
    }

    /// <summary>
    /// Method to disable menu items that don't have licenses to use them.
    /// Each GX defines a "do-able" string for its UI tag (MenuItem.UIinformation),
    /// which can be evaluated by the appropriate GP calls if it is okay to do that
    /// GX or not based on having the proper license and or whether some other condition
    /// is satisfied.
    /// </summary>
    public void RefreshMenus(ToolStripMenuItem parent)
    {
      int iLimitIndex = 0;
      bool bEnable = false;
      bool bLimited = false;

      UTF8RefString strDescription;
      string strUITag;
      foreach (ToolStripItem oItem in parent.DropDownItems)
      {
        // When both flags allow it, the 3D symbols submenu is emptied, "..." is appended to its
        // text, and it takes over the 3D symbols tag, so the parent item itself runs that command.
        if (oItem == symbolsToolStripMenuItem && (m_bArcGIS || m_bTarget))
        {
          this.symbolsToolStripMenuItem.DropDownItems.Clear();
          this.symbolsToolStripMenuItem.Text = string.Format(_n("{0}..."), symbolsToolStripMenuItem.Text);
          this.symbolsToolStripMenuItem.Tag = symbols3DtoolStripMenuItem.Tag;
        }

        // Items without a tag, or with an empty tag such as the isosurface and gridding parents,
        // get no state check and no click handler.
        if (oItem.Tag != null)
        {
          strUITag = (string)oItem.Tag;
          if (!string.IsNullOrEmpty(strUITag))
          {
            // A new 20-character buffer is created for each query to receive the command
            // description from GP.
            strDescription = new UTF8RefString("", 20);
            m_oGP.sCheckCommandUIState_GP(strUITag, ref bEnable, ref iLimitIndex, ref bLimited, ref strDescription, 20);
            oItem.Enabled = bEnable;
            // Every tagged item is routed to ToolStripMenuItem_Click, which runs the command named
            // by its tag.
            oItem.Click += new EventHandler(ToolStripMenuItem_Click);
          }
        }

        // Recursion covers nested submenus of any depth; separators are not ToolStripMenuItem and
        // are skipped.
        if (oItem is ToolStripMenuItem)
        {
          RefreshMenus((ToolStripMenuItem)oItem);
        }
      }

      // These two checks run at the end of every call, once for each menu at every level, and
      // switch off the plane and isosurface tool buttons when those commands are not allowed.
      strDescription = new UTF8RefString("", 20);
      m_oGP.sCheckCommandUIState_GP("[GX] v3dmap.gx", ref bEnable, ref iLimitIndex, ref bLimited, ref strDescription, 20);
      if (!bEnable)
      {
        c_toolsControl.DisableAddPlane();
      }

      strDescription = new UTF8RefString("", 20);
      m_oGP.sCheckCommandUIState_GP("[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.VoxelSurface;Run)", ref bEnable, ref iLimitIndex, ref bLimited, ref strDescription, 20);
      if (!bEnable)
      {
        c_toolsControl.DisableIsosurfaceEditing();
      }
    }

    /// <summary>
    /// Refresh the state of all menu items.
    /// </summary>
    public void RefreshMenus()
    {
      // Without GP, no menu state can be queried, so the menus keep their designer state.
      if (m_oGP != null)
      {
        // The product and license visibility rules are applied before the license-state walk over
        // both strips.
        RefreshMenusForArcGIS();
        RefreshMenusForSpecificLicenses();
        // Only the drop-down items of each top-level item are examined; the Tag on a top-level
        // item itself is not checked here.
        foreach (ToolStripItem oItem in c_menuStrip.Items)
        {
          if (oItem is ToolStripMenuItem)
          {
            RefreshMenus((ToolStripMenuItem)oItem);
          }
        }
        foreach (ToolStripItem oItem in c_voxMenuStrip.Items)
        {
          if (oItem is ToolStripMenuItem)
          {
            RefreshMenus((ToolStripMenuItem)oItem);
          }
        }
      }
    }

    private void SetSecondaryToolsControlVisibility(bool show)
    {
      // The method only acts when the secondary panel is not pinned on the left; the designer sets
      // PinOnLeft to false.
      if (c_mainAutoHideSplitContainer.PinOnLeft == false)
      {
        // Panel2 is collapsed, disabled and hidden together, so a hidden panel takes no input.
        c_mainAutoHideSplitContainer.SetRightHand();

        c_mainAutoHideSplitContainer.Panel2Collapsed = !show;
        c_mainAutoHideSplitContainer.Panel2.Enabled = show;
        if (show == false)
        {
          c_mainAutoHideSplitContainer.Panel2.Hide();
        }
        else
        {
          c_mainAutoHideSplitContainer.Panel2.Show();
        }
      }
    }

    /// <summary>
    /// Refresh the wireframing menu.
    /// </summary>
    private void RefreshWireFramingMenu()
    {
      // if wireframing is enabled, show the menu
      this.wireframesToolStripMenuItem.Visible = this.m_o3DView.IsWireFramingEnabled();

      // if wire framing for FGDB is enabled and we're in TFA, PFA or Target then show it.
      this.stringFGDBToolStripMenuItem.Visible = this.m_bArcGIS && this.m_o3DView.IsWireFramingEnabled();

      // End wireframing if there is not string or feature set
      if (string.IsNullOrEmpty(this.m_o3DView.GetCurrentWireFramingFeature()))
      {
        // When the view reports no current wireframing feature, the start items are re-enabled and
        // any wireframe interactor on the view is cleared.
        this.UpdateStartWireframeMenuItem(true);
      }

      // Hide the secondary tools control if we are not wireframing nor digitizing.
      if (this.startWireframingToolStripMenuItem.Enabled && !this.c_viewControl.ViewControl.IsDigitizing)
      {
        // The secondary panel is hidden only when wireframing can be started, meaning none is
        // running, and the view is not digitizing.
        this.SetSecondaryToolsControlVisibility(false);
      }
    }

    private void UpdateDigitizerButtonVisibility()
    {
      // Voxel viewers never show the digitizer button, even with a drillhole-planning license.
      if (!this.m_o3DView.IsLicensedFor3DDrillholePlanning() ||
        this.ViewType == ViewerType.VoxelViewer)
      {
        c_toolsControl.HideDigitizerButton();
      }
      else
      {
        c_toolsControl.ShowDigitizerButton();
      }
    }

    /// <summary>
    /// Change menu items and button tooltips to support "3D map" terminology in AGX
    /// </summary>
    private void RefreshMenusForArcGIS()
    {
      // The start item's text is changed for these products, although the lines below then hide
      // that item in the same case.
      if (m_bArcGIS)
      {
        startWireframingToolStripMenuItem.Text = this._("Start Wireframing Geostring...");
      }
      // Each item below is hidden when m_bArcGIS is true; only the FGDB wireframing start item
      // follows the opposite rule.
      thematicConversionsToolStripMenuItem.Visible = !m_bArcGIS;
      numericConverrsionsToolStripMenuItem.Visible = !m_bArcGIS;
      filterVoxelToolStripMenuItem.Visible = !m_bArcGIS;
      voxelToGridsToolStripMenuItem.Visible = !m_bArcGIS;
      directGriddingToolStripMenuItem.Visible = !m_bArcGIS;
      voxelsToVectorVoxelToolStripMenuItem.Visible = !m_bArcGIS;
      vectorVoxelToVoxelToolStripMenuItem.Visible = !m_bArcGIS;
      vectorVoxelToolStripSeparator.Visible = !m_bArcGIS;
      vectorVoxelToolStripMenuItem.Visible = !m_bArcGIS;
      vectorVoxelToGDBtoolStripMenuItem.Visible = !m_bArcGIS;
      GDBToVectorVoxelToolStripMenuItem.Visible = !m_bArcGIS;
      geostringToolStripMenuItem.Visible = !m_bArcGIS;
      startWireframingToolStripMenuItem.Visible = !m_bArcGIS;
      geostringMetadataToolStripMenuItem.Visible = !m_bArcGIS;
      toolStripSeparator21.Visible = !m_bArcGIS;
      startWireframingStringFGDBToolStripMenuItem.Visible = m_bArcGIS;
      voxelToSEGYtoolStripMenuItem.Visible = !m_bArcGIS;
    }

    /// <summary>
    /// Enable menu items if we have the license for that type of functionality in the given product.
    /// </summary>
    private void RefreshMenusForSpecificLicenses()
    {
      // The pseudo-section item is visible only when GP exists and its license check for the
      // translated "IP" name with the value 110 passes.
      pseudoSectionToolStripMenuItem.Visible = m_oGP != null && m_oGP.bHasIntrinsicMarble(_("IP"), (110));
    }

    private void ToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (m_oGP != null && sender is ToolStripMenuItem)
      {
        ToolStripMenuItem oItem = (ToolStripMenuItem)sender;
        if (oItem.Tag != null)
        {
          string strUITag = (string)oItem.Tag;

          if (!string.IsNullOrEmpty(strUITag))
          {
            int iExecuted = 0;
            try
            {
              // Tagged commands run in the session environment; the finally block restores the
              // application environment even if execution throws.
              m_oGP.SetCommandEnvironment(IOBJ_GP.COMMAND_ENVIRONMENT.SESSION);
              m_oGP.sExecuteCommand_GP(strUITag, null, IntPtr.Zero, ref iExecuted);
              // For these products, the view is redrawn and fully reconnected after each command,
              // so changes to the view contents appear at once.
              if (m_bArcGIS)
              {
                this.c_viewControl.ViewControl.RedrawNow();
                this.ReflectChanges();
              }
            }
            finally
            {
              m_oGP.SetCommandEnvironment(IOBJ_GP.COMMAND_ENVIRONMENT.APPLICATION);
            }
          }
        }
      }
    }

    private void axisToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // The dialog is modal and owned by this control; it receives the view control and the
      // adapter so it can apply the settings directly.
      AxisSettings oDlg = new AxisSettings(m_oAPGUI, this.c_viewControl.ViewControl, this, this.m_oSwigAdapter);
      oDlg.ShowDialog(this);
    }

    private void renderingToolStripMenuItem_Click(object sender, EventArgs e)
    {
      this.LaunchRenderSettingsDialog();
    }

    /// <summary>
    /// Show the render settings dialog.
    /// </summary>
    public void LaunchRenderSettingsDialog()
    {
      // The final false is passed to the render settings dialog's constructor; the dialog is shown
      // modally and owned by this control.
      RenderSettings oDlg = new RenderSettings(m_oAPGUI, this.c_viewControl.ViewControl, this, this.m_oSwigAdapter, false);
      oDlg.ShowDialog(this);
    }

    private void voxPropertiesMenuItem_Click(object sender, EventArgs e)
    {
      this.c_toolsControl.ShowVoxelProperties();
    }

    private void metadataToolStripMenuItem_Click(object sender, EventArgs e)
    {
      this.c_toolsControl.ShowVoxelMeta();
    }

    #region IStorage Members

    /// <summary>
    /// IAdapterProperties support.
    /// </summary>
    public IParamStorage ParamStorage
    {
      get
      {
        // Parameter storage is not exposed through this property; callers use the parameter
        // methods of this class instead.
        return null;
      }
    }

    /// <summary>
    /// IAdapterProperties support.
    /// </summary>
    public IAPIAdapter APIAdapter
    {
      get
      {
        return m_oSwigAdapter;
      }
    }

    #endregion

    private void c_autoHideSplitContainer_PositionPanel(object sender, EventArgs e)
    {
      // Only the target rectangle is recorded here; the dock timer applies it on a later tick.
      rcToolsBounds = c_autoHideSplitContainer.InsideClientRect;
    }

    private void c_dockPanelSizeTimer_Tick(object sender, EventArgs e)
    {
      // A pending rectangle is applied and cleared once it differs from the current bounds. If it
      // already matches, it stays pending and is compared again on every tick.
      if (rcToolsBounds != Rectangle.Empty)
      {
        if (rcToolsBounds != c_toolsControl.Bounds)
        {
          c_toolsControl.Bounds = rcToolsBounds;
          rcToolsBounds = Rectangle.Empty;
        }
      }
    }

    private void c_toolsControl_MouseEnter(object sender, EventArgs e)
    {
      // Entering the tools tree collapses the secondary panel and expands the tools panel, so only
      // one side panel is open at a time.
      c_mainAutoHideSplitContainer.Collapse();
      c_autoHideSplitContainer.Expand();
    }

    private void c_viewControl_MouseEnter(object sender, EventArgs e)
    {
      // Entering the view area collapses both auto-hide panels; the inner view control's handler
      // below does the same.
      c_autoHideSplitContainer.Collapse();
      c_mainAutoHideSplitContainer.Collapse();
    }

    private void ViewControl_MouseEnter(object sender, EventArgs e)
    {
      c_autoHideSplitContainer.Collapse();
      c_mainAutoHideSplitContainer.Collapse();
    }

    private void c_mainAutoHideSplitContainer_PositionPanel(object sender, EventArgs e)
    {
      // Mirrors the tools panel logic for the secondary tools control, using its own pending
      // rectangle and timer.
      rcSecondaryToolsBounds = c_mainAutoHideSplitContainer.InsideClientRect;
    }

    private void c_mainDockPanelSizeTimer_Tick(object sender, EventArgs e)
    {
      // Same apply-then-clear rule as the tools dock timer, applied to the secondary tools
      // control.
      if (rcSecondaryToolsBounds != Rectangle.Empty)
      {
        if (rcSecondaryToolsBounds != c_secondardyToolsControl.Bounds)
        {
          c_secondardyToolsControl.Bounds = rcSecondaryToolsBounds;
          rcSecondaryToolsBounds = Rectangle.Empty;
        }
      }
    }

    private void c_secondaryToolsControl_MouseEnter(object sender, EventArgs e)
    {
      // Entering the secondary panel collapses the tools panel and expands the secondary one.
      c_autoHideSplitContainer.Collapse();
      c_mainAutoHideSplitContainer.Expand();
    }

    private void c_autoHideSplitContainer_MouseEnter(object sender, EventArgs e)
    {
      // Entering the tools split container collapses only the secondary panel and leaves the tools
      // panel as it is.
      c_mainAutoHideSplitContainer.Collapse();
    }
    /// <summary>
    /// Index into m_currentNavigationHints of the next hint to show; it is reset to 0 whenever the
    /// list is switched.
    /// </summary>
    int iCurNavigationHint = 0;
    string[] NavigationHints;
    string[] NavigationHintsForSlicer;
    string[] m_currentNavigationHints;

    private void UpdateHint()
    {
      // The hint is also set as the tooltip, because the label springs to the free width and long
      // hints may be cut off.
      c_statusHint.Text = c_statusHint.ToolTipText = m_currentNavigationHints[iCurNavigationHint];
      ++iCurNavigationHint;
      // The index wraps to the start. With the twelve general hints, showing index 11 sets the
      // index back to 0.
      if (iCurNavigationHint >= m_currentNavigationHints.Length)
      {
        iCurNavigationHint = 0;
      }
    }

    private void c_hintTimer_Tick(object sender, EventArgs e)
    {
      // The tick is marshalled to the UI thread with BeginInvoke when needed; otherwise the hint
      // is updated directly.
      if (this.InvokeRequired)
      {
        this.BeginInvoke((MethodInvoker)delegate
         {
           this.UpdateHint();
         });
        return;
      }
      this.UpdateHint();
    }

    #region AdapterProperties
    /// <summary>
    /// IAdapterProperties support.
    /// </summary>
    public bool bStringParamExists(string strGroup, string strName)
    {
      // This and the methods below forward to the IniStorage created in StartInit, so they can
      // only be used after that call.
      return parameterStorage.bStringParamExists(strGroup, strName);
    }

    /// <summary>
    /// IAdapterProperties support.
    /// </summary>
    public bool bIntParamExists(string strGroup, string strName)
    {
      return parameterStorage.bIntParamExists(strGroup, strName);
    }

    /// <summary>
    /// IAdapterProperties support.
    /// </summary>
    public bool bDoubleParamExists(string strGroup, string strName)
    {
      return parameterStorage.bDoubleParamExists(strGroup, strName);
    }

    /// <summary>
    /// IAdapterProperties support.
    /// </summary>
    public int iGetParam(string strGroup, string strName)
    {
      return parameterStorage.iGetParam(strGroup, strName);
    }

    /// <summary>
    /// IAdapterProperties support.
    /// </summary>
    public void SetIntParam(string strGroup, string strName, int iValue)
    {
      parameterStorage.SetIntParam(strGroup, strName, iValue);
    }

    /// <summary>
    /// IAdapterProperties support.
    /// </summary>
    public double dGetParam(string strGroup, string strName)
    {
      return parameterStorage.dGetParam(strGroup, strName);
    }

    /// <summary>
    /// IAdapterProperties support.
    /// </summary>
    public void SetDoubleParam(string strGroup, string strName, double dValue)
    {
      parameterStorage.SetDoubleParam(strGroup, strName, dValue);
    }

    /// <summary>
    /// IAdapterProperties support.
    /// </summary>
    public string GetParam(string strGroup, string strName)
    {
      return parameterStorage.GetParam(strGroup, strName);
    }

    /// <summary>
    /// IAdapterProperties support.
    /// </summary>
    public void SetParam(string strGroup, string strName, string strValue)
    {
      parameterStorage.SetParam(strGroup, strName, strValue);
    }

    /// <summary>
    /// IAdapterProperties support.
    /// </summary>
    public int iGetColor(string strValue)
    {
      return parameterStorage.iGetColor(strValue);
    }

    /// <summary>
    /// IAdapterProperties support.
    /// </summary>
    public string strGetColor(int iValue)
    {
      return parameterStorage.strGetColor(iValue);
    }
    #endregion

    #region Dispose
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // The parameter store is disposed whatever the value of disposing, while the designer
      // components are disposed only on an explicit dispose.
      if (this.parameterStorage != null)
      {
        this.parameterStorage.Dispose();
      }
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    private void helpToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (this.m_oAPGUI != null)
      {
        // No help is shown when APGUI was never set; the topic IDs differ between the map and
        // voxel help items.
        IHelpGUI.ShowHelpTopic(this.m_oAPGUI.hAP(), "ID_3D_TOOL");
      }
    }

    private void helptoolStripMenuItemVox_Click(object sender, EventArgs e)
    {
      if (this.m_oAPGUI != null)
      {
        IHelpGUI.ShowHelpTopic(this.m_oAPGUI.hAP(), "ID_VOXEL_VIEWER");
      }
    }

    /// <summary>
    /// Show the reference plane online help topic.
    /// </summary>
    public void ShowReferencePlaneHelpTopic()
    {
      if (this.m_oAPGUI != null)
      {
        IHelpGUI.ShowHelpTopic(this.m_oAPGUI.hAP(), "REFERENCE_PLANE_TOOLS");
      }
    }

    /// <summary>
    /// Show the DH Planning online help topic.
    /// </summary>
    public void ShowDHPlanningHelpTopic()
    {
      if (this.m_oAPGUI != null)
      {
        IHelpGUI.ShowHelpTopic(this.m_oAPGUI.hAP(), "PLAN_DRILLHOLE_3D");
      }
    }

    #region drag & drop event handling
    /// <summary>
    /// (overrides base) Enter the dragging cursor (triggered by Dragging that occurs in the treeview)
    /// </summary>
    protected override void OnDragEnter(DragEventArgs drgevent)
    {
      // Default to no action
      DragDropEffects dde = DragDropEffects.None;

      // Check data is the object type we want before accepting drop
      if (drgevent.Data.GetDataPresent("Ixritra_3D_DragDrop", false))
      {
        // The payload is a string compared with the tools control's Guid; a match means the drag
        // started in this view's own tree, and the effect stays None.
        string s = (string)drgevent.Data.GetData("Ixritra_3D_DragDrop");
        if (s != this.c_toolsControl.Guid.ToString())
        {
          dde = DragDropEffects.Copy;
        }
      }

      // Display drag/drop (copy) cursor
      try
      {
        // A COM failure of the drop helper is ignored unless the system runs in testing mode,
        // where it is thrown.
        DropTargetHelper.DragEnter(this, drgevent.Data, new System.Drawing.Point(drgevent.X, drgevent.Y), dde);
      }
      catch (System.Runtime.InteropServices.COMException com_ex)
      {
        if (ISys.bTestingSystemMode())
        {
          throw com_ex;
        }
      }

      // Base the behavior
      base.OnDragEnter(drgevent);
    }

    /// <summary>
    /// (overrides base) Check the dragging over behavior that occurs in the treeview
    /// </summary>
    protected override void OnDragOver(DragEventArgs drgevent)
    {
      // Default to no action
      DragDropEffects dde = DragDropEffects.None;

      // Check data is the object type we want before accepting drop
      if (drgevent.Data.GetDataPresent("Ixritra_3D_DragDrop", false))
      {
        string s = (string)drgevent.Data.GetData("Ixritra_3D_DragDrop");
        if (s != this.c_toolsControl.Guid.ToString())
        {
          dde = DragDropEffects.Copy;
        }
      }

      // Unlike DragEnter and Drop, a COM failure here is not caught.
      DropTargetHelper.DragOver(new System.Drawing.Point(drgevent.X, drgevent.Y), dde);

      // Base the behavior
      base.OnDragOver(drgevent);
    }

    /// <summary>
    /// (overrides base) Exit the drag and drop
    /// </summary>
    protected override void OnDragLeave(EventArgs e)
    {
      // Exit
      DropTargetHelper.DragLeave(this);

      // Implement default
      base.OnDragLeave(e);
    }

    /// <summary>
    /// (overrides base) Communicate to the job administrator what was just dropped into the treeview
    /// </summary>
    protected override void OnDragDrop(DragEventArgs drgevent)
    {
      // Default to no action
      DragDropEffects dde = DragDropEffects.None;

      // Check data is the object type we want before accepting drop
      if (drgevent.Data.GetDataPresent("Ixritra_3D_DragDrop", false))
      {
        // The effect is recomputed on drop with the same Guid rule, so a drag from this view's own
        // tree drops with no effect.
        string s = (string)drgevent.Data.GetData("Ixritra_3D_DragDrop");
        if (s != this.c_toolsControl.Guid.ToString())
        {
          dde = DragDropEffects.Copy;
        }
      }

      try
      {
        // COM failures are swallowed outside testing mode, so base.OnDragDrop still runs.
        DropTargetHelper.Drop(drgevent.Data, new System.Drawing.Point(drgevent.X, drgevent.Y), dde);
      }
      catch (System.Runtime.InteropServices.COMException com_ex)
      {
        if (ISys.bTestingSystemMode())
        {
          throw com_ex;
        }
      }

      // Base the behavior
      base.OnDragDrop(drgevent);
    }
    #endregion
    private void createSnapshotToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // The snapshot store captures the current view.
      this.m_oSnapshots.CreateSnapshot();
    }

    private void manageSnapshotsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Assign our m_3DSnapShotList to macro output and take the result to synchonize m_3DSnapShotList
      Ixritra.Managed.SnapshotsDialog dlg = new Ixritra.Managed.SnapshotsDialog(this.m_oAPGUI.hAP(), this.m_oSnapshots.GetSnapshotList());
      // The dialog calls back into the snapshot store to move the 3D view to a snapshot while it
      // is open.
      dlg.Update3DView = new Ixritra.Managed.SnapshotsDialog.Update3DViewDelegate(this.m_oSnapshots.SetSnapshotView);
      DialogResult res = dlg.ShowDialog();
      // The store is updated from the dialog's list and its lOpen value only on OK; cancelling
      // leaves the existing snapshots unchanged.
      if (res == DialogResult.OK)
      {
        this.m_oSnapshots.UpdateSnapshots(dlg.m_3DSnapShotList, dlg.lOpen);
      }
    }

    private void UpdateStartWireframeMenuItem(bool enable)
    {
      // Only a WireframeControl interactor is removed on enable, so other interactors, such as
      // digitizing, stay attached.
      if (enable && this.c_viewControl.ViewControl.ViewInteractor != null && this.c_viewControl.ViewControl.ViewInteractor is WireframeControl)
      {
        this.c_viewControl.ViewControl.ViewInteractor = null;
      }
      // Both start items share one state and stop gets the opposite, so at any time either
      // starting or stopping is offered, never both.
      startWireframingToolStripMenuItem.Enabled = enable;
      startWireframingStringFGDBToolStripMenuItem.Enabled = enable;
      stopWireframingToolStripMenuItem.Enabled = !enable;
    }

    /// <summary>
    /// Start wireframing.
    /// </summary>
    private void StartWireframing(bool bFGDB)
    {
      // first do some INI magic to make sure the proper inputs exist and have proper persistance to them
      if (m_o3DView.InPackedMap())
      {
        // Returns before touching GP or the INI, so a packed map leaves the command environment
        // unchanged.
        MessageBox.Show(this._("Wireframing is not allowed on a packed map. Unpack your map and try again."), this._("Start Wireframing"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      if (this.m_oGP != null)
      {
        // The GP session INI is the channel between this control and the wireframing command: it
        // is seeded before the command runs and read afterwards.
        SWIGTYPE_p_H_INI hINI = m_oGP.hGethINI_GP();

        try
        {
          // The outer finally restores the application environment even if the INI wrapper or the
          // command throws.
          m_oGP.SetCommandEnvironment(IOBJ_GP.COMMAND_ENVIRONMENT.SESSION);

          using (IINI ipINI = IINI.ipCreate(hINI))
          {
            try
            {
              // Seeding must come before the command runs, so the command starts with the tools
              // tree's current string file and feature.
              this.SetInitialStringInterpretationParameters(ipINI, bFGDB);

              int iRet = 0;
              if (bFGDB)
              {
                m_oGP.sExecuteCommand_GP("[DOTNET] geogxnet.dll(Ixritra.GX.Wireframing.Wireframing;StartForFGDB)", hINI, IntPtr.Zero, ref iRet);
              }
              else
              {
                m_oGP.sExecuteCommand_GP("[DOTNET] geogxnet.dll(Ixritra.GX.Wireframing.Wireframing;Start)", hINI, IntPtr.Zero, ref iRet);
              }
              // Wireframing only starts if the command set START_WIREFRAMING to 1 in the INI.
              this.StartWireframeWithParametersFromGX(ipINI, bFGDB);
            }
            finally
            {
              // The wrapper's Destroy runs in finally, before the using block disposes the
              // wrapper.
              ipINI.Destroy();
            }
          }
        }
        finally
        {
          m_oGP.SetCommandEnvironment(IOBJ_GP.COMMAND_ENVIRONMENT.APPLICATION);
        }
      }
    }

    /// <summary>
    /// Set the default string file and feature that will be shown when starting wireframing on the 3d map.
    /// This is useful when we open a micromine, or datamine 3D viewer and already has as string file.
    /// </summary>
    /// <param name="ipINI">IINI instance</param>
    private void SetInitialStringInterpretationParameters(IINI ipINI, bool bFGDB)
    {
      // Item1 is the string file or FGDB path and Item2 the feature name; when no interpretation
      // is current, the INI is left as it is.
      var initStringInterp = this.c_toolsControl.CurrentStringInterpretation;
      if (initStringInterp != null)
      {
        // A nonzero status from either write throws UnmanagedException and ends StartWireframing
        // before the command runs.
        if (0 != ipINI.sSetString("WIREFRAMING", bFGDB ? "STRINGFGDB" : "STRINGFILE", initStringInterp.Item1)) { throw new Ixritra.Core.UnmanagedException("IINI.sSetString"); }
        if (0 != ipINI.sSetString("WIREFRAMING", "FEATURE", initStringInterp.Item2)) { throw new Ixritra.Core.UnmanagedException("IINI.sSetLong"); }
      }
    }

    /// <summary>
    /// Start wireframing.
    /// </summary>
    /// <param name="ipINI">IINI instance</param>
    private void StartWireframeWithParametersFromGX(IINI ipINI, bool bFGDB)
    {
      // Buffers of 65536 characters receive the path and the feature name; both are disposed in
      // the finally block.
      UTF8RefString stringFile = new UTF8RefString(string.Empty, 65536);
      UTF8RefString featureName = new UTF8RefString(string.Empty, 65536);
      try
      {
        int iAccepted = 0;
        // A failed read or any value other than 1 means the command did not accept, and the method
        // returns without starting.
        if (0 == ipINI.sGetLong("WIREFRAMING", "START_WIREFRAMING", ref iAccepted) && iAccepted == 1)
        {
          stringFile = new UTF8RefString(string.Empty, 65536);
          featureName = new UTF8RefString(string.Empty, 65536);
          // The key matches the one used when seeding: STRINGFGDB for FGDB and STRINGFILE
          // otherwise.
          ipINI.sGetString("WIREFRAMING", bFGDB ? "STRINGFGDB" : "STRINGFILE", ref stringFile, stringFile.Capacity);
          ipINI.sGetString("WIREFRAMING", "FEATURE", ref featureName, featureName.Capacity);
          string strStringFile = stringFile.ToString();
          string strFeatureName = featureName.ToString();
          this.StartWireframing(strStringFile, strFeatureName);
        }
      }
      catch (Exception ex)
      {
        throw ex;
      }
      finally
      {
        // Disposes whichever buffers the two fields hold at this point, covering both the accepted
        // and the rejected path.
        stringFile.Dispose();
        featureName.Dispose();
      }
    }

    /// <summary>
    /// Start wireframing with default string file and feature
    /// </summary>   
    /// <param name="stringFile">The path to the .str file</param>
    /// <param name="featureName">The name of the feature in the .str file</param>
    public void StartWireframing(string stringFile, string featureName)
    {
      // End editing interpretations so it restores the default interpretation that is being edited
      this.c_viewControl.ViewControl.EndEditingInterpretations();
      // End digitizing
      this.c_viewControl.ViewControl.EndDigitizing();

      // Interpretation editing and digitizing are ended first, so the view has no other active
      // editor. The UI only switches when the secondary tools control reports success.
      if (this.c_secondardyToolsControl.StartWireframingAndReturnTrueIfSuccessful(this.c_viewControl.ViewControl, stringFile, featureName))
      {
        // The secondary panel is retitled and shown, the start items are disabled, stop is enabled
        // and the tools button is refreshed.
        c_mainAutoHideSplitContainer.TabText = this._("Wireframing Tools");
        this.SetSecondaryToolsControlVisibility(true);
        this.UpdateStartWireframeMenuItem(false);
        this.c_toolsControl.UpdateWireframingButton();
      }

    }

    private void startWireframingToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Remember collapsed/expanded states of Treeview. The Treeview loses its states whenever
      // we open/close a control panel.
      List<string> listOfCollapsedNodes = c_toolsControl.GetNodesCollapsedState();
      // Node states are saved before StartWireframing and restored after it, because opening the
      // panel resets the tree.
      StartWireframing(false);
      c_toolsControl.SetNodesCollapsedState(listOfCollapsedNodes);
    }

    private void startWireframingStringFGDBToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // The FGDB path runs StartWireframing directly, without saving and restoring tree node
      // states.
      StartWireframing(true);
    }

    private void stopWireframingToolStripMenuItem_Click(object sender, EventArgs e)
    {
      this.EndWireframing();
    }

    /// <summary>
    /// End wireframing.
    /// </summary>
    public void EndWireframing()
    {
      // The view control's EndWireframingEvent, subscribed in the constructor, is handled by
      // c_viewControl_EndWireframing, which restores the panel and the menus.
      this.c_viewControl.ViewControl.EndWireframing();

    }

    private void c_viewControl_EndWireframing(object sender, EventArgs e)
    {
      // Reverses what StartWireframing(string, string) changed: hides the secondary panel,
      // re-enables the start items and reconnects the tools tree.
      this.SetSecondaryToolsControlVisibility(false);
      this.UpdateStartWireframeMenuItem(true);
      // Reconnecting the tools control makes the tree pick up surfaces created during wireframing.
      this.c_toolsControl.Reconnect();
    }

    /// <summary>
    /// Opens the secondary tools control to the digitizer tab
    /// </summary>
    /// <param name="digitizer">The digitizer to display on the digitizing tab.</param>
    public void EnableForDigitizing(Digitizer digitizer)
    {
      // Shares the secondary panel with wireframing; only the tab title and content differ.
      c_mainAutoHideSplitContainer.TabText = this._("Section View");
      c_secondardyToolsControl.EnableForDigitizing(digitizer);
      this.SetSecondaryToolsControlVisibility(true);
      // Switches to the three slicer hints and shows the first at once, so the index is 1 when the
      // timer next ticks.
      iCurNavigationHint = 0;
      m_currentNavigationHints = NavigationHintsForSlicer;
      UpdateHint();
    }

    /// <summary>
    /// Ends digitizing on the view control and hides the digitizer tab in the secondary tools control
    /// </summary>
    public void DisableForDigitizing()
    {
      // Restores the twelve general hints from index 0 and shows the first one immediately.
      c_secondardyToolsControl.DisableForDigitizing();
      this.SetSecondaryToolsControlVisibility(false);
      iCurNavigationHint = 0;
      m_currentNavigationHints = NavigationHints;
      UpdateHint();
    }
  }
}
