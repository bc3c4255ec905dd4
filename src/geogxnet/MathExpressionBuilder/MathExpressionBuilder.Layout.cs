/*
 * Builds and maintains the table that assigns a file or channel to each identifier in the
 * expression, and adapts the form's layout to the run type. RefreshDefinitionTable first picks a
 * master identifier. It then either clears the panel or drops only the rows whose identifiers have
 * gone, and adds a file picker or channel combo row, each with a label, for every identifier not
 * already shown. All rows share the iIdentifierRowNum counter, which each add increments and each
 * removal resets or recomputes, and a row's controls are tied together by Tag and by names ending
 * in '-' plus the identifier. The CustomizeFormLayout methods set the title, instructions,
 * buttons, tabs and common-task lists for one run type, AnchorControls and UnanchorControls switch
 * how controls follow resizing, and AddNumberedIdentifier inserts the next unused variable name at
 * the caret.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Microsoft.Win32;

namespace Ixritra.GX.MathExpressionBuilder
{
    public partial class MathExpressionBuilder : BaseForm
    {

        /// <summary>
        /// Rebuilds the assignment table for the current lsIdentifiers. The master ID is worked out
        /// before RemoveControlsAsNeeded runs, so DetermineMasterId still sees the row count left
        /// by the previous refresh. Rows are added in list order at iIdentifierRowNum, which each
        /// successful add increments. Identifiers that already have a control are skipped, so after
        /// a partial removal only new identifiers get rows, placed after the highest remaining row.
        /// </summary>
        private void RefreshDefinitionTable(bool bInputIsCurrentlyWellFormed)
        {
            string sMasterID = DetermineMasterId();

            RemoveControlsAsNeeded(sMasterID);

            // Grid runs give every identifier a grid picker; only the master's label is bold.
            if (sRunType.Equals(_n("grid")))
            {

                foreach (string sValue in lsIdentifiers)
                {
                    AddFileEditRowInTableIfNotPresentAlready(iIdentifierRowNum, sValue, _n("grid"), sMasterID.Equals(sValue));
                }

            }
            else if (sRunType.Equals(_n("voxel")))
            {

                foreach (string sValue in lsIdentifiers)
                {
                    // The kind is chosen by the first letter, ignoring case: 'v2' gets a voxel
                    // picker, 'G1' a grid picker, 's' a surface picker, and any other name, an
                    // empty one included, a picker that accepts voxels or grids. Grid and surface
                    // rows are never marked as master.
                    if (sValue.ToUpper().StartsWith(_n("V")))
                    {
                        AddFileEditRowInTableIfNotPresentAlready(iIdentifierRowNum, sValue, _n("voxel"), sMasterID.Equals(sValue));
                    }
                    else if (sValue.ToUpper().StartsWith(_n("G")))
                    {
                        AddFileEditRowInTableIfNotPresentAlready(iIdentifierRowNum, sValue, _n("grid"), false);
                    }
                    else if (sValue.ToUpper().StartsWith(_n("S")))
                    {
                        AddFileEditRowInTableIfNotPresentAlready(iIdentifierRowNum, sValue, _n("surface"), false);
                    }
                    else
                    {
                        AddFileEditRowInTableIfNotPresentAlready(iIdentifierRowNum, sValue, _n("voxel_or_grid"), sMasterID.Equals(sValue));
                    }
                }

            }
            else
            {
                // Any other run type uses channel combo boxes; bInputIsCurrentlyWellFormed affects
                // whether output channels are required.
                foreach (string sValue in lsIdentifiers)
                {
                    AddComboBoxRowInTableIfNotPresentAlready(iIdentifierRowNum, sValue, bInputIsCurrentlyWellFormed);
                }
            }
        }

        /// <summary>
        /// Chooses between a full rebuild and a trim by comparing with the state saved by the
        /// previous call. Only the first iMax identifiers are compared, iMax being one less than
        /// the shorter list: with 3 current and 2 previous names, only the first name is checked,
        /// and if either list has at most one entry the comparison always passes.
        /// </summary>
        private void RemoveControlsAsNeeded(string sMasterID)
        {
            int iMax = Math.Max(0, Math.Min(lsIdentifiers.Count - 1, lsPreviousIdentifiers.Count - 1));

            bool bTargetMatchesPrev = lsIdentifiers.Take(iMax).SequenceEqual(lsPreviousIdentifiers.Take(iMax));

            // A change of run type or of master also forces a full rebuild, since row kinds and
            // bold labels depend on them.
            if (!bTargetMatchesPrev || sRunType != sPrevRunType || sPrevMasterID != sMasterID)
            {
                RemoveAllControls();
            }
            else
            {
                RemoveUnusedControls();
            }

            // Saved after the comparison so the next call compares against this refresh; the
            // identifier list is copied so later changes to lsIdentifiers do not alter the
            // snapshot.
            sPrevRunType = sRunType;
            sPrevMasterID = sMasterID;
            lsPreviousIdentifiers = new List<string>(lsIdentifiers);
        }

        /// <summary>
        /// Returns the identifier whose label is shown as master, or an empty string. With no
        /// explicit master, the first candidate is returned only when iIdentifierRowNum is above
        /// zero, that is when rows already exist, so a first refresh yields an empty result. An
        /// explicit master is returned only if it is a candidate found in lsIdentifiers. Run types
        /// other than grid, voxel and channel always yield an empty string.
        /// </summary>
        private string DetermineMasterId()
        {
            int iPos = 0;

            if (sRunType.Equals(_n("grid")))
            {
                foreach (string sIndex in lsIdentifiers)
                {
                    if (iIdentifierRowNum > 0 && sExplicitMasterInput.Equals(""))
                    {
                        return sIndex;
                    }
                    else if (sExplicitMasterInput.Equals(sIndex))
                    {
                        return sExplicitMasterInput;
                    }
                    iPos++;
                }

            }
            else if (sRunType.Equals(_n("voxel")))
            {

                foreach (string sIndex in lsIdentifiers)
                {
                    // Any identifier not starting with g or G is a candidate, so 'V1', 'S1' and
                    // 'x' qualify while 'G1' is passed over.
                    if (sIndex.StartsWith(_n("v")) || sIndex.StartsWith(_n("V")) || (!sIndex.StartsWith(_n("g")) && !sIndex.StartsWith(_n("G"))))
                    {
                        if (iIdentifierRowNum > 0 && sExplicitMasterInput.Equals(""))
                        {
                            return sIndex;
                        }
                        else if (sExplicitMasterInput.Equals(sIndex))
                        {
                            return sExplicitMasterInput;
                        }
                    }
                    iPos++;
                }

            }
            else if (sRunType.Equals(_n("channel")))
            {

                foreach (string sIndex in lsIdentifiers)
                {
                    if (iIdentifierRowNum > 0 && sExplicitMasterInput.Equals(""))
                    {
                        return sIndex;
                    }
                    else if (sExplicitMasterInput.Equals(sIndex))
                    {
                        return sExplicitMasterInput;
                    }
                    iPos++;
                }
            }

            return "";
        }



        /// <summary>
        /// The controls are copied to a list first so the panel can be cleared in one step and each
        /// control disposed afterwards without changing the collection being enumerated. Resetting
        /// the counter makes the next added row start at the top.
        /// </summary>
        private void RemoveAllControls()
        {
            List<Control> clControlList = new List<Control>();
            foreach (Control cControl in pAssignIdentifiers.Controls)
            {
                clControlList.Add(cControl);
            }
            pAssignIdentifiers.Controls.Clear();

            foreach (Control cControl in clControlList)
            {
                cControl.Dispose();
            }

            iIdentifierRowNum = 0;
        }

        /// <summary>
        /// Drops every control, value or label, whose Tag is not in lsIdentifiers; controls without
        /// a string Tag are dropped as well, while PictureBox controls are left in place. Removal
        /// is collected first and done after the loop, because removing from
        /// pAssignIdentifiers.Controls while enumerating it would change the collection.
        /// </summary>
        private void RemoveUnusedControls()
        {
            List<Control> clControlList = new List<Control>();
            List<string> clMatchedIdentifierList = new List<string>();

            foreach (Control cControl in pAssignIdentifiers.Controls)
            {
                if (cControl is PictureBox) continue;

                string sID = cControl.Tag as string;

                if (!lsIdentifiers.Contains(sID))
                {
                    if (!string.IsNullOrEmpty(sID) && !clMatchedIdentifierList.Contains(sID))
                    {
                        clMatchedIdentifierList.Add(sID);

                    }
                    clControlList.Add(cControl);
                }
            }


            foreach (Control cControl in clControlList)
            {
                pAssignIdentifiers.Controls.Remove(cControl);
                cControl.Dispose();
            }
            // The counter moves to one past the highest remaining row, so the next row fills the
            // next free slot. Removed rows in the middle are not moved up.
            iIdentifierRowNum = 0;
            foreach (Control cControl in pAssignIdentifiers.Controls)
            {
                // Only value controls count, since labels are named 'label-'; a value control's
                // TabIndex is its row number. If rows 0 and 3 remain, the counter becomes 4.
                if (cControl.Name.StartsWith(_n("value-")))
                {
                    iIdentifierRowNum = Math.Max(iIdentifierRowNum, cControl.TabIndex + 1);
                }
            }
        }


        /// <summary>
        /// Matches on Tag, which both a row's value control and its label carry, so either one
        /// being present counts as existing.
        /// </summary>
        private bool DoesControlAlreadyExist(string sIDName)
        {
            bool bControlExists = false;

            foreach (Control cControl in pAssignIdentifiers.Controls)
            {
                if (sIDName == cControl.Tag as string)
                {
                    bControlExists = true;
                    break;
                }
            }

            return bControlExists;
        }

        private void AddFileEditRowInTableIfNotPresentAlready(int iRowNum, string sIDName, string sFileType, bool bIsMasterInput)
        {
            if (!DoesControlAlreadyExist(sIDName))
            {
                AddFileEditRowInTable(iRowNum, sIDName, sFileType, bIsMasterInput);
            }
        }

        /// <summary>
        /// Creates a file picker for one identifier at row iRowNum, then its label, and increments
        /// iIdentifierRowNum. The picker is 85 pixels narrower than the panel, and its left edge is
        /// 49 pixels in (panel width minus picker width minus 36), leaving room for the label.
        /// </summary>
        private void AddFileEditRowInTable(int iRowNum, string sIDName, string sFileType, bool bIsMasterInput)
        {
            FileEditControl fe = new FileEditControl
            {
                Size = new Size(pAssignIdentifiers.Size.Width - 85, 21),
                Tag = sIDName
            };

            fe.Location = new Point(((pAssignIdentifiers.Size.Width - fe.Size.Width) - 36), (DetermineControlHeightFromRowNumber(iRowNum) - 1));

            // Row 0 is treated as the output file: it is opened for saving and must be writable,
            // and it must already exist only when bSetToSelf is set. Every later row is an input
            // that must exist.
            if (iRowNum == 0)
            {
                fe.FileMustExist = bSetToSelf ? FileMustExistEnum.Yes : FileMustExistEnum.No;
                fe.FileMustBeWriteable = FileMustBeWriteableEnum.Yes;
                fe.FileOpenSave = FileOpenSaveEnum.Save;
                fe.DisplayOverwritePromptgDuringValidation = DisplayOverwritePromptDuringValidationEnum.No;
            }
            else
            {
                fe.FileMustExist = FileMustExistEnum.Yes;
                fe.FileMustBeWriteable = FileMustBeWriteableEnum.No;
            }

            // The name, for example 'value-fe-2-g1' for row 2 and identifier g1, is matched by
            // AttachLabelToRow through its '-g1' ending and recognised by RemoveUnusedControls
            // through its 'value-' start; TabIndex holds the row number used to recompute the
            // counter.
            fe.Name = String.Format(_n("value-fe-{0}"), (Convert.ToString(iRowNum) + Convert.ToString('-') + sIDName));
            fe.TabIndex = iRowNum;
            fe.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            if (sFileType.Equals(_n("grid")))
            {
                fe.BrowseQuery = _("Select grid");
                fe.Filters = new FileFilters[] { FileFilters.AllGridDatabaseTypes };
            }
            else if (sFileType.Equals(_n("voxel")))
            {
                fe.BrowseQuery = _("Select voxel");
                fe.Filters = new FileFilters[] { FileFilters.VoxelGridVector , FileFilters.SEGYVoxel };
            }
            else if (sFileType.Equals(_n("surface")))
            {
                fe.BrowseQuery = _("Select surface");
                // Surface rows get no filters; browsing goes through OnSurfaceBrowse instead.
                fe.OnFileBrowse += OnSurfaceBrowse;
            }
            else
            {
                fe.BrowseQuery = _("Select voxel or grid");
                fe.Filters = new FileFilters[] { FileFilters.VoxelGridVector, FileFilters.SEGYVoxel, FileFilters.GridDatabase, default(FileFilters) };
            }

            fe.Font = new Font(_n("Tahoma"), 11F, FontStyle.Regular, GraphicsUnit.Pixel, (byte)0);
            fe.Required = true;

            fe.TextChanged += fe_TextChanged;
            fe.Browsed += fe_Browsed;

            // Restores a path stored earlier for this identifier, so a recreated row keeps its
            // value.
            if (htStoredIdentifiers.Contains(sIDName))
            {
                fe.SetFilePath(htStoredIdentifiers[sIDName].ToString());
            }

            // Must be added before the label, because AttachLabelToRow looks up its buddy among
            // the panel's controls.
            pAssignIdentifiers.Controls.Add(fe);

            AttachLabelToRow(iRowNum, sIDName, bIsMasterInput);

            iIdentifierRowNum++;
        }

        /// <summary>
        /// Shows the surface dialog and writes the chosen file into the picker that raised the
        /// event; a cancelled dialog leaves the picker unchanged.
        /// </summary>
        private void OnSurfaceBrowse(object sender, EventArgs e)
        {
            var fileBrowse = new SurfaceBrowse();

            if (fileBrowse.ShowDialog() != DialogResult.OK) return;

            var fileEdit = sender as FileEditControl;
            fileEdit.SetCurrentValue(fileBrowse.File);
        }

        private int DetermineControlHeightFromRowNumber(int iRowNum)
        {
            // Rows are 20 pixels apart. The scroll offset is subtracted because child locations
            // are relative to the visible area: row 3 with the panel scrolled by 15 gives 45, so
            // the value control goes at 44 and its label at 48.
            return (20 * iRowNum) - pAssignIdentifiers.VerticalScroll.Value;
        }

        private void AddComboBoxRowInTableIfNotPresentAlready(int iRowNum, string sIDName, bool bInputIsCurrentlyWellFormed)
        {
            if (!DoesControlAlreadyExist(sIDName))
            {
                AddComboBoxRowInTable(iRowNum, sIDName, bInputIsCurrentlyWellFormed);
            }
        }

        /// <summary>
        /// Creates a channel combo box for one identifier, using the same size and position rules
        /// as the file picker rows, then its label, and increments iIdentifierRowNum. Combo rows
        /// are never marked as master.
        /// </summary>
        private void AddComboBoxRowInTable(int iRowNum, string sIDName, bool bInputIsCurrentlyWellFormed)
        {

            ComboBoxControl cmb = new ComboBoxControl
            {
                Size = new Size(pAssignIdentifiers.Size.Width - 85, 21),
                Tag = sIDName
            };

            cmb.Location = new Point(((pAssignIdentifiers.Size.Width - cmb.Size.Width) - 36), (DetermineControlHeightFromRowNumber(iRowNum) - 1));
            cmb.Name = String.Format(_n("value-cmb-{0}"), (Convert.ToString(iRowNum) + Convert.ToString('-') + sIDName));
            cmb.TabIndex = iRowNum;
            cmb.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cmb.Font = new Font(_n("Tahoma"), 11F, FontStyle.Regular, GraphicsUnit.Pixel, (byte)0);
            // Force is turned off only for output channels that are not set to self; every other
            // identifier has it on.
            if (lsOutputChannels.Contains(sIDName) && !lsOutputChannelsThatAreSetToSelf.Contains(sIDName))
            {
                cmb.Force = false;
            }
            else
            {
                cmb.Force = true;
            }

            cmb.NameOrAlias = ListItemEnum.Name;

            // An output channel not set to self is optional only while the expression is well
            // formed; otherwise the row is required.
            if (lsOutputChannels.Contains(sIDName) && bInputIsCurrentlyWellFormed && !lsOutputChannelsThatAreSetToSelf.Contains(sIDName))
            {
                cmb.Required = false;
            }
            else
            {
                cmb.Required = true;
            }

            // Each row builds its own channel list from hDB, passes it to Init and disposes it
            // right away; the hLST field is reused by every row.
            hLST = CLST.Create(128);
            hDB.ChanLST(hLST);
            cmb.Init(hLST, 0);
            hLST.Dispose();

            if (htStoredIdentifiers.Contains(sIDName))
            {
                // A stored value is restored when Force is off, or when it is non-empty and
                // iExistChan returns 1 for it; otherwise the stored name is not put back.
                if (!cmb.Force || ((htStoredIdentifiers[sIDName].ToString().Length > 0) && (1 == hDB.iExistChan(htStoredIdentifiers[sIDName].ToString()))))
                {
                    cmb.SetName(htStoredIdentifiers[sIDName].ToString());
                }
            }

            cmb.SelectedValueChanged += cmb_SelectedValueChanged;
            cmb.TextChanged += cmb_TextChanged;

            pAssignIdentifiers.Controls.Add(cmb);

            AttachLabelToRow(iRowNum, sIDName, false);

            iIdentifierRowNum++;
        }

        /// <summary>
        /// Adds the 'name =' label for a row at x 13, 4 pixels below the top of the value control,
        /// links it to that control as its buddy and, if the auto-sized label reaches into the
        /// control, narrows the control from the left so its right edge stays put.
        /// </summary>
        private void AttachLabelToRow(int iRowNum, string sIDName, bool bIsMasterInput)
        {

            LabelControl lc = new LabelControl
            {
                Location = new Point(13, (DetermineControlHeightFromRowNumber(iRowNum) + 3)),
                Name = String.Format(_n("label-{0}{1}{2}"), Convert.ToString(iRowNum), Convert.ToString('-'), sIDName),
                Tag = sIDName
            };

            // The buddy is the first control whose name starts with 'value-' and ends with '-'
            // plus the identifier, which is why the value control must be added before its label.
            foreach (Control value in this.pAssignIdentifiers.Controls)
            {
                if (value.Name.StartsWith(_n("value-")) && value.Name.EndsWith(Convert.ToString('-') + sIDName))
                {
                    lc.BuddyControl = (BaseControl)value;
                    break;
                }
            }

            lc.Text = String.Format("{0} =", sIDName);
            lc.AutoSize = true;
            lc.Margin = new Padding(0, 0, 3, 0);


            // Master rows get a bold label and a tooltip.
            if (bIsMasterInput)
            {
                lc.Font = new Font(_n("Tahoma"), 11F, FontStyle.Bold, GraphicsUnit.Pixel);
                var toolTip = new ToolTip();
                toolTip.SetToolTip(lc, _("This input is the master input."));
            }

            pAssignIdentifiers.Controls.Add(lc);
            // BringToFront keeps the label above the value control where the two overlap.
            lc.BringToFront();

            // Example: label right edge 80, control at x 49 and 315 wide (right edge 364). 284
            // pixels remain, more than 75, so the control becomes 284 wide at x 80. If 75 or fewer
            // would remain, the control is set to 75 wide and moved right by its old width minus
            // 75, so its right edge does not change.
            if ((lc.Right > lc.BuddyControl.Left))
            {
                if (((lc.BuddyControl.Right - lc.Right) > 75))
                {
                    int MoveAmount = (lc.Right - lc.BuddyControl.Left);
                    lc.BuddyControl.Size = new Size((lc.BuddyControl.Width - MoveAmount), lc.BuddyControl.Height);
                    lc.BuddyControl.Location = new Point((lc.BuddyControl.Location.X + MoveAmount), lc.BuddyControl.Location.Y);
                }
                else
                {
                    int SizeReduction = lc.BuddyControl.Size.Width;
                    lc.BuddyControl.Size = new Size(75, lc.BuddyControl.Height);
                    lc.BuddyControl.Location = new Point((lc.BuddyControl.Location.X + SizeReduction - 75), lc.BuddyControl.Location.Y);
                }
            }
        }

        /// <summary>
        /// Compares the run type ignoring case and sets the matching help topic; any other run type
        /// leaves HelpTopicID as it was. The CustomizeFormLayoutFor methods also assign
        /// HelpTopicID, with different capitalisation, so whichever runs later sets the final
        /// value.
        /// </summary>
        private void SetHelpTopic()
        {
            if (sRunType.Equals(_n("voxel"), StringComparison.InvariantCultureIgnoreCase))
            {
                HelpTopicID = "selrivan.ixritra_gx_mathexpressionbuilder_voxelmathexpressionbuilder";
            }
            else if (sRunType.Equals(_n("grid"), StringComparison.InvariantCultureIgnoreCase))
            {
                HelpTopicID = "selrivan.ixritra_gx_mathexpressionbuilder_gridmathexpressionbuilder";
            }
            else if (sRunType.Equals(_n("channel"), StringComparison.InvariantCultureIgnoreCase))
            {
                HelpTopicID = "selrivan.ixritra_gx_mathexpressionbuilder_channelmathexpressionbuilder";
            }
        }

        /// <summary>
        /// Grid and voxel get their own layouts; every other run type, channel included, gets the
        /// database layout, in line with the combo box branch in RefreshDefinitionTable.
        /// </summary>
        private void CustomizeFormLayout()
        {
            if (sRunType.Equals(_n("grid")))
            {
                CustomizeFormLayoutForGridMath();
            }
            else if (sRunType.Equals(_n("voxel")))
            {
                CustomizeFormLayoutForVoxelMath();
            }
            else
            {
                CustomizeFormLayoutForDatabaseMath();
            }
        }

        

        /// <summary>
        /// Adapts the form for channel math. The title and lists are added to, not replaced: the
        /// title is prefixed to the current Text and the task and statistics items are appended, so
        /// a second call would repeat them.
        /// </summary>
        private void CustomizeFormLayoutForDatabaseMath()
        {
            Text = string.Format(_("Channel {0}"), Text);
            definitionTableLabel.Text = _("Assign channels:");
            rtbInstructions1.Text = _("Step 1: Type in a mathematical expression. Use your own variable names or use the button below to insert default variable names.");
            rtbInstructions2.Text = _("Step 2: Assign channels to the variable names used above.");

            btnAddChannel.Visible = true;
            btnAddGrid.Visible = false;
            btnAddVoxel.Visible = false;
            btnAddSurface.Visible = false;

            tcMathButtons.Controls.Remove(tpSurfaces);

            HelpTopicID = "selrivan.Ixritra_GX_MathExpressionBuilder_ChannelMathExpressionBuilder";

            // Common tasks come from one '|'-separated string, one combo item per piece; an empty
            // string yields a single empty item.
            string[] sArrVals = sChannelCommonTasks.Split('|');

            foreach (string sVal in sArrVals)
            {
                cmbCommonTasks.Items.Add(sVal);
            }

            cmbChannelStats.Items.Add(_("selected"));
            cmbChannelStats.Items.Add(_("current (_cur)"));
            cmbChannelStats.Items.Add(_("all(_all)"));
            // Index 0 makes 'selected' the default statistics choice.
            cmbChannelStats.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the grid, voxel and surface buttons and keeps the surfaces tab, removing only the
        /// database-specific parts.
        /// </summary>
        private void CustomizeFormLayoutForVoxelMath()
        {
            Text = string.Format(_("Voxel {0}"), Text);
            definitionTableLabel.Text = _("Assign voxels, grids, and surfaces:");

            rtbInstructions1.Text = _("Step 1: Type in a mathematical expression. Use your own variable names or use the buttons below to insert default variable names.");
            rtbInstructions2.Text = _("Step 2: Assign voxel, grid, and geosurface files to the variable names used above.");

            btnAddGrid.Visible = true;
            btnAddVoxel.Visible = true;
            btnAddSurface.Visible = true;

            HideDatabaseSpecificControls();

            HelpTopicID = "selrivan.Ixritra_GX_MathExpressionBuilder_VoxelMathExpressionBuilder";

            string[] sArrVals = sVoxelCommonTasks.Split('|');

            foreach (string sVal in sArrVals)
            {
                cmbCommonTasks.Items.Add(sVal);
            }
        }

        /// <summary>
        /// Same steps as the voxel layout, but only the grid button is shown and the surfaces tab
        /// is removed.
        /// </summary>
        private void CustomizeFormLayoutForGridMath()
        {
            Text = string.Format(_("Grid {0}"), Text);
            definitionTableLabel.Text = _("Assign grids:");
            rtbInstructions1.Text = _("Step 1: Type in a mathematical expression. Use your own variable names or use the button below to insert default variable names.");
            rtbInstructions2.Text = _("Step 2: Assign grid files to the variable names used above.");

            btnAddGrid.Visible = true;
            btnAddVoxel.Visible = false;
            btnAddSurface.Visible = false;

            HideDatabaseSpecificControls();

            tcMathButtons.Controls.Remove(tpSurfaces);

            HelpTopicID = "selrivan.Ixritra_GX_MathExpressionBuilder_GridMathExpressionBuilder";

            string[] sArrVals = sGridCommonTasks.Split('|');

            foreach (string sVal in sArrVals)
            {
                cmbCommonTasks.Items.Add(sVal);
            }
        }



        /// <summary>
        /// Hides the channel button, removes the offset, date, time and string tabs, and moves
        /// every child of the statistics tab up 32 pixels. The shift is relative, so a second call
        /// would move them up again.
        /// </summary>
        private void HideDatabaseSpecificControls()
        {
            btnAddChannel.Visible = false;

            tcMathButtons.Controls.Remove(tpOffset);
            tcMathButtons.Controls.Remove(tpDate);
            tcMathButtons.Controls.Remove(tpTime);
            tcMathButtons.Controls.Remove(tpString);

            foreach (Control tpStatsChild in tpStats.Controls)
            {
                tpStatsChild.Location = new Point(tpStatsChild.Location.X, (tpStatsChild.Location.Y - 32));
            }
            
        }

        /// <summary>
        /// Anchors the lower part of the form to the bottom so it follows the bottom edge on
        /// resize, while the input box stretches in all directions. cmbCommonTasks is assigned
        /// twice; the later value, bottom, left and right, is the one that stays.
        /// </summary>
        private void AnchorControls()
        {
            rtbInput.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pMathButtons.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pAssignIdentifiers.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label_ExpressionFile.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            definitionTableLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            fileEdit_ExpressionFile.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnLoad.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            gbBuildExpression.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnClear.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            rtbInstructions2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnCollapse.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

            lbCommonTasks.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmbCommonTasks.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            gbSeparator1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gbSeparator2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pBottomSection.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnAddChannel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnAddGrid.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnAddVoxel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnAddSurface.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmbCommonTasks.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

        }

        /// <summary>
        /// Pins every control set in AnchorControls to the top and left, so resizing the form
        /// neither moves nor stretches them.
        /// </summary>
        private void UnanchorControls()
        {
            rtbInput.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            pMathButtons.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            pAssignIdentifiers.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            label_ExpressionFile.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            definitionTableLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            fileEdit_ExpressionFile.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            btnLoad.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Left;

            gbBuildExpression.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            btnClear.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            rtbInstructions2.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            btnCollapse.Anchor = AnchorStyles.Top | AnchorStyles.Left;

            lbCommonTasks.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            cmbCommonTasks.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            gbSeparator1.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            gbSeparator2.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            pBottomSection.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            btnAddChannel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            btnAddGrid.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            btnAddVoxel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            btnAddSurface.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            cmbCommonTasks.Anchor = AnchorStyles.Top | AnchorStyles.Left;

        }


        private void AddNumberedIdentifier(string sPrefix)
        {
            int iNum = 0;

            if (sPrefix.Equals(@"@Var")) { iNum = 1; }

            while (true)
            {
                // The test is a substring search: with prefix G and text 'G0 + G1', G0 and G1 are
                // found and G2 is inserted. Text containing 'G10' also makes G1 count as used.
                if (!rtbInput.Text.Contains(sPrefix + Convert.ToString(iNum)))
                {

                    // A leading space is added when the character before the caret is not
                    // whitespace, an operator, a comma or a semicolon, so the name does not run
                    // into the text before it. At the start of the text, or after one of those
                    // characters, the name is inserted as is.
                    if ((rtbInput.SelectionStart > 0) && !sWhiteSpace.Contains(Convert.ToString(rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(rtbInput.SelectionStart - 1)))) && !sOperators.Contains(Convert.ToString(rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(rtbInput.SelectionStart - 1)))))
                    {

                        if (!rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(rtbInput.SelectionStart - 1)).Equals(','))
                        {
                            if (!rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(rtbInput.SelectionStart - 1)).Equals(';'))
                            {
                                rtbInput.SelectedText = String.Format(" {0}", sPrefix + Convert.ToString(iNum));
                                break;
                            }
                        }

                    }

                    rtbInput.SelectedText = sPrefix + Convert.ToString(iNum);
                    break;
                }

                iNum += 1;
            }

            // Focus returns to the input box so typing continues there.
            rtbInput.Focus();

        }

    }
}
