/*
 * Runs a dialog that extracts an isosurface from a voxel file into the current 3D map view and
 * saves it to a surface file. Run calls InitializeForm, which restores settings from the
 * VOXISOSURFACE INI group and picks a default surface file name. It then shows the dialog, or in
 * non-interactive mode only refreshes the controls. On OK, btnOK_Click validates the input and
 * writes the control values to the INI group, and Execute reads most of them back to generate the
 * surface. The isConstructing flag, appendChecked and m_iClosedOption are shared by the event
 * handlers to tell programmatic changes from user changes and to remember choices between them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.VoxUtils
{
    /// <summary>
    /// Voxel Extract Surface.
    /// </summary>
    [TranslationAttribute("core", "GX/Voxel")]
    public class VoxelSurface : BaseForm
    {
        #region Class data

        /// <summary>
        /// Info index passed to CST.rGetInfo in bValidateDialog to read the voxel data minimum;
        /// STATS_DATA_MAX is the matching index for the maximum.
        /// </summary>
        private const int STATS_DATA_MIN = 3;
        private const int STATS_DATA_MAX = 4;

        /// <summary>
        /// True while controls are being set by code; the two file-box handlers return at once, and
        /// the append handler skips recording the check state.
        /// </summary>
        private bool isConstructing;
        /// <summary>
        /// Closed option last applied by SetEnableControlsForClosedOptions (0 above, 1 below, 2
        /// between), reapplied when the Closed check box is toggled.
        /// </summary>
        private int m_iClosedOption;
        /// <summary>
        /// The user's last append choice, restored by surfaceFileBox_TextChanged whenever the
        /// surface path points at an existing file again.
        /// </summary>
        private bool appendChecked = true;

        private IContainer components;
        private FileEditControl m_FEditVoxel;
        private LabelControl labelControl1;
        private ColorEditControl m_Color;
        private ButtonControl btnOk;
        private PanelControl panelControl1;
        private ButtonControl btnCancel;
        private EditRealControl m_EditValue;
        private LabelControl labelControl4;
        private FileEditControl surfaceFileBox;
        private CheckBoxControl checkBoxControlAppend;
        /// <summary>
        /// Binds COLOR, APPEND, CLOSED_FLAG, VOXEL and SURFACEFILE to controls; CLOSED_OPTION,
        /// VALUE and MAX_VALUE are not bound and are read and written by hand with CSYS calls.
        /// </summary>
        private INI ini;
        private LabelControl m_labelControlTo;
        private EditRealControl m_EditToValue;
        private RadioButtonControl m_radioButtonControl_ClosedBelow;
        private RadioButtonControl m_radioButtonControl_ClosedAbove;
        private CheckBoxControl m_checkBox_Closed;
        private RadioButtonControl m_radioButtonControl_ClosedBetween;
        private LabelControl m_labelControlValue;
        private EditRealControl m_EditFromValue;
        private LabelControl m_labelControlFrom;
        private GroupBoxControl groupBoxControl1;
        private LabelControl m_labelControlColour;

        #endregion Class data

        #region Construction

        /// <summary>
        /// Constructor
        /// </summary>
        public VoxelSurface()
        {
            // The flag is raised around InitializeComponent so that the designer's initial values,
            // such as Append checked, do not trigger the handlers' syncing logic.
            this.isConstructing = true;
            InitializeComponent();
            this.isConstructing = false;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="pGeo"></param>
        public VoxelSurface(IntPtr pGeo) : base(pGeo)
        {
            this.isConstructing = true;
            InitializeComponent();
            this.isConstructing = false;
        }

        /// <summary> 
        /// Cleanup any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components also owns the ini component, because it was created with this container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeForm
        /// </summary>
        protected override void InitializeForm()
        {
            // Kept true until the end of this method so that SetFilePath and the Checked changes
            // below do not run the file-box and append handler logic.
            this.isConstructing = true;

            // Translation and base initialization run first, so the control values read below are
            // the ones they leave in place.
            StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();
            EndGrowFormDuringTranslation();

            // These are shared parameters
            if (CSYS.iInteractive() == UniversalConstants.GS_TRUE)
            {
                bool b_3Dview = false;

                // If there is a current 3D viewer then don't display the dialog
                if (CEMAP.iHaveCurrent() == UniversalConstants.GS_TRUE)
                {
                    CEMAP current = CEMAP.Current();
                    b_3Dview = (current.iIs3DView() == UniversalConstants.GS_TRUE);
                }

                // In interactive mode, with no current map or with a current map that is not a 3D
                // view, the user is told and the GX is cancelled.
                if (!b_3Dview)
                {
                    CSYS.DisplayMessage(base.Text, _("This GX only works from within the 3D viewer"));
                    CSYS.Cancel();
                }
            }

            // =========================== Surface File ====================

            string sLastPacked = String.Empty;

            // Get last voxel from which surface was created
            CSYS.GtString(ini.GroupName, "LAST_VOXEL", ref sLastPacked);

            // Check if voxel changed since last time dialog was shown
            string sThisPacked = this.m_FEditVoxel.strFilePath();
            // The surface path is re-defaulted only when the voxel differs from LAST_VOXEL, so a
            // surface name the user chose survives reopening the dialog with the same voxel. If
            // the voxel path is now empty, sFile stays empty and the surface box is cleared.
            if (!sLastPacked.Equals(sThisPacked))
            {
                string sFile = string.Empty;

                if (!string.IsNullOrEmpty(sThisPacked))
                {
                    // For a packed voxel, drive, directory and qualifiers are dropped, so only the
                    // stem plus the surface extension remains; an unpacked path such as C:\d\a.vox
                    // keeps its folder and becomes C:\d\a.ixritra_surface.
                    if (this.m_FEditVoxel.IsPacked)
                    {
                        // Just default it to the current stem name; 
                        // don't strip off possible unpacked voxel stem name as well
                        FileUtil.FileParts sFileParts = FileUtil.GetFileParts(sThisPacked);
                        sFileParts.Drive = String.Empty;
                        sFileParts.Directory = String.Empty;
                        sFileParts.Ext = TranslateForm._n("ixritra_surface");
                        sFileParts.Qualifiers = String.Empty;
                        sFile = FileUtil.FromFileParts(sFileParts);
                    }
                    else
                    {
                        // Just default it to the current stem name.
                        sFile = Path.ChangeExtension(sThisPacked, TranslateForm._n("ixritra_surface"));
                    }
                }

                this.surfaceFileBox.SetFilePath(sFile);
            }

            //**** NOTE: DO NOT BLANK surfaceFileBox indiscriminately when m_FEditVoxel value is blanked ****

            // setup for append
            string sSurface = this.surfaceFileBox.strFilePath();

            // Don't allow appending if there is no surface file
            if (String.IsNullOrEmpty(sSurface) || !File.Exists(sSurface))
            {
                // Appending needs an existing file, so the box is disabled and unchecked; this
                // runs before appendChecked is captured, so the remembered choice starts as false
                // here.
                this.checkBoxControlAppend.Enabled = false;
                this.checkBoxControlAppend.Checked = false;
            }

            // Update validate file savety semantics
            this.SetFileSaveAttributesBasedOnAppendCheckBox();

            // remember the choice of Append Checkbox
            appendChecked = this.checkBoxControlAppend.Checked;

            // VALUE seeds both the single-value field and the From field, because
            // SyncDiskToMatchCurrentControls stores the From value under VALUE in between mode.
            double dVoxelValue = CSYS.rGetReal(ini.GroupName, "VALUE");
            double dVoxelMaxData = CSYS.rGetReal(ini.GroupName, "MAX_VALUE");

            this.m_EditValue.SetValue(dVoxelValue);
            this.m_EditFromValue.SetValue(dVoxelValue);
            this.m_EditToValue.SetValue(dVoxelMaxData);

            int iClosedOption = CSYS.iGetInt(ini.GroupName, "CLOSED_OPTION");
            // iDUMMY means the key was never set; option 0 (closed above) is the default.
            if (iClosedOption == UniversalConstants.iDUMMY)
            {
                // Set to default value , see C default in GX
                iClosedOption = 0;
            }

            // Besides setting the radios and field states, this records the option in
            // m_iClosedOption.
            this.SetEnableControlsForClosedOptions(iClosedOption);

            this.isConstructing = false;
        }

        #endregion Construction

        #region Methods

        /// <summary>
        /// Resets every radio and field to the single-value layout, then checks the one radio for
        /// the option. The radios are enabled only when Closed is checked, and the From/To layout
        /// is used only for closed option 2. The radios have AutoCheck off, so only this method
        /// checks them; an option outside 0–2 leaves none checked but is still stored.
        /// </summary>
        private void SetEnableControlsForClosedOptions(int iClosedOption)
        {
            this.m_radioButtonControl_ClosedAbove.Checked = false;
            this.m_radioButtonControl_ClosedBelow.Checked = false;
            this.m_radioButtonControl_ClosedBetween.Checked = false;
            this.m_labelControlValue.Enabled = true;
            this.m_EditValue.Enabled = true;
            this.m_labelControlFrom.Enabled = false;
            this.m_EditFromValue.Enabled = false;
            this.m_labelControlTo.Enabled = false;
            this.m_EditToValue.Enabled = false;
            this.m_radioButtonControl_ClosedAbove.Enabled = this.m_checkBox_Closed.Checked;
            this.m_radioButtonControl_ClosedBelow.Enabled = this.m_checkBox_Closed.Checked;
            this.m_radioButtonControl_ClosedBetween.Enabled = this.m_checkBox_Closed.Checked;

            if (iClosedOption == 0)
            {
                this.m_radioButtonControl_ClosedAbove.Checked = true;
            }
            else if (iClosedOption == 1)
            {
                this.m_radioButtonControl_ClosedBelow.Checked = true;
            }
            else if (iClosedOption == 2)
            {
                this.m_radioButtonControl_ClosedBetween.Checked = true;
            }

            // With Closed unchecked, the between radio can still be checked but disabled while the
            // single Value field stays active.
            if (this.m_checkBox_Closed.Checked)
            {
                if (iClosedOption == 2)
                {
                    this.m_labelControlValue.Enabled = false;
                    this.m_EditValue.Enabled = false;
                    this.m_labelControlFrom.Enabled = true;
                    this.m_EditFromValue.Enabled = true;
                    this.m_labelControlTo.Enabled = true;
                    this.m_EditToValue.Enabled = true;
                }
            }

            // Stored so that m_checkBox_Closed_CheckedChanged can reapply the same option.
            this.m_iClosedOption = iClosedOption;
        }

        /// <summary>
        /// Runs the base mandatory checks, then opens the voxel and applies the checks in sequence:
        /// not thematic, appendable when Append is on, not single-valued, and surface values inside
        /// the data range. Each check runs only if the earlier ones passed. Every failure sets
        /// false, adds to strINIError and, if asked, marks the offending control.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, 
            bool bUseErrorProvider)
        {
            bool bReturn = true;

            // Mandatory and other checks
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bReturn = false;
            }

            if (bReturn)
            {
                // check voxel type
                CVOX pcv = null;
                CST pStats = null;

                try
                {
                    string sSurfaceFile = this.surfaceFileBox.strFilePath();
                    string sPackFile = m_FEditVoxel.strFilePath();

                    // Opened only for validation and disposed in the finally block; Execute opens
                    // the voxel again.
                    pcv = CVOX.Create(sPackFile);

                    if (pcv.iIsThematic() == UniversalConstants.GS_TRUE)
                    {
                        bReturn = false;
                        string sError = _("It is not possible to extract isosurfaces from a thematic voxel.");

                        if (bUseErrorProvider)
                        {
                            this.ControlErrorProvider.SetError(this.m_FEditVoxel, sError);
                        }
                        strINIError = strINIError + m_FEditVoxel.FormatINIErrorString(sError);
                    }

                    // check if the voxel can be appended to a surface file
                    if (bReturn && this.checkBoxControlAppend.Checked &&
                        pcv.iCanAppendTo(sSurfaceFile) == UniversalConstants.GS_FALSE)
                    {
                        // With Append on, iCanAppendTo must confirm that the surface file came
                        // from this voxel; the error message names the voxel path.
                        bReturn = false;
                        string sError = String.Format(_("This surface file was not created using the voxel {0}."), sPackFile);
                        if (bUseErrorProvider)
                        {
                            this.ControlErrorProvider.SetError(this.surfaceFileBox, sError);
                        }
                        strINIError = strINIError + surfaceFileBox.FormatINIErrorString(sError);
                    }

                    if(bReturn)
                    {
                        // get the statistics
                        pStats = pcv.GetStats();

                        // get the actual data min and max values from the statistics
                        double dVoxMin = pStats.rGetInfo(STATS_DATA_MIN).RoundToSignificantFigures(4, RoundToSignificantFiguresMode.FLOOR);
                        // The minimum is floored and the maximum ceiled to 4 significant figures,
                        // widening the range outward; for example, data from 12.3456 to 98.7654
                        // gives a range of 12.34 to 98.77.
                        double dVoxMax = pStats.rGetInfo(STATS_DATA_MAX).RoundToSignificantFigures(4, RoundToSignificantFiguresMode.CEIL);

                        // Equal rounded limits leave no value strictly between them, so no surface
                        // value could pass the checks below.
                        if (dVoxMin == dVoxMax)
                        {
                            bReturn = false;
                            string sError = String.Format(_("It is not possible to create a surface from a single-valued voxel (value = {0})."), dVoxMin);
                            if (bUseErrorProvider)
                            {
                                this.ControlErrorProvider.SetError(this.m_FEditVoxel, sError);
                            }
                            strINIError = strINIError + this.m_FEditVoxel.FormatINIErrorString(sError);
                        }

                        else if (this.m_checkBox_Closed.Checked && this.m_radioButtonControl_ClosedBetween.Checked)
                        {
                            double voxValFrom = this.m_EditFromValue.dGetValue();

                            // Both limits are exclusive: with a range of 12.34 to 98.77, a From of
                            // 12.34 is rejected and 12.35 passes.
                            if (voxValFrom <= dVoxMin || voxValFrom >= dVoxMax)
                            {
                                bReturn = false;
                                string sError = String.Format(_("From value must be within voxel data range {0} to {1}."), dVoxMin, dVoxMax);

                                if (bUseErrorProvider)
                                {
                                    this.ControlErrorProvider.SetError(this.m_EditFromValue, sError);
                                }
                                strINIError = strINIError + m_EditFromValue.FormatINIErrorString(sError);
                            }
                            else
                            {
                                // To is checked only after From passes, so at most one of the two
                                // errors is reported.
                                double voxValTo = this.m_EditToValue.dGetValue();

                                if (voxValTo <= dVoxMin || voxValTo >= dVoxMax)
                                {
                                    bReturn = false;
                                    string sError = String.Format(_("To value must be within voxel data range {0} to {1}."), dVoxMin, dVoxMax);

                                    if (bUseErrorProvider)
                                    {
                                        this.ControlErrorProvider.SetError(this.m_EditToValue, sError);
                                    }
                                    strINIError = strINIError + m_EditToValue.FormatINIErrorString(sError);
                                }
                                else if (voxValTo <= voxValFrom)
                                {
                                    // To must be strictly greater: From 20 with To 20 fails here
                                    // even though both are in range.
                                    bReturn = false;
                                    string sError = String.Format(_("To value ({0}) must be greater than from value ({1})."), voxValTo, voxValFrom);

                                    if (bUseErrorProvider)
                                    {
                                        this.ControlErrorProvider.SetError(this.m_EditToValue, sError);
                                    }
                                    strINIError = strINIError + m_EditToValue.FormatINIErrorString(sError);
                                }
                            }
                        }
                        else
                        {
                            // Used when Closed is off, and for closed above or below, all of which
                            // use the single Value field.
                            double voxVal = this.m_EditValue.dGetValue();

                            if (voxVal <= dVoxMin || voxVal >= dVoxMax)
                            {
                                bReturn = false;
                                string sError = String.Format(_("Surface value must be within voxel data range {0} to {1}."), dVoxMin, dVoxMax);

                                if (bUseErrorProvider)
                                {
                                    this.ControlErrorProvider.SetError(this.m_EditValue, sError);
                                }
                                strINIError = strINIError + m_EditValue.FormatINIErrorString(sError);
                            }
                        }
                    }
                }
                finally
                {
                    // explicit clean up.
                    pcv?.Dispose();
                    // Both objects are null-checked because CVOX.Create or GetStats may throw
                    // before the assignment.
                    pStats?.Dispose();
                }
            }

            return bReturn;
        }
#endregion Methods

        #region Event handlers

        /// <summary>
        /// Entry point. In non-interactive mode result stays OK, so Execute runs on the INI values
        /// without showing the dialog.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // show the dialog first
            DialogResult result = DialogResult.OK;

            try
            {
                InitializeForm();
                
                // Any non-zero value is treated as interactive here, while InitializeForm tests
                // for GS_TRUE specifically.
                if (CSYS.iInteractive() != 0)
                {
                    result = this.ShowDialog();
                }
                else
                {
                    // non-interactive: push dialog INI state to disk
                    ini.RefreshControls();
                }
            }
            catch (Exception e)
            {
                // Failures while setting up or showing the dialog abort with a wrapped message,
                // and result stays as it was.
                CSYS.Abort(base.CreateGXFailureMessage(e.Message));
            }

            // Cancel, or any result other than OK, skips generation.
            if (result == DialogResult.OK)
            {
                try
                {
                    this.Execute();
                }
                catch (Exception e)
                {
                    // Exceptions with an empty message are swallowed without an abort.
                    if (e.Message.Length > 0)
                    {
                        CSYS.Abort(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Locks the map, resolves and checks the 3D view, locks loaded maps, and replaces or keeps
        /// the surface file. It then builds the parameters from the INI group and the controls,
        /// generates the surface, and records LAST_VOXEL and APPEND. The finally block releases the
        /// voxel, the view, the map lock and the loaded maps whether or not a step threw.
        /// </summary>
        private void Execute()
        {
            CVOX cv = null;
            CEMAP pEmap = null;
            CMAP pMap = null;
            CMVIEW pView = null;

            try
            {
                // Progress is switched off only on the success path, at the end of the try block.
                CSYS.Progress(1);

                // get the current map (should already be there, as we verified for interactive mode)
                pEmap = CEMAP.Current();

                string sView = string.Empty;

                // The interactive branch writes the view name to the same VOXISOSURFACE VIEW key
                // that the command-line branch reads.
                if (CSYS.iInteractive() != UniversalConstants.GS_FALSE)
                {
                    // interactive: get / store current view ('VIEW=' not exposed to the map graphics editor dialog for 3DVU)
                    pEmap.IGet3DViewName(ref sView);
                    CSYS.SetString("VOXISOSURFACE", "VIEW", sView);
                }
                else
                {
                    // command line mode: see if there was a 'VIEW=' parameter
                    CSYS.GtString("VOXISOSURFACE", "VIEW", ref sView);

                    // it's optional: if it failed to be set, we get active view
                    if (sView.Length == 0)
                    {
                        // An empty VIEW falls back to the 3D view of the current map.
                        pEmap.IGet3DViewName(ref sView);
                    }
                }

                // lock our map
                pMap = pEmap.Lock();

                // get the view object
                pView = CMVIEW.Create(pMap, sView, 2);
                // CSYS.Abort is relied on to stop here; the view must be 3D for surface
                // generation.
                if (UniversalConstants.GS_FALSE == pView.iIsView3D())
                {
                    CSYS.Abort(String.Format(_("The current map view '{0}' is not a 3D view"), sView));
                }

                // lock loaded maps that might return 3DU6_USE_LOADEDMAP on this open
                Utils.LockLoadedMaps();

                // Formulate surface file name based on voxel
                string sSurfaceFile = Path.ChangeExtension(this.surfaceFileBox.CurrentValue(),
                                         TranslateForm._n("ixritra_surface"));

                // remember whether the surface file existed before this run
                bool bNewFile = !File.Exists(sSurfaceFile);

                // Delete surface file if it already exists and not appending.  This is done here rather than in the INI file
                // because some parameters are required for GET processing, regardless.
                if (!this.checkBoxControlAppend.Checked)
                {
                    // delete target file and group
                    if (File.Exists(sSurfaceFile))
                    {
                        // Existence and deletion use the path after ChangeExtension, so an entered
                        // out.txt is handled as out.ixritra_surface. bNewFile was captured before
                        // this delete, so a replaced file still counts as pre-existing.
                        File.Delete(sSurfaceFile);
                    }
                    // Removes the view group that matches this surface file's stem, so a replaced
                    // file does not leave its old graphics behind. Example: "a.ixritra_surface"
                    // maps to group SURF_a.
                    string sGroup = string.Format(TranslateForm._n("SURF_{0}"), Path.GetFileNameWithoutExtension(sSurfaceFile));
                    // iFindGroup returns -1 when no such group exists, so DeleteGroup is called
                    // only for a group that is present.
                    int iGroup = pView.iFindGroup(sGroup);
                    if (iGroup != -1)
                    {
                        pView.DeleteGroup(sGroup);
                    }
                }

                // create a voxel object from a Voxel filename
                cv = CVOX.Create(this.m_FEditVoxel.strFilePath());

                // get parameters from the INI file
                int iColor = this.m_Color.iGetColor();
                if (iColor == CMVIEW.iColor("N"))
                {
                    // 3DU doesn't accept 'N' (no) color, so it was probably renamed to 'K128'.
                    iColor = CMVIEW.iColor("K128");
                }

                // The closed option and the values come from the INI group, not the controls, so a
                // command-line run uses whatever the INI holds. The Closed and Append flags and
                // the colour are read from the controls.
                int iClosedOption = CSYS.iGetInt(ini.GroupName, "CLOSED_OPTION");
                if (iClosedOption == UniversalConstants.iDUMMY)
                {
                    // Set to default value , see C default in GX
                    iClosedOption = 0;
                }

                int iClosed;
                double dValue = CSYS.rGetReal(ini.GroupName, "VALUE");
                // Closed off keeps -1e32 as the second value. With VALUE 10 and MAX_VALUE 50,
                // closed above passes (10, -1e32), closed below passes (-1e32, 10), and between
                // passes (10, 50).
                double dMaxValue = -1E32;
                if (this.m_checkBox_Closed.Checked)
                {
                    // MAX_VALUE is read for every closed option but kept only for option 2,
                    // because options 0 and 1 overwrite it.
                    iClosed = UniversalConstants.GS_TRUE;
                    dMaxValue = CSYS.rGetReal(ini.GroupName, "MAX_VALUE");

                    if (iClosedOption == 0)
                    {
                        // close ABOVE
                        dMaxValue = -1e32;
                    }
                    else if (iClosedOption == 1)
                    {
                        // close BELOW
                        dMaxValue = dValue;
                        dValue = -1e32;
                    }
                }
                else
                {
                    // Not closed: dValue is the single surface value and dMaxValue stays at its
                    // initial -1e32.
                    iClosed = UniversalConstants.GS_FALSE;
                }

                // generate the isosurface into the view
                CMVU.GenerateSurfaceFromVoxel(pView, cv, 0, iClosed, dValue, dMaxValue,
                                              iColor, 100.0E-3, 1.0, sSurfaceFile);

                // Last voxel file used, save so don't need to translate filename each time.
                CSYS.SetString(ini.GroupName, "LAST_VOXEL", this.m_FEditVoxel.strFilePath());

                // If file did not exist before, make sure append getin_file="TRUE" is used the next time.
                // Note: always process this - don't use the CHOICE_PARAMETER below since that may not be active
                // in non-interactive mode
                if (bNewFile)
                {
                    // If the file existed and was replaced, APPEND is left as it is.
                    CSYS.SetInt(ini.GroupName, "APPEND", UniversalConstants.GS_TRUE);
                }

                // Progress is switched off only after every step succeeded.
                CSYS.Progress(0);
            }
            finally
            {
                // explicit clean up.
                cv?.Dispose();
                // The voxel and view are released before the map is unlocked, and the map object
                // is disposed after the unlock. UnLockLoadedMaps runs even if a step threw before
                // LockLoadedMaps was reached.
                pView?.Dispose();

                if (pEmap != null && (pEmap.iIsLocked() == UniversalConstants.GS_TRUE))
                {
                    pEmap.UnLock();
                }

                pMap?.Dispose();
                Utils.UnLockLoadedMaps();
            }
        }

        /// <summary>
        /// Setting DialogResult to None cancels the OK button's automatic close, so the dialog
        /// stays open after a validation failure or exception. INI values are written only after
        /// validation passes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // explicit dialog validation
            try
            {
                if (!base.bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }
                this.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                // The error state is cleared so the user can correct the input and press OK again.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Writes the bound parameters through ini first, then the unbound ones: CLOSED_OPTION from
        /// the radios, VALUE from From or Value, and MAX_VALUE always from To.
        /// </summary>
        private void SyncDiskToMatchCurrentControls()
        {
            this.ini.SyncDiskToMatchCurrentControls();

            // Not handled by INI file
            int iClosedOption = 0;
            // With no radio checked, the option defaults to 0 (closed above).
            if (this.m_radioButtonControl_ClosedBelow.Checked)
            {
                iClosedOption = 1;
            }
            else if (this.m_radioButtonControl_ClosedBetween.Checked)
            {
                iClosedOption = 2;
            }

            CSYS.SetInt(ini.GroupName, "CLOSED_OPTION", iClosedOption);

            // The From value replaces VALUE only when Closed is checked as well; a checked but
            // disabled between radio with Closed off stores the single Value instead.
            if (this.m_checkBox_Closed.Checked && iClosedOption == 2)
            {
                CSYS.SetReal(ini.GroupName, "VALUE", this.m_EditFromValue.Value);
            }
            else
            {
                CSYS.SetReal(ini.GroupName, "VALUE", this.m_EditValue.Value);
            }

            // Written in every mode, so InitializeForm can restore the To field next time.
            CSYS.SetReal(ini.GroupName, "MAX_VALUE", this.m_EditToValue.Value);

            if (this.m_FEditVoxel.IsPacked)
            {
                // This must follow the ini sync above, which writes the voxel path under VOXEL;
                // for a packed voxel that entry is blanked afterwards.
                CSYS.SetString(ini.GroupName, "VOXEL", "");
            }
        }

        /// <summary>
        /// The save semantics always follow the box. The choice is recorded only for changes made
        /// while isConstructing is false, so the programmatic uncheck in surfaceFileBox_TextChanged
        /// does not overwrite the remembered choice.
        /// </summary>
        private void checkBoxControlAppend_CheckedChanged(object sender, EventArgs e)
        {
            this.SetFileSaveAttributesBasedOnAppendCheckBox();

            if (!this.isConstructing)
            {
                // remember value in case the user changes the destination file box.
                this.appendChecked = this.checkBoxControlAppend.Checked;
            }
        }

        /// <summary>
        /// Adjust validate file save semantics (user must select 'OK' when overwriting file) based on check box choice.
        /// </summary>
        private void SetFileSaveAttributesBasedOnAppendCheckBox()
        {
            // Appending reads an existing file, so it uses Open mode with no overwrite prompt;
            // otherwise the file is created or replaced, so it uses Save mode and prompts before
            // overwriting.
            if (this.checkBoxControlAppend.Checked)
            {
                // need to 'GET', to append
                this.surfaceFileBox.DisplayOverwritePromptgDuringValidation = DisplayOverwritePromptDuringValidationEnum.Never;
                this.surfaceFileBox.FileOpenSave = FileOpenSaveEnum.Open;
            }
            else
            {
                // need to create / replace
                this.surfaceFileBox.DisplayOverwritePromptgDuringValidation = DisplayOverwritePromptDuringValidationEnum.Overwrite;
                this.surfaceFileBox.FileOpenSave = FileOpenSaveEnum.Save;
            }
        }

        /// <summary>
        /// Handles the FileTextChanged event which populates other fields based on
        /// the current voxel file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_FEditVoxel_FileTextChanged(object sender, EventArgs e)
        {
            // temporarily turn off UI synchronization
            if (this.isConstructing)
            {
                return;
            }

            // An empty voxel path leaves the surface box unchanged.
            string sFile = m_FEditVoxel.strFilePath();
            if (string.IsNullOrEmpty(sFile))
            {
                return;
            }

            // Only an unpacked voxel re-defaults the name, and only to a file name without its
            // folder: C:\d\a.vox gives a.ixritra_surface. A packed voxel leaves the surface box as
            // it is.
            if (!m_FEditVoxel.IsPacked)
            {
                // default output to selected voxel
                this.surfaceFileBox.SetFilePath(Path.GetFileNameWithoutExtension(sFile) +
                                           TranslateForm._n(".ixritra_surface"));
            }
        }

        private void surfaceFileBox_TextChanged(object sender, EventArgs e)
        {
            // temporarily turn off UI synchronization
            if (this.isConstructing)
            {
                return;
            }

            // The flag is raised while unchecking so that appendChecked keeps the user's choice;
            // when an existing file is entered again, that choice is restored.
            if (!File.Exists(this.surfaceFileBox.strFilePath(false)))
            {
                this.isConstructing = true;
                this.checkBoxControlAppend.Enabled = false;
                this.checkBoxControlAppend.Checked = false;
                this.isConstructing = false;
            }
            else
            {
                this.checkBoxControlAppend.Enabled = true;
                this.checkBoxControlAppend.Checked = this.appendChecked;
            }
        }
        /// <summary>
        /// The radios have AutoCheck off, so each click handler must apply its option explicitly.
        /// </summary>
        private void m_radioButtonControl_ClosedAbove_Click(object sender, EventArgs e)
        {
            this.SetEnableControlsForClosedOptions(0);
        }

        private void m_radioButtonControl_ClosedBelow_Click(object sender, EventArgs e)
        {
            this.SetEnableControlsForClosedOptions(1);
        }

        private void m_radioButtonControlClosedBetween_Click(object sender, EventArgs e)
        {
            this.SetEnableControlsForClosedOptions(2);
        }

        /// <summary>
        /// Reapplies the current option so that the radios and the From/To fields enable or disable
        /// with the Closed box.
        /// </summary>
        private void m_checkBox_Closed_CheckedChanged(object sender, EventArgs e)
        {
            this.SetEnableControlsForClosedOptions(this.m_iClosedOption);
        }
#endregion Event handlers

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls and binds the INI parameters: COLOR (default gray), APPEND (default
        /// 1), CLOSED_FLAG (default 0), VOXEL and SURFACEFILE in group VOXISOSURFACE. The radios
        /// have AutoCheck off and EnumValue 0, 1 and 2, matching the closed options, and the three
        /// value fields start at -1E+32.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VoxelSurface));
            GSColorParameter gsColorParameter1 = new GSColorParameter();
            IntParameter intParameter1 = new IntParameter();
            IntParameter intParameter2 = new IntParameter();
            StringParameter stringParameter1 = new StringParameter();
            StringParameter stringParameter2 = new StringParameter();
            this.m_Color = new ColorEditControl();
            this.checkBoxControlAppend = new CheckBoxControl();
            this.m_checkBox_Closed = new CheckBoxControl();
            this.m_FEditVoxel = new FileEditControl();
            this.surfaceFileBox = new FileEditControl();
            this.m_radioButtonControl_ClosedAbove = new RadioButtonControl();
            this.m_EditValue = new EditRealControl();
            this.m_EditToValue = new EditRealControl();
            this.labelControl1 = new LabelControl();
            this.btnOk = new ButtonControl();
            this.panelControl1 = new PanelControl();
            this.btnCancel = new ButtonControl();
            this.labelControl4 = new LabelControl();
            this.ini = new INI(this.components);
            this.m_labelControlTo = new LabelControl();
            this.m_radioButtonControl_ClosedBetween = new RadioButtonControl();
            this.m_radioButtonControl_ClosedBelow = new RadioButtonControl();
            this.m_labelControlValue = new LabelControl();
            this.m_EditFromValue = new EditRealControl();
            this.m_labelControlFrom = new LabelControl();
            this.groupBoxControl1 = new GroupBoxControl();
            this.m_labelControlColour = new LabelControl();
            this.panelControl1.SuspendLayout();
            this.groupBoxControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_Color
            // 
            this.m_Color.AllowWhiteAsNone = false;
            resources.ApplyResources(this.m_Color, "m_Color");
            this.m_Color.DefaultValue = Color.Gray;
            this.m_Color.ErrorProviderBuddy = null;
            this.m_Color.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Move;
            this.m_Color.INIComponent = null;
            this.m_Color.Name = "m_Color";
            // 
            // checkBoxControlAppend
            // 
            resources.ApplyResources(this.checkBoxControlAppend, "checkBoxControlAppend");
            this.checkBoxControlAppend.Checked = true;
            this.checkBoxControlAppend.CheckState = CheckState.Checked;
            this.checkBoxControlAppend.ErrorProviderBuddy = null;
            this.checkBoxControlAppend.INIComponent = null;
            this.checkBoxControlAppend.Name = "checkBoxControlAppend";
            this.checkBoxControlAppend.RealMaximumSize = new Size(0, 0);
            this.checkBoxControlAppend.RealMinimumSize = new Size(0, 0);
            this.checkBoxControlAppend.CheckedChanged += new EventHandler(this.checkBoxControlAppend_CheckedChanged);
            // 
            // m_checkBox_Closed
            // 
            resources.ApplyResources(this.m_checkBox_Closed, "m_checkBox_Closed");
            this.m_checkBox_Closed.ErrorProviderBuddy = null;
            this.m_checkBox_Closed.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.None;
            this.m_checkBox_Closed.INIComponent = null;
            this.m_checkBox_Closed.Name = "m_checkBox_Closed";
            this.m_checkBox_Closed.RealMaximumSize = new Size(0, 0);
            this.m_checkBox_Closed.RealMinimumSize = new Size(0, 0);
            this.m_checkBox_Closed.CheckedChanged += new EventHandler(this.m_checkBox_Closed_CheckedChanged);
            // 
            // m_FEditVoxel
            // 
            resources.ApplyResources(this.m_FEditVoxel, "m_FEditVoxel");
            this.m_FEditVoxel.BrowseListItems = null;
            this.m_FEditVoxel.ErrorProviderBuddy = null;
            this.m_FEditVoxel.Filters = new FileFilters[] { FileFilters.Voxel };
            this.m_FEditVoxel.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.m_FEditVoxel.INIComponent = null;
            this.m_FEditVoxel.Name = "m_FEditVoxel";
            this.m_FEditVoxel.RequiredFileExtension = "";
            this.m_FEditVoxel.FileTextChanged += new EventHandler(this.m_FEditVoxel_FileTextChanged);
            // 
            // surfaceFileBox
            // 
            resources.ApplyResources(this.surfaceFileBox, "surfaceFileBox");
            this.surfaceFileBox.BrowseListItems = null;
            this.surfaceFileBox.DisplayOverwritePromptgDuringValidation = DisplayOverwritePromptDuringValidationEnum.Never;
            this.surfaceFileBox.ErrorProviderBuddy = null;
            this.surfaceFileBox.FileMustExist = FileMustExistEnum.No;
            this.surfaceFileBox.FileOpenSave = FileOpenSaveEnum.Save;
            this.surfaceFileBox.Filters = new FileFilters[] { FileFilters.IxritraSurface };
            this.surfaceFileBox.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
            this.surfaceFileBox.INIComponent = null;
            this.surfaceFileBox.Name = "surfaceFileBox";
            this.surfaceFileBox.RequiredFileExtension = "";
            this.surfaceFileBox.TextChanged += new EventHandler(this.surfaceFileBox_TextChanged);
            // 
            // m_radioButtonControl_ClosedAbove
            // 
            resources.ApplyResources(this.m_radioButtonControl_ClosedAbove, "m_radioButtonControl_ClosedAbove");
            this.m_radioButtonControl_ClosedAbove.AutoCheck = false;
            this.m_radioButtonControl_ClosedAbove.Checked = true;
            this.m_radioButtonControl_ClosedAbove.EnumValue = 0;
            this.m_radioButtonControl_ClosedAbove.ErrorProviderBuddy = null;
            this.m_radioButtonControl_ClosedAbove.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.None;
            this.m_radioButtonControl_ClosedAbove.INIComponent = null;
            this.m_radioButtonControl_ClosedAbove.Name = "m_radioButtonControl_ClosedAbove";
            this.m_radioButtonControl_ClosedAbove.RealMaximumSize = new Size(0, 0);
            this.m_radioButtonControl_ClosedAbove.RealMinimumSize = new Size(0, 0);
            this.m_radioButtonControl_ClosedAbove.Click += new EventHandler(this.m_radioButtonControl_ClosedAbove_Click);
            // 
            // m_EditValue
            // 
            resources.ApplyResources(this.m_EditValue, "m_EditValue");
            this.m_EditValue.ErrorProviderBuddy = null;
            this.m_EditValue.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Move;
            this.m_EditValue.INIComponent = null;
            this.m_EditValue.MaximumLength = 32767;
            this.m_EditValue.MinimumValueInclusive = false;
            this.m_EditValue.Name = "m_EditValue";
            this.m_EditValue.Value = -1E+32;
            // 
            // m_EditToValue
            // 
            resources.ApplyResources(this.m_EditToValue, "m_EditToValue");
            this.m_EditToValue.ErrorProviderBuddy = null;
            this.m_EditToValue.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Move;
            this.m_EditToValue.INIComponent = null;
            this.m_EditToValue.MaximumLength = 32767;
            this.m_EditToValue.MinimumValueInclusive = false;
            this.m_EditToValue.Name = "m_EditToValue";
            this.m_EditToValue.Value = -1E+32;
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.m_FEditVoxel;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackColor = SystemColors.Control;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.RealMaximumSize = new Size(1000, 23);
            this.btnOk.RealMinimumSize = new Size(20, 23);
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOK_Click);
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.btnOk);
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Name = "panelControl1";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = SystemColors.Control;
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RealMaximumSize = new Size(1000, 23);
            this.btnCancel.RealMinimumSize = new Size(20, 23);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // labelControl4
            // 
            this.labelControl4.BuddyControl = this.surfaceFileBox;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "VOXISOSURFACE";
            gsColorParameter1.BuddyControl = this.m_Color;
            gsColorParameter1.DefaultValue = Color.Gray;
            gsColorParameter1.HelpDescription = "(none)";
            gsColorParameter1.Name = "COLOR";
            this.ini.GSColorParameters = new GSColorParameter[] { gsColorParameter1 };
            intParameter1.BuddyControl = this.checkBoxControlAppend;
            intParameter1.DefaultValue = 1;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "APPEND";
            intParameter2.BuddyControl = this.m_checkBox_Closed;
            intParameter2.DefaultValue = 0;
            intParameter2.HelpDescription = "(none)";
            intParameter2.Name = "CLOSED_FLAG";
            this.ini.IntParameters = new IntParameter[] { intParameter1, intParameter2 };
            this.ini.RealParameters = new RealParameter[0];
            stringParameter1.BuddyControl = this.m_FEditVoxel;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "VOXEL";
            stringParameter2.BuddyControl = this.surfaceFileBox;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "SURFACEFILE";
            this.ini.StringParameters = new StringParameter[] { stringParameter1, stringParameter2 };
            // 
            // m_labelControlTo
            // 
            resources.ApplyResources(this.m_labelControlTo, "m_labelControlTo");
            this.m_labelControlTo.BuddyControl = this.m_EditToValue;
            this.m_labelControlTo.Name = "m_labelControlTo";
            // 
            // m_radioButtonControl_ClosedBetween
            // 
            resources.ApplyResources(this.m_radioButtonControl_ClosedBetween, "m_radioButtonControl_ClosedBetween");
            this.m_radioButtonControl_ClosedBetween.AutoCheck = false;
            this.m_radioButtonControl_ClosedBetween.EnumValue = 2;
            this.m_radioButtonControl_ClosedBetween.ErrorProviderBuddy = null;
            this.m_radioButtonControl_ClosedBetween.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.None;
            this.m_radioButtonControl_ClosedBetween.INIComponent = null;
            this.m_radioButtonControl_ClosedBetween.Name = "m_radioButtonControl_ClosedBetween";
            this.m_radioButtonControl_ClosedBetween.RealMaximumSize = new Size(0, 0);
            this.m_radioButtonControl_ClosedBetween.RealMinimumSize = new Size(0, 0);
            this.m_radioButtonControl_ClosedBetween.Click += new EventHandler(this.m_radioButtonControlClosedBetween_Click);
            // 
            // m_radioButtonControl_ClosedBelow
            // 
            resources.ApplyResources(this.m_radioButtonControl_ClosedBelow, "m_radioButtonControl_ClosedBelow");
            this.m_radioButtonControl_ClosedBelow.AutoCheck = false;
            this.m_radioButtonControl_ClosedBelow.EnumValue = 1;
            this.m_radioButtonControl_ClosedBelow.ErrorProviderBuddy = null;
            this.m_radioButtonControl_ClosedBelow.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.None;
            this.m_radioButtonControl_ClosedBelow.INIComponent = null;
            this.m_radioButtonControl_ClosedBelow.Name = "m_radioButtonControl_ClosedBelow";
            this.m_radioButtonControl_ClosedBelow.RealMaximumSize = new Size(0, 0);
            this.m_radioButtonControl_ClosedBelow.RealMinimumSize = new Size(0, 0);
            this.m_radioButtonControl_ClosedBelow.Click += new EventHandler(this.m_radioButtonControl_ClosedBelow_Click);
            // 
            // m_labelControlValue
            // 
            this.m_labelControlValue.BuddyControl = this.m_EditValue;
            resources.ApplyResources(this.m_labelControlValue, "m_labelControlValue");
            this.m_labelControlValue.Name = "m_labelControlValue";
            // 
            // m_EditFromValue
            // 
            resources.ApplyResources(this.m_EditFromValue, "m_EditFromValue");
            this.m_EditFromValue.ErrorProviderBuddy = null;
            this.m_EditFromValue.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Move;
            this.m_EditFromValue.INIComponent = null;
            this.m_EditFromValue.MaximumLength = 32767;
            this.m_EditFromValue.MinimumValueInclusive = false;
            this.m_EditFromValue.Name = "m_EditFromValue";
            this.m_EditFromValue.Value = -1E+32;
            // 
            // m_labelControlFrom
            // 
            this.m_labelControlFrom.BuddyControl = this.m_EditFromValue;
            resources.ApplyResources(this.m_labelControlFrom, "m_labelControlFrom");
            this.m_labelControlFrom.Name = "m_labelControlFrom";
            // 
            // groupBoxControl1
            // 
            resources.ApplyResources(this.groupBoxControl1, "groupBoxControl1");
            this.groupBoxControl1.Controls.Add(this.m_labelControlFrom);
            this.groupBoxControl1.Controls.Add(this.m_labelControlColour);
            this.groupBoxControl1.Controls.Add(this.m_EditFromValue);
            this.groupBoxControl1.Controls.Add(this.m_labelControlValue);
            this.groupBoxControl1.Controls.Add(this.m_EditValue);
            this.groupBoxControl1.Controls.Add(this.m_EditToValue);
            this.groupBoxControl1.Controls.Add(this.m_Color);
            this.groupBoxControl1.Controls.Add(this.m_checkBox_Closed);
            this.groupBoxControl1.Controls.Add(this.m_labelControlTo);
            this.groupBoxControl1.Controls.Add(this.m_radioButtonControl_ClosedBetween);
            this.groupBoxControl1.Controls.Add(this.m_radioButtonControl_ClosedBelow);
            this.groupBoxControl1.Controls.Add(this.m_radioButtonControl_ClosedAbove);
            this.groupBoxControl1.Name = "groupBoxControl1";
            this.groupBoxControl1.TabStop = false;
            // 
            // m_labelControlColour
            // 
            resources.ApplyResources(this.m_labelControlColour, "m_labelControlColour");
            this.m_labelControlColour.BuddyControl = this.m_Color;
            this.m_labelControlColour.Name = "m_labelControlColour";
            // 
            // VoxelSurface
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBoxControl1);
            this.Controls.Add(this.checkBoxControlAppend);
            this.Controls.Add(this.surfaceFileBox);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.m_FEditVoxel);
            this.HelpTopicID = "selrivan.ixritra_gx_voxutils_voxelsurface";
            this.Name = "VoxelSurface";
            this.panelControl1.ResumeLayout(false);
            this.groupBoxControl1.ResumeLayout(false);
            this.groupBoxControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated code
    }
}
