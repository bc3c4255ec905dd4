using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixritra.Engine.Core.SWIG;
using static Ixritra.Core.Data;
using System.Security.Cryptography;
namespace Ixritra.Core
{
    /// <summary>
    /// Wrapper for a Ixritra Exploration Manager database.
    /// </summary>
    public class DatabaseImplementation : NonGuiTranslateClass, IDatabase, IDisposable
    {
        #region IDB Function Wrappers

        /// <summary>
        /// Instance delegate fields let the native calls be substituted. Each wraps one native
        /// query and turns a non-zero status into an UnmanagedException.
        /// </summary>
        internal Func<IDB, string> FileNameHandler = delegate (IDB idb)
        {
            UTF8RefString name = null;
            try
            {
                // The native call fills a buffer of at most 1024 characters. The same capacity is
                // passed so it cannot write past the buffer.
                name = new UTF8RefString(string.Empty, 1024);
                if (idb.sGetFileName(ref name, name.Capacity) != 0)
                {
                    throw new UnmanagedException(_n("IDB.sGetFileName"));
                }

                return name.ToString();
            }
            finally
            {
                if (name != null)
                {
                    name.Dispose();
                }
            }
        };

        internal Func<IDB, int> LineCountHandler = delegate (IDB idb)
        {
            int count = 0;
            if (idb.sInfo(DB_INFO.LINE_COUNT, ref count) != 0)
            {
                throw new UnmanagedException(_n("IDB.sInfo"));
            }

            return count;
        };

        internal Func<IDB, int> ChannelCountHandler = delegate (IDB idb)
        {
            int count = 0;
            if (idb.sInfo(DB_INFO.CHAN_COUNT, ref count) != 0)
            {
                throw new UnmanagedException(_n("IDB.sInfo"));
            }

            return count;
        };

        internal Func<IIPJ> CreateIIPJ = delegate()
        {
            return IIPJ.ipCreate();
        };

        /// <summary>
        /// Static and replaceable so that database creation can be swapped out. The constructor
        /// treats a null return as failure.
        /// </summary>
        internal static Func<string, DB_MODE, int, int, IDB> CreateIDB = delegate (string fileName, DB_MODE mode, int lineCount, int channelCount)
        {
            // These fixed sizing values are passed through to the native creator. The symbol table
            // size is lines plus channels plus 100, for example 10 lines and 20 channels give 130.
            const int EditSpace = 100;
            const int MaxDatasets = 2;
            const int ArchiveThreshold = 100;
            const int NameLength2 = 1024;
            const BF_COMPRESS BlockCompression = BF_COMPRESS.UNDEFINED;

            // lineCount and channelCount are checked non-negative by the constructor, but their
            // sum is not checked for int overflow.
            int size = lineCount + channelCount + EditSpace;
            return IDB.ipCreate(fileName, _n("SUPER"), string.Empty, mode, lineCount, channelCount, size, MaxDatasets, ArchiveThreshold, NameLength2, BlockCompression);
        };

        /// <summary>
        /// Opens an existing file in read or edit mode. A null return is turned into an
        /// UnmanagedException by the constructor.
        /// </summary>
        internal static Func<string, DB_MODE, IDB> OpenIDB = delegate (string fileName, DB_MODE mode)
        {
            return IDB.ipOpen(fileName, _n("SUPER"), string.Empty, mode);
        };

        #endregion

        #region Constructor

        /// <summary>
        /// Construct a new a Ixritra Exploration Manager database object. 
        /// </summary>
        /// <param name="fileName">Existing Exploration Manager database file.</param>
        /// <param name="readOnly">Set to true for read-only access, else read/write.</param>
        public DatabaseImplementation(string fileName, bool readOnly)
        {
            // Fails fast before the native open if the file is missing, so a bad path gives a
            // clear error instead of a null database.
            Assert.ThatFileExists(fileName);

            DB_MODE mode = readOnly ? DB_MODE.READ : DB_MODE.EDIT;

            idb = OpenIDB.Invoke(fileName, mode);

            if (idb == null)
            {
                throw new UnmanagedException(_n("IDB.ipOpen"));
            }
        }

        /// <summary>
        /// Construct a new a Ixritra Exploration Manager database object. 
        /// </summary>
        /// <param name="fileName">Non-existent Exploration Manager database file to create.</param>
        /// <param name="lineCount">Expected number of lines.</param>
        /// <param name="channelCount">Expected number of channels.</param>
        public DatabaseImplementation(string fileName, int lineCount, int channelCount)
        {
            if (lineCount < 0)
                throw new ArgumentOutOfRangeException(_n("lineCount"), _n("lineCount cannot be less than zero."));

            if (channelCount < 0)
                throw new ArgumentOutOfRangeException(_n("channelCount"), _n("channelCount cannot be less than zero."));

            idb = CreateIDB.Invoke(fileName, DB_MODE.EDIT, lineCount, channelCount);

            if (idb == null)
            {
                throw new UnmanagedException(_n("IDB.ipCreate"));
            }
        }

        #endregion

        private IDB idb;

        /// <summary>
        /// Releases every symbol lock held through this database before the native object is
        /// destroyed. Dispose is not guarded against a second call.
        /// </summary>
        public void Dispose()
        {
            idb.sUnLockAllSymb();
            idb.Destroy();
            idb.Dispose();
        }

        public IDB GetInternalDatabase()
        {
            return idb;
        }

        /// <summary>
        /// Get the file name of the database.
        /// </summary>
        public string FileName
        {
            get
            {
                return FileNameHandler.Invoke(idb);
            }
        }

        /// <summary>
        /// Get the number of lines in the database.
        /// </summary>
        public int LineCount
        {
            get
            {
                return LineCountHandler.Invoke(idb);
            }
        }

        /// <summary>
        /// Get the number of channels in the database.
        /// </summary>
        public int ChannelCount
        {
            get
            {
                return ChannelCountHandler.Invoke(idb);
            }
        }

        internal ICoordinateSystem GetCoordinateSystem(int xChanSymbol, int yChanSymbol)
        {
            // The equality check comes before the -1 checks, so passing -1 for both reports "must
            // be different" rather than "invalid".
            if (xChanSymbol == yChanSymbol)
                throw new ArgumentException(_("Coordinate System"), _("The input X and Y channels must be different"));

            if (xChanSymbol == -1)
                throw new ArgumentException(_("Coordinate System"), _("The input X channel symbol is invalid"));

            if (yChanSymbol == -1)
                throw new ArgumentException(_("Coordinate System"), _("The input Y channel symbol is invalid"));

            // Both are declared before the try block so the finally block can release whichever
            // ones were created, even if creation or lookup fails partway.
            IIPJ xIPJ = null, yIPJ = null;
            try
            {
                xIPJ = CreateIIPJ.Invoke();
                if (xIPJ == null)
                {
                    throw new UnmanagedException(_n("IIPJ.ipCreate - X"));
                }
                yIPJ = CreateIIPJ.Invoke();
                if (yIPJ == null)
                {
                    throw new UnmanagedException(_n("IIPJ.ipCreate - Y"));
                }
                if (idb.sGetIPJ(xChanSymbol, xIPJ) != 0)
                {
                    throw new UnmanagedException(_n("IIPJ.sGetIPJ - X"));
                }
                if (idb.sGetIPJ(yChanSymbol, yIPJ) != 0)
                {
                    throw new UnmanagedException(_n("IIPJ.sGetIPJ - Y"));
                }
                // X and Y must carry exactly the same projection. A near match is rejected rather
                // than picking one of them.
                if (xIPJ.fCompareExactly(yIPJ) == false)
                {
                    throw new ArgumentException(_("Coordinate System"), _("The input X and Y channels do not have the same coordinate system"));
                }
                // Both native projection objects are destroyed in the finally block right after
                // this. The returned coordinate system therefore must not keep a reference to xIPJ
                // beyond its constructor.
                return new CoordinateSystemImplementation(xIPJ);
            }
            finally
            {
                if (xIPJ != null)
                {
                    xIPJ.Destroy();
                    xIPJ.Dispose();
                }
                if (yIPJ != null)
                {
                    yIPJ.Destroy();
                    yIPJ.Dispose();
                }
            }
        }

        /// <summary>
        /// Get a new coordinate system object from a given database X & Y channel pair.
        /// </summary>
        /// <param name="xChannel">Ixritra Exploration Manager X channel in IDB.</param>
        /// <param name="yChannel">Ixritra Exploration Manager Y channel in IDB.</param>
        public ICoordinateSystem GetCoordinateSystem(string xChannel, string yChannel)
        {
            // Throws a NullReferenceException if xChannel is null. The comparison is ordinal and
            // case-sensitive, so names differing only in case pass this check and are left to the
            // symbol lookup.
            if (xChannel.Equals(yChannel))
                throw new ArgumentException(_("Coordinate System"), _("The input X and Y channels must be different"));

            int xSymbol = this.idb.hFindSymb(xChannel, (short)CLASSIFY.CHAN);
            if (xSymbol == -1)
                throw new ArgumentException(_("Coordinate System"), _("The input X channel does not exist in the database"));

            int ySymbol = this.idb.hFindSymb(yChannel, (short)CLASSIFY.CHAN);
            if (ySymbol == -1)
                throw new ArgumentException(_("Coordinate System"), _("The input Y channel does not exist in the database"));

            return GetCoordinateSystem(xSymbol, ySymbol);
        }


        /// <summary>
        /// Get a new coordinate system object from the x and y channels in the database.
        /// </summary>
        /// <returns>The current coordinate system of the loaded database</returns>
        public ICoordinateSystem GetCoordinateSystem()
        {
            int xSymbol = this.idb.hGetXYZChan(DB_CHAN.X);
            int ySymbol = this.idb.hGetXYZChan(DB_CHAN.Y);
            // A database without an X or Y channel yields a default coordinate system instead of
            // an error. This differs from SetCoordinateSystem, which throws in that case.
            if (xSymbol == -1 || ySymbol == -1)
            {
                return new CoordinateSystemImplementation();
            }
            return GetCoordinateSystem(xSymbol, ySymbol);
        }

        /// <summary>
        /// Set database coordinate system.
        /// </summary>
        /// <param name="coordinateSystem">Coordinate system to set.</param>
        public void SetCoordinateSystem(ICoordinateSystem coordinateSystem)
        {
            if (coordinateSystem == null)
                throw new ArgumentNullException(_n("coordinateSystem"), _n("Coordinate system cannot be null."));

            int xSymbol = this.idb.hGetXYZChan(DB_CHAN.X);
            int ySymbol = this.idb.hGetXYZChan(DB_CHAN.Y);
            if (xSymbol == -1 || ySymbol == -1)
                throw new InvalidOperationException(_("No X & Y channels available to set coordinate system"));

            // The same projection is stored on both the X and Y channels in a single native call.
            if (this.idb.sSetIPJ(xSymbol, ySymbol, coordinateSystem.IPJ) != 0)
            {
                throw new UnmanagedException(_n("IIPJ.sSetIPJ"));
            }
        }

        /// <summary>
        /// Get a CRC for the database.
        /// </summary>
        /// <remarks>
        /// Two Exploration Manager databases generated equally between different software versions and platform generally, 
        /// but not always, have the same CRC. 
        /// </remarks>
        public int GetCRC()
        {
            string tempPath = Path.GetTempPath();
            // A fresh GUID prefix keeps the export files of concurrent calls apart in the shared
            // temp folder. It also lets the finally block delete exactly this call's files by
            // pattern.
            string tempGuidPrefix = Guid.NewGuid().ToString();
            DirectoryInfo directory = new DirectoryInfo(tempPath);
            int crc = 0;
            try
            {
                // The export is given a path prefix rather than a full file name. The file read
                // below is assumed to be the prefix plus ".data.xml".
                if (this.idb.sExportToXML(Path.Combine(tempPath, tempGuidPrefix)) != 0)
                {
                    throw new UnmanagedException(_n("IDB.sExportToXML"));
                }

                MD5 md5Provider = new MD5CryptoServiceProvider();

                string fileName = Path.Combine(tempPath, string.Format("{0}.data.xml", tempGuidPrefix));
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    // The stream has just been opened and is already at position 0. The seek only
                    // guarantees that the whole file is hashed.
                    stream.Seek(0, SeekOrigin.Begin);
                    byte[] hash = md5Provider.ComputeHash(stream);
                    // Folds only the first four bytes of the MD5 digest into an int. Since crc
                    // starts at 0, the XOR just returns those bytes as a little- or big-endian
                    // int, depending on BitConverter.IsLittleEndian. Only the exported
                    // "<guid>.data.xml" file is hashed; any other files the export writes are
                    // ignored.
                    crc ^= BitConverter.ToInt32(hash, 0);
                }
            }
            finally
            {
                // The prefix is a GUID string with no wildcard characters, so the "<guid>*"
                // pattern matches only files created by this call.
                FileInfo[] tempFiles = directory.GetFiles(string.Format("{0}*", tempGuidPrefix), SearchOption.TopDirectoryOnly);
                foreach (FileInfo file in tempFiles)
                {
                    if (File.Exists(file.FullName))
                    {
                        File.Delete(file.FullName);
                    }
                }
            }
            return crc;
        }

        /// <summary>
        /// Create a new channel in the database
        /// </summary>
        /// <param name="channelName">Channel name.</param>
        /// <param name="type">Channel type.</param>
        /// <returns>Ixritra.Core.Channel</returns>
        public IChannel CreateChannel(string channelName, Data.DataType type)
        {
            Assert.ThatStringIsNonEmpty(channelName);

            int symbol = this.idb.hNewSymb(channelName, (short)CLASSIFY.CHAN, (short)GDB_SYMB.ORIGINAL, (short)type);
            if (symbol == -1)
            {
                throw new UnmanagedException(_n("IDB.hNewSymb"));
            }

            // The two true flags are passed only on the create paths. GetChannel and GetLine
            // construct their objects without them.
            ChannelImplementation newChannel = new ChannelImplementation(this, idb, symbol, true, true);
            return newChannel;
        }

        /// <summary>
        /// Create a new set of channels in the database.
        /// </summary>
        /// <param name="channelList">List of channel names and types.</param>
        public IChannelList CreateChannels(IList<KeyValuePair<string, DataType>> channelList)
        {
            IChannelList channels = new ChannelListImplementation();

            try
            {
                // Channels are created one by one. If one fails, the wrapper objects already
                // collected are disposed, but the channels already created remain in the database.
                foreach (KeyValuePair<string, DataType> channelInfo in channelList)
                {
                    channels.Add(this.CreateChannel(channelInfo.Key, channelInfo.Value));
                }
            }
            catch (Exception)
            {
                channels.Dispose();
                throw;
            }

            return channels;
        }

        /// <summary>
        /// Create a new set of channels in the database from a list of existing channels. Only the name and type of the input channels are used.
        /// </summary>
        /// <param name="channelList">List of channels for creation.</param>
        public IChannelList CreateChannels(IChannelList channelList)
        {
            IChannelList channels = new ChannelListImplementation();

            try
            {
                // Only the name and type of each input channel are used. If a name already exists,
                // CreateChannel fails and the partial list is disposed.
                foreach (IChannel channelInfo in channelList)
                {
                    channels.Add(this.CreateChannel(channelInfo.Name, channelInfo.Type));
                }
            }
            catch (Exception)
            {
                channels.Dispose();
                throw;
            }

            return channels;
        }

        /// <summary>
        /// Returns a list of channels from the database.
        /// </summary>
        /// <param name="channelList">List of channels from which the returned channels are used to look up the existing database channels.</param>
        public IChannelList GetChannels(IEnumerable<IChannel> channelList)
        {
            IChannelList channels = new ChannelListImplementation();

            try
            {
                // Looks up every channel by name in this database, so the inputs may come from
                // another database. The first missing name throws and disposes what was gathered.
                foreach (IChannel channelInfo in channelList)
                {
                    channels.Add(this.GetChannel(channelInfo.Name));
                }
            }
            catch (Exception)
            {
                channels.Dispose();
                throw;
            }

            return channels;
        }

        /// <summary>
        /// Create a new flight line object in the database.
        /// </summary>
        /// <param name="lineName">Line name.</param>
        /// <param name="category">Category of line.</param>
        public ILine CreateLine(string lineName, Ixritra.Core.LineCategory category)
        {
            Assert.ThatStringIsNonEmpty(lineName);

            int lineCategory;
            // Only Flight and Group can be mapped. Any other category throws before a symbol is
            // created.
            switch (category)
            {
                case LineCategory.Flight:
                    lineCategory = (int)CATEGORY.FLIGHT_LINE;
                    break;

                case LineCategory.Group:
                    lineCategory = (int)CATEGORY.GROUP;
                    break;

                default:
                    throw new SwitchOnEnumerationNotImplemented(category);
            }

            int symbol = this.idb.hNewSymb(lineName, (short)CLASSIFY.LINE, (short)GDB_SYMB.ORIGINAL, (short)lineCategory);
            if (symbol == -1)
            {
                // The message names hNewSymbEx even though hNewSymb is the call, so a search for
                // the failing call must allow for this.
                throw new UnmanagedException(_n("IDB.hNewSymbEx"));
            }

            return new LineImplementation(this, idb, symbol, true, true);
        }

        // Create a vector of target type
        private VectorImplementation CreateChannelVector(ChannelImplementation channel)
        {
            return new VectorImplementation(channel.Type);
        }

        /// <summary>
        /// Check whether a channel exits in the database.
        /// </summary>
        /// <param name="channelName">Name of channel to check for existance.</param>
        public bool DoesChannelExist(string channelName)
        {
            Assert.ThatStringIsNonEmpty(channelName);

            return (this.idb.hFindSymb(channelName, (short)CLASSIFY.CHAN) != -1);
        }

        /// <summary>
        /// Get a channel from the database.
        /// </summary>
        /// <param name="channelName">Name of channel to get from database.</param>
        /// <exception cref="UnmanagedException">If channel cannot be found.</exception>
        public IChannel GetChannel(string channelName)
        {
            Assert.ThatStringIsNonEmpty(channelName);

            int symbol = this.idb.hFindSymb(channelName, (short)CLASSIFY.CHAN);
            if (symbol == -1)
            {
                throw new UnmanagedException(string.Format(_("Unable to get the {0} channel in the database."), channelName));
            }

            return new ChannelImplementation(this, idb, symbol);
        }

        // Get the x, y, or z channel in the database
        private IChannel GetXYZChannel(DB_CHAN channelID)
        {
            int symbol = this.idb.hGetXYZChan(channelID);
            if (symbol == -1)
            {
                return null;
            }

            return new ChannelImplementation(this, idb, symbol);
        }

        /// <summary>
        /// Get the x channel in the database.
        /// </summary>
        /// <returns>A channel object if the X channel was successfully retrieved. 
        /// NULL if the database has no X channel or if reading/accessing the channel is not permitted.</returns>
        public IChannel GetXChannel()
        {
            return GetXYZChannel(DB_CHAN.X);
        }

        /// <summary>
        /// Get the y channel in the database.
        /// </summary>
        /// <returns>A channel object if the Y channel was successfully retrieved. 
        /// NULL if the database has no Y channel or if reading/accessing the channel is not permitted.</returns>
        public IChannel GetYChannel()
        {
            return GetXYZChannel(DB_CHAN.Y);
        }

        /// <summary>
        /// Get the z channel in the database.
        /// </summary>
        /// <returns>A channel object if the Z channel was successfully retrieved. 
        /// NULL if the database has no Z channel or if reading/accessing the channel is not permitted.</returns>
        public IChannel GetZChannel()
        {
            return GetXYZChannel(DB_CHAN.Z);
        }

        /// <summary>
        /// Get the name of the x channel in the database.
        /// </summary>
        public string GetXChannelName()
        {
            using (IChannel x = GetXChannel())
            {
                return x != null ? x.Name : string.Empty;
            }
        }

        /// <summary>
        /// Get the name of the Y channel in the database.
        /// </summary>
        public string GetYChannelName()
        {
            using (IChannel y = GetYChannel())
            {
                return y != null ? y.Name : string.Empty;
            }
        }

        /// <summary>
        /// Get the name of the Z channel in the database.
        /// </summary>
        public string GetZChannelName()
        {
            using (IChannel z = GetZChannel())
            {
                return z != null ? z.Name : string.Empty;
            }
        }

        // Set the X, Y, or Z channel in the database
        private void SetXYZChannel(DB_CHAN channelId, string name)
        {
            if (idb.sSetXYZChan(channelId, name) != 0)
            {
                throw new UnmanagedException(_n("idb.sSetXYZChan"));
            }
        }

        /// <summary>
        /// Delete a channel in the database.
        /// </summary>
        /// <param name="channelName">Name of channel to delete.</param>
        /// <exception cref="UnmanagedException">If channel cannot be found, used or deleted.</exception>
        public void DeleteChannel(string channelName)
        {
            Assert.ThatStringIsNonEmpty(channelName);

            int symbol = this.idb.hFindSymb(channelName, (short)CLASSIFY.CHAN);
            if (symbol == -1)
            {
                throw new UnmanagedException(string.Format(_("Unable to get the {0} channel in the database."), channelName));
            }

            // The channel is write-locked before deletion because the native delete works on a
            // locked symbol. This lock is not released here.
            if (idb.sLockSymb(symbol, DB_LOCK.WRITE, 0) != 0)
            {
                throw new UnmanagedException(_n("IDB.sLockSymb"));
            }

            if (this.idb.sDeleteSymbol(symbol) != 0)
            {
                throw new UnmanagedException(_n("IDB.sDeleteSymbol"));
            }
        }

        /// <summary>
        /// Deletes provided channels if present
        /// </summary>
        /// <param name="channels"></param>
        public void DeleteChannelsIfPresent(IEnumerable<string> channels)
        {
            // Checking existence first means missing names are skipped silently. A name that
            // exists but cannot be locked or deleted still throws.
            foreach (string channel in channels)
            {
                if (DoesChannelExist(channel))
                {
                    DeleteChannel(channel);
                }
            }
        }

        /// <summary>
        /// Set the x channel name in the database.
        /// </summary>
        /// <param name="name">New x channel name.</param>
        public void SetXChannelName(string name)
        {
            SetXYZChannel(DB_CHAN.X, name);
        }

        /// <summary>
        /// Set the y channel name in the database.
        /// </summary>
        /// <param name="name">New y channel name.</param>
        public void SetYChannelName(string name)
        {
            SetXYZChannel(DB_CHAN.Y, name);
        }

        /// <summary>
        /// Set the z channel name in the database.
        /// </summary>
        /// <param name="name">New z channel name.</param>
        public void SetZChannelName(string name)
        {
            SetXYZChannel(DB_CHAN.Z, name);
        }

        /// <summary>
        /// Set the x channel in the database.
        /// </summary>
        /// <param name="xChannel">New x channel.</param>
        public void SetXChannel(IChannel xChannel)
        {
            // Only the channel's name is forwarded. The channel does not have to belong to this
            // database, but a channel of that name must exist here.
            SetXChannelName(xChannel.Name);
        }

        /// <summary>
        /// Set the y channel in the database.
        /// </summary>
        /// <param name="yChannel">New y channel.</param>
        public void SetYChannel(IChannel yChannel)
        {
            SetYChannelName(yChannel.Name);
        }

        /// <summary>
        /// Set the z channel in the database.
        /// </summary>
        /// <param name="zChannel">New z channel.</param>
        public void SetZChannel(IChannel zChannel)
        {
            SetZChannelName(zChannel.Name);
        }

        /// <summary>
        /// Check whether a line exits in the database.
        /// </summary>
        /// <param name="lineName">Name of line to check for existance.</param>
        public bool DoesLineExist(string lineName)
        {
            Assert.ThatStringIsNonEmpty(lineName);

            return (this.idb.hFindSymb(lineName, (short)CLASSIFY.LINE) != -1);
        }

        /// <summary>
        /// Get a line from the database.
        /// </summary>
        /// <param name="lineName">Name of line to get from database.</param>
        /// <exception cref="UnmanagedException">If line cannot be found.</exception>
        public ILine GetLine(string lineName)
        {
            Assert.ThatStringIsNonEmpty(lineName);

            int symbol = this.idb.hFindSymb(lineName, (short)CLASSIFY.LINE);
            if (symbol == -1)
            {
                throw new UnmanagedException(string.Format(_("Unable to get the {0} line in the database."), lineName));
            }

            return new LineImplementation(this, idb, symbol);
        }

        /// <summary>
        /// Wraps each symbol from an INT vector as a line object without checking it. The caller
        /// owns and must dispose the returned list.
        /// </summary>
        private ILineList GetLineList(VectorImplementation lineList)
        {
            int[] lineSymbols = lineList.GetIntArray();

            ILineList returnList = new LineListImplementation();
            for (int i = 0; i < lineSymbols.Length; i++)
            {
                returnList.Add(new LineImplementation(this, idb, lineSymbols[i]));
            }
            return returnList;
        }

        /// <summary>
        /// Get a list of all lines in the database.
        /// </summary>
        /// <returns>List of line objects.</returns>
        public ILineList GetLines()
        {
            // The vector is disposed when this method returns. The symbols are copied into an int
            // array first, so the returned list does not depend on it.
            using (VectorImplementation allLines = new VectorImplementation(DataType.INT))
            {
                if (idb.ListAllLines(allLines.GetVV()) != 0)
                {
                    throw new UnmanagedException(_n("IDB.ListAllLines"));
                }

                return GetLineList(allLines);
            }
        }

        /// <summary>
        /// Get a list of all selected lines in the database.
        /// </summary>
        /// <returns>List of line objects.</returns>
        public ILineList GetSelectedLines()
        {
            using (VectorImplementation selectedLines = new VectorImplementation(DataType.INT))
            {
                if (idb.ListSelectedLines(selectedLines.GetVV()) != 0)
                {
                    throw new UnmanagedException(_n("IDB.ListSelectedLines"));
                }

                return GetLineList(selectedLines);
            }
        }

        /// <summary>
        /// Get a list of channels in the database.
        /// </summary>
        /// <returns>List of channel objects.</returns>
        public IChannelList GetChannels()
        {
            using (VectorImplementation sVv = new VectorImplementation(DataType.INT))
            {
                if (idb.ListAllChannels(sVv.GetVV()) != 0)
                {
                    // The message names ListAllLines although ListAllChannels is the call.
                    throw new UnmanagedException(_n("IDB.ListAllLines"));
                }

                int[] lineSymbols = sVv.GetIntArray();

                IChannelList returnList = new ChannelListImplementation();
                for (int i = 0; i < lineSymbols.Length; i++)
                {
                    returnList.Add(new ChannelImplementation(this, idb, lineSymbols[i]));
                }

                return returnList;
            }
        }

        /// <summary>
        /// Get a list of line names in the database.
        /// </summary>
        /// <returns>List of line names.</returns>
        public string[] GetLineNames()
        {
            using (ILineList lines = GetLines())
            {
                // ToArray forces the names to be read before the list and its line objects are
                // disposed.
                return lines.Select(x => x.Name).ToArray();
            }
        }

        /// <summary>
        /// Get a list of selected line names in the database.
        /// </summary>
        /// <returns>List of line names.</returns>
        public string[] GetSelectedLineNames()
        {
            using (ILineList lines = GetSelectedLines())
            {
                return lines.Select(x => x.Name).ToArray();
            }
        }

        /// <summary>
        /// Get a list of channel names in the database.
        /// </summary>
        /// <returns>List of channel names.</returns>
        public string[] GetChannelNames()
        {
            using (IChannelList channels = GetChannels())
            {
                return channels.Select(x => x.Name).ToArray();
            }
        }

        /// <summary>
        /// Write data for a symbol into the current database. Data length is also set up to length of input vector.
        /// </summary>
        /// <param name="line">Line to write into.</param>
        /// <param name="channel">Channel to write.</param>
        /// <param name="vector">Data vector to write.</param>
        /// <param name="fidStart">Fid start.</param>
        /// <param name="fidIncrement">Fid increment.</param>
        internal void WriteData(LineImplementation line, ChannelImplementation channel, VectorImplementation vector, double fidStart, double fidIncrement)
        {
            if (this.idb.sWriteData(line.symbolID, channel.symbolID, vector.GetVV(), SWIGConvert.CreateFid(fidStart, fidIncrement)) != 0)
            {
                throw new UnmanagedException(_n("IDB.sWriteData"));
            }
        }

        /// <summary>
        /// Write data for multiple channels into the current database. Data length is also set up to length of input vector.
        /// </summary>
        /// <param name="line">Line to write into.</param>
        /// <param name="channels">Channels to write.</param>
        /// <param name="vectors">Data vectors to write.</param>
        /// <param name="fidStart">Fid start.</param>
        /// <param name="fidIncrement">Fid increment.</param>
        internal void WriteData(LineImplementation line, ChannelImplementation[] channels, VectorImplementation[] vectors, double fidStart, double fidIncrement)
        {
            // Both arrays must have the same length. Each pair is then written with the same fid
            // start and increment.
            if (channels.Count() != vectors.Count())
            {
                throw new InvalidOperationException(_("Channels and Vectors must match"));
            }
            // Writes are not transactional. If a write fails partway, the channels before it have
            // already been written.
            for (int i = 0; i < channels.Count(); i++)
            {
                if (this.idb.sWriteData(line.symbolID, channels[i].symbolID, vectors[i].GetVV(), SWIGConvert.CreateFid(fidStart, fidIncrement)) != 0)
                {
                    throw new UnmanagedException("IDB.sWriteData");
                }
            }
        }

        /// <summary>
        /// Get the length of a data section in the database without loading the entire channel into memory.
        /// </summary>
        /// <param name="line">Line to read.</param>
        /// <param name="channel">Channel to read.</param>
        internal int GetDataLength(LineImplementation line, ChannelImplementation channel)
        {
            int length = 0;
            // The length query runs under the channel's read lock, which is released afterwards
            // per ReadLockAndDo.
            channel.ReadLockAndDo(
            delegate
            {
                length = this.idb.lGetChannelLength(line.symbolID, channel.symbolID);
            });

            return length;
        }

        /// <summary>
        /// Reads data from a database.
        /// </summary>
        /// <param name="line">Line to read from.</param>
        /// <param name="channel">Channel to read from.</param>
        /// <param name="vector">Vector to read data into.</param>
        /// <param name="fidStart">Fid start.</param>
        /// <param name="fidIncrement">Fid increment.</param>
        internal void ReadData(LineImplementation line, ChannelImplementation channel, VectorImplementation vector, out double fidStart, out double fidIncrement)
        {
            double ourFidStart = 0;
            double ourFidIncrement = 0;

            // The fid values are captured in locals inside the delegate because out parameters
            // cannot be assigned within an anonymous method.
            channel.ReadLockAndDo(
            delegate
            {
                using (DB_FID fid = new DB_FID())
                {
                    if (this.idb.sReadData(line.symbolID, channel.symbolID, vector.GetVV(), fid) != 0)
                    {
                        throw new UnmanagedException(_n("IDB.sReadData"));
                    }

                    ourFidStart = fid.dFidStart;
                    ourFidIncrement = fid.dFidIncr;
                }
            });

            fidStart = ourFidStart;
            fidIncrement = ourFidIncrement;
        }

        internal VectorImplementation ReadData(LineImplementation line, ChannelImplementation channel, out double fidStart, out double fidIncrement)
        {
            // The caller owns the returned vector, which has the channel's own type.
            VectorImplementation vector = CreateChannelVector(channel);
            ReadData(line, channel, vector, out fidStart, out fidIncrement);
            return vector;
        }

        internal VectorImplementation ReadDataAs(LineImplementation line, ChannelImplementation channel, DataType type, out double fidStart, out double fidIncrement)
        {
            // The native read converts the data to the requested type. The caller owns the vector.
            VectorImplementation vector = new VectorImplementation(type);
            ReadData(line, channel, vector, out fidStart, out fidIncrement);
            return vector;
        }

        // Reads the given channels in a loaded database into the given vectors for each line. 
        // With each line, a user-defined callback executes to do doStuff for the given vectors.
        internal void ReadData(LineImplementation line, ChannelImplementation[] channels, Database.ReadDataVector method)
        {
            // A single reader serves one line. Its vectors are disposed after the callback, so the
            // callback must not keep them.
            using (DataReader loadedVectors = new DataReader(this, channels))
            {
                double fidStart, fidIncrement;
                int length;
                loadedVectors.ReadLine(line, out fidStart, out fidIncrement, out length);
                method(line, channels, loadedVectors.Vectors.ToList(), fidStart, fidIncrement, length);
            }
        }

        // Reads the given channels in a loaded database into the given vectors for each line. 
        // With each line, a user-defined callback executes to do doStuff for the given vectors.
        internal void ReadData(LineImplementation[] lines, ChannelImplementation[] channels, Database.ReadDataVector method)
        {
            using (DataReader loadedVectors = new DataReader(this, channels))
            {
                // Progress advances once per line. CheckStop before each read lets a cancellation
                // stop the loop between lines.
                using (ISequenceProgress progress = Progress.CreateSequence(_n("Reading Database..."), lines.Count()))
                {
                    int countReadLines = 0;
                    foreach (LineImplementation line in lines)
                    {
                        progress.CheckStop();
                        // Sequence is set to the number of lines already finished, so the first
                        // line reports 0.
                        progress.Sequence = countReadLines++;

                        double fidStart, fidIncrement;
                        int length;
                        loadedVectors.ReadLine(line, out fidStart, out fidIncrement, out length);
                        method(line, channels, loadedVectors.Vectors.ToList(), fidStart, fidIncrement, length);
                    }
                }
            }
        }

        // Loop through all lines in loaded database using a vector for each channel
        internal void ReadData(ChannelImplementation[] channels, Database.ReadDataVector method)
        {
            foreach (ChannelImplementation channel in channels)
            {
                // Locks are taken before the lines are listed. DataReader also ensures each lock
                // again in Init.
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
        /// Get the total length of required memory to hold all primary channel data in loaded database.
        /// </summary>
        public int GetDataLength()
        {
            int totalLength = 0;
            using (ILineList lines = GetLines())
            {
                using (IChannelList channels = GetChannels())
                {
                    // Only the first channel's length is summed across lines. With no channels the
                    // total is 0, and it can overflow int for very large databases.
                    if (channels.Count() > 0)
                    {
                        for (int i = 0; i < lines.Count(); i++)
                        {
                            totalLength += GetDataLength(lines[i], channels[0]);
                        }
                    }
                }
            }

            return totalLength;
        }

        /// <summary>
        /// Gets the length of the specified channel on the specified line.
        /// </summary>
        /// <param name="line">Line to read.</param>
        /// <param name="channel">Channel to read.</param>
        public int GetDataLength(ILine line, IChannel channel)
        {
            // The casts throw InvalidCastException for interface implementations other than the
            // ones in this library.
            return GetDataLength((LineImplementation)line, (ChannelImplementation)channel);
        }

        /// <summary>
        /// Reads data for a channel into a vector.
        /// </summary>
        /// <param name="line">Line to read from.</param>
        /// <param name="channel">Channel to read.</param>
        /// <param name="vector">Vector to read into.</param>
        /// <param name="fidStart">Fid start.</param>
        /// <param name="fidIncrement">Fid increment.</param>
        public void ReadData(ILine line, IChannel channel, IVector vector, out double fidStart, out double fidIncrement)
        {
            ReadData((LineImplementation)line, (ChannelImplementation)channel, (VectorImplementation)vector, out fidStart, out fidIncrement);
        }

        /// <summary>
        /// Read the data from a channel returning a new IVector that holds the data. This method does not handle vector rank dimensions so use a vector that handles it.
        /// </summary>
        /// <param name="line">line to read from</param>
        /// <param name="channel">channel to read from</param>
        /// <param name="fidStart">fid start</param>
        /// <param name="fidIncrement">fid increment for data</param>
        public IVector ReadData(ILine line, IChannel channel, out double fidStart, out double fidIncrement)
        {
            return ReadData((LineImplementation)line, (ChannelImplementation)channel, out fidStart, out fidIncrement);
        }

        /// <summary>
        /// Read the data from a channel into a vector of a different type
        /// </summary>
        /// <param name="line">line to read from</param>
        /// <param name="channel">channel to read from</param>
        /// <param name="type">data type to return vector as</param>
        /// <param name="fidStart">starting fid of the data</param>
        /// <param name="fidIncrement">fid increment of the data</param>
        /// <returns>loaded vector</returns>
        public IVector ReadDataAs(ILine line, IChannel channel, DataType type, out double fidStart, out double fidIncrement)
        {
            return ReadDataAs((LineImplementation)line, (ChannelImplementation)channel, type, out fidStart, out fidIncrement);
        }

        /// <summary>
        /// Write data for a channel into the current database from an existing vector.
        /// </summary>
        /// <param name="line">Line to write into.</param>
        /// <param name="channel">Channel to write.</param>
        /// <param name="vector">Data vector to write.</param>
        /// <param name="fidStart">Fid start.</param>
        /// <param name="fidIncrement">Fid increment.</param>
        public void WriteData(ILine line, IChannel channel, IVector vector, double fidStart, double fidIncrement)
        {
            WriteData((LineImplementation)line, (ChannelImplementation)channel, (VectorImplementation)vector, fidStart, fidIncrement);
        }

        /// <summary>
        /// Write data for multiple channels into the current database.
        /// </summary>
        /// <param name="line">Line to write into.</param>
        /// <param name="channels">Channels to write.</param>
        /// <param name="vectors">Data vectors to write.</param>
        /// <param name="fidStart">Fid start.</param>
        /// <param name="fidIncrement">Fid increment.</param>
        public void WriteData(ILine line, IList<IChannel> channels, IList<IVector> vectors, double fidStart, double fidIncrement)
        {
            WriteData((LineImplementation)line, GetChannelImplementations(channels), GetVectorImplementations(vectors), fidStart, fidIncrement);
        }

        /// <summary>
        /// Reads data from a database.
        /// </summary>
        /// <param name="line">Line to read.</param>
        /// <param name="channels">Channels to read.</param>
        /// <param name="method">Callback method.</param>
        public void ReadData(ILine line, IList<IChannel> channels, Database.ReadDataVector method)
        {
            ReadData((LineImplementation)line, GetChannelImplementations(channels), method);
        }

        /// <summary>
        /// Read data in a list of channels in the database for each line in a database.
        /// </summary>
        /// <param name="lines">List of lines in the database.</param>
        /// <param name="channels">List of channels.</param>
        /// <param name="method">Delegate that generates useable data from the vector of channels. Loops through each line in the database using a callback for each channel and their vectors.</param>
        public void ReadData(ILineList lines, IList<IChannel> channels, Database.ReadDataVector method)
        {
            ReadData(GetLineImplementations(lines), GetChannelImplementations(channels), method);
        }

        /// <summary>
        /// Read data in a list of channels in the database for all lines in a loaded database.
        /// </summary>
        /// <param name="channels">List of channels.</param>
        /// <param name="method">Delegate that generates useable data from the vector of channels. Loops through each line in the database using a callback for for a channel and their vectors.</param>
        public void ReadData(IList<IChannel> channels, Database.ReadDataVector method)
        {
            ReadData(GetChannelImplementations(channels), method);
        }

        /// <summary>
        /// Read data in a list of channels in the database for all lines that are selected in a loaded database.
        /// </summary>
        /// <param name="channels">List of channels.</param>
        /// <param name="method">Delegate that generates useable data from the vector of channels. Loops through each line in the database using a callback for for a channel and their vectors.</param>
        public void ReadSelectedData(IList<IChannel> channels, Database.ReadDataVector method)
        {
            ReadSelectedData(GetChannelImplementations(channels), method);
        }

        /// <summary>
        /// Helper method to get an array of LineImplementation from a list of ILine
        /// </summary>
        /// <param name="lines">input list of lines</param>
        /// <returns>array of lineimplementations representing the input list</returns>
        private LineImplementation[] GetLineImplementations(IList<ILine> lines)
        {
            // Cast throws if any item is not a LineImplementation. ToArray takes a snapshot, so
            // changes to the list afterwards have no effect.
            return lines.Cast<LineImplementation>().ToArray();
        }

        /// <summary>
        /// Helper method to get an array of ChannelImplementation from a list of IChannel
        /// </summary>
        /// <param name="channels">input list of channels</param>
        /// <returns>array of channelimplementations representing the input list</returns>
        private ChannelImplementation[] GetChannelImplementations(IList<IChannel> channels)
        {
            return channels.Cast<ChannelImplementation>().ToArray();
        }

        /// <summary>
        /// Helper method to get an array of VectorImplementation from a list of IVector
        /// </summary>
        /// <param name="vectors">input list of vectors</param>
        /// <returns>array of vectorimplementations representing the input list</returns>
        private VectorImplementation[] GetVectorImplementations(IList<IVector> vectors)
        {
            return vectors.Cast<VectorImplementation>().ToArray();
        }

        /// <summary>
        /// Get the loaded database registry setting for the specified parameter. 
        /// </summary>
        /// <remarks>
        /// This method replicates the GX function: GXDBREG_get_symb_setting(-1, parameter, value, value_len);
        /// </remarks>
        /// <param name="parameter">Parameter to get setting for.</param>
        public string GetDatabaseRegSymbSetting(string parameter)
        {
            UTF8RefString value = null;
            try
            {
                value = new UTF8RefString(string.Empty, 1024);

                // Symbol -1 addresses the database-level settings rather than a line. Values
                // longer than the 1024 buffer are subject to the native call's limit.
                if (idb.sGetRegSymbSetting(-1, parameter, ref value, value.Capacity) != 0)
                {
                    throw new UnmanagedException(_n("IDB.sGetRegSymbSetting"));
                }

                return value.ToString();
            }
            finally
            {
                if (value != null)
                {
                    value.Dispose();
                }
            }
        }

        /// <summary>
        /// Set the loaded database registry setting for the specified parameter. 
        /// </summary>
        /// <remarks>
        /// This method replicates the GX function: GXDBREG_set_symb_setting(-1, parameter, value);
        /// </remarks>
        /// <param name="parameter">Parameter to get setting for.</param>
        ///  <param name="value">Value to set.</param>
        public void SetDatabaseRegSymbSetting(string parameter, string value)
        {
            if (this.idb.sSetRegSymbSetting(-1, parameter, value) != 0)
            {
                throw new UnmanagedException(_n("IDB.sSetRegSymbSetting"));
            }
        }

        /// <summary>
        /// Get the loaded database registry setting for the line and specified parameter.         
        /// </summary>
        /// <remarks>
        /// This method replicates the GX function: GXDBREG_get_symb_setting((symbol)line, parameter, value, value_len);
        /// </remarks>
        /// <param name="line">Line to get setting from.</param>
        /// <param name="parameter">Parameter to get setting for.</param>
        public string GetLineRegSymbSetting(ILine line, string parameter)
        {
            UTF8RefString value = null;
            try
            {
                value = new UTF8RefString(string.Empty, 1024);

                // Per-line settings are keyed by the line's symbol, so line must be a
                // LineImplementation from this database.
                int lineSymbolId = ((LineImplementation)line).symbolID;
                if (this.idb.sGetRegSymbSetting(lineSymbolId, parameter, ref value, value.Capacity) != 0)
                {
                    throw new UnmanagedException(_n("IDB.sGetRegSymbSetting"));
                }

                return value.ToString();
            }
            finally
            {
                if (value != null)
                {
                    value.Dispose();
                }
            }
        }

        /// <summary>
        /// Set the loaded database registry setting for the line and specified parameter.         
        /// </summary>
        /// <remarks>
        /// This method replicates the GX function: GXDBREG_set_symb_setting((symbol)line, parameter, value);
        /// </remarks>
        /// <param name="line">Line to get setting from.</param>
        /// <param name="parameter">Parameter to get setting for.</param>
        ///  <param name="value">Value to set.</param>
        public void SetLineRegSymbSetting(ILine line, string parameter, string value)
        {
            int lineSymbolId = ((LineImplementation)line).symbolID;
            if (this.idb.sSetRegSymbSetting(lineSymbolId, parameter, value) != 0)
            {
                throw new UnmanagedException(_n("IDB.sSetRegSymbSetting"));
            }
        }

        /// <summary>
        /// Helper class to read in a number of channels on a vector by vector method because when you have a lot of channels
        /// it might not be possible to store all data in memory at once.
        /// </summary>
        internal class DataReader : IDisposable
        {
            private VectorImplementation[] vectors;
            private ChannelImplementation[] channels;
            private DB_FID[] fids;
            private DatabaseImplementation database;

            /// <summary>
            /// Return the list of loaded vectors.
            /// </summary>
            public IList<IVector> Vectors
            {
                // Builds a new list on every call, but the list holds the same vector instances
                // the reader owns and refills. It does not hold copies.
                get
                {
                    List<IVector> returnVectors = new List<IVector>();
                    foreach (VectorImplementation vector in vectors)
                    {
                        returnVectors.Add(vector);
                    }
                    return returnVectors;
                }
            }

            /// <summary>
            /// Instantiate a new channel reader object 
            /// </summary>
            /// <param name="database">database to read from</param>
            /// <param name="channels">channels to read.</param>
            public DataReader(DatabaseImplementation database, ChannelImplementation[] channels)
            {
                this.database = database;
                this.channels = channels;
                this.vectors = new VectorImplementation[channels.Length];
                this.fids = new DB_FID[channels.Length];

                Init();
            }

            /// <summary>
            /// Read a line into the current vectors, all vectors must have the same fid start and fid increment.
            /// </summary>
            /// <param name="line">line to read</param>
            /// <param name="fidStart">fid start</param>
            /// <param name="fidIncrement">fid increment</param>
            /// <param name="length">length of data</param>
            public void ReadLine(LineImplementation line, out double fidStart, out double fidIncrement, out int length)
            {
                int count = 0;
                double start = 0;
                double increment = 0;
                // With an empty channels array the loop never runs, and the line is reported with
                // length 0, start 0 and increment 0.
                for (int i = 0; i < channels.Length; i++)
                {
                    // The same vectors and fid objects are reused for every line. Each read
                    // overwrites what the previous line left, so callers must copy any data they
                    // want to keep past the callback.
                    if (this.database.idb.sReadData(line.symbolID, channels[i].symbolID, vectors[i].GetVV(), fids[i]) != 0)
                    {
                        throw new UnmanagedException(_n("IDB.sReadData"));
                    }

                    // First lap we do a setup using first channel as control
                    if (i == 0)
                    {
                        count = vectors[i].Length;
                        start = fids[i].dFidStart;
                        increment = fids[i].dFidIncr;
                        continue;
                    }

                    // If for some reason data doesn't match or is not on the same fid, re-sample to the same params as control.
                    if (count != vectors[i].Length || start != fids[i].dFidStart || increment != fids[i].dFidIncr)
                    {
                        // Resamples this vector in place onto the first channel's start, increment
                        // and count by linear interpolation, so that every vector handed to the
                        // callback shares one index-to-fid mapping. For example, a channel at
                        // start 0, increment 0.5 against a control at start 0, increment 1 with
                        // count 10 ends with 10 samples taken at fids 0 through 9.
                        if (vectors[i].GetVV().sResample(fids[i].dFidStart, fids[i].dFidIncr, start, increment, count, (short)DATA_INTERP.LINEAR) != 0)
                        {
                            throw new UnmanagedException(_n("IVV.sResample"));
                        }
                    }
                }

                fidIncrement = increment;
                fidStart = start;
                length = count;
            }

            /// <summary>
            /// Disposes the object
            /// </summary>
            public void Dispose()
            {
                Cleanup();
            }

            #region Private Members

            private void Init()
            {
                // Clears every slot before allocation starts. If allocation fails partway, Cleanup
                // then sees nulls for the slots that were never filled and skips them.
                for (int i = 0; i < this.channels.Length; i++)
                {
                    this.vectors[i] = null;
                    this.fids[i] = null;
                }

                try
                {
                    for (int i = 0; i < this.channels.Length; i++)
                    {
                        // Each channel is read-locked before its vector is created, so reads in
                        // ReadLine happen under a read lock.
                        this.channels[i].EnsureLockedForRead();

                        this.fids[i] = new DB_FID();
                        this.vectors[i] = this.database.CreateChannelVector(this.channels[i]);
                    }
                }
                catch (Exception)
                {
                    this.Cleanup();
                    throw;
                }
            }

            /// <summary>
            /// Disposes only the vectors and fid objects. It does not release the channel read
            /// locks taken in Init.
            /// </summary>
            private void Cleanup()
            {
                foreach (VectorImplementation vector in this.vectors)
                {
                    if (vector != null)
                    {
                        vector.Dispose();
                    }
                }

                foreach (DB_FID fid in this.fids)
                {
                    if (fid != null)
                    {
                        fid.Dispose();
                    }
                }
            }

            #endregion
        }
    }
}
