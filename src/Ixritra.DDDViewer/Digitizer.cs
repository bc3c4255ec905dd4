/*
 * Hosts the reference-plane and drillhole-planning panel that sits beside a 3D view, taking the
 * view controller in its constructor and talking to it and its ReferencePlane. The constructor
 * builds the cursors and the plane, clears all drillhole state and sets the ranges of the up-down
 * controls. Start refreshes the render settings and then calls Restart with the selected voxel
 * name, or an empty name when no voxel is in play. Restart points the render settings at that
 * voxel's file, limits slice rendering to it and switches the plane on. Stop and Dispose release
 * the render settings, which Start and Restart also replace on each call, while ShiftControls and
 * the sizing helpers only lay out the panels.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Ixritra.Core;
using Ixritra.Engine.Map.SWIG;
using Ixritra.Engine.Core.SWIG;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.DDDViewer
{
    /// <summary>
    /// This is the digitizer. Its graphical user interface appears in the 
    /// <b>3D Reference Plane</b> tab in the <b>Tools</b> sub-panel and allows the 
    /// user to define and draw a 3D, flat sheet, so that it can be analyzed. The idea of defining
    /// a sheet in three dimensions is called <i>digitizing</i>, thus the name of this class and associated UI.
    /// </summary>
    /// <include file='Class.xml' path="//examples/example[@name='Digitizer']/code" />
    /// <include file='Class.xml' path="//examples/example[@name='colon_p_colon_DrawScatterPointSetAndSeisDataAndDHAndTunnelAndVoxelAndPolyLineData']/code" />
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public partial class Digitizer : TranslateUserControl, I3DViewInteracter
    {
        /// <summary>
        /// Number of decimal places held in a field; no member shown here reads it.
        /// </summary>
        private readonly int m_iDHDecimalPlaces = 13;
        /// <summary>
        /// Sign factor kept as a compile-time constant set to +1.
        /// </summary>
        private const int m_iDipSign = +1;
        private DDDViewControl m_view;
        private ReferencePlane m_referencePlane;
        /// <summary>
        /// Static cursor fields are shared by every Digitizer and are reassigned each time one is
        /// constructed, so the last built instance's cursors are the ones held.
        /// </summary>
        private static Cursor m_pencilCursor;
        private static Cursor m_definePlaneCursor;
        private static Cursor m_restrictedCursor;
        /// <summary>
        /// The four flags below are each set true just before the code writes control values itself
        /// and set false again after, marking those writes as internal; ClearDH and
        /// InitializeUpDownControls follow this bracket.
        /// </summary>
        private bool m_internalSelectedPointsEditing;
        private bool m_internalUpDownControlsEditing;
        private bool m_internalCheckboxChecking;
        private bool m_internalExtendByBoxEditing;
        private bool m_internalClipSectionThicknessBoxEditing;
        private bool m_internalVoxelComboBoxEditing;
        /// <summary>
        /// Emptied at the start of each Restart.
        /// </summary>
        private string m_voxelUnits = string.Empty;
        private string m_lastSelectedVoxelItem = string.Empty;
        private bool m_allowMoving = true;
        /// <summary>
        /// Both plane-definition screen points start at (-int.MaxValue, -int.MaxValue), far outside
        /// any real pixel position.
        /// </summary>
        private Point2I m_startPointForDefiningPlane = new Point2I(-int.MaxValue, -int.MaxValue);
        private Point2I m_endPointForDefiningPlane = new Point2I(-int.MaxValue, -int.MaxValue);
        // These values are to save the last attribute values of the collar and target before digitizing.
        private double m_oldCollarXValue = -1e32;
        /// <summary>
        /// All six old collar and target values start at -1e32, the same value ClearDH writes into
        /// the six point boxes when it clears them.
        /// </summary>
        private double m_oldCollarYValue = -1e32;
        private double m_oldCollarZValue = -1e32;
        private double m_oldTargetXValue = -1e32;
        private double m_oldTargetYValue = -1e32;
        private double m_oldTargetZValue = -1e32;
        /// <summary>
        /// Set by TurnOnReferencePlane to the plane's ThreePointsOnPlane at the time the plane is
        /// switched on.
        /// </summary>
        private List<Point3d> m_originalReferencePlaneThreePoints;
        /// <summary>
        /// Starts true, so the collar point is the one selected first unless this changes.
        /// </summary>
        private bool m_selectingCollarPoint = true;
        private Point2I m_lastSelectedDHPoint = new Point2I(-int.MaxValue, -int.MaxValue);
        /// <summary>
        /// Reset to -1e32 by ClearDH, together with the point boxes.
        /// </summary>
        private double m_lastCollarZ = -1e32;
        /// <summary>
        /// Owned by this control: Start, Restart, Stop and Dispose each dispose the current
        /// instance before replacing it or setting it to null.
        /// </summary>
        private render_settings m_renderSettings;
        /// <summary>
        /// Starts true and is set false only at the end of the constructor's first steps, so the
        /// control reads as disposed until construction has reached that point; Dispose sets it
        /// true again.
        /// </summary>
        private bool m_bDisposed = true;
        private bool m_voxelMode;
        private decimal m_oldAnchorXUpDownControlValue;
        private decimal m_oldAnchorYUpDownControlValue;
        private decimal m_oldAnchorZUpDownControlValue;
        /// <summary>
        /// Reset to 0.0 by ClearDH, matching the value it writes into extendByBox.
        /// </summary>
        private double m_lastExtendByValue;
        private double m_lastClipSectionThicknessValue;
        private bool m_wasSelectingPoint;
        /// <summary>
        /// Folded into IsEditableControlFocused to cover drillhole planning fields that are not
        /// listed there by name.
        /// </summary>
        private bool m_isDHPlanningFieldFocused;
        /// <summary>
        /// Default header names for the depth, azimuth and dip columns of the deviation table.
        /// </summary>
        private string m_depthColumnName = "Depth";
        private string m_azimuthColumnName = "Azimuth";
        private string m_dipColumnName = "Dip";
        private string m_lastDeviationTableCellValue = string.Empty;
        /// <summary>
        /// Cleared in ClearDH together with the table rows and the plane's deviations, so the three
        /// stay in step after a reset.
        /// </summary>
        private List<Deviation> m_deviations = new List<Deviation>();
        private bool m_internalDeviationTableEditing;

        private System.ComponentModel.IContainer components;
        private Panel planePositionPanel;
        private ToolTip toolTip1;
        private GroupBoxControl planeOrientationGroupBox;
        private NumericUpDownControl rotateAroundZUpDownControl;
        private LabelControl rotateAroundZLabel;
        private NumericUpDownControl rotateAroundYUpDownControl;
        private LabelControl rotateAroundYLabel;
        private NumericUpDownControl rotateAroundXUpDownControl;
        private LabelControl rotateAroundXLabel;
        private NumericUpDownControl rotateByUpDownControl;
        private LabelControl rotateByLabel;
        private NumericUpDownControl movePlaneByUpDownControl;
        private LabelControl movePlaneByLabel;
        private GroupBoxControl planePositionGroupBox;
        private NumericUpDownControl anchorZUpDownControl;
        private LabelControl anchorZLabel;
        private NumericUpDownControl anchorYUpDownControl;
        private LabelControl anchorYLabel;
        private NumericUpDownControl anchorXUpDownControl;
        private LabelControl anchorXLabel;
        private LabelControl planeOrientationLabel;
        private LabelControl planePositionLabel;
        private System.Windows.Forms.Timer voxelSliceStartTimer;
        private System.Windows.Forms.Timer voxelSliceInProgressTimer;
        private System.Windows.Forms.Timer movingAllowanceTimer;
        private TabControl tabControl;
        private TabPage planePositionTabPage;
        private TabPage dhPlanningTabPage;
        private Panel voxelSlicerPanel;
        private System.Windows.Forms.Button showSliceButton;
        private LabelControl voxelLabel;
        private BetterComboBox voxelBox;
        private LabelControl cellSizeLabel;
        private Panel voxelSliceProgressPanel;
        private System.Windows.Forms.Button voxelSliceProgressCancelButton;
        private ProgressBar voxelSliceProgressBar;
        private LabelControl voxelSliceProgressLabel;
        private LabelControl voxelSlicerLabel;
        private GroupBoxControl voxelSlicerGroupBox;
        private Panel propertiesPanel;
        private LabelControl gridLinesSpacingLabel;
        private CheckBoxControl gridVisibilityBox;
        private LabelControl planePropertiesLabel;
        private CheckBoxControl planeVisibilityBox;
        private GroupBoxControl planePropertiesGroupBox;
        private Panel definePanel;
        private RichTextBox defineTextBox;
        private Panel definePanelShadow;
        private ToolStrip toolStrip2;
        private ToolStripButton clearButton;
        private ToolStripButton helpButton2;
        private LabelControl selectedPointZLabel;
        private LabelControl selectedPointYLabel;
        private LabelControl selectedPointXLabel;
        private LabelControl dhLocationLabel;
        private GroupBoxControl dhLocationGroupBox;
        private LabelControl dhPropertiesLabel;
        private GroupBoxControl groupBoxControl1;
        private LabelControl plannedLenthLabel;
        private EditRealControl plannedLengthBox;
        private SplitContainer pointsSplitContainer;
        private EditRealControl collarZBox;
        private EditRealControl collarYBox;
        private EditRealControl collarXBox;
        private EditRealControl targetZBox;
        private EditRealControl targetYBox;
        private EditRealControl targetXBox;
        private LabelControl collarLabel;
        private LabelControl targetLabel;
        private System.Windows.Forms.Button selectCollarPointButton;
        private System.Windows.Forms.Button selectTargetPointButton;
        private ToolStripButton saveDrillholeButton;
        private EditStringControl descriptionBox;
        private LabelControl descriptionLabel;
        private EditStringControl nameBox;
        private LabelControl nameLabel;
        private EditRealControl extendByBox;
        private CheckBoxControl extendByCheckBox;
        private NumericUpDownControl collarAzimuthUpDownControl;
        private LabelControl collarAzimuthLabel;
        private NumericUpDownControl collarDipUpDownControl;
        private LabelControl collarDipLabel;
        private LabelControl dhOrientationLabel;
        private GroupBoxControl dhOrientationGroupBox;
        private CheckBoxControl collarZFromGridCheckBox;
        private FileEditControl collarZFromGridBox;
        private ToolStrip toolStrip1;
        private ToolStripButton definePlaneButton;
        private ToolStripButton yzPlaneButton;
        private ToolStripButton xzPlaneButton;
        private ToolStripButton xyPlaneButton;
        private ToolStripButton helpButton1;
        private ToolStripButton repositionPlaneButton;
        private CheckBoxControl clippingCheckBox;
        private GroupBoxControl clippingGroupBox;
        private RadioButtonControl clipFromBackRadioButton;
        private RadioButtonControl clipFromFrontRadioButton;
        private RadioButtonControl clipSectionRadioButton;
        private EditRealControl clipSectionThicknessBox;
        private LabelControl clipSectionThicknessLabel;
        private Panel dhPlanningPanel;
        private ToolStripButton loadDrillholeButton;
        private ToolStripButton createASectionMapButton;
        private CheckBoxControl deviationCheckBox;
        private GroupBoxControl deviationGroupBox;
        private DataGridView deviationTable;
        private LabelControl deviationLabel;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="view">View controller.</param>
        public Digitizer(DDDViewControl view)
        {
            // Must run first: every designer control used below, such as the progress label and
            // define panel, is created here.
            InitializeComponent();
            m_view = view;
            // From here on the control counts as live until Dispose runs.
            m_bDisposed = false;
            // Each Cursor is built from the stream inside its using block, so the stream is
            // released once the cursor exists.
            using (MemoryStream pencilCursorStream = new MemoryStream(Properties.Resources.digitizer))
                m_pencilCursor = new Cursor(pencilCursorStream);
            using (MemoryStream definePlaneCursorStream = new MemoryStream(Properties.Resources.digitizer))
                m_definePlaneCursor = new Cursor(definePlaneCursorStream);
            using (MemoryStream restrictedCursorStream = new MemoryStream(Properties.Resources.restricted))
                m_restrictedCursor = new Cursor(restrictedCursorStream);
            // The plane is bound to the same view controller passed in.
            m_referencePlane = new ReferencePlane(m_view);

            // ClearDH needs m_view and m_referencePlane, which is why it comes after both are
            // assigned.
            ClearDH();
            InitializeUpDownControls();
            InitializeLabelsAndToolTips();
            InitializeDeviationTable();
            // The progress label, bar and cancel button start hidden, and so does the define
            // panel.
            voxelSliceProgressLabel.Text = string.Empty;
            voxelSliceProgressBar.Visible = false;
            voxelSliceProgressCancelButton.Visible = false;
            definePanel.Visible = false;
            // The grid file box stays disabled because ClearDH has just unchecked the
            // collar-Z-from-grid check box.
            this.collarZFromGridBox.Enabled = false;
        }

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The flag is set before anything is released, so it already reads true while the rest
            // of Dispose runs.
            m_bDisposed = true;
            // The render settings are released whether or not disposing is true; only the designer
            // container waits on the disposing flag.
            if (m_renderSettings != null)
            {
                m_renderSettings.Dispose();
                m_renderSettings = null;
            }
            if (disposing && this.components != null) this.components.Dispose();
            base.Dispose(disposing);
        }

        private void ResizePanels()
        {
            // Stretches each panel from its own offset to the right and bottom edges of its tab
            // page, e.g. a 300-pixel-wide page with the panel at Left 5 gives a width of 295.
            this.planePositionPanel.Size = new Size(this.planePositionTabPage.Width - this.planePositionPanel.Left, this.planePositionTabPage.Height - this.planePositionPanel.Top);                         
            this.dhPlanningPanel.Size = new Size(this.dhPlanningTabPage.Width - this.dhPlanningPanel.Left, this.dhPlanningTabPage.Height - this.dhPlanningPanel.Top);
        }

        /// <summary>
        /// Start.
        /// </summary>
        public void Start()
        {
            // Panels are sized first, so RightSanitizeControlsToParent runs against their new
            // bounds.
            ResizePanels();
            this.RightSanitizeControlsToParent();
            // Any earlier settings object is disposed before a fresh one is taken from the view.
            if (m_renderSettings != null) m_renderSettings.Dispose();
            m_renderSettings = m_view.GetRenderSettings();
            // Resets ranges and values again on every Start, not only in the constructor.
            InitializeUpDownControls();
            EnableVoxelSlicer(false);
            if (this.voxelSlicerPanel.Visible)
            {
                // Only refreshed while the voxel slicer panel is shown; otherwise m_voxelMode
                // keeps whatever value it last had.
                UpdateVoxelComboBox();
                // Voxel mode is on exactly when the combo box has at least one entry, and the box
                // and cell size label follow that state.
                m_voxelMode = this.voxelBox.Items.Count > 0;
                this.voxelBox.Enabled = m_voxelMode;
                this.cellSizeLabel.Visible = m_voxelMode;
                if (!m_voxelMode) this.cellSizeLabel.Text = _(@"Cell size:");
            }
            // In voxel mode the selected combo item names the voxel; otherwise an empty name is
            // passed, and Restart then takes its no-voxel branch whenever the lookup finds
            // nothing.
            if (m_voxelMode)
                Restart(this.voxelBox.SelectedItem.ToString());
            else
                Restart(string.Empty);
            // Whatever path Restart took, plane definition mode is stopped at the end of Start.
            StopDefiningPlane(true);
        }

        private void Restart(string voxelName)
        {
            // Any running slice progress is stopped and its label emptied before the settings are
            // rebuilt.
            StopVoxelSliceProgress();
            voxelSliceProgressLabel.Text = string.Empty;
            // Restart, like Start, swaps in fresh render settings and disposes the old ones.
            if (m_renderSettings != null) m_renderSettings.Dispose();
            m_renderSettings = m_view.GetRenderSettings();

            m_voxelUnits = string.Empty;
            VoxelInfo selectedVoxel = m_view.ToolsControl.GetVoxelInfo(voxelName);
            // The voxel branch runs only when the lookup returns an entry and its file exists on
            // disk; otherwise the show-slice button is disabled and the plane is set up with an
            // empty name.
            if (selectedVoxel != null && File.Exists(selectedVoxel.FileName))
            {
                this.showSliceButton.Enabled = true;
                // The full path is stored, so a relative FileName resolves against the current
                // directory at this point.
                m_renderSettings.ActiveVoxelFile = Path.GetFullPath(selectedVoxel.FileName);
                // The updated settings must be pushed back to the view before the slice flags
                // below are set.
                m_view.SetRenderSettings(m_renderSettings);
                List<VoxelInfo> voxelsInfos = m_view.ToolsControl.GetVoxelsInfos();
                // Slice rendering is switched off for every known voxel first, so at most the
                // selected one has it on afterwards.
                foreach (VoxelInfo voxelInfo in voxelsInfos)
                {
                    m_view.DDDView.SetVoxelRenderSlice(voxelInfo.Name, false);
                }
                // The selected voxel gets slice rendering only while the view's slicer is enabled.
                if (m_view.DDDView.IsVoxelSlicerEnabled())
                {
                    m_view.DDDView.SetVoxelRenderSlice(selectedVoxel.Name, true);
                }
                // The plane is switched on before Set runs.
                TurnOnReferencePlane();
                Set(voxelName);

                // With the slicer on, one redraw is done while empty-slice display is on; the flag
                // is then cleared, a full-resolution slice refresh is requested with cancellation
                // cleared, and the progress tracking is started.
                if (m_view.DDDView.IsVoxelSlicerEnabled())
                {
                    m_view.DDDView.SetVoxelShowEmptySlice(selectedVoxel.Name, true);
                    m_view.RedrawNow();
                    m_view.DDDView.SetVoxelShowEmptySlice(selectedVoxel.Name, false);
                    m_view.DDDView.SetForceRefreshVoxelRenderingOfFullResolutionSlice(selectedVoxel.Name, true);
                    m_view.DDDView.SetCancelInProgressVoxelRenderingOfFullResolutionSlice(selectedVoxel.Name, false);

                    StartVoxelSliceProgress();
                }
            }
            else
            {
                this.showSliceButton.Enabled = false;
                TurnOnReferencePlane();
                Set(string.Empty);
            }
        }

        /// <summary>
        /// This method is used to restart the voxel slicer, for example if the color scheme of the voxel changes while the slicer is on.
        /// </summary>
        public void RestartVoxelSlicer()
        {
            // Falls back to an empty name when nothing is selected, then redraws at once so the
            // rebuilt slice shows.
            if (this.voxelBox.SelectedItem != null)
                Restart(this.voxelBox.SelectedItem.ToString());
            else
                Restart(string.Empty);
            m_view.RedrawNow();
        }

        /// <summary>
        /// Stops it all.
        /// </summary>
        public void Stop()
        {
            // Unlike Start, nothing replaces the settings here; they stay null until the next
            // Start or Restart.
            if (m_renderSettings != null)
            {
                m_renderSettings.Dispose();
                m_renderSettings = null;
            }
            EnableVoxelSlicer(false);
            // The plane is switched off last, and that call also redraws the view.
            TurnOffReferencePlane();
        }

        /// <summary>
        /// Called to see if the digitizer is on or off.
        /// </summary>
        public bool IsOn => m_referencePlane.IsOn;

        /// <summary>
        /// Gets a value that tells if defining plane mode is on
        /// </summary>
        public bool IsDefiningPlane => IsOn && ReferencePlane.ReferencePlaneMode.DefiningPlane == m_referencePlane.Mode;

        /// <summary>
        /// Gets a value that tells if selecting points mode is on
        /// </summary>
        public bool IsSelectingPoint => IsOn && ReferencePlane.ReferencePlaneMode.SelectingPoint == m_referencePlane.Mode;
            
        /// <summary>
        /// Check if an editable control is focused
        /// </summary>
        public bool IsEditableControlFocused => anchorXUpDownControl.Focused ||
                                               anchorYUpDownControl.Focused ||
                                               anchorZUpDownControl.Focused ||
                                               movePlaneByUpDownControl.Focused ||
                                               rotateAroundXUpDownControl.Focused ||
                                               rotateAroundYUpDownControl.Focused ||
                                               rotateAroundZUpDownControl.Focused ||
                                               rotateByUpDownControl.Focused ||
                                               collarZFromGridBox.Focused ||
                                               collarAzimuthUpDownControl.Focused ||
                                               collarDipUpDownControl.Focused ||
                                               m_isDHPlanningFieldFocused;
        /// <summary>
        /// Gets the restricted cursor, used when mouse is outside view.
        /// </summary>
        public Cursor RestrictedCursor => m_restrictedCursor;

        private void TurnOnReferencePlane()
        {
            // The plane is switched on before its three points are read, so the saved points are
            // the plane as it stands once on.
            m_referencePlane.IsOn = true;
            m_originalReferencePlaneThreePoints = m_referencePlane.ThreePointsOnPlane;
            // Labels are refreshed with the units of the current coordinate system each time the
            // plane is turned on.
            UpdateLabelsWithCoordSysUnits();
        }

        private void TurnOffReferencePlane()
        {
            m_referencePlane.IsOn = false;
            m_view.RedrawNow();
        }

        private void ClearDH()
        {
            // Both flags stay raised across all writes to the point boxes and check boxes below
            // and are lowered before the follow-up initializers run.
            m_internalSelectedPointsEditing = true;
            m_internalCheckboxChecking = true;
            this.collarXBox.SetCurrentValue(-1e32);
            this.collarYBox.SetCurrentValue(-1e32);
            this.collarZBox.SetCurrentValue(-1e32);
            this.targetXBox.SetCurrentValue(-1e32);
            this.targetYBox.SetCurrentValue(-1e32);
            this.targetZBox.SetCurrentValue(-1e32);
            this.collarZFromGridBox.SetCurrentValue(String.Empty);
            this.collarZFromGridCheckBox.Checked = false;
            // With collar-Z-from-grid unchecked, the collar Z box is enabled again for direct
            // input.
            this.collarZBox.Enabled = true;
            this.extendByBox.SetCurrentValue(0.0);
            this.extendByCheckBox.Checked = false;
            // The extension box is disabled and the plane's target extension is switched off, in
            // step with the unchecked extend-by box.
            this.extendByBox.Enabled = false;
            m_referencePlane.bTargetExtension = false;
            m_internalCheckboxChecking = false;
            m_internalSelectedPointsEditing = false;
            m_lastCollarZ = -1e32;
            m_lastExtendByValue = 0.0;
            // These helpers restore button look, box fonts and precision, and the azimuth and dip
            // limits.
            InitializeDHPointSelectionButtons();
            InitializeDHPointBoxes();
            InitializeDHAzimuthAndDipBoxes();
            InitializeCollarAzimuthDipUpDownControls();
            InitializePlannedLengthBox();
            // The calls into DDDView are guarded, so the points on the plane are cleared only when
            // the view and its DDDView are both present; the -1e32 values match those written to
            // the boxes above.
            if (m_view != null && m_view.DDDView != null)
            {
                SetDHCollarPointOnReferencePlane(-1e32, -1e32, -1e32, true);
                SetDHTargetPointOnReferencePlane(-1e32, -1e32, -1e32, true);
                m_view.DDDView.ClearSelectedPointsOnReferencePlane();
            }
            m_referencePlane.ClearDHDeviations();
            this.deviationTable.Rows.Clear();
            m_deviations.Clear();
            // The deviation check box is unchecked under the internal flag and then disabled, with
            // the table disabled too.
            m_internalCheckboxChecking = true;
            this.deviationCheckBox.Checked = false;
            m_internalCheckboxChecking = false;
            this.deviationCheckBox.Enabled = false;
            this.SetDeviationTableEnability(false);
            // Drillhole properties, azimuth and dip are recomputed last, from the points that were
            // just cleared.
            UpdateDHPropertiesFromDHPoints();
            UpdateDHAzimuthAndDipFromDHPoints();
        }

        private void InitializeDHPointSelectionButtons()
        {
            selectCollarPointButton.FlatStyle = FlatStyle.Standard;
            selectCollarPointButton.BackColor = Color.Transparent;
            selectCollarPointButton.Image = Properties.Resources.select_collar_point;
            selectTargetPointButton.FlatStyle = FlatStyle.Standard;
            selectTargetPointButton.BackColor = Color.Transparent;
            selectTargetPointButton.Image = Properties.Resources.select_target_point;
        }

        private void InitializeDHPointBoxes()
        {
            // One new Font object is created per call and shared by all six point boxes.
            Font dhTextBoxFont = new Font(_n(@"Tahoma"), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            collarXBox.Font = dhTextBoxFont;
            collarYBox.Font = dhTextBoxFont;
            collarZBox.Font = dhTextBoxFont;
            targetXBox.Font = dhTextBoxFont;
            targetYBox.Font = dhTextBoxFont;
            targetZBox.Font = dhTextBoxFont;

            // Point coordinates show two decimal places.
            collarXBox.DecimalPlaces = 2;
            collarYBox.DecimalPlaces = 2;
            collarZBox.DecimalPlaces = 2;
            targetXBox.DecimalPlaces = 2;
            targetYBox.DecimalPlaces = 2;
            targetZBox.DecimalPlaces = 2;
        }

        private void InitializeDHAzimuthAndDipBoxes()
        {
            collarAzimuthUpDownControl.DecimalPlaces = 1;
            collarDipUpDownControl.DecimalPlaces = 1;
        }

        private void InitializeCollarAzimuthDipUpDownControls()
        {
            // Limits are set before values, because a NumericUpDown rejects a Value outside
            // Minimum..Maximum.
            m_internalUpDownControlsEditing = true;
            // Azimuth runs 0 to 360 and dip -90 to 90, both starting at 0 and disabled.
            collarAzimuthUpDownControl.Minimum = 0;
            collarAzimuthUpDownControl.Maximum = 360;
            collarAzimuthUpDownControl.Increment = 1;
            collarAzimuthUpDownControl.Value = 0;
            collarAzimuthUpDownControl.Enabled = false;

            collarDipUpDownControl.Minimum = -90;
            collarDipUpDownControl.Maximum = 90;
            collarDipUpDownControl.Increment = 1;
            collarDipUpDownControl.Value = 0;
            collarDipUpDownControl.Enabled = false;
            m_internalUpDownControlsEditing = false;
        }

        private void InitializePlannedLengthBox()
        {
            plannedLengthBox.DecimalPlaces = 2;
        }

        private void InitializeUpDownControls()
        {
            // Every Minimum and Maximum is set before any Value, so each value lands inside its
            // new range; the anchor values are left as they are.
            m_internalUpDownControlsEditing = true;
            // Anchor, move and grid spacing controls get a range of 0 to 1 here, with two decimal
            // places for the anchors and the move step.
            this.anchorXUpDownControl.Minimum = 0;
            this.anchorXUpDownControl.Maximum = 1;
            this.anchorXUpDownControl.Increment = 1;
            this.anchorXUpDownControl.DecimalPlaces = 2;
            this.anchorYUpDownControl.Minimum = 0;
            this.anchorYUpDownControl.Maximum = 1;
            this.anchorYUpDownControl.Increment = 1;
            this.anchorYUpDownControl.DecimalPlaces = 2;
            this.anchorZUpDownControl.Minimum = 0;
            this.anchorZUpDownControl.Maximum = 1;
            this.anchorZUpDownControl.Increment = 1;
            this.anchorZUpDownControl.DecimalPlaces = 2;
            this.movePlaneByUpDownControl.Minimum = 0;
            this.movePlaneByUpDownControl.Maximum = 1;
            this.movePlaneByUpDownControl.Increment = 1;
            this.movePlaneByUpDownControl.DecimalPlaces = 2;
            // Rotation ranges: X -90..90, Y -360..360, Z 0..360; the rotate step runs 1..45.
            this.rotateAroundXUpDownControl.Minimum = -90;
            this.rotateAroundXUpDownControl.Maximum = 90;
            this.rotateAroundXUpDownControl.Increment = 1;
            this.rotateAroundYUpDownControl.Minimum = -360;
            this.rotateAroundYUpDownControl.Maximum = 360;
            this.rotateAroundYUpDownControl.Increment = 1;
            this.rotateAroundZUpDownControl.Minimum = 0;
            this.rotateAroundZUpDownControl.Maximum = 360;
            this.rotateAroundZUpDownControl.Increment = 1;
            this.rotateByUpDownControl.Minimum = 1;
            this.rotateByUpDownControl.Maximum = 45;
            this.rotateByUpDownControl.Increment = 1;
            this.gridLinesSpacingUpDownControl.Minimum = 0;
            this.gridLinesSpacingUpDownControl.Maximum = 1;
            this.gridLinesSpacingUpDownControl.Increment = 1;
            
            // Move step 1 is the top of its 0..1 range, and rotate step 1 is the bottom of its
            // 1..45 range.
            this.movePlaneByUpDownControl.Value = 1;
            this.rotateAroundXUpDownControl.Value = 0;
            this.rotateAroundYUpDownControl.Value = 0;
            this.rotateAroundZUpDownControl.Value = 0;
            this.gridLinesSpacingUpDownControl.Value = 0;
            this.rotateByUpDownControl.Value = 1;
            m_internalUpDownControlsEditing = false;
        }

        private void ShiftControls()
        {
            // Each label or check box pushes its partner control right when they overlap; the two
            // point buttons move without shrinking.
            ShiftControls(this.movePlaneByLabel, this.movePlaneByUpDownControl, true);
            ShiftControls(this.rotateAroundXLabel, this.rotateAroundXUpDownControl, true);
            ShiftControls(this.rotateAroundYLabel, this.rotateAroundYUpDownControl, true);
            ShiftControls(this.rotateAroundZLabel, this.rotateAroundZUpDownControl, true);
            ShiftControls(this.rotateByLabel, this.rotateByUpDownControl, true);
            ShiftControls(this.gridLinesSpacingLabel, this.gridLinesSpacingUpDownControl, true);
            ShiftControls(this.voxelLabel, this.voxelBox, true);
            ShiftControls(this.collarLabel, this.selectCollarPointButton, false);
            ShiftControls(this.targetLabel, this.selectTargetPointButton, false);
            ShiftControls(this.collarAzimuthLabel, this.collarAzimuthUpDownControl, true);
            ShiftControls(this.collarDipLabel, this.collarDipUpDownControl, true);
            ShiftControls(this.plannedLenthLabel, this.plannedLengthBox, true);
            ShiftControls(this.nameLabel, this.nameBox, true);
            ShiftControls(this.descriptionLabel, this.descriptionBox, true);
            ShiftControls(this.extendByCheckBox, this.extendByBox, true);
            ShiftControls(this.clipSectionThicknessLabel, this.clipSectionThicknessBox, true);
            
            // After shifting, the rotation pair, the azimuth/dip pair and the
            // name/description/length/extend group are each passed together to JustifyControls.
            List<Control> justifiedControls = new List<Control>();
            justifiedControls.Add(rotateAroundXUpDownControl);
            justifiedControls.Add(rotateAroundZUpDownControl);
            JustifyControls(justifiedControls);
            justifiedControls.Clear();
            justifiedControls.Add(collarAzimuthUpDownControl);
            justifiedControls.Add(collarDipUpDownControl);
            JustifyControls(justifiedControls);
            justifiedControls.Clear();
            justifiedControls.Add(nameBox);
            justifiedControls.Add(descriptionBox);
            justifiedControls.Add(plannedLengthBox);
            justifiedControls.Add(extendByBox);
            JustifyControls(justifiedControls);
        }

        private void ShiftControls(Control pusher, Control pushee, bool shrinkPushee = true)
        {
            // Only overlapping pairs move. Example: pusher.Right 120 and pushee.Left 110 give
            // shift 12; the pushee moves to Left 122 and, if shrinking, its width drops from 80 to
            // 68, keeping its right edge at 190.
            if (pusher.Right > pushee.Left)
            {
                int shift = pusher.Right - pushee.Left + 2;
                if (shrinkPushee) pushee.Width -= shift;
                pushee.Left += shift;
            }            
        }

        private void RightSanitizeControlsToParent()
        {
            // Each of these controls is passed with its container and a margin of 16.
            RightSanitizeControlsToParent(this.movePlaneByUpDownControl, this.planePositionPanel, 16);
            RightSanitizeControlsToParent(this.rotateAroundXUpDownControl, this.planePositionPanel, 16);
            RightSanitizeControlsToParent(this.rotateAroundZUpDownControl, this.planePositionPanel, 16);
            RightSanitizeControlsToParent(this.clipSectionThicknessBox, this.clippingGroupBox, 16);
        }
    }
}
