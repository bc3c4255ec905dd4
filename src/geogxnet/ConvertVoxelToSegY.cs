/*
 * Exports a numeric voxel to a SEG-Y file at a chosen vertical sampling interval. Run prepares the
 * form, then either shows the dialog (interactive) or reloads its controls from stored INI values
 * (batch), and on OK calls Execute to revalidate and export. bValidateDialog rejects voxels with
 * horizontal orientation, units other than meters or feet, varying X or Y cell sizes, or thematic
 * data, and rejects sampling intervals below a limit set by the Z extent. Changing the input file
 * resets the sampling interval from the voxel's Z cell sizes. The three input controls are bound
 * to INI parameters under the group CONVVOXTOSGY.
 */
using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Core;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using System.IO;
using System.Linq;
using System.Globalization;
namespace Ixritra.GX
{
	/// <summary>
	/// Export Ixritra Voxel to SEG-Y file.
	/// </summary>
	[TranslationAttribute("core", "GX/Voxel")]
	public class ConvertVoxelToSegY : Ixritra.GX.Controls.BaseForm
	{
		#region Public Methods
		/// <summary>
		/// Constructor.
		/// </summary>
		public ConvertVoxelToSegY() : base()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="iGeo">Pointer from SWIG</param>
		public ConvertVoxelToSegY(IntPtr iGeo) : base(iGeo)
		{
			InitializeComponent();
		}
		#endregion

		#region Protected Methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is only released on an explicit Dispose, not from the
			// finalizer path.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Initializes the form including the ability to grow the form to contain translations.
		/// </summary>
		protected override void InitializeForm()
		{
			// Start growth as translations are applied
			StartGrowFormDuringTranslation();

			// Translate the controls
			TranslateControls();

			// Any initialization prior to showing the dialog as required
			base.InitializeForm();

			// Finish growth calculations after translation
			EndGrowFormDuringTranslation();

            // Runs after translation and base initialization, so any values it sets come last.
            PopulateVoxelNameFromActiveVoxel();
        }

        void PopulateVoxelNameFromActiveVoxel()
        {
            // Batch runs and ArcGIS hosting skip prefilling and keep whatever values the controls
            // already hold.
            if (CSYS.iInteractive() == 0 || IsRunningInArcGIS)            
                return;

            if (CEDOC.iHaveCurrent(1) == 0)
                return;

            var planView = CEDOC.Current(1);

            string currentMapName = string.Empty;
            planView.IGetName(ref currentMapName);

            string currentVoxelFileExtension = Path.GetExtension(currentMapName);

            // Only a current document whose extension matches the voxel extension is used; the
            // comparison ignores case, so ".IXRITRA_VOXEL" also matches.
            if (!currentVoxelFileExtension.Equals(Ixritra.GX.Controls.Helpers.TranslateForm._n(".ixritra_voxel"), StringComparison.InvariantCultureIgnoreCase))
                return;

            if (!VoxelCSHasValidUnits(currentMapName))
            {
                // The message names the voxel without its extension, e.g. "rock" for
                // "rock.ixritra_voxel".
                CSYS.Abort(string.Format(_("the coordinate system of the current voxel '{0}' does not have units of feet or meters."),
                    Path.GetFileNameWithoutExtension(currentMapName)));
                return;
            }

            inputVoxelFilename.SetCurrentValue(currentMapName);
            // The output defaults to the input path with its extension swapped, e.g.
            // "rock.ixritra_voxel" becomes "rock.sgy".
            outputSegyFilename.SetCurrentValue(Path.ChangeExtension(currentMapName, Ixritra.GX.Controls.Helpers.TranslateForm._n("sgy")));

            PopulateDefaultSamplingInterval();
        }
        static bool IsRunningInArcGIS
        {
            get
            {
                return GXUtilities.bIsArcGIS();
            }
        }

        /// <inheritdoc />
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Checks keep running after a failure and each one overwrites strINIError, so the
            // message returned is from the last failing check.
            bool valid = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                valid = false;
            
            if (valid)
            {
                // If the file cannot be opened, Voxel.Open's exception leaves this method rather
                // than turning into a validation message.
                using (IVoxel v = Voxel.Open(inputVoxelFilename.strFilePath()))
                {
                    if (valid)
                    {
                        using (ICoordinateSystem coordinateSystem = v.GetCoordinateSystem())
                        {
                            // Only a horizontal orientation that is not a 2D oriented system is
                            // rejected.
                            if (OrientationType.Horizontal == coordinateSystem.OrientationType &&
                                !coordinateSystem.Is2DOrientedSystem())
                            {
                                strINIError = _("The orientation of this voxel is not vertical.");
                                if (bUseErrorProvider)
                                {
                                    this.ControlErrorProvider.SetError(inputVoxelFilename, strINIError);
                                }
                                valid = false;
                            }

                            if (!CSHasValidUnits(coordinateSystem))
                            {
                                strINIError = _("SEG-Y format only supports units of feet or meters.");
                                if (bUseErrorProvider)
                                {
                                    this.ControlErrorProvider.SetError(inputVoxelFilename, strINIError);
                                }
                                valid = false;
                            }
                        }

                        // More than one distinct value means the X or Y spacing varies; Z spacing
                        // may vary and is handled through the sampling interval.
                        if (v.CellSizesX.Distinct().Count() > 1 || v.CellSizesY.Distinct().Count() > 1)
                        {
                            strINIError = _("Input voxel is required to have constant X and Y cell sizes.");
                            if (bUseErrorProvider)
                            {
                                this.ControlErrorProvider.SetError(inputVoxelFilename, strINIError);
                            }
                            valid = false;
                        }

                        if (v.IsThematic)
                        {
                            strINIError = _("A numeric voxel is required.");
                            if (bUseErrorProvider)
                            {
                                this.ControlErrorProvider.SetError(inputVoxelFilename, strINIError);
                            }
                            valid = false;
                        }
                    }
                    
                    // The sampling check needs every check above to have passed.
                    if (valid)
                    {
                        double[] cellSizesZ = v.CellSizesZ;
                        double sampleIntervalRequested = samplingInterval.dGetValue();
                        // The Z cell sizes minus half of the last one, divided by 32766, so that
                        // span holds at most 32766 intervals. E.g. 100 cells of 10: (1000 - 5) /
                        // 32766 ≈ 0.03037.
                        double minSampleInterval = (cellSizesZ.Sum() - cellSizesZ[cellSizesZ.Length - 1] / 2.0)/32766.0;
                        if (sampleIntervalRequested < minSampleInterval)
                        {
                            // The invariant culture always formats the limit with '.' as the
                            // decimal separator.
                            strINIError = string.Format(CultureInfo.InvariantCulture, _("A value greater than {0} is required."), minSampleInterval);
                            if (bUseErrorProvider)
                            {
                                this.ControlErrorProvider.SetError(samplingInterval, strINIError);
                            }
                            valid = false;
                        }
                    }
                }
            }

            return valid;
        }

        static bool VoxelCSHasValidUnits(string currentVoxelName)
        {
            using (var voxel = Voxel.Open(currentVoxelName))
            {
                using (ICoordinateSystem cs = voxel.GetCoordinateSystem())
                {
                    return CSHasValidUnits(cs);
                }
            }
        }

        private static bool CSHasValidUnits(ICoordinateSystem cs)
        {
            // A null abbreviation skips the name test and goes straight to the conversion test.
            var unit = cs.AbbreviatedUnitName;
            if (null != unit && (
                "m".Equals(unit, StringComparison.OrdinalIgnoreCase) ||
                "mGer".Equals(unit, StringComparison.OrdinalIgnoreCase) ||
                "GLM".Equals(unit, StringComparison.OrdinalIgnoreCase)))
                return true;

            // for weird feet definitions, see if we can convert it to meters
            if (Math.Abs(cs.ConvertValueToUnit("m", 1) - METER_TO_FEET) < DISTANCE_TOLERANCE)
                return true;
            
            return false;
        }

        /// <summary>
        /// Tolerance for the unit conversion comparison in CSHasValidUnits.
        /// </summary>
        private const double DISTANCE_TOLERANCE   = 0.00001;
        /// <summary>
        /// The value CSHasValidUnits expects when 1 unit is converted to "m".
        /// </summary>
        private const double METER_TO_FEET        = 0.3048;

        /// <summary>
        /// Entry point.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so a batch run, which shows no dialog, still reaches Execute.
            DialogResult dialogResult = DialogResult.OK;
            try
            {
                InitializeForm();

                if (CSYS.iInteractive() != 0)
                {
                    // Show the dialog
                    dialogResult = ShowDialog();
                }
                else
                    ini.RefreshControls();
            }
            catch (ApplicationException Ex)
            {
                // An ApplicationException with an empty message is treated as a cancel instead of
                // an abort.
                if (Ex.Message.Length > 0)
                    CSYS.Abort(Ex.Message);
                else
                    dialogResult = DialogResult.Cancel;
            }
            catch (Exception Ex)
            {
                CSYS.Abort(CreateGXFailureMessage(Ex.Message));
            }
            if (dialogResult == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception Ex)
                {
                    // Exceptions with an empty message end the run silently.
                    if (Ex.Message.Length > 0)
                        CSYS.Abort( Ex.Message );
                }
            }
        }

        void Execute()
        {
            string strMsg = string.Empty;
            // Revalidates here because batch runs never pass through the OK button's validation;
            // no error provider is used since no dialog may be visible.
            if (!bValidateDialog(ref strMsg, false))
                CSYS.Abort( strMsg );

            try
            {
                // The progress indicator is turned off in the finally block even when the export
                // throws.
                CSYS.Progress(1);

                using (CVOX v = CVOX.Create(inputVoxelFilename.strFullFilePath()))
                {
                    // The voxel is disposed as soon as the export returns or throws.
                    v.ExportSegY(outputSegyFilename.strFullFilePath(), samplingInterval.dGetValue());
                }
            }
            finally
            {
                CSYS.Progress(0);
            }
            
            return;
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult to None overrides the OK button's own result, which keeps
                // the dialog open for correction.
                if (!bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Writes the accepted values to the INI so a later batch run reloads them.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                CSYS.iClearErrAP();
                // Keeps the dialog open after any failure, including a failure while saving.
                this.DialogResult = DialogResult.None;
            }
        }
        /// <summary>
        /// Called when [file text changed].
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void inputVoxelFilename_FileTextChanged(object sender, EventArgs e)
        {
            // Both text events recompute the default, so typing a path and choosing a file update
            // the interval the same way.
            PopulateDefaultSamplingInterval();
        }

        private void inputVoxelFilename_TextChanged(object sender, EventArgs e)
        {
            PopulateDefaultSamplingInterval();
        }

        private void PopulateDefaultSamplingInterval()
        {
            // A missing file returns early and leaves the current interval unchanged.
            string filePath = inputVoxelFilename.strFullFilePath();
            try
            {
                if (!File.Exists(filePath))
                    return;

                using (IVoxel v = Voxel.Open(filePath))
                {
                    double[] cellSizesZ = v.CellSizesZ;
                    // Varying Z cell sizes give no single default, so the interval is reset to
                    // -1E+32, the same value the control and its INI parameter default to.
                    if (cellSizesZ.Distinct().Count() > 1)
                        samplingInterval.SetValue(-1E+32);
                    else
                        samplingInterval.SetValue(v.CellSizesZ[0]);
                }
            }
            catch
            {
                // Any failure while reading the voxel also resets the interval to -1E+32.
                samplingInterval.SetValue(-1E+32);
            }
        }

        /// <summary>
        /// Binds samplingInterval, inputVoxelFilename and outputSegyFilename to the INI parameters
        /// SAMPLE_INTERVAL, INPUT_VOXEL and OUTPUT_SEGY; the interval's minimum is 0 and is
        /// exclusive, so 0 itself is not accepted.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertVoxelToSegY));
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            this.samplingInterval = new Ixritra.GX.Controls.EditRealControl();
            this.inputVoxelFilename = new Ixritra.GX.Controls.FileEditControl();
            this.outputSegyFilename = new Ixritra.GX.Controls.FileEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // samplingInterval
            // 
            this.samplingInterval.ErrorProviderBuddy = null;
            resources.ApplyResources(this.samplingInterval, "samplingInterval");
            this.samplingInterval.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ChildDeterminesBoth;
            this.samplingInterval.INIComponent = null;
            this.samplingInterval.MaximumLength = ((int)(32767));
            this.samplingInterval.MinimumValue = 0;
            this.samplingInterval.MinimumValueInclusive = false;
            this.samplingInterval.Name = "samplingInterval";
            this.samplingInterval.Value = -1E+32;
            // 
            // inputVoxelFilename
            // 
            resources.ApplyResources(this.inputVoxelFilename, "inputVoxelFilename");
            this.inputVoxelFilename.BrowseListItems = null;
            this.inputVoxelFilename.ErrorProviderBuddy = null;
            this.inputVoxelFilename.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Yes;
            this.inputVoxelFilename.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Voxel};
            this.inputVoxelFilename.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ChildDeterminesBoth;
            this.inputVoxelFilename.INIComponent = null;
            this.inputVoxelFilename.Name = "inputVoxelFilename";
            this.inputVoxelFilename.RequiredFileExtension = "";
            this.inputVoxelFilename.TextChanged += new System.EventHandler(this.inputVoxelFilename_TextChanged);
            this.inputVoxelFilename.FileTextChanged += new System.EventHandler(this.inputVoxelFilename_FileTextChanged);
            // 
            // outputSegyFilename
            // 
            resources.ApplyResources(this.outputSegyFilename, "outputSegyFilename");
            this.outputSegyFilename.BrowseListItems = null;
            this.outputSegyFilename.ErrorProviderBuddy = null;
            this.outputSegyFilename.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.Yes;
            this.outputSegyFilename.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.outputSegyFilename.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.SEGY};
            this.outputSegyFilename.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ChildDeterminesBoth;
            this.outputSegyFilename.INIComponent = null;
            this.outputSegyFilename.Name = "outputSegyFilename";
            this.outputSegyFilename.RequiredFileExtension = "";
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
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "CONVVOXTOSGY";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            realParameter1.BuddyControl = this.samplingInterval;
            realParameter1.DefaultValue = -1E+32;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "SAMPLE_INTERVAL";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1};
            stringParameter1.BuddyControl = this.inputVoxelFilename;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "INPUT_VOXEL";
            stringParameter2.BuddyControl = this.outputSegyFilename;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "OUTPUT_SEGY";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2};
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.inputVoxelFilename;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.outputSegyFilename;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.samplingInterval;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // ConvertVoxelToSegY
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.samplingInterval);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.outputSegyFilename);
            this.Controls.Add(this.inputVoxelFilename);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.ixritra_gx_voxutils_voxel2segy";
            this.Name = "ConvertVoxelToSegY";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Holds designer components such as ini and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        /// <summary>
        /// Syncs the bound controls with stored parameters: RefreshControls in batch runs and
        /// SyncDiskToMatchCurrentControls on OK.
        /// </summary>
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.FileEditControl outputSegyFilename;
        private Ixritra.GX.Controls.FileEditControl inputVoxelFilename;
        private Ixritra.GX.Controls.LabelControl labelControl3;
        /// <summary>
        /// Its value is read by both bValidateDialog and Execute, so the validated interval is the
        /// one exported.
        /// </summary>
        private Ixritra.GX.Controls.EditRealControl samplingInterval;
        #endregion
    }
}
