/*
 * Collects an input voxel, a theme table file, a field from that table and an output voxel path,
 * and converts the numeric input voxel into a thematic voxel. The four values are stored as INI
 * string parameters under the group TRANSLATE_NUMERIC and bound to the dialog's controls. Run
 * initializes the form, shows it only when the session is interactive, and then calls Execute.
 * Execute checks the inputs again through bValidateDialog and hands the paths and the parsed field
 * value to ConvertNumericToThematic. It then displays the new voxel and logs the run. Picking a
 * theme file refills the field combo box from that file.
 */
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.VoxUtils;
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace Ixritra.GX.VoxUtils
{
    [Translation("core", "GX/Voxel")]
    public class ConvertNumericVoxelToThematicVoxel : BaseForm
    {
        /// <summary>
        /// Passed to the INI component's constructor in InitializeComponent, and disposed in
        /// Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private FileEditControl fileEditControlInputVoxel;
        private LabelControl labelControl1;
        /// <summary>
        /// Binds the four string parameters to their controls; m_btnOK_Click writes them to disk
        /// only after validation passes.
        /// </summary>
        private INI ini;
        private LabelControl labelControl3;
        private FileEditControl fileEditControlThemesFile;
        private LabelControl labelControl2;
        private FileEditControl fileEditControlOutputVoxel;
        private LabelControl labelControl4;
        private ComboBoxControl comboBoxControlTheme;


        public ConvertNumericVoxelToThematicVoxel()
            : base()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// Same as the parameterless constructor except that the native pointer is forwarded to the
        /// base form.
        /// </summary>
        public ConvertNumericVoxelToThematicVoxel(IntPtr pGeo)
            : base(pGeo)
        {
            this.InitializeComponent();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        protected override void InitializeForm()
        {
            base.StartGrowFormDuringTranslation();

            // Translate all generic controls on this form.
            TranslateControls();

            // NOTE: Add other post-translation initialization code between
            // TranslateControls and EndGrowFormDuringTranslation

            base.InitializeForm();  // Call this after other post translate stuff because it syncs controls
                                    // to the INI values

            // After the call to TranslateControls (doesn't matter if before or after the call
            // to InitializeForm - but must be after your code), call EndGrowFormDuringTranslation.
            // The various parts of this function are tied together. If you don't call one, you must
            // not call the others.
            base.EndGrowFormDuringTranslation();
        }


        /// <summary>
        /// Normally all you need here is your call to base because all of the work
        /// of validating your dialog controls is done by reflecting your INI
        /// file values.
        /// </summary>
        /// <param name="strINIError"></param>
        /// <param name="bUseErrorProvider"></param>
        /// <returns></returns>
        public override bool bValidateDialog(ref String strINIError, bool bUseErrorProvider)
        {
            // The custom checks run only once the base checks pass, so the input voxel path is
            // opened only after the generic required-field validation has accepted it.
            bool bValid = true;

            // Do generic control validation - required controls, and custom validate function.
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                // If we return false, we are going to set the error provider, so also
                // format a complete error description string which a batch client could use.
                bValid = false;
            }

            if (bValid)
            {
                // Open the input voxels to do various checks.
                string strInputVox = fileEditControlInputVoxel.strFilePath();

                // The voxel is disposed once both checks finish. The theme table check runs only
                // when the voxel is numeric, so a thematic input reports a single error.
                using (var numericVox = CVOX.Create(strInputVox))
                {
                    // Verify the input voxel is not already a thematic voxel.
                    ValidateIfVoxelIsNumeric(ref bValid, numericVox, ref strINIError, bUseErrorProvider);

                    if (bValid)
                    {
                        // Verify the theme table and the selected input field are usable for the conversion.
                        ValidateThemeTableIsValidDataOverlapsVoxel(ref bValid, numericVox, ref strINIError, bUseErrorProvider);
                    }
                }
            }

            return bValid;
        }


        /// <summary>
        /// Check that the input voxel is not a thematic voxel.
        /// </summary>
        /// <param name="bValid"></param>
        /// <param name="numericVox"></param>
        /// <param name="strINIError"></param>
        /// <param name="bUseErrorProvider"></param>
        private void ValidateIfVoxelIsNumeric(ref bool bValid, CVOX numericVox, ref string strINIError, bool bUseErrorProvider)
        {

            // Only a return value of 1 rejects the voxel; any other value counts as numeric.
            if (numericVox.iIsThematic() == 1)
            {
                bValid = false;
                string msg = _("The input voxel is not a numeric voxel.");
                // The error provider is set only in interactive use, but the message is always
                // appended to strINIError so a batch caller can still read it.
                if (bUseErrorProvider)
                    ControlErrorProvider.SetError(fileEditControlInputVoxel, msg);
                strINIError += fileEditControlInputVoxel.FormatINIErrorString(msg);
            }
        }



        /// <summary>
        /// Check that the theme table contains a 'CODE' field and that the selected input field
        /// exists and holds numeric data.
        /// </summary>
        /// <param name="bValid"></param>
        /// <param name="numericVox"></param>
        /// <param name="strINIError"></param>
        /// <param name="bUseErrorProvider"></param>
        private void ValidateThemeTableIsValidDataOverlapsVoxel(ref bool bValid, CVOX numericVox, ref string strINIError, bool bUseErrorProvider)
        {
            // The combo's current value is used as a field name and looked up in the table below.
            string inputFld = this.comboBoxControlTheme.CurrentValue();
            string lithoTable = fileEditControlThemesFile.CurrentValue();
            using (CLTB table = CLTB.CreateEx(lithoTable, 0, 1, 1, string.Empty))
            {
                bool bCodeExists = false;
                bool bNonNumericData = false;

                // Check the input property is valid.
                int iInputIndex = table.iFindField(inputFld);
                string msg;
                string codeFld = _n("CODE");
                int iCodeIndex = table.iFindField(codeFld);

                // iFindField returns -1 for a missing field; the same test is applied to
                // iInputIndex further down.
                bCodeExists = (iCodeIndex == -1 ? false : true);

                // Show the data value span for the lithology table.
                double rMinLith = 1.0e+32;
                double rMaxLith = -9.0e+31;

                // The scan runs only when both fields exist; otherwise the missing-field messages
                // below report the problem.
                if (bCodeExists && iInputIndex != -1)
                {
                    int iTotalRecords = table.iRecords();
                    for (int i = 0; i < iTotalRecords; i++)
                    {
                        try
                        {
                            // A value that rGetReal cannot read as a number throws CERROR, and the
                            // first such record ends the scan.
                            double rData = table.rGetReal(i, iInputIndex);
                            rMinLith = Math.Min(rMinLith, rData);
                            rMaxLith = Math.Max(rMaxLith, rData);
                        }
                        catch (CERROR err)
                        {
                            Trace.WriteLine(err.Message);
                            bNonNumericData = true;
                            break;
                        }
                    }
                }

                // The three checks below are independent, so one call can add several messages to
                // strINIError.
                if (bNonNumericData)
                {
                    bValid = false;
                    msg = _("The Input field contains non-numeric data.");
                    if (bUseErrorProvider) ControlErrorProvider.SetError(comboBoxControlTheme, msg);
                    strINIError += comboBoxControlTheme.FormatINIErrorString(msg);
                }

                // This message is attached to the input voxel control, not to the theme file
                // control.
                if (!bCodeExists)
                {
                    bValid = false;
                    msg = _("The voxel litholgy table does not contain a 'CODE' field.");
                    if (bUseErrorProvider) ControlErrorProvider.SetError(fileEditControlInputVoxel, msg);
                    strINIError += fileEditControlInputVoxel.FormatINIErrorString(msg);
                }

                if (iInputIndex == -1)
                {
                    bValid = false;
                    msg = _("The specified input field was not found in the table.");
                    if (bUseErrorProvider) ControlErrorProvider.SetError(comboBoxControlTheme, msg);
                    strINIError += comboBoxControlTheme.FormatINIErrorString(msg);
                }
            }
        }


        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so that, when the session is not interactive, the dialog is skipped and
            // Execute runs with the values loaded from the INI.
            DialogResult dr = DialogResult.OK;
            try
            {
                InitializeForm();
                if (CSYS.iInteractive() != 0)
                    dr = ShowDialog();
            }
            catch (ApplicationException ex)
            {
                // An ApplicationException with an empty message is treated as a cancel, and
                // Execute is skipped; any other message aborts the session.
                if (ex.Message.Length > 0)
                    CSYS.Abort(ex.Message);
                else
                    dr = DialogResult.Cancel;
            }
            catch (System.Exception ex)
            {
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }
            if (dr == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (System.Exception ex)
                {
                    // An exception from Execute with an empty message is not reported here.
                    if (ex.Message.Length > 0)
                        CSYS.Abort(ex.Message);
                }
            }
        }


        private void Execute()
        {
            // Don't show validation errors as dialog box errors.
            string strError = string.Empty;
            // Validation runs again here because the non-interactive path never passes through the
            // OK button. Errors go only to the combined string that is passed to CSYS.Abort.
            if (!bValidateDialog(ref strError, false))
                CSYS.Abort(strError);
            string input_voxel = fileEditControlInputVoxel.strFilePath();
            string output_voxel = fileEditControlOutputVoxel.strFilePath();
            string input_lith_table = fileEditControlThemesFile.strFilePath();
            // The combo value is parsed as an integer. Text that is not an integer makes
            // Int32.Parse throw, and Run's handler aborts with that message.
            int input_prop_index = Int32.Parse(comboBoxControlTheme.strGetValue());
            // The current progress state is saved so the finally block can restore it.
            int progState = CSYS.iProgState();
            CSYS.Progress(1);
            CSYS.ProgName(_("Converting numeric voxel to thematic voxel"), 1);

            // Stays null if the conversion fails before the stopwatch starts, and bRanOkay stays
            // false on any failure; both are still passed to the logging call.
            Stopwatch sw = null;
            bool bRanOkay = false;
            try
            {
                sw = Stopwatch.StartNew();

                using (var v = new ConvertNumericToThematic(input_voxel, input_lith_table, input_prop_index, output_voxel))
                {
                    v.Convert();
                }

                sw.Stop();
                bRanOkay = true;

                // Reached only after Convert returns and the converter is disposed, so a failed
                // conversion never displays the output.
                Utils.DisplayNewVoxel(output_voxel);

            }
            finally
            {
                // Runs on success and failure alike, so the run is always logged and the progress
                // state restored; any exception still reaches Run afterwards.
                ConvertThematicVoxelToNumericVoxel.LogMemoryUsage(_n("ConvertNumericToThematic"), output_voxel, input_voxel, sw, bRanOkay, false);

                CSYS.Progress(progState);
            }
        }


        /// <summary>
        /// Validating before SyncDiskToMatchCurrentControls keeps the dialog open and the INI on
        /// disk unchanged when the inputs are invalid.
        /// </summary>
        private void m_btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Validate before updating the ini file. This allows us to post a dialog, and yet not
                // store an invalid state in the ini file.
                if (!bValidateDialog())
                {
                    // For whatever reason, the OK button raises the DialogResult = DialogResult.OK property
                    // before the validation is performed. Need to undo this.
                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }

                ini.SyncDiskToMatchCurrentControls();
            }
            catch (System.Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The error is shown in a message box and the pending error state is cleared, so
                // the dialog stays open instead of aborting.
                CSYS.iClearErrAP();
                DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        /// <summary>
        /// Refills the field combo box whenever the theme file path changes.
        /// </summary>
        private void fileEditControlThemesFile_TextChanged(object sender, System.EventArgs e)
        {
            string filename = fileEditControlThemesFile.CurrentValue();
            // Partial or missing paths, typed while editing, are ignored until they name an
            // existing file.
            if (string.IsNullOrEmpty(filename) || !File.Exists(filename))
                return;

            try
            {
                NumericThematicMapperBase.PopulateThemeComboBoxes(filename, comboBoxControlTheme);
            }
            catch (System.Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                CSYS.iClearErrAP();
                // After a load failure, the path and the field list are both cleared so no stale
                // fields remain. If this raises TextChanged again, the empty-path check returns at
                // once.
                fileEditControlThemesFile.SetCurrentValue("");
                comboBoxControlTheme.Items.Clear();
            }
        }


        /// <summary>
        /// Both input file controls require an existing file, while the output control uses Save
        /// mode and need not exist. The INI parameters THEME_FILE, INPUT_VOXEL, OUTPUT_VOXEL and
        /// INPUT_PROPERTY are bound to the four input controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertNumericVoxelToThematicVoxel));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            this.fileEditControlThemesFile = new Ixritra.GX.Controls.FileEditControl();
            this.fileEditControlInputVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.fileEditControlOutputVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.comboBoxControlTheme = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.fileEditControlThemesFile, "fileEditControlThemesFile");
            this.fileEditControlThemesFile.ErrorProviderBuddy = null;
            this.fileEditControlThemesFile.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.File;
            this.fileEditControlThemesFile.Filters = new FileFilters[] {
        ((Ixritra.GX.Controls.Helpers.FileFilters)(FileFilters.ThemeFiles2))};
            this.fileEditControlThemesFile.Name = "fileEditControlThemesFile";
            this.fileEditControlThemesFile.TextChanged += new System.EventHandler(this.fileEditControlThemesFile_TextChanged);

            resources.ApplyResources(this.fileEditControlInputVoxel, "fileEditControlInputVoxel");
            this.fileEditControlInputVoxel.ErrorProviderBuddy = null;
            this.fileEditControlInputVoxel.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.File;
            this.fileEditControlInputVoxel.Filters = new FileFilters[] {
        ((Ixritra.GX.Controls.Helpers.FileFilters)(FileFilters.Vox))};
            this.fileEditControlInputVoxel.Name = "fileEditControlInputVoxel";

            resources.ApplyResources(this.fileEditControlOutputVoxel, "fileEditControlOutputVoxel");
            this.fileEditControlOutputVoxel.ErrorProviderBuddy = null;
            this.fileEditControlOutputVoxel.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.No;
            this.fileEditControlOutputVoxel.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.fileEditControlOutputVoxel.Filters = new FileFilters[] {
        ((Ixritra.GX.Controls.Helpers.FileFilters)(FileFilters.Vox))};
            this.fileEditControlOutputVoxel.Name = "fileEditControlOutputVoxel";

            this.comboBoxControlTheme.DataSource = null;
            this.comboBoxControlTheme.DefaultValue = "";
            this.comboBoxControlTheme.ErrorProviderBuddy = null;
            resources.ApplyResources(this.comboBoxControlTheme, "comboBoxControlTheme");
            this.comboBoxControlTheme.Force = true;
            this.comboBoxControlTheme.Name = "comboBoxControlTheme";
            this.comboBoxControlTheme.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;

            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";

            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);

            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;

            this.labelControl1.BuddyControl = this.fileEditControlInputVoxel;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";

            this.ini.ContainerControl = this;
            this.ini.GroupName = "TRANSLATE_NUMERIC";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.fileEditControlThemesFile;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "THEME_FILE";
            stringParameter2.BuddyControl = this.fileEditControlInputVoxel;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "INPUT_VOXEL";
            stringParameter3.BuddyControl = this.fileEditControlOutputVoxel;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "OUTPUT_VOXEL";
            stringParameter4.BuddyControl = this.comboBoxControlTheme;
            stringParameter4.DefaultValue = "";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "INPUT_PROPERTY";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4};

            this.labelControl2.BuddyControl = this.fileEditControlOutputVoxel;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";

            this.labelControl3.BuddyControl = this.fileEditControlThemesFile;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";

            this.labelControl4.BuddyControl = this.comboBoxControlTheme;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";

            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.comboBoxControlTheme);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.fileEditControlThemesFile);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.fileEditControlOutputVoxel);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.fileEditControlInputVoxel);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "selrivan.ixritra_gx_voxutils_numeric2lithology";
            this.Name = "ConvertNumericVoxelToThematicVoxel";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
