using System;

namespace Ixritra.Core
{
    /// <summary>
    /// Defines a channel (column) of a database.
    /// </summary>
    /// <remarks>
    /// IChannels are the individual columns of a database. They can be though of as being analogous to columns in a spreadsheet.
    /// They cannot exist on their own, they exist as one and only one column in a database.
    /// The database maintains interal instances of channels when they are obtained from the database, and if the underlying data in the database changes the
    /// changes are reflected in the IChannel object.
    /// Channels obtained from a database can change global settings on the database, specifically when a IChannel's decimals are changed; all columns have their 
    /// decimals value synced. It was an existing design decision that all columns have the same decimal value associated with it.
    /// </remarks>
    public interface IChannel : IDisposable
    {
        /// <summary>
        /// Gets the name of the channel.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the type of the channel.
        /// </summary>
        Data.DataType Type { get; }

        /// <summary>
        /// Gets the variable size of the channel in bytes.
        /// </summary>
        int VariableSize { get; }

        /// <summary>
        /// Calculates the minimum and maximum value from the database for the given channel for all visible points in the database, disregarding dummies.
        /// </summary>
        /// <returns>Statistics about the min, max, and standard deviation of the channel.</returns>
        IStatistics ComputeStatistics();

        /// <summary>
        /// Sets the decimals for this channel.
        /// </summary>
        /// <param name="decimals">The new decimals for the column.</param>
        /// <remarks>
        /// This method changes the decimals for all channels in the database.
        /// Specifically, all IChannel objects from GetChannels() called on the database will have their decimals change.
        /// Channels coming from separate instances of IDatabase to the same file will not have their decimals changed.
        /// </remarks>
        void SetDecimals(int decimals);

        /// <summary>
        /// Gets or sets the units of this channel. These units get saved in the database until overwritten, and cannot be a property of the channel.
        /// </summary>
        string Units { get; set; }

        /// <summary>
        /// Gets the creation date of the channel.
        /// </summary>
        DateTime CreationDate { get; }
    }
}
