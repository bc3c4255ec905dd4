namespace Ixritra.GX.DappleGetData.FileConnectors
{
    using Ixritra.GX.Controls.Helpers;
    using GeoEngine.Core.GXNet;
    using Ixritra.Desktop.GXNet;
    using System.IO;
    using System.Collections.Generic;

    /// <summary>
    /// Keeps the list of downloaded files to be displayed in MapInfo, writing each
    /// file name once to a text file in the MapInfo working directory.
    /// </summary>
    [TranslationAttribute("core", "GX/DappleGetData")]
    internal class ListOfFilesToDisplayInMapInfo : TranslateClass
    {
        /// <summary>
        /// Static state is shared by all downloads until Clear runs.
        /// </summary>
        public static int numberOfMapInfoFiles = 0;

        public static SortedList<string, string> listOfMapInfoFiles = new SortedList<string, string>();

        /// <summary>
        /// Adds the file name to a text file, in an efficient way.
        /// </summary>
        public static void Add(string strFileName)
        {
            // Nothing is listed once the user has cancelled.
            if (1 == CSYS.iCheckStop())
                return;
            string strWorkingDirectory = string.Empty;
            // A duplicate name is ignored, so each file is listed only once; the list file is
            // appended to and never rewritten.
            if (!listOfMapInfoFiles.ContainsKey(strFileName))
            {
                listOfMapInfoFiles.Add(strFileName, string.Empty);
                numberOfMapInfoFiles++;
                CSYS.GtString("MAPINFO_DAP_CLIENT", "WORKING_DIR", ref strWorkingDirectory);
                string strFileToGet = Path.Combine(strWorkingDirectory, "_MapFiles.Txt");

                using (StreamWriter sw = new StreamWriter(strFileToGet, true, System.Text.Encoding.UTF8))
                {
                    sw.WriteLine(strFileName);
                }
            }
        }

        /// <summary>
        /// Clears the list and deletes the file, called at the end of the Downloader execution.
        /// </summary>
        public static void Clear()
        {
            string strWorkingDirectory = string.Empty;
            CSYS.GtString("MAPINFO_DAP_CLIENT", "WORKING_DIR", ref strWorkingDirectory);
            string strFileToGet = Path.Combine(strWorkingDirectory, "_MapFiles.Txt");
            File.Delete(strFileToGet);
            numberOfMapInfoFiles = 0;
            listOfMapInfoFiles.Clear();
        }
    }
}
