/*
 * Builds gradient weighting voxels from an input voxel: for each checked direction (east-west,
 * north-south, vertical) it filters the input with a gradient filter file and turns the result
 * into a weighting voxel. InitializeForm reads a one-time dialog title and an AOI polygon path
 * from the INI group, clears both keys, syncs the controls and fills in default output names. Run
 * shows the dialog only when interactive, then calls Execute, which validates again in script mode
 * and calls DoMath once per checked direction. ReturnValue in the INI group is preset to -1 and
 * set to 0 only after Execute returns true.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.Desk;
using Ixritra.Core;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Controls;
using System.Globalization;

namespace Ixritra.GX.VoxUtils
{
	/// <summary><span class="CaptionText">Create Gradient Weighting Constraints</span>tool.</summary>
	/// <remarks>Create gradient weighting constraints for Inversion voxels.</remarks>
	[Translation("core", "GX/Voxel")]
    public class CreateGradientWeightingModelConstraint : Ixritra.GX.Controls.BaseForm
	{
        /// <summary>
        /// AOI polygon path read from the INI key AOI in InitializeForm; when it is null, empty or
        /// the file is missing, bValidateDialog skips the coverage check.
        /// </summary>
        private string aoiPolygonFile = null;

        /// <summary>
        /// Required Designer variable.
        /// </summary>
		private System.ComponentModel.IContainer components;
		private Ixritra.GX.Controls.CheckBoxControl checkBoxControlVT;
		private Ixritra.GX.Controls.CheckBoxControl checkBoxControlNS;
        private Ixritra.GX.Controls.CheckBoxControl checkBoxControlEW;
        private Ixritra.GX.Controls.LabelControl labelControlInputVoxel;
		private Ixritra.GX.Controls.FileEditControl fileEditControlInputVoxel;
        private Ixritra.GX.Controls.LabelControl labelControlMultiplier;
        /// <summary>
        /// Contrast constant used by DoMath, limited to 0..1 by the control and defaulting to
        /// 0.0001 through the MULTIPLIERVALUE INI parameter.
        /// </summary>
        private Ixritra.GX.Controls.EditRealControl contrastControl;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControl1;
		private Ixritra.GX.Controls.FileEditControl fileEditControlOutputEW;
        private Ixritra.GX.Controls.FileEditControl fileEditControlOutputVT;
		private Ixritra.GX.Controls.FileEditControl fileEditControlOutputNS;
        /// <summary>
        /// Binds the dialog controls to INI keys under the group name set in InitializeComponent;
        /// the values are loaded by RefreshControls and saved by SyncDiskToMatchCurrentControls.
        /// </summary>
        private Ixritra.GX.Controls.INI ini;

        /// <summary>
        /// Initializes a new instance of <see cref="CreateGradientWeightingModelConstraint"/>.
        /// </summary>
		public CreateGradientWeightingModelConstraint()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Initializes a new instance of <see cref="CreateGradientWeightingModelConstraint"/> and is called
        /// to preset the form's GX state if the user has not provided a .gs.ini file.
        /// </summary>
        /// <param name="pGeo">Pointer to the GX API class.</param>
        public CreateGradientWeightingModelConstraint(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Indicates if disposing.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Form Initialization Processing

        /// <summary>
        /// Initializes form content outside of InitializeComponent.
        /// </summary>
        protected override void InitializeForm()
        {
            // our implementation code here
            StartGrowFormDuringTranslation();

            // connect our controls to the callback handlers
            TranslateControls();

            // the base class initialize should typically be the last
            // thing done in the InitializeForm
            base.InitializeForm();

            // get the INI file session name to see if we are setting a custom title
            if (CSYS.iExistString(this.ini.GroupName, "DIALOG_TITLE") == 1)
            {
                string dialogTitle = string.Empty;

                // get the title as a string
                CSYS.GtString(this.ini.GroupName, "DIALOG_TITLE", ref dialogTitle);

                // clear the DialogTitle value in our gs.ini file
                CSYS.SetString(this.ini.GroupName, "DIALOG_TITLE", "");

                // set it in our dialog ... that way it won't match next
                // time we run this application
                this.Text = dialogTitle;
            }

            // Get the AOI polygon file name
            CSYS.GtString(ini.GroupName, _n("AOI"), ref this.aoiPolygonFile); 
            
            // clear the AOI key in our gs.ini file
            CSYS.SetString(this.ini.GroupName, _n("AOI"), "");

            // Sync the dialog UI with the INI
            this.ini.RefreshControls();
            
            // Output names are generated after RefreshControls so that names loaded from the INI
            // are kept, because GenerateAndSetOutputFileNames only fills fields that are still
            // empty.
            EndGrowFormDuringTranslation();

            // automatically generate and set the output voxel file names
            GenerateAndSetOutputFileNames();
        }

        #endregion

        #region Form Validation

        /// <summary>
        /// User validation of dialog.
        /// </summary>
        /// <remarks>Override in derived applications.</remarks>
        /// <param name="strINIError">The INI value in error.</param>
        /// <param name="bUseErrorProvider">Flags on whether the Error Provider should be used to report error results.</param>
        /// <returns><c>true</c> if everything is valid; <c>false</c> otherwise.</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Base validation runs first; if it fails, no voxel file is opened.
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                return false;

            // check that at least one gradient output has been selected
            if (!this.checkBoxControlEW.Checked && !this.checkBoxControlNS.Checked && !this.checkBoxControlVT.Checked)
            {
                // This check needs no file access, so it is done before the input voxel is opened.
                MessageBox.Show(_("No output constraints have been selected.  Please select at least one constraint to continue."), _("Create Gradient Weighting Constraints"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;
            }

            // check that the input voxel has not all dummy values
            string inputVox = this.fileEditControlInputVoxel.strFilePath();
            // The voxel and its statistics stay open for all three checks below and are released
            // when the using blocks end, including on the early returns.
            using (IVoxel vox = Voxel.Open(inputVox))
            using (IStatistics voxStats = vox.GetStatistics())
            {
                // check for the whole of the model being outside of survey
                if (voxStats.NonDummyCount == 0)
                {
                    MessageBox.Show(_("The input voxel does not have any valid data; gradient(s) cannot be calculated."), _("Create Gradient Weighting Constraints"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // Besides the message box, the input field itself is flagged so the user can
                    // see which control is at fault.
                    ControlErrorProvider.SetError(this.fileEditControlInputVoxel, _("The input voxel does not have any valid data."));

                    return false;
                }

                // check to see whether the std of the input voxel is zero 
                // this indicates a only a single value in the input voxel, which 
                // will result in a dummy voxel output
                if (voxStats.StandardDeviation == 0.0)
                {
                    MessageBox.Show(_("Since the input voxel does not have a dynamic data distribution; gradient(s) cannot be calculated."), _("Create Gradient Weighting Constraints"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    ControlErrorProvider.SetError(this.fileEditControlInputVoxel, _("The input voxel does not have a dynamic data distribution."));

                    return false;
                }
                
                // check that the input voxel covers the AOI
                if (!string.IsNullOrEmpty(this.aoiPolygonFile) && CSYS.iFileExist(this.aoiPolygonFile) == 1)
                { 
                    using (ICoordinateSystem coordSys = vox.GetCoordinateSystem())
                    using (IPolygon polyObject = Polygon.Create(this.aoiPolygonFile))
                    {
                        // The polygon is projected into the voxel's coordinate system so its
                        // extents can be compared directly with the voxel volume.
                        polyObject.ChangeCoordinateSystem(coordSys);

                        // Y is in north direction, X is in east direction
                        double dx = 0.05 * (vox.Volume.MaxX - vox.Volume.MinX);
                        // The tolerance is 5% of the voxel extent on each side, and only the
                        // polygon's bounding box in X and Y is tested. For example, a voxel
                        // spanning X 1000 to 3000 gives dx = 100, so the polygon's MinX may go
                        // down to 900 and its MaxX up to 3100 before it is rejected.
                        double dy = 0.05 * (vox.Volume.MaxY - vox.Volume.MinY);

                        // there are some AOI outside of the voxel
                        if (polyObject.Area.MinX < vox.Volume.MinX - dx ||
                            polyObject.Area.MinY < vox.Volume.MinY - dy ||
                            polyObject.Area.MaxX > vox.Volume.MaxX + dx ||
                            polyObject.Area.MaxY > vox.Volume.MaxY + dy)
                        {
                            MessageBox.Show(_("The input voxel does not cover the area of interest, gradient(s) cannot be calculated."), _("Create Gradient Weighting Constraints"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            ControlErrorProvider.SetError(this.fileEditControlInputVoxel, _("The input voxel does not cover the area of interest."));

                            return false;
                        }
                    }
                }
            }

            // Reached only when a direction is selected, the input has valid and varying data, and
            // any AOI lies within the tolerance.
            return true;
        }

        #endregion

        #region Processing

        /// <summary>
        /// "Voxel/Inversion/Create Gradient Weighting Constraints" processing.
        /// </summary>
        [CGX]
        public void Run()
        {
            // preset a success result
            DialogResult dialogResult = DialogResult.OK;

            // preset an error result
            CSYS.SetInt(this.ini.GroupName, "ReturnValue", -1);

            // Form setup and the dialog share one handler, so a failure in InitializeForm is
            // reported the same way as one raised while the dialog is shown.
            try
            {
                // our implementation code here
                InitializeForm();

                // If user interaction is to be performed
                if (CSYS.iInteractive() != 0)
                    dialogResult = ShowDialog();
            }
            catch (ApplicationException ex)
            {
                // An ApplicationException with an empty message is treated as a cancel, so Execute
                // is skipped and ReturnValue keeps its -1 preset.
                if (ex.Message.Length > 0)
                    CSYS.Abort(ex.Message);
                else
                    dialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                // Any other exception is passed to CSYS.Abort, wrapped in the base form's failure
                // message.
                CSYS.Abort(base.CreateGXFailureMessage(ex.Message));
            }

            // execute only if DialogResult is OK
            if (dialogResult == DialogResult.OK)
            {
                try
                {
                    // ReturnValue becomes 0 only when Execute returns true; an exception thrown
                    // from it leaves the -1 preset in place.
                    if (!Execute())
                        return;

                    // A successful result
                    CSYS.SetInt(ini.GroupName, "ReturnValue", 0);
                }
                catch (Exception ex)
                {
                    // An exception with an empty message is dropped without an abort, leaving
                    // ReturnValue at -1.
                    if (ex.Message.Length > 0)
                        CSYS.Abort(ex.Message);
                }
            }
        }

        /// <summary>
        /// Reads the output paths and filter files, opens the input once, and runs DoMath for each
        /// checked direction, removing each output from the project before it is written and adding
        /// it back afterwards. Returns true when every selected direction has been processed.
        /// </summary>
        private bool Execute()
        {
            CVOX voxHandle = null;
            CITR vhTemp = null;

            // validate dialog if in script mode
            if (CSYS.iInteractive() == 0)
            {
                string strError = string.Empty;
                // In script mode the dialog is never shown, so validation runs here without the
                // error provider and any failure is sent to CSYS.Abort.
                if (!bValidateDialog(ref strError, false))
                {
                    CSYS.Abort(strError);
                }
            }

            string outputVoxelEW = this.fileEditControlOutputEW.strFilePath();
            string outputVoxelNS = this.fileEditControlOutputNS.strFilePath();
            string outputVoxelVT = this.fileEditControlOutputVT.strFilePath();

            // Each direction has its own filter: the x gradient for EW, y for NS and z for
            // vertical, matching the comment in bValidateDialog that Y is north and X is east.
            string gradX = Sys.FindFltFile(_n("gradient_x_VOXI.flt3d"));
            string gradY = Sys.FindFltFile(_n("gradient_y_VOXI.flt3d"));
            string gradZ = Sys.FindFltFile(_n("gradient_z_VOXI.flt3d"));

            try
            {
                // The same input handle is passed to every DoMath call below and disposed once in
                // the finally block.
                voxHandle = CVOX.Create(this.fileEditControlInputVoxel.strFilePath());
                vhTemp = CITR.Create();
                // Loaded maps stay locked for the whole run; the finally block unlocks them even
                // when a direction fails.
                Utils.LockLoadedMaps();

                if (this.checkBoxControlEW.Checked)
                {
                    // close it if it's open because we will be over writting it now
                    if (CSYS.iScript() != 1)
                        CPROJ.iRemoveDocument(outputVoxelEW);

                    // The progress display is switched on around each filter pass and off again
                    // after it.
                    CSYS.Progress(1);
					CSYS.ProgName(_("Filtering EW voxel"), 2);

                    // DoMath writes the output file directly, so the project document was removed
                    // above before this call.
                    DoMath(outputVoxelEW, gradX, voxHandle);

                    CSYS.Progress(0);

                    // Add it back if exists
                    if (CSYS.iScript() != 1 && File.Exists(outputVoxelEW))
						CPROJ.iAddDocument(outputVoxelEW, _n("Voxel"), 0);
                }

                // Same steps as the EW block, using the y gradient filter and the NS output path.
                if (this.checkBoxControlNS.Checked)
                {
                    // close it if it's open because we will be over writting it now
                    if (CSYS.iScript() != 1)
                        CPROJ.iRemoveDocument(outputVoxelNS);

                    CSYS.Progress(1);
					CSYS.ProgName(_("Filtering NS voxel"), 2);

                    DoMath(outputVoxelNS, gradY, voxHandle);

                    CSYS.Progress(0);

                    // Add it back if exists
                    if (CSYS.iScript() != 1 && File.Exists(outputVoxelNS))
						CPROJ.iAddDocument(outputVoxelNS, _n("Voxel"), 0);
                }

                // Same steps as the EW block, using the z gradient filter and the vertical output
                // path.
                if (this.checkBoxControlVT.Checked)
                {
                    // close it if it's open because we will be over writting it now
                    if (CSYS.iScript() != 1)
                        CPROJ.iRemoveDocument(outputVoxelVT);

                    CSYS.Progress(1);
					CSYS.ProgName(_("Filtering Vertical voxel"), 2);

                    DoMath(outputVoxelVT, gradZ, voxHandle);

                    CSYS.Progress(0);

                    // Add it back if exists
                    if (CSYS.iScript() != 1 && File.Exists(outputVoxelVT))
						CPROJ.iAddDocument(outputVoxelVT, _n("Voxel"), 0);
                }
            }
            catch (Exception ex)
            {
                // The exception reaches Run's handler only after the finally block below has
                // released the handles and unlocked the maps.
                throw ex;
            }
            finally
            {
                if (voxHandle != null)
                    voxHandle.Dispose();

                if (vhTemp != null)
                    vhTemp.Dispose();
                
                Utils.UnLockLoadedMaps();
            }

            return true;
        }
        #endregion

        #region Event Handling

        /// <summary>
        /// OK handler. The button's DialogResult is OK, so a failed validation must set None to
        /// keep the dialog open.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // our implementation code here
                if (!bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Writes the current control values to the INI so the run and later sessions see
                // the values the user accepted.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // After an error is shown, the GX error state is cleared and the dialog stays open
                // so the user can correct the input.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Only empty output fields are filled, so names the user has already set survive a change
        /// of input.
        /// </summary>
        private void fileEditControlInputVoxel_FileTextChanged(object sender, EventArgs e)
        {
            // when the input voxel name is changed, automatically generate and set output voxel names
            GenerateAndSetOutputFileNames();
        }
        
        /// <summary>
        /// Each check box enables only its own output field; the output path of an unchecked
        /// direction is ignored by Execute.
        /// </summary>
        private void checkBoxControlEW_Checked(object sender, EventArgs e)
        {
            this.fileEditControlOutputEW.Enabled = this.checkBoxControlEW.Checked;
        }

        private void checkBoxControlNS_Checked(object sender, EventArgs e)
        {
            this.fileEditControlOutputNS.Enabled = this.checkBoxControlNS.Checked;
        }

        private void checkBoxControlVT_Checked(object sender, EventArgs e)
        {
            this.fileEditControlOutputVT.Enabled = this.checkBoxControlVT.Checked;
        }

        #endregion

        /// <summary>
        /// Generates default output voxel names.
        /// </summary>
        private void GenerateAndSetOutputFileNames()
        {
            // get the current input voxel name and generate appropriate output voxel names
            if (this.fileEditControlInputVoxel.strFilePath() == string.Empty)
            {
                // With no input voxel there is nothing to derive names from, so all three outputs
                // are cleared.
                this.fileEditControlOutputEW.SetFilePath(string.Empty);
                this.fileEditControlOutputNS.SetFilePath(string.Empty);
                this.fileEditControlOutputVT.SetFilePath(string.Empty);

                return;
            }

            // Only the base name is used, without directory or extension; for example
            // "C:\data\mag.ixritra_voxel" gives "mag", and the EW output becomes
            // "mag_EW.ixritra_voxel".
            string inputVoxelFilename = Path.GetFileNameWithoutExtension(this.fileEditControlInputVoxel.strFilePath());

            // A non-empty field is left as it is, whether it was typed by the user or loaded from
            // the INI.
            if (this.fileEditControlOutputEW.strFilePath() == string.Empty)
            {
                this.fileEditControlOutputEW.SetFilePath(inputVoxelFilename + _n("_EW.ixritra_voxel"));
            }

            if (this.fileEditControlOutputNS.strFilePath() == string.Empty)
            {
                this.fileEditControlOutputNS.SetFilePath(inputVoxelFilename + _n("_NS.ixritra_voxel"));
            }

            if (this.fileEditControlOutputVT.strFilePath() == string.Empty)
            {
                this.fileEditControlOutputVT.SetFilePath(inputVoxelFilename + _n("_VT.ixritra_voxel"));
            }
        }

        /// <summary>
        /// Filters the input into a temporary gradient voxel, then writes the weighting voxel to
        /// outputFile through voxel math. A thematic input gives a two-valued result. Any other
        /// input goes through two math passes, a reciprocal of the normalised gradient and then
        /// scaling by its maximum. Temporary files are deleted in every case.
        /// </summary>
        private void DoMath(string outputFile, string filter, CVOX vox)
        {
            // Both temporary names come from the output name with its extension removed and a
            // suffix added, so they always differ from the output path itself.
            string tempVoxelGradMaxNorm   = Path.ChangeExtension(outputFile, null) + _n("_grad.ixritra_voxel");
            // For example, the output "mag_EW.ixritra_voxel" gives the temporary files
            // "mag_EW_grad.ixritra_voxel" and "mag_EW_temp2.ixritra_voxel", created next to the
            // output.
            string tempVoxelGradRecp = Path.ChangeExtension(outputFile, null) + _n("_temp2.ixritra_voxel");

            CLST miscItems = null;
            string mathExpr = string.Empty;
            string mathDef = string.Empty;
            CVOX outVox = null;

            IVoxel gradMaxNormVoxel = null;
            IStatistics gradMaxNormStats = null;

            try
            {
                // Set up the parameters list
                miscItems = CLST.Create(4096);

                // Applies the directional filter file to the input voxel and writes the gradient
                // to the first temporary file; every later step reads from that file.
                vox.Filter(0, filter, 1, 1, tempVoxelGradMaxNorm);

                // a constant of 10^(-p) is added in the denominator, where p is the contrast source units
                double contrastValue = this.contrastControl.dGetValue();

                // thematic voxel
                if (vox.iIsThematic() == 1)
                {
                    // For thematic input, cells whose absolute gradient is below 0.001 get 1.0 and
                    // all other cells get the contrast value.
                    mathExpr  = _n("@V2= ABS(VI); VO=(@V2<0.001) ? 1.0 : {0};");
                    // The invariant culture keeps a '.' decimal point in the expression whatever
                    // the user's locale is; a contrast of 0.0001 is written as "0.0001".
                    mathDef = string.Format(CultureInfo.InvariantCulture, mathExpr, contrastValue);

                    miscItems.AddItem(tempVoxelGradMaxNorm, _n("VI"));

                    // VI names the temporary gradient voxel and VO names the output; the variable
                    // names must match those used in the expression.
                    outVox = CVOX.Math(tempVoxelGradMaxNorm, _n("VI"), outputFile, _n("VO"), mathDef, miscItems);
                }
                // non-thematic voxel
                else
                {
                    // 1) normalize the gradient by its maximum value
                    using(IVoxel vhFirstStage = Voxel.Open(tempVoxelGradMaxNorm))
                    using (IStatistics firstStageStats = vhFirstStage.GetStatistics())
                    {
                        // Uses the larger absolute bound of the gradient; for example, a minimum
                        // of -4 and a maximum of 2 give 4, so VI/minMax lies in -1..1.
                        double minMax = Math.Max(Math.Abs(firstStageStats.Minimum), Math.Abs(firstStageStats.Maximum));
                        
                        // VT = 1/sqrt((VI/minMax)^2 + c^2). With c = 0.0001, a zero gradient gives
                        // 10000 and the strongest gradient gives about 1, so weights are high
                        // where the gradient is small.
                        mathExpr = _n("VT = 1./SQRT(ABS(VI/{0})**2 + {1}**2);");
                        mathDef = string.Format(CultureInfo.InvariantCulture, mathExpr, minMax, contrastValue);
                        
                        miscItems.AddItem(tempVoxelGradMaxNorm, _n("VI"));
                    } // release first stage voxel lock 

                    // 2) compute the reciprocal of the normalized gradient
                    outVox = CVOX.Math(tempVoxelGradMaxNorm, _n("VI"), tempVoxelGradRecp, _n("VT"), mathDef, miscItems);
                    // The reciprocal voxel is released here so its file can be opened below to
                    // read statistics.
                    outVox.Dispose(); outVox = null;

                    // The voxel is closed at once while its statistics object is kept; that object
                    // is disposed in the finally block.
                    gradMaxNormVoxel = Voxel.Open(tempVoxelGradRecp);
                    gradMaxNormStats = gradMaxNormVoxel.GetStatistics();
                    gradMaxNormVoxel.Dispose(); gradMaxNormVoxel = null; // release temporary voxel lock

                    // Dividing by the largest VT scales the output so its maximum is 1; for
                    // example, with a maximum of 10000, a cell with VT = 1 becomes 0.0001.
                    mathExpr = _n("VO=VT/{0};");
                    mathDef = string.Format(CultureInfo.InvariantCulture, mathExpr, gradMaxNormStats.Maximum);

                    // Adds the reciprocal voxel as VT so the final expression can read it together
                    // with VI.
                    miscItems.AddItem(tempVoxelGradRecp, _n("VT"));

                    // The last math pass writes the output, taking VI from the gradient voxel and
                    // VT from the list.
                    outVox = CVOX.Math(tempVoxelGradMaxNorm, _n("VI"), outputFile, _n("VO"), mathDef, miscItems);
                }
            }
            finally
            {
                // cleanup temporary files
                if (outVox != null) outVox.Dispose();
                // The finally block runs on both success and failure, so the handles are released
                // before the temporary files are deleted.
                if (miscItems != null) miscItems.Dispose();
                if (gradMaxNormVoxel != null) gradMaxNormVoxel.Dispose();
                if (gradMaxNormStats != null) gradMaxNormStats.Dispose();
                // Each temporary voxel also has a companion ".xml" file, and both are removed.
                if (File.Exists(tempVoxelGradMaxNorm)) File.Delete(tempVoxelGradMaxNorm);
                if (File.Exists(tempVoxelGradMaxNorm + _n(".xml"))) File.Delete(tempVoxelGradMaxNorm + _n(".xml"));
                if (File.Exists(tempVoxelGradRecp)) File.Delete(tempVoxelGradRecp);
                if (File.Exists(tempVoxelGradRecp + _n(".xml"))) File.Delete(tempVoxelGradRecp + _n(".xml"));
            }
        }

        #region Form Generated Code

        /// <summary>
        /// Shows help information. Implements virtual function from <see cref="Ixritra.GX.Controls.BaseForm"/>.
        /// </summary>
		protected override void ShowHelp()
		{
            // Opens the help topic for this tool.
            Ixritra.Desk.Help.Show("VoxiEarth\\Help.mcwebhelp::CREATE_GRADIENT_WEIGHT_MODELS");      
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateGradientWeightingModelConstraint));
			Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
			Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
			Ixritra.GX.Controls.IntParameter intParameter3 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
			this.checkBoxControlEW = new Ixritra.GX.Controls.CheckBoxControl();
			this.checkBoxControlNS = new Ixritra.GX.Controls.CheckBoxControl();
			this.checkBoxControlVT = new Ixritra.GX.Controls.CheckBoxControl();
			this.contrastControl= new Ixritra.GX.Controls.EditRealControl();
			this.fileEditControlInputVoxel = new Ixritra.GX.Controls.FileEditControl();
			this.fileEditControlOutputEW = new Ixritra.GX.Controls.FileEditControl();
			this.fileEditControlOutputNS = new Ixritra.GX.Controls.FileEditControl();
			this.fileEditControlOutputVT = new Ixritra.GX.Controls.FileEditControl();
			this.labelControlInputVoxel = new Ixritra.GX.Controls.LabelControl();
            this.labelControlMultiplier = new Ixritra.GX.Controls.LabelControl();
			this.m_panelButtons= new Ixritra.GX.Controls.PanelControl();
			this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
			this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
			this.ini = new Ixritra.GX.Controls.INI(this.components);
			this.m_panelButtons.SuspendLayout();
			this.groupBoxControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// checkBoxControlEW
			// 
			resources.ApplyResources(this.checkBoxControlEW, "checkBoxControlEW");
			this.checkBoxControlEW.Checked = true;
			this.checkBoxControlEW.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxControlEW.ErrorProviderBuddy = null;
			this.checkBoxControlEW.Name = "checkBoxControlEW";
			this.checkBoxControlEW.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.checkBoxControlEW.RealMinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxControlEW.CheckedChanged += new System.EventHandler(this.checkBoxControlEW_Checked);
			// 
			// checkBoxControlNS
			// 
			resources.ApplyResources(this.checkBoxControlNS, "checkBoxControlNS");
			this.checkBoxControlNS.Checked = true;
			this.checkBoxControlNS.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxControlNS.ErrorProviderBuddy = null;
			this.checkBoxControlNS.Name = "checkBoxControlNS";
			this.checkBoxControlNS.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.checkBoxControlNS.RealMinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxControlNS.CheckedChanged += new System.EventHandler(this.checkBoxControlNS_Checked);
			// 
			// checkBoxControlVT
			// 
			resources.ApplyResources(this.checkBoxControlVT, "checkBoxControlVT");
			this.checkBoxControlVT.Checked = true;
			this.checkBoxControlVT.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxControlVT.ErrorProviderBuddy = null;
			this.checkBoxControlVT.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AlwaysOriginalPair;
			this.checkBoxControlVT.Name = "checkBoxControlVT";
			this.checkBoxControlVT.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.checkBoxControlVT.RealMinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxControlVT.CheckedChanged += new System.EventHandler(this.checkBoxControlVT_Checked);
			// 
			// contrastControl
			// 
			resources.ApplyResources(this.contrastControl, "contrastControl");
			this.contrastControl.ErrorProviderBuddy = this.contrastControl;
			this.contrastControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.OriginalPairAndChildren;
			this.contrastControl.MaximumLength = 32767;
            this.contrastControl.MaximumValue = 1;
            this.contrastControl.MinimumValue = 0;
			this.contrastControl.Name = "contrastControl";
			this.contrastControl.Required = false;
			// 
			// fileEditControlInputVoxel
			// 
			resources.ApplyResources(this.fileEditControlInputVoxel, "fileEditControlInputVoxel");
			this.fileEditControlInputVoxel.ErrorProviderBuddy = this.fileEditControlInputVoxel;
			this.fileEditControlInputVoxel.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.MustExist;
			this.fileEditControlInputVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Ixritra_Voxel};
			this.fileEditControlInputVoxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.OriginalPairAndChildren;
			this.fileEditControlInputVoxel.Name = "fileEditControlInputVoxel";
            this.fileEditControlInputVoxel.FileTextChanged += new System.EventHandler(this.fileEditControlInputVoxel_FileTextChanged);
			// 
			// fileEditControlOutputEW
			// 
			resources.ApplyResources(this.fileEditControlOutputEW, "fileEditControlOutputEW");
			this.fileEditControlOutputEW.ErrorProviderBuddy = null;
			this.fileEditControlOutputEW.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.True;
			this.fileEditControlOutputEW.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.False;
			this.fileEditControlOutputEW.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
			this.fileEditControlOutputEW.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Ixritra_Voxel};
			this.fileEditControlOutputEW.Name = "fileEditControlOutputEW";
			// 
			// fileEditControlOutputNS
			// 
			resources.ApplyResources(this.fileEditControlOutputNS, "fileEditControlOutputNS");
			this.fileEditControlOutputNS.ErrorProviderBuddy = null;
			this.fileEditControlOutputNS.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.True;
			this.fileEditControlOutputNS.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.False;
			this.fileEditControlOutputNS.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
			this.fileEditControlOutputNS.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Ixritra_Voxel};
			this.fileEditControlOutputNS.Name = "fileEditControlOutputNS";
			// 
			// fileEditControlOutputVT
			// 
			resources.ApplyResources(this.fileEditControlOutputVT, "fileEditControlOutputVT");
			this.fileEditControlOutputVT.ErrorProviderBuddy = null;
			this.fileEditControlOutputVT.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.True;
			this.fileEditControlOutputVT.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.False;
			this.fileEditControlOutputVT.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
			this.fileEditControlOutputVT.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Ixritra_Voxel};
			this.fileEditControlOutputVT.Name = "fileEditControlOutputVT";
			// 
			// labelControlInputVoxel
			// 
			this.labelControlInputVoxel.BuddyControl = this.fileEditControlInputVoxel;
			resources.ApplyResources(this.labelControlInputVoxel, "labelControlInputVoxel");
			this.labelControlInputVoxel.Name = "labelControlInputVoxel";
			// 
			// labelControlMultiplier
			// 
			this.labelControlMultiplier.BuddyControl = this.contrastControl;
			resources.ApplyResources(this.labelControlMultiplier, "labelControlMultiplier");
			this.labelControlMultiplier.Name = "labelControlMultiplier";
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
			this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnOK.Name = "m_btnOK";
			this.m_btnOK.RealMaximumSize = new System.Drawing.Size(10000, 23);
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
			this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.m_btnCancel.UseVisualStyleBackColor = true;
			// 
			// groupBoxControl1
			// 
			resources.ApplyResources(this.groupBoxControl1, "groupBoxControl1");
			this.groupBoxControl1.Controls.Add(this.fileEditControlOutputVT);
			this.groupBoxControl1.Controls.Add(this.fileEditControlOutputNS);
			this.groupBoxControl1.Controls.Add(this.fileEditControlOutputEW);
			this.groupBoxControl1.Controls.Add(this.contrastControl);
			this.groupBoxControl1.Controls.Add(this.checkBoxControlEW);
			this.groupBoxControl1.Controls.Add(this.checkBoxControlNS);
			this.groupBoxControl1.Controls.Add(this.labelControlMultiplier);
			this.groupBoxControl1.Controls.Add(this.checkBoxControlVT);
			this.groupBoxControl1.Name = "groupBoxControl1";
			this.groupBoxControl1.SeparatorLook = true;
			this.groupBoxControl1.TabStop = false;
			// 
			// ini
			// 
			this.ini.ContainerControl = this;
			this.ini.GroupName = "CreateGradientWeightingModelConstraint";
			this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
			intParameter1.BuddyControl = this.checkBoxControlEW;
			intParameter1.DefaultValue = 1;
			intParameter1.HelpDescription = "(none)";
			intParameter1.Name = "EWSELECTED";
			intParameter2.BuddyControl = this.checkBoxControlNS;
			intParameter2.DefaultValue = 1;
			intParameter2.HelpDescription = "(none)";
			intParameter2.Name = "NSSELECTED";
			intParameter3.BuddyControl = this.checkBoxControlVT;
			intParameter3.DefaultValue = 1;
			intParameter3.HelpDescription = "(none)";
			intParameter3.Name = "VERTICALSELECTED";
			this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2,
        intParameter3};
            realParameter1.BuddyControl = this.contrastControl;
            realParameter1.DefaultValue = 0.0001;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "MULTIPLIERVALUE";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1};
			stringParameter1.BuddyControl = this.fileEditControlInputVoxel;
			stringParameter1.DefaultValue = "";
			stringParameter1.HelpDescription = "(none)";
			stringParameter1.Name = "INPUTVOXEL";
			stringParameter2.BuddyControl = this.fileEditControlOutputEW;
			stringParameter2.DefaultValue = "";
			stringParameter2.HelpDescription = "(none)";
			stringParameter2.Name = "OUTPUTEWVALUE";
			stringParameter3.BuddyControl = this.fileEditControlOutputNS;
			stringParameter3.DefaultValue = "";
			stringParameter3.HelpDescription = "(none)";
			stringParameter3.Name = "OUTPUTNSVALUE";
			stringParameter4.BuddyControl = this.fileEditControlOutputVT;
			stringParameter4.DefaultValue = "";
			stringParameter4.HelpDescription = "(none)";
			stringParameter4.Name = "OUTPUTVTVALUE";
			this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4};
			// 
			// CreateGradientWeightingModelConstraint
			// 
			this.AcceptButton = this.m_btnOK;
			this.CancelButton = this.m_btnCancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.groupBoxControl1);
			this.Controls.Add(this.m_panelButtons);
			this.Controls.Add(this.fileEditControlInputVoxel);
			this.Controls.Add(this.labelControlInputVoxel);
			this.Name = "CreateGradientWeightingModelConstraint";
			this.m_panelButtons.ResumeLayout(false);
			this.groupBoxControl1.ResumeLayout(false);
			this.groupBoxControl1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
