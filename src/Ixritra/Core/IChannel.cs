using System;
using Ixritra.Data;

namespace Ixritra.Core
{
    /// <summary>
    /// Base interface to a Ixritra channel.
    /// </summary>
    public interface IChannel : IDisposable
    {
        /// <summary>
        /// Name of the channel.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Data type of the channel.
        /// </summary>
        DataType Type { get; }

        /// <summary>
        /// Variable size of the channel.
        /// </summary>
        int VariableSize { get; }

        /// <summary>
        /// Creation date of the channel.
        /// </summary>
        DateTime CreationDate { get; }

        /// <summary>
        /// Computes the statistics of the channel.
        /// </summary>
        IStatistics ComputeStatistics();

        /// <summary>
        /// Sets the number of decimals of the channel.
        /// </summary>
        /// <param name="decimals">Number of decimals.</param>
        void SetDecimals(int decimals);
    }
}
