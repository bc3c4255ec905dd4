/*
 * Shows a dialog for converting a density voxel into a velocity voxel using polynomial
 * coefficients read from a CSV table. Each table row is one method, and the method combo box
 * chooses which row's coefficients and limits are loaded. The coefficients, limits and unit
 * factors all live in the shared `cc` object. `InitializeForm`, the combo box handler and the unit
 * radio handlers update `cc`, and `Execute` later passes those values to
 * `CVOX.ConvertDensityToVelocity`. `Run` calls `InitializeForm` first, so `cc` is filled before it
 * either shows the dialog or, in batch mode, loads the controls from the stored settings.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.VoxUtils;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.VelocityDensityConversion
{
    [Translation("core", "GX/Voxel")]
    public partial class DensityVoxelToVelocity : BaseForm
    {
        /// <summary>
        /// Table loaded by `PopulateMethodDropDown`: column 0 holds the method name, columns 1 to 6
        /// hold A0 to A5, and columns 7 and 8 hold the low and high limits. It stays open so
        /// `LoadFromLTB` can read another row whenever the selection changes, and it is released in
        /// `Dispose`.
        /// </summary>
        private CLTB ltb;

        public DensityVoxelToVelocity()
        {
            InitializeComponent();
        }


        public DensityVoxelToVelocity(IntPtr pGeo) : base(pGeo)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds every value `Execute` hands to the conversion, so any control that affects the
        /// result must write here.
        /// </summary>
        private CommonCode cc = new CommonCode();

        /// <summary>
        /// Starts true and becomes false only once `ConvertDensityToVelocity` returns without
        /// throwing; it decides whether the new voxel is displayed.
        /// </summary>
        private bool conversionFailed = true;

        protected override void InitializeForm()
        {
            fileEditControlInputVoxel.Filters = new FileFilters[] { FileFilters.Voxel };
            fileEditControlOutputVoxel.Filters = new FileFilters[] { FileFilters.Voxel };

            // Translation runs between the start and end grow calls, and the end call comes only
            // after the method list is filled.
            this.StartGrowFormDuringTranslation();
            this.TranslateControls();
            base.InitializeForm();  // needed
            // The coefficient and limit labels stay empty unless `LoadFromLTB` finds a valid table
            // row.
            lblA0text.Text = "";
            lblA1text.Text = "";
            lblA2text.Text = "";
            lblA3text.Text = "";
            lblA4text.Text = "";
            lblA5text.Text = "";
            infoLabelMin.TextRight = "";
            infoLabelMax.TextRight = "";

            chkDummies.Checked = true;


            // A stored value of 0 or -2147483647 selects the first unit choice with a factor of
            // 1.0. Any other value selects the second choice and its factor.
            int velocityUnits = ini.GetInt("VELOCITY_UNITS");
            if (velocityUnits == 0 || velocityUnits == -2147483647)
            {
                dualChoiceRadioVelocity.SetCurrentValue(0);
                cc.VelocityConversionFactor = 1.0;
            }
            else
            {
                dualChoiceRadioVelocity.SetCurrentValue(1);
                cc.VelocityConversionFactor = 3.280839895013123;
            }

            // Same rule as for velocity: 0 or -2147483647 gives a factor of 1.0, and anything else
            // gives 1000.0.
            int densityUnits = ini.GetInt("DENSITY_UNITS");
            if (densityUnits == 0 || densityUnits == -2147483647)
            {
                dualChoiceRadioDensity.SetCurrentValue(0);
                cc.DensityConvversionFactor = 1.0;
            }
            else
            {
                dualChoiceRadioDensity.SetCurrentValue(1);
                cc.DensityConvversionFactor = 1000.0;
            }

            // This must come after the density factor is set, because `LoadFromLTB` calls
            // `DecorateLimits`, which reads that factor.
            PopulateMethodDropDown();
            this.EndGrowFormDuringTranslation();
        }

        private void PopulateMethodDropDown()
        {
            // The stored method name is compared with column 0 of each row. With no match, row 0
            // is selected. If several rows share the name, the last one wins, since `selectedIdx`
            // is overwritten on each match; for example, matches at rows 1 and 3 select row 3.
            string iniMethod = ini.GetString("METHOD");
            string csvPath = "";
            string unusedKey = "";
            // The resolved path is written back into `csvPath`. It is also used in the abort
            // message if the table cannot be created.
            CSYS.iFindPathEx("vel_density.csv", 0, 14, ref csvPath);
            ltb = CLTB.Create(csvPath, 0, 1, unusedKey);
            int selectedIdx = 0;
            if (ltb != null)
            {
                // Combo box items are added in table row order, so a combo box index equals a
                // table row index.
                for (int i = 0; i < ltb.iRecords(); i++)
                {
                    string method = "";
                    ltb.IGetString(i, 0, ref method);
                    cboMethod.AddItem(method);
                    if (method == iniMethod)
                        selectedIdx = i;
                }
            }
            else
                CSYS.Abort(string.Format(_("CSV file not found: {0}"), csvPath));

            cboMethod.SelectedIndex = selectedIdx;
            LoadFromLTB(selectedIdx);
        }

        /// <summary>
        /// Copies row `idx` into `cc` and refreshes the displayed values. If the table is null or
        /// invalid, `cc` keeps its earlier values.
        /// </summary>
        private void LoadFromLTB(int idx)
        {
            if (ltb != null)
            {
                if (ltb.bIsValid())
                {
                    cc.A0 = ltb.rGetReal(idx, 1);
                    cc.A1 = ltb.rGetReal(idx, 2);
                    cc.A2 = ltb.rGetReal(idx, 3);
                    cc.A3 = ltb.rGetReal(idx, 4);
                    cc.A4 = ltb.rGetReal(idx, 5);
                    cc.A5 = ltb.rGetReal(idx, 6);
                    cc.LowLimit = ltb.rGetReal(idx, 7);
                    cc.HighLimit = ltb.rGetReal(idx, 8);

                    lblA0text.Text = cc.A0.ToString();
                    lblA1text.Text = cc.A1.ToString();
                    lblA2text.Text = cc.A2.ToString();
                    lblA3text.Text = cc.A3.ToString();
                    lblA4text.Text = cc.A4.ToString();
                    lblA5text.Text = cc.A5.ToString();

                    DecorateLimits();
                }
            }
        }

        /// <summary>
        /// Evaluates `cc.PolyFunc` at the low and high limits and scales each result by the density
        /// factor. The first density choice shows four decimals with `Text1`, the other shows none
        /// with `Text2`. For example, a result of 2.5 with factor 1000 shows as "2500" followed by
        /// `Text2`. `InvariantCulture` keeps the decimal separator the same in every locale.
        /// </summary>
        private void DecorateLimits()
        {
            double minReal = cc.PolyFunc(cc.LowLimit) * cc.DensityConvversionFactor;
            double maxReal = cc.PolyFunc(cc.HighLimit) * cc.DensityConvversionFactor;

            if (dualChoiceRadioDensity.CurrentValue() == 0)
            {
                infoLabelMin.TextRight = string.Format(System.Globalization.CultureInfo.InvariantCulture, TranslateForm._n("{0:F4} {1}"), minReal, dualChoiceRadioDensity.Text1);
                infoLabelMax.TextRight = string.Format(System.Globalization.CultureInfo.InvariantCulture, TranslateForm._n("{0:F4} {1}"), maxReal, dualChoiceRadioDensity.Text1);
            }
            else
            {
                infoLabelMin.TextRight = string.Format(System.Globalization.CultureInfo.InvariantCulture, TranslateForm._n("{0:F0} {1}"), minReal, dualChoiceRadioDensity.Text2);
                infoLabelMax.TextRight = string.Format(System.Globalization.CultureInfo.InvariantCulture, TranslateForm._n("{0:F0} {1}"), maxReal, dualChoiceRadioDensity.Text2);
            }
        }

        /// <summary>
        /// Validates the dialog settings.
        /// </summary>
        /// <returns>
        /// True if the settings are valid.
        /// </returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // No checks of its own; the result is only what the base class returns.
            bool retVal = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                retVal = false;

            return retVal;
        }

        /// <summary>
        /// A method which can be invoked from
        /// the desktop "Run Task" Dialog Box.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Defaults to OK so that batch mode, which never shows the dialog, still reaches
            // `Execute`.
            DialogResult exitCode = DialogResult.OK;
            try
            {
                cc.ToDensity = false;
                InitializeForm();

                if (CSYS.iInteractive() != 0)
                {
                    exitCode = ShowDialog();
                }
                else // batch mode
                {
                    // In batch mode the controls take their values from the stored settings
                    // instead of user input.
                    ini.SyncCurrentControlsToMatchDisk();
                }
            }
            catch (System.ApplicationException appEx)
            {
                // An `ApplicationException` with an empty message counts as a quiet cancel; one
                // with a message aborts.
                if (appEx.Message.Length > 0)
                {
                    CSYS.Abort(appEx.Message);
                }
                else
                {
                    exitCode = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            // Runs only when the dialog was accepted or batch mode left the default OK. Exceptions
            // with empty messages are dropped.
            if (exitCode == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception ex)
                {
                    if (ex.Message.Length > 0)
                    {
                        CSYS.Abort(ex.Message);
                    }
                }
            }
        }


        private void Execute()
        {
            string validationError = string.Empty;
            if (!this.bValidateDialog(ref validationError, false))
            {
                CSYS.Abort(validationError);
            }
            // Interactive mode and progress state are saved here, turned off for the conversion,
            // and restored afterwards.
            int iprevIint = CSYS.iInteractive();
            int iprevState = CSYS.iProgState();
            if (iprevIint == 1)
            {
                // Only in interactive mode, the output file is removed from the open project
                // before it is rewritten.
                CPROJ.iRemoveDocument(fileEditControlOutputVoxel.CurrentValue());
            }
            CSYS.SetInteractive(0);
            CSYS.Progress(1);
            cc.ToDensity = false;
            using (CVOX IVoxi = CVOX.Create(fileEditControlInputVoxel.CurrentValue()))
            {
                // Coefficients are passed from A5 down to A0, with the velocity factor first and
                // the density factor last.
                IVoxi.ConvertDensityToVelocity(cc.VelocityConversionFactor,
                                                    cc.LowLimit,
                                                    cc.HighLimit,
                                                    cc.A5,
                                                    cc.A4,
                                                    cc.A3,
                                                    cc.A2,
                                                    cc.A1,
                                                    cc.A0,
                                                    cc.DensityConvversionFactor,
                                                    fileEditControlOutputVoxel.CurrentValue());
                conversionFailed = false;
            }
            CSYS.Progress(iprevState);
            CSYS.SetInteractive(iprevIint);
            // Runs after state is restored, so the abort happens with the caller's interactive
            // setting in place.
            if (!File.Exists(fileEditControlOutputVoxel.CurrentValue()))
            {
                CSYS.Abort(_("No output voxel file created."));
            }
            if (!conversionFailed)
            {
                // The new voxel is displayed only when the run was interactive.
                if (iprevIint == 1)
                {
                    Ixritra.GX.VoxUtils.Utils.DisplayNewVoxel(fileEditControlOutputVoxel.CurrentValue());
                }
            }
        }

        /// <summary>
        /// If validation fails, `DialogResult` is set to None so the dialog stays open. On success,
        /// the control values are written to the stored settings. On an exception, the message is
        /// shown, the error list is cleared and the dialog stays open.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                DialogResult = DialogResult.OK;
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        private void cboMethod_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Relies on combo box items matching table rows one to one.
            LoadFromLTB(cboMethod.SelectedIndex);
        }

        private void chkDummies_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// The limit labels are not redrawn here, because they depend only on the density factor.
        /// </summary>
        private void dualChoiceRadioVelocity_CheckedChanged(object sender, EventArgs e)
        {
            if (dualChoiceRadioVelocity.CurrentValue() == 0)
                cc.VelocityConversionFactor = 1.0;
            else
                cc.VelocityConversionFactor = 3.280839895013123; 
         }

        /// <summary>
        /// Updates the factor before calling `DecorateLimits`, since the displayed limits are
        /// multiplied by it.
        /// </summary>
        private void dualChoiceRadioDensity_CheckedChanged(object sender, EventArgs e)
        {
            if (dualChoiceRadioDensity.CurrentValue() == 0)
                cc.DensityConvversionFactor = 1.0;
            else
                cc.DensityConvversionFactor = 1000.0;

            DecorateLimits();
        }

    }
}
