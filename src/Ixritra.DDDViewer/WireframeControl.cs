/*
 * Drives wireframing in a 3D view from a docked panel. It binds to a DDDViewControl, starts
 * wireframing on a string file, fills the feature list from that file and replays the saved
 * history. Each UI edit changes the local m_settings copy and pushes the whole copy to the view
 * through SetWireFrameSettings. UpdateControls then reads the settings back and rebuilds the
 * toolbar, the option groups and the fields, so the view's settings always win over what the panel
 * showed. Picks in the 3D view arrive through SelectOn3DView and keys through ProcessCmdKey.
 * Saving runs a dialog loop, then merges the wireframe into a surface file and displays it, while
 * error paths and Dispose detach from the view through DisposeUnmanaged.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Ixritra.Core;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.DDDViewer
{
    /// <summary>
    /// By implementing I3DViewInteracter, the control lets the 3D view ask whether clicks should be
    /// routed here and which cursor to show. SelectOn3DViewChanged tells the view when that answer
    /// may have changed.
    /// </summary>
    [Translation("core", "GX/3DViewer")]
    public class WireframeControl : TranslateUserControl, I3DViewInteracter
    {
        /// <summary>
        /// Local copy of the view's wireframe settings. Each UpdateControls replaces it completely,
        /// so an edit made to it must be pushed with SetWireFrameSettings before the next refresh,
        /// or it is lost.
        /// </summary>
        private WireFrameSettings m_settings;
        /// <summary>
        /// The view this control drives. It is set when wireframing starts and cleared by
        /// DisposeUnmanaged. Most members dereference it without a check, so they depend on a
        /// session that has started and not yet ended.
        /// </summary>
        private DDDViewControl m_view;
        /// <summary>
        /// Set only after StartWireFraming and SetCurrentWireFramingFeature have returned, so it
        /// keeps its old value if either of them throws. The save code reads the path from
        /// stringFileBox.Text instead.
        /// </summary>
        public string FileName { get; private set; }

        // Implementation of I3DViewInteracter interface
        public bool IsSelectOn3DViewActive { get { return m_settings.Mode != WireFrameSettings.WireFrameMode.Disabled; } }
        /// <summary>
        /// Clicks routed to this control use the plain arrow cursor in every mode.
        /// </summary>
        public Cursor SelectOn3DViewCursor { get { return Cursors.Arrow; } }
        /// <summary>
        /// Raised with null EventArgs after every successful UpdateControls, not only when
        /// IsSelectOn3DViewActive actually changes, so listeners can see the same answer many times
        /// in a row.
        /// </summary>
        public event EventHandler SelectOn3DViewChanged;

        public WireframeControl()
        {
            // Designer setup must run first so that the edge splitting box exists before its items
            // are replaced below.
            InitializeComponent();

            // The two entries are added in index order: 0 maps to AverageLength and 1 to
            // OpposingInterpretation in both UpdateWireFrameOptionsControls and
            // UpdatePolygonEdgeSplittingMethodFromControl. Reordering them here would swap the
            // meaning of the two choices.
            polygonEdgeSplittingMethodBox.Items.Clear();
            polygonEdgeSplittingMethodBox.AddItem(_("Average length"));
            polygonEdgeSplittingMethodBox.AddItem(_("Opposing interpretation"));
        }

        /// <summary>
        /// This binds the control to a view and opens the string file. It returns false, after
        /// showing the error and ending wireframing, if any step throws.
        /// </summary>
        public bool StartWireframingAndReturnTrueIfSuccessful(DDDViewControl view, string stringFile, string featureName)
        {
            try
            {
                // m_view is assigned before any other step because StartWireFraming, the feature
                // call, PlayWireframeHistory and UpdateControls all reach the view through it.
                m_view = view;
                // The view calls this back so the panel refreshes after changes made in the 3D
                // view.
                m_view.UpdateWireframeControl = UpdateControls;

                // A .gdb extension is compared without regard to case. Only the label changes; the
                // path is used the same way below.
                if (!String.IsNullOrEmpty(stringFile) && String.Compare(Path.GetExtension(stringFile), _n(".gdb"), true) == 0)
                {
                    stringFileBoxLabel.Text = _n("Geodatabase:");
                }
                // The read-only box keeps the path for later. The save code reads
                // stringFileBox.Text to decide between the plain surface dialog and the
                // geodatabase dialog, and to build its messages.
                stringFileBox.SetValue(stringFile);

                // Wireframing must start before a feature is chosen or the saved history is
                // replayed.
                StartWireFraming(stringFile);
                SetCurrentWireFramingFeature(featureName);

                // The list is cleared so that calling this method again on the same control
                // rebuilds the feature names instead of appending duplicates.
                comboBoxControlFeatures.Items.Clear();

                FileName = stringFile;

                // The string file is opened again here only to read its units and feature names.
                // Both using blocks release the file and the coordinate system even when a later
                // step in this block throws.
                using (IGeoString gs = GeoString.OpenRead(stringFile))
                {
                    using (ICoordinateSystem cs = gs.GetCoordinateSystem())
                    {
                        // The units label beside the fall-off field shows the coordinate system's
                        // abbreviated unit name, for example a label reading "m" next to a
                        // fall-off of 2.50.
                        labelFalloffUnits.Text = cs.AbbreviatedUnitName;
                    }

                    // Each name is added as both the display name and the value, so SetName below
                    // and strGetValue in the selection handler work with the same text.
                    List<string> featureNames = gs.GetFeatureNames();
                    foreach (string name in featureNames)
                    {
                        comboBoxControlFeatures.AddItem(name, name);
                    }

                    // The drop-down width is recalculated only when there is at least one feature.
                    // An empty file leaves the list empty and the width unchanged.
                    if (comboBoxControlFeatures.Items.Count > 0)
                        this.comboBoxControlFeatures.UpdateDropDownWidth();
                    // The feature passed in is selected after the list is filled, so the selection
                    // can find it.
                    comboBoxControlFeatures.SetName(featureName);
                }

                // The recorded history is replayed after the feature is set, which restores
                // earlier work for that feature.
                PlayWireframeHistory();

                // The final refresh loads whatever settings the replayed history left in the view
                // and raises SelectOn3DViewChanged, so the host learns whether clicks should now
                // be routed here.
                UpdateControls();
            }
            catch (Exception ex)
            {
                ExceptionMethods.DisplayMessageException(Handle, _("Creating wireframe control"), _("Wireframe settings"), ex);
                // After a failure the view is told to end wireframing and the callback is removed.
                DisposeUnmanaged();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the whole panel from the view. The order matters. UpdateModeControls reads
        /// m_settings.Mode, so the settings are reloaded first. The field setters below fire the
        /// CheckedChanged and ValueChanged handlers, and the guards in those handlers compare
        /// against the freshly loaded m_settings, so they do not send the same values back to the
        /// view.
        /// </summary>
        private void UpdateControls()
        {
            try
            {
                // m_settings is reloaded from the view on every refresh. The handlers below change
                // this copy and push the whole copy back through SetWireFrameSettings.
                m_settings = GetWireFrameSettings();

                UpdateModeControls();
                UpdateRenderOptionsControls(m_settings.Render);
                UpdateWireFrameOptionsControls(m_settings.WireFrame);
                UpdateEndsOptionsControls(m_settings.Ends);
                // Capabilities are read straight from the view rather than from m_settings, so
                // they are refreshed on their own, after the option groups.
                UpdateCapabilityControls();
                // Listeners are notified after each refresh because IsSelectOn3DViewActive depends
                // on the mode that was just reloaded.
                OnSelectOn3DViewChanged();
            }
            catch (Exception ex)
            {
                ExceptionMethods.DisplayMessageException(Handle, _("Updating wireframe controls"), _("Wireframe controls"), ex);
                // A failed refresh also detaches the control from the view.
                DisposeUnmanaged();
            }
        }

        /// <summary>
        /// Copies the render options into the appearance controls. Setting Checked fires each radio
        /// handler, but ChangeRenderMode sends nothing when the mode already matches m_settings.
        /// </summary>
        private void UpdateRenderOptionsControls(WireFrameSettings.WireFrameRenderOptions options)
        {
            // This is the inverse of the percent conversion: 0.4 shows as 40. A Transparency of
            // exactly -1e32 is shown as 100.
            transparencyControl.Transparency = (options.Transparency == -1e32 ? 100 : (int)Math.Round(options.Transparency * 100));
            // Exactly one of the three buttons ends up checked for the three known modes. A mode
            // value outside those three leaves all of them unchecked.
            radioButtonEdges.Checked = (options.Mode == WireFrameSettings.RenderMode.Edges);
            radioButtonSmooth.Checked = (options.Mode == WireFrameSettings.RenderMode.Smooth);
            radioButtonFill.Checked = (options.Mode == WireFrameSettings.RenderMode.Fill);
            colourControl.SetColor(options.Colour);
        }

        /// <summary>
        /// Enables each toolbar button from the view's command capabilities. Add Ends is the
        /// exception: it follows whether the current wireframe is a polygon, not a capability flag.
        /// </summary>
        private void UpdateCapabilityControls()
        {
            var caps = WireframeUtilities.GetWireFrameCommandCapabilities(m_view.DDDView);

            toolStripButtonCreateSurface.Enabled = caps.CanSave;
            toolStripButtonClear.Enabled = caps.CanClearAll;
            toolStripButtonAdd.Enabled = caps.CanAdd;
            toolStripButtonRedo.Enabled = caps.CanRedo;
            toolStripButtonUndo.Enabled = caps.CanUndo;
            toolStripButtonAddEnds.Enabled = IsWireFramePolygon();
            toolStripButtonDelete.Enabled = caps.CanDelete;
        }

        private void UpdateModeControls()
        {
            // All three mode buttons are cleared first, so the switch only has to check the one
            // that matches. Disabled, and any mode not listed, falls to default and leaves none of
            // them checked.
            toolStripButtonWireframe.Checked = false;
            toolStripButtonAddEnds.Checked = false;
            toolStripButtonSelect.Checked = false;
            // The Ends group is moved up to where the Wireframe group sits, so only one of the two
            // fills that slot. The Appearance group is then stacked below whichever one is
            // visible.
            groupBoxEnds.Top = groupBoxWireframe.Top;

            // Select mode changes only its button and leaves the group visibility and the
            // Appearance position as the previous mode left them.
            switch (m_settings.Mode)
            {
                // With neither option group shown, Appearance moves up into the shared slot at the
                // Wireframe group's Top.
                default:
                    groupBoxWireframe.Visible = false;
                    groupBoxEnds.Visible = false;
                    groupBoxAppearance.Top = groupBoxWireframe.Top;
                    break;
                case WireFrameSettings.WireFrameMode.WireFrame:
                    toolStripButtonWireframe.Checked = true;
                    groupBoxWireframe.Visible = true;
                    groupBoxEnds.Visible = false;
                    // A 4-pixel gap is left below the visible group. For example, a Wireframe
                    // group with Top 40 and Height 120 puts Appearance at 164.
                    groupBoxAppearance.Top = groupBoxWireframe.Top + groupBoxWireframe.Height + 4;
                    break;
                case WireFrameSettings.WireFrameMode.Ends:
                    toolStripButtonAddEnds.Checked = true;
                    groupBoxWireframe.Visible = false;
                    groupBoxEnds.Visible = true;
                    // Top comes from the Wireframe group because the Ends group was just moved
                    // there. Height comes from the Ends group because that is the one shown.
                    groupBoxAppearance.Top = groupBoxWireframe.Top + groupBoxEnds.Height + 4;
                    break;
                case WireFrameSettings.WireFrameMode.Select:
                    toolStripButtonSelect.Checked = true;
                    break;
            }
            // The scroll panel's minimum height follows the bottom of the Appearance group, so the
            // panel scrolls far enough whichever group is visible. Width is kept as it was.
            this.panelScroll.AutoScrollMinSize = new System.Drawing.Size(this.panelScroll.AutoScrollMinSize.Width,
                this.groupBoxAppearance.Bottom);
        }

        private void UpdateEndsOptionsControls(WireFrameSettings.EndsOptions options)
        {
            radioButtonEndsFlat.Checked = (options.Mode == WireFrameSettings.EndsMode.Flat);
            radioButtonEndsConical.Checked = (options.Mode == WireFrameSettings.EndsMode.Conical);
            radioButtonEndsRounded.Checked = (options.Mode == WireFrameSettings.EndsMode.Rounded);

            // Divisions and fall-off are only shown for conical and rounded ends; flat ends hide
            // them.
            var enabled = !(options.Mode == WireFrameSettings.EndsMode.Flat);
            // The units label is hidden together with the fall-off field it belongs to.
            labelEndsDivisions.Visible = enabled;
            labelEndsFallOff.Visible = enabled;
            labelFalloffUnits.Visible = enabled;
            numericUpDownEndsDivisions.Visible = enabled;
            numericUpDownEndsFallOff.Visible = enabled;

            // Both numbers are written even while the fields are hidden, so they are already
            // correct when the user switches to conical or rounded ends. The ValueChanged handlers
            // fired here send nothing when the value already matches m_settings.
            numericUpDownEndsDivisions.Value = options.Divisions;
            // A distance that decimal cannot hold, or NaN, makes Convert.ToDecimal throw. That
            // exception reaches the catch in UpdateControls, which detaches the control.
            numericUpDownEndsFallOff.Value = Convert.ToDecimal(options.FallOffDistance);
        }

        private void UpdateWireFrameOptionsControls(WireFrameSettings.WireFrameOptions options)
        {
            // The splitting method box and its label appear only for polygon wireframes. The
            // selected index is still set below, so the box is current when it appears.
            var enabled = m_view.DDDView.IsWireFramePolygon();
            polygonEdgeSplittingMethodBox.Visible = enabled;
            polygonEdgeSplittingMethodLabel.Visible = enabled;

            // The two radio buttons always hold opposite states, and the triangle count can be
            // edited only when automatic is off.
            radioButtonAutoTriangles.Checked = options.Automatic;
            radioButtonChooseTriangles.Checked = !options.Automatic;
            numericUpDownTriangles.Enabled = !options.Automatic;
            numericUpDownTriangles.Value = options.Divisions;
            checkBoxSafeSnapppedVertices.Checked = options.SafeSectionsWithSnapppedVertices;
            // Any method other than AverageLength shows as the second entry, matching the order
            // the items were added in the constructor.
            polygonEdgeSplittingMethodBox.SelectedIndex = (options.PolygonEdgeSplittingMethod == WireFrameSettings.PolygonEdgeSplittingMethod.AverageLength ? 0 : 1);
        }

        protected override void Dispose(bool disposing)
        {
            // This runs before the components are disposed, so the view stops calling back into
            // half-disposed controls.
            if (disposing)
            {
                // To prevent the ObjectDisposedException with the SelectOn3DViewChanged event, we want
                // to invoke this call prior to the components collection being disposed.
                DisposeUnmanaged();
            }

            // components holds the tooltip created in InitializeComponent. It is released only on
            // an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void DisposeUnmanaged()
        {
            // This can be reached both from Dispose and from error paths. Once m_view is null,
            // later calls do nothing.
            if (m_view != null && !m_view.IsDisposed)
            {
                try
                {
                    // The control is disabled first, so no toolbar click or field edit can reach
                    // the view while it is being detached.
                    Enabled = false;
                    // If EndWireframing throws, the two lines after it are skipped and the empty
                    // catch below takes the error. m_view then stays set, and a later call tries
                    // the detach again.
                    m_view.EndWireframing();
                    // The callback is cleared before the reference is dropped, so the view holds
                    // nothing that points at this control.
                    m_view.UpdateWireframeControl = null;
                    m_view = null;
                }
                catch
                {
                    // Calling this during dispose on an attached 3D view should be safe.
                    // This is executed first to prevent the view calling back into the
                    // partially disposed wireframe control during its disposal execution.
                }
            }
        }

        #region I3DViewInteracter Members

        /// <summary>
        /// Handles a click at view coordinates X and Y. In Disabled mode the click is ignored, even
        /// if the host still forwards it.
        /// </summary>
        public void SelectOn3DView(int X, int Y, Keys modifierKeys)
        {
            try
            {
                if (m_settings.Mode != WireFrameSettings.WireFrameMode.Disabled)
                {
                    if (m_settings.Mode == WireFrameSettings.WireFrameMode.Select)
                    {
                        // Select and deselect mode
                        bool control = (modifierKeys == Keys.Control || modifierKeys == Keys.Shift);
                        // The last argument is true only when modifierKeys is exactly Control or
                        // exactly Shift. For example, Control+Shift matches neither and gives
                        // false, as does no modifier at all.
                        m_view.DDDView.SelectWireframePieceAt(X, Y, control);
                    }
                    else
                    {
                        // Attach or detach ends mode
                        Guid pickedId = m_view.DDDView.GetWireFramingSelectionAt(X, Y);
                        // This branch covers WireFrame and Ends modes. The view reports the piece
                        // under the cursor as a Guid, and that Guid is handed to
                        // ActOnSelectionForWireFraming.
                        ActOnSelectionForWireFraming(pickedId, modifierKeys);
                    }
                    // The panel refreshes after each pick because the undo, redo and delete states
                    // may have changed.
                    UpdateControls();
                }
            }
            catch (Exception ex)
            {
                ExceptionMethods.DisplayMessageException(Handle, _("Unable to edit wireframe"), _("Edit wireframe"), ex);
            }
        }

        #endregion

        private void OnSelectOn3DViewChanged()
        {
            // The null check skips raising the event when no handler is attached.
            if (SelectOn3DViewChanged != null)
            {
                SelectOn3DViewChanged(this, null);
            }
        }

        private void toolStripButtonCreateSurface_Click(object sender, EventArgs e)
        {
            try
            {
                // Open ends are closed with flat ends on save. The user is asked first and can
                // stop the save here.
                if (HasEndsThatNeedHumanDecisionToClose() && System.Windows.Forms.DialogResult.No == MessageBox.Show(
                        string.Format(_("The wireframe for feature {0} has open ends.\r\nThey will be auto-closed with flat ends.\r\n\r\nContinue?"), comboBoxControlFeatures.strGetName()),
                        _("Save Wireframe"),
                        System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Question))
                {
                    return;
                }

                // Each continue opens the properties dialog again so the user can pick another
                // target. Cancelling that dialog breaks out without saving.
                bool keepGoing = false;
                // keepGoing starts false, so the properties dialog runs at least once. A pass that
                // reaches the save sets it, and the loop ends after that pass.
                while (!keepGoing)
                {
                    string surfaceFile;
                    string multiPatchFeatureClassName;
                    if (!GetPropertiesForSavingWireframe(out surfaceFile, out multiPatchFeatureClassName))
                    {
                        break;
                    }

                    // The ownership and overwrite checks run only for a file that already exists.
                    // A new path goes straight to saving.
                    if (File.Exists(surfaceFile))
                    {
                        // An existing surface file is only written to if it was created from this
                        // same string file.
                        if (!IsWireFrameAssociatedWithSurfaceFile(surfaceFile))
                        {
                            MessageBox.Show(
                                string.Format(_("The geosurface {0} was not created using {1}."), surfaceFile, stringFileBox.Text),
                                _("Save Wireframe"),
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Hand);
                            // The loop returns to the save dialog instead of ending, so the user
                            // can choose another file.
                            continue;
                        }
                        // Declining the overwrite returns to the properties dialog instead of
                        // ending the save.
                        if (IsWireFrameAlreadyPresentInSurfaceFile(surfaceFile) && System.Windows.Forms.DialogResult.No == MessageBox.Show(
                                string.Format(_("A surface for feature {0} already exists in geosurface {1}.\r\n\r\nOverwrite the {0} surface?"), comboBoxControlFeatures.strGetName(), surfaceFile),
                                _("Save Wireframe"),
                                System.Windows.Forms.MessageBoxButtons.YesNo,
                                System.Windows.Forms.MessageBoxIcon.Exclamation))
                        {
                            continue;
                        }
                    }

                    // This is set before saving, so the loop ends even if one of the save steps
                    // below throws.
                    keepGoing = true;

                    // The merge into the chosen surface file always happens first. The geodatabase
                    // save below is added to it and does not replace it.
                    MergeAndSaveWireFrame(surfaceFile);

                    string stringFile = stringFileBox.Text;
                    // The second save into the geodatabase runs only for a .gdb source, and only
                    // when a multipatch feature class name was given.
                    if (String.Compare(Path.GetExtension(stringFile), _n(".gdb"), true) == 0 && !string.IsNullOrEmpty(multiPatchFeatureClassName))
                    {
                        MergeAndSaveWireFrameToStringFGDB(stringFile, multiPatchFeatureClassName);
                    }

                    // After a successful merge, the surface is added to the 3D view so the result
                    // can be seen at once.
                    DisplaySurfaceFile(surfaceFile);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the dialogs or the native save calls ends the whole save
                // after this message, whatever state the loop was in.
                ExceptionMethods.DisplayMessageException(Handle, _("Unable to save wireframe"), _("Save Wireframe"), ex);
            }
        }

        private void toolStripButtonClear_Click(object sender, EventArgs e)
        {
            // Nothing is cleared unless the user answers Yes.
            if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show(_("This will clear the current wireframe for this feature including the entire undo/redo history.\r\n\r\nAre you sure?"),
                _("Wireframing"),
                System.Windows.Forms.MessageBoxButtons.YesNo,
                System.Windows.Forms.MessageBoxIcon.Exclamation))
            {
                // ClearAll runs first. The settings are then read before the history is wiped and
                // written back afterwards, so clearing keeps the current options.
                ExecuteCommand(WireFrameCommand.ClearAll);
                WireFrameSettings settings = GetWireFrameSettings();
                ClearWireframeHistoryForCurrentWireframingFeature();
                SetWireFrameSettings(settings);
                UpdateControls();
            }
        }

        /// <summary>
        /// Runs one toolbar or keyboard command on the view. Errors are shown here and not
        /// rethrown, so callers such as ProcessCmdKey still report the key as handled.
        /// </summary>
        private void ExecuteCommand(WireFrameCommand command)
        {
            try
            {
                WireframeUtilities.ExecuteWireFrameCommand(m_view.DDDView, command);
            }
            catch (Exception ex)
            {
                ExceptionMethods.DisplayMessageException(Handle, _("Unable to edit wireframe"), _("Wireframing"), ex);
            }
            // UpdateControls runs even when the command failed, so the toolbar states always match
            // the view.
            UpdateControls();
        }

        /// <summary>
        /// The button works as a toggle. Checked shows the mode from the last refresh, so clicking
        /// a checked button turns wireframing off, and clicking an unchecked one switches to
        /// WireFrame mode.
        /// </summary>
        private void toolStripButtonWireframe_Click(object sender, EventArgs e)
        {
            if (toolStripButtonWireframe.Checked)
            {
                ChangeMode(WireFrameSettings.WireFrameMode.Disabled);
            }
            else
            {
                ChangeMode(WireFrameSettings.WireFrameMode.WireFrame);
            }
        }

        private void ChangeMode(WireFrameSettings.WireFrameMode mode)
        {
            // Setting the mode again to the current value sends nothing. This stops the refresh in
            // UpdateControls from looping back into the view.
            if (m_settings.Mode != mode)
            {
                m_settings.Mode = mode;
                SetWireFrameSettings();
            }
        }

        /// <summary>
        /// Pushes m_settings to the view and then refreshes. The refresh runs even after a failed
        /// push, so the panel returns to the view's actual settings instead of keeping the rejected
        /// edit.
        /// </summary>
        private void SetWireFrameSettings()
        {
            try
            {
                SetWireFrameSettings(m_settings);
            }
            catch (Exception ex)
            {
                ExceptionMethods.DisplayMessageException(Handle, _("Unable to add change wireframe settings"), _("Wireframe settings"), ex);
            }
            UpdateControls();
        }

        /// <summary>
        /// Same toggle as the Wireframe button, switching between Disabled and Ends mode.
        /// </summary>
        private void toolStripButtonAddEnds_Click(object sender, EventArgs e)
        {
            if (toolStripButtonAddEnds.Checked)
            {
                ChangeMode(WireFrameSettings.WireFrameMode.Disabled);
            }
            else
            {
                ChangeMode(WireFrameSettings.WireFrameMode.Ends);
            }
        }

        /// <summary>
        /// Same toggle, switching between Disabled and Select mode.
        /// </summary>
        private void toolStripButtonSelect_Click(object sender, EventArgs e)
        {
            if (toolStripButtonSelect.Checked)
            {
                ChangeMode(WireFrameSettings.WireFrameMode.Disabled);
            }
            else
            {
                ChangeMode(WireFrameSettings.WireFrameMode.Select);
            }
        }

        private void toolStripButtonUndo_Click(object sender, EventArgs e)
        {
            ExecuteCommand(WireFrameCommand.Undo);
        }

        private void toolStripButtonRedo_Click(object sender, EventArgs e)
        {
            ExecuteCommand(WireFrameCommand.Redo);
        }

        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            ExecuteCommand(WireFrameCommand.Add);
        }

        private void radioButtonAutoTriangles_CheckedChanged(object sender, EventArgs e)
        {
            // Both guards are needed because UpdateControls sets these radio buttons, and without
            // them that would fire a second update.
            if (radioButtonAutoTriangles.Checked && !m_settings.WireFrame.Automatic)
            {
                m_settings.WireFrame.Automatic = true;
                SetWireFrameSettings();
            }
        }

        /// <summary>
        /// Mirror of the automatic handler. It acts only when this button becomes checked while the
        /// settings still say automatic.
        /// </summary>
        private void radioButtonChooseTriangles_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonChooseTriangles.Checked && m_settings.WireFrame.Automatic)
            {
                m_settings.WireFrame.Automatic = false;
                SetWireFrameSettings();
            }
        }

        /// <summary>
        /// A radio change fires on both the button being unchecked and the one being checked. Only
        /// the checked one acts here.
        /// </summary>
        private void radioButtonEndsFlat_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonEndsFlat.Checked)
            {
                ChangeEndsMode(WireFrameSettings.EndsMode.Flat);
            }
        }

        private void radioButtonEndsConical_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonEndsConical.Checked)
            {
                ChangeEndsMode(WireFrameSettings.EndsMode.Conical);
            }
        }

        private void radioButtonEndsRounded_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonEndsRounded.Checked)
            {
                ChangeEndsMode(WireFrameSettings.EndsMode.Rounded);
            }
        }

        /// <summary>
        /// Same guard as ChangeMode: a value already stored is not sent again, which stops the
        /// refresh in UpdateControls from looping.
        /// </summary>
        private void ChangeEndsMode(WireFrameSettings.EndsMode mode)
        {
            if (m_settings.Ends.Mode != mode)
            {
                m_settings.Ends.Mode = mode;
                SetWireFrameSettings();
            }
        }

        private void radioButtonSmooth_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSmooth.Checked)
            {
                ChangeRenderMode(WireFrameSettings.RenderMode.Smooth);
            }
        }

        private void radioButtonFill_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonFill.Checked)
            {
                ChangeRenderMode(WireFrameSettings.RenderMode.Fill);
            }
        }

        private void radioButtonEdges_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonEdges.Checked)
            {
                ChangeRenderMode(WireFrameSettings.RenderMode.Edges);
            }
        }

        /// <summary>
        /// Shared by the three render radio buttons, with the same no-change guard as
        /// ChangeEndsMode.
        /// </summary>
        private void ChangeRenderMode(WireFrameSettings.RenderMode mode)
        {
            if (m_settings.Render.Mode != mode)
            {
                m_settings.Render.Mode = mode;
                SetWireFrameSettings();
            }
        }

        private void colourControl_ColorChanged(object sender, EventArgs e)
        {
            Color colour = colourControl.GetColor();
            // Color inequality in .NET also compares the named-colour state, not just ARGB. A
            // named colour and an unnamed one with the same ARGB therefore count as different and
            // cause a push.
            if (m_settings.Render.Colour != colour)
            {
                m_settings.Render.Colour = colour;
                SetWireFrameSettings();
            }
        }

        private void transparencyControl_TransparencyChanged(object sender, EventArgs e)
        {
            // This guard stops a change that UpdateControls makes from being sent straight back to
            // the view.
            if (m_settings.Render.Transparency != transparencyControl.Transparency)
            {
                // The control works in whole percent and the settings work as a fraction. For
                // example, 40 becomes 0.4.
                m_settings.Render.Transparency = (double)transparencyControl.Transparency / 100.0;
                SetWireFrameSettings();
            }
        }

        private void UpdateWireFrameDivisionsFromControl()
        {
            // Math.Round on a decimal rounds halves to even, so 2.5 gives 2 and 3.5 gives 4. The
            // rounded value is what gets compared and stored.
            int divisions = Convert.ToInt32(Math.Round(numericUpDownTriangles.Value));
            if (m_settings.WireFrame.Divisions != divisions)
            {
                m_settings.WireFrame.Divisions = divisions;
                SetWireFrameSettings();
            }
            else
            {
                // When the rounded value matches the settings, the control is reset to the stored
                // value. For example, 3.4 rounds to 3, which matches, so the box shows 3 again.
                numericUpDownTriangles.Value = m_settings.WireFrame.Divisions;
            }
        }

        private void UpdateEndsDivisionsFromControl()
        {
            // Same rounding as the triangle count. For example, 4.5 rounds to 4 and is compared
            // with the stored end divisions.
            int divisions = Convert.ToInt32(Math.Round(numericUpDownEndsDivisions.Value));
            if (m_settings.Ends.Divisions != divisions)
            {
                m_settings.Ends.Divisions = divisions;
                SetWireFrameSettings();
            }
            else
            {
                // Same rule as the triangle divisions: a value that rounds to the stored one is
                // written back as the stored one.
                numericUpDownEndsDivisions.Value = m_settings.Ends.Divisions;
            }
        }

        private void UpdateEndsFallOffFromControl()
        {
            // Fall-off is compared as an exact double, with no rounding, so any change in the
            // two-decimal field is sent. For example, a change from 1.20 to 1.30 pushes 1.3.
            double fallOff = Convert.ToDouble(numericUpDownEndsFallOff.Value);
            if (m_settings.Ends.FallOffDistance != fallOff)
            {
                m_settings.Ends.FallOffDistance = fallOff;
                SetWireFrameSettings();
            }
            else
            {
                // No change is sent; the control is only put back in line with the stored fall-off
                // distance.
                numericUpDownEndsFallOff.Value = Convert.ToDecimal(m_settings.Ends.FallOffDistance);
            }
        }
        private void UpdatePolygonEdgeSplittingMethodFromControl()
        {
            int idx = this.polygonEdgeSplittingMethodBox.SelectedIndex;
            // Only the two entries added in the constructor are handled. An index of -1, when
            // nothing is selected, is ignored.
            if (idx == 0 || 1 == idx)
            {
                this.m_settings.WireFrame.PolygonEdgeSplittingMethod =
                    0 == idx ?
                    WireFrameSettings.PolygonEdgeSplittingMethod.AverageLength :
                    WireFrameSettings.PolygonEdgeSplittingMethod.OpposingInterpretation;
                SetWireFrameSettings();
            }
        }

        private void numericUpDownTriangles_ValueChanged(object sender, EventArgs e)
        {
            UpdateWireFrameDivisionsFromControl();
        }

        private void numericUpDownEndsDivisions_ValueChanged(object sender, EventArgs e)
        {
            UpdateEndsDivisionsFromControl();
        }

        private void numericUpDownEndsFallOff_ValueChanged(object sender, EventArgs e)
        {
            UpdateEndsFallOffFromControl();
        }
        private void polygonEdgeSplittingMethodBox_SelectedValueChanged(object sender, EventArgs e)
        {
            this.UpdatePolygonEdgeSplittingMethodFromControl();
        }

        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            ExecuteCommand(WireFrameCommand.Delete);
        }

        /// <summary>
        /// The view is told about the new feature before the refresh, so the panel then shows that
        /// feature's settings and the capabilities for its undo and redo state.
        /// </summary>
        private void comboBoxControlFeatures_SelectedValueChanged(object sender, EventArgs e)
        {
            SetCurrentWireFramingFeature(comboBoxControlFeatures.strGetValue());
            UpdateControls();
        }

        private void checkBoxSafeSnapppedVertices_Click(object sender, EventArgs e)
        {
            // AutoCheck is off, so Checked still holds the state from before the click. Its
            // negation is the new value, and the box only changes when UpdateControls reads it
            // back from the view.
            m_settings.WireFrame.SafeSectionsWithSnapppedVertices = !checkBoxSafeSnapppedVertices.Checked;
            SetWireFrameSettings();
        }

        /// <summary>
        /// Gives the wireframe shortcuts the first claim on keys while this control has focus. Keys
        /// that do not match continue through the normal WinForms processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (ProcessCmdKey(keyData))
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// This is public so a host, such as the 3D view, can forward keys to it. It returns true
        /// when the key was used.
        /// </summary>
        public bool ProcessCmdKey(Keys keyData)
        {
            // Ctrl+Z undoes, Ctrl+Y redoes and Delete removes the selection. Any other modifier
            // combination is not matched.
            if (keyData == (Keys.Z | Keys.Control))
            {
                ExecuteCommand(WireFrameCommand.Undo);
                return true;
            }
            if (keyData == (Keys.Y | Keys.Control))
            {
                ExecuteCommand(WireFrameCommand.Redo);
                return true;
            }
            // Delete matches only with no modifiers. For example, Shift+Delete is not handled
            // here.
            if (keyData == Keys.Delete)
            {
                ExecuteCommand(WireFrameCommand.Delete);
                return true;
            }
            return false;
        }

        private void StartWireFraming(string stringFile)
        {
            // Here only a return of 1 counts as failure. The other native calls in this class
            // treat any non-zero return as failure.
            if (m_view.DDDView.sStartWireFraming(stringFile) == 1)
            {
                throw new UnmanagedException("I3DView.sStartWireFraming");
            }
        }

        private void SetCurrentWireFramingFeature(string featureName)
        {
            m_view.DDDView.SetCurrentWireFramingFeature(featureName);
        }

        private bool IsWireFramePolygon()
        {
            return m_view.DDDView.IsWireFramePolygon();
        }

        /// <summary>
        /// Copies the native settings field by field into a new managed object. The enums are cast
        /// by their numeric value, so the managed and native enums must keep the same numbering.
        /// </summary>
        private WireFrameSettings GetWireFrameSettings()
        {
            WireFrameSettings settings = new WireFrameSettings();
            // The native settings object is released by the using block once its fields have been
            // copied.
            using (Ixritra.Engine.Map.SWIG.WireFrameSettings wireFrameSettings = m_view.DDDView.GetWireFrameSettings())
            {
                settings.Mode = (WireFrameSettings.WireFrameMode)wireFrameSettings.Mode;
                settings.WireFrame.Automatic = wireFrameSettings.WireFrame.Automatic;
                settings.WireFrame.Divisions = wireFrameSettings.WireFrame.Divisions;
                settings.WireFrame.SafeSectionsWithSnapppedVertices = wireFrameSettings.WireFrame.SafeSectionsWithSnapppedVertices;
                settings.WireFrame.PolygonEdgeSplittingMethod = (WireFrameSettings.PolygonEdgeSplittingMethod)wireFrameSettings.WireFrame.PolygonEdgeSplittingMethod;
                settings.Ends.Mode = (WireFrameSettings.EndsMode)wireFrameSettings.Ends.Mode;
                settings.Ends.FallOffDistance = wireFrameSettings.Ends.FallOffDistance;
                settings.Ends.Divisions = wireFrameSettings.Ends.Divisions;
                settings.Render.Mode = (WireFrameSettings.RenderMode)wireFrameSettings.Render.Mode;
                settings.Render.Transparency = wireFrameSettings.Render.Transparency;
                // The native colour is read as A, R, G, B. The constructor below takes R, G, B, A,
                // so the order differs between the two directions.
                settings.Render.Colour = Color.FromArgb((int)wireFrameSettings.Render.Colour.A, (int)wireFrameSettings.Render.Colour.R, (int)wireFrameSettings.Render.Colour.G, (int)wireFrameSettings.Render.Colour.B);
            }
            return settings;
        }

        /// <summary>
        /// Reverse of GetWireFrameSettings. Each of the eleven fields read there is written here,
        /// so reading the settings and writing them straight back keeps every setting.
        /// </summary>
        private void SetWireFrameSettings(WireFrameSettings settings)
        {
            // Both native objects are disposed after the view has been given the settings.
            using (Ixritra.Engine.Core.SWIG.colour managedColour = new Ixritra.Engine.Core.SWIG.colour(settings.Render.Colour.R, settings.Render.Colour.G, settings.Render.Colour.B, settings.Render.Colour.A))
            using (Ixritra.Engine.Map.SWIG.WireFrameSettings nativeWireFrameSettings = new Ixritra.Engine.Map.SWIG.WireFrameSettings())
            {
                nativeWireFrameSettings.Mode = (Ixritra.Engine.Map.SWIG.WireFrameSettings.WireFrameMode)settings.Mode;
                nativeWireFrameSettings.WireFrame.Automatic = settings.WireFrame.Automatic;
                nativeWireFrameSettings.WireFrame.Divisions = settings.WireFrame.Divisions;
                nativeWireFrameSettings.WireFrame.SafeSectionsWithSnapppedVertices = settings.WireFrame.SafeSectionsWithSnapppedVertices;
                nativeWireFrameSettings.WireFrame.PolygonEdgeSplittingMethod = (Ixritra.Engine.Map.SWIG.WireFrameSettings.PolygonEdgeSplittingMethod)settings.WireFrame.PolygonEdgeSplittingMethod;
                nativeWireFrameSettings.Ends.Mode = (Ixritra.Engine.Map.SWIG.WireFrameSettings.EndsMode)settings.Ends.Mode;
                nativeWireFrameSettings.Ends.FallOffDistance = settings.Ends.FallOffDistance;
                nativeWireFrameSettings.Ends.Divisions = settings.Ends.Divisions;
                nativeWireFrameSettings.Render.Mode = (Ixritra.Engine.Map.SWIG.WireFrameSettings.RenderMode)settings.Render.Mode;
                nativeWireFrameSettings.Render.Transparency = settings.Render.Transparency;
                nativeWireFrameSettings.Render.Colour = managedColour;
                // The view receives the whole settings object, so every field is sent, not just
                // the one that changed.
                m_view.DDDView.SetWireFrameSettings(nativeWireFrameSettings);
            }
        }

        /// <summary>
        /// Returns normally only when the native call returns 0. Any other code becomes an
        /// UnmanagedException, which the caller's catch reports.
        /// </summary>
        private void PlayWireframeHistory()
        {
            if (m_view.DDDView.sPlayWireframeHistory() != 0)
            {
                throw new UnmanagedException("I3DView.sPlayWireframeHistory");
            }
        }

        /// <summary>
        /// Same return-code rule as PlayWireframeHistory. The exception escapes the Clear handler,
        /// because that handler has no catch of its own.
        /// </summary>
        private void ClearWireframeHistoryForCurrentWireframingFeature()
        {
            if (m_view.DDDView.sClearWireframeHistoryForCurrentWireframingFeature() != 0)
            {
                throw new UnmanagedException("I3DView.sClearWireframeHistoryForCurrentWireframingFeature");
            }
        }

        private bool HasEndsThatNeedHumanDecisionToClose()
        {
            return m_view.DDDView.HasEndsThatNeedHumanDecisionToCloseWireFraming();
        }

        /// <summary>
        /// result is returned only when the call reports 0. Any other code throws before the value
        /// is used.
        /// </summary>
        private bool IsWireFrameAssociatedWithSurfaceFile(string surfaceFile)
        {
            bool result = false;
            if (m_view.DDDView.sCheckIfWireFrameAssociatedWithSurfaceFile(surfaceFile,ref result) != 0)
            {
                throw new UnmanagedException("I3DView.sCheckIfWireFrameAssociatedWithSurfaceFile");
            }
            return result;
        }

        private bool IsWireFrameAlreadyPresentInSurfaceFile(string surfaceFile)
        {
            bool result = false;
            if (m_view.DDDView.sCheckIfWireFrameAlreadyPresentInSurfaceFile(surfaceFile,ref result) != 0)
            {
                throw new UnmanagedException("I3DView.sCheckIfWireFrameAlreadyPresentInSurfaceFile");
            }
            return result;
        }

        /// <summary>
        /// A non-zero return throws, which leaves the save loop through its outer catch before the
        /// geodatabase save or the display step runs.
        /// </summary>
        private void MergeAndSaveWireFrame(string surfaceFile)
        {
            if (m_view.DDDView.sMergeAndSaveWireFrame(surfaceFile) != 0)
            {
                throw new UnmanagedException("I3DView.sMergeAndSaveWireFrame");
            }
        }

        private void MergeAndSaveWireFrameToStringFGDB(string stringFGDB, string outputMultiPatchFeatureClassName)
        {
            if (m_view.DDDView.sMergeAndSaveWireFrameToStringFGDB(stringFGDB, outputMultiPatchFeatureClassName) != 0)
            {
                throw new UnmanagedException("I3DView.sMergeAndSaveWireFrameToStringFGDB");
            }
        }

        /// <summary>
        /// Adds the saved surface to the 3D display. It runs a .NET command through the view's GP
        /// object and passes that command its inputs in a temporary INI object.
        /// </summary>
        private void DisplaySurfaceFile(string surfaceFile)
        {
            Ixritra.Engine.Core.SWIG.IOBJ_GP gp = m_view.GP;
            using (Ixritra.Engine.Core.SWIG.IINI ini = Ixritra.Engine.Core.SWIG.IINI.ipCreate())
            {
                try
                {
                    Int32 RV = 0;
                    // The DISPLAY_DIRECT flag set below is passed to the AddSurfaceTo3D command
                    // along with the file name.
                    if (ini.sSetString("ADD_SURFACE_TO_3D", "FILE", surfaceFile) != 0)
                    {
                        throw new UnmanagedException("IINI.sSetString");
                    }
                    if (ini.sSetLong("ADD_SURFACE_TO_3D", "DISPLAY_DIRECT", 1) != 0)
                    {
                        throw new UnmanagedException("IINI.sSetLong");
                    }
                    // A non-zero return from the command runner throws, and finally still destroys
                    // the INI object.
                    if (gp.sExecuteCommand2_GP(@"[DOTNET] geogxnet.dll(Ixritra.GX.AddSurfaceTo3D.AddSurfaceTo3D;Run)", ini, System.IntPtr.Zero, ref RV) != 0)
                    {
                        throw new UnmanagedException("IOBJ_GP.sExecuteCommand_GP");
                    }
                }
                finally
                {
                    // The INI object is destroyed in finally, so it is released even when a step
                    // throws.
                    ini.Destroy();
                }
            }
        }

        public void ActOnSelectionForWireFraming(Guid shapeGUID, Keys modifierKeys)
        {
            m_view.DDDView.ActOnSelectionForWireFraming(shapeGUID);
        }

        /// <summary>
        /// Works out where to save. The last surface path and multipatch class name are read from
        /// the persistent WIREFRAMING section as defaults, and then one of two dialogs runs
        /// depending on whether the string source is a .gdb. It returns false on cancel, leaving
        /// the stored values as they were.
        /// </summary>
        private bool GetPropertiesForSavingWireframe(out string surfaceFile, out string multiPatchFeatureClassName)
        {
            using (Ixritra.Core.IINI iniINI = Ixritra.Core.INI.Create(m_view.GP))
            {
                surfaceFile = iniINI.GetString("WIREFRAMING", "SURFACEFILE");
                multiPatchFeatureClassName = iniINI.GetString("WIREFRAMING", "MULTIPATCHFEATURECLASSNAME");
                string stringFile = stringFileBox.Text;
                if (String.Compare(Path.GetExtension(stringFile), _n(".gdb"), true) != 0)
                {
                    // The file dialog is given an empty string in place of a missing stored path.
                    if (null == surfaceFile)
                        surfaceFile = String.Empty;
                    // bFileSave gets surfaceFile both as the initial path and by ref for the
                    // result. Only a true return counts as a choice.
                    if (m_view.APIAdapter.bFileSave(this, _("Save Wireframe"), Ixritra.GX.Controls.Helpers.FileFilters.ixritra_surface, surfaceFile, ref surfaceFile, false))
                    {
                        // An extension is added when missing, compared without regard to case. For
                        // example, "model" becomes "model.ixritra_surface".
                        if (0 != String.Compare(Path.GetExtension(surfaceFile), ".ixritra_surface", true))
                        {
                            surfaceFile = String.Format("{0}{1}", surfaceFile, ".ixritra_surface");
                        }
                        // The chosen path is stored only after a confirmed dialog, so a cancel
                        // keeps the last path.
                        iniINI.SetString("WIREFRAMING", "SURFACEFILE", surfaceFile);
                        return true;
                    }
                }
                else
                {
                    // For a .gdb source, a separate dialog asks for both the surface file and the
                    // feature class name, and both are stored.
                    if (GetPropertiesForSavingWireframeToStringFGDB(ref surfaceFile, out multiPatchFeatureClassName))
                    {
                        // Both values are stored only after the geodatabase dialog reports a
                        // surface path, so a cancel keeps the previous defaults.
                        iniINI.SetString("WIREFRAMING", "SURFACEFILE", surfaceFile);
                        iniINI.SetString("WIREFRAMING", "MULTIPATCHFEATURECLASSNAME", multiPatchFeatureClassName);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Runs an external properties dialog that uses an INI object for both input and output.
        /// The current surface path and feature name go in, and the chosen surface path and
        /// multipatch class name are read back from the same section.
        /// </summary>
        private bool GetPropertiesForSavingWireframeToStringFGDB(ref string surfaceFile, out string multiPatchFeatureClassName)
        {
            // Each native string buffer holds 65536 bytes, and each read below is limited to that
            // capacity.
            GeoEngine.UTF8.Interop.UTF8RefString nativeSurfaceFile = new GeoEngine.UTF8.Interop.UTF8RefString(String.Empty,65536);
            GeoEngine.UTF8.Interop.UTF8RefString nativeMultiPatchFeatureClassName = new GeoEngine.UTF8.Interop.UTF8RefString(String.Empty,65536);
            Ixritra.Engine.Core.SWIG.IINI managedINIToSetSurfaceFile = null;
            try
            {
                // ipCreate is called inside try, so finally can tell from the null check whether
                // there is an INI object to release.
                managedINIToSetSurfaceFile = Ixritra.Engine.Core.SWIG.IINI.ipCreate();
                // Only non-empty values are put into the INI, so the dialog starts blank for
                // anything that is unknown.
                if (!String.IsNullOrEmpty(surfaceFile))
                {
                    managedINIToSetSurfaceFile.sSetString("PROPERTIESFORSAVINGWIREFRAME", "SURFACEFILE", surfaceFile);
                }
                string featureName = comboBoxControlFeatures.strGetName();
                if (!String.IsNullOrEmpty(featureName))
                {
                    managedINIToSetSurfaceFile.sSetString("PROPERTIESFORSAVINGWIREFRAME", "FEATURE", featureName);
                }
                Int32 RV = 0;
                if (m_view.GP.sExecuteCommand2_GP(@"[DOTNET] geostringsui.dll(GeostringsUI.PropertiesForSavingWireframe;Run)", managedINIToSetSurfaceFile, System.IntPtr.Zero, ref RV) != 0)
                {
                    // A failure to run the dialog throws here. The finally block still releases
                    // the INI object and both buffers.
                    throw new UnmanagedException("IOBJ_GP.sExecuteCommand2_GP");
                }
                managedINIToSetSurfaceFile.sGetString("PROPERTIESFORSAVINGWIREFRAME", "SURFACEFILE", ref nativeSurfaceFile, nativeSurfaceFile.Capacity);
                managedINIToSetSurfaceFile.sGetString("PROPERTIESFORSAVINGWIREFRAME", "MULTIPATCHFEATURECLASSNAME", ref nativeMultiPatchFeatureClassName, nativeMultiPatchFeatureClassName.Capacity);
                // The buffers are turned into managed strings before finally disposes them.
                surfaceFile = nativeSurfaceFile.ToString();
                multiPatchFeatureClassName = nativeMultiPatchFeatureClassName.ToString();
                // An empty surface path is treated as a cancel.
                return !String.IsNullOrEmpty(surfaceFile);
            }
            finally
            {
                // The INI may still be null if ipCreate threw. The buffers are always disposed.
                if (null != managedINIToSetSurfaceFile)
                {
                    // The INI object gets both Destroy and Dispose, in that order.
                    managedINIToSetSurfaceFile.Destroy();
                    managedINIToSetSurfaceFile.Dispose();
                }
                nativeSurfaceFile.Dispose();
                nativeMultiPatchFeatureClassName.Dispose();
            }
        }

        /// <summary>
        /// Opens the help topic for the wireframing tools.
        /// </summary>
        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            Desk.Help.Show("WIREFRAMING_TOOLS");
        }

        #region Component Designer generated code

        /// <summary>
        /// Container for components that are not controls, here the tooltip, so Dispose can release
        /// them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonWireframe;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddEnds;
        private System.Windows.Forms.ToolStripButton toolStripButtonCreateSurface;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonUndo;
        private System.Windows.Forms.ToolStripButton toolStripButtonRedo;
        private System.Windows.Forms.ToolStripButton toolStripButtonClear;
        private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
        private TransparencyControl transparencyControl;
        private System.Windows.Forms.RadioButton radioButtonFill;
        private System.Windows.Forms.RadioButton radioButtonEdges;
        private System.Windows.Forms.RadioButton radioButtonSmooth;
        private Ixritra.GX.Controls.LabelControl labelColour;
        private Ixritra.GX.Controls.ColorEditControl colourControl;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxAppearance;
        private Ixritra.GX.Controls.RadioButtonControl radioButtonAutoTriangles;
        private Ixritra.GX.Controls.RadioButtonControl radioButtonChooseTriangles;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxWireframe;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxEnds;
        private System.Windows.Forms.RadioButton radioButtonEndsConical;
        private System.Windows.Forms.RadioButton radioButtonEndsRounded;
        private System.Windows.Forms.RadioButton radioButtonEndsFlat;
        private Ixritra.GX.Controls.LabelControl labelEndsFallOff;
        private Ixritra.GX.Controls.LabelControl labelEndsDivisions;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonSelect;
        private Ixritra.GX.Controls.LabelControl labelControlFeature;
        private Ixritra.GX.Controls.ComboBoxControl comboBoxControlFeatures;
        private System.Windows.Forms.Panel panelScroll;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private Ixritra.GX.Controls.EditStringControl stringFileBox;
        private Ixritra.GX.Controls.LabelControl stringFileBoxLabel;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        /// <summary>
        /// AutoCheck is off for this box, so it changes only when a refresh sets it from the view.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxSafeSnapppedVertices;
        /// <summary>
        /// Designer range is 1 to 50, with a starting value of 3 until the first refresh.
        /// </summary>
        private Ixritra.GX.Controls.NumericUpDownControl numericUpDownTriangles;
        /// <summary>
        /// Designer range is 2 to 10, with a starting value of 4 until the first refresh.
        /// </summary>
        private Ixritra.GX.Controls.NumericUpDownControl numericUpDownEndsDivisions;
        private Ixritra.GX.Controls.LabelControl labelFalloffUnits;
        /// <summary>
        /// Shows two decimal places, steps by 0.1 and is capped at 10000.
        /// </summary>
        private Ixritra.GX.Controls.NumericUpDownControl numericUpDownEndsFallOff;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private Ixritra.GX.Controls.LabelControl polygonEdgeSplittingMethodLabel;
        private Ixritra.GX.Controls.ComboBoxControl polygonEdgeSplittingMethodBox;
        private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

        /// <summary>
        /// Builds the layout and wires each button, radio, field and combo event to its handler
        /// above. The numeric values and radio states set here are overwritten by each
        /// UpdateControls with the view's settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WireframeControl));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonWireframe = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAddEnds = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUndo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRedo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonCreateSurface = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.radioButtonFill = new System.Windows.Forms.RadioButton();
            this.radioButtonEdges = new System.Windows.Forms.RadioButton();
            this.radioButtonSmooth = new System.Windows.Forms.RadioButton();
            this.labelColour = new Ixritra.GX.Controls.LabelControl();
            this.colourControl = new Ixritra.GX.Controls.ColorEditControl();
            this.groupBoxAppearance = new Ixritra.GX.Controls.GroupBoxControl();
            this.transparencyControl = new TransparencyControl();
            this.radioButtonAutoTriangles = new Ixritra.GX.Controls.RadioButtonControl();
            this.radioButtonChooseTriangles = new Ixritra.GX.Controls.RadioButtonControl();
            this.groupBoxWireframe = new Ixritra.GX.Controls.GroupBoxControl();
            this.polygonEdgeSplittingMethodLabel = new Ixritra.GX.Controls.LabelControl();
            this.polygonEdgeSplittingMethodBox = new Ixritra.GX.Controls.ComboBoxControl();
            this.numericUpDownTriangles = new Ixritra.GX.Controls.NumericUpDownControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.checkBoxSafeSnapppedVertices = new System.Windows.Forms.CheckBox();
            this.groupBoxEnds = new Ixritra.GX.Controls.GroupBoxControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.numericUpDownEndsFallOff = new Ixritra.GX.Controls.NumericUpDownControl();
            this.labelFalloffUnits = new Ixritra.GX.Controls.LabelControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelEndsFallOff = new Ixritra.GX.Controls.LabelControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.numericUpDownEndsDivisions = new Ixritra.GX.Controls.NumericUpDownControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelEndsDivisions = new Ixritra.GX.Controls.LabelControl();
            this.radioButtonEndsFlat = new System.Windows.Forms.RadioButton();
            this.radioButtonEndsRounded = new System.Windows.Forms.RadioButton();
            this.radioButtonEndsConical = new System.Windows.Forms.RadioButton();
            this.labelControlFeature = new Ixritra.GX.Controls.LabelControl();
            this.comboBoxControlFeatures = new Ixritra.GX.Controls.ComboBoxControl();
            this.panelScroll = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.stringFileBoxLabel = new Ixritra.GX.Controls.LabelControl();
            this.stringFileBox = new Ixritra.GX.Controls.EditStringControl();
            this.toolStrip1.SuspendLayout();
            this.groupBoxAppearance.SuspendLayout();
            this.groupBoxWireframe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriangles)).BeginInit();
            this.groupBoxEnds.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndsFallOff)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndsDivisions)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelScroll.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();

            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripButtonWireframe,
                this.toolStripButtonAdd,
                this.toolStripButtonAddEnds,
                this.toolStripSeparator1,
                this.toolStripButtonSelect,
                this.toolStripButtonDelete,
                this.toolStripButtonUndo,
                this.toolStripButtonRedo,
                this.toolStripButtonClear,
                this.toolStripSeparator2,
                this.toolStripButtonCreateSurface,
                this.toolStripButtonHelp,
                this.toolStripSeparator3});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;

            this.toolStripButtonWireframe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonWireframe.Image = Ixritra.DDDViewer.Properties.Resources.wireframe;
            resources.ApplyResources(this.toolStripButtonWireframe, "toolStripButtonWireframe");
            this.toolStripButtonWireframe.Name = "toolStripButtonWireframe";
            this.toolStripButtonWireframe.Click += new System.EventHandler(this.toolStripButtonWireframe_Click);

            this.toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAdd.Image = Ixritra.DDDViewer.Properties.Resources.wireframing_add_segment;
            resources.ApplyResources(this.toolStripButtonAdd, "toolStripButtonAdd");
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);

            this.toolStripButtonAddEnds.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAddEnds.Image = Ixritra.DDDViewer.Properties.Resources.ends;
            resources.ApplyResources(this.toolStripButtonAddEnds, "toolStripButtonAddEnds");
            this.toolStripButtonAddEnds.Name = "toolStripButtonAddEnds";
            this.toolStripButtonAddEnds.Click += new System.EventHandler(this.toolStripButtonAddEnds_Click);

            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");

            this.toolStripButtonSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSelect.Image = Ixritra.DDDViewer.Properties.Resources.Select_items;
            resources.ApplyResources(this.toolStripButtonSelect, "toolStripButtonSelect");
            this.toolStripButtonSelect.Name = "toolStripButtonSelect";
            this.toolStripButtonSelect.Click += new System.EventHandler(this.toolStripButtonSelect_Click);

            this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDelete.Image = Ixritra.DDDViewer.Properties.Resources.@remove;
            resources.ApplyResources(this.toolStripButtonDelete, "toolStripButtonDelete");
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);

            this.toolStripButtonUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonUndo, "toolStripButtonUndo");
            this.toolStripButtonUndo.Image = Ixritra.DDDViewer.Properties.Resources.undo;
            this.toolStripButtonUndo.Name = "toolStripButtonUndo";
            this.toolStripButtonUndo.Click += new System.EventHandler(this.toolStripButtonUndo_Click);

            this.toolStripButtonRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonRedo, "toolStripButtonRedo");
            this.toolStripButtonRedo.Image = Ixritra.DDDViewer.Properties.Resources.redo;
            this.toolStripButtonRedo.Name = "toolStripButtonRedo";
            this.toolStripButtonRedo.Click += new System.EventHandler(this.toolStripButtonRedo_Click);

            this.toolStripButtonClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonClear.Image = Ixritra.DDDViewer.Properties.Resources.trash_can;
            resources.ApplyResources(this.toolStripButtonClear, "toolStripButtonClear");
            this.toolStripButtonClear.Name = "toolStripButtonClear";
            this.toolStripButtonClear.Click += new System.EventHandler(this.toolStripButtonClear_Click);

            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");

            this.toolStripButtonCreateSurface.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonCreateSurface, "toolStripButtonCreateSurface");
            this.toolStripButtonCreateSurface.Image = Ixritra.DDDViewer.Properties.Resources.isosurface_save;
            this.toolStripButtonCreateSurface.Name = "toolStripButtonCreateSurface";
            this.toolStripButtonCreateSurface.Click += new System.EventHandler(this.toolStripButtonCreateSurface_Click);

            this.toolStripButtonHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHelp.Image = Ixritra.DDDViewer.Properties.Resources.help;
            resources.ApplyResources(this.toolStripButtonHelp, "toolStripButtonHelp");
            this.toolStripButtonHelp.Name = "toolStripButtonHelp";
            this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);

            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");

            resources.ApplyResources(this.radioButtonFill, "radioButtonFill");
            this.radioButtonFill.Name = "radioButtonFill";
            this.radioButtonFill.TabStop = true;
            this.radioButtonFill.UseVisualStyleBackColor = true;
            this.radioButtonFill.CheckedChanged += new System.EventHandler(this.radioButtonFill_CheckedChanged);

            resources.ApplyResources(this.radioButtonEdges, "radioButtonEdges");
            this.radioButtonEdges.Name = "radioButtonEdges";
            this.radioButtonEdges.TabStop = true;
            this.radioButtonEdges.UseVisualStyleBackColor = true;
            this.radioButtonEdges.CheckedChanged += new System.EventHandler(this.radioButtonEdges_CheckedChanged);

            resources.ApplyResources(this.radioButtonSmooth, "radioButtonSmooth");
            this.radioButtonSmooth.Name = "radioButtonSmooth";
            this.radioButtonSmooth.TabStop = true;
            this.radioButtonSmooth.UseVisualStyleBackColor = true;
            this.radioButtonSmooth.CheckedChanged += new System.EventHandler(this.radioButtonSmooth_CheckedChanged);

            resources.ApplyResources(this.labelColour, "labelColour");
            this.labelColour.Name = "labelColour";

            this.colourControl.AllowWhiteAsNone = false;
            resources.ApplyResources(this.colourControl, "colourControl");
            this.colourControl.DefaultValue = System.Drawing.Color.Black;
            this.colourControl.ErrorProviderBuddy = null;
            this.colourControl.INIComponent = null;
            this.colourControl.Name = "colourControl";
            this.colourControl.ColorChanged += new System.EventHandler(this.colourControl_ColorChanged);

            resources.ApplyResources(this.groupBoxAppearance, "groupBoxAppearance");
            this.groupBoxAppearance.Controls.Add(this.colourControl);
            this.groupBoxAppearance.Controls.Add(this.labelColour);
            this.groupBoxAppearance.Controls.Add(this.transparencyControl);
            this.groupBoxAppearance.Controls.Add(this.radioButtonSmooth);
            this.groupBoxAppearance.Controls.Add(this.radioButtonFill);
            this.groupBoxAppearance.Controls.Add(this.radioButtonEdges);
            this.groupBoxAppearance.Name = "groupBoxAppearance";
            this.groupBoxAppearance.SeparatorLook = true;
            this.groupBoxAppearance.TabStop = false;

            resources.ApplyResources(this.transparencyControl, "transparencyControl");
            this.transparencyControl.Name = "transparencyControl";
            this.transparencyControl.TransparencyChanged += new System.EventHandler(this.transparencyControl_TransparencyChanged);

            resources.ApplyResources(this.radioButtonAutoTriangles, "radioButtonAutoTriangles");
            this.radioButtonAutoTriangles.EnumValue = -2147483647;
            this.radioButtonAutoTriangles.ErrorProviderBuddy = null;
            this.radioButtonAutoTriangles.INIComponent = null;
            this.radioButtonAutoTriangles.Name = "radioButtonAutoTriangles";
            this.radioButtonAutoTriangles.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonAutoTriangles.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.radioButtonAutoTriangles.CheckedChanged += new System.EventHandler(this.radioButtonAutoTriangles_CheckedChanged);

            resources.ApplyResources(this.radioButtonChooseTriangles, "radioButtonChooseTriangles");
            this.radioButtonChooseTriangles.EnumValue = -2147483647;
            this.radioButtonChooseTriangles.ErrorProviderBuddy = null;
            this.radioButtonChooseTriangles.INIComponent = null;
            this.radioButtonChooseTriangles.Name = "radioButtonChooseTriangles";
            this.radioButtonChooseTriangles.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonChooseTriangles.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.radioButtonChooseTriangles.CheckedChanged += new System.EventHandler(this.radioButtonChooseTriangles_CheckedChanged);

            resources.ApplyResources(this.groupBoxWireframe, "groupBoxWireframe");
            this.groupBoxWireframe.Controls.Add(this.polygonEdgeSplittingMethodLabel);
            this.groupBoxWireframe.Controls.Add(this.polygonEdgeSplittingMethodBox);
            this.groupBoxWireframe.Controls.Add(this.numericUpDownTriangles);
            this.groupBoxWireframe.Controls.Add(this.labelControl1);
            this.groupBoxWireframe.Controls.Add(this.checkBoxSafeSnapppedVertices);
            this.groupBoxWireframe.Controls.Add(this.radioButtonAutoTriangles);
            this.groupBoxWireframe.Controls.Add(this.radioButtonChooseTriangles);
            this.groupBoxWireframe.Name = "groupBoxWireframe";
            this.groupBoxWireframe.SeparatorLook = true;
            this.groupBoxWireframe.TabStop = false;

            resources.ApplyResources(this.polygonEdgeSplittingMethodLabel, "polygonEdgeSplittingMethodLabel");
            this.polygonEdgeSplittingMethodLabel.Name = "polygonEdgeSplittingMethodLabel";

            resources.ApplyResources(this.polygonEdgeSplittingMethodBox, "polygonEdgeSplittingMethodBox");
            this.polygonEdgeSplittingMethodBox.DataSource = null;
            this.polygonEdgeSplittingMethodBox.DefaultValue = "";
            this.polygonEdgeSplittingMethodBox.ErrorProviderBuddy = null;
            this.polygonEdgeSplittingMethodBox.Force = true;
            this.polygonEdgeSplittingMethodBox.INIComponent = null;
            this.polygonEdgeSplittingMethodBox.Name = "polygonEdgeSplittingMethodBox";
            this.polygonEdgeSplittingMethodBox.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.polygonEdgeSplittingMethodBox.SelectedValueChanged += new System.EventHandler(this.polygonEdgeSplittingMethodBox_SelectedValueChanged);

            resources.ApplyResources(this.numericUpDownTriangles, "numericUpDownTriangles");
            this.numericUpDownTriangles.INIComponent = null;
            this.numericUpDownTriangles.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownTriangles.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownTriangles.Name = "numericUpDownTriangles";
            this.numericUpDownTriangles.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDownTriangles.ValueChanged += new System.EventHandler(this.numericUpDownTriangles_ValueChanged);

            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";

            resources.ApplyResources(this.checkBoxSafeSnapppedVertices, "checkBoxSafeSnapppedVertices");
            this.checkBoxSafeSnapppedVertices.AutoCheck = false;
            this.checkBoxSafeSnapppedVertices.Name = "checkBoxSafeSnapppedVertices";
            this.checkBoxSafeSnapppedVertices.UseVisualStyleBackColor = true;
            this.checkBoxSafeSnapppedVertices.Click += new System.EventHandler(this.checkBoxSafeSnapppedVertices_Click);

            resources.ApplyResources(this.groupBoxEnds, "groupBoxEnds");
            this.groupBoxEnds.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxEnds.Controls.Add(this.radioButtonEndsFlat);
            this.groupBoxEnds.Controls.Add(this.radioButtonEndsRounded);
            this.groupBoxEnds.Controls.Add(this.radioButtonEndsConical);
            this.groupBoxEnds.Name = "groupBoxEnds";
            this.groupBoxEnds.SeparatorLook = true;
            this.groupBoxEnds.TabStop = false;

            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel4, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.numericUpDownEndsFallOff);
            this.panel4.Controls.Add(this.labelFalloffUnits);
            this.panel4.Name = "panel4";

            this.numericUpDownEndsFallOff.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDownEndsFallOff, "numericUpDownEndsFallOff");
            this.numericUpDownEndsFallOff.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownEndsFallOff.INIComponent = null;
            this.numericUpDownEndsFallOff.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownEndsFallOff.Name = "numericUpDownEndsFallOff";
            this.numericUpDownEndsFallOff.ValueChanged += new System.EventHandler(this.numericUpDownEndsFallOff_ValueChanged);

            this.labelFalloffUnits.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            resources.ApplyResources(this.labelFalloffUnits, "labelFalloffUnits");
            this.labelFalloffUnits.Name = "labelFalloffUnits";

            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.labelEndsFallOff);
            this.panel3.Name = "panel3";

            resources.ApplyResources(this.labelEndsFallOff, "labelEndsFallOff");
            this.labelEndsFallOff.Name = "labelEndsFallOff";

            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.numericUpDownEndsDivisions);
            this.panel2.Name = "panel2";

            resources.ApplyResources(this.numericUpDownEndsDivisions, "numericUpDownEndsDivisions");
            this.numericUpDownEndsDivisions.INIComponent = null;
            this.numericUpDownEndsDivisions.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownEndsDivisions.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDownEndsDivisions.Name = "numericUpDownEndsDivisions";
            this.numericUpDownEndsDivisions.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDownEndsDivisions.ValueChanged += new System.EventHandler(this.numericUpDownEndsDivisions_ValueChanged);

            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.labelEndsDivisions);
            this.panel1.Name = "panel1";

            resources.ApplyResources(this.labelEndsDivisions, "labelEndsDivisions");
            this.labelEndsDivisions.Name = "labelEndsDivisions";

            resources.ApplyResources(this.radioButtonEndsFlat, "radioButtonEndsFlat");
            this.radioButtonEndsFlat.Name = "radioButtonEndsFlat";
            this.radioButtonEndsFlat.TabStop = true;
            this.radioButtonEndsFlat.UseVisualStyleBackColor = true;
            this.radioButtonEndsFlat.CheckedChanged += new System.EventHandler(this.radioButtonEndsFlat_CheckedChanged);

            resources.ApplyResources(this.radioButtonEndsRounded, "radioButtonEndsRounded");
            this.radioButtonEndsRounded.Name = "radioButtonEndsRounded";
            this.radioButtonEndsRounded.TabStop = true;
            this.radioButtonEndsRounded.UseVisualStyleBackColor = true;
            this.radioButtonEndsRounded.CheckedChanged += new System.EventHandler(this.radioButtonEndsRounded_CheckedChanged);

            resources.ApplyResources(this.radioButtonEndsConical, "radioButtonEndsConical");
            this.radioButtonEndsConical.Name = "radioButtonEndsConical";
            this.radioButtonEndsConical.TabStop = true;
            this.radioButtonEndsConical.UseVisualStyleBackColor = true;
            this.radioButtonEndsConical.CheckedChanged += new System.EventHandler(this.radioButtonEndsConical_CheckedChanged);

            resources.ApplyResources(this.labelControlFeature, "labelControlFeature");
            this.labelControlFeature.Name = "labelControlFeature";

            this.comboBoxControlFeatures.DataSource = null;
            this.comboBoxControlFeatures.DefaultValue = "";
            resources.ApplyResources(this.comboBoxControlFeatures, "comboBoxControlFeatures");
            this.comboBoxControlFeatures.ErrorProviderBuddy = null;
            this.comboBoxControlFeatures.Force = true;
            this.comboBoxControlFeatures.INIComponent = null;
            this.comboBoxControlFeatures.Name = "comboBoxControlFeatures";
            this.comboBoxControlFeatures.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.comboBoxControlFeatures.SelectedValueChanged += new System.EventHandler(this.comboBoxControlFeatures_SelectedValueChanged);

            resources.ApplyResources(this.panelScroll, "panelScroll");
            this.panelScroll.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelScroll.Controls.Add(this.tableLayoutPanel2);
            this.panelScroll.Controls.Add(this.groupBoxAppearance);
            this.panelScroll.Controls.Add(this.groupBoxEnds);
            this.panelScroll.Controls.Add(this.groupBoxWireframe);
            this.panelScroll.Name = "panelScroll";

            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.panel6, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel5, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.stringFileBox, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxControlFeatures, 1, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";

            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Controls.Add(this.labelControlFeature);
            this.panel6.Name = "panel6";

            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Controls.Add(this.stringFileBoxLabel);
            this.panel5.Name = "panel5";

            resources.ApplyResources(this.stringFileBoxLabel, "stringFileBoxLabel");
            this.stringFileBoxLabel.Name = "stringFileBoxLabel";

            this.stringFileBox.DefaultValue = "Value";
            resources.ApplyResources(this.stringFileBox, "stringFileBox");
            this.stringFileBox.ErrorProviderBuddy = null;
            this.stringFileBox.INIComponent = null;
            this.stringFileBox.Name = "stringFileBox";
            this.stringFileBox.ReadOnly = true;
            this.stringFileBox.UsePasswordChars = false;

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelScroll);
            this.Controls.Add(this.toolStrip1);
            this.Name = "WireframeControl";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBoxAppearance.ResumeLayout(false);
            this.groupBoxAppearance.PerformLayout();
            this.groupBoxWireframe.ResumeLayout(false);
            this.groupBoxWireframe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriangles)).EndInit();
            this.groupBoxEnds.ResumeLayout(false);
            this.groupBoxEnds.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndsFallOff)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndsDivisions)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelScroll.ResumeLayout(false);
            this.panelScroll.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
