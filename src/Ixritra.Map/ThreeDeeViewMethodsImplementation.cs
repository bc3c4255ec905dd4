using Ixritra.Engine.Map.SWIG;
using Ixritra.MapMocking;

namespace Ixritra.Map
{
    internal class ThreeDeeViewMethodsImplementation : IThreeDeeViewMethods
    {
        /// <summary>
        /// The wrapper does not validate the handle, so a null handle fails later on first use.
        /// </summary>
        public IThreeDeeView Wrap(I3DView handle) => new ThreeDeeViewImplementation(handle);
    }
}
