/*
 * Provides the input panel for the pseudo-gravity filter. Density contrast, magnetization and an
 * amplitude-correction inclination are exported as Parameters, while the field inclination,
 * declination, date and strength are read from and written straight into the parent
 * FFT2DControlFile. The constructor restores any stored field values into the controls, and the
 * inclination and declination boxes push edits back to the parent when focus leaves them. The date
 * calculator button fills both boxes from the parent's IGRF calculation at the grid centre, and it
 * is enabled only while the date is valid and the parent has a grid file.
 */
using System;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.FFT2D.Filters
{
    [Translation("core", "GX/FFT")]

    public partial class PseudoGravityFilter : FFT2DFilterUserControl
    {
        private readonly FFT2DControlFile parent;

        public PseudoGravityFilter(FFT2DControlFile parent)
        {
            InitializeComponent();

            this.StartGrowFormDuringTranslation();
            TranslateControls();
            this.EndGrowFormDuringTranslation();

            densityContrastControl.DefaultValue = 1;
            magnetizationControl.DefaultValue = 0.5;

            // This must be assigned before the checks below, because IGRFDate, Inclination and
            // Declination read through parent and would throw on a null field.
            this.parent = parent;

            if (!String.IsNullOrEmpty(IGRFDate))
                dateControl.SetValue(IGRFDate);

            // -1e+32 is the empty value the designer gives these boxes, so only an angle the
            // parent actually holds is copied in.
            if (Inclination != -1e+32)
                inclinationControl.SetCurrentValue(Inclination);

            if (Declination != -1e+32)
                declinationControl.SetCurrentValue(Declination);
        }

        /// <summary>
        /// These properties keep no state of their own, so any other control built with the same
        /// parent sees the same values.
        /// </summary>
        public string IGRFDate
        {
            get
            {
                return parent.IGRFDate;
            }
            set
            {
                parent.IGRFDate = value;
            }
        }

        public double Inclination
        {
            get
            {
                return parent.MagneticInclination;
            }
            set
            {
                parent.MagneticInclination = value;
            }
        }

        public double Declination
        {
            get
            {
                return parent.MagneticDeclination;
            }
            set
            {
                parent.MagneticDeclination = value;
            }
        }

        public double FieldStrength
        {
            get
            {
                return parent.MagneticFieldStrength;
            }
            set
            {
                parent.MagneticFieldStrength = value;
            }
        }
        #region IFilterUserControl Members

        public override string FilterCode
        {
            get { return TranslateUserControl._n("GPSD"); }
        }

        public override string FilterName
        {
            get { return _("Pseudo gravity"); }
        }

        public override string[] Parameters
        {
            get
            {
                // Position matters here: index 0 is density contrast, 1 is magnetization and 2 is
                // the amplitude-correction inclination, and the setter below uses the same
                // indices.
                return new string[] {densityContrastControl.Text,
                                     magnetizationControl.Text,
                                     amplitudeCorrectionInclinationControl.Text};
            }

            set
            {
                SetControlValue(value, 0, this.densityContrastControl);
                SetControlValue(value, 1, this.magnetizationControl);
                SetControlValue(value, 2, this.amplitudeCorrectionInclinationControl);
            }
        }

        #endregion

        public override void FinalizeSetup()
        {
            // This applies the same test as dateControl_TextChanged once, so the button state is
            // correct before the user types anything.
            dateControl.BitmapButton = isValidDate(dateControl.strGetValue()) && !String.IsNullOrEmpty(parent.GridFile);
        }

        private void inclinationControl_TextBoxLeave(object sender, EventArgs e)
        {
            // Because an emptied box is ignored, clearing it leaves the parent's earlier
            // inclination in place rather than erasing it.
            double val = inclinationControl.CurrentValue();

            //-1e+32 means user has chosen to delete the value (this is done by pressing the backspace (delete) key)
            if (val != -1e+32)
                Inclination = val;
        }

        private void declinationControl_TextBoxLeave(object sender, EventArgs e)
        {
            double val = declinationControl.CurrentValue();

            //-1e+32 means user has chosen to delete the value (this is done by pressing the backspace (delete) key)
            if (val != -1e+32)
                Declination = val;
        }

        /// <summary> Date calculator button clicked for pseudo-gravity filter </summary>
        private void dateControl_BtnClick(object sender, EventArgs e)
        {
            string date = dateControl.strCurrentValue();
            double inclination, declination, fieldStrength;

            // On failure nothing is changed, and the boxes and the parent keep their previous
            // values.
            if (!parent.CalculateIGRFParametersAtGridCenter(parent.GridFile, date, out inclination, out declination, out fieldStrength))
                return;

            inclinationControl.SetValue(inclination);
            declinationControl.SetValue(declination);
            // Field strength has no box on this panel and is only stored in the parent.
            IGRFDate = date;
            Inclination = inclination;
            Declination = declination;
            FieldStrength = fieldStrength;
        }

        private void dateControl_TextChanged(object sender, EventArgs e)
        {
            dateControl.BitmapButton = isValidDate(dateControl.strGetValue()) && !String.IsNullOrEmpty(parent.GridFile);
        }
    }
}
