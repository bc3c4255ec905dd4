using System;
using Ixritra.SWIG.Geolib;
using System.IO;

namespace Ixritra.Dap.Library
{
    /// <summary>
    /// Builds hyper maps from a map file, a shape file, a TAB file or an open GIS dataset.
    /// Temporary maps are deleted afterwards.
    /// </summary>
    public class GenerateHMAP
    {
        public static void Create(string inputMap, string view, string group, 
                        double resolution, bool single, bool sequence, 
                        string outputHMAP)
        {
            IMap oInputMap = null;
            IMView oInputView = null;

            try
            {
                // The map is opened read-only. The view is opened read-write because group marks
                // are changed on it.
                oInputMap = IMap.ipCreate(inputMap, MAP_MODE.READ_ONLY);
                if (oInputMap == null)
                    throw new ApplicationException(String.Format("Failed to open map"));

                oInputView = IMView.ipCreate(oInputMap, view, MVIEW_MODE.READ_WRITE);
                if (oInputView == null)
                    throw new ApplicationException(String.Format("Failed to open view on map"));

                // A zero or negative resolution is replaced by Constant.GS_R8DM, the same constant
                // passed later to sGenerateMVIEW.
                if (resolution <= 0)
                    resolution = Constant.GS_R8DM;

                // A null or empty group marks every group.
                if (String.IsNullOrEmpty(group))//use all 
                    oInputView.sMarkAllGroups(true);
                else
                {
                    int iGroup = oInputView.lFindGroup(group);
                    // All groups are unmarked first, so only the named group is used.
                    oInputView.sMarkAllGroups(false);
                    oInputView.sMarkGroup(iGroup, true);
                }

                // A nonzero status means generation failed.
                if (IHMAP.sGenerateMVIEW (oInputView, outputHMAP, resolution, Constant.GS_R8DM, single, sequence) != 0)
                    throw new ApplicationException("Failed to generate HyperMap");
            }
            finally
            {
                // The view is destroyed before the map it was opened on.
                if (oInputView != null)
                    oInputView.Destroy();

                if (oInputMap != null)
                    oInputMap.Destroy();
            }
        }

        public static void CreateFromShapeFile(string inputShapeFile, string view, string group,
                            double resolution, bool single, bool sequence,
                            string outputHMAP)
        {
            // Starts empty so that File.Exists is false when creating the temporary map throws.
            string tempFileName = String.Empty;
            try
            {
                // The temporary map is deleted in finally even when Create fails.
                tempFileName = CreateTemporaryMapFromShape(inputShapeFile);
                Create(tempFileName, view, group, resolution, single, sequence, outputHMAP);
            }
            finally
            {
                if (File.Exists(tempFileName))
                    File.Delete(tempFileName);
            }
        }

        private static string CreateTemporaryMapFromShape(string inputMap)
        {
            IGIS oInput = null;

            try
            {
                oInput = IGIS.ipCreate(inputMap, String.Empty, GIS_TYPE.ESRI_SHAPE);
                if (oInput == null)
                    throw new ApplicationException(String.Format("Failed to open shape file"));

                // The input is destroyed only after the temporary map has been built from it.
                return CreateTemporaryMapFromGIS(oInput);
            }
            finally
            {
                if (oInput != null)
                    oInput.Destroy();
            }
        }

        public static void CreateFromTABFile(string inputTABFile, string view, string group,
                    double resolution, bool single, bool sequence,
                    string outputHMAP)
        {
            string tempFileName = String.Empty;
            try
            {
                tempFileName = CreateTemporaryMapFromTab(inputTABFile);
                Create(tempFileName, view, group, resolution, single, sequence, outputHMAP);
            }
            finally
            {
                if (File.Exists(tempFileName))
                    File.Delete(tempFileName);
            }
        }

        private static string CreateTemporaryMapFromTab(string inputMap)
        {
            IGIS oInput = null;

            try
            {
                oInput = IGIS.ipCreate(inputMap, String.Empty, GIS_TYPE.MI_TAB);
                if (oInput == null)
                    throw new ApplicationException(String.Format("Failed to open TAB file"));

                return CreateTemporaryMapFromGIS(oInput);
            }
            finally
            {
                if (oInput != null)
                    oInput.Destroy();
            }
        }

        /// <summary>
        /// The caller owns gisFile, and it is not destroyed here.
        /// </summary>
        public static void CreateFromGIS(IGIS gisFile, string view, string group,
            double resolution, bool single, bool sequence,
			string outputHMAP)
        {
            string tempFileName = String.Empty;
            try
            {
                tempFileName = CreateTemporaryMapFromGIS(gisFile);
                Create(tempFileName, view, group, resolution, single, sequence, outputHMAP);
            }
            finally
            {
                if (File.Exists(tempFileName))
                    File.Delete(tempFileName);
            }
        }

        private static string CreateTemporaryMapFromGIS(IGIS gisFile)
        {
			bool bDelete = false;
			string strTempFile = null;

            IIPJ oIPJ = null;
			IMap oTempMap = null;
			IMView oTempView = null;

            try
            {
				//We create a temporary map file to over-ride the projection and extents.
				//This, we need to do (instead of using the GISFile class) so that
				//we can over-ride the extents.  This is so we can view the entire array
				//of an HyperMap if there is no 'bounds' information on the DTM file
				//and no grid is open.
				//This extra method is only used in the case where a map is created from a shape or tab
				//dataset.
				strTempFile = Path.GetTempFileName();
                
				//and coordinate system and insert it into the map.
				oIPJ = IIPJ.ipCreate();
				// Path.GetTempFileName above already created the file, so every later failure has
				// a file to delete.
				if (oIPJ == null)
					throw new ApplicationException(String.Format("Failed to create coordinate system"));

				//Typically set to Shape/Tab file extents ... but really
				//once a grid is added that will determine the extents.
				GS_D2AREA oExtent = new GS_D2AREA();

				// The coordinate system and extents are taken from the GIS dataset, and a nonzero
				// status means failure.
				if (gisFile.sGetIPJ(oIPJ) != 0)
					throw new ApplicationException(String.Format("Failed to get coordinate system"));

				if (gisFile.sGetExtents(oExtent) != 0)
					throw new ApplicationException(String.Format("Failed to get extents"));

				//Coordinate system and extents are now available
				//(Typically the same as the Shape/Map file until a grid is added.)
				oTempMap = IMap.ipCreateDefault(strTempFile, oExtent, oIPJ, Constant.GS_R8DM, false);

				if (oTempMap == null)
					throw new ApplicationException(String.Format("Failed to create temporary map"));
				
				// The "*Data" view is created in coordinate-system mode and then given the
				// dataset's projection.
				oTempView = IMView.ipCreate(oTempMap, "*Data", MVIEW_MODE.CREATE_COORD_SYS);

				if (oTempView == null)
					throw new ApplicationException(String.Format("Failed to create data view"));

				//Set the working PJ ... since we are using our custom projection
				oTempView.sSetWorkingIPJ(oIPJ);;

				//Now lets load.
				if (gisFile.sLoadMAP(oTempView) != 0)
					throw new ApplicationException(String.Format("Failed to load dataset into map"));
			}
			catch
			{
				// The file is deleted only on failure. On success the caller owns it.
				bDelete = true;
				throw;
			}
			finally
			{
				if (oIPJ != null)
					oIPJ.Destroy();

				// The view is destroyed before its map.
				if (oTempView != null)
					oTempView.Destroy();

				if (oTempMap != null)
					oTempMap.Destroy();

                if (bDelete && !String.IsNullOrEmpty(strTempFile ))
                    File.Delete(strTempFile );
			}

            // Returns the temporary map path, which the caller must delete.
            return strTempFile;
        }
    }
}
