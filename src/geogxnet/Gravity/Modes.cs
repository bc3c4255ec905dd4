namespace Ixritra.GX
{
    /// <summary>Interpolation modes of CVVU.Interp (the GX API's VVU_INTERP_* constants).</summary>
    public enum Modes
    {
        NEAREST = 1,
        LINEAR = 2,
        CUBIC = 3,
        AKIMA = 4,
        PREDICT = 5
    }
}
