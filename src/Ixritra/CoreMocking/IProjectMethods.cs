/*
 * Declares one factory that wraps an IOBJ_GP handle as an IProject.
 */
using Ixritra.Core;
using Ixritra.SWIG.Geolib;

namespace Ixritra.CoreMocking
{
    public interface IProjectMethods
    {
        IProject Create(IOBJ_GP gp);
    }
}
