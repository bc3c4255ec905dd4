/*
 * Creates a geosurface at a path, or opens one there read-write or read-only, behind an interface.
 */
using Ixritra.Core;

namespace Ixritra.CoreMocking
{
    /// <summary>
    /// Geosurface factory seam.
    /// </summary>
    public interface IGeoSurfaceMethods
    {
        IGeoSurface CreateNew(string path);
        IGeoSurface OpenReadWrite(string path);
        IGeoSurface OpenRead(string path);
    }
}
