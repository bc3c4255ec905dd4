/*
 * Collects bandpass cutoffs as long and short wavelengths plus a pass/reject choice, and exchanges
 * them with the filter as a three-entry string array. Parameters converts each wavelength to a
 * frequency string through FFT2DUtilities on the way out, and back to a wavelength on the way in,
 * so a wavelength of 1000 is stored as "0.001". bValidateFilter checks the two cutoffs against
 * each other before they are used.
 */
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.FFT2D.Filters
{
    /// <summary>
    /// FFT Bandpass 2D filter parameter collection UI
    /// </summary>
    [Translation("core", "GX/FFT")]
    public partial class BandPassFilter2D : FFT2DFilterUserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BandPassFilter2D"/> class.
        /// </summary>
        public BandPassFilter2D()
        {
            // The controls must exist before TranslateControls can translate their texts.
            InitializeComponent();
            StartGrowFormDuringTranslation();
            TranslateControls();
            EndGrowFormDuringTranslation();
        }

        #region IFilter members
        /// <summary>
        /// Filter code
        /// </summary>
        public override string FilterCode
        {
            get { return TranslateUserControl._n("BPAS"); }
        }
        /// <summary>
        /// Filter name
        /// </summary>
        public override string FilterName
        {
            get { return _("Bandpass"); }
        }
        /// <summary>
        /// Filter parameters.
        /// </summary>
        public override string[] Parameters
        {
            get
            {
                // A wavelength of 0 or -1e+32 becomes an empty entry; the third entry is "1" for
                // pass and "0" for reject.
                return new string[]
                {
                    FFT2DUtilities.ConvertWavelengthToFrequencyString(longWavelengthControl.dGetValue()),
                    FFT2DUtilities.ConvertWavelengthToFrequencyString(shortWavelengthControl.dGetValue()),
                    pass.Checked ? "1" : "0",
                };
            }
            set
            {
                // Each entry is applied only if present, so a shorter array leaves the remaining
                // controls as they are.
                if (value.Length > 0)
                    longWavelengthControl.SetValue(FFT2DUtilities.ConvertFrequencyStringToWavelengthValue(value[0]));
                if (value.Length > 1)
                    shortWavelengthControl.SetValue(FFT2DUtilities.ConvertFrequencyStringToWavelengthValue(value[1]));
                if (value.Length > 2)
                {
                    int pass;
                    // An empty or non-integer flag leaves the radio choice unchanged; 0 selects
                    // reject and any other integer selects pass.
                    if ((value[2].Length > 0) && (int.TryParse(value[2], out pass)))
                    {
                        if (pass == 0)
                            reject.Checked = true; 
                        else
                            this.pass.Checked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Validate parameters.
        /// </summary>
        /// <param name="control">Control with validation error, or null (success)</param>
        /// <param name="errorMessage">Error message describing validation error, or string.Empty (success).</param>
        /// <returns>true if parameters are valid</returns>
        public override bool bValidateFilter(out BaseControl control, out string errorMessage)
        {
            control = null;
            errorMessage = string.Empty;
            double longWave = longWavelengthControl.dGetValue();
            double shortWave = shortWavelengthControl.dGetValue();
            // The check is skipped when either cutoff is -1e+32; equal cutoffs fail too, for
            // example long 100 with short 100.
            if (longWave != -1e+32 && shortWave != -1e+32 && longWave <= shortWave)
            {
                control = longWavelengthControl;
                errorMessage = _("The long wavelength cutoff must be larger than the short wavelength cutoff.");
                return false;
            }
            return true;
        }
        #endregion
    }
}
