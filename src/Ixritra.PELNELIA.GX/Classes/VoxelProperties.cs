/*
 * Returned by GetVoxelProperties; a resolution list plus one list per axis, each a SortedList
 * ordered by its double keys.
 */
namespace Ixritra.PELNELIA.GX.Classes
{
    using System.Collections.Generic;

    public struct VoxelProperties
    {
        public SortedList<double, int> ResolutionList;
        public SortedList<double, int> X;
        public SortedList<double, int> Y;
        public SortedList<double, int> Z;
    }
}
