/*
 * Lines and channels are read and written through an IDB handle plus a symbol ID. Each native call
 * that returns nonzero is turned into an UnmanagedException naming that call. Every symbol carries
 * two lock flags, set at construction or by EnsureLockedForRead/EnsureLockedForWrite. The public
 * properties go through LockAnd* helpers, which use ReadLockAndDo or ReadWriteLockAndDo to take a
 * lock for just one call when the symbol isn't already locked. Static handler delegates can
 * replace the native name and line-category lookups. The list classes dispose or update each
 * element they hold, and the two methods classes pass their calls on to DatabaseImplementation and
 * IGS.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    /// <summary>
    /// Implementation of ISymbol
    /// </summary>
    class SymbolImplementation : NonGuiTranslateClass
    {
        /// <summary>
        /// Parameterless callback run by ReadLockAndDo and ReadWriteLockAndDo; callers return
        /// values by assigning captured locals inside an anonymous delegate.
        /// </summary>
        public delegate void Action();

        /// <summary>
        /// When non-null, GetSymbolName calls this with the IDB and symbol ID instead of querying
        /// the native buffer.
        /// </summary>
        static internal Func<IDB, int, string> GetSymbolNameHandler;

        /// <summary>
        /// lockedRead and lockedWrite tell the object which locks the caller already holds; Dispose
        /// releases them through UnLockSymbol.
        /// </summary>
        internal SymbolImplementation(DatabaseImplementation database, IDB idb,
            int symbolID, bool lockedRead, bool lockedWrite)
        {
            this.database = database;
            this.idb = idb;
            this.symbolID = symbolID;
            this.lockedRead = lockedRead;
            this.lockedWrite = lockedWrite;
        }

        /// <summary>
        /// Used by ChannelImplementation.ComputeStatistics to get the selected lines and read
        /// channel data.
        /// </summary>
        protected internal DatabaseImplementation database;
        protected internal IDB idb;
        public int symbolID;

        /// <summary>
        /// While a flag is true, the lock-and-do helpers run their callback without locking or
        /// unlocking; Dispose unlocks if either flag is set.
        /// </summary>
        bool lockedRead;
        bool lockedWrite;

        #region ISymbol Members

        public string Name
        {
            get
            {
                return LockAndGetSymbolName();
            }
        }

        public DateTime CreationDate
        {
            get
            {
                return LockAndGetSymbolDate();
            }
        }

        public string Units
        {
            get
            {
                return LockAndGetChannelUnits();
            }
            set
            {
                LockAndSetChannelUnits(value);
            }
        }


        #endregion

        #region Locking Methods

        /// <summary>
        /// Takes a read lock that is kept until Dispose, so later ReadLockAndDo calls skip their
        /// own lock and unlock.
        /// </summary>
        public void EnsureLockedForRead()
        {
            if (!lockedRead)
            {
                this.LockSymbolForRead();
                this.lockedRead = true;
            }
        }

        /// <summary>
        /// Locks are swapped, not stacked: a held read lock is released before the read/write lock
        /// is taken, and both flags are set because write access includes reading.
        /// </summary>
        public void EnsureLockedForWrite()
        {
            if (!lockedWrite)
            {
                if (lockedRead)
                {
                    // if already locked for read, unlock
                    this.UnLockSymbol();
                }
                this.LockSymbolForReadWrite();
                this.lockedRead = true;
                this.lockedWrite = true;
            }
        }

        void LockSymbolForRead()
        {
            // A nonzero return from sLockSymb means the lock failed, and the flags are left
            // unchanged.
            if (idb.sLockSymb(this.symbolID, DB_LOCK.DB_LOCK_READONLY, 0) != 0)
            {
                throw new UnmanagedException(_n("IDB.sLockSymb"));
            }
        }

        void LockSymbolForReadWrite()
        {
            if (idb.sLockSymb(this.symbolID, DB_LOCK.DB_LOCK_READWRITE, 0) != 0)
            {
                throw new UnmanagedException(_n("IDB.sLockSymb"));
            }
        }

        void UnLockSymbol()
        {
            // For a symbol erased while locked, the unlock is skipped without error, so finally
            // blocks and Dispose do not throw.
            if (idb.bErasedSymb(this.symbolID))
            {
                return; // silently ignore the unlock attempt if the symbol has bee erased
            }
            if (idb.sUnLockSymb(this.symbolID) != 0)
            {
                throw new UnmanagedException(_n("IDB.sUnLockSymb"));
            }
        }

        #endregion

        #region Basic query methods


        /// <summary>
        /// The caller must already hold a lock; LockAndGetSymbolName and GetSymbolDate's error path
        /// call this from inside one.
        /// </summary>
        string GetSymbolName()
        {
            if (GetSymbolNameHandler == null)
            {
                // A 1024-capacity UTF-8 buffer is filled by the native call, and the finally block
                // disposes it whether the call succeeds or throws.
                UTF8RefString name = new UTF8RefString(String.Empty, 1024);
                try
                {
                    if (idb.sGetSymbolName(this.symbolID, ref name, name.Capacity) != 0)
                    {
                        throw new UnmanagedException(_n("IDB.sGetSymbolName"));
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
            }
            return GetSymbolNameHandler.Invoke(idb,this.symbolID);
        }

        DateTime GetSymbolDate()
        {
            // The native date comes back as a double, which IGS.sBreakDate splits into year, month
            // and day.
            double idate = idb.GetSymbolDate(this.symbolID);
            short year = 0;
            short month = 0;
            short day = 0;
            if (IGS.sBreakDate(idate, ref year, ref month, ref day) != 0)
            {
                throw new UnmanagedException(_n("IGS.sBreakDate"));
            }

            // The DateTime constructor rejects out-of-range parts, such as a month or day of 0,
            // and that failure surfaces as a FormatException naming the symbol.
            try
            {
                return new DateTime(year, month, day);
            }
            catch
            {
                // GetSymbolName runs under the same lock the caller already holds, so building the
                // message needs no new lock.
                throw new FormatException(String.Format(_("Unable to determine the date for symbol {0}"), GetSymbolName()));
            }
        }

        DateTime GetSymbolLineDate()
        {
            double idate = idb.GetSymbolLineDate(this.symbolID);
            short year = 0;
            short month = 0;
            short day = 0;
            if (IGS.sBreakDate(idate, ref year, ref month, ref day) != 0)
            {
                throw new UnmanagedException(_n("IGS.sBreakDate"));
            }

            try
            {
                return new DateTime(year, month, day);
            }
            catch
            {
                throw new FormatException(String.Format(_("Unable to determine the date for line {0}"), GetSymbolName()));
            }
        }

        /// <summary>
        /// No lock is taken here; LockAndGetSymbolFlightNumber supplies it.
        /// </summary>
        int GetSymbolFlightNumber()
        {
            return idb.GetSymbolLineFlight(this.symbolID);
        }

        string GetChannelUnits()
        {
            UTF8RefString unitString = new UTF8RefString(String.Empty, 1024);
            try
            {
                if (idb.sGetChannelUnits(this.symbolID, ref unitString, unitString.Capacity) != 0)
                {
                    throw new UnmanagedException(_n("IDB.sGetChannelUnits"));
                }
                return unitString.ToString();
            }
            finally
            {
                if (unitString != null)
                {
                    unitString.Dispose();
                }
            }
        }

        /// <summary>
        /// Needs write access, which LockAndSetChannelUnits provides through ReadWriteLockAndDo.
        /// </summary>
        void SetChannelUnits(string units)
        {
            if (idb.sSetChannelUnits(this.symbolID, units) != 0)
            {
                throw new UnmanagedException(_n("IDB.sSetChannelUnits"));
            }
        }

        #endregion

        #region Self-locking methods

        /// <summary>
        /// The delegate assigns the captured local; if it throws, the exception propagates after
        /// ReadLockAndDo has released any temporary lock.
        /// </summary>
        string LockAndGetSymbolName()
        {
            string name = null;
            this.ReadLockAndDo(
                delegate()
                {
                    name = GetSymbolName();
                });
            return name;
        }

        /// <summary>
        /// Locks and gets the date of the symbol. Dates not set in the symbol
        /// are set as 0/0/0
        /// </summary>
        DateTime LockAndGetSymbolDate()
        {
            // The initial value satisfies definite assignment: the delegate either overwrites it
            // or throws, so it is never returned as is.
            DateTime date = new DateTime();
            this.ReadLockAndDo(
                delegate()
                {
                    date = GetSymbolDate();
                });
            return date;
        }

        /// <summary>
        /// Locks and gets the date of the symbol. Dates not set in the symbol
        /// are set as 0/0/0
        /// </summary>
        public DateTime LockAndGetSymbolLineDate()
        {
            DateTime date = new DateTime();
            this.ReadLockAndDo(
                delegate()
                {
                    date = GetSymbolLineDate();
                });
            return date;
        }

        /// <summary>
        /// Locks and gets the flight number. If no flight number exists, 0 is returned.
        /// </summary>
        /// <returns>flight number.</returns>
        public int LockAndGetSymbolFlightNumber()
        {
            // Placeholder for definite assignment; the delegate always overwrites it with the
            // native result.
            int flightNumber = 0;
            this.ReadLockAndDo(
                delegate()
                {
                    flightNumber = GetSymbolFlightNumber();
                });
            return flightNumber;
        }

        string LockAndGetChannelUnits()
        {
            string units = null;
            this.ReadLockAndDo(delegate()
            {
                units = GetChannelUnits();
            });
            return units;
        }

        /// <summary>
        /// Setting units needs write access, so this path uses the read/write helper rather than
        /// the read helper.
        /// </summary>
        void LockAndSetChannelUnits(string units)
        {
            this.ReadWriteLockAndDo(
                delegate()
                {
                    SetChannelUnits(units);
                });
        }
        #endregion



        #region LockAndDo

        /// <summary>
        /// Without a held read lock, the lock lasts only for this call. locked becomes true only
        /// after locking succeeds, so a failed lock is never unlocked. The flags are not changed,
        /// so each call locks and unlocks again.
        /// </summary>
        public void ReadLockAndDo(Action method)
        {
            if (this.lockedRead)
            {
                method();
            }
            else
            {
                bool locked = false;
                try
                {
                    LockSymbolForRead();
                    locked = true;
                    method();
                }
                finally
                {
                    if (locked)
                    {
                        UnLockSymbol();
                    }
                }
            }
        }

        /// <summary>
        /// call to ensure read + write access is locked before calling Action() method
        /// </summary>
        /// <param name="method">method</param>
        public void ReadWriteLockAndDo(Action method)
        {
            // A held write lock lets the method run directly. Otherwise a temporary read/write
            // lock is taken; a held read lock is released for it and taken again afterwards.
            if (this.lockedWrite)
            {
                method();
            }
            else
            {
                bool locked = false;
                bool readReleased = false;
                try
                {
                    if (this.lockedRead)
                    {
                        UnLockSymbol();
                        // The release is recorded so the finally block restores the read lock even
                        // if the callback throws.
                        readReleased = true;
                    }
                    LockSymbolForReadWrite();
                    locked = true;
                    method();
                }
                finally
                {
                    if (locked)
                    {
                        // The temporary read/write lock must be dropped before the read lock can
                        // be taken back.
                        UnLockSymbol();
                    }
                    if (readReleased)
                    {
                        // Retaking the read lock keeps lockedRead, which was never cleared, true
                        // to the actual lock state.
                        LockSymbolForRead();
                    }
                }
            }
        }
        #endregion


        #region IDisposable Members

        /// <summary>
        /// A single UnLockSymbol is enough, because EnsureLockedForWrite replaces a read lock
        /// instead of adding a second one.
        /// </summary>
        public void Dispose()
        {
            if (lockedRead || lockedWrite)
            {
                this.UnLockSymbol();
            }
        }

        #endregion

    }

    /// <summary>
    /// Handle line symbols.
    /// </summary>
    class LineImplementation : SymbolImplementation, ILine
    {
        /// <summary>
        /// When non-null, Category uses this delegate instead of the native category code.
        /// </summary>
        internal static Func<IDB, int, LineCategory> GetLineCategoryHandler = null;

        internal LineImplementation(DatabaseImplementation database, IDB idb, int lineID) :
            base(database, idb, lineID, false, false)
        {
        }

        internal LineImplementation(DatabaseImplementation database, IDB idb,
            int lineID, bool lockedRead, bool lockedWrite)
            : base(database, idb, lineID, lockedRead, lockedWrite)
        {
        }

        #region ILine Members

        public LineCategory Category
        {
            get
            {
                if ( GetLineCategoryHandler == null )
                {
                    // Native codes map as follows: 100 is Flight and 200 is Group. Any other value
                    // throws SwitchOnEnumerationNotImplemented carrying that code. No lock is
                    // taken for this query.
                    int category = this.idb.sGetSymbolCategory(this.symbolID);
                    switch (category)
                    {
                        case 100:
                            return LineCategory.Flight;
                        case 200:
                            return LineCategory.Group;
                        default:
                            throw new SwitchOnEnumerationNotImplemented(category);
                    }
                }
                return GetLineCategoryHandler.Invoke(this.idb, this.symbolID);
            }
        }

        public DateTime LineDate
        {
            get
            {
                return LockAndGetSymbolLineDate();
            }
        }

        public int FlightNumber
        {
            get
            {
                return LockAndGetSymbolFlightNumber();
            }
        }
        #endregion
    }

    /// <summary>
    /// Handle channel based queries.
    /// </summary>
    class ChannelImplementation : SymbolImplementation, IChannel
    {
        internal ChannelImplementation(DatabaseImplementation database, IDB idb, int channelID) :
            base(database, idb, channelID, false, false)
        {
        }

        internal ChannelImplementation(DatabaseImplementation database, IDB idb,
            int channelID, bool lockedRead, bool lockedWrite)
            : base(database, idb, channelID, lockedRead, lockedWrite)
        {
        }

        #region Basic query methods
        /// <summary>
        /// Returns the raw native type code under a read lock. A result of 10 is treated as a
        /// failure and thrown inside the delegate, so the temporary lock is still released.
        /// </summary>
        int GetChannelType()
        {
            int type = 0;
            this.ReadLockAndDo(delegate()
                {
                    type = this.idb.lGetChannelType(this.symbolID);
                    if (type == 10)
                    {
                        throw new UnmanagedException(_n("IDB.lGetChannelType"));
                    }
                });
            return type;
        }

        /// <summary>
        /// A non-negative code is cast straight to DataType, so the enum values must match the
        /// native codes; any negative code means Variable.
        /// </summary>
        Ixritra.Core.Data.DataType ConvertFromIxritra(int type)
        {
            if (type >= 0)
            {
                return (Ixritra.Core.Data.DataType)type;
            }
            return Ixritra.Core.Data.DataType.Variable;
        }
        #endregion

        #region IChannel members
        public Ixritra.Core.Data.DataType Type
        {
            get
            {
                int channelType = GetChannelType();
                return ConvertFromIxritra(channelType);
            }
        }

        public int VariableSize
        {
            get
            {
                // A negative type encodes a variable size, for example -32 gives 32; fixed types
                // return 0.
                int ixritraType = GetChannelType();
                if (ixritraType < 0)
                {
                    return -ixritraType;
                }
                return 0;
            }
        }

        /// <summary>
        /// The cast to short keeps only the low 16 bits, so for example 70000 becomes 4464.
        /// </summary>
        public void SetDecimals(int decimalPlaces)
        {
            this.ReadWriteLockAndDo(delegate()
            {
                if (this.idb.sSetChannelDecimals(this.symbolID, (short)decimalPlaces) != 0)
                {
                    throw new UnmanagedException(_n("IDB.sSetChannelDecimals"));
                }
            });
        }

        public Ixritra.Core.IStatistics ComputeStatistics()
        {
            // The using block disposes the selected-line list when the method ends, and the list
            // disposes each line in it.
            using (ILineList selectedLines = this.database.GetSelectedLines())
            {
                IStatistics stats = null;
                try
                {
                    // On success the caller owns the returned statistics; they are disposed here
                    // only on an exception, and the catch rethrows it unchanged.
                    stats = new StatisticsImplementation();
                    using (VectorImplementation vec = new VectorImplementation(Ixritra.Core.Data.DataType.DOUBLE))
                    {
                        // read data
                        using (ISequenceProgress prog = Progress.CreateSequence(_("Computing Channel Statistics"), selectedLines.Count()))
                        {
                            // Count() is evaluated on each pass. CheckStop can throw to cancel the
                            // loop, and the catch below then disposes the partial statistics.
                            for (int i = 0; i < selectedLines.Count(); i++)
                            {
                                prog.CheckStop();
                                prog.Sequence = i;
                                double x, y;
                                // For each line, the channel's values are read into vec, which is
                                // refilled on each pass and added to the running statistics; x and
                                // y are not used.
                                this.database.ReadData(selectedLines[i], this, vec, out x, out y);
                                stats.AddData(vec);
                            }
                            return stats;
                        }
                    }
                }
                catch (Exception)
                {
                    if (stats != null)
                    {
                        stats.Dispose();
                    }
                    throw;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// List of lines.
    /// </summary>
    class LineListImplementation : List<ILine>, ILineList
    {
        #region IDisposable Members

        /// <summary>
        /// Disposes each line but leaves them in the list.
        /// </summary>
        public void Dispose()
        {
            foreach (ILine line in this)
            {
                line.Dispose();
            }
        }

        #endregion
    }

    /// <summary>
    /// List of channels.
    /// </summary>
    class ChannelListImplementation : List<IChannel>, IChannelList
    {
        #region IDisposable Members

        public void Dispose()
        {
            foreach (IChannel channel in this)
            {
                channel.Dispose();
            }
        }

        #endregion

        #region IChannelList Members

        /// <summary>
        /// Each channel takes its own write lock. The first failure stops the loop, and channels
        /// already updated keep their new decimals.
        /// </summary>
        public void SetDecimals(int decimalPlaces)
        {
            foreach (IChannel channel in this)
            {
                channel.SetDecimals(decimalPlaces);
            }
        }

      #endregion
    }

    /// <summary>
    /// Implementation of methods related to databases.
    /// </summary>
    public class DatabaseMethodsImplementation : CoreMocking.IDatabaseMethods
    {
        #region IDatabaseMethods members

        public IDatabase Open(string fileName)
        {
            // The second argument is false here and true in OpenReadOnly.
            return new DatabaseImplementation(fileName, false);
        }

        public IDatabase OpenReadOnly(string fileName)
        {
            return new DatabaseImplementation(fileName, true);
        }

        public IDatabase Create(string fileName, int lineCount, int channelCount)
        {
            return new DatabaseImplementation(fileName, lineCount, channelCount);
        }

        /// <summary>
        /// Returns true when a scanned database has valid coordinate system
        /// </summary>
        /// <param name="fileName">name of database</param>
        /// <returns>true when database has coordiantes</returns>
        public bool DoesDatabaseHaveCoordinateSystem(string fileName)
        {
            // Opens through Database.OpenReadOnly, and both the database and the coordinate system
            // are disposed before the result is returned.
            using (IDatabase db = Database.OpenReadOnly(fileName))
            {
                using (ICoordinateSystem coordinateSystem = db.GetCoordinateSystem())
                {
                    return coordinateSystem.HasCoordinateSystem;
                }
            }
        }

        /// <summary>
        /// Create an empty channel list.
        /// </summary>
        public IChannelList CreateChannelList()
        {
            return new ChannelListImplementation();
        }

        /// <summary>
        /// Create an empty line list.
        /// </summary>
        public ILineList CreateLineList()
        {
            return new LineListImplementation();
        }

        #endregion
    }

    /// <summary>
    /// Implementation of methods related to data.
    /// </summary>
    class DataMethodsImplementation : CoreMocking.IDataMethods
    {
        #region IDataMethods Members

        public double GetDoubleDummy()
        {
            // Forwards to IGS, which holds the native dummy value.
            return IGS.GetDoubleDummy();
        }

        public float GetFloatDummy()
        {
            return IGS.GetFloatDummy();
        }

        #endregion
    }
}
