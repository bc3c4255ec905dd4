/*
 * Default IImageTransformMethods. It passes the check to
 * ImageTransformImplementation.IsValidTransformFile, which queries the native library under a
 * temporary AP.
 */
using Ixritra.CoreMocking;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    internal class ImageTransformMethodsImplementation : NonGuiTranslateClass, IImageTransformMethods
    {
        public bool IsValidTransformFile(string fileName)
        {
            return ImageTransformImplementation.IsValidTransformFile(fileName);
        }
    }
}
