/*
 * A dialog and GX entry point that turns a thematic voxel into a numeric voxel, using one chosen
 * field of a themes table as the value for each code. Run shows the form when the session is
 * interactive, or loads its controls from the ini component otherwise. It then calls Execute,
 * which checks the inputs again through bValidateDialog, runs the converter and logs timing and
 * estimated memory through LogMemoryUsage. Validation opens the input voxel and the themes table
 * in turn. Each failed check adds its message to a shared error string and can also mark the
 * control that caused it.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;
using System.ComponentModel;

namespace Ixritra.GX.VoxUtils
{
    /// <summary>
    /// Converts the thematic voxel to a numeric voxel.
    /// </summary>
    [Translation("core", "GX/Voxel")]
    public class ConvertThematicVoxelToNumericVoxel : BaseForm
    {
        private IContainer components = null;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        /// <summary>
        /// Holds the four string parameters (themes file, input voxel, output voxel, output
        /// property) under the group set in InitializeComponent; Run reads from it in batch mode
        /// and the OK handler writes to it.
        /// </summary>
        private INI ini;
        private FileEditControl fileEditControlOutputVoxel;
        private LabelControl labelControl3;
        private FileEditControl fileEditControlThemesFile;
        private LabelControl labelControl1;
        private FileEditControl fileEditControlInputVoxel;
        private LabelControl labelControl2;
        /// <summary>
        /// Filled from the themes table's fields whenever the themes file path changes; Execute
        /// parses its value as an integer index.
        /// </summary>
        private ComboBoxControl comboBoxControlTheme;
        private LabelControl labelControl5;

        /// <summary>
        /// Default constructor
        /// </summary>
        public ConvertThematicVoxelToNumericVoxel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Primary constructor.
        /// </summary>
        /// <param name="pGeo">desktop geo pointer</param>
        public ConvertThematicVoxelToNumericVoxel(IntPtr pGeo) :
            base(pGeo)
        {
            // The host pointer goes to BaseForm before the designer controls are built.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if anthing should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; every other resource goes through the
            // base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the form
        /// </summary>
        protected override void InitializeForm()
        {
            //[Do not Translate - Part of Translation Infrastructure]
            //Controls to always grow during translation start
            StartGrowFormDuringTranslation();

            //Translate if needed
            TranslateControls();

            //Call base
            base.InitializeForm();

            //[Do not Translate - Part of Translation Infrastructure]
            //Controls to always grow during translation stop
            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Validates the dialog
        /// </summary>
        /// <param name="strINIError">error string via reference</param>
        /// <param name="bUseErrorProvider">bool if using error providers</param>
        /// <returns>validation status</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Each check may only clear this flag, never set it back to true, so one failure stays
            // final.
            bool isValid = true;

            //Call base
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                isValid = false;
            }

            // The voxel is opened only when the base checks pass, so a missing or bad input path
            // never reaches CVOX.Create.
            if (isValid)
            {
                string inputVoxelFile = this.fileEditControlInputVoxel.strFilePath();
                using (CVOX thematicVox = CVOX.Create(inputVoxelFile))
                {
                    ValidateIfVoxelIsThematic(ref isValid, thematicVox, ref strINIError, bUseErrorProvider);
                    // The code check reads the voxel's thematic table, so it runs only after the
                    // voxel has been confirmed as thematic.
                    if(isValid)
                    {
                        ValidateThemeIsNumericAndVoxelHasValidCodes(ref isValid, thematicVox, ref strINIError, bUseErrorProvider);
                    }
                } //CVOX
            }

            return isValid;
        }

        /// <summary>
        /// Loads the themes table and the voxel's code table, then walks the table rows. It flags
        /// the chosen field when any row's value can't be read as a real, and it checks that at
        /// least one row's CODE value exists in the voxel. Each failed condition adds its own
        /// message.
        /// </summary>
        private void ValidateThemeIsNumericAndVoxelHasValidCodes(ref bool bValid, CVOX thematicVox, ref string strINIError, bool bUseErrorProvider)
        {
            string themeTablePath = this.fileEditControlThemesFile.CurrentValue();
            using (CLTB themesTable = CLTB.CreateEx(themeTablePath, 0, 1, 1, string.Empty))
            {
                using (CTPAT voxelTPAT = CTPAT.Create())
                {
                    bool isCodeFoundInVoxelTable = false;
                    bool isThemeNumeric = false;
                    bool success = true;
                    thematicVox.GetTPAT(voxelTPAT);

                    string themeAlias = this.comboBoxControlTheme.CurrentValue();
                    // This index is not checked for -1; a missing field would show up only when
                    // the per-row read throws.
                    int iThemeOutputIndex = themesTable.iFindField(themeAlias);
                    int iCodeIndex = themesTable.iFindField(_n("CODE"));

                    string codeString = string.Empty;

                    // With no CODE column, the code-found flag is forced true, so only the
                    // invalid-table message is reported and the code check is skipped.
                    if (iCodeIndex == -1)
                    {
                        success = false;
                        isCodeFoundInVoxelTable = true;
                    }

                    if (success)
                    {
                        int iEntries = themesTable.iRecords();
                        for (int i = 0; i < iEntries; i++)
                        {
                            try
                            {
                                // The value is read and thrown away; the read is done only to see
                                // whether it throws.
                                themesTable.rGetReal(i, iThemeOutputIndex);
                            }
                            catch (GeoEngine.Core.GXNet.CERROR ex)
                            {
                                Trace.WriteLine(ex.Message);
                                // A row whose value can't be read as a real sets this flag, which
                                // later gives the non-numeric output error.
                                isThemeNumeric = true;
                            }

                            if (isThemeNumeric)
                            {
                                // Both branches stop the scan at the first unreadable row and set
                                // the code-found flag, so only the non-numeric error is reported
                                // for that table.
                                if(isCodeFoundInVoxelTable)
                                    break;
                                isCodeFoundInVoxelTable = true;
                                break;
                            }

                            themesTable.IGetString(i, iCodeIndex, ref codeString);

                            // A result of -1 means the voxel's table lacks this code; one matching
                            // row anywhere is enough to pass.
                            if (voxelTPAT.iCode(codeString) != -1)
                            {
                                isCodeFoundInVoxelTable = true;
                            }
                        }
                    }

                    if(!success)
                    {
                        bValid = false;
                        string strError = @_("The lithology table is not a valid file.");
                        if (bUseErrorProvider)
                        {
                            this.ControlErrorProvider.SetError(this.fileEditControlThemesFile, strError);
                        }
                        strINIError += fileEditControlThemesFile.FormatINIErrorString(strError);
                    }

                    if(isThemeNumeric)
                    {
                        bValid = false;
                        string strError = @_("The Output desired is a non numeric field.");
                        if (bUseErrorProvider)
                        {
                            this.ControlErrorProvider.SetError(this.comboBoxControlTheme, strError);
                        }
                        strINIError += comboBoxControlTheme.FormatINIErrorString(strError);
                    }

                    // Reached with the flag still false only when a CODE column exists, every
                    // output value reads as a real, and no table code appears in the voxel.
                    if (!isCodeFoundInVoxelTable)
                    {
                        bValid = false;
                        string strError = @_("The voxel does not contain the code specified by the lithology table.");
                        if (bUseErrorProvider)
                        {
                            this.ControlErrorProvider.SetError(this.fileEditControlInputVoxel, strError);
                        }
                        strINIError += this.fileEditControlInputVoxel.FormatINIErrorString(strError);
                    }
                    //CTPAT
                }
                //CLTB
            }
        }

        private void ValidateIfVoxelIsThematic(ref bool bValid, CVOX thematicVox, ref string strINIError, bool bUseErrorProvider)
        {
            // A zero result from the voxel means it is not thematic; any other value passes.
            int isThematic = thematicVox.iIsThematic();
            if(isThematic == 0)
            {
                bValid = false;
                string strError = @_("The input voxel is not a lithology voxel.");
                if (bUseErrorProvider)
                {
                    this.ControlErrorProvider.SetError(this.fileEditControlInputVoxel, strError);
                }
                strINIError += fileEditControlInputVoxel.FormatINIErrorString(strError);
            }
        }

        /// <summary>
        /// Runs the extension
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            DialogResult result = DialogResult.OK;
            try
            {
                //Intitalize
                InitializeForm();

                //Run
                if (CSYS.iInteractive() != 0)
                {
                    // Cancelling the dialog leaves the result as Cancel, so Execute is skipped.
                    result = ShowDialog();
                }
                else
                {
                    // In batch mode there is no dialog, so the result stays OK and Execute runs on
                    // the values loaded into the controls.
                    ini.RefreshControls();
                }
            }
            catch (ApplicationException Ex)
            {
                // An ApplicationException with an empty message is treated as a quiet cancel
                // rather than an abort.
                if (Ex.Message.Length > 0)
                {
                    CSYS.Abort(Ex.Message);
                }
                else
                {
                    result = DialogResult.Cancel;
                }
            }
            catch (Exception Ex)
            {
                CSYS.Abort(CreateGXFailureMessage(Ex.Message));
            }

            if (result == DialogResult.OK)
            {
                //Execute the task
                try
                {
                    Execute();
                }
                catch (Exception Ex)
                {
                    // Exceptions with an empty message are swallowed without an abort.
                    if (Ex.Message.Length > 0)
                    {
                        CSYS.Abort(Ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Execute the task
        /// </summary>
        private void Execute()
        {
            string strErrors = string.Empty;
            // Validation runs again here because in batch mode the dialog and its OK handler never
            // run; the error provider is off since no form is shown.
            if (!bValidateDialog(ref strErrors, false))
            {
                //Abort
                CSYS.Abort(strErrors);
            }

            //Fetch parameters
            string inputVoxelFile = this.fileEditControlInputVoxel.strFilePath();
            string outputVoxelFile = this.fileEditControlOutputVoxel.strFilePath();
            string themesTableFile = this.fileEditControlThemesFile.strFilePath();
            // The combo value is expected to be an integer field index; a value that is not an
            // integer makes int.Parse throw, and Run turns that into an abort.
            int outputThemeCodeIndex = int.Parse(this.comboBoxControlTheme.strGetValue());

            // The previous progress state is saved so the finally block can restore it even when
            // conversion throws.
            int iOldProgState = CSYS.iProgState();
            CSYS.Progress(1);
            CSYS.ProgName(@_("Converting thematic voxel to numeric voxel"), 1);
            Stopwatch stopWatch = null;
            bool success = false;
            try
            {
                stopWatch = Stopwatch.StartNew();
                using (ConvertThematicToNumeric converter = new ConvertThematicToNumeric(inputVoxelFile, themesTableFile, outputThemeCodeIndex, outputVoxelFile))
                {
                    // The converter is disposed before the stopwatch stops, so the measured time
                    // includes its cleanup.
                    converter.Convert();
                } //ConvertThematicVoxel
                stopWatch.Stop();
                // Set only after a full conversion; LogMemoryUsage uses it to decide whether the
                // output file can be measured or must be estimated.
                success = true;

                //Display new voxel for dynamic 3D visualization
                Utils.DisplayNewVoxel(outputVoxelFile);
            }
            finally
            {
                // Logged in the finally block, so failed runs are recorded too, with success false
                // and a stopwatch that may still be running.
                LogMemoryUsage(_n("ConvertThematicToNumeric"), inputVoxelFile, outputVoxelFile, stopWatch, success, true);
                CSYS.Progress(iOldProgState);
            }
        }

        /// <summary>
        /// Adds up the memory for both voxels, in KB, and converts the total to MB. A voxel is
        /// measured from its file when that file exists and the flags allow it; otherwise its size
        /// is estimated from the other voxel's dimensions. A thematic voxel is estimated at 4 bytes
        /// per element and a numeric voxel at 8.
        /// </summary>
        public static void LogMemoryUsage(string gx, string thematicVoxel, string numericVoxel, Stopwatch stopwatch, bool success, bool bOutputIsNumeric)
        {
            long numElements = 0;
            long nX = 0;
            long nY = 0;
            long nZ = 0;
            long bytesPerElement;
            long sizeInfo;
            long memInKb;
            long memTotal = 0;
            long memCacheInKb = 0;
            // Here bOutputIsNumeric is true, so the thematic input is measured whenever its file
            // exists, whether or not the run succeeded.
            if(File.Exists(thematicVoxel) && (success || bOutputIsNumeric))
            {
                Utils.GetVoxelSizeInfo(thematicVoxel, out nX, out nY, out nZ,
                    out numElements, out sizeInfo, out bytesPerElement, out memInKb);
            }
            else
            {
                //Estimate the thematic voxel from the numeric one.
                Utils.GetVoxelSizeInfo(numericVoxel, out nX, out nY, out nZ,
                    out numElements, out sizeInfo, out bytesPerElement, out memInKb);
                bytesPerElement = 4;
                // For example, with a 100x100x50 grid, 500000 elements times 4 bytes is 2000000
                // bytes, and integer division by 1024 gives 1953 KB.
                memInKb = nX*nY*nZ*bytesPerElement/1024;
            }
            memTotal += memInKb;
            // The cache term is 4096 elements at the voxel's element size, so 4 bytes adds 16 KB
            // and 8 bytes adds 32 KB.
            memCacheInKb += 4096*bytesPerElement/1024;

            // With bOutputIsNumeric true, the output is measured only after a successful run; a
            // failed run estimates it from the input instead.
            if(File.Exists(numericVoxel) && (success || !bOutputIsNumeric))
            {
                Utils.GetVoxelSizeInfo(numericVoxel, out nX, out nY, out nZ,
                    out numElements, out sizeInfo, out bytesPerElement, out memInKb);
            }
            else
            {
                //Estimate the numeric voxel from the thematic one.
                Utils.GetVoxelSizeInfo(thematicVoxel, out nX, out nY, out nZ,
                    out numElements, out sizeInfo, out bytesPerElement, out memInKb);
                bytesPerElement = 8;
                // For the same 100x100x50 grid at 8 bytes per element, this gives 3906 KB.
                memInKb = nX*nY*nZ*bytesPerElement/1024;
            }
            memTotal += memInKb;
            memCacheInKb += 4096*bytesPerElement/1024;
            // The KB total becomes MB through integer division, so 1953 + 3906 = 5859 KB is logged
            // as 5 MB; the cache figure stays in KB.
            memTotal /= 1024;

            Dictionary<string, string> performanceParameters = Utils.GetPerformanceParameters(stopwatch, success, numElements, nX, nY, nZ, memTotal, memCacheInKb);
            Utils.LogPerformance(gx, memTotal, performanceParameters);
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(this.bValidateDialog()))
                {
                    // The OK button's own DialogResult is OK, so it has to be reset to None to
                    // keep the form open after a failed validation.
                    this.DialogResult = DialogResult.None;
                    return;
                }
                // Validated values are written to the ini store only when the dialog is accepted.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception Ex)
            {
                if (Ex.Message.Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show(Ex.Message, this.Text,
                                                         System.Windows.Forms.MessageBoxButtons.OK,
                                                         System.Windows.Forms.MessageBoxIcon.Hand);
                }
                // After any exception the error state is cleared and the dialog stays open, so the
                // user can correct the input.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        private void fileEditControlThemesFile_TextChanged(object sender, EventArgs e)
        {
            string curFileVal = this.fileEditControlThemesFile.CurrentValue();
            // Empty paths and paths to files that don't exist are skipped, so typing part of a
            // path does not trigger a table load.
            if(string.IsNullOrEmpty(curFileVal))
                return;
            if(!File.Exists(curFileVal))
                return;

            try 
            {
                NumericThematicMapperBase.PopulateThemeComboBoxes(curFileVal, this.comboBoxControlTheme);
            } 
            catch (Exception Ex) 
            {
                if (Ex.Message.Length > 0) 
                {
                    System.Windows.Forms.MessageBox.Show(Ex.Message, this.Text,
                                                         System.Windows.Forms.MessageBoxButtons.OK,
                                                         System.Windows.Forms.MessageBoxIcon.Hand);
                }
                CSYS.iClearErrAP();
                // A themes file that fails to load is cleared along with the combo, so no stale
                // field stays selectable.
                this.fileEditControlThemesFile.SetCurrentValue("");
                this.comboBoxControlTheme.Items.Clear();
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertThematicVoxelToNumericVoxel));
            Ixritra.GX.Controls.StringParameter stringParameterThemesFile = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameterInputVoxel = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameterOutputVoxel = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameterOutputProperty = new Ixritra.GX.Controls.StringParameter();
            this.fileEditControlThemesFile = new Ixritra.GX.Controls.FileEditControl();
            this.fileEditControlInputVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.fileEditControlOutputVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.comboBoxControlTheme = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl5 = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // fileEditControlThemesFile
            // 
            resources.ApplyResources(this.fileEditControlThemesFile, "fileEditControlThemesFile");
            this.fileEditControlThemesFile.ErrorProviderBuddy = null;
            this.fileEditControlThemesFile.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.IxritraTable};
            this.fileEditControlThemesFile.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowRight;
            this.fileEditControlThemesFile.Name = "fileEditControlThemesFile";
            this.fileEditControlThemesFile.TextChanged += new System.EventHandler(this.fileEditControlThemesFile_TextChanged);
            // 
            // fileEditControlInputVoxel
            // 
            resources.ApplyResources(this.fileEditControlInputVoxel, "fileEditControlInputVoxel");
            this.fileEditControlInputVoxel.ErrorProviderBuddy = null;
            this.fileEditControlInputVoxel.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.MustExist;
            this.fileEditControlInputVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.IxritraVoxel};
            this.fileEditControlInputVoxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowRight;
            this.fileEditControlInputVoxel.Name = "fileEditControlInputVoxel";
            // 
            // fileEditControlOutputVoxel
            // 
            resources.ApplyResources(this.fileEditControlOutputVoxel, "fileEditControlOutputVoxel");
            this.fileEditControlOutputVoxel.ErrorProviderBuddy = null;
            this.fileEditControlOutputVoxel.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.MustBeWriteable;
            this.fileEditControlOutputVoxel.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.FileSave;
            this.fileEditControlOutputVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.IxritraVoxel};
            this.fileEditControlOutputVoxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowRight;
            this.fileEditControlOutputVoxel.Name = "fileEditControlOutputVoxel";
            // 
            // comboBoxControlTheme
            // 
            resources.ApplyResources(this.comboBoxControlTheme, "comboBoxControlTheme");
            this.comboBoxControlTheme.DataSource = null;
            this.comboBoxControlTheme.DefaultValue = "";
            this.comboBoxControlTheme.ErrorProviderBuddy = null;
            this.comboBoxControlTheme.Force = true;
            this.comboBoxControlTheme.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowRight;
            this.comboBoxControlTheme.Name = "comboBoxControlTheme";
            this.comboBoxControlTheme.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.BuddyControl = null;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.BuddyControl = null;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "TRANSLATE_THEMATIC";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameterThemesFile.BuddyControl = this.fileEditControlThemesFile;
            stringParameterThemesFile.DefaultValue = "";
            stringParameterThemesFile.HelpDescription = "(none)";
            stringParameterThemesFile.Name = "THEME_FILE";
            stringParameterInputVoxel.BuddyControl = this.fileEditControlInputVoxel;
            stringParameterInputVoxel.DefaultValue = "";
            stringParameterInputVoxel.HelpDescription = "(none)";
            stringParameterInputVoxel.Name = "INPUT_VOXEL";
            stringParameterOutputVoxel.BuddyControl = this.fileEditControlOutputVoxel;
            stringParameterOutputVoxel.DefaultValue = "";
            stringParameterOutputVoxel.HelpDescription = "(none)";
            stringParameterOutputVoxel.Name = "OUTPUT_VOXEL";
            stringParameterOutputProperty.BuddyControl = this.comboBoxControlTheme;
            stringParameterOutputProperty.DefaultValue = "";
            stringParameterOutputProperty.HelpDescription = "(none)";
            stringParameterOutputProperty.Name = "OUTPUT_PROPERTY";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameterThemesFile,
        stringParameterInputVoxel,
        stringParameterOutputVoxel,
        stringParameterOutputProperty};
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.fileEditControlThemesFile;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.fileEditControlInputVoxel;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.fileEditControlOutputVoxel;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl5
            // 
            this.labelControl5.BuddyControl = this.comboBoxControlTheme;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // ConvertThematicVoxelToNumericVoxel
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.comboBoxControlTheme);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.fileEditControlOutputVoxel);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.fileEditControlThemesFile);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.fileEditControlInputVoxel);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.ixritra_gx_voxutils_lithology2numeric";
            this.Name = "ConvertThematicVoxelToNumericVoxel";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

   }
}
