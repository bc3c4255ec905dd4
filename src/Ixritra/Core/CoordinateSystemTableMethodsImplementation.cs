/*
 * Reads coordinate-system parameter lists from the native library. Each query creates a native
 * ILST and fills it with IIPJ.sGetLST under a temporary AP. It then copies the contents into a
 * managed list or dictionary and destroys the ILST in a finally block, even when filling fails. A
 * nonzero status from sGetLST, or a null ILST, becomes an UnmanagedException.
 */
using System.Collections.Generic;
using System.Linq;
using Ixritra.CoreMocking;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    internal class CoordinateSystemTableMethodsImplementation : NonGuiTranslateClass, ICoordinateSystemTableMethods
    {
        public IList<string> ListDatums()
        {
            return GetCoordinateSystemTableList(IPJ_PARM_LST.IPJ_PARM_LST_DATUM, string.Empty);
        }

        public IList<string> ListLocalDatums(string datumFilter)
        {
            return GetCoordinateSystemTableList(IPJ_PARM_LST.IPJ_PARM_LST_LOCALE_DATUM, datumFilter);
        }

        public IList<string> ListProjectMethods(string datumFilter)
        {
            return GetCoordinateSystemTableList(IPJ_PARM_LST.IPJ_PARM_LST_PROJECTION, datumFilter);
        }

        public IList<string> ListUnits()
        {
            return GetCoordinateSystemTableList(IPJ_PARM_LST.IPJ_PARM_LST_UNITS, string.Empty);
        }

        public IList<KeyValuePair<string, string>> ListUnitsWithDescription()
        {
            List<KeyValuePair<string,string>> returnValue = new List<KeyValuePair<string, string>>();
            // Units are read as a dictionary so that descriptions can look up a unit by its
            // position.
            IDictionary<string, string> resultList1 = GetCoordinateSystemTableDict(IPJ_PARM_LST.IPJ_PARM_LST_UNITS, string.Empty);
            IDictionary<string, string> resultList2 = GetCoordinateSystemTableDict(IPJ_PARM_LST.IPJ_PARM_LST_UNITSDESCRIPTION, string.Empty);
            // Each key is parsed and used with ElementAt. For a key of "2", the third entry of
            // resultList1 in enumeration order gives the unit name. A key that is not an integer,
            // or is past the end, throws.
            foreach(KeyValuePair<string, string> pair in resultList2)
            {
                //pair.Key is an index number matching what is in ListUnits
                returnValue.Add(new KeyValuePair<string, string>(resultList1.ElementAt(int.Parse(pair.Key)).Value, pair.Value));
            }

            return returnValue;
        }

        private void GetLST(ref ILST ipLST)
        {
            // A null ILST throws here, before any AP is created or any query is run.
            ipLST = ILST.ipCreate(4096);
            if (ipLST == null)
                throw new UnmanagedException(_n("ILST.ipCreate"));
        }

        private IList<string> GetCoordinateSystemTableList(IPJ_PARM_LST eParam, string datumFilter)
        {
            ILST ipLST = null;
            try
            {
                // Creation happens inside the try so that the finally can see a null ipLST and
                // skip Destroy when creation fails.
                GetLST(ref ipLST);
                AP.UsingAP((ap) =>
                {
                    if (IIPJ.sGetLST(ap, eParam, datumFilter, ipLST) != 0)
                        throw new UnmanagedException(_n("IIPJ.sGetLST"));
                });
                // The managed copy is taken before the finally destroys the native list, so
                // callers never hold the ILST.
                return ipLST.ToList();
            }
            finally
            {
                if (ipLST != null)
                {
                    ipLST.Destroy();
                }
            }
        }

        private IDictionary<string, string> GetCoordinateSystemTableDict(IPJ_PARM_LST eParam, string datumFilter)
        {
            ILST ipLST = null;
            try
            {
                GetLST(ref ipLST);
                AP.UsingAP((ap) =>
                {
                    if (IIPJ.sGetLST(ap, eParam, datumFilter, ipLST) != 0)
                        throw new UnmanagedException(_n("IIPJ.sGetLST"));
                });
                // Same steps as GetCoordinateSystemTableList, except the result is copied into a
                // dictionary so that entries keep their keys.
                return ipLST.ToDictionary();
            }
            finally
            {
                if (ipLST != null)
                {
                    ipLST.Destroy();
                }
            }
        }

    }
}
