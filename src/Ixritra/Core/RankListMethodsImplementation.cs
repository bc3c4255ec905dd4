/*
 * Creates rank lists. The size is asserted to be positive, a native IRankList is created with it,
 * and a null result throws UnmanagedException before wrapping.
 */
using Ixritra.SWIG.Geolib;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    internal class RankListMethodsImplementation : NonGuiTranslateClass, IRankListMethods
    {
        public IRankList Create(int size)
        {
            Assert.ThatNumberIsGreaterThanZero(size);

            Ixritra.SWIG.Geolib.IRankList rankList = Ixritra.SWIG.Geolib.IRankList.ipCreate(size);
            if (rankList == null)
                throw new UnmanagedException(_n("IRANKLIST.ipCreate"));
            return new RankListImplementation(size, rankList);
        }
    }
}
