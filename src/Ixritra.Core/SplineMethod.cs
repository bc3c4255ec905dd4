namespace Ixritra.Core
{
    /// <summary>
    /// Spline kind passed to the engine as its short code (VVU_SPL numbers).
    /// </summary>
    public enum SplineMethod
    {
        Linear = 0,
        Cubic = 1,
        Akima = 2,
        Nearest = 3
    }
}
