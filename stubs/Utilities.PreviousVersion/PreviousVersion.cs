// Stand-in for the previously installed version's own library, which the bootstrapper asks for
// the earlier install and for the validity of its licence files. That library can't be had here:
// no earlier version is found, and its licence check always refuses.
namespace Utilities
{
    public static class PreviousVersion
    {
        /// <summary>
        /// Install folder of the earlier version; none here.
        /// </summary>
        public static string GetPreviousInstallLocation()
        {
            return string.Empty;
        }

        /// <summary>
        /// Product code of the earlier version; none here.
        /// </summary>
        public static string GetPreviousInstalledProductCode()
        {
            return string.Empty;
        }

        /// <summary>
        /// Refuses: the licence files at location are never valid here; error says why.
        /// </summary>
        public static bool IsLicenseValidReturnError(string location, ref string error)
        {
            error = "The previous version's licence check is not available; the licence is not valid.";
            return false;
        }
    }
}
