/*
 * Returned by GetMapProperties; a resolution list kept in ascending order of its double keys.
 */
namespace Ixritra.PELNELIA.GX.Classes
{
    using System.Collections.Generic;

    public struct MapProperties
    {
        public SortedList<double, int> ResolutionList;
    }
}
