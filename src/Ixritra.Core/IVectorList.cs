using System.Collections.Generic;

namespace Ixritra.Core
{
    /// <summary>
    /// A list of vectors; disposing it disposes the vectors.
    /// </summary>
    public interface IVectorList : System.IDisposable, IList<IVector>
    {
    }
}
