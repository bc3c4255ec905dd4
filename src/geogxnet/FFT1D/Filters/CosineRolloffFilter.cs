/*
 * Edits the settings of a cosine roll-off filter for 1D FFT data: pass band, start and end
 * roll-off wavelengths and cosine degree. The constructor fills the pass-band list and sets
 * defaults. GetSYSProperties and SetSYSProperties load and store these values under the "FFTCOSN"
 * group, using the same four keys in both directions. bValidateFilter checks the wavelength order
 * before Process hands every value to fft.CosRoll.
 */
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.FFT1D.Filters
{
    [Translation("core", "GX/FFT")]
    public partial class CosineRolloffFilter : FFT1DFilterUserControl
    {
        public CosineRolloffFilter()
        {
            this.InitializeComponent();

            this.passBandControl.AddItem(this._("High"), TranslateUserControl._n("High"));
            this.passBandControl.AddItem(this._("Low"), TranslateUserControl._n("Low"));
            // Low is the starting selection; GetSYSProperties can later replace it with the stored
            // PASS value.
            this.passBandControl.SetValue(TranslateUserControl._n("Low"));
            this.startRolloffWavelengthControl.DefaultValue = .1;
            this.endRolloffWavelengthControl.DefaultValue = 1;
            this.cosineDegreeControl.DefaultValue = 2;
        }

        public override string FilterCode
        {
            get
            {
                return "FFTCOSN";
            }
        }

        public override string FilterName
        {
            get
            {
                return this._("Cosine roll-off filter");
            }
        }

        public override string HelpLink
        {
            get
            {
                return this._("GXHELP.fftcosn_gx");
            }
        }

        /// <summary>
        /// The 1D FFT filters store their defaults in their own SYS file. This method will
        /// instruct the filter to read its properties (override when needed)
        /// </summary>
        public override void GetSYSProperties()
        {
            this.startRolloffWavelengthControl.SetCurrentValue(CSYS.rGetReal("FFTCOSN", "WSTART"));
            this.endRolloffWavelengthControl.SetCurrentValue(CSYS.rGetReal("FFTCOSN", "WEND"));
            this.cosineDegreeControl.SetCurrentValue(CSYS.rGetReal("FFTCOSN", "DEGREE"));
            string value = string.Empty;
            CSYS.GtString("FFTCOSN", "PASS", ref value);
            this.passBandControl.SetValue(value);
        }

        /// <summary>
        /// The 1D FFT filters store their defaults in their own SYS file . This method will
        /// instruct the filter to write their properties (override when needed)
        /// </summary>
        public override void SetSYSProperties()
        {
            CSYS.SetReal("FFTCOSN", "WSTART", this.startRolloffWavelengthControl.dGetValue());
            CSYS.SetReal("FFTCOSN", "WEND", this.endRolloffWavelengthControl.dGetValue());
            CSYS.SetReal("FFTCOSN", "DEGREE", this.cosineDegreeControl.dGetValue());
            // The stored string is the item value registered by AddItem, which GetSYSProperties
            // passes back to SetValue.
            CSYS.SetString("FFTCOSN", "PASS", this.passBandControl.strGetValue());
        }

        public override bool bValidateFilter(out BaseControl control, out string errorMessage)
        {
            control = null;
            errorMessage = string.Empty;

            double start = this.startRolloffWavelengthControl.dGetValue();
            double end = this.endRolloffWavelengthControl.dGetValue();
            // -1e+32 is the initial Value the designer gives both wavelength controls, so the
            // order check is skipped while either one still holds it. Example: start 0.5 and end
            // 0.5 fail, because end must be strictly larger.
            if (start != -1e+32 &&
                end != -1e+32 &&
                end <= start)
            {
                // The end-wavelength control is reported as the one at fault.
                control = this.endRolloffWavelengthControl;
                errorMessage = this._("The start roll-off wavelength must be smaller than the end roll-off wavelength.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// The implementation of the 1D FFT filter
        /// </summary>
        public override void Process(Desktop.GXNet.CFFT fft)
        {
            // Only the value registered for "High" yields 0. Low, or any other string, leaves pass
            // at 1.
            int pass = 1;
            if (this.passBandControl.strGetValue().Equals(TranslateUserControl._n("High")))
                pass = 0;

            fft.CosRoll(this.startRolloffWavelengthControl.dGetValue(), this.endRolloffWavelengthControl.dGetValue(), this.cosineDegreeControl.dGetValue(), pass);
        }
    }
}
