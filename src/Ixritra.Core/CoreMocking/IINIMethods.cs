using Ixritra.Core;

namespace Ixritra.CoreMocking
{
    /// <summary>
    /// INI factory seam.
    /// </summary>
    public interface IINIMethods
    {
        IINI Create();
        IINI Create(Ixritra.Engine.Core.SWIG.IOBJ_GP gp);
    }
}
