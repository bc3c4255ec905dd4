/*
 * Factory interface for geostrings: create, open read-write or read-only by path, or create or
 * open from an fGDB.
 */
using Ixritra.Core;

namespace Ixritra.CoreMocking
{
    /// <summary>
    /// Geostring factory seam.
    /// </summary>
    public interface IGeoStringMethods
    {
        IGeoString CreateNew(string path);
        IGeoString OpenReadWrite(string path);
        IGeoString OpenRead(string path);
        IGeoString ArcCreateNew(string fGDB);
        IGeoString ArcOpen(string fGDB);
    }
}
