/*
 * Collects the advanced minimum-curvature gridding parameters, whose control values the designer
 * binds to the INI component under the MINIMUM_CURVATURE group. Run prepares the form, then either
 * shows it as a dialog or only loads stored values into the controls, and on an OK result calls
 * Execute. Execute validates the controls and, when the export flag is set, copies every parameter
 * into the RANGRID group and launches rangrid.gx to write the control file. WriteControlFile must
 * set the flag and file name before Run, because Execute reads both. The SetReal and SetInt
 * helpers turn dummy values into empty strings so that unset parameters stay blank.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.GridUtils
{
    /// <summary>
    /// Represents the GX form MinimumCurvatureAdvancedOptions
    /// In a GX, this is a two steps process.  You would first instantiate the object and make a call to WriteControlFile()
    /// to validate the static and export to the control file.  Then at a later time you can call Run() to run the GX with the value from the control file.
    /// If you do not need to run the advanced option pro-forma to set up the control file, you can just instantiate the object and call Run() directly.
    /// </summary>
    [Translation("core", "GX/Grid")]
    public partial class MinimumCurvatureAdvancedOptions : BaseForm
    {
		#region Methods and Contructors
        public MinimumCurvatureAdvancedOptions()
        {
            InitializeComponent();
        }

        public MinimumCurvatureAdvancedOptions(System.IntPtr pGeo)
            : base(pGeo)
        {
            this.InitializeComponent();

        }
        
        
        /// <summary>
        /// Stores the flag and target file before calling Run. The flag makes Run skip the dialog
        /// and makes Execute perform the RANGRID transfer.
        /// </summary>
        [CGX("")]
        public void WriteControlFile(string fileName)
        {
            this.exportToControlFile = true;
            this.controlFileName = fileName;
            this.Run();
        }

        [CGX("")]
        public void Run()
        {
            // Starts as OK so that the non-dialog path still reaches Execute.
            System.Windows.Forms.DialogResult dr = DialogResult.OK;

            try
            {
                this.InitializeForm();

                // The dialog appears only in an interactive session that is not exporting.
                // Otherwise RefreshControls fills the controls from stored values, and Execute
                // then reads those values.
                if (
                    (CSYS.iInteractive() != 0) &&
                    (!this.exportToControlFile))
                {
                    dr = this.ShowDialog();
                }
                else
                {
                    // refresh everything...
                    this.ini.RefreshControls();
                }
            }
            catch (ApplicationException ex)
            {
                // An ApplicationException with a message aborts with that message. One with an
                // empty message is treated as a cancel, so Execute is skipped.
                if (ex.Message.Length > 0)
                {
                    CSYS.Abort(ex.Message);
                }
                else
                {
                    dr = System.Windows.Forms.DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            if (dr == DialogResult.OK)
            {
                // Do actual work
                try
                {
                    Execute();
                }
                catch (Exception ex)
                {
                    // An exception from Execute with an empty message is swallowed without an
                    // abort.
                    if (ex.Message.Length > 0)
                    {
                        CSYS.Abort(ex.Message);
                    }
                }
            }

        }

        private void Execute()
        {
            string strError = string.Empty;
            // Validates without the on-screen error provider. All messages collect in strError,
            // which becomes the abort text.
            if (!this.bValidateDialog(ref strError, false))
            {
                CSYS.Abort(strError);
            }

            if (this.exportToControlFile)
            {
                // The cell size comes from the CellSize property. If it was never set, it is still
                // rDUMMY and is written as an empty string.
                this.SetReal("RANGRID", "CS", this.cellSize);

                // transfer minimum curvature parameters
                string strTmp = string.Empty;
                // XY and DSF are copied as the strings already stored under MINIMUM_CURVATURE, not
                // read from the form's controls.
                CSYS.GtString("MINIMUM_CURVATURE", "XY", ref strTmp);
                this.SetString("RANGRID", "XY", strTmp);

                strTmp = string.Empty;
                CSYS.GtString("MINIMUM_CURVATURE", "DSF", ref strTmp);
                this.SetString("RANGRID", "DSF", strTmp);

                // The combo boxes pass their item name through strGetName, while the edit controls
                // pass their numeric values.
                this.SetString("RANGRID", "LOGOPT", logOption.strGetName());
                this.SetReal("RANGRID", "LOGMIN", logMinimum.dGetValue());
                this.SetReal("RANGRID", "BKD", editRealControlBlankingDistance.dGetValue());
                this.SetReal("RANGRID", "TOL", editRealControlTolerance.dGetValue());
                this.SetReal("RANGRID", "PASTOL", editRealControlPassTolerance.dGetValue());
                this.SetInt("RANGRID", "ITRMAX", editIntControlMaxIterations.iGetValue());
                this.SetReal("RANGRID", "TENS", editRealControlInternalTension.dGetValue());
                this.SetInt("RANGRID", "EDGCLP", editIntControlCellsToExtendBeyondData.iGetValue());
                this.SetString("RANGRID", "ICGR", comboBoxControlStartingCoarseGrid.strGetName());
                this.SetReal("RANGRID", "SRD", editRealControlStartingSearchRadius.dGetValue());
                this.SetString("RANGRID", "IWT", comboBoxControlWeightingPower.strGetName());
                this.SetReal("RANGRID", "WTSLP", editRealControlWeightingSlope.dGetValue());

                // These two keys are set directly on CSYS, without the dummy handling, just before
                // iRunGX so that rangrid.gx sees them.
                CSYS.SetInt("RANGRID", "RUNMODE", 2);
                CSYS.SetString("RANGRID", "CONTROL_FILE", this.controlFileName);

                CSYS.iRunGX(this, "rangrid.gx");
            }
        }

        private void SetString(string group, string param, string value)
        {
            CSYS.SetString(group, param, value);
        }

        /// <summary>
        /// A real equal to rDUMMY is stored as an empty string rather than as the dummy number. For
        /// example, an unset blanking distance gives BKD = "".
        /// </summary>
        private void SetReal(string group, string param, double value)
        {
            if (value == CORE.rDUMMY)
            {
                CSYS.SetString(group, param, "");
            }
            else
            {
                CSYS.SetReal(group, param, value);
            }
        }

        /// <summary>
        /// Same rule for integers. iDUMMY, such as the cells-to-extend default, is stored as an
        /// empty string.
        /// </summary>
        private void SetInt(string group, string param, int value)
        {
            if (value == CORE.iDUMMY)
            {
                CSYS.SetString(group, param, "");
            }
            else
            {
                CSYS.SetInt(group, param, value);
            }
        }

        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Base class validation - it is import to call this first for 
            // later validations to work
            bool result = true;
            // The base check runs first, and the XY range is checked only when it passed. Its
            // message is appended to strINIError, and it is also shown on the control only when
            // bUseErrorProvider is true.
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                result = false;
            }

            // Validate the xyRange
            string errMsg;
            if (result && !ValidateXYRanges(xyRange.strGetValue(), out errMsg))
            {
                result = false;
                if (bUseErrorProvider)
                {
                    ControlErrorProvider.SetError(xyRange, errMsg);
                }
                strINIError += xyRange.FormatINIErrorString(errMsg);
            }
            return result;
        }

        /* The xyRange is a bit of a special case.  It has the format xmin,ymin,xmax,ymax where
         * some or all of the comma-separated values can be empty. So we check if it is empty or 
         * verify that we can parse the double values, and that Xmin < Xmax and Ymin < Ymax since
         * the base.bValidateDialog() does not have this sort of complex validation */
        public bool ValidateXYRanges(string p, out string errMsg)
        {
            // Checks the optional "xmin,ymin,xmax,ymax" text. It returns false with a message on
            // the first failure and true otherwise.
            errMsg = string.Empty;

            // A null or empty string means no range and is accepted.
            if (string.IsNullOrEmpty(p))
            {
                return true;
            }

            // Empty fields keep their position. For example, "1,,3" splits into three parts, and
            // "1,2,3,4,5" fails the count check.
            string[] splits = p.Trim().Split(new char[] { ',' });

            if (splits.Length > 4)
            {
                errMsg = this._("Enter no more than four comma-separated values");
                return false;
            }

            // Defaults used for missing or blank fields, so an ordering check against a missing
            // side passes for ordinary coordinates.
            double xMin = -9e+31;
            double yMin = -9e+31;
            double xMax = 1e+32;
            double yMax = 1e+32;
            if ((splits.Length > 0) && (splits[0].Trim().Length > 0))
            {
                // The single-argument double.TryParse reads the number using the current culture.
                if (!double.TryParse(splits[0], out xMin))
                {
                    errMsg = string.Format(this._("Cannot parse the value {0} for Xmin"), splits[0]);
                    return false;
                }
            }

            if ((splits.Length > 1) && (splits[1].Trim().Length > 0))
            {
                if (!double.TryParse(splits[1], out yMin))
                {
                    errMsg = string.Format(this._("Cannot parse the value {0} for Ymin"), splits[1]);
                    return false;
                }
            }

            if (splits.Length > 2)
            {
                if (splits[2].Trim().Length > 0)
                {
                    if (!double.TryParse(splits[2], out xMax))
                    {
                        errMsg = string.Format(this._("Cannot parse the value {0} for Xmax"), splits[2]);
                        return false;
                    }
                }

                // The X order check runs whenever a third part exists, even a blank one. For
                // example, "10,,5" gives xMin 10 and xMax 5 and fails, while "10,20" has only two
                // parts and skips both order checks.
                if (xMin >= xMax)
                {
                    errMsg = string.Format(this._("The value entered for Xmax must be greater than for Xmin"));
                    return false;
                }
            }

            if (splits.Length > 3)
            {
                if (splits[3].Trim().Length > 0)
                {
                    if (!double.TryParse(splits[3], out yMax))
                    {
                        errMsg = string.Format(this._("Cannot parse the value {0} for Ymax"), splits[3]);
                        return false;
                    }
                }

                if (yMin >= yMax)
                {
                    errMsg = string.Format(this._("The value entered for Ymax must be greater than for Ymin"));
                    return false;
                }
            }

            return true;
        }

        protected override void InitializeForm()
        {
            // Translation happens between the start and end grow calls, which bracket the whole
            // setup.
            base.StartGrowFormDuringTranslation();

            // form translation
            base.TranslateControls();
            base.InitializeForm();

            // initialize options starting grid options
            this.logOption.AddItem(this._("linear"), 0);
            this.logOption.AddItem(this._("log, save as linear"), -1);
            this.logOption.AddItem(this._("log +/-, save as linear"), -2);
            this.logOption.AddItem(this._("log, save as log"), 1);
            this.logOption.AddItem(this._("log +/-, save as log"), 2);

            // initialize options on staring coarse grid
            this.comboBoxControlStartingCoarseGrid.AddItem("1");
            this.comboBoxControlStartingCoarseGrid.AddItem("2");
            this.comboBoxControlStartingCoarseGrid.AddItem("4");
            this.comboBoxControlStartingCoarseGrid.AddItem("8");
            this.comboBoxControlStartingCoarseGrid.AddItem("16");

            // initialize options weighting power
            this.comboBoxControlWeightingPower.AddItem("1");
            this.comboBoxControlWeightingPower.AddItem("2");

            // The combo items must be added before these refreshes, so that the stored LOGOPT,
            // ICGR and IWT values (defaults "0", "16" and "2") can select one of them.
            this.ini.RefreshControl(this.logOption);
            this.ini.RefreshControl(this.comboBoxControlStartingCoarseGrid);
            this.ini.RefreshControl(this.comboBoxControlWeightingPower);
            // Applies the initial enabled state of the log minimum, because the
            // SelectedValueChanged handler may not fire for the loaded selection.
            this.SetupLogMinimumBasedOnLogOption();

            this.EndGrowFormDuringTranslation();
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Sets the data range for estimate for cells to extend beyond data and pass tolerance
        /// </summary>
        public double DataRange
        {
           set
           {
               this.dataRange = value;
               //If data range is not a real number then disable calc tolerance button.
               this.editRealControlTolerance.BitmapButton = !(this.dataRange == CORE.rDUMMY);
           }
           get
           {
               return this.dataRange;
           }
        }

        /// <summary>
        /// Sets the cell size
        /// </summary>
        public double CellSize
        {
            get
            {
                return this.cellSize;
            }
            set
            {
                this.cellSize = value;
                //If cell size is not a real number then disable button to still calc starting search radius.
                this.editRealControlStartingSearchRadius.BitmapButton = !(this.cellSize == CORE.rDUMMY);
            }
        }
        #endregion
        
        #region Event Handlers
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The OK button carries DialogResult.OK. Setting None here keeps the dialog open
                // after a failed validation.
                if (!this.bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Saves the control values only after validation succeeds.
                this.ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                // After reporting an exception, this clears the pending error and keeps the dialog
                // open.
                CSYS.iClearErrAP();

                this.DialogResult = DialogResult.None;
            }
        }

        private void editRealControlTolerance_BtnClick(object sender, EventArgs e)
        {   
            //If data range is set, calculate tolerance.
            if (this.dataRange != CORE.rDUMMY)
            {
                // Sets the tolerance to one thousandth of the data range. For example, a range of
                // 5000 gives 5.
                this.editRealControlTolerance.SetValue(0.001 * this.dataRange);
            }
            else
            {
                MessageBox.Show(this._("Data range not available to calculate tolerance."));
            }
        }

        private void editRealControlStartingSearchRadius_BtnClick(object sender, EventArgs e)
        {
            //If cell size is set, calculate starting search radius
            if (this.cellSize != CORE.rDUMMY)
            {
                // The combo names are "1" to "16", so int.Parse reads the coarse-grid factor
                // directly.
                int numStartingCoarseGrid = int.Parse(comboBoxControlStartingCoarseGrid.strGetName());
                // For example, a coarse grid of 16 and a cell size of 25 give 4 × 16 × 25 = 1600.
                double startingSearchRadius = 4 * numStartingCoarseGrid * this.cellSize;
                this.editRealControlStartingSearchRadius.SetValue(startingSearchRadius);
            }
            else
            {
                MessageBox.Show(this._("Cell size not available to calculate the starting search radius."));
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Restores the same defaults the designer gives the INI parameters: LOGMIN 1, PASTOL
            // 99, ITRMAX 100, ICGR 16, IWT 2, TENS 0 and WTSLP 0. Blank parameters are reset to
            // the dummy values.
            this.xyRange.SetValue(string.Empty);
            this.logOption.SetName(this._("linear"));
            this.logMinimum.SetValue(1);
            this.editRealControlBlankingDistance.SetValue(CORE.rDUMMY);
            this.editRealControlTolerance.SetValue(CORE.rDUMMY);
            this.editRealControlPassTolerance.SetValue(99);
            this.editIntControlMaxIterations.SetValue(100);
            this.comboBoxControlStartingCoarseGrid.SetName("16");
            this.editRealControlStartingSearchRadius.SetValue(CORE.rDUMMY);
            this.editRealControlInternalTension.SetValue(0);
            this.editIntControlCellsToExtendBeyondData.SetValue(CORE.iDUMMY);
            this.comboBoxControlWeightingPower.SetName("2");
            this.editRealControlWeightingSlope.SetValue(0);
        }

        private void SetupLogMinimumBasedOnLogOption()
        {
            // The log minimum is required and enabled only when the selected log option value
            // differs from the result of TranslateForm._n("0"), which is the linear choice.
            bool bLogSelected = !this.logOption.strGetValue().Equals(TranslateForm._n("0"));
            this.logMinimum.Required = bLogSelected;
            this.logMinimum.Enabled = bLogSelected;
        }

        private void logOption_SelectedValueChanged(object sender, EventArgs e)
        {
            // Runs on every selection change, keeping the log-minimum state in step with the log
            // option.
            this.SetupLogMinimumBasedOnLogOption();
        }
        #endregion
	}
}
