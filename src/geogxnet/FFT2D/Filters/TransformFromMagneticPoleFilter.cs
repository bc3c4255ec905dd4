using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.FFT2D.Filters
{
    /// <summary>
    /// Transformation from the magnetic pole back to a field of the given inclination and
    /// declination (filter code TRFP): the settings of the reduction to the pole, the filter named
    /// in the control file by its own code.
    /// </summary>
    [Translation("core", "GX/FFT")]
    public class TransformFromMagneticPoleFilter : ReduceToMagneticPoleFilter2D
    {
        public TransformFromMagneticPoleFilter(FFT2DControlFile parent)
            : base(parent)
        {
        }

        public override string FilterCode
        {
            get { return TranslateUserControl._n("TRFP"); }
        }

        public override string FilterName
        {
            get { return _("Transform from the magnetic pole"); }
        }
    }
}
