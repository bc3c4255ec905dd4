/*
 * Managed wrapper around a native IRankList with a fixed Size, passing item reads, writes,
 * clearing and counting straight through. Combine swaps the wrapped list for a new native list
 * built from this one and another of equal Size, and releases the old list first.
 */
using System;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    internal class RankListImplementation : NonGuiTranslateClass, IRankList
    {
        public Ixritra.SWIG.Geolib.IRankList RankList
        {
            get;
            internal set;
        }

        /// <summary>
        /// Set only at construction; Combine compares it with the other list's Size and uses it for
        /// the new list.
        /// </summary>
        public int Size
        {
            get;
            internal set;
        }

        /// <summary>
        /// Counted by the native list on each read, not cached.
        /// </summary>
        public int Count
        {
            get { return this.RankList.Count(); }
        }

        internal RankListImplementation(int size, Ixritra.SWIG.Geolib.IRankList rankList)
        {
            // Null is rejected up front, since every member calls into RankList without checking
            // it.
            if (rankList == null)
            {
                throw new ArgumentNullException("rankList", "RankList cannot be null.");
            }

            Size = size;
            this.RankList = rankList;
        }

        public void Dispose()
        {
            RankList.Destroy();
            RankList.Dispose();
        }

        public void Clear()
        {
            RankList.Clear();
        }

        public void SetItemValue(int index, float value)
        {
            RankList.SetItemValue(index, value);
        }

        public float GetItemValue(int index)
        {
            return RankList.GetItemValue(index);
        }

        public void Combine(IRankList rankListToCombine)
        {
            // Sizes must match exactly; a mismatch throws before any native list is created.
            if (rankListToCombine.Size != Size)
            {
                throw new ArgumentException();
            }

            Ixritra.SWIG.Geolib.IRankList temp = Ixritra.SWIG.Geolib.IRankList.ipCreate(Size);
            temp.Combine(RankList, rankListToCombine.RankList, 1.0f, 1.0f);
            // This destroys only the old native list. The wrapper stays usable because RankList is
            // reassigned to temp on the next line.
            Dispose();
            RankList = temp;
        }
    }
}
