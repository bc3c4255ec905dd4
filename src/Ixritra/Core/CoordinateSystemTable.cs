/*
 * Lists entries from the coordinate-system tables: datums, local datums, projection methods and
 * units. Each call is forwarded to the current ICoordinateSystemTableMethods, which starts as
 * CoordinateSystemTableMethodsImplementation and can be replaced through SetInterface. After a
 * null replacement, every call throws InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    public static class CoordinateSystemTable
    {
        private static ICoordinateSystemTableMethods Interface
        {
            get
            {
                if (myInterface == null)
                {
                    throw new InvalidOperationException("ICoordinateSystemTable interface not implemented");
                }
                return myInterface;
            }
        }

        internal static void SetInterface(ICoordinateSystemTableMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }

        private static ICoordinateSystemTableMethods myInterface = new CoordinateSystemTableMethodsImplementation();

        public static IList<string> ListDatums()
        {
            return Interface.ListDatums();
        }

        /// <summary>
        /// The filter string reaches the native query unchanged; ListDatums and ListUnits pass an
        /// empty filter instead.
        /// </summary>
        public static IList<string> ListLocalDatums(string datumFilter)
        {
            return Interface.ListLocalDatums(datumFilter);
        }

        public static IList<string> ListProjectMethods(string datumFilter)
        {
            return Interface.ListProjectMethods(datumFilter);
        }
        
        public static IList<string> ListUnits()
        {
            return Interface.ListUnits();
        }

        /// <summary>
        /// Returns pairs of unit name and description, built by matching description keys to
        /// positions in the units list.
        /// </summary>
        public static IList<KeyValuePair<string, string>> ListUnitsWithDescription()
        {
            return Interface.ListUnitsWithDescription();
        }
    }
}
