using System;
using System.Collections.Generic;
using ESRI.ArcGIS.Carto;
using System.IO;
using System.Collections;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.esriSystem;

namespace Ixritra.Dap.Library
{
    /// <summary>
    /// Lists the data files and folders referenced by a layer file; the engine and a licence must
    /// already be set up through Context.InitESRI.
    /// </summary>
    public class ListESRILyrContents
    {
        private string m_filename;

        public enum FeatureClassType
        {
            File,
            Folder
        }

        public ListESRILyrContents(string strFileName)
        {
            // A null or empty name is reported as ArgumentNullException in both cases.
            if (string.IsNullOrEmpty(strFileName))
            {
                throw new ArgumentNullException("strFileName");
            }
            if (!File.Exists(strFileName))
            {
                throw new FileNotFoundException(string.Empty, strFileName);
            }

            // Both checks depend on Context.InitESRI having run; before it ArcCore is null and
            // this throws.
            if (Ixritra.Dap.Library.Context.ArcCore == null)
            {
                throw new ApplicationException("Could not find a local instance of ArcEngine.");
            }
            if (Ixritra.Dap.Library.Context.ArcLicType == SWIG.Geolib.IArcCore.ARC_LICENSE_TYPES.ARC_LIC_NONE)
            {
                throw new ApplicationException("Found an instance of ArcEngine but no license.");
            }
            m_filename = strFileName;
        }

        /// <summary>
        /// listOfFiles is added to, not cleared; a key it already holds makes Add throw.
        /// </summary>
        public void GetFiles(SortedList<string, FeatureClassType> listOfFiles)
        {
            SortedList<string, esriWorkspaceType> sorted = new SortedList<string, esriWorkspaceType>();

            GetDocumentFeatureClassPaths(sorted);

            // Only file system and local database workspaces are passed on; other workspace types
            // are dropped.
            foreach (KeyValuePair<string, esriWorkspaceType> item in sorted)
            {
                if (item.Value == esriWorkspaceType.esriFileSystemWorkspace)
                {
                    listOfFiles.Add(item.Key, FeatureClassType.File);
                }
                else  if(item.Value == esriWorkspaceType.esriLocalDatabaseWorkspace)
                {
                    listOfFiles.Add(item.Key, FeatureClassType.Folder);
                }
            }
        }

        /// <summary>
        /// Each file system layer in a layer document will have it's AbsolutePath added to the oFeatureClassFileList
        /// </summary>
        private void GetDocumentFeatureClassPaths(SortedList<string, esriWorkspaceType> oFeatureClassFileList)
        {
            // Create a layer file interface just to open layer file document.
            ILayerFile oLayerFile = new LayerFileClass();

            try
            {
                oLayerFile.Open(m_filename);

                GetDocumentFeatureClassPaths(oLayerFile.Layer, oFeatureClassFileList);
            }
            finally
            {
                // The layer is released before Close so the COM reference does not outlive the
                // open document.
                if (oLayerFile != null)
                {
                    if (oLayerFile.Layer != null)
                        ESRI.ArcGIS.ADF.ComReleaser.ReleaseCOMObject(oLayerFile.Layer);

                    oLayerFile.Close();
                }
                oLayerFile = null;
            }
        }

        /// <summary>
        /// For the given layer, search for any underlying GroupLayers, if found perform the process recursively.
        /// When a Data Layer is found add the paths of its data source to the list supplied.
        /// </summary>
        private void GetDocumentFeatureClassPaths(ILayer oLayer, SortedList<string, esriWorkspaceType> oFeatureClassFileList)
        {
            ICompositeLayer oCompositeLayer = oLayer as ICompositeLayer;
            IDataLayer oDataLayer = oLayer as IDataLayer;

            // Layer is a GroupLayer. Process any underlying child layers.
            if (oCompositeLayer != null)
            {
                // Group layers can nest, so this recursion reaches data layers at any depth.
                for (int i = 0; i < oCompositeLayer.Count; i++)
                {
                    GetDocumentFeatureClassPaths(oCompositeLayer.get_Layer(i), oFeatureClassFileList);
                }
            }
            // Layer is a Data Layer. Add the paths of its data source.
            else if (oDataLayer != null)
            {
                string oAbsolutePath = string.Empty;

                IDataset oDataset = oDataLayer as IDataset;

                // Data layers that are not datasets give no paths.
                if (oDataset == null)
                    return;

                IWorkspace oWorkspace = oDataset.Workspace;

                // Check if the Feature class is defined in a shapefile or file system Raster datasource.
                // The filesystem Workspace handles both shapefiles and rasters.
                if (oWorkspace.Type == esriWorkspaceType.esriFileSystemWorkspace)
                {
                    oAbsolutePath = oWorkspace.PathName;

                    oAbsolutePath = System.IO.Path.Combine(oAbsolutePath, oDataset.BrowseName);

                    // When BrowseName is not itself a file, it is taken as a base name and every
                    // sibling such as name.shp, name.dbf and name.prj is collected.
                    if (!File.Exists(oAbsolutePath))
                    {
                        //return all the files matching the filename
                        string[] extensions = Directory.GetFiles(oWorkspace.PathName, oDataset.BrowseName + ".*");

                        foreach (string extension in extensions)
                        {
                            // skip the layer file being processed
                            if (extension.Equals(m_filename, StringComparison.InvariantCultureIgnoreCase))
                                continue;

                            // skip the lock file
                            if (Path.GetExtension(extension).Equals(".lock", StringComparison.InvariantCultureIgnoreCase))
                                continue;

                            if(!oFeatureClassFileList.ContainsKey(extension))
                                oFeatureClassFileList.Add(extension, oWorkspace.Type);
                        }

                        // A folder with the dataset's name is reported as a folder entry rather
                        // than a file.
                        if (Directory.Exists(oAbsolutePath) && !oFeatureClassFileList.ContainsKey(oAbsolutePath))
                            oFeatureClassFileList.Add(oAbsolutePath, esriWorkspaceType.esriLocalDatabaseWorkspace); //coverage
                    }
                    else
                    {
                        if (!oFeatureClassFileList.ContainsKey(oAbsolutePath) )
                            oFeatureClassFileList.Add(oAbsolutePath,  oWorkspace.Type);
                    }
                }
                else if (oWorkspace.Type == esriWorkspaceType.esriLocalDatabaseWorkspace)
                {
                    // For a local database only the database path is listed, once, however many
                    // layers use it.
                    if(!oFeatureClassFileList.ContainsKey(oWorkspace.PathName))
                        oFeatureClassFileList.Add(oWorkspace.PathName,  oWorkspace.Type);
                }
                
                // Workspace and dataset are released here for each data layer, so no COM reference
                // outlives the walk.
                ESRI.ArcGIS.ADF.ComReleaser.ReleaseCOMObject(oWorkspace);
                ESRI.ArcGIS.ADF.ComReleaser.ReleaseCOMObject(oDataset);
            }
        }
    }
}
