/*
 * Default factory for spatial searches. It asserts that the size is positive, creates the native
 * search from all four arguments, and throws UnmanagedException on a null result. It then wraps
 * the search, keeping the size as its index size.
 */
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    using Ixritra.SWIG.Dapserver;

    internal class SpatialSearchMethodsImplementation : NonGuiTranslateClass, ISpatialSearchMethods
    {
        public ISpatialSearch Create(string datasource, string database, int[] array, int size)
        {
            Assert.ThatNumberIsGreaterThanZero(size);

            Ixritra.SWIG.Dapserver.ISpatialSearch spatialSearch = Ixritra.SWIG.Dapserver.ISpatialSearch.ipCreate(datasource, database, array, size);
            if (spatialSearch == null)
                throw new UnmanagedException(_n("ISpatialSearch.ipCreate"));
            return new SpatialSearchImplementation(size, spatialSearch);
        }
    }
}
