/*
 * Keeps a process-wide record of files to show in MapInfo and mirrors it to a text file. Each new
 * name goes into a static sorted list and a counter, and is appended as one line to _MapFiles.Txt
 * in the working directory read from the MAPINFO_DAP_CLIENT WORKING_DIR setting. Clear deletes
 * that file and resets both members.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    class ListOfFilesToDisplayInMapInfo : TranslateClass
    {
        /// <summary>
        /// Changes together with listOfMapInfoFiles in Add and Clear.
        /// </summary>
        public static int numberOfMapInfoFiles = 0;

        public static SortedList<string, string> listOfMapInfoFiles = new SortedList<string, string>();

        public static void Add(string strFileName)
        {
            // When a stop has been requested, the name is neither recorded nor written.
            if (GeoEngine.Core.GXNet.CSYS.iCheckStop() == GeoEngine.Core.GXNet.CSYS.TRUE)
                return;

            string strWorkingDirectory = string.Empty;
            // A repeated name is ignored, so each name appears once in the list and once in the
            // text file.
            if (!listOfMapInfoFiles.ContainsKey(strFileName))
            {
                listOfMapInfoFiles.Add(strFileName, string.Empty);
                numberOfMapInfoFiles++;
                GeoEngine.Core.GXNet.CSYS.GtString("MAPINFO_DAP_CLIENT", "WORKING_DIR", ref strWorkingDirectory);

                string textFile = System.IO.Path.Combine(strWorkingDirectory, "_MapFiles.Txt");
                // Opened in append mode, so lines build up across calls until Clear deletes the
                // file.
                StreamWriter sw = new StreamWriter(textFile, true, Encoding.UTF8);
                sw.WriteLine(strFileName);
                sw.Close();
            }
        }

        public static void Clear()
        {
            string strWorkingDirectory = string.Empty;
            GeoEngine.Core.GXNet.CSYS.GtString("MAPINFO_DAP_CLIENT", "WORKING_DIR", ref strWorkingDirectory);
            string textFile = System.IO.Path.Combine(strWorkingDirectory, "_MapFiles.Txt");
            // File.Delete does not throw when the file is absent.
            File.Delete(textFile);
            numberOfMapInfoFiles = 0;
            listOfMapInfoFiles.Clear();
        }
    }
}
