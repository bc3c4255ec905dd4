/*
 * Shows statistics for one grid whose name comes from the GRIDSTAT/GRID setting. InitializeForm
 * reads that name into sGrid, drops the histogram button unless an intrinsic check returns 1, and
 * fills the read-only fields through DisplayStats. Run initializes the form, shows it modally only
 * when interactive (otherwise it refreshes the INI controls), and on OK calls Execute, which only
 * validates again. Back, Histogram and Trend each set their flag, then share the OK handling that
 * validates and writes the controls to disk; callers read the flags after Run to learn which
 * button closed the dialog. Recalc recomputes with forcing and leaves the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Ixritra.GX;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

using IXRITRA = GeoEngine.Core.GXNet;
using IXRITRA_GX = Ixritra.GX;
using IXRITRA_CONTROLS = Ixritra.GX.Controls;

namespace Ixritra.GX.GridUtils
{
    [TranslationAttribute("core", "GX/Grid")]
    internal partial class DisplayGridStats : BaseForm
    {
        /// <summary>
        /// Empty until InitializeForm reads the setting; Recalc reuses it, so the grid shown never
        /// changes while the form lives.
        /// </summary>
        private string sGrid = string.Empty;
        /// <summary>
        /// These six values are written by reference in DisplayStats and keep the last result; the
        /// histogram click reads four of them.
        /// </summary>
        private int iItems;
        private int iDummies;
        private double rMin;
        private double rMax;
        private double rMean;
        private double rStddev;

        /// <summary>
        /// When this property returns true, the Histogram button was pressed in the most recently closed dialog.
        /// </summary>
        public bool IsHistogramButtonPressed { get; set; }

        /// <summary>
        /// When this property returns true, the Back button was pressed in the most recently closed dialog.
        /// </summary>
        public bool IsBackButtonPressed { get; set; }

        /// <summary>
        /// When this property returns true, the Trend button was pressed in the most recently closed dialog.
        /// </summary>
        public bool IsTrendButtonPressed { get; set; }

        public DisplayGridStats()
        {
            this.InitializeComponent(); 
            this.TranslateControls();
        }

        public DisplayGridStats(IntPtr pGeo)
            : base(pGeo)
        {
            this.InitializeComponent();
            this.TranslateControls();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order matters: sGrid must be read before DisplayStats uses it.
        /// </summary>
        protected override void InitializeForm()
        {
            this.StartGrowFormDuringTranslation();
            this.TranslateControls();
    
            base.InitializeForm();
            IXRITRA.CSYS.GtString(TranslateForm._n("GRIDSTAT"), TranslateForm._n("GRID"), ref this.sGrid);

            // Any result other than 1 removes the histogram button before the first display.
            if (1 != IXRITRA.CSYS.iCheckIntrinsic(100, TranslateForm._n("OasisMontaj")))
                this.RemoveHistogramButton();
        
            // Not forced, so the statistics call gets 0 for its force argument.
            this.DisplayStats(this.sGrid, false);

            // Closes the grow phase opened at the start of this method.
            this.EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Passes forced as 1 or 0. GridStatExt fills the fields, then counts are formatted with
        /// FormatInt(…, 12) and all four doubles with FormatDouble(…, 12, 9) before being set on
        /// the fields.
        /// </summary>
        private void DisplayStats(string sGrid, bool forced)
        {
            int iForce = 0;
            if (forced)
                iForce = 1;

            IXRITRA.CIMU.GridStatExt(sGrid, iForce, 
                ref this.iItems, ref this.iDummies, 
                ref this.rMin, ref this.rMax, ref this.rMean, ref this.rStddev);

            this.editStringControlFileName.SetCurrentValue(sGrid);
            this.editStringControlValidItems.SetCurrentValue(GridStat.FormatInt(this.iItems, 12));
            this.editStringControlDummies.SetCurrentValue(GridStat.FormatInt(this.iDummies, 12));
            this.editStringControlMinimumValue.SetCurrentValue(GridStat.FormatDouble(this.rMin, 12, 9));
            this.editStringControlMaximumValue.SetCurrentValue(GridStat.FormatDouble(this.rMax, 12, 9));
            this.editStringControlMeanValue.SetCurrentValue(GridStat.FormatDouble(this.rMean, 12, 9));
            this.editStringControlStandardDeviation.SetCurrentValue(GridStat.FormatDouble(this.rStddev, 12, 9));
        }

        /// <summary>
        /// Remove Histogram button for non-Oasis Montaj
        /// </summary>
        private void RemoveHistogramButton()
        {
            // After the first call the field is null, so calling again does nothing. Back moves to
            // Recalc's old spot and Recalc to Histogram's, closing the gap.
            if (this.m_btnHistogram != null)
            {
                this.m_btnBack.Location = this.m_btnRecalc.Location;
                this.m_btnRecalc.Location = this.m_btnHistogram.Location;
                this.m_panelButtons.Controls.Remove(this.m_btnHistogram);
                this.m_btnHistogram = null;
            }
        }

        /// <summary>
        /// Adds no checks of its own and returns whatever the base validation returns.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool ok = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                ok = false;
            return ok;
        }

        /// <summary>
        /// Actual execution of Statistics.
        /// </summary>
        [IXRITRA.CGXAttribute("")]
        public void Run()
        {
            // Starts as OK, so the non-interactive path still reaches Execute.
            DialogResult r = DialogResult.OK;

            try
            {
                this.InitializeForm();
                if (0 != IXRITRA.CSYS.iInteractive())
                    r = this.ShowDialog();
                else
                    this.ini.RefreshControls();
            }
            catch (ApplicationException exception)
            {
                // An ApplicationException with an empty message counts as a silent cancel and
                // skips Execute; any other message aborts.
                if (exception.Message.Length > 0)
                    IXRITRA.CSYS.Abort(exception.Message);
                else
                    r = DialogResult.Cancel;
            }
            catch (Exception exception) // Do not let any exceptions from .NET escape.
            {
                IXRITRA.CSYS.Abort(this.CreateGXFailureMessage(exception.Message));
            }

            if (r == DialogResult.OK)
            {
                try
                {
                    this.Execute();
                }
                catch (Exception exception) // Do not let any exceptions from .NET escape.
                {
                    if (exception.Message.Length > 0)
                        IXRITRA.CSYS.Abort(exception.Message);
                }
            }
        }

        private void Execute()
        {
            string errorMessage = string.Empty;
            // Validation runs with no error provider; a failure aborts with the collected message.
            if (!bValidateDialog(ref errorMessage, false))
                IXRITRA.CSYS.Abort(errorMessage);

        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            this.DoOkButtonHandling(true);
        }

        private void DoOkButtonHandling(bool dialogValidationRequested = true)
        {
            try
            {
                
                // Setting DialogResult to None keeps the form open even though the button carries
                // an OK result.
                if (dialogValidationRequested && !bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception exception) // Do not let any exceptions from .NET escape.
            {
                if (exception.Message.Length > 0)
                    MessageBox.Show(exception.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Clears the error state so a later call starts clean; the form stays open.
                IXRITRA.CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        private void m_btnHistogram_Click(object sender, EventArgs e)
        {
            // A grid with no spread, such as every valid cell equal to 5.0 giving min = max = mean
            // = 5 and stddev 0, has no histogram; the message shows and the flag stays false.
            if (this.rMax == this.rMin && this.rMax == this.rMean && this.rStddev == 0.0)
            {
                IXRITRA.CSYS.DisplayMessage(
                    this._("Grid Histogram"),
                    this._("No histogram to display")
                    );
                return;
            }

            this.IsHistogramButtonPressed = true;
            this.DoOkButtonHandling(true);
        }

        private void m_btnTrend_Click(object sender, EventArgs e)
        {
            this.IsTrendButtonPressed = true;
            this.DoOkButtonHandling(true);
        }

        private void m_btnBack_Click(object sender, EventArgs e)
        {
            this.IsBackButtonPressed = true;
            this.DoOkButtonHandling(true);
        }

        private void m_btnRecalc_Click(object sender, EventArgs e)
        {
            // Forced recompute of the same grid; this button sets no dialog result, so the form
            // stays open.
            this.DisplayStats(this.sGrid, true);
        }
    }
}
