/*
 * Base for database symbols such as lines and channels: it keeps the owning database, the native
 * IDB handle and the symbol number, and tracks whether this instance holds a read or a read-write
 * lock. Reads go through ReadLockAndDo, which locks only for the call when no lock is held; writes
 * go through ReadWriteLockAndDo, which swaps a held read lock for a read-write one and back. The
 * Ensure methods take a lock that stays until Dispose releases it. Any non-zero native return code
 * becomes an UnmanagedException.
 */
using System;
using Ixritra.SWIG;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    internal class SymbolImplementation : NonGuiTranslateClass
    {
        protected internal DatabaseImplementation database;
        protected internal IDB idb;
        public int symbolID;
        /// <summary>
        /// True whenever this instance holds any lock, since taking the read-write lock also sets
        /// it.
        /// </summary>
        private bool lockedRead;
        private bool lockedWrite;
        /// <summary>
        /// When set, every instance takes names from this delegate instead of the native lookup.
        /// </summary>
        internal static Func<IDB, int, string> GetSymbolNameHandler;
        internal SymbolImplementation(DatabaseImplementation database, IDB idb, int symbolID, bool lockedRead, bool lockedWrite)
        {
            this.database = database;
            this.idb = idb;
            this.symbolID = symbolID;
            this.lockedRead = lockedRead;
            this.lockedWrite = lockedWrite;
        }

        public string Name
        {
            get { return LockAndGetSymbolName(); }
        }

        public DateTime CreationDate
        {
            get { return LockAndGetSymbolDate(); }
        }

        public void EnsureLockedForRead()
        {
            if (lockedRead)
                return;

            LockSymbolForRead();
            lockedRead = true;
        }

        /// <summary>
        /// The native lock is not upgraded in place: a held read lock is released first, then the
        /// read-write lock is taken and both flags are set, leaving one lock held.
        /// </summary>
        public void EnsureLockedForWrite()
        {
            if (lockedWrite)
                return;

            if (lockedRead)
                UnLockSymbol();

            LockSymbolForReadWrite();
            lockedRead = true;
            lockedWrite = true;
        }

        private void LockSymbolForRead()
        {
            int returnCode = idb.sLockSymb(symbolID, DB_LOCK.READ_ONLY, 0);
            if (returnCode != 0)
                throw new UnmanagedException(_n("IDB.sLockSymb"));
        }

        private void LockSymbolForReadWrite()
        {
            int returnCode = idb.sLockSymb(symbolID, DB_LOCK.READ_WRITE, 0);
            if (returnCode != 0)
                throw new UnmanagedException(_n("IDB.sLockSymb"));
        }

        private void UnLockSymbol()
        {
            int returnCode = idb.sUnLockSymb(symbolID);
            if (returnCode != 0)
                throw new UnmanagedException(_n("IDB.sUnLockSymb"));
        }

        private string GetSymbolName()
        {
            if (GetSymbolNameHandler != null)
                return GetSymbolNameHandler(idb, symbolID);

            UTF8RefString utf8RefBuffer = null;
            try
            {
                // A buffer of capacity 1024 is passed together with that capacity, and the finally
                // block disposes it whether the call succeeds or throws.
                utf8RefBuffer = new UTF8RefString(string.Empty, 1024);
                int returnCode = idb.sGetSymbolName(symbolID, ref utf8RefBuffer, utf8RefBuffer.Capacity);
                if (returnCode != 0)
                    throw new UnmanagedException(_n("IDB.sGetSymbolName"));

                return utf8RefBuffer.ToString();
            }
            finally
            {
                if (utf8RefBuffer != null)
                    utf8RefBuffer.Dispose();
            }
        }

        private DateTime GetSymbolDate()
        {
            double ixritraDate = idb.GetSymbolDate(symbolID);
            short year = 0;
            short month = 0;
            short day = 0;
            // The native date value is split into year, month and day, and any non-zero return
            // code is treated as failure.
            int returnCode = IGS.sBreakDate(ixritraDate, ref year, ref month, ref day);
            if (returnCode != 0)
                throw new UnmanagedException(_n("IGS.sBreakDate"));

            try
            {
                // DateTime rejects out-of-range parts such as month 0; that is turned into a
                // FormatException naming the symbol, read under the lock the caller already holds.
                return new DateTime(year, month, day);
            }
            catch
            {
                throw new FormatException(string.Format(_("Unable to determine the date for symbol {0}"), GetSymbolName()));
            }

        }

        private DateTime GetSymbolLineDate()
        {
            double ixritraDate = idb.GetSymbolLineDate(symbolID);
            short year = 0;
            short month = 0;
            short day = 0;
            int returnCode = IGS.sBreakDate(ixritraDate, ref year, ref month, ref day);
            if (returnCode != 0)
                throw new UnmanagedException(_n("IGS.sBreakDate"));

            try
            {
                return new DateTime(year, month, day);
            }
            catch
            {
                throw new FormatException(string.Format(_("Unable to determine the date for line {0}"), GetSymbolName()));
            }
        }

        private int GetSymbolFlightNumber()
        {
            return idb.GetSymbolLineFlight(symbolID);
        }

        private string LockAndGetSymbolName()
        {
            string name = null;
            // The lambda assigns to the local, so the value read inside the lock can be returned
            // after the lock is released.
            ReadLockAndDo(() => name = GetSymbolName());
            return name;
        }

        private DateTime LockAndGetSymbolDate()
        {
            DateTime date = new DateTime();
            ReadLockAndDo(() => date = GetSymbolDate());
            return date;
        }

        public DateTime LockAndGetSymbolLineDate()
        {
            DateTime date = new DateTime();
            ReadLockAndDo(() => date = GetSymbolLineDate());
            return date;
        }

        public int LockAndGetSymbolFlightNumber()
        {
            int flightNumber = 0;
            ReadLockAndDo(() => flightNumber = GetSymbolFlightNumber());
            return flightNumber;
        }

        /// <summary>
        /// Parameterless delegate used by the lock helpers; inside this class it hides
        /// System.Action.
        /// </summary>
        public delegate void Action();

        public void ReadLockAndDo(Action method)
        {
            if (lockedRead)
            {
                method();
            }
            else
            {
                // wasLocked lets the finally block unlock only when the lock was actually taken,
                // so a failed lock call does not also try to unlock.
                bool wasLocked = false;
                try
                {
                    LockSymbolForRead();
                    wasLocked = true;
                    method();
                }
                finally
                {
                    if (wasLocked)
                        UnLockSymbol();
                }
            }
        }

        public void ReadWriteLockAndDo(Action method)
        {
            // With a write lock already held, the method runs directly and no lock state changes.
            if (lockedWrite)
            {
                method();
            }
            else
            {
                bool wasLocked = false;
                bool readReleased = false;
                try
                {
                    // A read lock held by this instance is released before the read-write lock
                    // is requested, and taken again afterwards.
                    if (lockedRead)
                    {
                        UnLockSymbol();
                        readReleased = true;
                    }
                    LockSymbolForReadWrite();
                    wasLocked = true;
                    method();
                }
                finally
                {
                    // The read-write lock is released first and the read lock is taken again
                    // afterwards, restoring the lock state this instance had on entry, even when
                    // method or the lock call throws.
                    if (wasLocked)
                        UnLockSymbol();
                    if (readReleased)
                        LockSymbolForRead();
                }
            }
        }

        public void Dispose()
        {
            // One unlock covers both cases, because the write lock replaces the read lock rather
            // than adding a second one.
            if (lockedRead || lockedWrite)
                UnLockSymbol();
        }
    }
}
