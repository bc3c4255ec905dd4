using System;

namespace Ixritra.Core
{
    /// <summary>
    /// The sequence IDs of something always increasing.
    /// </summary>
    public interface ISequenceProgress : IProgress, IDisposable
    {
        /// <summary>
        /// The progress as a sequential number.
        /// </summary>
        int Sequence { get; set; }
    }
}
