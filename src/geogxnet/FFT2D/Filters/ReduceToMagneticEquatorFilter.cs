using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.FFT2D.Filters
{
    /// <summary>
    /// Reduction to the magnetic equator (filter code REDE): the settings of the reduction to the
    /// pole (the field's inclination and declination, the amplitude correction inclination), the
    /// filter named in the control file by its own code.
    /// </summary>
    [Translation("core", "GX/FFT")]
    public class ReduceToMagneticEquatorFilter : ReduceToMagneticPoleFilter2D
    {
        public ReduceToMagneticEquatorFilter(FFT2DControlFile parent)
            : base(parent)
        {
        }

        public override string FilterCode
        {
            get { return TranslateUserControl._n("REDE"); }
        }

        public override string FilterName
        {
            get { return _("Reduce to the magnetic equator"); }
        }
    }
}
