/*
 * Provides a dialog that takes an input voxel path and an output voxel path, checks them, and
 * writes a copy of the input inverted along z through CVOX.InvertZ. Run initializes the form and
 * shows it only in an interactive session. When the result is OK it calls Execute, so a
 * non-interactive run goes straight to Execute with the paths the INI object loaded.
 * Interactively, validation runs twice: first from the OK handler with error-provider feedback
 * before INI values are saved, then in Execute without it, where a failure aborts. Execute locks
 * loaded maps, unloads any loaded output, inverts, unlocks, logs timing and size figures, and
 * displays the new voxel.
 */
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;


namespace Ixritra.GX.VoxUtils
{
    [Translation("core", "GX/Voxel")]
    /// <summary>
    /// Dialog to invert selected voxel along z-axis.
    /// </summary>
    public class InvertVoxelZ : BaseForm
	{
        /// <summary>
        /// Owns the INI component created in InitializeComponent and is disposed with the form.
        /// </summary>
        private IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        /// <summary>
        /// Has the voxel inversion failed
        /// </summary>
        public bool VoxelInversionFailed { get; private set; }
        /// <summary>
        /// Filled in Execute from the two file controls; outputVoxel then gets the voxel extension
        /// so the unload, the write and the display all use the same path.
        /// </summary>
        private string inputVoxel = "";
        private string outputVoxel = "";
        private AdvancedButtonControl advancedButtonControl1;
        private LabelControl labelControlInputVoxel;
        private LabelControl labelControlOutputVoxel;
        private FileEditControl fileEditControlInputVoxel;
        private FileEditControl fileEditControlOutputVoxel;
        /// <summary>
        /// Binds the INI group INVERT_VOXEL_Z parameters INPUT_VOXEL and OUTPUT_VOXEL to the two
        /// file controls; RefreshControls loads them in InitializeForm and
        /// SyncDiskToMatchCurrentControls writes them back from the OK handler.
        /// </summary>
        private INI ini;

        /// <summary>
        /// Standard constructor
        /// </summary>
        public InvertVoxelZ()
        {
            InitializeComponent();
            VoxelInversionFailed = true;
        }

        /// <summary>
        /// Dialog constructor for interop (required for all programs that call interop.dlInterop)
        /// </summary>
        /// <param name="pGeo"></param>
        public InvertVoxelZ(IntPtr pGeo)
            : base(pGeo)
        {
			InitializeComponent();
            VoxelInversionFailed = true;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Standard GX initialization
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();

            // RefreshControls runs after base initialization, so the controls hold the stored INI
            // paths both for the shown dialog and for a non-interactive run.
            base.InitializeForm();

            // Synchronize controls with current data
            ini.RefreshControls();

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Validate all controls prior to exiting the dialog
        /// </summary>
        /// <param name="strINIError">A string of all validation/ini errors.  Each control should also be provided the respective error via the ControlErrorProvider</param>
        /// <param name="bUseErrorProvider">
        /// true if error provider should be used to provide failure feedback in the dialog.  
        /// Do not use when checking parameters in non-interactive mode</param>
        /// <returns>Success or Failure</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // A base validation failure skips every voxel check; the same-path check returns at
            // once, but the type and orientation checks both run so each of their errors is
            // appended to strINIError.
            var isSuccess = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                isSuccess = false;
            }

            if (isSuccess)
            {
                var strOutputPath = fileEditControlOutputVoxel.strFilePath();
                // Only the output path gets the extension before comparing, so an output typed
                // without it is compared in the form it will be written; the comparison ignores
                // case.
                CSTR.IFileExt(strOutputPath, "ixritra_voxel", ref strOutputPath, 1);
                if (fileEditControlInputVoxel.strFilePath().Equals(strOutputPath, StringComparison.InvariantCultureIgnoreCase))
                {
                    var err = _("The output voxel cannot be the same as the input voxel.");
                    if (bUseErrorProvider) ControlErrorProvider.SetError(fileEditControlOutputVoxel, err);
                    strINIError += err;
                    return false;
                }

                if (!bValidateVoxelType(fileEditControlInputVoxel, ref strINIError, bUseErrorProvider))
                {
                    isSuccess = false;
                }
                if (!bValidateVoxelOrientation(fileEditControlInputVoxel, ref strINIError, bUseErrorProvider))
                {
                    isSuccess = false;
                }
            }
            return isSuccess;
        }


        /// <summary>
        /// Opens the input voxel and rejects thematic or vector voxels; the thematic test comes
        /// first, so a voxel reporting both gets only the thematic error. A null voxel from Create
        /// adds no error and passes, and the voxel is disposed in finally even when Create or a
        /// test throws.
        /// </summary>
        bool bValidateVoxelType(FileEditControl ctrl, ref string strINIError, bool bUseErrorProviderBuddy)
        {
            CVOX oVoxInput = null;
            bool isSuccess = true;
            try
            {
                oVoxInput = CVOX.Create(ctrl.strFilePath());
                if (oVoxInput != null)
                {
                    if (oVoxInput.iIsThematic() == 1)
                    {
                        string err = _("Inverting thematic voxels is not allowed.");
                        if (bUseErrorProviderBuddy) ControlErrorProvider.SetError(ctrl, err);
                        strINIError += err;
                        isSuccess = false;
                    }
                    else if (oVoxInput.iIsVectorVoxel() == 1)
                    {
                        string err = _("Inverting vector voxels is not allowed.");
                        if (bUseErrorProviderBuddy) ControlErrorProvider.SetError(ctrl, err);
                        strINIError += err;
                        isSuccess = false;
                    }
                }
            }
            finally
            {
                if (oVoxInput != null) oVoxInput.Dispose();
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads the input voxel's projection into a new CIPJ and fails when iIs3DInverted returns
        /// 0; a null voxel passes, and both handles are disposed in finally.
        /// </summary>
        bool bValidateVoxelOrientation(FileEditControl ctrl, ref string strINIError, bool bUseErrorProviderBuddy)
        {
            CVOX oVoxInput = null;
            CIPJ ipjInput = null;
            bool isSuccess = true;
            try
            {
                oVoxInput = CVOX.Create(ctrl.strFilePath());
                if (oVoxInput != null)
                {
                    ipjInput = CIPJ.Create();
                    oVoxInput.GetIPJ(ipjInput);
                    if (ipjInput.iIs3DInverted() == 0)
                    {
                        string err = _("Voxel is not 3D inverted.");
                        if (bUseErrorProviderBuddy) ControlErrorProvider.SetError(ctrl, err);
                        strINIError += err;
                        isSuccess = false;
                    }
                }
            }
            finally
            {
                if (oVoxInput != null) oVoxInput.Dispose();
                if (ipjInput != null) ipjInput.Dispose();
            }
            return isSuccess;
        }

        /// <summary>
        /// Standard GX execution entry point
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so a non-interactive run, which never shows the dialog, still reaches
            // Execute.
            DialogResult result = DialogResult.OK;

            try
            {
                InitializeForm();

                if (CSYS.iInteractive() != 0)
                {
                    result = ShowDialog();// execute the form and return the OK/Cancel result which we can fwd to CFORMStart
                }
            }
            catch (System.ApplicationException ex)
            {
                // An ApplicationException with an empty message is treated as a cancel, so Execute
                // is skipped; one with a message aborts with it.
                if (ex.Message.Length > 0)
                {
                    CSYS.Abort(ex.Message);
                }
                else
                {
                    result = DialogResult.Cancel;
                }
            }
            catch (System.Exception ex)
            {
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            if (result == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (System.Exception ex)
                {
                    // Exceptions with an empty message are dropped here without aborting.
                    if (ex.Message.Length > 0)
                    {
                        CSYS.Abort(ex.Message);
                    }
                }
            }
        }

        #region Operation specific implementation

        /// <summary>
        /// Process the GX
        /// </summary>
        void Execute()
        {
            // Validation repeats here because a non-interactive run never passes through the OK
            // handler; failures abort with the collected message rather than marking controls.
            string strError = string.Empty;

            // validate our dialog with MessageBox error display (but do not use the ErrorProvider)
            if (!bValidateDialog(ref strError, false))
                CSYS.Abort(strError);            

            inputVoxel = fileEditControlInputVoxel.strFilePath();
            outputVoxel = fileEditControlOutputVoxel.strFilePath();

            // Applies the "ixritra_voxel" extension to the output path before that path is
            // unloaded, written and displayed.
            CSTR.IFileExt(outputVoxel, "ixritra_voxel", ref outputVoxel, 1);

            // The prior progress state is put back after the new voxel is displayed.
            int priorState = CSYS.iProgState();
            CSYS.Progress(1);
            CSYS.ProgName(_("Inverting Voxel"), 0);

            Stopwatch spw = null;
            bool success = false;

            try
            {
                // The lock is paired with UnLockLoadedMaps in finally, so maps are unlocked even
                // when the inversion throws.
                Utils.LockLoadedMaps();
                Utils.UnLoadVoxel(outputVoxel); // Prevent against an already loaded overwritten voxel

                using (var inputVox = CVOX.Create(inputVoxel))
                {
                    // The stopwatch times only InvertZ, and success is set only after it returns,
                    // so a throwing inversion is logged as a failure.
                    spw = Stopwatch.StartNew();
                    inputVox.InvertZ(outputVoxel);
                    spw.Stop();
                    success = true;
                }
            }
            finally
            {
                // Unlocking and the performance log both run in finally, so a failed inversion is
                // still logged before the exception leaves Execute.
                Utils.UnLockLoadedMaps();

                // Log memory usage
                LogMemoryUsage(inputVoxel, spw, success);
            }   

            // Reached only when the inversion completed, since an exception leaves before this
            // point.
            Utils.DisplayNewVoxel(outputVoxel);
            CSYS.Progress(priorState);
        }

        // Log memory usage
        private void LogMemoryUsage(string inputVoxel, Stopwatch stopwatch, bool success)
        {
            // GetVoxelSizeInfo fills seven values of the input voxel through out parameters; the
            // logged sizes come from integer division, e.g. exyf 3000 gives 2*3000/1024 = 5.
            long dumx, dumy, dumz, nzd, exyd, dxy, exyf;
            Utils.GetVoxelSizeInfo(inputVoxel, out dumx, out dumy, out nzd, out dxy, out dumz, out exyd, out exyf);

            long bytesAllocRequiredInMB = 2 * exyf / 1024;

            // E.g. nzd 20 gives Ceiling(1.25) = 2 and so 32; 32 stays 32; 0 stays 0.
            nzd = 16 * (long)Math.Ceiling(nzd / 16.0); // Adjust nzd to a closest multiple of 16

            // E.g. nzd 32 and exyd 8 give 256*32*8/1024 = 64.
            long voxelSizeInMB = 256 * nzd * exyd / 1024;
            Dictionary<string, string> parameters = Utils.GetPerformanceParameters(stopwatch, success,
                dxy, dumx, dumy, nzd, bytesAllocRequiredInMB, voxelSizeInMB);
            Utils.LogPerformance(TranslateForm._n("InvertVoxelZ"), bytesAllocRequiredInMB, parameters);
        }

        #endregion


        #region Event Handlers
        /// <summary>
        /// OK button processing - let the INI object handle the processing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to None keeps the dialog open even though the button's
            // DialogResult is OK; the INI is written only after validation passes, and an
            // exception is shown, its error cleared with iClearErrAP, and the dialog kept open.
            try
            {
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (System.Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
                return;
            }
        }

        /// <summary>
        /// The input control needs an existing file opened read-only, and the output is a save-as
        /// field that must be writeable if the file exists; both filter to voxel files.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvertVoxelZ));
            Ixritra.GX.Controls.StringParameter strINPUT_VOXEL = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter strOUTPUT_VOXEL = new Ixritra.GX.Controls.StringParameter();
            this.fileEditControlInputVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.fileEditControlOutputVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.advancedButtonControl1 = new Ixritra.GX.Controls.AdvancedButtonControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControlInputVoxel = new Ixritra.GX.Controls.LabelControl();
            this.labelControlOutputVoxel = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // fileEditControlInputVoxel
            // 
            resources.ApplyResources(this.fileEditControlInputVoxel, "fileEditControlInputVoxel");
            this.fileEditControlInputVoxel.DisplayOverwritePromptgDuringValidation = Ixritra.GX.Controls.DisplayOverwritePromptDuringValidationEnum.No;
            this.fileEditControlInputVoxel.ErrorProviderBuddy = this.fileEditControlInputVoxel;
            this.fileEditControlInputVoxel.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.MustExistReadOnly;
            this.fileEditControlInputVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.AllVoxel};
            this.fileEditControlInputVoxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ChildMinimumSizeOnParentGrowth;
            this.fileEditControlInputVoxel.Name = "fileEditControlInputVoxel";
            // 
            // fileEditControlOutputVoxel
            // 
            resources.ApplyResources(this.fileEditControlOutputVoxel, "fileEditControlOutputVoxel");
            this.fileEditControlOutputVoxel.ErrorProviderBuddy = this.fileEditControlOutputVoxel;
            this.fileEditControlOutputVoxel.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.IfAlreadyExist;
            this.fileEditControlOutputVoxel.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.No;
            this.fileEditControlOutputVoxel.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.SaveAs;
            this.fileEditControlOutputVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.AllVoxel};
            this.fileEditControlOutputVoxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ChildMinimumSizeOnParentGrowth;
            this.fileEditControlOutputVoxel.Name = "fileEditControlOutputVoxel";
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.advancedButtonControl1);
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // advancedButtonControl1
            // 
            resources.ApplyResources(this.advancedButtonControl1, "advancedButtonControl1");
            this.advancedButtonControl1.Name = "advancedButtonControl1";
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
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
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // labelControlInputVoxel
            // 
            this.labelControlInputVoxel.BuddyControl = this.fileEditControlInputVoxel;
            resources.ApplyResources(this.labelControlInputVoxel, "labelControlInputVoxel");
            this.labelControlInputVoxel.Name = "labelControlInputVoxel";
            // 
            // labelControlOutputVoxel
            // 
            this.labelControlOutputVoxel.BuddyControl = this.fileEditControlOutputVoxel;
            resources.ApplyResources(this.labelControlOutputVoxel, "labelControlOutputVoxel");
            this.labelControlOutputVoxel.Name = "labelControlOutputVoxel";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "INVERT_VOXEL_Z";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            strINPUT_VOXEL.BuddyControl = this.fileEditControlInputVoxel;
            strINPUT_VOXEL.DefaultValue = "";
            strINPUT_VOXEL.HelpDescription = "(none)";
            strINPUT_VOXEL.Name = "INPUT_VOXEL";
            strOUTPUT_VOXEL.BuddyControl = this.fileEditControlOutputVoxel;
            strOUTPUT_VOXEL.DefaultValue = "";
            strOUTPUT_VOXEL.HelpDescription = "(none)";
            strOUTPUT_VOXEL.Name = "OUTPUT_VOXEL";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        strINPUT_VOXEL,
        strOUTPUT_VOXEL};
            // 
            // InvertVoxelZ
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.fileEditControlOutputVoxel);
            this.Controls.Add(this.fileEditControlInputVoxel);
            this.Controls.Add(this.labelControlOutputVoxel);
            this.Controls.Add(this.labelControlInputVoxel);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.ixritra_gx_voxutils_invertvoxelz";
            this.Name = "InvertVoxelZ";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
