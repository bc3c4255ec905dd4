using GeoEngine.Core.GXNet;

namespace Ixritra.GX.DrillHole
{
    /// <summary>ArcGIS licence queries of the drill-hole exports (through the GX API's licence check).</summary>
    internal static class ESRILicTester
    {
        /// <summary>An ArcGIS licence (ArcScene) is there</summary>
        public static bool ArcSceneAvailable
        {
            get { return CSYS.iCheckArcLicense() == 1; }
        }
    }
}
