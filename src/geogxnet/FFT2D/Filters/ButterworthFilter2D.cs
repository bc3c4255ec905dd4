/*
 * Collects a Butterworth cutoff wavelength, a filter order and a low/high-pass choice, and
 * exchanges them with the filter as a three-entry string array. The cutoff travels as a frequency
 * string converted by FFT2DUtilities, while the order travels as the control's raw text.
 */
using System.ComponentModel;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.FFT2D.Filters
{
    /// <summary>
    /// FFT Butterworth 2D filter parameter collection UI
    /// </summary>
    [Translation("core", "GX/FFT")]
    public partial class ButterworthFilter2D : FFT2DFilterUserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ButterworthFilter2D"/> class.
        /// </summary>
        public ButterworthFilter2D()
        {
            InitializeComponent();
            StartGrowFormDuringTranslation();
            TranslateControls();
            EndGrowFormDuringTranslation();

            // Set after translation, this gives the order control a default of 8.
            filterOrderControl.DefaultValue = 8;
        }

        #region IFilter members
        /// <summary>
        /// Filter code
        /// </summary>
        public override string FilterCode
        {
            get { return TranslateUserControl._n("BTWR"); }
        }
        /// <summary>
        /// Filter name
        /// </summary>
        public override string FilterName
        {
            get { return _("Butterworth"); }
        }
        /// <summary>
        /// Filter parameters.
        /// </summary>
        public override string[] Parameters
        {
            get
            {
                // The cutoff entry is empty when the wavelength is 0 or -1e+32; the third entry is
                // "1" for low-pass and "0" for high-pass.
                return new string[]
                {
                    FFT2DUtilities.ConvertWavelengthToFrequencyString(cutoffWavelength.dGetValue()),
                    filterOrderControl.Text,
                    lowPass.Checked ? "1" : "0",
                };
            }
            set 
            {
                if (value.Length > 0)
                    cutoffWavelength.SetValue(FFT2DUtilities.ConvertFrequencyStringToWavelengthValue(value[0]));

                // The order is passed as text, unconverted, unlike the cutoff at index 0.
                this.SetControlValue(value, 1, filterOrderControl);

                if (value.Length > 2)
                {
                    int pass;
                    // An empty or non-integer flag keeps the current radio choice; 0 selects
                    // high-pass and any other integer selects low-pass.
                    if ((value[2].Length > 0) && (int.TryParse(value[2], out pass)))
                    {
                        if (pass == 0)
                            highPass.Checked = true;
                        else
                            lowPass.Checked = true;
                    }
                }
            }
        }
        #endregion
    }
}
