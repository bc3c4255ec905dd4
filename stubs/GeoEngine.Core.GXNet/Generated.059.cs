// Stand-in for the desktop host's GX API: members 059's callers use (geostrings UI). Plain, as
// Generated.cs.
namespace GeoEngine.Core.GXNet
{
    public partial class CSTRINGS : CHANDLE
    {
        internal CSTRINGS() : base() { }
        /// <summary>The host's geological interpretations (digitization) window: none here.</summary>
        public static void LaunchDigitizationUI(string stringFile, string featureGUID) { }
    }

    public partial class CMVIEW
    {
        // the (map, name, mode) form 059 calls: the older overloads make it ambiguous
        public static CMVIEW Create(CMAP p0, string p1, int p2) { return new CMVIEW(); }
    }
}
