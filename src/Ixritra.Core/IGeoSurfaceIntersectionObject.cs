namespace Ixritra.Core
{
    /// <summary>
    /// An intersection engine made by <see cref="IGeoSurface.CreateIntersectionObject"/>.
    /// </summary>
    public interface IGeoSurfaceIntersectionObject : System.IDisposable
    {
    }
}
