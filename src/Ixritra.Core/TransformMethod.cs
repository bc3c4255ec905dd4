namespace Ixritra.Core
{
    /// <summary>
    /// Colour transform of an image transform (the engine's ITR_ZONE numbers).
    /// </summary>
    public enum TransformMethod
    {
        Linear = 1,
        Normal = 2,
        EqualArea = 3,
        LogLinear = 5
    }
}
