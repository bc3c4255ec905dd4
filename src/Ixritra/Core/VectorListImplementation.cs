/*
 * A list of vectors whose Dispose call disposes each contained vector in list order.
 */
using System.Collections.Generic;

namespace Ixritra.Core
{
    /// <summary>
    /// IVectorList implementation
    /// </summary>
    internal class VectorListImplementation : List<IVector>, IVectorList
    {
        /// <summary>
        /// Destructor
        /// </summary>
        public void Dispose()
        {
            // The list is not cleared here, so its entries are still present after they are
            // disposed.
            foreach (IVector vector in this)
            {
                vector.Dispose();
            }
        }
    }
}
