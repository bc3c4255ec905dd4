namespace Ixritra.GX
{
    /// <summary>Interpolation modes of CVVU.Interp (VVU_INTERP_* in 007's IntConstants).</summary>
    public enum Modes
    {
        NEAREST = 1,
        LINEAR = 2,
        CUBIC = 3,
        AKIMA = 4,
        PREDICT = 5
    }
}
