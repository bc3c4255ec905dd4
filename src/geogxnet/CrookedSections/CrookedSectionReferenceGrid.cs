/*
 * Dialog that edits the reference-grid settings for a crooked section: border, grid lines along
 * the section and at elevations, line style, label style and colours. Each public property reads
 * or writes one control directly, while the INI component loads the controls from a settings group
 * and saves them back to it. A caller may pass the section extents with SetWindow before Run; this
 * turns on a calculator button on each increment field that has a usable span, and the button
 * fills the field using NicerScale. Run initialises the form, then either shows it or, when not
 * interactive, only refreshes the controls from stored settings. OK validates the dialog and
 * writes the controls to disk.
 */
using System;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;
using System.Xml.Linq;

namespace Ixritra.GX.CrookedSections
{
    [TranslationAttribute("core", "GX/CrookedSection")]
    public partial class CrookedSectionReferenceGrid : BaseForm
    {
        /// <summary>
        /// Section extents used by the increment calculators. They stay at the dummy value until
        /// SetWindow supplies them.
        /// </summary>
        private double minX = Constant.rDUMMY;
        private double maxX = Constant.rDUMMY;
        private double minY = Constant.rDUMMY;
        private double maxY = Constant.rDUMMY;
        
        public CrookedSectionReferenceGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the integer handle to the base form as an IntPtr.
        /// </summary>
        public CrookedSectionReferenceGrid(int iGeo)
            :
            base((IntPtr)iGeo)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The container holds the INI component created with it in InitializeComponent, so
            // disposing the container releases that component as well.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Set the dialog's window limits
        /// </summary>
        /// <param name="minX">min X for section</param>
        /// <param name="minY">min Y for section</param>
        /// <param name="maxX">max X for section</param>
        /// <param name="maxY">max Y for section</param>
        public void SetWindow(double minX, double minY, double maxX, double maxY)
        {
            this.minX = minX;
            this.maxX = maxX;
            this.minY = minY;
            this.maxY = maxY;
            // The calculator button is switched on only for an axis whose ends are both set and
            // whose span is positive. For example, minX 100 with maxX 100 leaves the horizontal
            // button off.
            if (minX != Constant.rDUMMY && maxX != Constant.rDUMMY && minX < maxX)
                this.editRealControlHorizontalIncrement.BitmapButton = true;
            if (minY != Constant.rDUMMY && maxY != Constant.rDUMMY && minY < maxY)
                this.editRealControlVerticalIncrement.BitmapButton = true;
        }

        public bool PlotBorder
        {
            get
            {
                return this.checkBoxControlBorder.Checked;
            }
            set
            {
                this.checkBoxControlBorder.Checked = value;
            }
        }

        public double InsideDataMargin
        {
            get
            {
                return this.editRealControlDataMargin.dGetValue();
            }
            set
            {
                this.editRealControlDataMargin.SetValue(value);
            }
        }

        public bool PlotXLines
        {
            get
            {
                return this.checkBoxControlAlongSectionX.Checked;
            }
            set
            {
                this.checkBoxControlAlongSectionX.Checked = value;
            }
        }

        public bool PlotElevations
        {
            get
            {
                return this.checkBoxControlElevations.Checked;
            }
            set
            {
                this.checkBoxControlElevations.Checked = value;
            }
        }

        public double BorderLineThickness
        {
            get
            {
                return this.editRealControlBorderLineThickness.dGetValue();
            }
            set
            {
                this.editRealControlBorderLineThickness.SetValue(value);
            }
        }

        public double GridLineThickness
        {
            get
            {
                return this.editRealControlGridLineThickness.dGetValue();
            }
            set
            {
                this.editRealControlGridLineThickness.SetValue(value);
            }
        }

        /// <summary>
        /// Returns the selected item's name, because the combo is set to work with names rather
        /// than aliases.
        /// </summary>
        public string LineStyle
        {
            get
            {
                return this.comboBoxControlLineStyle.strGetName();
            }
            set
            {
                this.comboBoxControlLineStyle.SetName(value);
            }
        }

        public double VerticalIncrement
        {
            get
            {
                return this.editRealControlVerticalIncrement.dGetValue();
            }
            set
            {
                this.editRealControlVerticalIncrement.SetValue(value);
            }
        }

        public double HorizontalIncrement
        {
            get
            {
                return this.editRealControlHorizontalIncrement.dGetValue();
            }            
            set
            {
                this.editRealControlHorizontalIncrement.SetValue(value);
            }
        }

        public double LabelHeight
        {
            get
            {
                return this.editRealControlLabelHeight.dGetValue();
            }
            set
            {
                this.editRealControlLabelHeight.SetValue(value);
            }
        }

        public string YLabelStyle
        {
            get
            {
                return this.comboBoxControlYLabelStyle.strGetName();
            }
            set
            {
                this.comboBoxControlYLabelStyle.SetName(value);
            }
        }

        /// <summary>
        /// Colours pass through as integers taken from the colour control, not as System.Drawing
        /// colours.
        /// </summary>
        public int BorderColour
        {
            get
            {
                return this.colorEditControlBorderColour.iGetColor();
            }
            set
            {
                this.colorEditControlBorderColour.SetColor(value);
            }
        }

        public int LineColour
        {
            get
            {
                return this.colorEditControlLineColour.iGetColor();
            }
            set
            {
                this.colorEditControlLineColour.SetColor(value);
            }
        }

        public int LabelColour
        {
            get
            {
                return this.colorEditControlLabelColour.iGetColor();
            }
            set
            {
                this.colorEditControlLabelColour.SetColor(value);
            }
        }

        protected override void InitializeForm()
        {
            // Translation, base initialisation and list filling all sit between
            // StartGrowFormDuringTranslation and EndGrowFormDuringTranslation, so the items added
            // below fall inside the same bracket.
            StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();

            // Initialize line style list
            this.comboBoxControlLineStyle.AddItem(_("solid lines"));
            this.comboBoxControlLineStyle.AddItem(_("dotted lines"));
            this.comboBoxControlLineStyle.AddItem(_("crosses"));
            this.comboBoxControlLineStyle.AddItem(_("edge ticks"));
            // Refreshing after the items exist lets the stored or default name, such as "solid
            // lines", select a matching entry.
            ini.RefreshControl(this.comboBoxControlLineStyle);


            // Initialize Ylabel style list
            this.comboBoxControlYLabelStyle.AddItem(_("vertical, tops out"));
            this.comboBoxControlYLabelStyle.AddItem(_("vertical, tops in"));
            this.comboBoxControlYLabelStyle.AddItem(_("horizontal"));
            ini.RefreshControl(this.comboBoxControlYLabelStyle);

            EndGrowFormDuringTranslation();

        }

        /// <summary>
        /// Adds no checks of its own. The result is whatever the base validation returns, with
        /// strINIError passed through.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bOk = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bOk = false;
            return bOk;
        }

        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void Run()
        {
            try
            {
                InitializeForm();

                // Non-interactive runs skip the dialog and only refresh the controls from
                // settings, so callers then read the stored values through the properties.
                if (CSYS.iInteractive() != 0)
                {
                    ShowDialog();
                }
                else
                {
                    ini.RefreshControls();
                }
            }
            catch (System.ApplicationException ex)
            {
                // An ApplicationException with an empty message ends Run quietly, without
                // aborting.
                if (ex.Message.Length > 0)
                    CSYS.Abort(ex.Message);
            }
            // General exceptions
            catch (Exception ex)
            {
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }
        }


        /// <summary>
        /// Get a nice rounding up and down
        /// </summary>
        /// <param name="dMinVal"></param>
        /// <param name="dMaxVal"></param>
        /// <param name="dIncVal"></param>
        /// <param name="iPower10"></param>
        public static void NicerScale(ref double dMinVal, ref double dMaxVal,
            out double dIncVal, out int iPower10)
        {
            double rng, m, dp, fp, ineg;
            double MinVal = dMinVal;
            double MaxVal = dMaxVal;
            if (MinVal > MaxVal)
            {
                MaxVal = MinVal; // just do something
            }
            // The span is taken from the caller's values. With min 3 and max 87 it is 84.
            rng = dMaxVal - dMinVal; // range
            ineg = (Math.Abs(dMaxVal) > Math.Abs(dMinVal)) ? Math.Abs(dMaxVal) : Math.Abs(dMinVal);

            // A zero span is widened by half the largest magnitude on each side, so 4..4 becomes
            // 2..6. If both ends are 0, the result is -0.5..0.5.
            if (rng == 0.0)                          // Case of a pure intercept value.
            {
                if (ineg == 0.0)
                {
                    dMinVal = -0.5;
                    dMaxVal = 0.5;
                    rng = 1.0;
                }
                else
                {
                    dMinVal -= (ineg / 2.0);          // Construct fake minimum.
                    dMaxVal += (ineg / 2.0);          // maximum
                    rng = dMaxVal - dMinVal;                // range
                }
            }
            // Recomputed because the span may have been widened above. iPower10 is later the floor
            // of log10 of this value, so 87 gives 1 and 0.5 gives -1.
            ineg = (Math.Abs(dMaxVal) > Math.Abs(dMinVal)) ? Math.Abs(dMaxVal) : Math.Abs(dMinVal);
            // For a span of 84, dp is 1 and fp is 10, so m is 0.84 and rounds up to 1. Spans of 30
            // and 15 give m of 0.3 and 0.15, which round to 0.5 and 0.2.
            dp = Math.Floor(Math.Log10(rng));     // decimal places
            fp = Math.Pow(10.0, dp);               // fractional places
            m = rng / fp / 10.0;                    // mantissa, scaled 0.1 < m <= 1.0
            if (m > 0.5) m = 1.0;                  // round it up, roughly
            else if (m > 0.2) m = 0.5;
            else m = 0.2;
            // The increment is fp times m, giving 10, 5 or 2 in those three cases.
            dIncVal = fp * m;                        // final increment
            // Both ends snap outward to multiples of the increment, so 3..87 with an increment of
            // 10 becomes 0..90.
            dMinVal = Math.Floor(dMinVal / dIncVal) * dIncVal;    // new minimum
            dMaxVal = Math.Ceiling(dMaxVal / dIncVal) * dIncVal;    // new maximum
            // Calculate the power of ten of the highest value (largest absolute intensity)
            iPower10 = (int)Math.Floor(Math.Log10(ineg));

            // make sure we didnt step inward
            double t = dMinVal + dIncVal;
            // If the increment is too small to change dMinVal at double precision, it is replaced
            // by ten times the span.
            if (t == dMinVal)
                dIncVal = (dMaxVal - dMinVal) * 10.0;
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // On a validation failure DialogResult is set to None, so the OK button, whose own
                // DialogResult is OK, leaves the form open.
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }
                // Values are written to the settings group on disk only after validation passes.
                this.ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // The pending error is cleared and the dialog stays open so the user can correct
                // the input.
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }


        private void editRealControlHorizontalIncrement_BtnClick(object sender, EventArgs e)
        {
            double mult = this.CalculateHorizontalIncrement();

            // The calculated increment overwrites whatever the user had typed.
            this.editRealControlHorizontalIncrement.SetValue(mult);
        }

        private double CalculateHorizontalIncrement()
        {
            // Copies are passed because NicerScale rewrites its ref arguments. The stored extents
            // stay unchanged, and only the increment is kept.
            double minVal = this.minX;
            double maxVal = this.maxX;
            double dInc;
            int iPower10;
            NicerScale(ref minVal, ref maxVal, out dInc, out iPower10);
            return dInc;
        }

        private void editRealControlVerticalIncrement_BtnClick(object sender, EventArgs e)
        {
            double mult = this.CalculateVerticalIncrement();

            this.editRealControlVerticalIncrement.SetValue(mult);
        }

        private double CalculateVerticalIncrement()
        {
            // Same as the horizontal case, using the Y extents instead.
            double minVal = this.minY;
            double maxVal = this.maxY;
            double dInc;
            int iPower10;
            NicerScale(ref minVal, ref maxVal, out dInc, out iPower10);
            return dInc;
        }
    }
}
