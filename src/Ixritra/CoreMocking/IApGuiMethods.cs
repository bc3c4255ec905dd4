/*
 * Declares one factory that builds an IApGui from an IOBJ_GP handle.
 */
using Ixritra.Core;
using Ixritra.SWIG.Geolib;

namespace Ixritra.CoreMocking
{
    public interface IApGuiMethods
    {
        IApGui Create(Ixritra.SWIG.Geolib.IOBJ_GP handle);
    }
}
