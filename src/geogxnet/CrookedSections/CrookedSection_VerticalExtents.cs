/*
 * Shows a dialog that edits the top and bottom elevations of a crooked section window. Run stores
 * the data's minimum and maximum elevation, shows their range, enables the field buttons only when
 * both are defined, then initializes the form and shows it modally when the session is
 * interactive. Each field's button copies the stored data limit into it, and both the button and
 * leaving the text box refresh the extent label through UpdateExtent. On OK, validation requires
 * top above bottom, and callers read the result back through TopElevation and BottomElevation.
 */
using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.CrookedSections
{
    /// <summary>
    /// Extents interface
    /// </summary>
    [Translation("core", "GX/CrookedSection")]
    public partial class CrookedSection_VerticalExtents : BaseForm
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public CrookedSection_VerticalExtents()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iGeo">0 = Ixritra legacy geo: RTC, 1 = ADK geo: GXC.</param>
        public CrookedSection_VerticalExtents(int iGeo) : base(iGeo)
        {
            // Builds the same controls as the parameterless constructor but passes the geo mode on
            // to BaseForm.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up GUI.
        /// </summary>
        /// <param name="disposing">True if user called Dispose() directly.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose, not when called from
            // a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Interface properties
        /// <summary>
        /// Get/Set top elevation (reference elevation) of crooked section window.
        /// </summary>
        public double TopElevation
        {
            // Reads whatever the field currently holds, which may be rDUMMY; UpdateExtent treats
            // that value as undefined.
            get { return this.editRealControlTopElevation.dGetValue(); }
            set { this.editRealControlTopElevation.SetValue(value); }
        }

        /// <summary>
        /// Get/Set bottom elevation of crooked section window.
        /// </summary>
        public double BottomElevation
        {
            get { return this.editRealControlBottomElevation.dGetValue(); }
            set { this.editRealControlBottomElevation.SetValue(value); }
        } 
        #endregion

        #region Set up form
        /// <summary>
        /// Perform any required initialization.
        /// </summary>
        protected override void InitializeForm()
        {
            // Set form for translation
            this.StartGrowFormDuringTranslation();

            this.TranslateControls();

            // Initialize base class
            base.InitializeForm();

            // Set form layout post translation
            this.EndGrowFormDuringTranslation();
        } 
        #endregion

        #region Dialog response handling

        /// <summary>
        /// Function to validate dialog after user hits 'OK'.
        /// </summary>
        /// <param name="strINIError">Error text for the clients that use it</param>
        /// <param name="bUseErrorProvider">True if we want errors from controls to show on the ErrorProvider</param>
        /// <returns>True if valid, else FALSE</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bRet = true;

            // Base control validation runs first; if it fails, the top/bottom comparison is
            // skipped and only control-level errors are reported.
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bRet = false;
            }

            if (bRet)
            {
                double topElevation = this.editRealControlTopElevation.dGetValue();
                double bottomElevation = this.editRealControlBottomElevation.dGetValue();

                // Equal values are rejected too: top 100 and bottom 100 fails, top 100 and bottom
                // 50 passes. The error is attached to the top field.
                if (topElevation <= bottomElevation)
                {
                    bRet = false;
                    string strError = _("The top elevation must be greater than the bottom elevation.");
                    ControlErrorProvider.SetError(this.editRealControlTopElevation, strError);
                }
            }

            return bRet;
        }

        #endregion

        #region Form handling
        /// <summary>
        /// Interface RunDialog function.
        /// </summary>
        /// <param name="minElev">Minimum elevation.</param>
        /// <param name="maxElev">Maximum elevation.</param>
        public DialogResult Run(double minElev, double maxElev)
        {
            DialogResult dlgResult = System.Windows.Forms.DialogResult.OK;

            TContext context = new TContext();
            // Kept in fields so the button handlers can copy them into the edit controls later.
            this.dataMinElevation = minElev;
            this.dataMaxElevation = maxElev;

            // Set data extent label
            if (this.dataMinElevation != GeoEngine.Core.GXNet.Constant.rDUMMY && this.dataMaxElevation != GeoEngine.Core.GXNet.Constant.rDUMMY)
            {
                // Shows the data range, e.g. max 500 and min 120 gives 380. The buttons copy these
                // limits into the fields, so they are enabled only when both limits are defined.
                labelControlDataExtent.TextLeft = EditRealControl.FormatDouble(this.dataMaxElevation - this.dataMinElevation);
                this.editRealControlTopElevation.BitmapButton = true;
                this.editRealControlBottomElevation.BitmapButton = true;
            }
            else
            {
                labelControlDataExtent.TextLeft = _("Undefined");
                this.editRealControlTopElevation.BitmapButton = false;
                this.editRealControlBottomElevation.BitmapButton = false;
            }

            // Run calls this before InitializeForm, so the extent label reflects any values
            // already in the fields, such as ones set through the properties before Run.
            this.UpdateExtent();

            try
            {
                // Initialize form
                this.InitializeForm();

                // Show dialog ...
                if (GeoEngine.Core.GXNet.CSYS.iInteractive() != 0)
                {
                    // In a non-interactive session no dialog appears, the result stays OK, and the
                    // properties return their preset values.
                    dlgResult = this.ShowDialog();
                }
            }
            catch (System.ApplicationException ae)
            {
                // An ApplicationException with a message aborts through CSYS, while one with an
                // empty message is treated as a user cancel.
                if (ae.Message.Length > 0)
                {
                    GeoEngine.Core.GXNet.CSYS.Abort(ae.Message);
                }
                else
                {
                    dlgResult = DialogResult.Cancel;
                }
            }
            catch (System.Exception e)
            {
                // Any other exception is wrapped into a failure message and aborts.
                GeoEngine.Core.GXNet.CSYS.Abort(this.CreateGXFailureMessage(e.Message));
            }

            return dlgResult;
        }
        #endregion

        #region GUI Event Handlers
        private void m_btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Check values; call bValidateDialog()
                if (!this.bValidateDialog())
                {
                    // Setting None overrides the OK button's DialogResult, so the form stays open
                    // for correction.
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            catch (System.Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    // Validation errors raised as exceptions are shown to the user, the error
                    // state is cleared, and the dialog stays open.
                    System.Windows.Forms.MessageBox.Show(ex.Message, this.Text,
                        MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }

                // May have an error mark set
                GeoEngine.Core.GXNet.CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        private void editRealControlTopElevation_BtnClick(object sender, EventArgs e)
        {
            // Copies the data maximum into the top field. The button is disabled when that value
            // is rDUMMY.
            this.editRealControlTopElevation.SetValue(this.dataMaxElevation);
            this.UpdateExtent();
        }

        private void editRealControlBottomElevation_BtnClick(object sender, EventArgs e)
        {
            this.editRealControlBottomElevation.SetValue(this.dataMinElevation);
            this.UpdateExtent();
        }

        /// <summary>
        /// Update extent display.
        /// </summary>
        private void UpdateExtent()
        {
            double topValue = this.editRealControlTopElevation.dGetValue();
            double bottomValue = this.editRealControlBottomElevation.dGetValue();

            // Unlike validation, no ordering is enforced here: top 50 and bottom 80 displays -30.
            if (topValue != GeoEngine.Core.GXNet.Constant.rDUMMY && bottomValue != GeoEngine.Core.GXNet.Constant.rDUMMY)
            {
                double topBottom = topValue - bottomValue;
                this.labelControlExtent.TextLeft = EditRealControl.FormatDouble(topBottom);
            }
            else
            {
                this.labelControlExtent.TextLeft = _("Undefined");
            }
        }

        /// <summary>
        /// Recomputes the extent after typing, since edits to the text do not otherwise refresh the
        /// label.
        /// </summary>
        private void editRealControlBottomElevation_TextBoxLeave(object sender, EventArgs e)
        {
            this.UpdateExtent();
        }

        private void editRealControlTopElevation_TextBoxLeave(object sender, EventArgs e)
        {
            this.UpdateExtent();
        }        
        #endregion
    }
}
