/*
 * Declares image transform operations: validating a file, creating an empty transform, opening one
 * read-only, and zoning from grids.
 */
using Ixritra.Core;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.CoreMocking
{
    public interface IImageTransformMethods
    {
        bool IsValidTransformFile(string fileName);

        IImageTransform Create();
        IImageTransform GridZone(string colourTable, TransformMethod method, double contour, params string[] gridFileNames);
        IImageTransform OpenReadOnly(string fileName);
    }
}
