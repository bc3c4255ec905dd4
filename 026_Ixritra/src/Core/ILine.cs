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

    /// <summary>
    /// Common classification for the different types of lines.
    /// </summary>
    /// <remarks>Values are not in strictly numerical order, be careful.</remarks>
    public enum LineCategory
    {
        /// <summary>
        /// Data line.
        /// </summary>
        Data = 0,

        /// <summary>
        /// X Reference line.
        /// </summary>
        XTie = 1,

        /// <summary>
        /// Y Reference line.
        /// </summary>
        YTie = 2,

        /// <summary>
        /// Arbitrary center line.
        /// </summary>
        Center = 4,

        /// <summary>
        /// Base Tie line.
        /// </summary>
        Base = 16,

        /// <summary>
        /// Tie Line (for TDEM processing).
        /// </summary>
        Tie = 32,

        /// <summary>
        /// Misclosure Loop line type (for TDEM processing).
        /// </summary>
        Mclp = 8,

        /// <summary>
        /// Body List Line (for TEM, TDEM) (unused for SiteLimits)
        /// </summary>
        Bodl = 256,

        /// <summary>
        /// Tektite (for TEM, TDEM) (unused for SiteLimits)
        /// </summary>
        Tekt = 512,

        /// <summary>
        /// Base station line (for TEM, TDEM)
        /// </summary>
        Boas = 64,
    }
}
