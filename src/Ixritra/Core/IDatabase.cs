using System;
using System.Collections.Generic;
using Ixritra.Data;

namespace Ixritra.Core
{
    /// <summary>
    /// New content for Database class.
    /// </summary>
    public interface IDatabase : IDisposable
    {
        /// <summary>
        /// file name of the database.
        /// </summary>
        string FileName { get;}

        /// <summary>
        /// Number of lines in the database.
        /// </summary>
        int LineCount { get;}

        /// <summary>
        /// Number of channels in the database.
        /// </summary>
        int ChannelCount { get;}

        /// <summary>
        /// Return the coordinate system for the database.
        /// </summary>
        ICoordinateSystem GetCoordinateSystem();

        /// <summary>
        /// Return the coordinate system for the database using the selected X and Y channels.
        /// </summary>
        ICoordinateSystem GetCoordinateSystem(string xChannel, string yChannel);

        /// <summary>
        /// Assign the active coordinate system to the database.
        /// </summary>
        void SetCoordinateSystem(ICoordinateSystem coordinateSystem);

        //--------------
        // Channels
        //-------------

        /// <summary>
        /// Create a virtual channel on disk which other processs will then fill with data.
        /// </summary>
        /// <param name="name">Name of channel to create. Must be unique in the list of channels.</param>
        /// <param name="dataType">Type of data the user will write.</param>
        /// <returns>IChannel for the new channel.</returns>
        IChannel CreateChannel(string name, DataType dataType);

        /// <summary>
        /// Create an array of channels on disk which other processes will then fill with data.
        /// </summary>
        /// <param name="channelList">Names of channels to create, and their data types. Names must not already exist.</param>
        /// <returns>IChannelList containing the new channels, in the same order as the input.</returns>
        IChannelList CreateChannels(IList<KeyValuePair<string,DataType>> channelList);

        /// <summary>
        /// Create an array of channels on disk which other processes will then fill with data.
        /// </summary>
        /// <param name="channelList">Channels to create, must not already exist.</param>
        /// <returns>IChannelList containing the new channels, in the same order as the input.</returns>
        IChannelList CreateChannels(IChannelList channelList);

        /// <summary>
        /// Gets a new channel list of all the list of channels provided
        /// </summary>
        /// <param name="channelList">channel list</param>
        /// <returns>channel list</returns>
        IChannelList GetChannels(IEnumerable<IChannel> channelList);

        /// <summary>
        /// Create a virtual line on disk.
        /// </summary>
        /// <param name="name">Name of new line. Must be unique within database.</param>
        /// <param name="category">Type of line.</param>
        /// <returns>ILine object for the new line.</returns>
        ILine CreateLine(string name, LineCategory category);

        /// <summary>
        /// Get a channel handle for the given channel name, or null if not found.
        /// </summary>
        /// <param name="channelName">Name of channel.</param>
        /// <returns>IChannel object, or null.</returns>
        IChannel GetChannel(string channelName);

        /// <summary>
        /// Get a line handle for the given line name, or null if not found.
        /// </summary>
        /// <param name="lineName">Name of line.</param>
        /// <returns>ILine object, or null.</returns>
        ILine GetLine(string lineName);

        /// <summary>
        /// Call this function to determine if a channel with the given name exists.
        /// </summary>
        /// <param name="channelName">Name of channel.</param>
        /// <returns>True, if a channel with this name exists in the database.</returns>
        bool DoesChannelExist(string channelName);

        /// <summary>
        /// Call this function to determine if a line with the given name exists
        /// </summary>
        /// <param name="lineName">Name of line.</param>
        /// <returns>True, if a line with this name exists in the database.</returns>
        bool DoesLineExist(string lineName);

        /// <summary>
        /// Get the X local reference channel for this database.
        /// </summary>
        /// <returns>IChannel for the local X reference.</returns>
        IChannel GetXChannel();

        /// <summary>
        /// Get the Y local reference channel for this database.
        /// </summary>
        /// <returns>IChannel for the local Y reference.</returns>
        IChannel GetYChannel();

        /// <summary>
        /// Get the Z local reference channel for this database.
        /// </summary>
        /// <returns>IChannel for the local Z reference.</returns>
        IChannel GetZChannel();

        /// <summary>
        /// Assign the X local reference channel for the database.
        /// </summary>
        /// <param name="xChannel">Channel to assign as the X reference locator.</param>
        void SetXChannel(IChannel xChannel);

        /// <summary>
        /// Assign the Y local reference channel for the database.
        /// </summary>
        /// <param name="yChannel">Channel to assign as the Y reference locator.</param>
        void SetYChannel(IChannel yChannel);

        /// <summary>
        /// Assign the Z local reference channel for the database.
        /// </summary>
        /// <param name="zChannel">Channel to assign as the Z reference locator.</param>
        void SetZChannel(IChannel zChannel);

        /// <summary>
        /// Gets the X local reference channel name for the database.
        /// </summary>
        /// <returns>The active X reference channel name.</returns>
        string GetXChannelName();

        /// <summary>
        /// Gets the Y local reference channel name for the database.
        /// </summary>
        /// <returns>The active Y reference channel name.</returns>
        string GetYChannelName();

        /// <summary>
        /// Gets the Z local reference channel name for the database.
        /// </summary>
        /// <returns>The active Z reference channel name.</returns>
        string GetZChannelName();

        /// <summary>
        /// Assign the X local reference channel for the database.
        /// </summary>
        /// <param name="name">Channel name to assign as the X reference locator.</param>
        void SetXChannelName(string name);

        /// <summary>
        /// Assign the Y local reference channel for the database.
        /// </summary>
        /// <param name="name">Channel name to assign as the Y reference locator.</param>
        void SetYChannelName(string name);

        /// <summary>
        /// Assign the Z local reference channel name for the database.
        /// </summary>
        /// <param name="name">Channel name to assign as the Z reference locator.</param>
        void SetZChannelName(string name);

        /// <summary>
        /// Delete a channel with the given name
        /// </summary>
        /// <param name="name">Name of channel to delete.</param>
        void DeleteChannel(string name);

        /// <summary>
        /// Delete channels by the given list, but first check that they exist. Invalid names are ignored.
        /// </summary>
        void DeleteChannelsIfPresent(IEnumerable<string> channels);

        //-------------
        // Lines
        //-------------

        /// <summary>
        /// Get a line list handle of the all lines in current database.
        /// </summary>
        ILineList GetLines();

        /// <summary>
        /// Get a line list of the all selected lines in current database.
        /// </summary>
        ILineList GetSelectedLines();

        /// <summary>
        /// Get a channel list of all the channels in the provided database
        /// </summary>
        /// <returns>channel list</returns>
        IChannelList GetChannels();

        /// <summary>
        /// Get an array of all names of lines in current database.
        /// </summary>
        /// <returns>Array of names, null if no lines in database.</returns>
        string[] GetLineNames();

        /// <summary>
        /// Get an array of all names of selected lines in current database.
        /// </summary>
        /// <returns>Array of names, null if no selected lines in database.</returns>
        string[] GetSelectedLineNames();

        /// <summary>
        /// Get an array of all the channel names in the database.
        /// </summary>
        string[] GetChannelNames();

        /// <summary>
        /// Gets the length of all channels in the database.
        /// </summary>
        /// <returns>Data length, need to get a new one every time data gets modified.</returns>
        int GetDataLength();

        /// <summary>
        /// Gets the length of all the given channels in the database.
        /// </summary>
        /// <param name="line">line</param>
        /// <param name="channel">channel</param>
        /// <returns>channel data length</returns>
        int GetDataLength(ILine line, IChannel channel);

        //---------
        // Read
        //---------

        void ReadData(ILine line, IChannel channel, IVector vector, out double fidStart, out double fidIncrement);

        /// <summary>
        /// Returns a new vector that the caller must dispose. The fid start and increment describe
        /// the sampling of the data that was read.
        /// </summary>
        IVector ReadData(ILine line, IChannel channel, out double fidStart, out double fidIncrement);

        /// <summary>
        /// Read the data as a particular data type.
        /// </summary>
        IVector ReadDataAs(ILine line, IChannel channel, DataType type, out double fidStart, out double fidIncrement);

        /// <summary>
        /// Reads every line for the given channels and hands each resulting vector to the delegate.
        /// </summary>
        void ReadData(IList<IChannel> channels, Database.ReadDataVector method);

        /// <summary>
        /// Read the data of the selected lines for the given list of channels.
        /// </summary>
        /// <param name="channels">preset list of channels in the database</param>
        /// <param name="method">data handling delegate</param>
        void ReadSelectedData(IList<IChannel> channels, Database.ReadDataVector method);

        /// <summary>
        /// Read the data of the list of channels in the provided line.
        /// </summary>
        /// <param name="line">preset line</param>
        /// <param name="channels">preset list of channels in the database</param>
        /// <param name="method">data handling delegate</param>
        void ReadData(ILine line, IList<IChannel> channels, Database.ReadDataVector method);

        /// <summary>
        /// Read the data contained in all the given lines for the given list of channels.
        /// </summary>
        /// <param name="lines">preset list of lines in the database</param>
        /// <param name="channels">preset list of channels in the database</param>
        /// <param name="method">data handling delegate</param>
        void ReadData(ILineList lines, IList<IChannel> channels, Database.ReadDataVector method);

        //---------
        // Write
        //---------

        void WriteData(ILine line, IChannel channel, IVector vector, double fidStart, double fidIncrement);

        /// <summary>
        /// The vectors are paired by position with the channels, so both lists must have the same
        /// order and length.
        /// </summary>
        void WriteData(ILine lines, IList<IChannel> channels, IList<IVector> vectors, double fidStart, double fidIncrement);

        //--------
        // Invoke
        //--------

        /// <summary>
        /// Creates a grid of the specified channel with the given control file, and the database stats.
        /// </summary>
        /// <param name="nameOfChannelToGrid">name of the channel to grid, must exist</param>
        /// <param name="controlFileContents">preformatted control file or parameters</param>
        /// <param name="outputGridFilename">name of the grid file to output</param>
        void RunRangrid(string nameOfChannelToGrid, string controlFileContents, string outputGridFilename);
        
        /// <summary>
        /// Applies the expression to the data of each line in the given list.
        /// </summary>
        void Math(ILineList lines, string expression);

        /// <summary>
        /// Still in use. The obsolete attribute only warns callers and does not fail compilation.
        /// </summary>
        [Obsolete("This will be either removed or go into a Utility.", false)]
        int GetCRC();
    }
}
