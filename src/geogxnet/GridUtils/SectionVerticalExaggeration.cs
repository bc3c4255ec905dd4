using System;
using System.IO;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Core;

namespace Ixritra.GX.GridUtils
{
    /// <summary>
    /// Form to select a Vertical exaggeration to use for the Section grid view.
    /// </summary>
    [TranslationAttribute("core", "GX/Grid")]
    public partial class SectionVerticalExaggeration : BaseForm
    {
        private string grid;
        private CIMG img;

        /// <summary>
        /// Vertical Exaggeration
        /// </summary>
        /// <returns>The selected spacing. If the selectin is invalid, returns the default value</returns>
        public double VerticalExaggeration
        {
            get
            {
                double exaggeration = verticalExaggeration.dGetValue();
                // -1e+32 is the control's designer starting value, so it is reported as 1 rather
                // than passed on.
                if (exaggeration == -1e+32)
                    return 1;
                else
                    return exaggeration;
            }
        }

        // default value of the number
        private double defaultExaggeration = 1;
        /// <summary>
        /// Holds the value read from the grid. Execute writes to the grid only when the entry
        /// differs from it.
        /// </summary>
        private double gridExaggeration = Data.DoubleDummy;

        /// <summary>
        /// Name of the group stored UI state
        /// </summary>
        private string GroupName = TranslateForm._n("SECTION_VERTICAL_EXAGGERATION");
        /// <summary>
        /// Default constructor for the form 
        /// </summary>
        public SectionVerticalExaggeration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor for the form
        /// </summary>
        /// <param name="pGeo">pointer to the lines to use</param>
        public SectionVerticalExaggeration(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        #region Overrides and Event Handlers

        /// <summary>
        /// Clean up resources that were allocated while this object was alive
        /// </summary>
        /// <param name="disposing">True if the data members should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (img != null)
                    img.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialze the form with settings
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();

            base.InitializeForm();

            grid = string.Empty;
            // The grid path comes from the stored UI state under GRID. Without it the GX aborts
            // before any file is opened.
            CSYS.GtString(GroupName, "GRID", ref grid);
            if (string.IsNullOrEmpty(grid))
                CSYS.Abort(TranslateForm._n("A grid must be specified for this GX."));

            gridFile.SetValue(Path.GetFileName(grid));
            // The image stays open for the form's lifetime because Execute writes the parameter
            // back through it. Dispose releases it.
            img = CIMG.CreateFile(4, grid, 0);
            gridExaggeration = img.rGetRealParameter(TranslateForm._n("VERTICAL_EXAGGERATION"));

            // Only a positive stored value is shown. A dummy, zero or negative value falls back to
            // 1.
            if (gridExaggeration != Data.DoubleDummy && gridExaggeration > 0)
                verticalExaggeration.SetValue(gridExaggeration);
            else
                verticalExaggeration.SetValue(1);
            double imageRelativePixelSize = (img.iNX() *img.rQuery(13));
            double imageAbsolutePixelSize = ( img.iNY() * img.rQuery(14));

            // For example, iNX 200, rQuery(13) 10, iNY 100 and rQuery(14) 5 give 0.5 * 2000 / 500
            // = 2, rounded to three decimals. A zero denominator yields infinity or NaN, not an
            // exception.
            defaultExaggeration = Math.Round(0.5 * imageRelativePixelSize / imageAbsolutePixelSize, 3);
            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Validate that the data on the dialog is valid. This can include looking that the data in any of the
        /// UI controls. You should also look for valid values for the Ixritra variables that are used inside.
        /// For example, we are looking values for the grid channel and its associated metadata, such as the number
        /// of lines and the minimum and maximum values of the grid
        /// </summary>
        /// <param name="strINIError">Error returned if there is something wrong with the data in the INI file</param>
        /// <param name="bUseErrorProvider">true if the error provider should be set when data is wrong</param>
        /// <returns>true if the dialog data is valid, false if it is not</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bValid = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bValid = false;
            return bValid;
        }

        /// <summary>
        /// Run the form
        /// </summary>
        /// <returns>true if dialog is closed with OK, false if cancelled</returns>
        [CGXAttribute("")]
        public bool Run()
        {
            System.Windows.Forms.DialogResult dr = System.Windows.Forms.DialogResult.OK;

            // run the dialog
            try
            {
                // Initialization runs even in non-interactive mode, so the grid and image are
                // ready for Execute.
                this.InitializeForm();
                /* We don't want to show the dialog in non-interactive mode. We simply want to read the parameters
                 and initialize our form variables and not show the form.*/
                if (CSYS.iInteractive() != 0)
                    dr = ShowDialog();
            }
            catch (System.ApplicationException ex)
            {
                // this is the case where we have aborted without printing anything out
                if (ex.Message.Length > 0)
                    CSYS.Abort(ex.Message);
                else
                    dr = System.Windows.Forms.DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                CSYS.Abort("Failure in the \"" + this.Name + "\" GX.NET Form (" + ex.Message + ")");
            }

            // When no dialog is shown, dr stays OK and the stored value is applied directly.
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                // run the process
                try
                {
                    // An exception with an empty message is swallowed here, and DIALOG_RESULT
                    // below still records dr.
                    Execute();
                }
                catch (Exception ex)
                {
                    // only print out an error if it has something to say
                    if (ex.Message.Length > 0)
                    {
                        // set an error result before we print out the error and abort
                        CSYS.SetInt(GroupName, "DIALOG_RESULT", (int)System.Windows.Forms.DialogResult.Cancel);
                        CSYS.Abort(ex.Message);
                    }
                }
            }
            CSYS.SetInt(GroupName, "DIALOG_RESULT", (int)dr);
            return (dr == System.Windows.Forms.DialogResult.OK);
        }

        /// <summary>
        /// Execute the form. When calling this GX.NET form from another GX.NET form, you can use this to
        /// set the form params and then call Execute. In that case you won't want to validdate the current data
        /// in EDBOX and do other user interface stuff.
        /// </summary>
        private void Execute()
        {
            string strError = string.Empty;

            if (!bValidateDialog(ref strError, false))
                CSYS.Abort(strError);

            // This reads the raw control value rather than the property. The -1e+32 starting value
            // is not mapped to 1; it fails the positive test, so nothing is saved.
            double temp = verticalExaggeration.dGetValue();
            if (temp != Data.DoubleDummy && temp > 0)
            {
                // The grid is rewritten only when the value changes, but the UI state is saved
                // every time.
                if (temp != gridExaggeration)
                    img.SetRealParameter(TranslateForm._n("VERTICAL_EXAGGERATION"), temp);
                CSYS.SetReal(GroupName, TranslateForm._n("VERTICAL_EXAGGERATION"), temp);
            }            
        }

        #region Event handlers

        /// <summary>
        /// OK button click event handler
        /// </summary>
        /// <param name="sender">EventArgs</param>
        /// <param name="e">System.EventArgs</param>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    // Resetting to None cancels the OK set by the button's DialogResult, which
                    // keeps the dialog open.
                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;	// dialog not valid
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    System.Windows.Forms.MessageBox.Show(ex.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                // This clears the error state so the user can correct the entry and try again.
                CSYS.iClearErrAP();
                DialogResult = System.Windows.Forms.DialogResult.None;
            }

        }

        /// <summary>
        /// defaultExaggeration stays 1 until InitializeForm computes it from the grid.
        /// </summary>
        private void verticalExaggeration_BtnClick(object sender, EventArgs e)
        {
            // reset value to default value
            verticalExaggeration.SetValue(defaultExaggeration);
        }
        #endregion
        #endregion


    }
}
