/*
 * Lists the on-disk data sources behind a layer file and writes them to a text file, one
 * "Type,path" line per entry. GetFiles first calls GetDocumentFeatureClassPaths, which opens the
 * layer file, walks group layers recursively and gathers each data layer's file, companion files,
 * folder or local database path into a sorted list without duplicates. GetFiles then writes that
 * list. Remote database layers and layers without a dataset add nothing.
 */
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using System;
using System.Collections.Generic;
using System.IO;

namespace Ixritra.PELNELIA.ESRI.Interface
{
    class LayerDataSources
    {
        /// <summary>
        /// First column of each output line: esriFileSystemWorkspace entries are written as File
        /// and esriLocalDatabaseWorkspace entries as Folder.
        /// </summary>
        public enum FeatureClassType
        {
            File, Folder
        };

        private string m_filename;
        private string m_outFilename;

        // list of local paths to the files
        private SortedList<string, esriWorkspaceType> m_listOfFiles;

        /// <summary>
        /// Rejects a null or empty input or output path, and an input file that does not exist; the
        /// output file is only opened later by GetFiles.
        /// </summary>
        public LayerDataSources(string strFileName, string strOutFilename)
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

            m_listOfFiles = new SortedList<string, esriWorkspaceType>();
        }

        /// <summary>
        /// Overwrites the output file (append is false) and writes entries in the list's sorted key
        /// order. For example, a shapefile layer yields lines such as "File,C:\data\roads.dbf" and
        /// "File,C:\data\roads.shp".
        /// </summary>
        public void GetFiles()
        {
            GetDocumentFeatureClassPaths();

            using (StreamWriter sw = new StreamWriter(m_outFilename, false))
            {
                foreach (var kvPair in m_listOfFiles)
                {
                    if (kvPair.Value == esriWorkspaceType.esriFileSystemWorkspace)
                    {
                        sw.WriteLine("{0},{1}", FeatureClassType.File, kvPair.Key);
                    }
                    else if (kvPair.Value == esriWorkspaceType.esriLocalDatabaseWorkspace)
                    {
                        sw.WriteLine("{0},{1}", FeatureClassType.Folder, kvPair.Key);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the layer file and starts the recursive walk at its root layer; the finally closes
        /// the file even when the walk throws.
        /// </summary>
        private void GetDocumentFeatureClassPaths()
        {
            ILayerFile pLayerFile = null;
            try
            {
                pLayerFile = new LayerFileClass();
                pLayerFile.Open(m_filename);
                GetDocumentFeatureClassPaths(pLayerFile.Layer);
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
        /// Group layers recurse into every child in index order; a layer that is neither composite
        /// nor a data layer is ignored.
        /// </summary>
        private void GetDocumentFeatureClassPaths(ILayer oLayer)
        {
            ICompositeLayer oCompLayer = oLayer as ICompositeLayer;
            IDataLayer oDataLayer = oLayer as IDataLayer;

            if (oCompLayer != null)
            {
                for (int i = 0; i < oCompLayer.Count; i++)
                {
                    GetDocumentFeatureClassPaths(oCompLayer.Layer[i]);
                }
            }
            else if (oDataLayer != null)
            {
                string path = string.Empty;
                IDataset datasetName = oDataLayer as IDataset;
                // not all data layers will have a dataset name e.g image dataset
                if (datasetName == null)
                {
                    return;
                }
                IWorkspace workspace = datasetName.Workspace;
                switch(workspace.Type)
                {
                    // The candidate path is the workspace folder plus the browse name, so C:\data
                    // with roads gives C:\data\roads; when that exact file exists, it is stored
                    // alone.
                    case esriWorkspaceType.esriFileSystemWorkspace:
                        path = workspace.PathName;
                        path = Path.Combine(path, datasetName.BrowseName);
                        // this is the case for shape file folder
                        if (!System.IO.File.Exists(path))
                        {
                            // look for companie files
                            foreach (string file in Directory.GetFiles(workspace.PathName, datasetName.BrowseName + ".*"))
                            {
                                // Otherwise every roads.* file in the folder is stored, except the
                                // layer file itself and .lock files. ContainsKey is checked before
                                // each Add because SortedList.Add throws on a duplicate key, and
                                // several layers can share files.
                                if (!file.Equals(m_filename, StringComparison.InvariantCultureIgnoreCase) && 
                                    !Path.GetExtension(file).Equals(".lock",StringComparison.InvariantCultureIgnoreCase) &&
                                    !m_listOfFiles.ContainsKey(file))
                                {
                                    m_listOfFiles.Add(file, workspace.Type);
                                }
                            }
                            // check for folders as well
                            if (System.IO.Directory.Exists(path) && !m_listOfFiles.ContainsKey(path))
                            {
                                // A folder with the candidate name is stored too, and it is
                                // written as File.
                                m_listOfFiles.Add(path, esriWorkspaceType.esriFileSystemWorkspace);
                            }
                        }
                        else if (!m_listOfFiles.ContainsKey(path))
                        {
                            m_listOfFiles.Add(path, workspace.Type);
                        }
                        break;
                    // A local database contributes its workspace path once, however many layers
                    // read from it.
                    case esriWorkspaceType.esriLocalDatabaseWorkspace:
                        if (!m_listOfFiles.ContainsKey(workspace.PathName))
                        {
                            m_listOfFiles.Add(workspace.PathName, workspace.Type);
                        }
                        break;
                    // Remote database layers add no entry.
                    case esriWorkspaceType.esriRemoteDatabaseWorkspace:
                        break;
                }
            }
        }
    }
}
