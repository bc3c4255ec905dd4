using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.CrookedSections
{
    /// <summary>
    /// Horizontal (line distance) extents interface
    /// </summary>
    [Translation("core", "GX/CrookedSection")]
    public partial class CrookedSection_HorizontalExtents : BaseForm
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public CrookedSection_HorizontalExtents()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iGeo">0 = Ixritra legacy geo: RTC, 1 = ADK geo: GXC.</param>
        public CrookedSection_HorizontalExtents(int iGeo) : base(iGeo)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up GUI.
        /// </summary>
        /// <param name="disposing">True if user called Dispose() directly.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Interface properties
        /// <summary>
        /// Get start of crooked section window length.
        /// </summary>
        public double Start
        {
            // Returns the value as currently entered. Start is never checked against End here;
            // bValidateDialog does that.
            get { return this.editRealControlStartPoint.dGetValue(); }
            set { this.editRealControlStartPoint.SetValue(value); }
        }

        /// <summary>
        /// Get end of crooked section window length.
        /// </summary>
        public double End
        {
            get { return this.editRealControlEndPoint.dGetValue(); }
            set { this.editRealControlEndPoint.SetValue(value); }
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

            // Set up extent controls
            this.ResetWindowLength();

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

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bRet = false;
            }

            if (bRet)
            {
                double rStartPoint = this.editRealControlStartPoint.dGetValue();
                double rEndPoint = this.editRealControlEndPoint.dGetValue();

                // Equal points are rejected too, so an accepted window always has a positive
                // length. The error is placed on the start box even when the end value is the one
                // out of place.
                if (rStartPoint >= rEndPoint)
                {
                    bRet = false;
                    string strError = _("The start point must be less than the end point.");
                    ControlErrorProvider.SetError(this.editRealControlStartPoint, strError);
                }
            }

            return bRet;
        }

        #endregion

        #region Form handling
        /// <summary>
        /// Interface RunDialog function.
        /// </summary>
        /// <param name="sectLength">Length of the section.</param>
        public DialogResult Run(double sectLength)
        {
            // This stays OK when the session is not interactive, so a scripted run accepts
            // whatever Start and End were set before Run without showing the form.
            DialogResult dlgResult = System.Windows.Forms.DialogResult.OK;
            
            TContext context = new TContext();
            this.sectionLength = sectLength;
            // Both boxes are capped at the section length passed in, and this is set before the
            // form is initialised and shown.
            this.editRealControlStartPoint.MaximumValue = this.sectionLength;
            this.editRealControlEndPoint.MaximumValue = this.sectionLength;

            labelControlLineLength.TextLeft = EditRealControl.FormatDouble(this.sectionLength);

            try
            {
                // Initialize form
                this.InitializeForm();

                // Show dialog ...
                if (GeoEngine.Core.GXNet.CSYS.iInteractive() != 0)
                {
                    dlgResult = this.ShowDialog();
                }
            }
            catch (System.ApplicationException ae)
            {
                // An ApplicationException with an empty message is treated as a quiet cancel. One
                // with text aborts with that text.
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
                    // Clearing DialogResult keeps the form open. Otherwise the OK button's own
                    // DialogResult would close it with bad values.
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            catch (System.Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, this.Text, 
                        MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }

                // May have an error mark set
                GeoEngine.Core.GXNet.CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        private void editRealControlStartPoint_BtnClick(object sender, EventArgs e)
        {
            // The start button puts the window at the beginning of the section. The end button
            // sets the full section length instead.
            this.editRealControlStartPoint.SetValue(0);
            this.ResetWindowLength();
        }

        private void editRealControlStartPoint_TextBoxLeave(object sender, EventArgs e)
        {
            // The window length refreshes only when focus leaves the box, not while typing.
            this.ResetWindowLength();
        }

        private void editRealControlEndPoint_BtnClick(object sender, EventArgs e)
        {
            editRealControlEndPoint.SetValue(this.sectionLength);
            this.ResetWindowLength();
        }

        private void editRealControlEndPoint_TextBoxLeave(object sender, EventArgs e)
        {
            this.ResetWindowLength();
        } 
        #endregion

        #region Private Methods
        /// <summary>
        /// Update window length display.
        /// </summary>
        private void ResetWindowLength()
        {
            double startValue = editRealControlStartPoint.dGetValue();
            double endValue = editRealControlEndPoint.dGetValue();

            // A dummy value on either side, or a start not below the end, shows Undefined rather
            // than a zero or negative length.
            if (startValue != GeoEngine.Core.GXNet.Constant.rDUMMY &&
                endValue != GeoEngine.Core.GXNet.Constant.rDUMMY &&
                startValue < endValue)
            {
                // The length is rounded to one decimal, e.g. start 12.34 and end 125.0 give
                // 112.66, shown as 112.7.
                double windowLength = Math.Round(endValue - startValue, 1);
                this.labelControlWindowLength.TextLeft =
                    EditRealControl.FormatDouble(windowLength);
            }
            else
            {
                this.labelControlWindowLength.TextLeft = _("Undefined");
            }
        } 
        #endregion
    }
}
