/*
 * Event handlers for a 3D viewer's drillhole-planning panel: reference-plane grid display, collar
 * and target point entry, azimuth and dip changes, clipping options, and saving the planned hole
 * to a drillhole project. Most handlers return early while m_internalCheckboxChecking,
 * m_internalUpDownControlsEditing or m_internalSelectedPointsEditing is set, so that control
 * changes made by code do not re-run them. Coordinate boxes store their value on Enter and compare
 * it on Leave, and push edits to the reference plane only when the parsed value differs.
 * Render-setting changes all follow one order: dispose the cached m_renderSettings, fetch fresh
 * settings from the view, change one field, and write them back. Saving fills the view's INI, runs
 * a new-drillhole command, reads back an error flag, and resets its flags in finally blocks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.Engine.Core.SWIG;
using Ixritra.Engine.Map;
using Ixritra.Engine.Map.SWIG;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desk;

namespace Ixritra.DDDViewer
{
    public partial class Digitizer : TranslateUserControl, I3DViewInteracter
    {
        /// <summary>
        /// Spacing of the reference-plane grid squares; its ValueChanged handler copies the value
        /// to the plane's SquareSize, but only while the plane exists and is on.
        /// </summary>
        private NumericUpDownControl gridLinesSpacingUpDownControl;

        private void gridVisibilityBox_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped when the checkbox was ticked by code, so that loading state into the panel
            // does not redraw the view or rewrite the render settings.
            if (!m_internalCheckboxChecking)
            {
                UpdateGridSpacingControls();

                // The live plane is only touched when it exists and is on, but the render settings
                // below are written either way, so the choice is kept while the plane is off.
                if (m_referencePlane != null && m_referencePlane.IsOn)
                {
                    m_referencePlane.SquaresVisibility = this.gridVisibilityBox.Checked;
                }
                
                // In voxel mode no immediate redraw is requested here.
                if (!m_voxelMode)
                {
                    m_view.RedrawNow();
                }

                // The cached settings object is disposed before it is replaced, and fresh settings
                // are fetched rather than the old object edited, so the write-back carries what
                // the view holds now with only the grid-lines field changed.
                if (m_renderSettings != null)
                {
                    m_renderSettings.Dispose();
                }
                m_renderSettings = m_view.GetRenderSettings();
                m_renderSettings.ReferencePlaneGridLinesVisible = this.gridVisibilityBox.Checked;
                m_view.SetRenderSettings(m_renderSettings);
            }
        }

        private void gridLinesSpacingUpDownControl_ValueChanged(object sender, EventArgs e)
        {
            // The up-down value is a decimal and is converted to double for the plane, so 25.5 in
            // the control becomes SquareSize 25.5.
            if (!m_internalUpDownControlsEditing && m_referencePlane != null && m_referencePlane.IsOn)
            {
                // Set the scale on the reference plane
                double dValue = (double)this.gridLinesSpacingUpDownControl.Value;
                m_referencePlane.SquareSize = dValue;
            }
        }

        private void clearButton_Click(object sender, EventArgs e)
        {
            // Clears the planned drillhole, ends any point-selection mode, and redraws;
            // m_referencePlane must already be set here, as it is dereferenced without a check.
            ClearDH();
            m_referencePlane.Mode = ReferencePlane.ReferencePlaneMode.None;
            m_view.RedrawNow();
            m_view.UpdateCursor();
            // Focus goes back to the view so that the next mouse or key input reaches it.
            m_view.Focus();
        }

        /// <summary>
        /// Toggles collar-point picking: if picking is already active for the collar, a second
        /// press ends it; otherwise picking starts and the button gets its pressed look.
        /// </summary>
        private void selectCollarPointButton_Click(object sender, EventArgs e)
        {
            // We want to initialize the point boxes to their current text so that the do not get saved in their state before we
            // change to point selection mode (and then change the background color)
            InitializeDHPointSelectionButtons();

            if (m_referencePlane.Mode == ReferencePlane.ReferencePlaneMode.SelectingPoint && m_selectingCollarPoint)
            {
                m_referencePlane.Mode = ReferencePlane.ReferencePlaneMode.None;
            }
            else
            {
                m_referencePlane.Mode = ReferencePlane.ReferencePlaneMode.SelectingPoint;
                selectCollarPointButton.FlatStyle = FlatStyle.Flat;
                selectCollarPointButton.BackColor = SystemColors.ControlLight;
                selectCollarPointButton.Image = Ixritra.DDDViewer.Properties.Resources.select_collar_point_depressed;
            }
            // Set in both branches, so after toggling off the flag still points at the collar
            // until the target button is pressed.
            m_selectingCollarPoint = true;
            // The cursor is refreshed to match the new mode, and focus moves to the view so the
            // next click picks a point there.
            m_view.UpdateCursor();
            m_view.Focus();
        }

        /// <summary>
        /// Toggles target-point picking in the same way as the collar button, with the collar flag
        /// cleared instead of set.
        /// </summary>
        private void selectTargetPointButton_Click(object sender, EventArgs e)
        {
            // We want to initialize the point boxes to their current text so that the do not get saved in their state before we
            // change to point selection mode (and then change the background color)
            InitializeDHPointSelectionButtons();

            // Because the test needs !m_selectingCollarPoint, pressing this button while the
            // collar is being picked switches picking to the target instead of ending it.
            if (m_referencePlane.Mode == ReferencePlane.ReferencePlaneMode.SelectingPoint && !m_selectingCollarPoint)
            {
                m_referencePlane.Mode = ReferencePlane.ReferencePlaneMode.None;
            }
            else
            {
                m_referencePlane.Mode = ReferencePlane.ReferencePlaneMode.SelectingPoint;
                selectTargetPointButton.FlatStyle = FlatStyle.Flat;
                selectTargetPointButton.BackColor = SystemColors.ControlLight;
                selectTargetPointButton.Image = Ixritra.DDDViewer.Properties.Resources.select_target_point_depressed;
            }
            m_selectingCollarPoint = false;
            m_view.UpdateCursor();
            m_view.Focus();
        }

        /// <summary>
        /// Each coordinate box follows the same Enter pattern: bold font marks the active field,
        /// the current value is kept as the baseline for the Leave comparison, and the
        /// planning-field focus flag is raised.
        /// </summary>
        private void collarXBox_Enter(object sender, EventArgs e)
        {
            this.collarXBox.Font = new Font(_n("Tahoma"), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

            // Baseline used by collarXBox_Leave to tell a real edit from simply tabbing through
            // the field, and to restore the box when its text fails to parse.
            m_oldCollarXValue = collarXBox.Value;
            m_isDHPlanningFieldFocused = true;
        }

        private void collarYBox_Enter(object sender, EventArgs e)
        {
            this.collarYBox.Font = new Font(_n("Tahoma"), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

            m_oldCollarYValue = collarYBox.Value;
            m_isDHPlanningFieldFocused = true;
        }

        private void collarZBox_Enter(object sender, EventArgs e)
        {
            this.collarZBox.Font = new Font(_n("Tahoma"), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

            m_oldCollarZValue = collarZBox.Value;
            m_isDHPlanningFieldFocused = true;
        }

        private void targetXBox_Enter(object sender, EventArgs e)
        {
            this.targetXBox.Font = new Font(_n("Tahoma"), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

            m_oldTargetXValue = targetXBox.Value;
            m_isDHPlanningFieldFocused = true;
        }

        private void targetYBox_Enter(object sender, EventArgs e)
        {
            this.targetYBox.Font = new Font(_n("Tahoma"), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

            m_oldTargetYValue = targetYBox.Value;
            m_isDHPlanningFieldFocused = true;
        }

        private void targetZBox_Enter(object sender, EventArgs e)
        {
            this.targetZBox.Font = new Font(_n("Tahoma"), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

            m_oldTargetZValue = targetZBox.Value;
            m_isDHPlanningFieldFocused = true;
        }

        /// <summary>
        /// Non-coordinate fields only raise the focus flag; they keep no baseline because their
        /// Leave handlers do not compare values.
        /// </summary>
        private void nameBox_Enter(object sender, EventArgs e)
        {
            m_isDHPlanningFieldFocused = true;
        }

        private void descriptionBox_Enter(object sender, EventArgs e)
        {
            m_isDHPlanningFieldFocused = true;
        }

        private void collarZFromGridBox_Enter(object sender, EventArgs e)
        {
            m_isDHPlanningFieldFocused = true;
        }

        private void extendByBox_Enter(object sender, EventArgs e)
        {
            m_isDHPlanningFieldFocused = true;
        }

        private void clipSectionThicknessBox_Enter(object sender, EventArgs e)
        {
            m_isDHPlanningFieldFocused = true;
        }

        /// <summary>
        /// Each coordinate box follows the same Leave pattern: refresh the point boxes, then parse
        /// the text, revert if it fails, or push it to the reference plane if it changed.
        /// </summary>
        private void collarXBox_Leave(object sender, EventArgs e)
        {
            // Called before the internal-editing check, so it runs even when this Leave was caused
            // by code setting a value.
            InitializeDHPointBoxes();

            // While code is setting the box, the value is neither re-parsed nor pushed to the
            // plane.
            if (!m_internalSelectedPointsEditing)
            {
                double dNewValue;
                // The raw text is parsed again here: "abc" fails and the box is reset to the
                // baseline; "1200.5" against a baseline of 1200 succeeds and is pushed.
                bool bSuccessfulParse = double.TryParse(this.collarXBox.strCurrentValue(), out dNewValue);
                if (!bSuccessfulParse)
                {
                    // NOTE: The FormattedTextBox that we use does not seem to call the FormattedInput.Format handler 
                    // when it fails the parse, we need to manually change the value back to its previous value
                    m_internalSelectedPointsEditing = true;
                    this.collarXBox.SetCurrentValue(m_oldCollarXValue);
                    m_internalSelectedPointsEditing = false;
                }
                else if (dNewValue != m_oldCollarXValue) // there has been a change since Enter()
                {
                    // The edited points go to the reference plane first; then the baseline moves
                    // to the new value, so leaving the field again without editing does nothing.
                    SetDHPointsOnReferencePlane();
                    m_oldCollarXValue = dNewValue;
                }
            }
            // Cleared on every path, including a failed parse and a code-driven Leave.
            m_isDHPlanningFieldFocused = false;
        }

        private void collarYBox_Leave(object sender, EventArgs e)
        {
            InitializeDHPointBoxes();

            if (!m_internalSelectedPointsEditing)
            {
                double dNewValue;
                bool bSuccessfulParse = double.TryParse(this.collarYBox.strCurrentValue(), out dNewValue);
                if (!bSuccessfulParse)
                {
                    // NOTE: The FormattedTextBox that we use does not seem to call the FormattedInput.Format handler 
                    // when it fails the parse, we need to manually change the value back to its previous value
                    m_internalSelectedPointsEditing = true;
                    this.collarYBox.SetCurrentValue(m_oldCollarYValue);
                    m_internalSelectedPointsEditing = false;
                }
                else if (dNewValue != m_oldCollarYValue) // there has been a change since Enter()
                {
                    SetDHPointsOnReferencePlane();
                    m_oldCollarYValue = dNewValue;
                }
            }
            m_isDHPlanningFieldFocused = false;
        }

        private void collarZBox_Leave(object sender, EventArgs e)
        {
            InitializeDHPointBoxes();

            if (!m_internalSelectedPointsEditing)
            {
                double dNewValue;
                bool bSuccessfulParse = double.TryParse(this.collarZBox.strCurrentValue(), out dNewValue);
                if (!bSuccessfulParse)
                {
                    // NOTE: The FormattedTextBox that we use does not seem to call the FormattedInput.Format handler 
                    // when it fails the parse, we need to manually change the value back to its previous value
                    m_internalSelectedPointsEditing = true;
                    this.collarZBox.SetCurrentValue(m_oldCollarZValue);
                    m_internalSelectedPointsEditing = false;
                }
                else if (dNewValue != m_oldCollarZValue) // there has been a change since Enter()
                {
                    // A manually entered collar Z is also stored in m_lastCollarZ, which is put
                    // back into this box when the "collar Z from grid" option is switched off.
                    m_lastCollarZ = dNewValue;
                    SetDHPointsOnReferencePlane();
                    m_oldCollarZValue = dNewValue;
                }
            }
            m_isDHPlanningFieldFocused = false;
        }

        private void targetXBox_Leave(object sender, EventArgs e)
        {
            InitializeDHPointBoxes();

            if (!m_internalSelectedPointsEditing)
            {
                double dNewValue;
                bool bSuccessfulParse = double.TryParse(this.targetXBox.strCurrentValue(), out dNewValue);
                if (!bSuccessfulParse)
                {
                    // NOTE: The FormattedTextBox that we use does not seem to call the FormattedInput.Format handler 
                    // when it fails the parse, we need to manually change the value back to its previous value
                    m_internalSelectedPointsEditing = true;
                    this.targetXBox.SetCurrentValue(m_oldTargetXValue);
                    m_internalSelectedPointsEditing = false;
                }
                else if (dNewValue != m_oldTargetXValue) // there has been a change since Enter()
                {
                    SetDHPointsOnReferencePlane();
                    m_oldTargetXValue = dNewValue;
                }
            }
            m_isDHPlanningFieldFocused = false;
        }

        private void targetYBox_Leave(object sender, EventArgs e)
        {
            InitializeDHPointBoxes();

            if (!m_internalSelectedPointsEditing)
            {
                double dNewValue;
                bool bSuccessfulParse = double.TryParse(this.targetYBox.strCurrentValue(), out dNewValue);
                if (!bSuccessfulParse)
                {
                    // NOTE: The FormattedTextBox that we use does not seem to call the FormattedInput.Format handler 
                    // when it fails the parse, we need to manually change the value back to its previous value
                    m_internalSelectedPointsEditing = true;
                    this.targetYBox.SetCurrentValue(m_oldTargetYValue);
                    m_internalSelectedPointsEditing = false;
                }
                else if (dNewValue != m_oldTargetYValue) // there has been a change since Enter()
                {
                    SetDHPointsOnReferencePlane();
                    m_oldTargetYValue = dNewValue;
                }
            }
            m_isDHPlanningFieldFocused = false;
        }

        private void targetZBox_Leave(object sender, EventArgs e)
        {
            InitializeDHPointBoxes();

            if (!m_internalSelectedPointsEditing)
            {
                double dNewValue;
                bool bSuccessfulParse = double.TryParse(this.targetZBox.strCurrentValue(), out dNewValue);
                if (!bSuccessfulParse)
                {
                    // NOTE: The FormattedTextBox that we use does not seem to call the FormattedInput.Format handler 
                    // when it fails the parse, we need to manually change the value back to its previous value
                    m_internalSelectedPointsEditing = true;
                    this.targetZBox.SetCurrentValue(m_oldTargetZValue);
                    m_internalSelectedPointsEditing = false;
                }
                else if (dNewValue != m_oldTargetZValue) // there has been a change since Enter()
                {
                    SetDHPointsOnReferencePlane();
                    m_oldTargetZValue = dNewValue;
                }
            }
            m_isDHPlanningFieldFocused = false;
        }

        private void nameBox_Leave(object sender, EventArgs e)
        {
            // The focus flag is cleared before the disposed check, so it is reset even while the
            // control is being torn down.
            m_isDHPlanningFieldFocused = false;
            // Render settings are not fetched from the view once the control is disposed.
            if (!m_bDisposed)
            {
                if (m_renderSettings != null)
                {
                    m_renderSettings.Dispose();
                }
                m_renderSettings = m_view.GetRenderSettings();
                // The hole name is stored in the render settings, replacing the previous value,
                // each time the field loses focus, whether or not it was edited.
                m_renderSettings.ReferencePlaneDHName = this.nameBox.CurrentValue();
                m_view.SetRenderSettings(m_renderSettings);
            }
        }

        private void descriptionBox_Leave(object sender, EventArgs e)
        {
            m_isDHPlanningFieldFocused = false; 
            if (!m_bDisposed)
            {
                if (m_renderSettings != null)
                {
                    m_renderSettings.Dispose();
                }
                m_renderSettings = m_view.GetRenderSettings();
                // Same fetch, change, write-back cycle as the name box, carrying the description.
                m_renderSettings.ReferencePlaneDHDescription = this.descriptionBox.CurrentValue();
                m_view.SetRenderSettings(m_renderSettings);
            }
        }

        private void collarZFromGridBox_Leave(object sender, EventArgs e)
        {
            m_isDHPlanningFieldFocused = false;
        }
        /// <summary>
        /// Pressing Enter in a coordinate box only moves focus to the view; losing focus fires the
        /// box's Leave handler, which is where the typed value is committed.
        /// </summary>
        private void collarXBox_EnterKeyPressed(object sender, EventArgs e)
        {
            m_view.Focus();
        }

        private void collarYBox_EnterKeyPressed(object sender, EventArgs e)
        {
            m_view.Focus();
        }

        private void collarZBox_EnterKeyPressed(object sender, EventArgs e)
        {
            m_view.Focus();
        }

        private void targetXBox_EnterKeyPressed(object sender, EventArgs e)
        {
            m_view.Focus();
        }

        private void targetYBox_EnterKeyPressed(object sender, EventArgs e)
        {
            m_view.Focus();
        }

        private void targetZBox_EnterKeyPressed(object sender, EventArgs e)
        {
            m_view.Focus();
        }

        private void extendByBox_EnterKeyPressed(object sender, EventArgs e)
        {
            // For the extend-by and clip-thickness boxes, Enter also just hands focus to the view
            // so their own leave or validation logic runs.
            m_view.Focus();
        }

        private void clipSectionThicknessBox_EnterKeyPressed(object sender, EventArgs e)
        {
            m_view.Focus();
        }

        /// <summary>
        /// A new azimuth recomputes the target point from the collar point, azimuth, dip and
        /// planned length, then redraws.
        /// </summary>
        private void collarAzimuthUpDownControl_ValueChanged(object sender, System.EventArgs e)
        {
            // Skipped while code is setting the up-down controls, and while the view or its inner
            // 3D view is not yet available.
            if (!m_internalUpDownControlsEditing && m_view != null && m_view.DDDView != null)
            {
                UpdateDHTargetPointFromDHCollarPointAzimuthDipPlannedLength();
                m_view.RedrawNow();
            }
        }

        private void collarDipUpDownControl_ValueChanged(object sender, System.EventArgs e)
        {
            // Dip changes take the same path as azimuth changes, so the target follows either
            // control.
            if (!m_internalUpDownControlsEditing && m_view != null && m_view.DDDView != null)
            {
                UpdateDHTargetPointFromDHCollarPointAzimuthDipPlannedLength();
                m_view.RedrawNow();
            }
        }

        /// <summary>
        /// Switches collar Z between a grid file and manual entry: exactly one of the two inputs is
        /// enabled at a time.
        /// </summary>
        private void collarZFromGridCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!m_internalCheckboxChecking)
            {
                // The file filter is reset to all files each time the option changes.
                this.collarZFromGridBox.Filters = new GX.Controls.Helpers.FileFilters[] { GX.Controls.Helpers.FileFilters.AllFiles };
                this.collarZFromGridBox.Enabled = this.collarZFromGridCheckBox.Checked;
                this.collarZBox.Enabled = !this.collarZFromGridCheckBox.Checked;

                // When going back to manual entry, the last manually entered Z is restored, with
                // the internal flag raised so the box's own handlers ignore the change.
                if (!this.collarZFromGridCheckBox.Checked)
                {
                    m_internalSelectedPointsEditing = true;
                    this.collarZBox.SetCurrentValue(m_lastCollarZ);
                    m_internalSelectedPointsEditing = false;
                }

                // The points are pushed in both directions so the collar takes its Z from the
                // newly chosen source.
                SetDHPointsOnReferencePlane();
            }
        }

        /// <summary>
        /// Turns reference-plane clipping on or off and enables the clip-mode options to match.
        /// </summary>
        private void clippingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_internalCheckboxChecking)
            {
                this.clipFromFrontRadioButton.Enabled = this.clippingCheckBox.Checked;
                this.clipFromBackRadioButton.Enabled = this.clippingCheckBox.Checked;
                this.clipSectionRadioButton.Enabled = this.clippingCheckBox.Checked;
                // The thickness box is only enabled when clipping is on and section clipping is
                // chosen; for example clipping on with "from front" leaves it disabled.
                this.clipSectionThicknessBox.Enabled = this.clippingCheckBox.Checked && clipSectionRadioButton.Checked;

                // Reference-plane clipping and the tools' spatial clipping are switched in
                // opposite directions: turning this clip on disables spatial clipping, and turning
                // it off re-enables it.
                if (this.clippingCheckBox.Checked)
                {
                    m_view.ToolsControl.DisableSpatialClipping();
                }
                else
                {
                    m_view.ToolsControl.EnableSpatialClipping();
                }

                if (m_referencePlane != null && m_referencePlane.IsOn)
                {
                    m_referencePlane.Clip = this.clippingCheckBox.Checked;
                    m_view.RedrawNow();
                }

                // The clip flag goes into the render settings even when the plane is off, so the
                // choice is kept for later.
                if (m_renderSettings != null)
                {
                    m_renderSettings.Dispose();
                }
                m_renderSettings = m_view.GetRenderSettings();
                m_renderSettings.ReferencePlaneClip = clippingCheckBox.Checked;
                m_view.SetRenderSettings(m_renderSettings);
            }
        }

        /// <summary>
        /// CheckedChanged fires for the radio button that loses its check as well as the one that
        /// gains it, so the Checked test lets only the newly chosen mode act.
        /// </summary>
        private void clipFromFrontRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!m_internalCheckboxChecking && (m_referencePlane != null && m_referencePlane.IsOn) && clipFromFrontRadioButton.Checked)
            {
                m_referencePlane.ClipType = ReferencePlane.ReferencePlaneClipType.Front;
                this.clipSectionThicknessBox.Enabled = false;
                m_view.RedrawNow();

                if (m_renderSettings != null)
                {
                    m_renderSettings.Dispose();
                }
                m_renderSettings = m_view.GetRenderSettings();
                // The render settings hold the clip type as an int, so the enum value is cast.
                m_renderSettings.ReferencePlaneClipType = (int)ReferencePlane.ReferencePlaneClipType.Front;
                m_view.SetRenderSettings(m_renderSettings);
            }
        }

        /// <summary>
        /// Selects back clipping in the same way as front clipping, disabling the thickness box.
        /// </summary>
        private void clipFromBackRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if ((m_referencePlane != null && m_referencePlane.IsOn) && clipFromBackRadioButton.Checked)
            {
                m_referencePlane.ClipType = ReferencePlane.ReferencePlaneClipType.Back;
                this.clipSectionThicknessBox.Enabled = false;
                m_view.RedrawNow();

                if (m_renderSettings != null)
                {
                    m_renderSettings.Dispose();
                }
                m_renderSettings = m_view.GetRenderSettings();
                m_renderSettings.ReferencePlaneClipType = (int)ReferencePlane.ReferencePlaneClipType.Back;
                m_view.SetRenderSettings(m_renderSettings);
            }
        }

        /// <summary>
        /// Selecting section clipping is the only mode that enables the thickness box.
        /// </summary>
        private void clipSectionRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_internalCheckboxChecking && (m_referencePlane != null && m_referencePlane.IsOn) && clipSectionRadioButton.Checked)
            {
                m_referencePlane.ClipType = ReferencePlane.ReferencePlaneClipType.Section;
                this.clipSectionThicknessBox.Enabled = true;
                // The current thickness is cached in m_lastClipSectionThicknessValue when section
                // mode is chosen.
                m_lastClipSectionThicknessValue = this.clipSectionThicknessBox.CurrentValue();
                m_view.RedrawNow();

                if (m_renderSettings != null)
                {
                    m_renderSettings.Dispose();
                }
                m_renderSettings = m_view.GetRenderSettings();
                m_renderSettings.ReferencePlaneClipType = (int)ReferencePlane.ReferencePlaneClipType.Section;
                m_view.SetRenderSettings(m_renderSettings);
            }
        }

        /// <summary>
        /// A new grid file path recomputes the points, so collar Z is re-derived from the new grid;
        /// changes made by code are ignored.
        /// </summary>
        private void collarZFromGridBox_FileTextChanged(object sender, EventArgs e)
        {
            if (!m_internalSelectedPointsEditing)
            {
                SetDHPointsOnReferencePlane();
            }
        }

        /// <summary>
        /// Saves the hole through the view's INI: flags and hole parameters are written, the
        /// new-drillhole command is run, its error flag is read back, and on success the hole is
        /// plotted. The inner finally resets the flags, and the outer finally restores the command
        /// environment even if an exception is thrown.
        /// </summary>
        private void SaveDrillholeToProject(Point3d collarPoint, double azimuth, double dip, double plannedLength)
        {
            // Get the INI that we passed into the drill hole viewer
            SWIGTYPE_p_H_INI hIni = m_view.GP.hGethINI_GP();

            // The outer try exists only so that the command environment set next is always reset
            // to NONE in its finally.
            try
            {
                // Turn on the GTK environment
                m_view.GP.SetCommandEnvironment(IOBJ_GP.COMMAND_ENVIRONMENT.IXRITRA_VIEWER_GTK);

                // The wrapper is built over the INI handle taken from the view, so every value
                // written here is seen by the command run below.
                using (IINI ini = IINI.ipCreate(hIni))
                {
                    try
                    {
                        // Set these variables so that we know the 3D viewers is calling the command, and turn on the GTK environment.
                        ini.sSetLong(_n("NEWDRILLHOLE"), _n("3D_VIEWER"), 1);
                        ini.sSetLong(_n("DH3DHOLES"), _n("PLANNING_DH_3D"), 1);
                        // The error flag is preset to 0 so that a run which never writes it is
                        // read back as success.
                        ini.sSetLong(_n("NEWDRILLHOLE"), _n("3D_VIEWER_ERROR"), 0);

                        ini.sSetString(_n("NEWDRILLHOLE"), _n("NAME"), this.nameBox.CurrentValue());
                        ini.sSetString(_n("NEWDRILLHOLE"), _n("DESCRIPTION"), this.descriptionBox.CurrentValue());
                        // Collar point and azimuth/dip are given directly and the target is
                        // computed: for example collar (1000, 2000, 300), azimuth 45, dip -60 and
                        // depth 250 are passed as they are, and the command derives the target.
                        ini.sSetLong(_n("NEWDRILLHOLE"), _n("CALCULATE_COLLAR"), 0);      // 0 to indicated reading in the X,Y,Z from following vars
                        ini.sSetLong(_n("NEWDRILLHOLE"), _n("CALCULATE_DIPAZIMUTH"), 0);  // 0 to indicated reading in the X,Y,Z from following vars
                        ini.sSetLong(_n("NEWDRILLHOLE"), _n("CALCULATE_TARGET"), 1);      // 1 to indicated calculating Target from following vars
                        ini.sSetDouble(_n("NEWDRILLHOLE"), _n("COLLAR_X"), collarPoint.X);
                        ini.sSetDouble(_n("NEWDRILLHOLE"), _n("COLLAR_Y"), collarPoint.Y);
                        ini.sSetDouble(_n("NEWDRILLHOLE"), _n("COLLAR_Z"), collarPoint.Z);
                        ini.sSetDouble(_n("NEWDRILLHOLE"), _n("AZIMUTH"), azimuth);
                        ini.sSetDouble(_n("NEWDRILLHOLE"), _n("DIP"), dip);
                        ini.sSetDouble(_n("NEWDRILLHOLE"), _n("DEPTH"), plannedLength);
                        ini.sSetLong(_n("NEWDRILLHOLE"), _n("ROUNDING_DECIMALS"), m_iDHDecimalPlaces);
                        // The deviation count defaults to 0 and is only overwritten when
                        // deviations are enabled and present, so a stale count from an earlier
                        // save is not reused.
                        ini.sSetLong(_n("NEWDRILLHOLE"), _n("NUM_DEVIATIONS"), 0);
                        
                        if (this.deviationCheckBox.Checked && m_deviations.Count > 0)
                        {
                            ini.sSetLong(_n("NEWDRILLHOLE"), _n("NUM_DEVIATIONS"), m_deviations.Count);

                            // Deviation keys are numbered from 1: two deviations write
                            // DEVIATION_1_DEPTH through DEVIATION_2_DIP, three keys for each.
                            for (int i = 0; i < m_deviations.Count; ++i)
                            {
                                ini.sSetDouble(_n("NEWDRILLHOLE"), string.Format(_n("DEVIATION_{0}_DEPTH"), (i + 1).ToString()), m_deviations[i].Depth);
                                ini.sSetDouble(_n("NEWDRILLHOLE"), string.Format(_n("DEVIATION_{0}_AZIMUTH"), (i + 1).ToString()), m_deviations[i].Azimuth);
                                ini.sSetDouble(_n("NEWDRILLHOLE"), string.Format(_n("DEVIATION_{0}_DIP"), (i + 1).ToString()), m_deviations[i].Dip);
                            }
                        }
                        
                        // Tools are told the view is no longer digitizing before the command takes
                        // over.
                        m_view.ToolsControl.WasDigitizing = false;          // remind Tools that we are interacting with a drillhole

                        // Call the command
                        int p2 = 0;
                        // The command receives the same INI handle; p2 is passed by reference and
                        // not read afterwards.
                        m_view.GP.sExecuteCommand_GP(_n("[DOTNET] geogxnet.dll(Ixritra.GX.DrillHole.NewDrillHole;RunNewDrillHole)"), hIni, IntPtr.Zero, ref p2);


                        // Resume the 3D Viewer environment
                        int iError = 0;
                        // The command reports its outcome through this INI key, read back from the
                        // same wrapper.
                        ini.sGetLong(_n("NEWDRILLHOLE"), _n("3D_VIEWER_ERROR"), ref iError);

                        // Digitizing is restarted and the tools button state refreshed whatever
                        // the outcome, before any message box is shown.
                        m_view.StartDigitizing();
                        m_view.ToolsControl.UpdateDigitizerButtonCheckedState();

                        // 0 plots the saved hole and confirms it, 1 reports failure, and any other
                        // value shows no message at all.
                        if (iError == 0)
                        {
                            // Plot the drillhole
                            p2 = 0;
                            m_view.GP.sExecuteCommand_GP("[DOTNET] geogxnet.dll(Ixritra.GX.DrillHole.DrillHolePlot;Plot3DExist)", hIni, IntPtr.Zero, ref p2);
                            MessageBox.Show(string.Format(this.@_("Hole \"{0}\" was successfully saved to your drillhole project."), nameBox.CurrentValue()), this.@_("Save Drillhole"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else if (iError == 1)
                        {
                            MessageBox.Show(this.@_("Failed to save drillhole to project."), this.@_("Save Drillhole"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    finally
                    {
                        // The flags are reset even if the command throws, so later users of the
                        // same INI do not see this viewer's planning flags or deviation count.
                        ini.sSetLong(_n("NEWDRILLHOLE"), _n("3D_VIEWER"), 0);             // reset back to 0 when finished
                        ini.sSetLong(_n("DH3DHOLES"), _n("PLANNING_DH_3D"), 0);           // reset back to 0 when finished
                        ini.sSetLong(_n("NEWDRILLHOLE"), _n("3D_VIEWER_ERROR"), 0);       // reset back to 0 when finished
                        ini.sSetLong(_n("NEWDRILLHOLE"), _n("NUM_DEVIATIONS"), 0);        // reset back to 0 when finished
                        // The INI object is explicitly destroyed in addition to the using block
                        // that disposes the wrapper.
                        ini.Destroy();
                    }
                }
            }
            finally
            {
                // Suspend GTK environment
                m_view.GP.SetCommandEnvironment(IOBJ_GP.COMMAND_ENVIRONMENT.NONE);
            }
        }
        
        /// <summary>
        /// Returns true only for a non-empty name whose first character is a letter, digit, '-' or
        /// '_' and whose remaining characters are letters, digits, '.', '-' or '_'. For example
        /// "DH-01.a" passes, ".DH" fails on its first character, and "DH 01" fails on the space.
        /// Char.IsLetterOrDigit also accepts non-Latin letters and digits.
        /// </summary>
        private bool bIsValidDrillholeName(string name)
        {
            bool bValid = false;
            if (!string.IsNullOrEmpty(name))
            {
                // Alphanumeric or starting with a "-" or "_" is valid
                if (Char.IsLetterOrDigit(name[0]) || name[0] == '-' || name[0] == '_')
                {
                    bValid = true;
                    // Any subsequent character must be alphanumeric or one of "." or "-" or "_"
                    if (name.Length > 1)
                    {
                        for (int i = 1; i < name.Length; i++)
                        {
                            // The first failing character ends the scan and leaves the result
                            // false.
                            if (!Char.IsLetterOrDigit(name[i]) && name[i] != '.' && name[i] != '-' && name[i] != '_')
                            {
                                bValid = false;
                                break;
                            }
                        }
                    }
                }
            }

            return bValid;
        }

        /// <summary>
        /// Checks in order: name present, name valid, both points valid; each failure shows its own
        /// message and nothing is saved.
        /// </summary>
        private void saveDrillholeButton_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(nameBox.CurrentValue()))
            {
                if (bIsValidDrillholeName(nameBox.CurrentValue()))
                {
                    Point3d collarPoint, targetPoint;
                    // Collar and target are read from the current point boxes; either one may
                    // still be unset, which bIsPointValid catches.
                    GetDHPoints(out collarPoint, out targetPoint);

                    if (bIsPointValid(collarPoint) && bIsPointValid(targetPoint))
                    {
                        // A deviation cell still being edited is cancelled, so its uncommitted
                        // text is discarded rather than saved.
                        if (deviationTable.IsCurrentCellInEditMode)
                        {
                            deviationTable.CancelEdit();
                        }

                        double azimuth = (double)collarAzimuthUpDownControl.Value;
                        double dip = (double)collarDipUpDownControl.Value;
                        // The planned length is computed from the two points rather than read from
                        // a control, so it matches the drawn hole.
                        double plannedLength = GetCurrentPlannedLength(collarPoint, targetPoint);
                        
                        SaveDrillholeToProject(collarPoint, azimuth, dip, plannedLength);
                    }
                    else
                    {
                        MessageBox.Show(this.@_("There is no drillhole defined."), this.@_("Save Drillhole"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    MessageBox.Show(string.Format(this.@_("\"{0}\" is an invalid name.\n\nThe hole name cannot contain spaces or tab characters, and cannot begin with a period."), this.nameBox.CurrentValue()), this.@_("Save Drillhole"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                MessageBox.Show(this.@_("You must specify a Name for your new drillhole."), this.@_("Save Drillhole"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
