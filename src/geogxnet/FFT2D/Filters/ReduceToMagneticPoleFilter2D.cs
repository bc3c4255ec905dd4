/*
 * Provides the input panel for the reduce-to-magnetic-pole filter, whose only exported parameter
 * is an amplitude-correction inclination. Field inclination, declination, IGRF date and strength
 * are not kept here but are forwarded to the parent FFT2DControlFile, so every control holding the
 * same parent shares them. Stored values are restored into the boxes at construction, and edits go
 * back to the parent when a box loses focus. The date calculator button recomputes all four values
 * at the grid centre through the parent.
 */
using System;
using System.Windows.Forms;

using Ixritra.GX;
using Ixritra.GX.Controls.Helpers;
using GS = Ixritra.GX;
namespace Ixritra.GX.FFT2D.Filters
{
    [Translation("core", "GX/FFT")]
    public partial class ReduceToMagneticPoleFilter2D : FFT2DFilterUserControl
    {
        private readonly FFT2DControlFile parent;

        public ReduceToMagneticPoleFilter2D(FFT2DControlFile parent)
        {
            InitializeComponent();

            this.StartGrowFormDuringTranslation();
            TranslateControls();
            this.EndGrowFormDuringTranslation();
            // This is set before the reads below, which dereference parent through the properties.
            this.parent = parent;

            if (!String.IsNullOrEmpty(IGRFDate))
                dateControl.SetValue(IGRFDate);

            // -1e+32 is the designer's empty value for these boxes, so a parent still holding it
            // leaves the box blank.
            if (Inclination != -1e+32)
                inclinationControl.SetCurrentValue(Inclination);

            if (Declination != -1e+32)
                declinationControl.SetCurrentValue(Declination);
        }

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
            get { return TranslateUserControl._n("REDP"); }
        }

        public override string FilterName
        {
            get { return _("Reduce to the magnetic pole"); }
        }

        public override string[] Parameters
        {
            get
            {
                // This is a one-element array whose index 0 is the amplitude correction, matching
                // the setter.
                return new string[] { amplitudeCorrectionControl.Text};
            }

            set
            {
                SetControlValue(value, 0, amplitudeCorrectionControl);
            }
        }

        #endregion

        public override void FinalizeSetup()
        {
            // The calculator is enabled only for a date accepted by isValidDate and only when the
            // parent has a grid file; dateControl_TextChanged reapplies the same test on every
            // edit.
            dateControl.BitmapButton = isValidDate(dateControl.strGetValue()) && !String.IsNullOrEmpty(parent.GridFile);
        }

        private void inclinationControl_TextBoxLeave(object sender, EventArgs e)
        {
            // An emptied box reads back as -1e+32 and is ignored, so the parent keeps its earlier
            // inclination; the designer limits this box to -90 to 90.
            double val = inclinationControl.CurrentValue();

            if (val != -1e+32)
                Inclination = val;
        }

        private void declinationControl_TextBoxLeave(object sender, EventArgs e)
        {
            // The same empty-value rule as the inclination box applies here, but this box has no
            // range set in the designer.
            double val = declinationControl.CurrentValue();

            if (val != -1e+32)
                Declination = val;
        }

        /// <summary> Date calculator button clicked for reduce to the magnetic pole filter </summary>
        private void dateControl_BtnClick(object sender, EventArgs e)
        {
            string date = dateControl.strCurrentValue();
            double inclination, declination, fieldStrength;

            // If the calculation fails, the handler returns before touching any box or the parent.
            if (!parent.CalculateIGRFParametersAtGridCenter(parent.GridFile, date, out inclination, out declination, out fieldStrength))
                return;

            // The boxes are set directly here, not through their Leave handlers, so the parent is
            // written explicitly in the lines that follow.
            inclinationControl.SetValue(inclination);
            declinationControl.SetValue(declination);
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
