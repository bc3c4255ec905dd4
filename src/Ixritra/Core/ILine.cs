using System;

namespace Ixritra.Core
{
    /// <summary>
    /// Base interface to a Ixritra line.
    /// </summary>
    public interface ILine : IDisposable
    {
        /// <summary>
        /// Name of the line.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Category of the line.
        /// </summary>
        LineCategory Category { get; }

        /// <summary>
        /// Creation date of the line.
        /// </summary>
        DateTime CreationDate { get; }

        /// <summary>
        /// Recorded date of the line.
        /// </summary>
        DateTime LineDate { get; }

        /// <summary>
        /// Recorded flight number of the line.
        /// </summary>
        int FlightNumber { get; }
    }
}
