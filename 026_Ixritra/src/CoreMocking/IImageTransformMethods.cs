using Ixritra.Core;
using Ixritra.SWIG.Geolib;

namespace Ixritra.CoreMocking
{
    /// <summary>
    /// Checks whether the file is an image transform file.
    /// </summary>
    public interface IImageTransformMethods
    {
        bool IsValidTransformFile(string fileName);
    }
}
