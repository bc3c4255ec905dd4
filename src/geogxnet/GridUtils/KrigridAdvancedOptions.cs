/*
 * Lets the user edit a set of gridding and variogram options, with each input control tied through
 * the ini component to a named parameter in the KRIGRID group. InitializeForm fills the three
 * combo lists and loads the stored values into the controls. It then applies the enabling rules to
 * whatever was loaded. Run shows the dialog only in interactive mode; otherwise it just reloads
 * the controls from the ini. OK checks the base rules and the XY range text, then writes the
 * controls back to disk, while Reset only puts fixed values into the controls.
 */
using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.GridUtils
{
    public partial class KrigridAdvancedOptions : BaseForm
    {
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();

            base.InitializeForm();
            
            // The numeric item values are what the LOGOPT string parameter holds. Its default "0"
            // selects the linear entry.
            logOption.AddItem(_("linear"), 0);
            logOption.AddItem(_("log, save as linear"), -1);
            logOption.AddItem(_("log +/-, save as linear"), -2);
            logOption.AddItem(_("log, save as log"), 1);
            logOption.AddItem(_("log +/-, save as log"), 2);

            removeTrend.AddItem(_("Yes"), 1);
            removeTrend.AddItem(_("No"), 0);

            // The items use the same string constants that SetupBasedOnVariogramModel compares
            // against. The MODEL default "2" selects spherical.
            variogramModel.AddItem(_("power"), Power);
            variogramModel.AddItem(_("spherical"), Spherical);
            variogramModel.AddItem(_("Gaussian"), Gaussian);
            variogramModel.AddItem(_("exponential"), Exponential);
            variogramModel.AddItem(_("user-defined"), UserDefined);

            // This runs after the lists are filled and before the two setup calls. That order lets
            // the enabling rules act on the values loaded from the ini, not on the initial empty
            // state.
            this.ini.RefreshControls();

            SetupBasedOnVariogramModel();
            SetupLogMinimumBasedOnLogOption();

            EndGrowFormDuringTranslation();
        }

        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool valid = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                valid = false;
            }

            string errMsg;

            // The XY check runs only when the base validation passed, so at most the base errors
            // or the XY error are reported. In either case the message is appended to strINIError.
            if (valid && !this.ValidateXYRanges(this.xyRange.strGetValue(), out errMsg))
            {
                valid = false;
                if (bUseErrorProvider)
                {
                    ControlErrorProvider.SetError(this.xyRange, errMsg);
                }
                strINIError += this.xyRange.FormatINIErrorString(errMsg);
            }

            return valid;
        }

        /// <summary>
        /// Reads up to four comma-separated values in the order Xmin, Ymin, Xmax, Ymax. Blank
        /// fields keep the wide defaults below, and a null or empty string is valid. For example,
        /// "0,,100" passes with ymin -9e31, "5,0,5" fails because Xmin is not less than Xmax, and
        /// "1,2,3,4,5" fails on the count.
        /// </summary>
        public bool ValidateXYRanges(string p, out string errMsg)
        {
            errMsg = string.Empty;

            if (string.IsNullOrEmpty(p)) return true;

            string[] values = p.Trim().Split(new char[] { ',' });

            if (values.Length > 4)
            {
                errMsg = _("Enter no more than four comma-separated values");
                return false;
            }

            double xmin = -9e31;
            double ymin = -9e31;
            double xmax = 1e32;
            double ymax = 1e32;
            
            if (values.Length > 0 && values[0].Trim().Length > 0)
            {
                if (!double.TryParse(values[0], out xmin))
                {
                    errMsg = string.Format(_("Cannot parse the value {0} for Xmin"), values[0]);
                    return false;
                }
            }

            if (values.Length > 1 && values[1].Trim().Length > 0)
            {
                if (!double.TryParse(values[1], out ymin))
                {
                    errMsg = string.Format(_("Cannot parse the value {0} for Ymin"), values[1]);
                    return false;
                }
            }

            if (values.Length > 2)
            {
                if (values[2].Trim().Length > 0)
                {
                    if (!double.TryParse(values[2], out xmax))
                    {
                        errMsg = string.Format(_("Cannot parse the value {0} for Xmax"), values[2]);
                        return false;
                    }
                }

                // The order check runs whenever a third field exists, even a blank one. So "10,,,"
                // compares 10 with the default 1e32 and passes.
                if (xmin >= xmax)
                {
                    errMsg = string.Format(_("The value entered for Xmax must be greater than for Xmin"));
                    return false;
                }
            }

            if (values.Length > 3)
            {
                if (values[3].Trim().Length > 0)
                {
                    if (!double.TryParse(values[3], out ymax))
                    {
                        errMsg = string.Format(_("Cannot parse the value {0} for Ymax"), values[3]);
                        return false;
                    }
                }

                if (ymin >= ymax)
                {
                    errMsg = string.Format(_("The value entered for Ymax must be greater than for Ymin"));
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Starts at -1e32 until a caller sets it. The setter only stores the value.
        /// </summary>
        public double DataRange
        {
            get { return this.dataRange; }
            set { this.dataRange = value; }
        }

        public double CellSize
        {
            get { return this.cellSize; }
            set { this.cellSize = value; }
        }

        [CGX("")]
        public void Run()
        {
            try
            {
                InitializeForm();

                // A non-interactive run never shows the form; it only refreshes the controls from
                // the ini. The same happens when exportToControlFile is true.
                if (CSYS.iInteractive() != 0 && !this.exportToControlFile)
                {
                    this.ShowDialog();
                }
                else
                {
                    this.ini.RefreshControls();
                }
            }
            catch(ApplicationException eGX)
            {
                if (eGX.Message.Length > 0)
                {
                    CSYS.Abort(eGX.Message);
                }
            }
            catch(Exception e)
            {
                CSYS.Abort(CreateGXFailureMessage(e.Message));
            }
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Because the OK button carries DialogResult.OK, setting None here is what keeps
                // the form open when validation fails.
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                // Values reach disk only after validation succeeds, so a rejected entry is never
                // saved.
                this.ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception eGX)
            {
                // Any failure, including one from the disk write, is shown to the user, and the
                // dialog stays open instead of closing.
                if (eGX.Message.Length > 0)
                {
                    MessageBox.Show(eGX.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                CSYS.iClearErrAP();

                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Only the controls change here. Nothing is saved unless the user then presses OK.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            this.errorGrid.SetFilePath(string.Empty);
            this.inputVariogram.SetFilePath(string.Empty);
            this.outputVariogram.SetFilePath(string.Empty);

            this.xyRange.SetValue(string.Empty);

            this.logOption.SetValue("0");
            this.logMinimum.SetValue(1.0);

            this.lowPassDesamplingFactor.SetValue(-1e32);
            this.blankingDistance.SetValue(-1e32);

            this.removeTrend.SetValue("0");
            this.variogramModel.SetValue("2");
            this.power.SetValue(1.0);
            this.rangeOrSlope.SetValue(-1e32);
            this.nugget.SetValue(0.0);
            this.sill.SetValue(-1e32);
            this.strike.SetValue(-1e32);
            this.strikeWeight.SetValue(-1e32);
        }

        /// <summary>
        /// All three fields start disabled and optional. The power model turns on only power, the
        /// spherical, Gaussian and exponential models turn on range or slope plus sill, and
        /// user-defined leaves all three off. Nugget, strike and strike weight are never touched
        /// here.
        /// </summary>
        private void SetupBasedOnVariogramModel()
        {
            this.power.Required = false;
            this.power.Enabled = false;

           this.rangeOrSlope.Required = false;
           this.rangeOrSlope.Enabled = false;

           this.sill.Required = false;
           this.sill.Enabled = false;

            string itemValue = this.variogramModel.strGetValue();

            if (itemValue.Equals(Power))
            {
                this.power.Required = true;
                this.power.Enabled = true;
                return;
            }
            
            if (itemValue.Equals(Spherical) ||
                itemValue.Equals(Gaussian) ||
                itemValue.Equals(Exponential))
            {
                this.rangeOrSlope.Required = true;
                this.rangeOrSlope.Enabled = true;

                this.sill.Required = true;
                this.sill.Enabled = true;
            }
        }

        private void variogramModel_SelectedValueChanged(object sender, EventArgs e)
        {
            SetupBasedOnVariogramModel();
        }

        private void SetupLogMinimumBasedOnLogOption()
        {
            // Any log option other than the one matched here enables the log minimum and makes it
            // required. Its control accepts only values above zero.
            bool enable = !this.logOption.strGetValue().Equals(TranslateForm._n("0"));
            this.logMinimum.Required = enable;
            this.logMinimum.Enabled = enable;
        }

        private void logOption_SelectedValueChanged(object sender, EventArgs e)
        {
            SetupLogMinimumBasedOnLogOption();
        }
    }
}
