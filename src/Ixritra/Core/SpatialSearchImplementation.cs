/*
 * Wraps a native spatial search together with the index size it was created with. Search makes a
 * rank list of that size, fills it from the native search for a bounding box in the given
 * projection, and returns it to the caller. Dispose destroys the native search.
 */
using System;
using Ixritra.SWIG.Dapserver;

namespace Ixritra.Core
{
    internal class SpatialSearchImplementation : NonGuiTranslateClass, ISpatialSearch
    {
        public Ixritra.SWIG.Dapserver.ISpatialSearch SpatialSearch
        {
            get;
            internal set;
        }

        public int IndexSize
        {
            get;
            internal set;
        }

        /// <summary>
        /// Null is rejected, since Search and Dispose call into SpatialSearch without checking it.
        /// </summary>
        internal SpatialSearchImplementation(int size, Ixritra.SWIG.Dapserver.ISpatialSearch spatialSearch)
        {
            if (spatialSearch == null)
            {
                throw new ArgumentNullException("spatialSearch", "SpatialSearch cannot be null.");
            }
            IndexSize = size;
            this.SpatialSearch = spatialSearch;
        }


        public void Dispose()
        {
            SpatialSearch.Destroy();
            SpatialSearch.Dispose();
        }

        public IRankList Search(ICoordinateSystem projection, Area boundingBox)
        {
            // The rank list gets IndexSize entries, so its size matches the index being searched.
            IRankList rankList = RankList.Create(IndexSize);
            SpatialSearch.sSearch(rankList.RankList, projection.IPJ, SWIGConvert.Convert(boundingBox));
            return rankList;
        }
    }
}
