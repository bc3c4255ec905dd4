/*
 * Holds a list of vectors; disposing the list disposes every vector in it, but leaves them in the
 * list.
 */
using System.Collections.Generic;

namespace Ixritra.Core
{
    internal class VectorListImplementation : List<IVector>, IVectorList
    {
        public void Dispose()
        {
            foreach (IVector vv in this)
                vv.Dispose();
        }
    }
}
