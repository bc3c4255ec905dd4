using System;

namespace Ixritra.Core
{
    /// <summary>
    /// Interface for a list of ranking and the methods
    /// </summary>
    public interface IRankList : IDisposable
    {
        /// <summary>
        /// Size (number of items) that rank list can hold.
        /// </summary>
        int Size { get; }

        /// <summary>
        /// Number of items currently stored in the rank list.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Gets the access to rank list for SWIG wrapped Ixritra function.
        /// </summary>
        SWIG.Geolib.IRankList RankList { get; }

        /// <summary>
        /// Clears the rank list.
        /// </summary>
        void Clear();

        /// <summary>
        /// Sets the value of the item (int index) to the value.
        /// </summary>
        /// <param name="index">index</param>
        /// <param name="value">value</param>
        void SetItemValue(int index, float value);

        /// <summary>
        /// Gets the value of the particular item (index).
        /// </summary>
        /// <param name="index">index</param>
        float GetItemValue(int index);

        /// <summary>
        /// Combines two rank lists.
        /// </summary>
        /// <param name="rankList">Rank list</param>
        void Combine(IRankList rankList);
    }
}
