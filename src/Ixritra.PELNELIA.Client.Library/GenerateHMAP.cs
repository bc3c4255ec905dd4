/*
 * Produces a HyperMap file from one view of a map through IHMAP.sGenerateMVIEW. Create opens the
 * map read-only, opens the named view, marks the requested group or all groups, and then generates
 * the output. The shape-file, TAB-file and IGIS entry points first write the data into a temporary
 * map file with CreateTemporaryMapFromGIS, hand that file to Create, and delete it afterwards
 * whether or not generation succeeded. Each engine object is released with Destroy in a finally
 * block.
 */
using System;
using Ixritra.Engine.Map.SWIG;
using Ixritra.PELNELIA.Core.SWIG;
using System.IO;
using Ixritra.Engine;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.PELNELIA.Client.Library
{
    /// <summary>
    /// Holds only static methods; no instance state is shared between calls.
    /// </summary>
    public class GenerateHMAP
    {

        /// <summary>
        /// Throws ApplicationException when the map or view cannot be opened or generation returns
        /// non-zero; the engine handles are released in every case.
        /// </summary>
        public static void Create(
            string inputMap,
            string view,
            string group, 
            double resolution,
            bool single,
            bool sequence, 
            string outputHMAP)
        {
            IMap oMap = null;
            IMView oView = null;
            try
            {
                // open map and view
                oMap = IMap.ipCreate(inputMap, MAP_MODE.READONLY);
                // A null handle is how ipCreate reports failure here, so it is turned into an
                // exception before the view is opened on it.
                if(oMap == null)
                    throw new System.ApplicationException("Failed to open map");
                oView = IMView.ipCreate(oMap, view, MVIEW_MODE.READ_MAP_LAYER);
                if (oView == null)
                    throw new System.ApplicationException("Failed to open view on map");

                // If resolution is not set, pass the dummy value
                if(resolution <= 0.0)
                    resolution = Constant.GS_R8DM;

                // select group
                if(String.IsNullOrEmpty(group))
                {
                    // A null or empty group name includes every group in the output.
                    oView.sMarkAllGroups(true);
                }
                else
                {
                    // mark group
                    int handle = oView.lFindGroup(group);
                    // All groups are cleared before the one found by name is marked, so only that
                    // group is included.
                    oView.sMarkAllGroups(false);
                    oView.sMarkGroup(handle, true);
                }

                // generate hmap
                if(IHMAP.sGenerateMVIEW(oView, outputHMAP, resolution, Constant.GS_R8DM, single, sequence) != 0)
                    throw new System.ApplicationException("Failed to generate HyperMap");

            }
            finally
            {
                // Handles are destroyed in reverse order of creation, the view before the map it
                // was opened on.
                if(oView != null)
                    oView.Destroy();
                if(oMap != null)
                    oMap.Destroy();
            }
        }


        /// <summary>
        /// The group, resolution and output settings pass unchanged to Create; only the input is
        /// first converted to a map.
        /// </summary>
        public static void CreateFromShapeFile(
            string inputShapeFile,
            string view,
            string group, 
            double resolution,
            bool single,
            bool sequence,
            string outputHMAP)
        {
            // Starting empty means File.Exists returns false in the finally block if building the
            // temporary map threw before a path was assigned.
            string tempMapFile = String.Empty;
            try
            {
                // create a temporary map
                tempMapFile = CreateTemporaryMapFromShape(inputShapeFile);

                // continue processing using the new map
                Create(tempMapFile, view, group, resolution, single, sequence, outputHMAP);
            }
            finally
            {
                // cleanup
                if(File.Exists(tempMapFile))
                    File.Delete(tempMapFile);

            }
        }

        /// <summary>
        /// The shape file is opened with GIS_TYPE.SHAPE, and the IGIS handle is destroyed once the
        /// temporary map is built, even on failure.
        /// </summary>
        private static string CreateTemporaryMapFromShape(string inputMap)
        {
            IGIS oGisFile = null;
            try
            {
                // open shape file
                oGisFile = IGIS.ipCreate(inputMap, String.Empty, GIS_TYPE.SHAPE);
                if(oGisFile == null)
                    throw new System.ApplicationException("Failed to open shape file");

                // The return value is computed before the finally block destroys oGisFile, so the
                // map is built while the handle is still open.
                return CreateTemporaryMapFromGIS(oGisFile);
            }
            finally
            {
                if(oGisFile != null)
                    oGisFile.Destroy();
            }

        }

        /// <summary>
        /// Same flow as CreateFromShapeFile, with the input opened as a TAB file.
        /// </summary>
        public static void CreateFromTABFile(
            string inputTABFile,
            string view,
            string group, 
            double resolution,
            bool single,
            bool sequence,
            string outputHMAP)
        {
            string tempMapFile = String.Empty;
            try
            {
                // create a temporary map
                tempMapFile = CreateTemporaryMapFromTab(inputTABFile);

                // continue processing using the new map
                Create(tempMapFile, view, group, resolution, single, sequence, outputHMAP);
            }
            finally
            {
                // cleanup
                if(File.Exists(tempMapFile))
                    File.Delete(tempMapFile);

            }
        }

        /// <summary>
        /// Differs from CreateTemporaryMapFromShape only in opening the input with GIS_TYPE.FILE.
        /// </summary>
        private static string CreateTemporaryMapFromTab(string inputMap)
        {
            IGIS oGisFile = null;
            try
            {
                // open TAB file
                oGisFile = IGIS.ipCreate(inputMap, String.Empty, GIS_TYPE.FILE);
                if(oGisFile == null)
                    throw new System.ApplicationException("Failed to open TAB file");

                return CreateTemporaryMapFromGIS(oGisFile);
            }
            finally
            {
                if(oGisFile != null)
                    oGisFile.Destroy();
            }

        }

        /// <summary>
        /// The caller keeps ownership of gisFile; only the temporary map file is deleted here,
        /// never the IGIS handle.
        /// </summary>
        public static void CreateFromGIS(
            IGIS gisFile,
            string view,
            string group, 
            double resolution,
            bool single,
            bool sequence,
            string outputHMAP)
        {
            string tempMapFile = String.Empty;
            try
            {
                // create a temporary map
                tempMapFile = CreateTemporaryMapFromGIS(gisFile);

                // continue processing using the new map
                Create(tempMapFile, view, group, resolution, single, sequence, outputHMAP);
            }
            finally
            {
                // cleanup
                if(File.Exists(tempMapFile))
                    File.Delete(tempMapFile);

            }
        }

        /// <summary>
        /// Returns the path of a map holding the dataset in a "*Data" view; on failure the
        /// temporary file is deleted and the exception rethrown.
        /// </summary>
        private static string CreateTemporaryMapFromGIS(IGIS gisFile)
        {
            bool bFailed = false;
            string strMapFile = null;
            IIPJ oIPJ = null;
            IMap oMap = null;
            IMView oView = null;

            try
            {
                // Path.GetTempFileName creates an empty file with a unique name, so a file exists
                // on disk from this point and must be removed on failure.
                strMapFile = Path.GetTempFileName();

                // get ipj and extents
                oIPJ = IIPJ.ipCreate();
                if(oIPJ == null)
                    throw new System.ApplicationException("Failed to create coordinate system");
                // Filled by sGetExtents and used as the extents of the new map.
                GS_D2AREA da = new GS_D2AREA();
                // A non-zero status from the engine call means failure here, as in every check
                // below.
                if(gisFile.sGetIPJ(oIPJ) != 0)
                    throw new System.ApplicationException("Failed to get coordinate system");
                if(gisFile.sGetExtents(da) != 0)
                    throw new System.ApplicationException("Failed to get extents");
            

                // create a temporary map
                oMap = IMap.ipCreateDefault(strMapFile, da, oIPJ, Constant.GS_R8DM, false);
                if(oMap == null)
                    throw new System.ApplicationException("Failed to create temporary map");

                // The view is created in CREATE mode under the name "*Data".
                oView = IMView.ipCreate(oMap, "*Data", MVIEW_MODE.CREATE);
                if (oView == null)
                    throw new System.ApplicationException("Failed to create data view");
                // The view works in the dataset's own coordinate system before the data is loaded
                // into it.
                oView.sSetWorkingIPJ(oIPJ);

                // load gis into map
                if(gisFile.sLoadMAP(oView) != 0)
                    throw new System.ApplicationException("Failed to load dataset into map");

            }
            catch
            {
                // Marks failure so the finally block deletes the temporary file; on success the
                // file is kept and the calling method deletes it after Create.
                bFailed = true;
                throw;
            }
            finally
            {
                // Every engine handle is destroyed whether or not the load succeeded; only the
                // file on disk outlives this method.
                if(oIPJ != null)
                    oIPJ.Destroy();
                if(oView != null)
                    oView.Destroy();
                if(oMap != null)
                    oMap.Destroy();
                if(bFailed && (!String.IsNullOrEmpty(strMapFile)))
                    File.Delete(strMapFile);
            
            }

            // Reached only when no exception was thrown, so the returned path always names a file
            // that has been written.
            return strMapFile;
        }

    }
}
