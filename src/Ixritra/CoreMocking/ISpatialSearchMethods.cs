/*
 * Declares one factory that builds an ISpatialSearch from two names, an int array and a size.
 */
using Ixritra.Core;

namespace Ixritra.CoreMocking
{
    public interface ISpatialSearchMethods
    {
        ISpatialSearch Create(string datasource, string database, int[] array, int size);
    }
}
