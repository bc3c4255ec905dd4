namespace Ixritra.Engine.Map.SWIG
{

/**
 *
 * @brief Image dither type.
 *
 */
public enum DITHER_TYPE {
    /// <summary>
    /// Explicit values fix the integers passed across the native boundary.
    /// </summary>
    DITHER_CLUSTEREDDITHERING = 0,
    DITHER_FLOYDSTEINDITHERING = 1,
    DITHER_NODITHERING = 2
}
}
