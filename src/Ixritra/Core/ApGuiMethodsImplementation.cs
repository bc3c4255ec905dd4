/*
 * Default factory behind ApGui.Create, which builds a new ApGuiImplementation for each handle.
 */
using Ixritra.SWIG.Geolib;
using Ixritra.SWIG.Geoguilib;

namespace Ixritra.Core
{
    using Ixritra.CoreMocking;
    
    internal class ApGuiMethodsImplementation : IApGuiMethods
    {
        public IApGui Create(IOBJ_GP handle)
        {
            return new ApGuiImplementation(handle);
        }
    }
}
