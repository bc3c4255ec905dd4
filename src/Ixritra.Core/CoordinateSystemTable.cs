using System;
using System.Collections.Generic;
using System.Linq;
using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{

    /// <summary>
    /// Provides the ability to get parameters pertaining to the Ixritra CoordinateSystemTable.
    /// </summary>
    public static class CoordinateSystemTable
    {
        /// <summary>
        /// Interface to Ixritra Core, allows Mocking for testing and injecting an alternative
        /// backend.
        /// </summary>
        private static ICoordinateSystemTableMethods Interface
        {
            get
            {
                // A null interface set through SetInterface makes every public method here throw,
                // rather than failing later with a null reference.
                if (myInterface == null)
                    throw new System.InvalidOperationException("ICoordinateSystemTable interface not implemented");

                return myInterface;
            }
        }


        /// <summary>
        /// Sets an internal interface, for instance, to use a Mocked interface for testing, or to provide
        /// an implementation within the managed interface.
        /// </summary>
        /// <param name="interfaceObject">The object holding the interface</param>
        internal static void SetInterface(ICoordinateSystemTableMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }

        /// <summary>
        /// Lists the coordinate systems description strings.
        /// </summary>
        /// <returns>List of description strings</returns>
        public static IList<string> ListCoordinateSystems()
        {
            // Every public method forwards to the current interface, so a mock set by SetInterface
            // answers all of them.
            return Interface.ListCoordinateSystems();
        }

        /// <summary>
        /// Lists the datums.
        /// </summary>
        /// <returns>List of datum names</returns>
        public static IList<string> ListDatums()
        {
            return Interface.ListDatums();
        }

        /// <summary>
        /// Lists the local datums that match a specific ellipsoid
        /// </summary>
        /// <param name="datumFilter">ellipsoid to match</param>
        /// <returns>local datum names</returns>
        public static IList<string> ListLocalDatums(string datumFilter)
        {
            return Interface.ListLocalDatums(datumFilter);
        }

        /// <summary>
        /// Lists the local datums that match a specific name.
        /// </summary>
        /// <param name="datumFilter">Name to filter by.</param>
        /// <returns>List of local datum names</returns>
        public static IList<string> ListLocalDatumsByName(string datumFilter)
        {
            return Interface.ListLocalDatumsByName(datumFilter);
        }

        /// <summary>
        /// Lists the coordinate systems and transformations.
        /// </summary>
        /// <param name="datumFilter">datumFilter - "" return all w/o filter</param>
        /// <returns>projection names</returns>
        public static IList<string> ListProjectMethods(string datumFilter)
        {
            return Interface.ListProjectMethods(datumFilter);
        }

        /// <summary>
        /// Lists the units used.
        /// </summary>
        /// <returns>List of unit strings</returns>
        public static IList<string> ListUnits()
        {
            return Interface.ListUnits();
        }

        /// <summary>
        /// List all unit description strings.
        /// </summary>
        /// <returns>List of description strings.</returns>
        public static IList<KeyValuePair<string, string>> ListUnitsWithDescription()
        {
            return Interface.ListUnitsWithDescription();
        }

        /// <summary>
        /// Defaults the interface to an standard implementation.
        /// </summary>
        private static ICoordinateSystemTableMethods myInterface = new CoordinateSystemTableMethodsImplementation();
    }

    /// <summary>
    /// Real CoordinateSystemTable implementation that calls into Ixritra Core.
    /// </summary>
    internal class CoordinateSystemTableMethodsImplementation : NonGuiTranslateClass, ICoordinateSystemTableMethods
    {
        public IList<string> ListCoordinateSystems()
        {
            return GetCoordinateSystemTableList(IPJ_PARM_LST.IPJ_LST_DESCRIPTION, String.Empty);
        }

        public IList<string> ListDatums()
        {
            return GetCoordinateSystemTableList(IPJ_PARM_LST.IPJ_LST_DATUM, String.Empty);
        }

        public IList<string> ListLocalDatums(string datumFilter)
        {
            return GetCoordinateSystemTableList(IPJ_PARM_LST.IPJ_LST_TRANSLAT, datumFilter);
        }

        public IList<string> ListLocalDatumsByName(string datumFilter)
        {
            return GetCoordinateSystemTableList(IPJ_PARM_LST.IPJ_LST_TRANSLAT_NAME, datumFilter);
        }

        public IList<string> ListProjectMethods(string datumFilter)
        {
            return GetCoordinateSystemTableList(IPJ_PARM_LST.IPJ_LST_PROJECTIONS, datumFilter);
        }

        public IList<string> ListUnits()
        {
            return GetCoordinateSystemTableList(IPJ_PARM_LST.IPJ_LST_UNITS, String.Empty);
        }

        public IList<KeyValuePair<string, string>> ListUnitsWithDescription()
        {
            List<KeyValuePair<string, string>> result = new List<KeyValuePair<string, string>>();

            IDictionary<string, string> units = GetCoordinateSystemTableDict(IPJ_PARM_LST.IPJ_LST_UNITS, String.Empty);
            IDictionary<string, string> unitIndex =
                GetCoordinateSystemTableDict(IPJ_PARM_LST.IPJ_LST_UNITS_INDEX, String.Empty);

            foreach (KeyValuePair<string, string> unit in unitIndex)
            {
                // The index table's keys are positions into the units table; each pair is the unit
                // name found at that position together with the index value. A key that is not a
                // number or is out of range throws here.
                result.Add(new KeyValuePair<string, string>(units.ElementAt(int.Parse(unit.Key)).Value, unit.Value));
            }
            return result;
        }

        /// <summary>
        /// Gets a unmanaged LST object pointer.
        /// </summary>
        /// <param name="ipLST">The IPLST to receive the created object.</param>
        private void GetLST(ref ILST ipLST)
        {
            // A null result is turned into an UnmanagedException, so callers never receive a null
            // list.
            ipLST = ILST.ipCreate(4096);
            
            if (ipLST == null)
                throw new UnmanagedException(_n("ILST.ipCreate"));
        }


        private IList<string> GetCoordinateSystemTableList(IPJ_PARM_LST eParam, string datumFilter)
        {
            ILST ipLST = null;
            try
            {
                // The list is created before the engine call so that the finally block can destroy
                // it on every path, including failure.
                GetLST(ref ipLST);

                AP.UsingAP(ap =>
                {
                    if (IIPJ.sGetLST(ap, eParam, datumFilter, ipLST) != 0)
                        throw new UnmanagedException(_n("IIPJ.sGetLST"));
                });

                // The contents are copied out before the finally block destroys the unmanaged
                // list, so the returned list does not depend on it.
                return (ipLST.ToList());
            }
            finally
            {
                if (ipLST != null)
                    ipLST.Destroy();
            }
        }

        private IDictionary<string, string> GetCoordinateSystemTableDict(IPJ_PARM_LST eParam, string datumFilter)
        {
            ILST ipLST = null;
            try
            {
                GetLST(ref ipLST);

                AP.UsingAP(ap =>
                {
                    if (IIPJ.sGetLST(ap, eParam, datumFilter, ipLST) != 0)
                        throw new UnmanagedException(_n("IIPJ.sGetLST"));
                });

                return (ipLST.ToDictionary());
            }
            finally
            {
                if (ipLST != null)
                    ipLST.Destroy();
            }
        }
    }
}
