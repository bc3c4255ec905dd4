using System;
using System.Linq;
using System.IO;
using System.Security.Cryptography;
using System.Collections.Generic;

using Ixritra.SWIG.Geolib;
using Ixritra.SWIG.Geoguilib;
using Ixritra.SWIG;

namespace Ixritra.Core
{
    /// <summary>
    /// Implements <see cref="IDatabase" />.
    /// </summary>
    public class DatabaseImplementation : NonGuiTranslateClass, IDatabase
    {
        private IDB idb;
        /// <summary>
        /// The file name, count and IIPJ-creation operations are held in fields, so code in the
        /// same assembly can replace them.
        /// </summary>
        internal Func<IDB, string> FileNameHandler = (idb) =>
            {
                UTF8RefString s = null;

                try
                {
                    // A 1024-character buffer is passed together with its capacity, so the native
                    // call knows how much it may write.
                    s = new UTF8RefString(string.Empty, 1024);
                    if (idb.sGetFileName(ref s, s.Capacity) != 0)
                    {
                        throw new UnmanagedException(_n("IDB.sGetFileName"));
                    }
                    return s.ToString();
                }
                finally
                {
                    // The buffer is disposed on both the success path and the exception path.
                    if (s != null)
                    {
                        s.Dispose();
                    }
                }
            };

        internal Func<IDB, int> LineCountHandler = (idb) =>
            {
                int count = 0;
                // A nonzero status from the info query is turned into an exception, so a returned
                // count of 0 always means there really are no lines.
                if (idb.sInfo(DB_INFO.DB_INFO_LINE_COUNT, ref count) != 0)
                {
                    throw new UnmanagedException(_n("IDB.sInfo"));
                }
                return count;
            };

        internal Func<IDB, int> ChannelCountHandler = (idb) =>
            {
                int count = 0;
                if (idb.sInfo(DB_INFO.DB_INFO_CHAN_COUNT, ref count) != 0)
                {
                    throw new UnmanagedException(_n("IDB.sInfo"));
                }
                return count;
            };

        internal Func<IIPJ> CreateIIPJ = () =>
            {
                return IIPJ.ipCreate();
            };

        /// <summary>
        /// Opens a ixritra desktop application database for normal database and line operations.
        /// </summary>
        /// <param name="fileName">Ixritra database file name (*.gdb)</param>
        /// <param name="readOnly">True to open the database for read only, false to open the database for read/write.</param>
        public DatabaseImplementation(string fileName, bool readOnly)
        {
            // The file must already exist. This constructor never creates a database.
            Assert.ThatFileExists(fileName);
            DB_MODE mode = (readOnly) ? DB_MODE.DB_OPEN_READ : DB_MODE.DB_OPEN_WRITE;
            idb = OpenIDB(fileName, mode);
            // A null handle from the open call is the only failure signal checked, and it is
            // turned into an exception.
            if (idb == null)
            {
                throw new UnmanagedException(_n("IDB.ipOpen"));
            }
        }

        /// <summary>
        /// Create a ixritra database on disk.
        /// </summary>
        /// <param name="fileName">Ixritra database file name (*.gdb)</param>
        /// <param name="lineCount">Initial number of lines.</param>
        /// <param name="channelCount">Initial numer of channels</param>
        public DatabaseImplementation(string fileName, int lineCount, int channelCount)
        {
            // Zero lines or zero channels is allowed. Only negative counts are rejected, before
            // anything is created on disk.
            if (lineCount < 0)
            {
                throw new ArgumentOutOfRangeException(_n("lineCount"), _n("lineCount cannot be less than zero."));
            }
            if (channelCount < 0)
            {
                throw new ArgumentOutOfRangeException(_n("channelCount"), _n("channelCount cannot be less than zero."));
            }
            idb = CreateIDB(fileName, DB_MODE.DB_OPEN_WRITE, lineCount, channelCount);
            if (idb == null)
            {
                throw new UnmanagedException(_n("IDB.ipCreate"));
            }
        }

        /// <summary>
        /// Cleans up the implementation.
        /// </summary>
        public void Dispose()
        {
            // The unmanaged database is destroyed before the wrapper is disposed. After this,
            // every other member would act on a released handle.
            idb.Destroy();
            idb.Dispose();
        }

        /// <summary>
        /// Gets the database file name (*.gdb)
        /// </summary>
        public string FileName
        {
            get
            {
                return FileNameHandler(idb);
            }
        }

        /// <summary>
        /// Gets the number of lines in the database.
        /// </summary>
        public int LineCount
        {
            get
            {
                return LineCountHandler(idb);
            }
        }

        /// <summary>
        /// Gets the number of channels in the database.
        /// </summary>
        public int ChannelCount
        {
            get
            {
                return ChannelCountHandler(idb);
            }
        }

        internal ICoordinateSystem GetCoordinateSystem(int xChanSymbol, int yChanSymbol)
        {
            // The same-symbol test runs first, so if both symbols are -1 the caller gets the "must
            // be different" message and not the invalid-symbol one.
            if (xChanSymbol == yChanSymbol)
            {
                throw new ArgumentException(_("Coordinate System"), _("The input X and Y channels must be different"));
            }

            if (xChanSymbol == -1)
            {
                throw new ArgumentException(_("Coordinate System"), _("The input X channel symbol is invalid"));
            }

            if (yChanSymbol == -1)
            {
                throw new ArgumentException(_("Coordinate System"), _("The input Y channel symbol is invalid"));
            }

            IIPJ xIpj = null;
            IIPJ yIpj = null;
            try
            {
                xIpj = CreateIIPJ();
                if (xIpj == null)
                {
                    throw new UnmanagedException(_n("IIPJ.ipCreate - X"));
                }
                yIpj = CreateIIPJ();
                if (yIpj == null)
                {
                    throw new UnmanagedException(_n("IIPJ.ipCreate - Y"));
                }

                // Each channel's projection is read into its own freshly created IIPJ, so the two
                // can be compared independently.
                if (idb.sGetIPJ(xChanSymbol, xIpj) != 0)
                {
                    throw new UnmanagedException(_n("IIPJ.sGetIPJ - X"));
                }
                if (idb.sGetIPJ(yChanSymbol, yIpj) != 0)
                {
                    throw new UnmanagedException(_n("IIPJ.sGetIPJ - Y"));
                }
                // The X and Y projections must match exactly. Near-equal projections are rejected
                // with an ArgumentException.
                if (!xIpj.fCompareExactly(yIpj))
                {
                    throw new ArgumentException(_("Coordinate System"), _("The input X and Y channels do not have the same coordinate system"));
                }
                // The finally block destroys and disposes both IIPJ handles after this constructor
                // runs. The returned object must not rely on xIpj staying alive.
                return new CoordinateSystemImplementation(xIpj);
            }
            finally
            {
                // The handles are released on every path, including the exception paths above. The
                // null checks cover a failed creation.
                if (xIpj != null)
                {
                    xIpj.Destroy();
                    xIpj.Dispose();
                }
                if (yIpj != null)
                {
                    yIpj.Destroy();
                    yIpj.Dispose();
                }
            }
        }

        /// <summary>
        /// Gets the Coordinate System from the database for the input X and Y channels.
        /// </summary>
        /// <param name="xChannel">Name of X channel.</param>
        /// <param name="yChannel">Name of Y channel.</param>
        /// <returns>Coordinate System of the database for the input X and Y channels.</returns>
        /// <exception cref="System.ArgumentException">Thrown when any input is found,
        /// - if the input X and Y channels are the same.
        /// - if input X channel does not exist in the database.
        /// - if input Y channel does not exist in the database.
        /// - if the input X and Y channels do not have the same coordinate system.</exception>
        public ICoordinateSystem GetCoordinateSystem(string xChannel, string yChannel)
        {
            if (xChannel.Equals(yChannel))
            {
                throw new ArgumentException(_("Coordinate System"), _("The input X and Y channels must be different"));
            }

            int xChanSymbol = idb.hFindSymb(xChannel, (short)SYMB_TYPE.SYMB_CHAN);
            if (xChanSymbol == -1)
            {
                throw new ArgumentException(_("Coordinate System"), _("The input X channel does not exist in the database"));
            }

            int yChanSymbol = idb.hFindSymb(yChannel, (short)SYMB_TYPE.SYMB_CHAN);
            if (yChanSymbol == -1)
            {
                throw new ArgumentException(_("Coordinate System"), _("The input Y channel does not exist in the database"));
            }

            return GetCoordinateSystem(xChanSymbol, yChanSymbol);
        }

        /// <summary>
        /// Gets the Coordinate System from the database for XYZ channels.
        /// </summary>
        /// <returns>Coordinate System of the database.</returns>
        public ICoordinateSystem GetCoordinateSystem()
        {
            int xChanSymbol = idb.hGetXYZChan(DB_CHAN.DB_CHAN_X);
            int yChanSymbol = idb.hGetXYZChan(DB_CHAN.DB_CHAN_Y);

            // When X or Y is unassigned, this returns a default coordinate system instead of
            // throwing. SetCoordinateSystem throws in the same situation.
            if (xChanSymbol == -1 || yChanSymbol == -1)
            {
                return new CoordinateSystemImplementation();   //returns dummy coordinate system
            }

            return GetCoordinateSystem(xChanSymbol, yChanSymbol);
        }

        /// <summary>
        /// Sets the Coordinate System on XYZ channels of digital database.
        /// </summary>
        /// <param name="coordinateSystem">Input coordinate system</param>
        public void SetCoordinateSystem(ICoordinateSystem coordinateSystem)
        {
            if (coordinateSystem == null)
            {
                throw new ArgumentNullException(_n("coordinateSystem"), _n("Coordinate system cannot be null."));
            }

            int xChanSymbol = idb.hGetXYZChan(DB_CHAN.DB_CHAN_X);
            int yChanSymbol = idb.hGetXYZChan(DB_CHAN.DB_CHAN_Y);

            // Both X and Y must be assigned. The Z channel is not consulted here.
            if (xChanSymbol == -1 || yChanSymbol == -1)
            {
                throw new InvalidOperationException(_("No X & Y channels available to set coordinate system"));
            }

            // A single call applies the projection to the X and Y channels together.
            if (idb.sSetIPJ(xChanSymbol, yChanSymbol, coordinateSystem.IPJ) != 0)
            {
                throw new UnmanagedException(_n("IIPJ.sSetIPJ"));
            }
        }

        /// <summary>
        /// Gets database CRC value.
        /// </summary>
        /// <returns>CRC value.</returns>
        public int GetCRC()
        {
            string tmpDir = System.IO.Path.GetTempPath();
            string tempName = Guid.NewGuid().ToString();
            DirectoryInfo di = new DirectoryInfo(tmpDir);
            int crc = 0;
            try
            {
                // The export writes one or more files whose names begin with the GUID. Only the
                // ".data.xml" file is hashed, so the checksum reflects data content and not the
                // other exported files.
                if (idb.sExportToXML(Path.Combine(tmpDir, tempName)) != 0)
                {
                    throw new UnmanagedException(_n("IDB.sExportToXML"));
                }

                MD5 hash = new MD5CryptoServiceProvider();
                // The name must match the one the export produces for the data part:
                // "<guid>.data.xml" in the temp folder.
                string dataFilename = Path.Combine(tmpDir, string.Format("{0}.data.xml", tempName));

                using (FileStream fs = new FileStream(dataFilename, FileMode.Open, FileAccess.Read))
                {
                    // The stream is freshly opened, so this seek only makes the read position
                    // explicit before hashing.
                    fs.Seek(0, SeekOrigin.Begin);
                    byte[] hashBytes = hash.ComputeHash(fs);
                    // The checksum is the first four bytes of the MD5 of the exported data file,
                    // read as an Int32 in machine byte order. Because crc starts at 0, the XOR
                    // simply stores those bytes. For example, hash bytes 01 02 03 04 give
                    // 0x04030201 on a little-endian machine.
                    crc ^= BitConverter.ToInt32(hashBytes, 0);
                }
            }
            finally
            {
                // Every file in the temp folder whose name starts with the GUID is deleted. This
                // also runs when the export or hashing throws, so partial exports are removed too.
                // The GUID prefix keeps other temp files from matching.
                FileInfo[] files = di.GetFiles(string.Format("{0}*", tempName), SearchOption.TopDirectoryOnly);
                foreach (FileInfo f in files)
                {
                    if (File.Exists(f.FullName))
                    {
                        File.Delete(f.FullName);
                    }
                }
            }
            return crc;
        }

        /// <summary>
        /// Create a new database symbol.
        /// </summary>
        /// <param name="channelName">channel name</param>
        /// <param name="type">Channel type.</param>
        /// <returns>Newly created database symbol.</returns>
        public IChannel CreateChannel(string channelName, Data.DataType type)
        {
            Assert.ThatStringIsNonEmpty(channelName);

            // Channels are created with the requested data type cast to short. The third argument
            // is always 0.
            int symbolId = idb.hNewSymb(channelName, (short)SYMB_TYPE.SYMB_CHAN, (short)0, (short)type);
            if (symbolId == -1)
            {
                throw new UnmanagedException(_n("IDB.hNewSymb"));
            }

            //locK symbol for write operation, since hNewSymb doesnt lock ths symbol
            var cIChannel = new ChannelImplementation(this, idb, symbolId, true, true);
            return cIChannel;
        }

        /// <summary>
        /// Create database symbols
        /// </summary>
        /// <param name="channelList">Specify each channel name with type.</param>
        /// <returns>List of newly added channels.</returns>
        public IChannelList CreateChannels(IList<KeyValuePair<string, Data.DataType>> channelList)
        {
            IChannelList _chanList = new ChannelListImplementation();

            try
            {
                // Channels are created one at a time. If one fails, the ones already created stay
                // in the database, and only this list of wrappers is disposed before the exception
                // is rethrown.
                foreach (var chanItem in channelList)
                {
                    // create the symbol and add to _channelList
                    _chanList.Add(CreateChannel(chanItem.Key, chanItem.Value));

                }
            }
            catch (Exception)
            {
                _chanList.Dispose();
                throw;
            }
            return _chanList;
        }

        /// <summary>
        /// Create database symbols
        /// </summary>
        /// <param name="channelList">Specify each channel name with type.</param>
        /// <returns>List of newly added channels.</returns>
        public IChannelList CreateChannels(IChannelList channelList)
        {
            IChannelList _chanList = new ChannelListImplementation();

            try
            {
                // The name and type are taken from each source channel, and a new channel is
                // created for each one. The source channel objects are not reused.
                foreach (var chanItem in channelList)
                {
                    // create the symbol and add to _channelList
                    _chanList.Add(CreateChannel(chanItem.Name, chanItem.Type));

                }
            }
            catch (Exception)
            {
                _chanList.Dispose();
                throw;
            }
            return _chanList;
        }

        /// <summary>
        /// Get the channels in the database currently existing from a list of channel names.
        /// </summary>
        /// <param name="channelList">List of channels to get.</param>
        /// <returns>List of all found channels from input list.</returns>
        public IChannelList GetChannels(IEnumerable<IChannel> channelList)
        {
            IChannelList _chanList = new ChannelListImplementation();

            try
            {
                // Only each channel's name is used. A name that is not in this database makes
                // GetChannel throw, and the partial list is disposed.
                foreach (var chanItem in channelList)
                {
                    // get the symbol and add to _channelList
                    _chanList.Add(GetChannel(chanItem.Name));
                }
            }
            catch (Exception)
            {
                _chanList.Dispose();
                throw;
            }
            return _chanList;
        }

        /// <summary>
        /// Create a new database line.
        /// </summary>
        /// <param name="lineName">Line name</param>
        /// <param name="category">Category of line.</param>
        /// <returns>Newly created database line.</returns>
        public ILine CreateLine(string lineName, LineCategory category)
        {
            Assert.ThatStringIsNonEmpty(lineName);

            int type;
            // Only the Group and Flight categories map to a stored line type. Any other value
            // throws before a symbol is created.
            switch (category)
            {
                case LineCategory.Group:
                    type = (int)Database.Category.GROUP;
                    break;

                case LineCategory.Flight:
                    type = (int)Database.Category.FLIGHT;
                    break;

                default:
                    throw new SwitchOnEnumerationNotImplemented(category);
            }

            int symbolId = idb.hNewSymb(lineName, (short)SYMB_TYPE.SYMB_LINE, (short)0, (short)type);
            if (symbolId == -1)
            {
                // The message names hNewSymbEx, but the call above is hNewSymb.
                throw new UnmanagedException(_n("IDB.hNewSymbEx"));
            }

            //locK symbol for write operation, since hNewSymb doesnt lock ths symbol
            var cILine = new LineImplementation(this, idb, symbolId, true, true);
            return cILine;
        }

        private VectorImplementation CreateChannelVector(ChannelImplementation channel)
        {
            return new VectorImplementation(channel.Type);
        }

        /// <summary>
        /// Check to see if the specified database channel exists.
        /// </summary>
        /// <param name="channelName">Channel name.</param>
        /// <returns>true if the channel exists, false if it doesnt.</returns>
        public bool DoesChannelExist(string channelName)
        {
            Assert.ThatStringIsNonEmpty(channelName);
            int symbolId = idb.hFindSymb(channelName, (short)SYMB_TYPE.SYMB_CHAN);
            return (symbolId != -1);
        }

        /// <summary>
        /// Get a channel from the database.
        /// </summary>
        /// <param name="channelName">Channel name.</param>
        /// <returns>Found database symbol.</returns>
        public IChannel GetChannel(string channelName)
        {
            Assert.ThatStringIsNonEmpty(channelName);
            int symbolId = idb.hFindSymb(channelName, (short)SYMB_TYPE.SYMB_CHAN);
            if (symbolId == -1)
            {
                throw new UnmanagedException(string.Format(_("Unable to get the {0} channel in the database."), channelName));
            }
            return new ChannelImplementation(this, idb, symbolId);
        }

        private IChannel GetXYZChannel(DB_CHAN channelID)
        {
            int symbolId = idb.hGetXYZChan(channelID);
            if (symbolId == -1)
            {
                return null;
            }
            ChannelImplementation channel = new ChannelImplementation(this, idb, symbolId);
            return channel;
        }

        /// <summary>
        /// Get X channel of database.
        /// </summary>
        /// <returns>X channel of database.</returns>
        public IChannel GetXChannel()
        {
            return GetXYZChannel(DB_CHAN.DB_CHAN_X);
        }

        /// <summary>
        /// Get Y channel of database.
        /// </summary>
        /// <returns>Y channel of database.</returns>
        public IChannel GetYChannel()
        {
            return GetXYZChannel(DB_CHAN.DB_CHAN_Y);
        }

        /// <summary>
        /// Get Z channel of database.
        /// </summary>
        /// <returns>Z channel of database.</returns>
        public IChannel GetZChannel()
        {
            return GetXYZChannel(DB_CHAN.DB_CHAN_Z);
        }

        /// <summary>
        /// Get name of X channel of the database.
        /// </summary>
        /// <returns>Name of X channel.
        /// Empty string if there is no X channel.</returns>
        public string GetXChannelName()
        {
            string xChannelName = string.Empty;
            // GetXChannel returns null when no X channel is assigned. A using statement accepts
            // null, and the name then stays empty.
            using (IChannel xChannel = GetXChannel())
            {
                if (xChannel != null)
                {
                    xChannelName = xChannel.Name;
                }
            }
            return xChannelName;
        }

        /// <summary>
        /// Get name of Y channel of the database.
        /// </summary>
        /// <returns>Name of Y channel.
        /// Empty string if there is no Y channel.</returns>
        public string GetYChannelName()
        {
            string yChannelName = string.Empty;
            using (IChannel yChannel = GetYChannel())
            {
                if (yChannel != null)
                {
                    yChannelName = yChannel.Name;
                }
            }
            return yChannelName;
        }

        /// <summary>
        /// Get name of Z channel of the database.
        /// </summary>
        /// <returns>Name of Z channel.
        /// Empty string if there is no Z channel.</returns>
        public string GetZChannelName()
        {
            string zChannelName = string.Empty;
            using (IChannel zChannel = GetZChannel())
            {
                if (zChannel != null)
                {
                    zChannelName = zChannel.Name;
                }
            }
            return zChannelName;
        }

        private void SetXYZChannel(DB_CHAN channelId, string name)
        {
            if (idb.sSetXYZChan(channelId, name) != 0)
            {
                throw new UnmanagedException(_n("idb.sSetXYZChan"));
            }
        }

        /// <summary>
        /// Delete the specified database channel.
        /// </summary>
        /// <param name="channelName">Channel name.</param>
        public void DeleteChannel(string channelName)
        {
            Assert.ThatStringIsNonEmpty(channelName);
            int symbolId = idb.hFindSymb(channelName, (short)SYMB_TYPE.SYMB_CHAN);
            if (symbolId == -1)
            {
                throw new UnmanagedException(string.Format(_("Unable to get the {0} channel in the database."), channelName));
            }
            // The channel must be write-locked before it can be deleted. Lock and delete failures
            // are reported separately.
            if (idb.sLockSymb(symbolId, DB_LOCK.DB_LOCK_WRITE, 0) != 0)
            {
                throw new UnmanagedException(_n("IDB.sLockSymb"));
            }
            int err = idb.sDeleteSymbol(symbolId);
            if (err != 0)
            {
                throw new UnmanagedException(_n("IDB.sDeleteSymbol"));
            }
        }

        /// <summary>
        /// Remove the channel or channels specified by channel names, if it is present in the database.
        /// </summary>
        /// <param name="channels">List of channels to be deleted.</param>
        /// <exception cref="UnmanagedException">UnmanagedException</exception>
        public void DeleteChannelsIfPresent(IEnumerable<string> channels)
        {
            // Names that are missing are skipped without error. A duplicate name is deleted on its
            // first occurrence and skipped on its second, because it no longer exists by then.
            foreach (string channel in channels)
            {
                if (DoesChannelExist(channel))
                {
                    DeleteChannel(channel);
                }
            }
        }

        /// <summary>
        /// Set name of X channel.
        /// </summary>
        /// <param name="name">Name of X channel.</param>
        public void SetXChannelName(string name)
        {
            SetXYZChannel(DB_CHAN.DB_CHAN_X, name);
        }

        /// <summary>
        /// Set name of Y channel.
        /// </summary>
        /// <param name="name">Name of Y channel.</param>
        public void SetYChannelName(string name)
        {
            SetXYZChannel(DB_CHAN.DB_CHAN_Y, name);
        }

        /// <summary>
        /// Set name of Z channel.
        /// </summary>
        /// <param name="name">Name of Z channel.</param>
        public void SetZChannelName(string name)
        {
            SetXYZChannel(DB_CHAN.DB_CHAN_Z, name);
        }

        /// <summary>
        /// Set X channel.
        /// </summary>
        /// <param name="xChannel">X channel.</param>
        public void SetXChannel(IChannel xChannel)
        {
            // Only the channel's name is passed on, so the channel is reassigned by name lookup in
            // this database.
            SetXChannelName(xChannel.Name);
        }

        /// <summary>
        /// Set Y channel.
        /// </summary>
        /// <param name="yChannel">Y channel.</param>
        public void SetYChannel(IChannel yChannel)
        {
            SetYChannelName(yChannel.Name);
        }

        /// <summary>
        /// Set Z channel.
        /// </summary>
        /// <param name="zChannel">Z channel.</param>
        public void SetZChannel(IChannel zChannel)
        {
            SetZChannelName(zChannel.Name);
        }

        /// <summary>
        /// Check to see if the specified database line exists.
        /// </summary>
        /// <param name="lineName">Line name.</param>
        /// <returns>true if the line exists, false if it doesnt.</returns>
        public bool DoesLineExist(string lineName)
        {
            Assert.ThatStringIsNonEmpty(lineName);
            int symbolId = idb.hFindSymb(lineName, (short)SYMB_TYPE.SYMB_LINE);
            return (symbolId != -1);
        }

        /// <summary>
        /// Get a line from the database.
        /// </summary>
        /// <param name="lineName">Line name.</param>
        /// <returns>Found database line symbol.</returns>
        public ILine GetLine(string lineName)
        {
            Assert.ThatStringIsNonEmpty(lineName);
            int symbolId = idb.hFindSymb(lineName, (short)SYMB_TYPE.SYMB_LINE);
            if (symbolId == -1)
            {
                throw new UnmanagedException(string.Format(_("Unable to get the {0} line in the database."), lineName));
            }

            ILine cLine = new LineImplementation(this, idb, symbolId);
            return cLine;
        }

        private ILineList GetLineList(VectorImplementation lineList)
        {
            // The vector holds line symbol ids. Each id becomes a new line wrapper, and the ids
            // are not checked against the database again.
            var symbols = lineList.GetIntArray();
            ILineList ourList = new LineListImplementation();
            for (int i = 0; i < symbols.Length; i++)
            {
                ourList.Add(new LineImplementation(this, idb, symbols[i]));
            }
            return ourList;
        }

        /// <summary>
        /// Get a list of all the lines in the database.
        /// </summary>
        /// <returns>List of database lines symbols.</returns>
        public ILineList GetLines()
        {
            using (VectorImplementation lines = new VectorImplementation(Data.DataType.INT))
            {
                // The list is filled into an INT vector because line symbols are integers.
                if (idb.ListAllLines(lines.GetVV()) != 0)
                {
                    throw new UnmanagedException(_n("IDB.ListAllLines"));
                }

                return GetLineList(lines);
            }
        }

        /// <summary>
        /// Get a list of the selected lines in the database.
        /// </summary>
        /// <returns>List of selected database lines symbols.</returns>
        public ILineList GetSelectedLines()
        {
            using (VectorImplementation lines = new VectorImplementation(Data.DataType.INT))
            {
                if (idb.ListSelectedLines(lines.GetVV()) != 0)
                {
                    throw new UnmanagedException(_n("IDB.ListSelectedLines"));
                }

                return GetLineList(lines);
            }
        }

        /// <summary>
        /// Get a list of all channels in the database.
        /// </summary>
        /// <returns>List of database channel symbols.</returns>
        public IChannelList GetChannels()
        {
            using (VectorImplementation lines = new VectorImplementation(Data.DataType.INT))
            {
                // This lists channels into the same kind of INT vector of symbol ids used for
                // lines.
                if (idb.ListAllChannels(lines.GetVV()) != 0)
                {
                    throw new UnmanagedException(_n("IDB.ListAllLines"));
                }

                var symbols = lines.GetIntArray();
                IChannelList ourList = new ChannelListImplementation();
                for (int i = 0; i < symbols.Length; i++)
                {
                    ourList.Add(new ChannelImplementation(this, idb, symbols[i]));
                }
                return ourList;
            }
        }

        /// <summary>
        /// Get all line names.
        /// </summary>
        /// <returns>An array of line names.</returns>
        public string[] GetLineNames()
        {
            using (ILineList lineList = GetLines())
            {
                // The line wrappers are disposed when the using block ends, so the names are
                // copied into an array first.
                return lineList.Select(x => x.Name).ToArray();
            }
        }

        /// <summary>
        /// Get all selected line names.
        /// </summary>
        /// <returns>An array of selected line names.</returns>
        public string[] GetSelectedLineNames()
        {
            using (ILineList lineList = GetSelectedLines())
            {
                return lineList.Select(x => x.Name).ToArray();
            }
        }

        /// <summary>
        /// Get all channel names.
        /// </summary>
        /// <returns>An array of channel names.</returns>
        public string[] GetChannelNames()
        {
            using (IChannelList chanList = GetChannels())
            {
                return chanList.Select(x => x.Name).ToArray();
            }
        }

        internal void WriteData(LineImplementation line, ChannelImplementation channel, VectorImplementation vector, double fidStart, double fidIncrement)
        {
            if (idb.sWriteData(line.symbolID, channel.symbolID, vector.GetVV(), SWIGConvert.CreateFid(fidStart, fidIncrement)) != 0)
            {
                throw new UnmanagedException(_n("IDB.sWriteData"));
            }
        }
        internal void WriteData(LineImplementation line, ChannelImplementation[] channels, VectorImplementation[] vectors, double fidStart, double fidIncrement)
        {
            // Channels and vectors are paired by index, so both arrays must have the same length.
            if (channels.Count() != vectors.Count())
            {
                throw new InvalidOperationException(_("Channels and Vectors must match"));
            }

            // Each channel is written on its own with the same fid start and increment. If a later
            // write fails, the channels already written keep their new data.
            for (int i = 0; i < channels.Count(); i++)
            {
                if (idb.sWriteData(line.symbolID, channels[i].symbolID, vectors[i].GetVV(), SWIGConvert.CreateFid(fidStart, fidIncrement)) != 0)
                {
                    throw new UnmanagedException("IDB.sWriteData");
                }
            }
        }

        internal int GetDataLength(LineImplementation line, ChannelImplementation channel)
        {
            int length = 0;
            // The length is read while the channel holds a read lock.
            channel.ReadLockAndDo(
                delegate
                {
                    length = idb.lGetChannelLength(line.symbolID, channel.symbolID);
                }
            );

            return length;
        }

        internal void ReadData(LineImplementation line, ChannelImplementation channel, VectorImplementation vector, out double fidStart, out double fidIncrement)
        {
            double ourFidStart = 0.0;
            double ourFidIncrement = 0.0;
            // The results are copied out after the delegate because out parameters cannot be
            // assigned inside an anonymous method.
            channel.ReadLockAndDo(
                delegate
                {
                    using (DB_FID fid = new DB_FID())
                    {
                        if (idb.sReadData(line.symbolID, channel.symbolID, vector.GetVV(), fid) != 0)
                        {
                            throw new UnmanagedException(_n("IDB.sReadData"));
                        }
                        ourFidStart = fid.dFidStart;
                        ourFidIncrement = fid.dFidIncr;
                    }
                }
            );
            fidStart = ourFidStart;
            fidIncrement = ourFidIncrement;
        }

        internal VectorImplementation ReadData(LineImplementation line, ChannelImplementation channel, out double fidStart, out double fidIncrement)
        {
            VectorImplementation vector = CreateChannelVector(channel);
            try
            {
                ReadData(line, channel, vector, out fidStart, out fidIncrement);
                return vector;
            }
            catch (Exception)
            {
                vector.Dispose();
                throw;
            }
        }

        internal VectorImplementation ReadDataAs(LineImplementation line, ChannelImplementation channel, Data.DataType type, out double fidStart, out double fidIncrement)
        {
            VectorImplementation vector = new VectorImplementation(type);
            try
            {
                ReadData(line, channel, vector, out fidStart, out fidIncrement);
                return vector;
            }
            catch (Exception)
            {
                vector.Dispose();
                throw;
            }
        }

        internal void ReadData(LineImplementation line, ChannelImplementation[] channels, Database.ReadDataVector method)
        {
            // The reader locks the channels and creates one vector per channel for this single
            // line.
            using (DataReader reader = new DataReader(this, channels))
            {
                //we do not need to track the implemented types output, as the vectors were created with 
                //proper types already and the resample hard casts to these proper types.
                //this optimizes away all the type comparisions during the resample call
                double fidStart, fidIncrement;
                int length;
                reader.ReadLine(line, out fidStart, out fidIncrement, out length);

                // The callback receives vectors that are all aligned to the first channel's fid
                // and length.
                method(line, channels, reader.Vectors.ToList(), fidStart, fidIncrement, length);
            }
        }

        internal void ReadData(LineImplementation[] lines, ChannelImplementation[] channels, Database.ReadDataVector method)
        {
            using (DataReader reader = new DataReader(this, channels))
            {
                // The progress sequence runs from 0 to lines.Count() - 1. CheckStop may end the
                // loop early by throwing.
                using (ISequenceProgress running = Progress.CreateSequence(_n("Reading Database..."), lines.Count()))
                {
                    int count = 0;
                    // The vectors are reused for every line, so the callback must copy any data it
                    // needs to keep past its own call.
                    foreach (LineImplementation line in lines)
                    {
                        running.CheckStop();
                        running.Sequence = count;
                        count++;

                        //we do not need to track the implemented types output, as the vectors were created with 
                        //proper types already and the resample hard casts to these proper types.
                        //this optimizes away all the type comparisions during the resample call
                        double fidStart, fidIncrement;
                        int length;
                        reader.ReadLine(line, out fidStart, out fidIncrement, out length);
                        method(line, channels, reader.Vectors.ToList(), fidStart, fidIncrement, length);
                    }
                };
            }
        }

        internal void ReadData(ChannelImplementation[] channels, Database.ReadDataVector method)
        {
            // Every channel is read-locked before the lines are listed and read.
            foreach (ChannelImplementation channel in channels)
            {
                channel.EnsureLockedForRead();
            }

            using (ILineList lines = GetLines())
            {
                ReadData(GetLineImplementations(lines), channels, method);
            }
        }

        internal void ReadSelectedData(ChannelImplementation[] channels, Database.ReadDataVector method)
        {
            foreach (ChannelImplementation channel in channels)
            {
                channel.EnsureLockedForRead();
            }

            using (ILineList lines = GetSelectedLines())
            {
                ReadData(GetLineImplementations(lines), channels, method);
            }
        }

        /// <summary>
        /// Get total number of data points in the database.
        /// </summary>
        /// <returns>total number of data points in the database.</returns>
        public int GetDataLength()
        {
            int length = 0;
            using (ILineList lines = GetLines())
            {
                using (IChannelList channels = GetChannels())
                {
                    // With no channels, the total is 0. Otherwise, each line contributes the
                    // length of the first channel only, not the sum across all channels.
                    if (channels.Count() > 0)
                    {
                        for (int i = 0; i < lines.Count(); i++)
                        {
                            length += GetDataLength(lines[i], channels[0]);
                        }
                    }
                }
            }
            return length;
        }

        /// <summary>
        /// Get data length from database for a line and a channel.
        /// </summary>
        /// <param name="line">Line to read data from.</param>
        /// <param name="channel">Channel to read data from.</param>
        /// <returns>Number of data values.</returns>
        public int GetDataLength(ILine line, IChannel channel)
        {
            // The casts throw InvalidCastException if the line or channel does not come from this
            // implementation.
            return GetDataLength((LineImplementation)line, (ChannelImplementation)channel);
        }

        /// <summary>
        /// Read data from the database for a specified line/channel combination.
        /// </summary>
        /// <param name="line">Line to data from.</param>
        /// <param name="channel">Channel to read data from.</param>
        /// <param name="vector">Returned vector with data.</param>
        /// <param name="fidStart">Returned FID start.</param>
        /// <param name="fidIncrement">Returned FID incrememnt.</param>
        public void ReadData(ILine line, IChannel channel, IVector vector, out double fidStart, out double fidIncrement)
        {
            ReadData((LineImplementation)line, (ChannelImplementation)channel, (VectorImplementation)vector, out fidStart, out fidIncrement);
        }

        /// <summary>
        /// Read data from the database for a specified line/channel combination.
        /// </summary>
        /// <param name="line">Line to data from.</param>
        /// <param name="channel">Channel to read data from.</param>
        /// <param name="fidStart">Returned FID start.</param>
        /// <param name="fidIncrement">Returned FID incrememnt.</param>
        /// <returns>Vector with channel data.</returns>
        public IVector ReadData(ILine line, IChannel channel, out double fidStart, out double fidIncrement)
        {
            return ReadData((LineImplementation)line, (ChannelImplementation)channel, out fidStart, out fidIncrement);
        }

        /// <summary>
        /// Read data from database and return as a specified data type.
        /// </summary>
        /// <param name="line">Line to read from.</param>
        /// <param name="channel">Channel to read from.</param>
        /// <param name="type">Type of returned data type.</param>
        /// <param name="fidStart">Returned FID start.</param>
        /// <param name="fidIncrement">Returned FID incrememnt.</param>
        /// <returns>Vector with data.</returns>
        public IVector ReadDataAs(ILine line, IChannel channel, Data.DataType type, out double fidStart, out double fidIncrement)
        {
            return ReadDataAs((LineImplementation)line, (ChannelImplementation)channel, type, out fidStart, out fidIncrement);
        }

        /// <summary>
        /// Write data to the database for a specified line/channel combination.
        /// </summary>
        /// <param name="line">Line to write to.</param>
        /// <param name="channel">Channel to write to.</param>
        /// <param name="vector">Data to write.</param>
        /// <param name="fidStart">Starting point of data.</param>
        /// <param name="fidIncrement">FID increment of data.</param>
        public void WriteData(ILine line, IChannel channel, IVector vector, double fidStart, double fidIncrement)
        {
            WriteData((LineImplementation)line, (ChannelImplementation)channel, (VectorImplementation)vector, fidStart, fidIncrement);
        }

        /// <summary>
        /// Write multiple channels to database for a particular line.
        /// </summary>
        /// <param name="line">Input line to write to.</param>
        /// <param name="channels">Input list of channels to write to.</param>
        /// <param name="vectors">Input list of vectors.</param>
        /// <param name="fidStart">Starting point of data.</param>
        /// <param name="fidIncrement">FID increment of data.</param>
        public void WriteData(ILine line, IList<IChannel> channels, IList<IVector> vectors, double fidStart, double fidIncrement)
        {
            WriteData((LineImplementation)line, GetChannelImplementations(channels), GetVectorImplementations(vectors), fidStart, fidIncrement);
        }

        /// <summary>
        /// Read one or more channels into vectors for one line, then call method.
        /// </summary>
        /// <param name="line">Line to read.</param>
        /// <param name="channels">Channels to read.</param>
        /// <param name="method">Method to call for every line.</param>
        public void ReadData(ILine line, IList<IChannel> channels, Database.ReadDataVector method)
        {
            ReadData((LineImplementation)line, GetChannelImplementations(channels), method);
        }

        /// <summary>
        /// Read one or more channels into vectors for one or more lines, then call method.
        /// </summary>
        /// <param name="lines">List of lines to read.</param>
        /// <param name="channels">Channels to read.</param>
        /// <param name="method">Method to call for every line.</param>
        public void ReadData(ILineList lines, IList<IChannel> channels, Database.ReadDataVector method)
        {
            ReadData(GetLineImplementations(lines), GetChannelImplementations(channels), method);
        }

        /// <summary>
        /// Read one or more channels into vectors for all lines, one line at a time, then call method.
        /// </summary>
        /// <param name="channels">Channels to read.</param>
        /// <param name="method">Method to call for every line.</param>
        public void ReadData(IList<IChannel> channels, Database.ReadDataVector method)
        {
            ReadData(GetChannelImplementations(channels), method);
        }

        /// <summary>
        /// Read one or more channels into vectors for all selected lines, one line at a time.
        /// </summary>
        /// <param name="channels">Channels to read.</param>
        /// <param name="method">Method to call for every line.</param>
        public void ReadSelectedData(IList<IChannel> channels, Database.ReadDataVector method)
        {
            ReadSelectedData(GetChannelImplementations(channels), method);
        }

        private LineImplementation[] GetLineImplementations(IList<ILine> lines)
        {
            // Cast throws InvalidCastException at the first element that is not a
            // LineImplementation.
            return lines.Cast<LineImplementation>().ToArray();
        }

        private ChannelImplementation[] GetChannelImplementations(IList<IChannel> channels)
        {
            return channels.Cast<ChannelImplementation>().ToArray();
        }

        private VectorImplementation[] GetVectorImplementations(IList<IVector> vectors)
        {
            return vectors.Cast<VectorImplementation>().ToArray();
        }

        /// <summary>
        /// Runs Rangrid on the database.
        /// </summary>
        /// <param name="nameOfChannelToGrid">Name of the channel to be gridded</param>
        /// <param name="controlFileContents">Contents of rangrid control file. 
        /// Note that when 'contolUsesOutputSpecs' argument is set to false,
        /// the control should specify the grid file specifications like cell size, filter, interpolation parameters.
        /// When 'contolUsesOutputSpecs' argument is set to true,
        /// the control should not  specify the grid file specifications.</param>
        /// <param name="outputFilename">Output filename with path.</param>
        public void RunRangrid(string nameOfChannelToGrid, string controlFileContents, string outputFilename)
        {
            // X, Y and the target channel are all checked before any temp file is written, so a
            // failed check leaves nothing on disk.
            string xChan = GetXChannelName();
            if (string.IsNullOrEmpty(xChan))
            {
                throw new UnmanagedException(@_("Database has no X channel"));
            }
            string yChan = GetYChannelName();
            if (string.IsNullOrEmpty(yChan))
            {
                throw new UnmanagedException(@_("Database has no Y channel"));
            }
            if (!DoesChannelExist(nameOfChannelToGrid))
            {
                throw new UnmanagedException(string.Format(@_("Database has no {0} channel"), nameOfChannelToGrid));
            }

            string conFileName = null;
            try
            {
                // The control contents go into a randomly named ".con" file in the temp folder.
                // This keeps concurrent runs from colliding.
                conFileName = Path.Combine(Path.GetTempPath(), Path.ChangeExtension(Path.GetRandomFileName(), _n("con")));
                File.WriteAllText(conFileName, controlFileContents);

                if (idb.sRunRangrid(xChan, yChan, nameOfChannelToGrid, conFileName, outputFilename) != 0)
                {
                    throw new UnmanagedException(_n("sRunRangrid"));
                }
            }
            finally
            {
                // If the path could not be built, conFileName is still null. File.Exists returns
                // false for null, so cleanup is skipped.
                if (File.Exists(conFileName))
                {
                    File.Delete(conFileName);
                }
            }
        }


        /// <summary>
        /// Single expression evaluator.
        /// </summary>
        /// <remarks>Given a set of lines, this will replace the input channels in expression with
        /// the values from the specified line. For example;
        /// 
        /// 	double slope=0.0;	//define slope is sure it is not garbage
        /// 	double offset=0.0;	//define offset is sure it is not garbage
        /// 	iDB.Math( new ILine[] {line test}, "channelOut = slope * channel1 + offset ");
        /// 
        /// will replace channelOut in line test with the result of the calculation for the line
        /// specified.</remarks>
        /// <param name="lines">Single line, a list of lines, or a line collection to process.</param>
        /// <param name="expression">Expression to apply to input lines.</param>
        public void Math(ILineList lines, string expression)
        {
            IntPtr exp = IntPtr.Zero;
            try
            {
                // The expression is compiled once and then applied to each line in turn.
                exp = idb.hCreateExp(expression);
                if (exp == IntPtr.Zero)
                {
                    throw new UnmanagedException(_n("hCreateExp"));
                }
                // If a line fails, the lines already processed keep their results. Lines that are
                // not LineImplementation throw InvalidCastException.
                foreach (ILine line in lines)
                {
                    if (idb.sApplyExp(exp, ((LineImplementation)line).symbolID) != 0)
                    {
                        throw new UnmanagedException(_n("sApplyExp"));
                    }
                }
            }
            finally
            {
                // The compiled expression is released whether or not a line failed.
                if (exp != IntPtr.Zero)
                {
                    idb.DestroyExp(exp);
                }
            }
        }

        internal static Func<string, DB_MODE, int, int, IDB> CreateIDB =
            (string fileName, DB_MODE mode, int lineCount, int channelCount) =>
            {
                // The first block holds every initial line and channel plus 100 spare items. For
                // example, 10 lines and 5 channels give 115 items per block.
                int itemsPerBlock = lineCount + channelCount + 100;
                int blocks = 2;
                int blockSize = 100;
                // The database is created in the requested mode with the literal "SUPER" and an
                // empty string. The opening code passes the same pair.
                return IDB.ipCreate(fileName, _n("SUPER"), string.Empty, mode, lineCount, channelCount, itemsPerBlock, blocks, blockSize, 1024, BF_COMPRESS.BF_COMPRESS_UNDEFINED);
            };

        internal static Func<string, DB_MODE, IDB> OpenIDB =
            (string fileName, DB_MODE mode) =>
            {
                return IDB.ipOpen(fileName, _n("SUPER"), string.Empty, mode);
            };

        /// <summary>
        /// Wraps DB_FID classes to compare Fids after each read.
        /// </summary>
        internal class DataReader : IDisposable
        {
            VectorImplementation[] vectors;
            ChannelImplementation[] channels;
            DB_FID[] fids;

            DatabaseImplementation database;

            public DataReader(DatabaseImplementation database, ChannelImplementation[] channels)
            {
                this.database = database;
                this.channels = channels;
                vectors = new VectorImplementation[channels.Length];
                fids = new DB_FID[channels.Length];

                Init();
            }

            /// <summary>
            /// Get a list of all the vectors in the reader
            /// </summary>
            public IList<IVector> Vectors
            {
                get
                {
                    // A new list is built on each call, but it holds the same vector instances the
                    // reader keeps reusing.
                    var nlist = new List<IVector>();

                    foreach (var vector in vectors)
                    {
                        nlist.Add(vector);
                    }

                    return nlist;
                }
            }

            /// <summary>
            /// Read one line using the particular channel criteria from this reader.
            /// </summary>
            /// <param name="line">input line symbol.</param>
            /// <param name="fidStart">Output fidStart value.</param>
            /// <param name="fidIncrement">Output fidIncrement value.</param>
            /// <param name="length">Length of vector data.</param>
            public void ReadLine(LineImplementation line, out double fidStart, out double fidIncrement, out int length)
            {
                int ourLength = 0;
                double ourFidStart = 0.0;
                double ourFidIncrement = 0.0;

                for (int i = 0; i < channels.Length; i++)
                {
                    // Each channel is read into its own vector and its own fid record. The reused
                    // vectors and fid records are overwritten on every line, so callers get valid
                    // contents only until the next ReadLine.
                    if (database.idb.sReadData(line.symbolID, channels[i].symbolID, vectors[i].GetVV(), fids[i]) != 0)
                    {
                        throw new UnmanagedException(_n("IDB.sReadData"));
                    }

                    // The first channel in the array sets the length, fid start and fid increment
                    // for the whole line. Reordering the channels changes which one the others are
                    // resampled onto.
                    if (i == 0)
                    {
                        ourLength = vectors[i].Length;
                        ourFidStart = fids[i].dFidStart;
                        ourFidIncrement = fids[i].dFidIncr;
                    }
                    else
                    {
                        //resample to match with the first input channel
                        if (ourLength != vectors[i].Length ||
                            ourFidStart != fids[i].dFidStart ||
                            ourFidIncrement != fids[i].dFidIncr)
                        {
                            // Linear resampling from this channel's own fid start and increment
                            // onto the first channel's start, increment and length. For example,
                            // with a first channel at start 0, increment 0.1 and 100 samples, and
                            // this channel at start 0, increment 0.2 and 50 samples, this vector
                            // becomes 100 samples spaced 0.1 apart.
                            if (vectors[i].GetVV().sResample(fids[i].dFidStart, fids[i].dFidIncr, ourFidStart, ourFidIncrement, ourLength, (short)Database.Resamp.LINEAR) != 0)
                            {
                                throw new UnmanagedException(_n("IVV.sResample"));
                            }
                        }
                    }
                }
                // The values returned always describe the first channel. After resampling, they
                // describe every vector in the reader.
                fidIncrement = ourFidIncrement;
                fidStart = ourFidStart;
                length = ourLength;
            }

            /// <summary>
            /// Cleanup any unmanaged resource.
            /// </summary>
            public void Dispose()
            {
                Cleanup();
            }

            private void Init()
            {
                for (int i = 0; i < channels.Length; i++)
                {
                    // Every slot starts as null so that Cleanup can tell which entries were
                    // allocated if Init fails partway through.
                    vectors[i] = null;
                    fids[i] = null;
                }

                try
                {
                    for (int i = 0; i < channels.Length; i++)
                    {
                        //locK symbol for read operation
                        channels[i].EnsureLockedForRead();
                        // One fid record and one vector are created per channel. The vector
                        // matches the channel's own data type, so resampling writes into that
                        // type.
                        fids[i] = new DB_FID();
                        vectors[i] = database.CreateChannelVector(channels[i]);
                    }
                }
                catch (Exception)
                {
                    //cleanup the arrays if there is any exceptions
                    Cleanup();
                    // Whatever was allocated is released before the exception is rethrown, so a
                    // failed constructor leaves no native objects behind.
                    throw;
                }
            }

            /// <summary>
            /// release all unmanaged objects
            /// </summary>
            private void Cleanup()
            {
                // Null entries are skipped, so this is safe after a partial Init.
                foreach (var vector in vectors)
                {
                    if (vector != null)
                    {
                        vector.Dispose();
                    }
                }

                foreach (var val in fids)
                {
                    if (val != null)
                    {
                        val.Dispose();
                    }
                }
            }
        };
    };
};
