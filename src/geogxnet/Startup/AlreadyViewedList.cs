/*
 * Stores GUIDs one per line in a text file under the user's application data folder, and rebuilds
 * the path on every access. Load reads the GUIDs back, Append adds lines, and Clear deletes the
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Ixritra.GX.Startup
{
    internal static class AlreadyViewedList
    {
        private static string FileName
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Ixritra Inc", "viewed_slides.txt"); }
        }

        public static List<Guid> Load()
        {
            if (!File.Exists(FileName)) return new List<Guid>();
            try
            {
                // A single blank or malformed line makes Guid.Parse throw, so the catch below
                // drops the whole file.
                return File.ReadAllLines(FileName).Select(line => Guid.Parse(line)).ToList();
            }
            catch (Exception)
            {
                Clear(); // something is wrong with the file
                return new List<Guid>();
            }
        }

        public static void Append(List<Guid> newEntries)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            File.AppendAllLines(FileName, newEntries.Select(entry => entry.ToString()));
        }

        public static void Clear()
        {
            try
            {
                // Any failure to delete is ignored, which leaves the file in place.
                if (File.Exists(FileName)) File.Delete(FileName);
            }
            catch (Exception)
            {
            }
        }
    }
}
