// Stand-in for the desktop host's GX API: members the geostrings UI uses. Plain, as
// Generated.cs.
namespace GeoEngine.Core.GXNet
{
    public partial class CSTRINGS : CHANDLE
    {
        internal CSTRINGS() : base() { }
        /// <summary>The host's geological interpretations (digitization) window: none here.</summary>
        public static void LaunchDigitizationUI(string stringFile, string featureGUID) { }
    }
}
