/*
 * Reads a layer file, checks that its data sources lie under the layer file's folder, and writes
 * three lines: the coordinate system as an ESRI string, the area-of-interest extent as
 * xmin,ymin,xmax,ymax, and a display name. ValidateDataLayer walks group layers recursively and
 * throws on the first source outside that folder, before any output is opened. A missing or
 * rejected coordinate system raises an ApplicationException. The layer file is closed in every
 * case.
 */
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using System;
using System.Globalization;
using System.IO;

namespace Ixritra.PELNELIA.ESRI.Interface
{
    class LayerInformation
    {
        private string m_filename;
        private string m_outFilename;

        /// <summary>
        /// Requires non-empty paths and an existing input file; the output file is only opened by
        /// GetInformation.
        /// </summary>
        public LayerInformation(string strFileName, string strOutFilename)
        {
            if (string.IsNullOrEmpty(strFileName))
            {
                throw new ArgumentNullException("strFileName");
            }
            if (string.IsNullOrEmpty(strOutFilename))
            {
                throw new ArgumentNullException("strOutFilename");
            }
            if (!File.Exists(strFileName))
            {
                throw new FileNotFoundException(string.Empty, strFileName);
            }
            m_filename = strFileName;
            m_outFilename = strOutFilename;
        }

        public void GetInformation()
        {
            ILayerFile pLayerFile = null;
            IESRISpatialReferenceGEN generator;
            string pProjection = null;
            int zone = 0;

            try
            {
                pLayerFile = new LayerFileClass();
                pLayerFile.Open(m_filename);

                // A layer file without a root layer stops here, before validation or output.
                if (pLayerFile.Layer == null)
                {
                    throw new ApplicationException("No layer found");
                }

                ValidateDataLayer(pLayerFile.Layer);

                // The writer creates or truncates the output file before the coordinate-system
                // checks, so a throw below leaves only the lines already written.
                using (StreamWriter sw = new StreamWriter(m_outFilename, false))
                {
                    if (pLayerFile.Layer.AreaOfInterest.SpatialReference == null)
                    {
                        throw new ApplicationException("Missing coordinate system");
                    }
                    else
                    {
                        // A spatial reference that cannot export an ESRI string is treated the
                        // same as a missing one.
                        generator = pLayerFile.Layer.AreaOfInterest.SpatialReference as IESRISpatialReferenceGEN;
                        if (generator == null)
                        {
                            throw new ApplicationException("Missing coordinate system");
                        }
                        else
                        {
                            generator.ExportToESRISpatialReference(out pProjection, out zone);

                            // The exported string is compared case-insensitively with a fixed GUID
                            // string, and a match is rejected as unknown.
                            if (string.Compare(pProjection, "{b286c06b-0879-11d2-aaca-00c04fa33c20}", true) == 0)
                            {
                                throw new ApplicationException("Unknown coordinate system");
                            }
                            sw.WriteLine(pProjection);
                            IEnvelope aEnv = pLayerFile.Layer.AreaOfInterest;
                            // Invariant culture keeps the decimal point a period, so the comma
                            // separators stay unambiguous in any locale.
                            sw.WriteLine("{0},{1},{2},{3}", aEnv.XMin.ToString(CultureInfo.InvariantCulture),
                                                                     aEnv.YMin.ToString(CultureInfo.InvariantCulture),
                                                                     aEnv.XMax.ToString(CultureInfo.InvariantCulture),
                                                                     aEnv.YMax.ToString(CultureInfo.InvariantCulture));
                        }
                    }

                    // The name is lowercased. "layers", or any name starting with "map", is
                    // replaced by the input file name without extension: "Map Layers" in
                    // C:\maps\Roads.lyr becomes "Roads", with its case kept.
                    string layerName = pLayerFile.Layer.Name.ToLower();
                    if (layerName == "layers" || layerName.StartsWith("map"))
                    {
                        layerName = Path.GetFileNameWithoutExtension(m_filename);
                    }
                    
                    sw.WriteLine(layerName);
                }
            }
            finally
            {
                if (pLayerFile != null)
                {
                    pLayerFile.Close();
                }
                pLayerFile = null;
            }
        }

        /// <summary>
        /// Recursive check for bad data connections
        /// </summary>
        /// <param name="oLayer"></param>
        protected void ValidateDataLayer(ILayer oLayer)
        {
            // Composite layers recurse into every child; other non-data layers pass unchecked.
            ICompositeLayer oCompLayer = oLayer as ICompositeLayer;
            IDataLayer oDataLayer = oLayer as IDataLayer;

            if (oCompLayer != null)
            {
                for (int i = 0; i < oCompLayer.Count; i++)
                {
                    ValidateDataLayer(oCompLayer.Layer[i]);
                }
            }
            else if (oDataLayer != null)
            {
                string workspace = string.Empty;

                IDatasetName datasetName = oDataLayer.DataSourceName as IDatasetName;
                // not all data layers will have a dataset name e.g image dataset
                if (datasetName == null)
                {
                    return;
                }

                IWorkspaceName workspaceName = datasetName.WorkspaceName;

                // For a file system workspace the dataset name is appended, so taking the
                // directory below yields the workspace folder itself. For a local database it
                // yields the folder that holds the database.
                if (workspaceName.Type == esriWorkspaceType.esriFileSystemWorkspace)
                {
                    workspace = workspaceName.PathName;
                    workspace = Path.Combine(workspace, datasetName.Name);
                }
                else if (workspaceName.Type == esriWorkspaceType.esriLocalDatabaseWorkspace)
                {
                    workspace = workspaceName.PathName;
                }
                else if (workspaceName.Type == esriWorkspaceType.esriRemoteDatabaseWorkspace)
                {
                    // Remote database sources are not checked.
                    return;
                }
                string dir = Path.GetDirectoryName(workspace).ToLower();
                string mapdir = Path.GetDirectoryName(m_filename).ToLower();

                // The test is a lowercase prefix match. With C:\Maps\city.lyr, a source at
                // C:\Maps\data\roads (directory c:\maps\data) passes, while D:\gis\roads throws.
                if (!string.IsNullOrEmpty(workspace) && !dir.StartsWith(mapdir))
                {
                    throw new ApplicationException(string.Format("Incorrect data connection \"{0}\" in {1}", workspace, m_filename));
                }
            }
        }
    }
}
