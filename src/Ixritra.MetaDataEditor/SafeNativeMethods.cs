using System.Runtime.InteropServices;

namespace Ixritra.MetaDataEditor
{
    /// <summary>
    /// Wraps the shell's natural-order comparison, so "item2" sorts before "item10"; returns
    /// negative, zero or positive like other string comparers.
    /// </summary>
    internal static class SafeNativeMethods
    {
        /// <summary>
        /// Compares two strings using a logical string comparison algorithm.
        /// </summary>
        /// <param name="psz1">First string to compare.</param>
        /// <param name="psz2">Second string to compare.</param>
        /// <returns>
        /// Returns an indication of the relative values of these strings.
        /// </returns>
        [DllImport("shlwapi.dll", CharSet = CharSet.Unicode, EntryPoint = "StrCmpLogicalW")]
        public static extern int StrCmpLogicalW(string psz1, string psz2);
    }
}
