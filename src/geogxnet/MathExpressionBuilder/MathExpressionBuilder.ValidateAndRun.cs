/*
 * Validates the math expression dialog for one of three run modes (channel, grid or voxel) and
 * then runs it. RunChannel, RunGrid and RunVoxel set sRunType and call Run. Run initialises the
 * form, shows it, or refreshes it from saved settings when not interactive, and then calls
 * ExecuteFileLoad or Execute. Execute calls bValidateDialog again before dispatching by sRunType.
 * Validation walks the assignment panel's controls, picks them by name prefix, reads the variable
 * from a dash-separated part of each name, and appends each failure to a shared error string.
 * Flags such as allowMultipleAssignments and bDoOutputFileExistenceCheck persist between
 * validations.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.VoxUtils;
using System.IO;

namespace Ixritra.GX.MathExpressionBuilder
{
    public partial class MathExpressionBuilder : Ixritra.GX.Controls.BaseForm
    {
        #region Validation
        /// <summary>
        /// Check whether or not value entered is valid.
        /// </summary>
        /// <param name="strINIError">Error string</param>
        /// <param name="bUseErrorProvider">TRUE - use errorProvider, FALSE string error</param>
        /// <returns></returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // bValid starts true and is never set back to true once cleared. Most checks add their
            // message and carry on rather than stopping, so one call can report several controls.
            // The exceptions are the multiple-assignment refusal, which returns at once, and the
            // overlap loops, which skip further controls once bValid is false.
            bool bValid = true;

            // Make sure expression is valid first, in case it has changed since validating input.
            if (!bUseOnTheFlyValidation && 0 == epInput.GetError(rtbInput).Length)
            {
                // Store existing Identifier settings.
                if (sRunType.Equals(TranslateForm._n("channel")))
                {
                    // In channel mode, values the user typed into the identifier combo boxes are
                    // saved in htStoredIdentifiers before AnalyzeInput runs. Each value is keyed
                    // by the fourth dash-separated part of its control's name.
                    foreach (Control ddlInputChan in pAssignIdentifiers.Controls)
                    {
                        if (ddlInputChan.Name.StartsWith(TranslateForm._n("value-cmb-")))
                        {
                            ComboBoxControl ddlInputChannel = (ComboBoxControl)ddlInputChan;

                            // Only save if user entered a value.
                            if (!ddlInputChannel.Force)
                            {
                                string[] sIdentifier = ddlInputChannel.Name.Split('-');
                                string sID = sIdentifier[3];

                                // Removing any earlier entry first lets Add store the current
                                // value under the same key instead of colliding with the old one.
                                if (htStoredIdentifiers.Contains(sID))
                                    htStoredIdentifiers.Remove(sID);

                                htStoredIdentifiers.Add(
                                    sID, ddlInputChannel.strGetName());
                            }
                        }
                    }
                }

                // Temporarily switch back to normal validation.
                bUseOnTheFlyValidation = true;
                AnalyzeInput();
                bUseOnTheFlyValidation = false;
            }

            // Both the base dialog validation and the expression input's error provider must pass
            // before any of the run-type checks below are attempted.
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bValid = false;
            if (0 < epInput.GetError(rtbInput).Length)
                bValid = false;

            // sOutFile stays empty unless the grid or voxel branch reaches the output control,
            // whose variable part is "0", while bValid is still true.
            string sOutFile = "";

            if (bValid)
            {
             
                if (sRunType.Equals(TranslateForm._n("channel")))
                {
                    // Validate input and output channel names.
                    List<ComboBoxControl> lInputOutputChannels = new List<ComboBoxControl>();
                    // Each value-cmb control is an output when its identifier is in
                    // lsOutputChannels, and an input otherwise. Outputs need a valid channel name
                    // and, if the channel already exists, a writable one. Inputs must name a
                    // channel that exists in hDB.
                    foreach (Control ddlInputChan in pAssignIdentifiers.Controls)
                    {
                        if (ddlInputChan.Name.StartsWith(TranslateForm._n("value-cmb-")))
                        {
                            string[] sIdentifier = ddlInputChan.Name.Split('-');
                            string sChanOutVar = sIdentifier[3];
                            ComboBoxControl ddlInputChannel = (ComboBoxControl)ddlInputChan;

                            string sChanName = ddlInputChannel.strGetName();

                            if (lsOutputChannels.Contains(sChanOutVar))
                            {
                                // The name checked is the one the user chose, or the identifier
                                // itself when the box is blank. For example, an output variable
                                // Result with an empty box is checked as the name Result, while
                                // typing Total makes Total the name checked and reported.
                                if ((!sChanName.Equals("") && !bIsValidChannelName(sChanName)) ||
                                    (sChanName.Equals("") && !bIsValidChannelName(sChanOutVar)))
                                {
                                    bValid = false;
                                    string sChannel = sChanOutVar;
                                    if (!sChanName.Equals(""))
                                        sChannel = sChanName;
                                    string strError = 
                                        string.Format(@_("{0} is not a valid channel name."), sChannel);
                                    if (bUseErrorProvider)
                                        this.ControlErrorProvider.SetError(ddlInputChannel, strError);
                                    strINIError += ((BaseControl)ddlInputChannel).FormatINIErrorString(strError);
                                }

                                // We want to allow output channels to have the same name as 
                                // an existing channel that is not being used in the expression
                                // so as not to be too restricting.  When we actually do the calculation,
                                // if the channel already exists, it's contents get overwritten but not
                                // the name.
                                // Show error if channel is read-only.
                                if (!sChanName.Equals("") && 1 == hDB.iExistChan(sChanName))
                                {
                                    // The channel symbol is locked, its protection is read, and it
                                    // is unlocked at once. A protection value of 1 rejects the
                                    // channel as an output.
                                    int iChan = hDB.FindChan(sChanName);
                                    hDB.LockSymb(iChan, 1, -1);
                                    int iProtect = hDB.iGetChanProtect(iChan);
                                    hDB.UnLockSymb(iChan);
                                    if (1 == iProtect)
                                    {
                                        bValid = false;
                                        string sError = string.Format(
                                            @_("The channel {0} is read-only and can not serve as an output channel"),
                                            sChanName);
                                        if (bUseErrorProvider)
                                            this.ControlErrorProvider.SetError(ddlInputChannel, sError);
                                        strINIError += ((BaseControl)ddlInputChannel).FormatINIErrorString(sError);
                                    }
                                }
                            }
                            else if (0 == hDB.iExistChan(sChanName))
                            {
                                // Input identifiers must refer to a channel already in the
                                // database; iExistChan returning 0 means the channel is missing.
                                bValid = false;
                                string sError = @_("Channel does not exist in the current database.");
                                if (bUseErrorProvider)
                                    this.ControlErrorProvider.SetError(ddlInputChannel, sError);
                                strINIError += ((BaseControl)ddlInputChannel).FormatINIErrorString(sError);
                            }
                        }
                    }

                    // The multiple-assignment prompt appears only once the other checks pass, only
                    // while multiple assignments are not yet allowed, and only in an interactive
                    // session. Non-interactive runs skip it entirely.
                    if (bValid && !allowMultipleAssignments && 1 == GeoEngine.Core.GXNet.CSYS.iInteractive())
                    {
                        // See if any of the expressions in the expression string contain multiple assignments.
                        List<int> multipleAssignments = ExpressionsContainMultipleAssignments();
                        if (multipleAssignments.Count > 0)
                        {
                            string strMessage = @_("One or more expression statements contain multiple assignments.\nDo you wish to allow multiple assignments?");
                            if (DialogResult.Yes == MessageBox.Show(strMessage, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            {
                                // Answering Yes sets allowMultipleAssignments on the form, so
                                // later validations on this form no longer ask.
                                allowMultipleAssignments = true;
                            }
                            else
                            {
                                try
                                {
                                    // constructing stays true while the text is selected and
                                    // recoloured. It is reset in finally, so it is cleared even if
                                    // a selection call throws.
                                    constructing = true;
                                    strMessage = @_("One or more expression statements contain multiple assignments");
                                    epInput.SetError(rtbInput, strMessage);

                                    // The caret position is saved first. After each offending
                                    // character is selected and coloured red, the caret returns to
                                    // where it was with nothing selected.
                                    int cursorPos = rtbInput.SelectionStart;
                                    rtbInput.HideSelection = false;     // make sure selection displays when focus has changed
                                    rtbInput.Focus();
                                    foreach (int pos in multipleAssignments)
                                    {
                                        rtbInput.Select(pos, 1);
                                        rtbInput.SelectionColor = Color.Red;
                                    }
                                    rtbInput.Select(cursorPos, 0);
                                }
                                finally
                                {
                                    constructing = false;
                                }
                                // Returning here skips the output existence check and the rest of
                                // validation.
                                return false;
                            }
                        }
                    }
                }
                else if (sRunType.Equals(TranslateForm._n("grid")))
                {
                    // Check input grids.
                    List<string> lsInputGrids = new List<string>();
                    // In grid mode each value-fe control holds one grid path. The third
                    // dash-separated part of its name is the variable, and "0" marks the output
                    // grid. Paths are lower-cased before comparison, so duplicates are found
                    // regardless of case.
                    foreach (Control fleInputGrid in pAssignIdentifiers.Controls)
                    {
                        if (fleInputGrid.Name.StartsWith(TranslateForm._n("value-fe-")))
                        {
                            string[] sIdentifier = fleInputGrid.Name.Split('-');
                            string sGridInVar = sIdentifier[2];
                            FileEditControl fleGridIn = (FileEditControl)fleInputGrid;

                            string sGridExtension = string.Empty;
                            // The extension is read from the lower-cased path into sGridExtension.
                            // It is then compared against the voxel extensions and against the
                            // empty string.
                            GeoEngine.Core.GXNet.CSTR.IFileNamePart(fleGridIn.strFilePath().ToLower(), 
                                ref sGridExtension, 
                                1);

                            if (sGridInVar.Equals("0"))
                            {
                                // If Saving, make sure the file is not meant for a voxel, otherwise
                                // continue to the other validation below concerning makeing sure it has a file extension.
                                if (isIxritraVoxelExtension(sGridExtension))
                                {
                                    // The output can not be voxels, if so, the MathExpressionGridApp would 
                                    // not know where to save the data.
                                    bValid = false;
                                    string sError = @_("The output can not be a voxel file.");
                                    if (bUseErrorProvider)
                                        this.ControlErrorProvider.SetError(fleGridIn, sError);
                                    strINIError += ((BaseControl)fleGridIn).FormatINIErrorString(sError);
                                }
                                else if (sGridExtension.Equals(""))
                                {
                                    // An output with no extension gets ".grd" appended after
                                    // everything from the first "(" is cut off. For example,
                                    // "result" becomes "result.grd".
                                    string sGridPath = fleGridIn.strFilePath();
                                    if (sGridPath.Contains("("))
                                        sGridPath = sGridPath.Substring(0, sGridPath.IndexOf('('));
                                    fleGridIn.SetFilePath(string.Format("{0}.grd", sGridPath));
                                }
                            }
                            else if (!bIsGridFile(fleGridIn.strFilePath(), out sGridExtension))
                            {
                                // bIsGridFile reuses sGridExtension as its out parameter, and the
                                // text it returns there becomes the error message for the rejected
                                // input.
                                bValid = false;
                                if (bUseErrorProvider)
                                    this.ControlErrorProvider.SetError(fleGridIn, sGridExtension);
                                strINIError += ((BaseControl)fleGridIn).FormatINIErrorString(sGridExtension);
                            }

                            string strGridPath = fleGridIn.strFilePath();
                            strGridPath = strGridPath.ToLower();

                            // Only inputs are added to lsInputGrids, but the output path is
                            // compared too. So an output that repeats a path listed earlier in the
                            // panel is reported as already assigned.
                            if (lsInputGrids.Contains(strGridPath))
                            {
                                bValid = false;
                                string sError = @_("This file is already assigned to another input variable.");
                                if (bUseErrorProvider)
                                    this.ControlErrorProvider.SetError(fleGridIn, sError);
                                strINIError += ((BaseControl)fleGridIn).FormatINIErrorString(sError);
                            }
                            else if (!sGridInVar.Equals("0"))
                                lsInputGrids.Add(strGridPath);
                        }
                    }

                    // Check that input grids overlap.
                    List<string> lsProcessedGrids = new List<string>();
                    // Overlap is checked pairwise. Each input in turn is the reference and is
                    // compared with every other input whose path differs and that has not already
                    // served as a reference, so each pair is tested once. Once bValid is false the
                    // remaining controls are skipped, including the output, so sOutFile is not
                    // read.
                    foreach (Control fleInputGrid in pAssignIdentifiers.Controls)
                    {
                        if (fleInputGrid.Name.StartsWith(TranslateForm._n("value-fe-")))
                        {
                            string[] sIdentifier = fleInputGrid.Name.Split('-');
                            string sGridInVar = sIdentifier[2];
                            FileEditControl fleGridIn1 = (FileEditControl)fleInputGrid;

                            if (bValid)
                            {
                                if (!sGridInVar.Equals("0"))
                                {
                                    string sRefGridPath = fleGridIn1.strFilePath();
                                    sRefGridPath = sRefGridPath.ToLower();

                                    foreach (Control fleInputGrid2 in pAssignIdentifiers.Controls)
                                    {
                                        if (fleInputGrid2.Name.StartsWith(TranslateForm._n("value-fe-")))
                                        {
                                            string[] sIdentifier2 = fleInputGrid2.Name.Split('-');
                                            string sGridInVar2 = sIdentifier2[2];
                                            FileEditControl fleGridIn2 = (FileEditControl)fleInputGrid2;

                                            string sGridPath2 = fleGridIn2.strFilePath();
                                            sGridPath2 = sGridPath2.ToLower();

                                            if (!sGridInVar2.Equals("0") && !sGridPath2.Equals(sRefGridPath) && !lsProcessedGrids.Contains(sGridPath2))
                                            {
                                                // Get limits.
                                                double dXMinRef = 0.0;
                                                double dYMinRef = 0.0;
                                                double dXMaxRef = 0.0;
                                                double dYMaxRef = 0.0;
                                                double dXMin = 0.0;
                                                double dYMin = 0.0;
                                                double dXMax = 0.0;
                                                double dYMax = 0.0;
                                                // Only the reference grid is opened, to read its
                                                // projection. Both grids' ranges are then computed
                                                // in that projection so the rectangles are
                                                // comparable, and the handles are disposed before
                                                // the comparison.
                                                GeoEngine.Core.GXNet.CIPJ hIPJ = GeoEngine.Core.GXNet.CIPJ.Create();
                                                GeoEngine.Core.GXNet.CIMG hRefImage = GeoEngine.Core.GXNet.CIMG.CreateFile(-32767, sRefGridPath, 0);
                                                hRefImage.GetIPJ(hIPJ);
                                                GeoEngine.Core.GXNet.CIMU.RangeGrids(sRefGridPath, hIPJ, ref dXMinRef, ref dYMinRef, ref dXMaxRef, ref dYMaxRef);
                                                GeoEngine.Core.GXNet.CIMU.RangeGrids(sGridPath2, hIPJ, ref dXMin, ref dYMin, ref dXMax, ref dYMax);
                                                hRefImage.Dispose();
                                                hIPJ.Dispose();

                                                // The rectangles are disjoint when one lies wholly
                                                // beyond the other on either axis. For example, a
                                                // reference X range of 0 to 10 and another of 12 to
                                                // 20 fails because 10 < 12. Ranges that only touch,
                                                // such as 0 to 10 and 10 to 20, count as
                                                // overlapping.
                                                if (dXMaxRef < dXMin || dXMax < dXMinRef || dYMaxRef < dYMin || dYMax < dYMinRef)
                                                {
                                                    bValid = false;
                                                    string sError = @_("This grid must overlap with all other input grids.");
                                                    if (bUseErrorProvider)
                                                        this.ControlErrorProvider.SetError(fleGridIn1, sError);
                                                    strINIError += ((BaseControl)fleGridIn1).FormatINIErrorString(sError);
                                                }

                                            }
                                        }
                                    }
                                    // Recording the reference after its pass keeps later
                                    // references from repeating comparisons already made with it.
                                    lsProcessedGrids.Add(sRefGridPath);
                                }
                                else
                                    sOutFile = fleGridIn1.strFilePath();
                            }
                        }
                    }
                }
                else if (sRunType.Equals(TranslateForm._n("voxel")))
                {
                    // Check input voxels or grids.
                    bool bHasVoxelIn = false;
                    List<string> lsInputVoxels = new List<string>();
                    // Voxel mode accepts grids, voxels and surfaces as inputs, but at least one
                    // input must be a voxel unless bSetToSelf is set. bHasVoxelIn records whether
                    // any input, not the output, has a voxel extension, vector voxels included.
                    foreach (Control fleInputVox in pAssignIdentifiers.Controls)
                    {
                        if (fleInputVox.Name.StartsWith(TranslateForm._n("value-fe-")))
                        {
                            string[] sIdentifier = fleInputVox.Name.Split('-');
                            string sVoxInVar = sIdentifier[2];
                            FileEditControl fleVoxIn = (FileEditControl)fleInputVox;

                            string sVoxExtension = string.Empty;
                            string sGridError;
                            GeoEngine.Core.GXNet.CSTR.IFileNamePart(fleVoxIn.strFilePath().ToLower(), ref sVoxExtension, 1);
                            // An output with no voxel extension either is rejected as a grid or
                            // has ".ixritra_voxel" appended, e.g. "result" becomes
                            // "result.ixritra_voxel".
                            if (sVoxInVar.Equals("0") && !isIxritraVoxelExtension(sVoxExtension))
                            {
                                // Both the plain "grd" extension and the "grd(grd)" form are
                                // matched here.
                                if (sVoxExtension.Equals("grd") || sVoxExtension.Equals("grd(grd)"))
                                {
                                    bValid = false; // The voxel app can't output grids.
                                    string sError = @_("The output can not be a grid file.");
                                    if (bUseErrorProvider)
                                        this.ControlErrorProvider.SetError(fleVoxIn, sError);
                                    strINIError += ((BaseControl)fleVoxIn).FormatINIErrorString(sError);
                                }
                                else                                 
                                    fleVoxIn.SetFilePath(string.Format("{0}.ixritra_voxel", fleVoxIn.strFilePath()));
                            }
                            else if (!isIxritraVoxelExtension(sVoxExtension) && !sVoxExtension.Contains("ixritra_surface") && !bIsGridFile(fleVoxIn.strFilePath(), out sGridError))
                            {
                                // An input is rejected unless its extension is a voxel extension,
                                // contains "ixritra_surface", or bIsGridFile accepts the path. An
                                // output that already has a voxel extension never reaches this
                                // error, because its extension passes the first test.
                                bValid = false;
                                string sError = @_("File must be a grid, voxel, or surface.");
                                if (bUseErrorProvider)
                                    this.ControlErrorProvider.SetError(fleVoxIn, sError);
                                strINIError += ((BaseControl)fleVoxIn).FormatINIErrorString(sError);
                            }
                            else if (!sVoxInVar.Equals("0") && isIxritraVoxelExtension(sVoxExtension))
                                bHasVoxelIn = true;

                            string strVoxPath = fleVoxIn.strFilePath();
                            strVoxPath = strVoxPath.ToLower();

                            // As in grid mode, only inputs are listed, but the output path is also
                            // compared against inputs seen earlier in the panel.
                            if (lsInputVoxels.Contains(strVoxPath))
                            {
                                bValid = false;
                                string sError = @_("This file is already assigned to another input variable.");
                                if (bUseErrorProvider)
                                    this.ControlErrorProvider.SetError(fleVoxIn, sError);
                                strINIError += ((BaseControl)fleVoxIn).FormatINIErrorString(sError);
                            }
                            else if (!sVoxInVar.Equals("0"))
                                lsInputVoxels.Add(strVoxPath);
                        }
                    }

                    // When no voxel input is found, the error is attached to the first control
                    // whose name starts with "value-fe-1-". The INI message is added only when
                    // such a control is found.
                    if (!bHasVoxelIn && !bSetToSelf)
                    {
                        bValid = false;
                        FileEditControl fleInput = null;
                        foreach (Control c in this.pAssignIdentifiers.Controls)
                        {
                            if (c.Name.StartsWith(Ixritra.GX.Controls.Helpers.TranslateForm._n("value-fe-1-")))
                            {
                                fleInput = (FileEditControl)c;
                                break;
                            }
                        }
                        
                        string sError = @_("At least one voxel input is required.");
                        if (bUseErrorProvider)
                            this.ControlErrorProvider.SetError(fleInput, sError);
                        if (null != fleInput)
                            strINIError += ((BaseControl)fleInput).FormatINIErrorString(sError);
                    }

                    // If a grid is used, make sure the min and max extents
                    // intersect all input volumes! Volumes have to overlap too!
                    List<string> lsProcessedVolumes = new List<string>();
                    // Each non-output input becomes a reference in turn. A grid reference gives a
                    // 2D range in its own projection. A voxel reference gives XYZ limits. Surfaces
                    // never act as references, because bRefVolumeSet stays false for them, so they
                    // are only compared against other references.
                    foreach (Control fleInputVox in pAssignIdentifiers.Controls)
                    {
                        if (fleInputVox.Name.StartsWith(TranslateForm._n("value-fe-")))
                        {
                            if (bValid)
                            {
                                string[] sIdentifier = fleInputVox.Name.Split('-');
                                string sVoxInVar = sIdentifier[2];
                                FileEditControl fleVoxIn1 = (FileEditControl)fleInputVox;

                                if (!sVoxInVar.Equals("0"))
                                {
                                    string sRefVolumePath = fleVoxIn1.strFilePath();
                                    string sRefVolumeExtension = string.Empty;
                                    string sGridError;
                                    GeoEngine.Core.GXNet.CSTR.IFileNamePart(sRefVolumePath.ToLower(), ref sRefVolumeExtension, 1);

                                    bool bRefVolumeSet = false;         // true if dXMinRef, etc values contain the real ext of the voxel
                                    double dXMinRef = 0.0;
                                    double dYMinRef = 0.0;
                                    double dZMinRef = 0.0;
                                    double dXMaxRef = 0.0;
                                    double dYMaxRef = 0.0;
                                    double dZMaxRef = 0.0;
                                    GeoEngine.Core.GXNet.CIPJ hIPJRef = GeoEngine.Core.GXNet.CIPJ.Create();
                                    if (bIsGridFile(sRefVolumePath, out sGridError))
                                    {
                                        GeoEngine.Core.GXNet.CIMG hRefImg = GeoEngine.Core.GXNet.CIMG.CreateFile(-32767, sRefVolumePath, 0);
                                        hRefImg.GetIPJ(hIPJRef);

                                        // A grid whose projection has a section orientation leaves
                                        // bRefVolumeSet false, so it is never compared against the
                                        // others as a reference.
                                        if (0 == hIPJRef.iHasSectionOrientation())
                                        {
                                            GeoEngine.Core.GXNet.CIMU.RangeGrids(sRefVolumePath, hIPJRef, ref dXMinRef, ref dYMinRef, ref dXMaxRef, ref dYMaxRef);
                                            bRefVolumeSet = true;
                                        }
                                        hRefImg.Dispose();
                                    }
                                    else if (isIxritraVoxelExtension(sRefVolumeExtension))
                                    {
                                        GeoEngine.Core.GXNet.CVOX hRefVox = GeoEngine.Core.GXNet.CVOX.Create(sRefVolumePath);
                                        hRefVox.GetIPJ(hIPJRef);
                                        hRefVox.GetLimitsXYZ(ref dXMinRef, ref dYMinRef, ref dZMinRef, ref dXMaxRef, ref dYMaxRef, ref dZMaxRef);
                                        hRefVox.Dispose();
                                        bRefVolumeSet = true;
                                    }

                                    if (bRefVolumeSet)
                                    {
                                        foreach (Control fleInputVox2 in pAssignIdentifiers.Controls)
                                        {
                                            if (fleInputVox2.Name.StartsWith(TranslateForm._n("value-fe-")))
                                            {
                                                string[] sIdentifier2 = fleInputVox2.Name.Split('-');
                                                string sVoxInVar2 = sIdentifier2[2];
                                                FileEditControl fleVoxIn2 = (FileEditControl)fleInputVox2;

                                                string sVolumePath2 = fleVoxIn2.strFilePath();
                                                string sVolumeExtension2 = string.Empty;
                                                GeoEngine.Core.GXNet.CSTR.IFileNamePart(sVolumePath2.ToLower(), ref sVolumeExtension2, 1);

                                                bool bRefIsGrid = false;
                                                bool bRefIsVox = false;
                                                // The other file is skipped when it is the output,
                                                // has exactly the same path as the reference, or has
                                                // already been a reference. These path comparisons
                                                // are case-sensitive, unlike the lower-cased
                                                // duplicate check above.
                                                if (!sVoxInVar2.Equals("0") && !sVolumePath2.Equals(sRefVolumePath) && !lsProcessedVolumes.Contains(sVolumePath2))
                                                {
                                                    // Get limits.
                                                    double dXMin = 0.0;
                                                    double dYMin = 0.0;
                                                    double dZMin = 0.0;
                                                    double dXMax = 0.0;
                                                    double dYMax = 0.0;
                                                    double dZMax = 0.0;

                                                    // A grid partner is ranged directly in the reference
                                                    // projection and compared in X and Y only.
                                                    if (bIsGridFile(sVolumePath2, out sGridError))
                                                    {
                                                        // Reference is now in 2D
                                                        GeoEngine.Core.GXNet.CIMU.RangeGrids(sVolumePath2, hIPJRef, ref dXMin, ref dYMin, ref dXMax, ref dYMax);
                                                        bRefIsGrid = true;
                                                    }
                                                    else if (isIxritraVoxelExtension(sVolumeExtension2))
                                                    {
                                                        // A voxel partner's limits are projected into the
                                                        // reference projection with a PJ built between the
                                                        // two projections, after both orientations are
                                                        // cleared. Only X and Y are projected, so this case
                                                        // also takes the 2D test. Clearing hIPJRef's
                                                        // orientation changes the reference projection for
                                                        // the rest of this pass.
                                                        GeoEngine.Core.GXNet.CVOX hVol = GeoEngine.Core.GXNet.CVOX.Create(sVolumePath2);
                                                        hVol.GetLimitsXYZ(ref dXMin, ref dYMin, ref dZMin, ref dXMax, ref dYMax, ref dZMax);
                                                        GeoEngine.Core.GXNet.CIPJ hIPJ = GeoEngine.Core.GXNet.CIPJ.Create();
                                                        hVol.GetIPJ(hIPJ);
                                                        hIPJRef.ClearOrientation();
                                                        hIPJ.ClearOrientation();
                                                        GeoEngine.Core.GXNet.CPJ hProj = GeoEngine.Core.GXNet.CPJ.CreateIPJ(hIPJ, hIPJRef);
                                                        hProj.ProjectBoundingRectangle(ref dXMin, ref dYMin, ref dXMax, ref dYMax);
                                                        hProj.Dispose();
                                                        hIPJ.Dispose();
                                                        hVol.Dispose();
                                                        bRefIsGrid = true;
                                                    }
                                                    else if (isIxritraGeosurfaceExtension(sVolumeExtension2))
                                                    {
                                                        // A surface partner is opened for reading and
                                                        // disposed in finally, even if reading its extents
                                                        // or coordinate systems throws. Surfaces are the
                                                        // only partners that get the full XYZ test.
                                                        Ixritra.Core.IGeoSurface surface = Ixritra.Core.GeoSurface.OpenRead(sVolumePath2);
                                                        try
                                                        {
                                                            surface.GetExtents(out dXMin, out dYMin, out dZMin, out dXMax, out dYMax, out dZMax);
                                                            using (var cs = CreateCoordinateSystemFromCIPJ(GeoEngine.Core.GXNet.CGXNETCore.GetGeoGXHandle(), hIPJRef.Handle))
                                                            using (var surfaceCs = surface.GetCoordinateSystem())
                                                            {
                                                                var volume = new Ixritra.Core.Volume(dXMin, dYMin, dZMin, dXMax, dYMax, dZMax);
                                                                // The surface extent is projected into the reference
                                                                // coordinate system before the XYZ test, and the
                                                                // projected volume is copied back into the bounds.
                                                                surfaceCs.ProjectBoundingVolume(ref volume, cs);
                                                                dXMin = volume.MinX;
                                                                dYMin = volume.MinY;
                                                                dZMin = volume.MinZ;
                                                                dXMax = volume.MaxX;
                                                                dYMax = volume.MaxY;
                                                                dZMax = volume.MaxZ;
                                                            }
                                                        }
                                                        finally
                                                        {
                                                            if (null != surface)
                                                                ((IDisposable)surface).Dispose();
                                                        }
                                                        bRefIsVox = true;
                                                    }


                                                    // bRefIsGrid selects the X/Y test used for grid and
                                                    // voxel partners; bRefIsVox, set only for surfaces,
                                                    // adds the Z ranges. For a grid reference, dZMinRef
                                                    // and dZMaxRef remain 0, so a surface partner passes
                                                    // only if its Z range spans 0.
                                                    if (bRefIsGrid)
                                                    {
                                                        if (dXMaxRef < dXMin || dXMax < dXMinRef || dYMaxRef < dYMin || dYMax < dYMinRef)
                                                        {
                                                            bValid = false;
                                                            string sError = @_("This voxel must overlap with all other input grids/voxels.");
                                                            // The message names the reference's type: grid when
                                                            // bIsGridFile accepts the reference path, voxel
                                                            // otherwise. The error is attached to the reference
                                                            // control.
                                                            if (bIsGridFile(sRefVolumePath, out sGridError))
                                                                sError = @_("This grid must overlap with all other input grids/voxels.");
                                                            if (bUseErrorProvider)
                                                                this.ControlErrorProvider.SetError(fleVoxIn1, sError);
                                                            strINIError += ((BaseControl)fleVoxIn1).FormatINIErrorString(sError);
                                                        }
                                                    }
                                                    else if (bRefIsVox)
                                                    {
                                                        if (dXMaxRef < dXMin || dXMax < dXMinRef || dYMaxRef < dYMin || dYMax < dYMinRef || dZMaxRef < dZMin || dZMax < dZMinRef)
                                                        {
                                                            bValid = false;
                                                            string sError = @_("This voxel's volume does not intersect the volume of an input geosurface.");
                                                            if (bUseErrorProvider)
                                                                this.ControlErrorProvider.SetError(fleVoxIn1, sError);
                                                            strINIError += ((BaseControl)fleVoxIn1).FormatINIErrorString(sError);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // hIPJRef is disposed once per reference, after all of its
                                    // comparisons. The reference path is then recorded so that
                                    // later references skip it.
                                    hIPJRef.Dispose();
                                    lsProcessedVolumes.Add(sRefVolumePath);

                                }
                                else
                                {
                                    try
                                    {
                                        // For the output, loaded maps are locked while the voxel
                                        // at that path is unloaded, before
                                        // bValidateThatFileIsNotLocked checks the file. The maps
                                        // are unlocked in finally even if a step throws. The lock
                                        // check receives the current bValid and returns the
                                        // updated result.
                                        sOutFile = fleVoxIn1.strFilePath();
                                        Utils.LockLoadedMaps();
                                        Utils.UnLoadVoxel(sOutFile);
                                        bValid = fleVoxIn1.bValidateThatFileIsNotLocked(bValid, ref strINIError, bUseErrorProvider, this.ControlErrorProvider);
                                    }
                                    finally
                                    {
                                        Utils.UnLockLoadedMaps();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Check target existence.
            string sOutFileExtension = string.Empty;
            // The output extension is cut at the first "(". For example, an extension such as
            // "grd(grd)" is reduced to "grd" before the grid existence test.
            GeoEngine.Core.GXNet.CSTR.IFileNamePart(sOutFile.ToLower(), ref sOutFileExtension, 1);
            if (sOutFileExtension.Contains("("))
                sOutFileExtension = sOutFileExtension.Substring(0, sOutFileExtension.IndexOf('('));
            // The existence check looks at the file name without its directory, so the path is
            // resolved against the current working directory. A voxel output always uses the
            // ".ixritra_voxel" extension.
            if (bValid && bDoOutputFileExistenceCheck && 
                ((sRunType.Equals(TranslateForm._n("grid")) && File.Exists(Path.GetFileNameWithoutExtension(sOutFile) + "." + sOutFileExtension)) ||
                 (sRunType.Equals(TranslateForm._n("voxel")) && File.Exists(string.Format("{0}.ixritra_voxel", Path.GetFileNameWithoutExtension(sOutFile))))))
            {
                // In an interactive session, answering No fails validation. Answering Yes, or any
                // non-interactive run, clears bDoOutputFileExistenceCheck so that later
                // validations on this form do not ask about the output again.
                if (1 == GeoEngine.Core.GXNet.CSYS.iInteractive() &&
                    DialogResult.No == MessageBox.Show(string.Format(@_("{0} already exists. Overwrite it?"), sOutFile), @_("Math Expression Builder"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    bValid = false;
                else
                    bDoOutputFileExistenceCheck = false;
            }

            return bValid;
        }

        /// <summary>
        /// Identify any expressions in this input control's text that have multiple assignments,
        /// i.e. "var1 = var2 = 5;"    
        /// </summary>
        /// <returns>The text positions for the start of each multiple assignment.</returns>
        private List<int> ExpressionsContainMultipleAssignments()
        {
            // Splitting on ';' gives one statement per part, and offset tracks where each part
            // begins in the full text, adding one for the removed separator. In each statement the
            // first '=' is allowed and each later single '=' is recorded. For example,
            // "a=b=5;c=1;" splits into "a=b=5", "c=1" and "", and yields only position 3, while
            // offset moves to 6 and then 10.
            List<int> lInvalidStartPositions = new List<int>();

            // Get the validation string.
            string[] sSplitString = rtbInput.Text.Split(new char[] { ';' });

            int offset = 0;  // Start Index position of line in the actual MMC text field.
            for (int i = 0; i < sSplitString.Length; ++i )
            {
                string sMathExpr = sSplitString[i];

                // Find the first equal sign.
                int equalSign1 = FindNextEqualSign(sMathExpr, 0);
                if (equalSign1 != -1)
                {
                    // Find the second equal sign, if any.
                    int equalSign2 = FindNextEqualSign(sMathExpr, equalSign1 + 1);
                    // Each further '=' is recorded and becomes the new starting point. For
                    // example, "a=b=c=1" records positions 3 and 5, while the first '=' at 1 is
                    // allowed.
                    while (equalSign2 != -1)
                    {
                        // Add index that is relative to MathExpressionMaker_MMC_CustomControl's text content.
                        int absolutePosition = offset + equalSign2;
                        lInvalidStartPositions.Add(absolutePosition);
                        equalSign1 = equalSign2; // Start again from this last "equal sign1".
                        equalSign2 = FindNextEqualSign(sMathExpr, equalSign1 + 1);
                    }
                }
                offset += sSplitString[i].Length + 1; // Add the text plus the ";" for next loop.
            }

            return lInvalidStartPositions;
        }

        /// <summary>
        /// This routine finds the next equal sign in the string, but it ensures that it's not an integer "==" 
        /// in which case the "order of operations" would be overridden.
        /// </summary>
        /// <param name="s">The string.</param>
        /// <param name="start">The index of the string to start the check from, starting at 0 index.</param>
        /// <returns>-1 if an index could not be found, else an index position starting at 0 index.</returns>
        private int FindNextEqualSign(string s, int start)
        {
            // Scans for an '=' that is not immediately followed by another '='. When the '=' found
            // starts a "==" pair, the search resumes two characters later, past the pair. For
            // example, in "a==b=c" the pair at 1 is skipped and 4 is returned. In "a==b" the
            // search restarts at 3, finds nothing and returns -1.
            int nextIndex = -1;
            while (start < s.Length)
            {
                nextIndex = s.IndexOf("=", start);
                if (nextIndex == -1) return nextIndex;
                if (s.IndexOf("=", nextIndex + 1) != nextIndex + 1)  break;
                start = nextIndex + 2;
            }
            return nextIndex;
        }
        #endregion

        private bool isIxritraVoxelExtension(string extension)
        {
            // Extensions are compared lower-cased, with or without a leading dot. Vector voxel
            // extensions also count, so every check in bValidateDialog that uses this method
            // treats vector voxels as voxels.
            return extension.ToLower().Equals(TranslateForm._n(".ixritra_voxel")) ||
                extension.ToLower().Equals(TranslateForm._n("ixritra_voxel")) ||
                isIxritraVectorVoxelExtension(extension);
        }

        private bool isIxritraVectorVoxelExtension(string extension)
        {
            return extension.ToLower().Equals(TranslateForm._n(".ixritra_vectorvoxel")) ||
                extension.ToLower().Equals(TranslateForm._n("ixritra_vectorvoxel"));
        }

        private bool isIxritraGeosurfaceExtension(string extension)
        {
            // In bValidateDialog this is used for the overlap pass, while the earlier input-type
            // check looks for "ixritra_surface" with Contains instead.
            return extension.ToLower().Equals(TranslateForm._n(".ixritra_surface")) ||
                extension.ToLower().Equals(TranslateForm._n("ixritra_surface"));
        }

        /// <summary>
        /// Sets up the ui for running with database.
        /// </summary>
        [CGXAttribute("")]
        public void RunChannel()
        {
            // The run type string is set before Run because validation and Execute both branch on
            // sRunType.
            sRunType = TranslateForm._n("channel");
            Run();
        }

        /// <summary>
        /// Sets up the ui for running with a grid.
        /// </summary>
        [CGXAttribute("")]
        public void RunGrid()
        {
            sRunType = TranslateForm._n("grid");
            Run();
        }

       /// <summary>
       /// Sets up the ui for running with a voxel.
       /// </summary>
        [CGXAttribute("")]
        public void RunVoxel()
        {
            sRunType = TranslateForm._n("voxel");
            Run();
        }
        
        /// <summary>
        /// This routine is called by either RunChannel(), RunGrid(), or RunVoxel().  
        /// It configures the dialog and the run type and then shows the dialog if iInteractive 
        /// returns TRUE.
        /// </summary>
        public void Run()
        {
            // run starts as OK so that a non-interactive run, which never shows the dialog, still
            // reaches execution.
            DialogResult run = DialogResult.OK;
            try
            {
                InitializeForm();

                // A non-interactive run stops before execution when the expression box recorded a
                // validation error, unless FileLoad is "1". The error travels as the exception
                // message to the CSYS.Abort call in the catch below.
                if (0 == CSYS.iInteractive() && 0 < sExpressionBoxValidationErrorForNonInteractive.Length
                   && FileLoad != "1")
                {
                    throw new System.ApplicationException(sExpressionBoxValidationErrorForNonInteractive);
                }

                // Interactive sessions show the dialog and use its result. Otherwise the controls
                // are refreshed from ini and the dialog is never shown.
                if (0 != CSYS.iInteractive())
                    run = base.ShowDialog();
                else
                    ini.RefreshControls();
            }
            catch (System.ApplicationException ae)
            {
                // An ApplicationException with text aborts with that text. One with empty text
                // becomes a silent cancel, so nothing is executed.
                if (0 < ae.Message.Length)
                    CSYS.Abort(ae.Message);
                else
                    run = DialogResult.Cancel;
            }
            catch (System.Exception e)
            {
                // Any other exception is wrapped by CreateGXFailureMessage before aborting.
                CSYS.Abort(CreateGXFailureMessage(e.Message));
            }

            if (run == DialogResult.OK)
            {
                try
                {
                    // With FileLoad set to "1", ExecuteFileLoad runs instead of Execute, so
                    // Execute's own call to bValidateDialog does not happen on that path.
                    if (FileLoad == "1")
                    {
                        this.ExecuteFileLoad();
                    }
                    else
                        this.Execute();
                }
                catch (Exception e)
                {
                    // Execution failures with an empty message produce no abort; any other message
                    // is passed to CSYS.Abort.
                    if (0 < e.Message.Length)
                        CSYS.Abort(e.Message);
                }
            }
        }
        
        /// <summary>
        /// This method is called when the user clicks the "OK" button.
        /// </summary>
        private void Execute()
        {
            // Validation runs again without the error provider, collecting all messages into
            // sValidateError. Interactive sessions abort with them. Otherwise an exception is
            // thrown, and Run's catch passes its message to CSYS.Abort.
            string sValidateError = string.Empty;
            if (!bValidateDialog(ref sValidateError, false))
            {
                if (1 == CSYS.iInteractive())
                {
                    CSYS.Abort(sValidateError);
                }
                else
                    throw new System.Exception(sValidateError);
            }

            // A final ';' is added when the trimmed text lacks one, so the last statement is
            // terminated: "x=y*2" becomes "x=y*2;". The append goes onto the untrimmed text, so
            // any trailing spaces stay before the semicolon.
            if (!rtbInput.Text.Trim().EndsWith(";"))
            {
                rtbInput.Text = string.Format("{0};", rtbInput.Text);
            }

            // Any run type other than grid or voxel falls through to ExecuteChannel.
            if (sRunType.Equals(TranslateForm._n("grid")))
            {
                ExecuteGrid();
            }
            else if (sRunType.Equals(TranslateForm._n("voxel")))
            {
                ExecuteVoxel();
            }
            else
            {
                ExecuteChannel();
            }
        }
    }
}
