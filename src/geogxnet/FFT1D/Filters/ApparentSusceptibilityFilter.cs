/*
 * Holds seven real-valued settings for an apparent susceptibility pass over a 1D FFT and applies
 * them to a CFFT in Process. GetSYSProperties and SetSYSProperties read and write the same seven
 * keys under "FFTSUSC", so a key renamed in one must be renamed in the other. Process runs its
 * steps in a fixed order: RedPol with inclination, declination, amplitude and direction, then an
 * optional BWorth low-pass, then Contin by depth, and finally AppSusc with the field strength.
 */
using System.Diagnostics;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.FFT1D.Filters
{
    /// <summary>
    /// Apparent Susceptibility Filter
    /// </summary>
    [TranslationAttribute("core", "GX/FFT")]
    public partial class ApparentSusceptibilityFilter : FFT1DFilterUserControl
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public ApparentSusceptibilityFilter()
        {
            InitializeComponent();
            // Line direction defaults to -1E+32, the value Process treats as unset and replaces
            // with the caller's direction; the others default to concrete values, such as 20 for
            // amplitude and 55000 for field strength.
            this.inclinationControl.DefaultValue = 0.0;
            this.declinationControl.DefaultValue = 0.0;
            this.amplitudeControl.DefaultValue = 20.0;
            this.lineDirectionControl.DefaultValue = -1E+32;
            this.depthControl.DefaultValue = 0.0;
            this.lowPassCutoffControl.DefaultValue = 0.0;
            this.fieldStrengthControl.DefaultValue = 55000.0;
        }
        #endregion

        #region FFT1DFilterUserControl Override
        /// <summary>
        /// Filter type
        /// </summary>
        public override string FilterCode
        {
            get { return "FFTSUSC"; }
        }

        /// <summary>
        /// Filter name
        /// </summary>
        public override string FilterName
        {
            get { return _("Apparent susceptibility filter"); }
        }

        /// <summary>
        /// Certain filters need a line direction to process
        /// </summary>
        public override bool TakesLineDirectionForProcessing
        {
            // Returns true, and this class overrides the Process overload that receives a line
            // direction.
            get { return true; }
        }

        /// <summary>
        /// Help string
        /// </summary>
        public override string HelpLink
        {
            get { return _("GXHELP.fftsusc_gx"); }
        }

        /// <summary>
        /// Get SYS settings
        /// </summary>
        public override void GetSYSProperties()
        {
            // The "ACINC" key feeds amplitudeControl; SetSYSProperties writes it back from the
            // same control.
            inclinationControl.SetCurrentValue(GeoEngine.Core.GXNet.CSYS.rGetReal("FFTSUSC", "INC"));
            declinationControl.SetCurrentValue(GeoEngine.Core.GXNet.CSYS.rGetReal("FFTSUSC", "DEC"));
            amplitudeControl.SetCurrentValue(GeoEngine.Core.GXNet.CSYS.rGetReal("FFTSUSC", "ACINC"));
            lineDirectionControl.SetCurrentValue(GeoEngine.Core.GXNet.CSYS.rGetReal("FFTSUSC", "DIR"));
            depthControl.SetCurrentValue(GeoEngine.Core.GXNet.CSYS.rGetReal("FFTSUSC", "DEPTH"));
            lowPassCutoffControl.SetCurrentValue(GeoEngine.Core.GXNet.CSYS.rGetReal("FFTSUSC", "LP"));
            fieldStrengthControl.SetCurrentValue(GeoEngine.Core.GXNet.CSYS.rGetReal("FFTSUSC", "STRENGTH"));
        }

        /// <summary>
        /// Save SYS settings
        /// </summary>
        public override void SetSYSProperties()
        {
            GeoEngine.Core.GXNet.CSYS.SetReal("FFTSUSC", "INC", inclinationControl.dGetValue());
            GeoEngine.Core.GXNet.CSYS.SetReal("FFTSUSC", "DEC", declinationControl.dGetValue());
            GeoEngine.Core.GXNet.CSYS.SetReal("FFTSUSC", "ACINC", amplitudeControl.dGetValue());
            GeoEngine.Core.GXNet.CSYS.SetReal("FFTSUSC", "DIR", lineDirectionControl.dGetValue());
            GeoEngine.Core.GXNet.CSYS.SetReal("FFTSUSC", "DEPTH", depthControl.dGetValue());
            GeoEngine.Core.GXNet.CSYS.SetReal("FFTSUSC", "LP", lowPassCutoffControl.dGetValue());
            GeoEngine.Core.GXNet.CSYS.SetReal("FFTSUSC", "STRENGTH", this.fieldStrengthControl.dGetValue());
        }

        /// <summary>
        /// Process in FFT
        /// </summary>
        public override void Process(Ixritra.Desktop.GXNet.CFFT fft, double lineDir)
        {
            // For example, if the control still holds -1E+32 and lineDir is 45, RedPol gets 45; if
            // the user entered 30, RedPol gets 30 whatever lineDir is.
            double value = this.lineDirectionControl.dGetValue();
            if (value == -1E+32)
            {
                value = lineDir;
            }

            // The reduction runs before the low-pass and the continuation, so those later steps
            // act on its output.
            fft.RedPol(this.inclinationControl.dGetValue(), this.declinationControl.dGetValue(),
                       this.amplitudeControl.dGetValue(), value);
            // A cutoff of 0 (the default) or below skips the low-pass. Any positive cutoff calls
            // BWorth with the fixed arguments 8 and 1.
            if (lowPassCutoffControl.dGetValue() > 0)
            {
                fft.BWorth(this.lowPassCutoffControl.dGetValue(), 8, 1);
            }
            // Contin runs even at the default depth of 0. AppSusc comes last and uses the field
            // strength.
            fft.Contin(this.depthControl.dGetValue());
            fft.AppSusc(fieldStrengthControl.dGetValue());
        }
        #endregion
    }
}
