/*
 * Shows a dialog that turns a velocity voxel into a density voxel using coefficients from a row of
 * a CSV table. Run calls InitializeForm, which restores the last settings from the ini group,
 * loads the CSV rows into the method list and copies the chosen row into the shared CommonCode
 * object cc. Control events keep cc's coefficients, limits and unit factors in step with the
 * dialog while it is open. On OK, or right away when not interactive, Execute reads the file names
 * and passes cc's values to the voxel conversion, then asks another GX to display the result.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Globalization;
using System.Text;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.VelocityDensityConversion
{
    [Translation("core", "GX/Voxel")]
    public partial class VelocityVoxelToDensity : BaseForm
    {
        /// <summary>
        /// Holds the CSV table for the dialog's lifetime, because LoadFromLTB reads from it again
        /// each time the method changes; Dispose releases it.
        /// </summary>
        CLTB ltb;
        /// <summary>
        /// Shared state between the control events and Execute: coefficients A0 to A5, limits, unit
        /// factors and the dummy flag all pass through here.
        /// </summary>
        CommonCode cc = new CommonCode();

        public VelocityVoxelToDensity()
        {
            this.InitializeComponent();
        }
        public VelocityVoxelToDensity(System.IntPtr pGeo)
            : base( pGeo )
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (ltb != null)
            {
                ltb.Dispose();
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        // called first
        // initialize controls to their default values
        protected override void InitializeForm()
        {
            // Filters are set before base.InitializeForm so the file controls are configured
            // before stored values are applied to them.
            this.fileEditControlInputVoxel.Filters = new FileFilters[] { FileFilters.CrystalMaskFilter | FileFilters.VoxelFilter };
            this.fileEditControlOutputVoxel.Filters = new FileFilters[] { FileFilters.CrystalMaskFilter | FileFilters.VoxelFilter };

            StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();

            // Coefficient and limit labels start blank and are only filled by LoadFromLTB once a
            // CSV row is chosen.
            this.lblA0text.Text = "";
            this.lblA1text.Text = "";
            this.lblA2text.Text = "";
            this.lblA3text.Text = "";
            this.lblA4text.Text = "";
            this.lblA5text.Text = "";

            this.infoLabelMin.TextRight = "";
            this.infoLabelMax.TextRight = "";


            int _dummies = ini.GetInt("USE_DUMMIES");
            if (_dummies == 1)
            {
                this.chkDummies.Checked = true;
            }
            else
            {
                this.chkDummies.Checked = false;
            }

            int _velocityUnits = ini.GetInt("VELOCITY_UNITS");
            // A stored value of -2147483647 is treated the same as 0, so metres per second is the
            // default.
            if (_velocityUnits == 0 || _velocityUnits == -2147483647)
            {
                this.dualChoiceRadioVelocity.SetCurrentValue(0); // meters/second
                cc.VelocityConversionFactor = 1.0;
            }
            else
            {
                this.dualChoiceRadioVelocity.SetCurrentValue(1); // feet/second
                // A speed in m/s times 1/0.3048 (about 3.2808) gives ft/s, so a 1500 m/s limit
                // shows as roughly 4921 ft/s.
                cc.VelocityConversionFactor = 1.0 / 0.3048;
            }

            int _densityUnits = ini.GetInt("DENSITY_UNITS");
            if (_densityUnits == 0 || _densityUnits == -2147483647)
            {
                this.dualChoiceRadioDensity.SetCurrentValue(0); // kilograms per cubic meter
                cc.DensityConvversionFactor = 1.0;
            }
            else
            {
                this.dualChoiceRadioDensity.SetCurrentValue(1); // grams per cubic centimeter
                // This gives a factor of 1000 for g/cm³, against 1 for kg/m³.
                cc.DensityConvversionFactor = 1.0 / (0.001);
            }

            // Runs after both unit factors are set, because LoadFromLTB calls DecorateLimits,
            // which uses the velocity factor.
            PopulateMethodDropDown();

            EndGrowFormDuringTranslation();
        }


        void PopulateMethodDropDown()
        {
            // The stored method name is compared with each CSV row below to pick the initial
            // selection.
            string _methodINI = this.ini.GetString("METHOD");


            string _readPath = "";
            string csvFile = "vel_density.csv";
            CSYS.iFindPathEx(csvFile, 0, 14, ref _readPath);

            string _readStart = "";
            ltb = CLTB.Create( _readPath, 0, 1, _readStart);
            int _idx = 0;
            if (ltb != null)
            {
                for (int i = 0; i < ltb.iRecords(); i++)
                {
                    string _method = "";
                    ltb.IGetString(i, 0, ref _method);
                    cboMethod.AddItem(_method);

                    // If no row matches, _idx stays 0 and the first row is chosen; if several rows
                    // match, the last one wins.
                    if (_method == _methodINI)
                    {
                        _idx = i;
                    }
                }
            }
            else
            {
                CSYS.Abort(string.Format(_("CSV file not found: {0}"), _readPath));
            }

            // Combo items were added in row order, so the combo index and the table row index are
            // the same.
            cboMethod.SelectedIndex = _idx;
            this.LoadFromLTB(_idx);
        }


        // idx is in ltb space
        void LoadFromLTB(int idx)
        {
            // Column layout read here: 1 to 6 are A0 to A5, 7 is the lower limit and 8 the upper
            // limit; column 0 holds the method name used in the combo.
            if (ltb != null && 
                ltb.bIsValid() )
            {
                this.cc.A0 = ltb.rGetReal(idx, 1);
                this.cc.A1 = ltb.rGetReal(idx, 2);
                this.cc.A2 = ltb.rGetReal(idx, 3);
                this.cc.A3 = ltb.rGetReal(idx, 4);
                this.cc.A4 = ltb.rGetReal(idx, 5);
                this.cc.A5 = ltb.rGetReal(idx, 6);
                this.cc.LowLimit = ltb.rGetReal(idx, 7);
                this.cc.HighLimit = ltb.rGetReal(idx, 8);

                this.lblA0text.Text = cc.A0.ToString();
                this.lblA1text.Text = cc.A1.ToString();
                this.lblA2text.Text = cc.A2.ToString();
                this.lblA3text.Text = cc.A3.ToString();
                this.lblA4text.Text = cc.A4.ToString();
                this.lblA5text.Text = cc.A5.ToString();

                DecorateLimits();
            }
        }


        // Re-populate the upper/lower limit controls based on their original values
        // and the units selected
        void DecorateLimits()
        {
            // The limits are kept in the table's units, and only the displayed text is converted,
            // so switching units back and forth never compounds rounding.
            double usrLow = cc.LowLimit * cc.VelocityConversionFactor;
            double usrHigh = cc.HighLimit * cc.VelocityConversionFactor;

            if (this.dualChoiceRadioVelocity.CurrentValue() == 0)
            {
                // F0 rounds to a whole number and the invariant culture fixes the number format;
                // Text1 is the unit caption of choice 0.
                infoLabelMin.TextRight = string.Format(CultureInfo.InvariantCulture, 
                    _n("{0:F0} {1}"), usrLow, this.dualChoiceRadioVelocity.Text1);
                infoLabelMax.TextRight = string.Format(CultureInfo.InvariantCulture, 
                    _n("{0:F0} {1}"), usrHigh, this.dualChoiceRadioVelocity.Text1);
            }
            else
            {
                infoLabelMin.TextRight = string.Format(CultureInfo.InvariantCulture,
                    _n("{0:F0} {1}"), usrLow, this.dualChoiceRadioVelocity.Text2);
                infoLabelMax.TextRight = string.Format(CultureInfo.InvariantCulture,
                    _n("{0:F0} {1}"), usrHigh, this.dualChoiceRadioVelocity.Text2);
            }

            return;
        }


        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Only the base form validation runs; no extra checks are added here.
            bool _validateSuccess = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                _validateSuccess = false;

            return _validateSuccess;
        }

        [CGXAttribute("")]
        public void Run()
        {
            DialogResult _dialogResult = DialogResult.OK;

            try
            {
                // Populate internal state
                cc.ToDensity = true;

                // InitializeForm is called here explicitly, after ToDensity is set, so the
                // controls and cc are ready before the dialog is shown or the run is replayed.
                InitializeForm();

                // Show the dialog box, but only if interactive (if its the auto-tester don't bring up dialog)
                if (CSYS.iInteractive() != 0)
                    _dialogResult = ShowDialog();
                else
                    ini.SyncCurrentControlsToMatchDisk();
            }
            catch (ApplicationException ex)
            {
                // OK and Cancel of form causes an exception to be thrown
                // Catch exceptions and call Abort if there is a message
                if (ex.Message.Length > 0)
                    CSYS.Abort(ex.Message);
                else
                    _dialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                // Any other failure while setting up or showing the dialog ends the GX with a
                // wrapped message.
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            // This code is reached if the user clicks OK
            if (_dialogResult == DialogResult.OK)
            {
                // _dialogResult starts as OK, so a run with no dialog goes straight to Execute
                // with the values synced from disk.
                try
                {
                    Execute();
                }
                catch (Exception ex)
                {
                    // Show an error message
                    if (ex.Message.Length > 0)
                        CSYS.Abort(ex.Message);
                }
            }
        }




        void Execute()
        {
            // X) Validate user input

            string strINIError = string.Empty;
            // With the error provider off, a validation failure ends the run with the ini error
            // text instead of marking controls.
            if (!bValidateDialog(ref strINIError, false))
                CSYS.Abort(strINIError);

            // X) Copy user input from controls to variables

            cc.DummyOutsideOfRange = this.chkDummies.Checked;

            // File names are read from the controls and not from the ini, so a run with no dialog
            // relies on the earlier sync from disk.
            string inputVoxel = this.fileEditControlInputVoxel.CurrentValue();
            string outputVoxel = this.fileEditControlOutputVoxel.CurrentValue();


            // X) Create density voxel

            // capture the current interactive setting (we'll set it back at the end of this function)
            int iInteractiveSetting = CSYS.iInteractive();

            // temporarily remove output voxel from IQ so that it is not locked by IQ when it is used by CVOXOP
            if (iInteractiveSetting == 1)
                CPROJ.iRemoveDocument(outputVoxel);

            // temporarily turn off interactive output so no 'xxx created in IQ' messages
            CSYS.SetInteractive(0);

            // density = low + (high - low) * erf( ((input * inputScalingFactor) - A0) / Sqrt(2) * A5 )
            ProduceDensityVoxel(inputVoxel, cc.VelocityConversionFactor, cc.LowLimit, cc.HighLimit, cc.DummyOutsideOfRange, cc.A5, cc.A4, cc.A3, cc.A2, cc.A1, cc.A0, cc.DensityConvversionFactor, outputVoxel);

            // set interactive setting back to what it was before this function
            CSYS.SetInteractive(iInteractiveSetting);

            // if created interactively, display the produced voxel
            if (iInteractiveSetting == 1)
            {
                // The record is written before iRunGX so the display GX can read which voxel to
                // open.
                CSYS.SetString(_n("VOXEL_UTILS"), _n("DISPLAY_VOXEL"), outputVoxel);   // always create this record, just in case there is already unprocessed commands
                CSYS.iRunGX(_n("geogxnet.dll(Ixritra.GX.VoxUtils.VoxelGxUtils;DisplayNewVoxel)"));  // geogx is generic - needs assembly/class name+namespace
            }
        }

        static void ProduceDensityVoxel(string inputVoxelFilename,
            double inputScalingFactor,
            double inputLowerBound,
            double inputUpperBound,
            bool outputDummyIfInputOutOfRange,
            double a5,
            double a4,
            double a3,
            double a2,
            double a1,
            double a0,
            double outputScalingFactor,
            string outputVoxelFilename)
        {
            // The input voxel object is only needed for the conversion call and is disposed when
            // it returns.
            using (var cvOP = GeoEngine.Core.GXNet.CVOX.Create(inputVoxelFilename))
            {
                // density = low + (high - low) * erf( ((input * inputScalingFactor) - A0) / Sqrt(2) * A5 )
                if (outputDummyIfInputOutOfRange)
                {
                    // The factor passed is the inverse of the display factor: for ft/s it is
                    // 1/(1/0.3048) = 0.3048, and for m/s it is 1. This branch also passes the
                    // table limits, used when out-of-range cells should become dummies.
                    cvOP.ConvertVelocityInRangeToDensity(1.0 / inputScalingFactor, inputLowerBound, inputUpperBound, a5, a4, a3, a2, a1, a0, outputScalingFactor, outputVoxelFilename);
                }
                else
                {
                    // This branch passes no limits, so the dummy option is off.
                    cvOP.ConvertVelocityToDensity(1.0 / inputScalingFactor, a5, a4, a3, a2, a1, a0, outputScalingFactor, outputVoxelFilename);
                }
            }
        }





        #region Control Events

        // OK button clicked
        private void m_btnOK_Click_1(Object sender, EventArgs e)
        {
            // Setting DialogResult to None keeps the form open so the user can correct the input.
            try
            {
                if (!bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                this.DialogResult = DialogResult.OK;

                // Settings are written to the ini only after validation passes, so the next
                // InitializeForm restores exactly what was accepted.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    System.Windows.Forms.MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The GX error state is cleared so the error shown in the message box does not
                // carry over to later calls.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }


        private void cboMethod_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The combo index can be passed directly as a table row because the items were added
            // in row order.
            this.LoadFromLTB(cboMethod.SelectedIndex);
        }


        /// <summary>
        /// The dummy flag is read from the checkbox in Execute, so nothing needs updating when it
        /// changes.
        /// </summary>
        private void chkDummies_CheckedChanged(object sender, EventArgs e)
        {
            
        }


        /// <summary>
        /// The limits are shown in velocity units only, so a density unit change only updates the
        /// factor and leaves the labels as they are.
        /// </summary>
        private void dualChoiceRadioDensity_CheckedChanged(object sender, EventArgs e)
        {
            if (this.dualChoiceRadioDensity.CurrentValue() == 0)
            {
                cc.DensityConvversionFactor = 1.0; // kilograms per cubic meter
            }
            else
            {
                cc.DensityConvversionFactor = 1.0 / (0.001); // grams per cubic centimeter
            }
        }


        /// <summary>
        /// Unlike the density handler, this one redraws the limit labels, since their text depends
        /// on the velocity factor.
        /// </summary>
        private void dualChoiceRadioVelocity_CheckedChanged(object sender, EventArgs e)
        {
            if (this.dualChoiceRadioVelocity.CurrentValue() == 0)
            {
                cc.VelocityConversionFactor = 1.0;
            }
            else
            {
                cc.VelocityConversionFactor = 1.0 / 0.3048;
            }

            DecorateLimits();
        }

        #endregion


    }
}
