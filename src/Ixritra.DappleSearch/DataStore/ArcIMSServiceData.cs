// The base of an ArcIMS service's data, the failure of a projection, and the axis order of EPSG
// codes.
using System;

namespace Ixritra.DappleSearch.DataStore
{
    /// <summary>The data read from one ArcIMS service (image or metadata service).</summary>
    internal abstract class ArcIMSServiceData
    {
    }

    /// <summary>A box could not be projected to latitude/longitude.</summary>
    public class ReprojectException : Exception
    {
        public ReprojectException(string message)
            : base(message)
        {
        }
    }

    public static class EPSGCoordinateSystem
    {
        /// <summary>
        /// Whether the EPSG definition of the system puts the north axis first (WMS 1.3.0 then
        /// wants BBOX as miny,minx,maxy,maxx): the geographic systems, EPSG:4000 to EPSG:4999.
        /// "CRS:84" and other authorities keep x first.
        /// </summary>
        public static bool IsAxisSwitchedInEPSGCode(string refSys)
        {
            if (string.IsNullOrEmpty(refSys) || !refSys.StartsWith("EPSG:", StringComparison.OrdinalIgnoreCase))
                return false;
            int code;
            if (!int.TryParse(refSys.Substring(5), out code))
                return false;
            return code >= 4000 && code < 5000;
        }
    }
}
