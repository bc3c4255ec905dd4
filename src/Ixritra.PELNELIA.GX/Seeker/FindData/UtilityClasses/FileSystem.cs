using System.IO;

using Ixritra.GX.Controls.Helpers;

namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses
{
    /// <summary>
    /// Various methods for interacting with the file system.
    /// </summary>
    [Translation("core", "GX/Seeker")]
    class FileSystem : TranslateClass
    {
        /// <summary>
        /// Sanitizes to a filename to ensure that all characters in it are valid as part of a file name.
        /// </summary>
        /// <param name="szFilename">The filename.</param>
        /// <returns>The sanitized filename.</returns>
        public static string SanitizeFilename(string szFilename)
        {
            string sanitized = szFilename;
            // Each invalid character becomes '_' and the length is unchanged. For example
            // "a:b?.tif" becomes "a_b_.tif". Path separators are invalid too, so a full path is
            // flattened into one name.
            char[] invalidChars = Path.GetInvalidFileNameChars();
            foreach (char c in invalidChars)
            {
                sanitized = sanitized.Replace(c, '_');
            }

            return sanitized;
        }
    }
}
