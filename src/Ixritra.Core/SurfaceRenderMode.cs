namespace Ixritra.Core
{
    /// <summary>
    /// How a surface item is drawn (the engine's 0 smooth, 1 fill, 2 edges).
    /// </summary>
    public enum SurfaceRenderMode
    {
        Smooth = 0,
        Fill = 1,
        Edges = 2
    }
}
