namespace Ixritra.Core
{
    /// <summary>
    /// Dummy interpolation passed to the engine as its short code (VVU_INTERP numbers).
    /// </summary>
    public enum InterpolationMethod
    {
        Nearest = 1,
        Linear = 2,
        Cubic = 3,
        Akima = 4,
        Predict = 5
    }
}
