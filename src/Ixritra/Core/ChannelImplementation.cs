/*
 * Exposes one database channel through IChannel on top of SymbolImplementation's naming and
 * locking. Each native IDB call runs inside ReadLockAndDo or ReadWriteLockAndDo, so a lock is held
 * only for that call unless the instance was built already locked. Type and VariableSize both
 * decode the same channel type code, and ComputeStatistics reads the channel line by line through
 * the owning database.
 */
using System;
using System.Linq;
using Ixritra.SWIG;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    internal class ChannelImplementation : SymbolImplementation, IChannel
    {
        /// <summary>
        /// Builds an instance that holds no lock, so each operation locks and unlocks the channel
        /// by itself.
        /// </summary>
        internal ChannelImplementation(DatabaseImplementation database, IDB idb, int channelID) :
            base(database,idb, channelID, false,false)
        {   
        }

        internal ChannelImplementation(DatabaseImplementation database, IDB idb, int channelID, bool lockedRead, bool lockedWrite) :
            base(database,idb,channelID,lockedRead, lockedWrite)
        {   
        }
        
        private int GetChannelType()
        {
            var channelType = 0;

            // The error code is checked inside the lock, so a failed query throws before any code
            // reaches the converters.
            ReadLockAndDo(() => {
                  channelType = idb.lGetChannelType(symbolID);
                  if (channelType == (int)DB_DATA.ERROR)
                      throw new UnmanagedException(_n("IDB.lGetChannelType"));
            });

            return channelType;
        }

        #region Data type conversion helpers

        /// <summary>
        /// Non-negative codes map straight onto Data.DataType by value; any negative code means a
        /// variable-length type, whose length VariableSize recovers.
        /// </summary>
        static Data.DataType ConvertFromIxritra(int type)
        {
            if (type >= 0)
                return (Data.DataType) type;
            return Data.DataType.Variable;
        }

        #endregion

        public Data.DataType Type
        {
            get
            {
                var returnCode = GetChannelType();
                return ConvertFromIxritra(returnCode);
            }
        }

        public int VariableSize
        {
            get
            {
                var returnCode = GetChannelType();
                // A negative code carries the length as its magnitude: a code of -8 gives 8 here
                // and Variable from Type, while a code of 3 gives 0.
                if (returnCode < 0)
                    return -returnCode;
                return 0;
            }
        }

        public void SetDecimals(int decimalPlaces)
        {
            ReadWriteLockAndDo(() =>
            {
                var returnCode = idb.sSetChannelDecimals(symbolID, (short)decimalPlaces);
                if (returnCode != 0)
                    throw new UnmanagedException(_n("IDB.sSetChannelDecimals"));
            });
        }

        public IStatistics ComputeStatistics()
        {
            using (var lines = database.GetLines())
            {
                IStatistics stats = null;

                // If any step throws, the partly filled statistics object is disposed and the
                // exception rethrown; on success the caller owns and must dispose it.
                try
                {
                    stats = new StatisticsImplementation();
                    using (var data = new VectorImplementation(Data.DataType.DOUBLE))
                    {
                        using (var progress = Progress.CreateSequence(_("Computing Channel Statistics"), lines.Count()))
                        {
                            for (int i = 0; i < lines.Count(); i++)
                            {
                                progress.CheckStop();
                                progress.Sequence = i;
                                double startFiducial;
                                double endFiducial;
                                // The same vector is reused for every line and refilled by
                                // ReadData; the fiducial outputs are not used here.
                                database.ReadData(lines[i], this, data, out startFiducial, out endFiducial);
                                stats.AddData(data);
                            }
                        }
                        return stats;
                    }

                }catch(Exception)
                {
                    if (stats != null)
                        stats.Dispose();
                    throw;
                }
            }
        }
    }
}
