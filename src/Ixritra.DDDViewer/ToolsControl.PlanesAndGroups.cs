/*
 * Drives the plane, 2D-group, 3D-group and interpretation sections of the layer tools panel. Sync
 * methods copy the selected model object (m_pi, m_g2, m_g3, or the selected interpretation item or
 * group) into the controls. Event handlers send user edits to View and then store the new value on
 * that same object. The shared m_bInternal flag is raised while sync methods write to controls,
 * and the handlers that check it return early, so values set by code are not sent back to View.
 * Relief edits that change base or scale also recompute the Z clip limits and resync the controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Engine.Map.SWIG;
using Ixritra.GX.Controls.Helpers.Sanity;
using Ixritra.GUI;

namespace Ixritra.DDDViewer
{
    public partial class ToolsControl : TranslateUserControl
    {
        #region Wireframing

        /// <summary>
        /// Rebuilds the wireframing note, button text and enabled state from the current selection.
        /// On a packed map the Start button is shown but disabled. For a selected item, the checks
        /// run in this order: an active session gives Stop, saved history gives Continue, and
        /// otherwise Start is enabled only if the feature has shapes. A selected group only gets a
        /// note when one of its items has history. If View reports wireframing as not enabled, the
        /// panel stays hidden.
        /// </summary>
        public void UpdateWireframingButton()
        {
            // Everything is reset to hidden and disabled first, so a branch that sets nothing
            // leaves the controls off. The chained assignments give the toolbar button and the
            // panel button the same Enabled value.
            c_interpNotes.Text = "";
            c_interpWireframeLayoutPanel.Visible = false;
            c_interpWireframingButton.Visible = false;
            toolStripButtonWireframe.Enabled = c_interpWireframingButton.Enabled = false;

            if (View.IsWireFramingEnabled())
            {
                if (View.DDDView.InPackedMap())
                {
                    c_interpNotes.Text = _("Wireframing is not allowed on a packed map. Unpack your map to enable the Start Wireframing option.");
                    toolStripButtonWireframe.ToolTipText = c_interpWireframingButton.Text = _("Start Wireframing");
                    c_interpWireframingButton.Visible = true;
                    toolStripButtonWireframe.Enabled = c_interpWireframingButton.Enabled = false;
                }
                else if (m_selectedInterpretationItem != null)
                {
                    // The active-session query takes only the group's file name, so any item from
                    // a file being wireframed falls into the Stop branch.
                    if (!View.IsWireFraming(m_selectedInterpretationItem.Group.FileName))
                    {
                        if (m_selectedInterpretationItem.HasWireframeHistory)
                        {
                            c_interpNotes.Text = _("The selected feature contains wireframing progress. To view the progress, or to clear the progress and start over, press Continue Wireframing.");
                            toolStripButtonWireframe.ToolTipText = c_interpWireframingButton.Text = _("Continue Wireframing");
                            c_interpWireframingButton.Visible = true;
                            toolStripButtonWireframe.Enabled = c_interpWireframingButton.Enabled = true;
                        }
                        else
                        {
                            toolStripButtonWireframe.ToolTipText = c_interpWireframingButton.Text = _("Start Wireframing");
                            c_interpWireframingButton.Visible = true;
                            // The geostring file is opened only to ask whether the primary feature
                            // has shapes, and the using block closes it before the method
                            // continues.
                            using (var gs = Ixritra.Core.GeoString.OpenRead(m_selectedInterpretationItem.Group.FileName))
                            {
                                if (!gs.FeatureHasShapes(m_selectedInterpretationItem.PrimaryGuid))
                                {
                                    c_interpNotes.Text = _("The selected feature has no interpretations and therefore cannot be wireframed.");
                                    toolStripButtonWireframe.Enabled = c_interpWireframingButton.Enabled = false;
                                }
                                else
                                {
                                    toolStripButtonWireframe.Enabled = c_interpWireframingButton.Enabled = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        toolStripButtonWireframe.ToolTipText = c_interpWireframingButton.Text = _("Stop Wireframing");
                        c_interpWireframingButton.Visible = true;
                        toolStripButtonWireframe.Enabled = c_interpWireframingButton.Enabled = true;
                        // Checked is set only in this branch, which marks the toolbar button while
                        // a session runs.
                        toolStripButtonWireframe.Checked = true;
                    }
                }
                else if (m_selectedInterpretationGroup != null)
                {
                    // The note is the same however many items have history, so the loop stops at
                    // the first one it finds.
                    foreach (InterpretationItem interpItem in m_selectedInterpretationGroup.Items.Values)
                    {
                        if (interpItem.HasWireframeHistory)
                        {
                            c_interpNotes.Text = _("This geostring file contains wireframing progress for one (or more) of the contained features. To view this progress, select the feature and press Continue Wireframing.");
                            break;
                        }
                    }
                }

                // A MaximumSize height of zero leaves the height unlimited, so the note wraps at
                // the parent's width minus 10 pixels.
                c_interpNotes.MaximumSize = new Size(c_interpWireframeLayoutPanel.Parent.Width - 10, 0);
                c_interpWireframeLayoutPanel.Visible = true;
                // Centers the panel horizontally in the tab page and keeps its Y; for example, a
                // 400-pixel page and a 300-pixel panel give X = 50.
                c_interpWireframeLayoutPanel.Location = new Point((c_tabPageInterpretationAttributes.Width - c_interpWireframeLayoutPanel.Width) / 2, c_interpWireframeLayoutPanel.Location.Y);
            }
        }

        private void c_tabPageInterpretationAttributes_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the note's wrap width in step with the tab page as it resizes, using the same
            // 10-pixel margin as UpdateWireframingButton.
            c_interpNotes.MaximumSize = new Size(c_tabPageInterpretationAttributes.Width - 10, 0);
        }

        /// <summary>
        /// Ignores changes made by code while m_bInternal is set. A selected group takes precedence
        /// over a selected item, and the slider value is applied to the transparency entries
        /// enumerated for whichever one is selected.
        /// </summary>
        private void c_interpTransp_TransparencyChanged(object sender, EventArgs e)
        {
            if (m_bInternal)
            {
                return;
            }

            if (m_selectedInterpretationGroup != null)
            {
                SetItemsTransparency(EnumerateTransparencyInfosForInterpretationGroup(m_selectedInterpretationGroup), c_interpTransp.Transparency);
            }
            else if (m_selectedInterpretationItem != null)
            {
                SetItemsTransparency(EnumerateTransparencyInfosForInterpretationItem(m_selectedInterpretationItem), c_interpTransp.Transparency);
            }
        }

        private void c_interpWireframingButton_Click(object sender, EventArgs e)
        {
            ToggleWireframing();
        }

        /// <summary>
        /// Acts only when an interpretation item is selected. It starts a session for the item's
        /// group file when none runs for it, and otherwise ends the current session. The feature
        /// name sent is the item's own Name when its SecondaryGuid is empty, and its parent's Name
        /// otherwise.
        /// </summary>
        private void ToggleWireframing()
        {
            if (m_selectedInterpretationItem != null)
            {
                if (!View.IsWireFraming(m_selectedInterpretationItem.Group.FileName))
                {
                    DocView.StartWireframing(m_selectedInterpretationItem.Group.FileName, m_selectedInterpretationItem.SecondaryGuid == System.Guid.Empty ? m_selectedInterpretationItem.Name : m_selectedInterpretationItem.Parent.Name);
                }
                else
                {
                    DocView.EndWireframing();
                }
            }
        }

        #endregion

        #region Adding and removing the interpretation editor controls

        /// <summary>
        /// Docks the editor to fill the split container's second panel and brings it to the front.
        /// When no tree node is selected, the first group node under m_node3D whose FileName
        /// matches the editor's is selected, so the tree shows what is being edited.
        /// </summary>
        public void EnableForEditingInterpretations(InterpretationEditorControl interpretationEditor)
        {
            c_splitContainer.Panel2.Controls.Add(interpretationEditor);
            interpretationEditor.Dock = DockStyle.Fill;
            interpretationEditor.BringToFront();

            if (!c_treeLayers.HasNodesSelected)
            {
                for (int i = 0; i < m_node3D.Nodes.Count; ++i)
                {
                    if ((m_node3D.Nodes[i].Tag is InterpretationGroupInfo) && (interpretationEditor.FileName == (m_node3D.Nodes[i].Tag as InterpretationGroupInfo).FileName))
                    {
                        c_treeLayers.SelectSingleNode(m_node3D.Nodes[i]);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Removes only the first InterpretationEditorControl found in the panel. The loop breaks
        /// right after Remove because removing a control shifts the indices of the collection being
        /// walked.
        /// </summary>
        public void DisableForEditingInterpretations()
        {
            for (int i = 0; i < c_splitContainer.Panel2.Controls.Count; ++i)
            {
                if (c_splitContainer.Panel2.Controls[i] is InterpretationEditorControl)
                {
                    c_splitContainer.Panel2.Controls.Remove(c_splitContainer.Panel2.Controls[i]);
                    break;
                }
            }
        }
        #endregion

        #region Plane Controls

        /// <summary>
        /// Copies m_pi into the plane controls while m_bInternal is raised, so these writes do not
        /// trigger handlers that call View. Oriented planes get the offset, scale and rotation
        /// labels, and Normal planes get the relief panel. A plane type matching neither case sets
        /// up no sub-panel here, but its transparency and clipping are still synced.
        /// </summary>
        private void SyncPlaneProperties()
        {
            m_bInternal = true;

            c_planeTransp.Transparency = m_pi.Transparency;
            switch (m_pi.Type)
            {
                case PlaneType.Oriented:
                    {
                        ShowOrientedPlaneControls();
                        SyncOrientedPlaneProperties();
                        break;
                    }
                case PlaneType.Normal:
                    {
                        ShowNormalPlaneControls();
                        SyncNormalPlaneProperties();
                        break;
                    }
            }
            c_clipSpatial.SetClippingControlValuesFromClipInfo(m_pi);

            ShowPlaneControls();

            m_bInternal = false;
        }

        private void SyncOrientedPlaneProperties()
        {
            // G12 with the invariant culture shows up to 12 significant digits with a period as
            // the decimal separator, whatever the user's locale.
            c_planeInfoLabelOffsetX.TextRight = m_pi.OffsetX.ToString(_n("G12"), CultureInfo.InvariantCulture);
            c_planeInfoLabelOffsetY.TextRight = m_pi.OffsetY.ToString(_n("G12"), CultureInfo.InvariantCulture);
            c_planeInfoLabelOffsetZ.TextRight = m_pi.OffsetZ.ToString(_n("G12"), CultureInfo.InvariantCulture);
            
            c_planeInfoLabelScaleX.TextRight = m_pi.ScaleX.ToString(_n("G12"), CultureInfo.InvariantCulture);
            c_planeInfoLabelScaleY.TextRight = m_pi.ScaleY.ToString(_n("G12"), CultureInfo.InvariantCulture);
            c_planeInfoLabelScaleZ.TextRight = m_pi.ScaleZ.ToString(_n("G12"), CultureInfo.InvariantCulture);

            c_planeInfoLabelRotationX.TextRight = m_pi.AngleX.ToString(_n("G12"), CultureInfo.InvariantCulture);
            c_planeInfoLabelRotationY.TextRight = m_pi.AngleY.ToString(_n("G12"), CultureInfo.InvariantCulture);
            c_planeInfoLabelRotationZ.TextRight = m_pi.AngleZ.ToString(_n("G12"), CultureInfo.InvariantCulture);
        }

        private void SyncNormalPlaneProperties()
        {
            c_editReliefGrid.SetFilePath(m_pi.SurfaceFile);
            // The edit shows the sample in units of 16, so a Sample of 8 displays 128, while the
            // track bar holds the raw Sample.
            c_editReliefRes.SetValue(m_pi.Sample * 16);
            c_trackReliefRes.Value = m_pi.Sample;

            double scale;
            // The scale is rounded to 8 significant digits by formatting and reparsing it; for
            // example, 0.1234567891 becomes 0.12345679. If parsing fails, the unrounded value is
            // shown.
            double scaleFromOriginal = m_pi.Scale;
            string str = String.Format(CultureInfo.InvariantCulture, "{0:G8}", scaleFromOriginal);
            if (Double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out scale))
            {
                scaleFromOriginal = scale;
            }
            c_editReliefScale.SetValue(scaleFromOriginal);

            c_editReliefBase.SetValue(m_pi.Base);
            c_editPlaneOffset.SetValue(m_pi.OffsetZ);

            // When the limits are not valid, the relief controls are disabled and the method
            // returns before Limits and Clip are written to the range control.
            if (!m_pi.LimitsValid)
            {
                c_groupBoxReliefRange.Enabled = false;
                c_rangeRelief.Enabled = false;
                c_btnReliefDefaults.Enabled = false;
                c_btnReliefRescale.Enabled = false;
                c_editReliefBase.Enabled = false;
                c_editReliefScale.Enabled = false;
                c_editReliefRes.Enabled = false;
                c_trackReliefRes.Enabled = false;
                
                return;
            }

            c_groupBoxReliefRange.Enabled = true;
            c_rangeRelief.Enabled = true;
            c_btnReliefDefaults.Enabled = true;
            c_btnReliefRescale.Enabled = true;
            c_editReliefBase.Enabled = true;
            c_editReliefScale.Enabled = true;
            c_editReliefRes.Enabled = true;
            c_trackReliefRes.Enabled = true;
            
            // Limits is assigned before Value, so the range control has its bounds before the clip
            // range is placed within them.
            c_rangeRelief.Limits = m_pi.Limits;
            c_rangeRelief.Value = m_pi.Clip;
        }

        /// <summary>
        /// Hides the offset label and edit and both sub-panels. Each Show method calls this first,
        /// so only the controls it turns back on stay visible.
        /// </summary>
        private void HidePlaneControls()
        {
            c_lblPlaneOffset.Visible = false;
            c_editPlaneOffset.Visible = false;

            c_panelPlaneOriented.Visible = false;
            c_panelPlaneRelief.Visible = false;
        }

        /// <summary>
        /// Leaves only the offset label and edit visible, with both sub-panels hidden.
        /// </summary>
        private void ShowPlanControls()
        {
            HidePlaneControls();

            c_lblPlaneOffset.Visible = true;
            c_editPlaneOffset.Visible = true;
        }

        private void ShowNormalPlaneControls()
        {
            HidePlaneControls();

            c_lblPlaneOffset.Visible = true;
            c_editPlaneOffset.Visible = true;
            c_panelPlaneRelief.Visible = true;
        }

        private void ShowOrientedPlaneControls()
        {
            HidePlaneControls();

            c_panelPlaneOriented.Visible = true;
        }

        /// <summary>
        /// Sends the new transparency for m_pi unless the change came from SyncPlaneProperties.
        /// </summary>
        private void c_planeTransp_TransparencyChanged(object sender, EventArgs e)
        {
            if (m_bInternal)
            {
                return;
            }

            SetItemTransparency(m_pi, c_planeTransp.Transparency);
        }

        /// <summary>
        /// Pressing Enter in each of these edits runs the same commit as leaving the field, so both
        /// paths share one set of checks.
        /// </summary>
        private void c_editReliefOffset_EnterKeyPressed(object sender, EventArgs e)
        {
            c_editPlaneOffset_Leave(sender, e);
        }

        private void c_editReliefBase_EnterKeyPressed(object sender, EventArgs e)
        {
            c_editReliefBase_Leave(sender, e);
        }

        private void c_editReliefScale_EnterKeyPressed(object sender, EventArgs e)
        {
            c_editReliefScale_Leave(sender, e);
        }

        private void c_editReliefRes_EnterKeyPressed(object sender, EventArgs e)
        {
            c_editReliefRes_Leave(sender, e);
        }

        /// <summary>
        /// Applies a newly chosen relief grid file. Nothing happens when the path equals the
        /// current SurfaceFile, or when it is non-empty and names a file that does not exist; an
        /// empty path passes both checks and is sent to View. The returned settings replace base,
        /// scale, MagScale, limits, clip and Sample on m_pi, and then the controls are resynced.
        /// </summary>
        private void c_editPlaneRelief_TextChanged(object sender, EventArgs e)
        {
            if (m_bInternal)
            {
                return;
            }

            string filePath = c_editReliefGrid.strFilePath();
            if (filePath == m_pi.SurfaceFile)
            {
                return;
            }

            if (!String.IsNullOrEmpty(filePath) && !FileUtil.FileExists(filePath))
            {
                return;
            }

            // The settings object returned by View is disposed when the block ends, so every value
            // needed from it is copied to m_pi inside the block.
            using (var psi = View.SetPlaneReliefGrid(m_pi.Name, filePath))
            {
                m_pi.SurfaceFile = filePath;
                m_pi.Base = psi.Base;
                m_pi.Scale = psi.Scale;
                m_pi.MagScale = psi.MagScale;
                m_pi.LimitsValid = psi.Max != -1e+32 && psi.Max != -1e+32;
                if (m_pi.LimitsValid)
                {
                    m_pi.Limits = Range.Create(psi.Min, psi.Max);
                    // When either stored clip bound is -1e+32, the clip covers the full limits.
                    // Otherwise each bound is clamped into [Min, Max]; for example, Min 0, Max 10,
                    // ClipMin -5 and ClipMax 20 give a clip of [0, 10].
                    if (psi.ClipMin == -1e+32 || psi.ClipMax == -1e+32)
                    {
                        m_pi.Clip = m_pi.Limits;
                    }
                    else
                    {
                        m_pi.Clip = Range.Create(Math.Max(psi.Min, Math.Min(psi.Max, psi.ClipMin)), Math.Max(psi.Min, Math.Min(psi.Max, psi.ClipMax)));
                    }
                    // The Z clip limits depend on the limits, base and scale just copied, so they
                    // are recomputed only after those values are set.
                    m_pi.ZClipInfo.Limits = GetReliefPlaneZClipInfoLimits();
                }
                m_pi.Sample = psi.Sample;
                SyncPlaneProperties();
            }
        }

        /// <summary>
        /// Commits the plane offset. A value of -1e+32 from the edit restores the stored OffsetZ
        /// without calling View, and an unchanged value is skipped. Otherwise View receives the
        /// value first, and m_pi.OffsetZ is updated afterwards.
        /// </summary>
        private void c_editPlaneOffset_Leave(object sender, EventArgs e)
        {
            if (m_bInternal)
            {
                return;
            }

            if (c_editPlaneOffset.dGetValue() == -1e+32)
            {
                c_editPlaneOffset.SetValue(m_pi.OffsetZ);
                return;
            }
            if (c_editPlaneOffset.dGetValue() == m_pi.OffsetZ)
            {
                return;
            }
            
            View.SetPlaneOffset(m_pi.Name, c_editPlaneOffset.dGetValue());
            m_pi.OffsetZ = c_editPlaneOffset.dGetValue();
        }

        /// <summary>
        /// Follows the same pattern as the offset. A new base shifts the Z clip limits, so they are
        /// recomputed and the controls resynced.
        /// </summary>
        private void c_editReliefBase_Leave(object sender, EventArgs e)
        {
            if (m_bInternal)
            {
                return;
            }

            if (c_editReliefBase.dGetValue() == -1e+32)
            {
                c_editReliefBase.SetValue(m_pi.Base);
                return;
            }
            if (c_editReliefBase.dGetValue() == m_pi.Base)
            {
                return;
            }

            View.SetPlaneReliefBase(m_pi.Name, c_editReliefBase.dGetValue());
            m_pi.Base = c_editReliefBase.dGetValue();
            m_pi.ZClipInfo.Limits = GetReliefPlaneZClipInfoLimits();
            SyncPlaneProperties();
        }

        private void c_editReliefScale_Leave(object sender, EventArgs e)
        {
            if (m_bInternal)
            {
                return;
            }

            // A scale of -1e+32, zero or a negative number is rejected, and the edit is restored
            // to the stored scale, rounded to 8 significant digits as in
            // SyncNormalPlaneProperties.
            if (c_editReliefScale.dGetValue() == -1e+32 || c_editReliefScale.dGetValue() <= 0.0)
            {
                double scaleFromOriginal = m_pi.Scale;
                double scale;
                string str = String.Format(CultureInfo.InvariantCulture, "{0:G8}", scaleFromOriginal);
                if (Double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out scale))
                {
                    scaleFromOriginal = scale;
                }
                c_editReliefScale.SetValue(scaleFromOriginal);
                return;
            }
            if (c_editReliefScale.dGetValue() == m_pi.Scale)
            {
                return;
            }

            // The Z clip limits are multiplied by Scale, so they are recomputed after m_pi.Scale
            // changes.
            View.SetPlaneReliefScale(m_pi.Name, c_editReliefScale.dGetValue());
            m_pi.Scale = c_editReliefScale.dGetValue();
            m_pi.ZClipInfo.Limits = GetReliefPlaneZClipInfoLimits();
            SyncPlaneProperties();
        }

        private void c_rangeRelief_RangeChanged(object sender, EventArgs e)
        {
            if (m_bInternal)
            {
                return;
            }

            // Both bounds are compared, so an event that leaves the clip unchanged does not call
            // View.
            if (c_rangeRelief.Value.LowerBound == m_pi.Clip.LowerBound && c_rangeRelief.Value.UpperBound == m_pi.Clip.UpperBound)
            {
                return;
            }

            View.SetPlaneReliefClip(m_pi.Name, c_rangeRelief.Value.LowerBound, c_rangeRelief.Value.UpperBound);
            m_pi.Clip = c_rangeRelief.Value;
        }

        /// <summary>
        /// Resets the relief to Sample 8, base 0, scale 1 and a clip covering the full limits. All
        /// of these are sent to View in one call before they are mirrored on m_pi.
        /// </summary>
        private void c_btnReliefDefaults_Click(object sender, EventArgs e)
        {
            if (m_pi == null)
            {
                return;
            }

            View.SetPlaneReliefInfo(m_pi.Name, 8, 0.0, 1.0, m_pi.Limits.LowerBound, m_pi.Limits.UpperBound);
            m_pi.Sample = 8;
            m_pi.Base = 0.0;
            m_pi.Scale = 1.0;
            m_pi.Clip = m_pi.Limits;
            m_pi.ZClipInfo.Limits = GetReliefPlaneZClipInfoLimits();
            SyncPlaneProperties();
        }

        /// <summary>
        /// Works like the defaults button, except that the base becomes the lower limit and the
        /// scale becomes MagScale, so the lower limit maps to zero in the Z clip limits.
        /// </summary>
        private void c_btnReliefRescale_Click(object sender, EventArgs e)
        {
            if (m_pi == null)
            {
                return;
            }

            View.SetPlaneReliefInfo(m_pi.Name, 8, m_pi.Limits.LowerBound, m_pi.MagScale, m_pi.Limits.LowerBound, m_pi.Limits.UpperBound);
            m_pi.Sample = 8;
            m_pi.Base = m_pi.Limits.LowerBound;
            m_pi.Scale = m_pi.MagScale;
            m_pi.Clip = m_pi.Limits;
            m_pi.ZClipInfo.Limits = GetReliefPlaneZClipInfoLimits();
            SyncPlaneProperties();
        }

        private void c_editReliefRes_Leave(object sender, EventArgs e)
        {
            if (m_bInternal)
            {
                return;
            }

            // The entry is rounded up to a whole number of 16-unit steps, clamped to 1..72 and
            // written back. For example, 100 gives sample 7 and shows 112; 2000 clamps to 72 and
            // shows 1152; 0 becomes 1 and shows 16.
            int sample = (c_editReliefRes.iGetValue() + 15) / 16;
            sample = Math.Max(Math.Min(sample, 72), 1);
            c_editReliefRes.SetValue(sample * 16);
            c_trackReliefRes.Value = sample;

            // The edit and the track bar are normalized even when the sample is unchanged; only
            // the View call and the m_pi update are skipped.
            if (sample == m_pi.Sample)
            {
                return;
            }

            View.SetPlaneReliefSample(m_pi.Name, sample);
            m_pi.Sample = sample;
        }

        private void c_trackReliefRes_Scroll(object sender, EventArgs e)
        {
            if (m_bInternal)
            {
                return;
            }

            // The track bar holds the raw sample, so the edit shows that value multiplied by 16.
            c_editReliefRes.SetValue(c_trackReliefRes.Value * 16);
            if (c_trackReliefRes.Value == m_pi.Sample)
            {
                return;
            }

            View.SetPlaneReliefSample(m_pi.Name, c_trackReliefRes.Value);
            m_pi.Sample = c_trackReliefRes.Value;
        }

        /// <summary>
        /// Maps the relief limits into Z by subtracting Base and then multiplying by Scale; for
        /// example, limits [100, 500] with base 100 and scale 2 give [0, 800]. Limits that are not
        /// valid, or are null, give [0, 0]. Both results pass -1e+32 to Range.Create as the third
        /// argument.
        /// </summary>
        private Range<double> GetReliefPlaneZClipInfoLimits()
        {
            if (m_pi.LimitsValid && (m_pi.Limits != null))
            {
                double lower = (m_pi.Limits.LowerBound - m_pi.Base) * m_pi.Scale;
                double upper = (m_pi.Limits.UpperBound - m_pi.Base) * m_pi.Scale;
                return Range.Create(lower, upper, -1e+32);
            }
            return Range.Create(0.0, 0.0, -1e+32);
        }

        #endregion

        #region Group2DControls

        /// <summary>
        /// Shows the color editor only for GRID_2D groups and the color scheme button only for
        /// MAP_2D groups, while transparency is shown for any type. m_bInternal is raised before
        /// any control is written.
        /// </summary>
        private void SyncGroup2DProperties()
        {
            m_bInternal = true;

            if (m_g2.Type == GROUP_2D_TYPE.GRID_2D)
            {
                c_2dcolEdit.SetColor(m_g2.Color);
                c_lbl2dCol.Visible = true;
                c_2dcolEdit.Visible = true;
            }
            else
            {
                c_lbl2dCol.Visible = false;
                c_2dcolEdit.Visible = false;
            }

            c_2dTrans.Transparency = m_g2.Transparency;

            c_btn2dColScheme.Visible = m_g2.Type == GROUP_2D_TYPE.MAP_2D;
            
            Show2DControls();
        }

        private void c_2dTrans_TransparencyChanged(object sender, EventArgs e)
        {
            if (m_bInternal)
            {
                return;
            }

            SetItemTransparency(m_g2, c_2dTrans.Transparency);
        }

        /// <summary>
        /// Sends the color to View only when it differs from m_g2.Color. The tree is invalidated
        /// either way, so nodes drawn from colors repaint.
        /// </summary>
        private void c_2dcolEdit_ColorChanged(object sender, EventArgs e)
        {
            if (m_g2.Color != c_2dcolEdit.iGetColor())
            {
                View.SetColour(m_g2.Name, c_2dcolEdit.iGetColor());
                m_g2.Color = c_2dcolEdit.iGetColor();
            }

            c_treeLayers.Invalidate();
        }

        /// <summary>
        /// Opens View's colour tool for the 2D group, identified by its Name.
        /// </summary>
        private void c_btn2dColScheme_Click(object sender, EventArgs e)
        {
            View.ColourTool(m_g2.Name);
        }

        #endregion

        #region Group3DControls

        /// <summary>
        /// Keeps m_bInternal raised while the color, transparency and clipping controls take m_g3's
        /// values, then clears it.
        /// </summary>
        private void SyncGroup3DProperties()
        {
            m_bInternal = true;

            ShowGroupControls();

            c_colEdit3d.SetColor(m_g3.Color);
            c_3dGroupTrans.Transparency = m_g3.Transparency;

            c_clipSpatial.SetClippingControlValuesFromClipInfo(m_g3);

            m_bInternal = false;
        }

        /// <summary>
        /// Mirrors c_2dcolEdit_ColorChanged for the 3D group: the color is sent to View only when
        /// it changed, and the tree always repaints.
        /// </summary>
        private void c_colEdit3d_ColorChanged(object sender, EventArgs e)
        {
            if (m_g3.Color != c_colEdit3d.iGetColor())
            {
                View.SetColour(m_g3.Name, c_colEdit3d.iGetColor());
                m_g3.Color = c_colEdit3d.iGetColor();
            }

            c_treeLayers.Invalidate();
        }

        private void c_3dGroupTrans_TransparencyChanged(object sender, EventArgs e)
        {
            if (m_bInternal)
            {
                return;
            }

            SetItemTransparency(m_g3, c_3dGroupTrans.Transparency);
        }

        #endregion

        #region Extra Tree Node Drawing

        /// <summary>
        /// Default drawing always runs. Nodes whose ImageIndex lies beyond the image list's count
        /// also get a glyph drawn over it, and a null or empty image list skips that extra drawing.
        /// </summary>
        private void c_treeLayers_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            e.DrawDefault = true;

            if ((m_oImageList != null) && (m_oImageList.Images.Count > 0) && (e.Node.ImageIndex >= m_oImageList.Images.Count))
            {
                DrawSpecialNode(e.Node, e.Graphics);
            }
        }

        /// <summary>
        /// Picks the glyph from the node's Tag. Child surfaces and interpretation items get
        /// color-mapped images, and any other tag falls back to DrawLinesForNodeWithoutImage.
        /// </summary>
        private void DrawSpecialNode(TreeNode node, Graphics graphics)
        {
            if (node.Tag is ChildSurface)
            {
                DrawSurfaceChildNode(node, graphics);
            }
            else if (node.Tag is InterpretationItem)
            {
                DrawInterpretationNode(node, graphics);
            }
            else
            {
                DrawLinesForNodeWithoutImage(node, graphics);
            }
        }


        private void DrawInterpretationNode(TreeNode node, Graphics graphics)
        {
            InterpretationItem interpretationItem = node.Tag as InterpretationItem;

            // Polygons get the polygon image and other interpretations get the line image, each
            // tinted with the item's Color.
            DrawNodeImageWithMagentaMappedToColor(node, graphics, interpretationItem.IsPolygon ? m_oPolyImage : m_oLineImage, interpretationItem.Color);
        }

        private void DrawSurfaceChildNode(TreeNode node, Graphics graphics)
        {
            ChildSurface childSurface = node.Tag as ChildSurface;

            // Closed surfaces get the ellipse image and open surfaces get the open-arc image, both
            // tinted with the surface's Color.
            if (childSurface.IsClosed)
            {
                DrawNodeImageWithMagentaMappedToColor(node, graphics, m_oEllipseImage, childSurface.Color);
            }
            else
            {
                DrawNodeImageWithMagentaMappedToColor(node, graphics, m_oOpenArcImage, childSurface.Color);
            }
        }

        /// <summary>
        /// Draws the image at its own size with magenta pixels remapped to the color converted
        /// through ColAny. It is placed 3 pixels left of the node's text bounds and 1 pixel below
        /// their top; for example, a node at Left 40 with a 16-pixel image draws at X = 21.
        /// </summary>
        static void DrawNodeImageWithMagentaMappedToColor(TreeNode node, Graphics graphics, Image image, int geoColor)
        {
            ColAny col = new ColAny(geoColor);

            var colorMap = new ColorMap[1];
            colorMap[0] = new ColorMap { OldColor = Color.Magenta, NewColor = col.GetColor() };

            var imgAttr = new ImageAttributes();
            imgAttr.SetRemapTable(colorMap);

            Rectangle rect = new Rectangle
                         {
                             X = node.Bounds.Left - 3 - image.Width,
                             Y = node.Bounds.Top + 1,
                             Width = image.Width,
                             Height = image.Height
                         };

            graphics.DrawImage(image, rect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imgAttr);
        }

        private void c_treeLayers_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            // After a collapse, the area of a custom-drawn node is repainted when checkboxes are
            // off, so its glyph is drawn again.
            if (!c_treeLayers.CheckBoxes && (m_oImageList != null) && (e.Node.ImageIndex >= m_oImageList.Images.Count))
            {
                c_treeLayers.Invalidate(e.Node.Bounds);
            }
        }


        #endregion // Extra Tree Node Drawing

        #region Context Menu

        /// <summary>
        /// The menu is cancelled when no tree node is selected and neither a planes node nor a 3D
        /// node is selected. For plane or group nodes, only collapse and expand are offered.
        /// Otherwise rename and the selection items are shown, plus Remove if any non-child item is
        /// selected, or else Delete if only child surfaces are selected.
        /// </summary>
        private void c_contextMenuTree_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool planeOrGroupSelected = IsPlanesNodeSelected() || Is3DNodeSelected();

            if (!c_treeLayers.HasNodesSelected && !planeOrGroupSelected)
                e.Cancel = true;

            renameToolStripMenuItem.Visible = !planeOrGroupSelected;
            selectNoneToolStripMenuItem.Visible = !planeOrGroupSelected;
            selectAllToolStripMenuItem.Visible = !planeOrGroupSelected;
            removeToolStripMenuItem.Visible = false;
            deleteToolStripMenuItem.Visible = false;
            if (!planeOrGroupSelected)
            {
                if (AtLeastOneNonChildItemSelected())
                    removeToolStripMenuItem.Visible = true;
                else if (OnlyChildSurfaceItemsSelected())
                    deleteToolStripMenuItem.Visible = true;
            }
            collapseAllToolStripMenuItem.Visible = planeOrGroupSelected;
            expandAllToolStripMenuItem.Visible = planeOrGroupSelected;
            // The metadata item's visibility follows whatever Enabled state it already has.
            metadataToolStripMenuItem.Visible = metadataToolStripMenuItem.Enabled;
        }

        #endregion // Context Menu
    }
}
