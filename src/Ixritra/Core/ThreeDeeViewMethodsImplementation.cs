/*
 * Default implementation behind ThreeDeeView.Wrap, putting each native 3D view handle in a new
 * wrapper.
 */
using Ixritra.CoreMocking;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    internal class ThreeDeeViewMethodsImplementation : IThreeDeeViewMethods
    {
        public IThreeDeeView Wrap(I3DView handle)
        {
            return new ThreeDeeViewImplementation(handle);
        }
    }
}
