using System;
using System.Collections.Generic;
using static Ixritra.Core.Database;

namespace Ixritra.Core
{
    /// <summary>
    /// Defines a geophysical database.
    /// </summary>
    /// <remarks>
    /// Geophysical databases are base upon GDB technology. GDB is a column based data store optimized for line based data reads.
    /// Methods that take in <see cref="ILine"/>, <see cref="IChannel"/>, <see cref="ILineList"/>, <see cref="IChannelList"/> arguments can only operate on lines/channels
    /// established in the database. (i.e. calling GetLine/GetChannel on a given database)
    /// </remarks>
    public interface IDatabase : IDisposable
    {
        /// <summary>
        /// Gets the name of the database.
        /// </summary>
        string FileName { get; }

        /// <summary>
        /// Gets the number of lines in the database.
        /// </summary>
        int LineCount { get; }

        /// <summary>
        /// Gets the number of channels in the database.
        /// </summary>
        int ChannelCount { get; }

        #region GetCoordinateSystem
        /// <summary>
        /// Gets the Coordinate System for the database. 
        /// </summary>
        /// <returns>The coordinate system of the database.</returns>
        /// <remarks>
        /// Makes an assumption that the database only has 1 XYZ channel. If it has multiple, it chooses a random one to return the coordinate system from.
        /// </remarks>
        ICoordinateSystem GetCoordinateSystem();

        /// <summary>
        /// Gets the Coordinate System for the database for the given X and Y channels.
        /// </summary>
        /// <param name="xChannel">The X channel to pull the coordinate system from.</param>
        /// <param name="yChannel">The Y channel to pull the coordinate system from.</param>
        /// <returns>The coordinate system of the database.</returns>
        /// <exception cref="System.ArgumentException">Thrown if the passed in X and Y channels are not in the database, or if the name of the channels is not set</exception>
		ICoordinateSystem GetCoordinateSystem(string xChannel, string yChannel);
        #endregion

        /// <summary>
        /// Sets the Coordinate System for the database.
        /// </summary>
        /// <param name="coordinateSystem">The new coordinate system</param>
        void SetCoordinateSystem(ICoordinateSystem coordinateSystem);


        #region CreateChannel
        /// <summary>
        /// Creates a given channel in the database.
        /// Function throws an exception if the channel already exists.
        /// </summary>
        /// <param name="name">The name of the channel to create.</param>
        /// <param name="dataType">The type of data that the channel holds.</param>
        /// <returns>A reference to the new channel in the database, returns null if the method failed.</returns>
        IChannel CreateChannel(string name, Data.DataType dataType);

        /// <summary>
        /// Creates a given channels in the database. Takes in a channelList consisting of a 
        /// </summary>
        /// <param name="channelList">A list of KeyValues consisting of the Name and the type of channel to create in the database.</param>
        /// <returns>The list of channels successfully created. If one of the channels fails to create, an exception is thrown.</returns>
        IChannelList CreateChannels(IList<KeyValuePair<string, Data.DataType>> channelList);

        /// <summary>
        /// Creates a given channels in the database. Takes in a channelList consisting of a 
        /// </summary>
        /// <param name="channelList">A list of channels to build known channels from.</param>
        /// <returns>The list of channels successfully created. If one of the channels fails to create, an exception is thrown.</returns>
        IChannelList CreateChannels(IChannelList channelList);

        /// <summary>
        /// Returns the list of channels related to this database that are also in the user supplied list.
        /// </summary>
        /// <param name="channelList">A list of channels to build known channels from.</param>
        /// <returns>The list of channels.</returns>
        IChannelList GetChannels(IEnumerable<IChannel> channelList);
        #endregion

        /// <summary>
        /// Creates a line in the database.
        /// </summary>
        /// <param name="name">The name of the line</param>
        /// <param name="category">The category of the line</param>
        /// <exception cref="System.ArgumentNullException">Thrown if the name is null</exception>
        /// <exception cref="System.ArgumentException">Thrown if the name is empty</exception>
        ILine CreateLine(string name, LineCategory category);

        /// <summary>
        /// Returns a channel from a given channel name.
        /// </summary>
        /// <param name="channelName">Name of the channel</param>
        /// <returns>The channel object, throws if unable to find the channel, returns null if the passed in channel name is null.</returns>
        IChannel GetChannel(string channelName);

        /// <summary>
        /// Gets a line object from the line name.
        /// </summary>
        /// <param name="lineName">Name of the line to return.</param>
        /// <returns>The line object.</returns>
        ILine GetLine(string lineName);

        /// <summary>
        /// Function to check if a given channel exists in the database.
        /// </summary>
        /// <param name="channelName">The name of the channel to check for.</param>
        /// <returns>True if the channel exists, false otherwise.</returns>
        bool DoesChannelExist(string channelName);

        /// <summary>
        /// Function to check if a given line exists in the database
        /// </summary>
        /// <param name="lineName">The name of the line to check for</param>
        /// <returns>True if the line exists, false otherwise</returns>
        bool DoesLineExist(string lineName);

        #region Get/Set XYZ Channels
        /// <summary>
        /// Gets the X channel of the given database.
        /// </summary>
        /// <returns>Returns the X channel.</returns>
        /// <exception cref="Ixritra.Core.MetadataException">Thrown if the X channel could not be found.</exception>
        IChannel GetXChannel();

        /// <summary>
        /// Gets the Y channel of the given database.
        /// </summary>
        /// <returns>Returns the Y Channel.</returns>
        /// <exception cref="Ixritra.Core.MetadataException">Thrown if the Y channel could not be found.</exception>
        IChannel GetYChannel();

        /// <summary>
        /// Gets the Z channel of the given database.
        /// </summary>
        /// <returns>Returns the Z Channel.</returns>
        /// <exception cref="Ixritra.Core.MetadataException">Thrown if the Z channel could not be found.</exception>
        IChannel GetZChannel();

        /// <summary>
        /// Sets the X channel of the given database to the supplied IChannel.
        /// </summary>
        /// <param name="xChannel">The channel to set to the X channel of the database.</param>
        /// <exception cref="System.ArgumentException">Thrown if the name of the X channel is already in use in the database.</exception>
		void SetXChannel(IChannel xChannel);

        /// <summary>
        /// Sets the Y channel of the given database to the supplied IChannel.
        /// </summary>
        /// <param name="yChannel">The channel to set to the Y channel of the database.</param>
        /// <exception cref="System.ArgumentException">Thrown if the name of the Y channel is already in use in the database.</exception>
        void SetYChannel(IChannel yChannel);

        /// <summary>
        /// Sets the Z channel of the given database to the supplied IChannel.
        /// </summary>
        /// <param name="zChannel">The channel to set to the Z channel of the database.</param>
        /// <exception cref="System.ArgumentException">Thrown if the name of the Z channel is already in use in the database.</exception>
        void SetZChannel(IChannel zChannel);

        /// <summary>
        /// Gets the name of the X channel of the given database.
        /// </summary>
        /// <returns>Returns the name of the X channel.</returns>
        /// <exception cref="Ixritra.Core.MetadataException">Thrown if the X channel could not be found.</exception>
        string GetXChannelName();

        /// <summary>
        /// Gets the name of the Y channel of the given database.
        /// </summary>
        /// <returns>Returns the name of the Y Channel.</returns>
        /// <exception cref="Ixritra.Core.MetadataException">Thrown if the Y channel could not be found.</exception>
        string GetYChannelName();

        /// <summary>
        /// Gets the name of the Z channel of the given database.
        /// </summary>
        /// <returns>Returns the name of the Z Channel.</returns>
        /// <exception cref="Ixritra.Core.MetadataException">Thrown if the Z channel could not be found.</exception>
        string GetZChannelName();

        /// <summary>
        /// Sets the X channel name of the given database to the supplied string.
        /// </summary>
        /// <param name="name">The name to set the X channel to.</param>
        void SetXChannelName(string name);

        /// <summary>
        /// Sets the Y channel name of the given database to the supplied string.
        /// </summary>
        /// <param name="name">The name to set the Y channel to.</param>
        void SetYChannelName(string name);

        /// <summary>
        /// Sets the Z channel name of the given database to the supplied string.
        /// </summary>
        /// <param name="name">The name to set the Z channel to.</param>
        void SetZChannelName(string name);
        #endregion

        /// <summary>
        /// Deletes a specified channel from the database.
        /// </summary>
        /// <param name="name">The name of the channel to remove</param>
        /// <exception cref="ArgumentNullException">Thrown if the passed in name is null or empty.</exception>
        /// <exception cref="ArgumentException">Thrown if the supplied channel name does not exist in the database.</exception>
        void DeleteChannel(string name);

        /// <summary>
        /// Deletes a specified set of channels from the database, ignoring those that don't exist.
        /// A more performant version of calling DeleteChannel() multiple times.
        /// </summary>
        /// <param name="channels">The names of the channels to remove from the database.</param>
        void DeleteChannelsIfPresent(IEnumerable<string> channels);

        /// <summary>
        /// Gets a list of lines in the database.
        /// </summary>
        /// <returns>A read only list of lines.</returns>
        ILineList GetLines();

        /// <summary>
        /// Gets a list of selected lines in the database.
        /// </summary>
        /// <returns>A read only list of selected lines in the database.</returns>
        ILineList GetSelectedLines();
        
        /// <summary>
        /// Gets a list of all channels in the database.
        /// </summary>
        /// <returns>A read only list of channels.</returns>
        IChannelList GetChannels();
        
        /// <summary>
        /// Gets an array of line names.
        /// </summary>
        /// <returns>List of line names currently in the database.</returns>
        string[] GetLineNames();
        
        /// <summary>
        /// Gets an array of selected line names.
        /// </summary>
        /// <returns>List of selected line names in the database.</returns>
        string[] GetSelectedLineNames();
        
        /// <summary>
        /// Gets an array of line channel names.
        /// </summary>
        /// <returns>List of line channels names.</returns>
        string[] GetChannelNames();
        
        /// <summary>
        /// Gets the total length of the data in the database.
        /// </summary>
        /// <returns>Total length of data in the database.</returns>
        int GetDataLength();
        
        /// <summary>
        /// Gets the total length of the data in the line/channel passed in.
        /// </summary>
        /// <param name="line">The line to find the total length of.</param>
        /// <param name="channel">The channel to find the total length of.</param>
        /// <returns>Total length of the line/channel pair.</returns>
        int GetDataLength(ILine line, IChannel channel);

        #region ReadDataVector
        /// <summary>
        /// Reads the given channel on the given line into a given vector.
        /// </summary>
        /// <param name="line">The line to read.</param>
        /// <param name="channel">The channel to read.</param>
        /// <param name="vector">The vector to use when populating the data.</param>
        /// <param name="fidStart">The start fid value from the database.</param>
        /// <param name="fidIncrement">The increment of fid of the database.</param>
        /// <remarks>The data type of the vector does not have to be the same as the data type of the channel.</remarks>
        void ReadData(ILine line, IChannel channel, IVector vector, out double fidStart, out double fidIncrement);

        /// <summary>
        /// Read the given channel on the given line.
        /// </summary>
        /// <param name="line">The line to read.</param>
        /// <param name="channel">The channel to read.</param>
        /// <param name="fidStart">The start fid value from the database.</param>
        /// <param name="fidIncrement">The increment of fid of the database.</param>
        /// <returns>The vector with data on it.</returns>
        IVector ReadData(ILine line, IChannel channel, out double fidStart, out double fidIncrement);

        /// <summary>
        /// Read the given channel on the given line into a specific type.
        /// </summary>
        /// <param name="line">The line to read.</param>
        /// <param name="channel">The channel to read.</param>
        /// <param name="type">The type of data to return.</param>
        /// <param name="fidStart">The start fid value from the database.</param>
        /// <param name="fidIncrement">The increment of fid of the database.</param>
        /// <returns>The vector with data on it.</returns>
        IVector ReadDataAs(ILine line, IChannel channel, Data.DataType type, out double fidStart, out double fidIncrement);

        /// <summary>
        /// Reads a list of channels, calling the specified method each time a new line is read.
        /// </summary>
        /// <param name="channels">The list of channels to read from, on each line.</param>
        /// <param name="method">The method to call each time a line is read.</param>
        void ReadData(IList<IChannel> channels, ReadDataVector method);

        /// <summary>
        /// Reads a list of channels for all selected lines, calling the specified method each time a new line is read.
        /// </summary>
        /// <param name="channels">The list of channels to read from, on each line.</param>
        /// <param name="method">The method to call each time a line is read.</param>
        void ReadSelectedData(IList<IChannel> channels, ReadDataVector method);
        /// <summary>
        /// Reads a list of channels, calling the specified method.
        /// </summary>
        /// <param name="line">The line to read.</param>
        /// <param name="channels">The list of channels to read from, on each line.</param>
        /// <param name="method">The method to call each time a line is read.</param>
        /// <remarks>This is a more performant method than just passing in a single line and a list of channels.</remarks>
        void ReadData(ILine line, IList<IChannel> channels, ReadDataVector method);

        /// <summary>
        /// Reads a list of channels for a list of lines, calling the specified method each time a new line is read.
        /// </summary>
        /// <param name="lines">The list of lines to read from, the list of channels on each line.</param>
        /// <param name="channels">The list of channels to read from, the list of line on each channel.</param>
        /// <param name="method">The method to call each time a line is read.</param>
        void ReadData(ILineList lines, IList<IChannel> channels, ReadDataVector method);
        #endregion

        #region WriteData
        /// <summary>
        /// Writes the contents of a vector into a line/channel inside the database.
        /// </summary>
        /// <param name="line">The line to write the vector into.</param>
        /// <param name="channel">The channel to write the vector into.</param>
        /// <param name="vector">The source vector, this vector must be the same length as the line/channel pair.</param>
        /// <param name="fidStart">The start fid value for the database.</param>
        /// <param name="fidIncrement">The increment of fid for the database.</param>
        void WriteData(ILine line, IChannel channel, IVector vector, double fidStart, double fidIncrement);
        
        /// <summary>
        /// Writes the contents of a list of vectors into a list of channels on a given line inside the database.
        /// </summary>
        /// <param name="lines">The line to write the data to.</param>
        /// <param name="channels">The list of channels to write to, must match the size of the list of vectors.</param>
        /// <param name="vectors">The list of vectors to write to the line/channel pairs.</param>
        /// <param name="fidStart">The start fid value for the database.</param>
        /// <param name="fidIncrement">The increment of fid for the database</param>
        void WriteData(ILine lines, IList<IChannel> channels, IList<IVector> vectors, double fidStart, double fidIncrement);
        #endregion

        /// <summary>
        /// Get the value of the database registration symbol for the specified parameter. 
        /// Returns null if the parameter is not found in the registration symbol for the database.
        /// </summary>
        /// <param name="parameter">Name of the registration symbol parameter.</param>
        string GetDatabaseRegSymbSetting(string parameter);

        /// <summary>
        /// Set the value of the database registration symbol for the specified parameter. 
        /// Set value to null to delete the parameter from the registration symbol.
        /// </summary>
        /// <param name="parameter">Name of the registration symbol parameter.</param>
        /// <param name="value">Value of the registration symbol parameter. Set value to null to delete the parameter from the 
        /// registration symbol.</param>
        void SetDatabaseRegSymbSetting(string parameter, string value);

        /// <summary>
        /// Get the value of the line registration symbol for the specified parameter. 
        /// Returns null if the parameter is not found in the registration symbol for the line.
        /// </summary>
        /// <param name="line">Line to query the registration symbol parameter for.</param>
        /// <param name="parameter">Name of the registration symbol parameter.</param>
        string GetLineRegSymbSetting(ILine line, string parameter);

        /// <summary>
        /// Set the value of the line registration symbol for the specified parameter. 
        /// Set value to null to delete the parameter from the registration symbol.
        /// </summary>
        /// <param name="line">Line to set registration symbol parameter for.</param>
        /// <param name="parameter">Name of the registration symbol parameter.</param>
        /// <param name="value">Value of the registration symbol parameter to set. 
        /// Set value to null to delete the parameter from the registration symbol.</param>
        void SetLineRegSymbSetting(ILine line, string parameter, string value);

        /// <summary>
        /// Calculates the CRC of a database.
        /// The CRC changes every time data is read or written on the database.
        /// </summary>
        /// <returns>The CRC of the database.</returns>
        int GetCRC();

    }
}
