/*
 * Exposes one database line, adding its category, line date and flight number to the name and
 * creation date supplied by SymbolImplementation.
 */
using System;
using Ixritra.Core;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    internal class LineImplementation : SymbolImplementation, ILine
    {
        internal LineImplementation(DatabaseImplementation database, IDB idb, int lineID) :
            base(database,idb,lineID, false, false)
        {
        }

        internal LineImplementation(DatabaseImplementation database, IDB idb, int lineID, bool lockedRead, bool lockedWrite):
            base (database,idb,lineID,lockedRead, lockedWrite)
        {   
        }
        
        public LineCategory Category
        {
            get
            {
                // Only the flight and group category codes are mapped; any other code throws
                // SwitchOnEnumerationNotImplemented with that code.
                var category = idb.sGetSymbolCategory(symbolID);
                switch (category)
                {
                    case (int)DB_CATEGORY_TYPE.LINE_FLIGHT: return LineCategory.Flight;
                    case (int)DB_CATEGORY_TYPE.LINE_GROUP: return LineCategory.Group;
                    default:
                        throw new SwitchOnEnumerationNotImplemented(category);
                }
            }
        }

        public DateTime LineDate {
            // Date and flight number are read under a read lock taken for this call alone, unless
            // the line already holds a lock.
            get { return LockAndGetSymbolLineDate(); }
        }

        public int FlightNumber {
            get {
                return LockAndGetSymbolFlightNumber();
            }
        }
    }
}
