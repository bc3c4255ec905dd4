/*
 * Makes a string usable as a file name by swapping every character the platform rejects in file
 * names for an underscore.
 */
using Ixritra.GX.Controls.Helpers;
using System;
using System.IO;

namespace Ixritra.GX.GetData.FindDataControl.UtilityClasses {
    [Translation("core", "GX/Seeker")]
    class FileSystem: TranslateClass {
        /// <summary>
        /// Replace any illegal file charecters with _
        /// </summary>
        public static string SanitizeFilename(string szFilename) {
            var szName = szFilename;
            // Each Replace returns a new string, so the substitutions accumulate; on Windows
            // "a/b:c" becomes "a_b_c". A null szFilename throws a NullReferenceException at the
            // first Replace.
            foreach (var c in Path.GetInvalidFileNameChars()) {
                szName = szName.Replace(c, '_');
            }
            return szName;
        }
    }
}
