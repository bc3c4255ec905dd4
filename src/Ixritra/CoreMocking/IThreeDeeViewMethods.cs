/*
 * Declares one method that wraps an I3DView handle as an IThreeDeeView.
 */
using Ixritra.Core;
using Ixritra.SWIG.Geolib;

namespace Ixritra.CoreMocking
{
    public interface IThreeDeeViewMethods
    {
        IThreeDeeView Wrap(I3DView handle);
    }
}
