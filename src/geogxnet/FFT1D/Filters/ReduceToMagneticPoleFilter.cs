using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.FFT1D.Filters
{
    [Translation("core", "GX/FFT")]
    public partial class ReduceToMagneticPoleFilter : FFT1DFilterUserControl
    {
        /// <summary>
        /// Panel for the reduction-to-pole filter. Designer values start at -1e+32, which Process
        /// treats as unset for amplitude and line direction.
        /// </summary>
        public ReduceToMagneticPoleFilter()
        {
            this.InitializeComponent();

            // Defaults set here are separate from the -1e+32 values the designer assigns, so
            // changing one does not change the other.
            this.inclinationControl.DefaultValue = 0;
            this.declinationControl.DefaultValue = 0;
            this.amplitudeControl.DefaultValue = 20;
            this.lineDirectionControl.DefaultValue = 0;
        }

        public override string FilterCode
        {
            get
            {
                return "FFTRPOLE";
            }
        }

        public override string FilterName
        {
            get
            {
                return this._("Reduction to magnetic pole filter");
            }
        }

        public override bool TakesLineDirectionForProcessing
        {
            get
            {
                return true;
            }
        }

        public override string HelpLink
        {
            get
            {
                return this._("GXHELP.fftrpole_gx");
            }
        }

        /// <summary>
        /// The 1D FFT filters store their defaults in their own SYS file. This method will
        /// instruct the filter to read its properties (override when needed)
        /// </summary>
        public override void GetSYSProperties()
        {
            // All four values share the FFTSUSC group; SetSYSProperties must write the same keys
            // or saved defaults will not round-trip.
            this.inclinationControl.SetCurrentValue(CSYS.rGetReal("FFTSUSC", "INC"));
            this.declinationControl.SetCurrentValue(CSYS.rGetReal("FFTSUSC", "DEC"));
            this.amplitudeControl.SetCurrentValue(CSYS.rGetReal("FFTSUSC", "ACINC"));
            this.lineDirectionControl.SetCurrentValue(CSYS.rGetReal("FFTSUSC", "DIR"));
        }

        /// <summary>
        /// The 1D FFT filters store their defaults in their own SYS file . This method will
        /// instruct the filter to write their properties (override when needed)
        /// </summary>
        public override void SetSYSProperties()
        {
            CSYS.SetReal("FFTSUSC", "INC", this.inclinationControl.dGetValue());
            CSYS.SetReal("FFTSUSC", "DEC", this.declinationControl.dGetValue());
            CSYS.SetReal("FFTSUSC", "ACINC", this.amplitudeControl.dGetValue());
            CSYS.SetReal("FFTSUSC", "DIR", this.lineDirectionControl.dGetValue());
        }

        /// <summary>
        /// The implementation of the 1D FFT filter
        /// </summary>
        public override void Process(Desktop.GXNet.CFFT fft, double lineDir)
        {
            double amplitude = this.amplitudeControl.dGetValue();
            double inclination = this.inclinationControl.dGetValue();
            // -1e+32 marks an empty amplitude field. The fallback takes the sign of the
            // inclination, so inclination -30 gives amplitude -20 and inclination 0 gives +20.
            if (amplitude == -1e+32)
            {
                if (inclination >= 0)
                    amplitude = 20;
                else
                    amplitude = -20;
            }

            double direction = this.lineDirectionControl.dGetValue();
            // An empty line direction falls back to the direction passed in by the caller, which
            // is why this filter reports TakesLineDirectionForProcessing as true.
            if (direction == -1e+32)
                direction = lineDir;

            // Declination is passed through without the empty-value check used for amplitude and
            // direction.
            fft.RedPol(inclination, this.declinationControl.dGetValue(), amplitude, direction);
        }
    }
}
