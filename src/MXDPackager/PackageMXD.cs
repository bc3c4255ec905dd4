/*
 * Packages a map document (.mxd) or a layer file (.lyr) into a self-contained copy in a temporary
 * directory. The constructor opens the input and fixes the data frame. For an MXD it picks one
 * data frame; a LYR is first wrapped in a new MXD. bPackage then copies every data layer's source
 * into a file geodatabase named after the output and repoints the layers at those copies. It saves
 * the output MXD, reopens it, makes each data source relative to the MXD and writes .lyr files.
 * Clip bounds set through SetClipExtents before bPackage override the view extent.
 * m_oCreatedLayers keeps every generated dataset name unique for the whole run.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Reflection;

using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geoprocessor;
using ESRI.ArcGIS.DataManagementTools;
using ESRI.ArcGIS.Geometry;


namespace MXDPackager
{
    /// <summary>
    /// Each instance handles one input document, and bPackage releases the map and document, so an
    /// instance is not meant to be packaged twice.
    /// </summary>
    class PackageMXD
    {
        /// <summary>
        /// The document that becomes the output. For an MXD it is opened from the original and
        /// later saved under m_strOutputMxd. For a LYR it is created directly at m_strOutputMxd.
        /// </summary>
        IMapDocument m_ipMapDocument;
        /// <summary>
        /// The chosen data frame. Every layer copy reads it, and CopyLayer uses its active-view
        /// extent as the default clip region.
        /// </summary>
        IMap m_ipMap;
        string m_strOriginalMapDocument = string.Empty;
        /// <summary>
        /// Full path of the output MXD inside the temp directory. Its base name also names the file
        /// geodatabase, and its directory receives the .lyr files. The full path is the
        /// RelativeBase given to every data layer.
        /// </summary>
        string m_strOutputMxd = string.Empty;
        string m_strDirectory = string.Empty;
        /// <summary>
        /// Registry of every name CreateName has handed out. Only the keys matter; each value is
        /// stored as null.
        /// </summary>
        SortedList<string, string> m_oCreatedLayers = new SortedList<string, string>();

        /// <summary>
        /// True only while the input is a .lyr and wrapping it in a new MXD succeeded. The
        /// constructor clears it on failure, and bPackage later uses it to choose Save over SaveAs.
        /// </summary>
        bool m_bFromLYR = false;
        bool m_bClip = false;
        bool m_bSaveLayerFile  = false;
        bool m_bLinkToRemoteLayers = false;
        /// <summary>
        /// Set only by SetClipExtents. The four bounds below matter only when m_bClip is also true,
        /// because every copy path applies a clip region only under m_bClip.
        /// </summary>
        bool m_bHaveClipExtents = false;
        double m_dMinX = 0.0;
        double m_dMaxX = 0.0;
        double m_dMinY = 0.0;
        double m_dMaxY = 0.0;

        /// <summary>
        /// Validates the arguments and derives the output path. It loads the map either by wrapping
        /// a LYR or by opening an MXD and picking a data frame, then stores the options for
        /// bPackage. Any extension other than .lyr or .mxd is rejected with ArgumentException.
        /// </summary>
        public PackageMXD(string strMapDocument, string strDataFrame, string strTempDirectory, bool bClip, bool bLayerFile, bool bLinkToRemoteLayers)
        {
            if (string.IsNullOrEmpty(strMapDocument))
                throw new ArgumentNullException("strMapDocument");
            if (string.IsNullOrEmpty(strDataFrame))
                throw new ArgumentNullException("strDataFrame");
            if (string.IsNullOrEmpty(strTempDirectory))
                throw new ArgumentNullException("strTempDirectory");

            // The comparison ignores case, so "ROADS.LYR" is treated as a layer file.
            m_bFromLYR = (string.Compare(Path.GetExtension(strMapDocument), ".lyr", true) == 0);

            if (!m_bFromLYR)
            {
                if (string.Compare(Path.GetExtension(strMapDocument), ".mxd", true) != 0)
                    throw new ArgumentException("document should be a LYR or an MXD", "strMapDocument");
            }

            m_strOriginalMapDocument = strMapDocument;

            // The base name is cut at its first dot. For "C:\maps\city.v2.mxd" with temp "D:\tmp",
            // "city.v2" becomes "city" and the output is "D:\tmp\city.mxd".
            m_strOutputMxd = Path.GetFileNameWithoutExtension(m_strOriginalMapDocument);
            int nIdx = m_strOutputMxd.IndexOf('.');
            if (nIdx != -1)
                m_strOutputMxd = m_strOutputMxd.Substring(0, nIdx) + ".mxd";
            else
                m_strOutputMxd += ".mxd";

            m_strOutputMxd = Path.Combine(strTempDirectory, m_strOutputMxd);

            // Any earlier output at that path is removed before the new document is created or
            // saved over it.
            if (File.Exists(m_strOutputMxd))
                File.Delete(m_strOutputMxd);

            if (m_bFromLYR)
            {
                try
                {
                    // This changes the process-wide current directory, and the change persists
                    // after the constructor returns.
                    Environment.CurrentDirectory = strTempDirectory;

                    ILayerFile ipLayerFile = new LayerFileClass();
                    ipLayerFile.Open(m_strOriginalMapDocument);

                    // The layer file is copied under the output base name, for example
                    // "D:\tmp\city.lyr". The copy is reopened, and that is the layer added to the
                    // new map. The copy is deleted once it has been added.
                    string strLyr = Path.Combine(strTempDirectory, Path.GetFileNameWithoutExtension(m_strOutputMxd) + ".lyr");
                    ipLayerFile.SaveAs(strLyr);
                    ipLayerFile.Close();
                    ReleaseCOMReferences(ipLayerFile);
                    ipLayerFile = null;

                    ipLayerFile = new LayerFileClass();
                    ipLayerFile.Open(strLyr);

                    m_ipMapDocument = new MapDocumentClass();
                    // The document is created already bound to m_strOutputMxd, which is why
                    // bPackage calls Save rather than SaveAs on the LYR path.
                    m_ipMapDocument.New(m_strOutputMxd);

                    m_ipMap = m_ipMapDocument.ActiveView.FocusMap;
                    m_ipMap.AddLayer(ipLayerFile.Layer);

                    ipLayerFile.Close();
                    ipLayerFile = null;
                    System.IO.File.Delete(strLyr);
                }
                catch
                {
                    // Any failure while wrapping the layer file clears the flag. The block below
                    // then opens the same input path as a map document.
                    m_bFromLYR = false;
                }
            }

            if (!m_bFromLYR)
            {
                m_ipMapDocument = new MapDocumentClass();
                m_ipMapDocument.Open(m_strOriginalMapDocument, null);

                // "default" (any case) selects the focus map. Any other name is matched
                // case-insensitively against the map names of the page layout's map frames, and
                // the first match wins.
                if (string.Compare(strDataFrame, "default", true) == 0)
                {
                    m_ipMap = m_ipMapDocument.ActiveView.FocusMap;
                }
                else
                {
                    IGraphicsContainer ipGraphicsContainer = m_ipMapDocument.PageLayout as IGraphicsContainer;
                    ipGraphicsContainer.Reset();
                    IElement ipElement = ipGraphicsContainer.Next();
                    while (ipElement != null)
                    {
                        IMapFrame ipMapFrame = ipElement as IMapFrame;
                        if (ipMapFrame != null)
                        {
                            string name = ipMapFrame.Map.Name;

                            if (string.Compare(name, strDataFrame, StringComparison.InvariantCultureIgnoreCase) == 0)
                            {
                                m_ipMap = ipMapFrame.Map;
                                break;
                            }
                        }
                        ipElement = ipGraphicsContainer.Next();
                    }
                }

                // A data frame name that matches no map frame ends construction with
                // ApplicationException.
                if (m_ipMap == null)
                    throw new ApplicationException(string.Format("Failed to open dataframe {0} in mxd {1}", strDataFrame, m_strOriginalMapDocument));

                // The document's contents are replaced with the selected map, so the saved output
                // is built from that data frame alone.
                m_ipMapDocument.ReplaceContents(m_ipMap as IMxdContents);
            }

            m_bClip = bClip;
            m_bSaveLayerFile = bLayerFile;
            m_bLinkToRemoteLayers = bLinkToRemoteLayers;

            m_strDirectory = strTempDirectory;
        }

        /// <summary>
        /// Parameter order is minX, minY, maxX, maxY, and the bounds are not checked against each
        /// other. Call this before bPackage, because CopyLayer reads the values while copying.
        /// </summary>
        public void SetClipExtents(double dMinX, double dMinY, double dMaxX, double dMaxY)
        {
            m_bHaveClipExtents = true;

            m_dMinX = dMinX;
            m_dMaxX = dMaxX;
            m_dMinY = dMinY;
            m_dMaxY = dMaxY;
        }

        /// <summary>
        /// Runs CopyMapContents, which copies the data and repoints the layers, then saves the
        /// output MXD. If copying fails it returns false at once, with nothing saved or released.
        /// Otherwise it reopens the saved file to set relative paths and write the .lyr output.
        /// Exceptions from SaveLayer are not caught here.
        /// </summary>
        public bool bPackage()
        {
            bool bPackaged = true;

            bPackaged = CopyMapContents();

            if (bPackaged)
            {
                //Source metadata next to the original document, if any
                string source_xml_file = m_strOriginalMapDocument + ".xml";

                // For "C:\maps\city.mxd" this looks for "C:\maps\city.mxd.xml". When that file is
                // absent, the empty string tells SaveLayer to skip copying metadata.
                if (!File.Exists(source_xml_file))
                    source_xml_file = string.Empty;

                if (m_bFromLYR)
                {
                    // The LYR-based document already has its output path, so a plain Save writes
                    // it. An opened MXD still points at the original file and must be saved to the
                    // new path.
                    m_ipMapDocument.Save(true, false);
                }
                else
                {
                    m_ipMapDocument.SaveAs(m_strOutputMxd, true, false);
                }

                // release the COM references
                ReleaseCOMReferences(m_ipMap);
                // Both the map and the document are fully released after saving, and the reopened
                // file is a fresh document. The steps below therefore work on what was written to
                // disk.
                m_ipMap = null;

                m_ipMapDocument.Close();
                ReleaseCOMReferences(m_ipMapDocument);
                m_ipMapDocument = null;

                IMapDocument ipMapDocument = new MapDocumentClass();
                ipMapDocument.Open(m_strOutputMxd, null);
                
                // The first map of the reopened output, which the constructor's ReplaceContents
                // made the chosen data frame.
                IMap ipMap = ipMapDocument.get_Map(0);
                int nLayerCount = ipMap.LayerCount;

                // The group layer takes the map's name and collects every top-level layer. It is
                // written out only when the map has more than one layer, so that one .lyr can hold
                // them all.
                IGroupLayer groupLayer = new GroupLayerClass();
                groupLayer.Name = ipMap.Name;

                //Make all layers relative.
                for (int nLayer = 0; nLayer < nLayerCount; nLayer++)
                {
                    // Layers are enumerated from the reopened map, so they already point at the
                    // copies in the file geodatabase.
                    ILayer layerLayer = ipMap.get_Layer(nLayer);

                    groupLayer.Add(layerLayer);

                    // With m_bSaveLayerFile set, this call also writes a separate .lyr for each
                    // visible data layer.
                    if (!MakeRelativeLayer(layerLayer, m_bSaveLayerFile))
                    {
                        bPackaged = false;
                        break;
                    }
                }


                // The top-level .lyr takes the original file name with its extension changed. With
                // three layers "city.mxd" yields "city.lyr" holding the group. With one layer the
                // layer itself is saved. With none, NO_LAYERS is printed and the result is false.
                if (nLayerCount > 1)
                {
                    bPackaged = SaveLayer((ILayer)groupLayer, Path.GetFileName(m_strOriginalMapDocument), source_xml_file);
                }
                else if (nLayerCount == 1)
                {
                    bPackaged = SaveLayer(ipMap.get_Layer(0), Path.GetFileName(m_strOriginalMapDocument), source_xml_file);
                }
                else
                {
                    Console.WriteLine(messageStrings.NO_LAYERS);
                    bPackaged = false;
                }

                // release the COM references
                ReleaseCOMReferences(ipMap);
                // The reopened document is never closed or released here; only its map is.
                ipMap = null;
            }

            return bPackaged;
        }

        /// <summary>
        /// Calls Marshal.ReleaseComObject until the wrapper's count reaches zero, detaching it
        /// fully. Any other managed reference to the same wrapper becomes unusable afterwards.
        /// Callers check for null before calling.
        /// </summary>
        public static void ReleaseCOMReferences(object o)
        {
            int nRefs = 0;

            do
            {
                nRefs = System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
            } while (nRefs > 0);
        }


        /// <summary>
        /// Builds the destination file geodatabase "&lt;output base&gt;.gdb" in the temp directory
        /// and copies the map's layers into it through CopyMap. The geoprocessing tool is tried
        /// first, and the workspace factory is the fallback. The finally block releases the name,
        /// workspaces and factory on every exit, early returns included. Any unexpected exception
        /// is printed with its stack trace and reported as false.
        /// </summary>
        bool CopyMapContents()
        {
            bool bSuccess = true;

            IWorkspaceFactory ipFileGDBWorkspaceFactory = null;
            IName ipName = null;
            IWorkspace ipDestWorkspace = null;
            IFeatureWorkspace ipDestFeatureWorkspace = null;

            try
            {
                //Need to export map layers to a temporary gdb
                if (m_ipMap.SpatialReference == null)
                {
                    // Without a spatial reference on the map nothing is copied; the message is
                    // printed and false returned.
                    Console.WriteLine(messageStrings.NO_SPATIAL_EXTENTS);
                    return false;
                }

                ipFileGDBWorkspaceFactory = new FileGDBWorkspaceFactoryClass();
                if (ipFileGDBWorkspaceFactory == null)
                {
                    Console.WriteLine(messageStrings.FAILED_TO_CREATE_WORKSPACE_FACTORY);
                    return false;
                }

                string name_sans_extension = Path.GetFileNameWithoutExtension(m_strOutputMxd);

                // For output "D:\tmp\city.mxd" this is "D:\tmp\city.gdb".
                string strDestWorkspace = Path.Combine(m_strDirectory, name_sans_extension + ".gdb"); 
                    
                try
                {
                    Geoprocessor oGeoProc = new Geoprocessor();
                    // OverwriteOutput lets the tool replace a geodatabase left at the same path.
                    oGeoProc.OverwriteOutput = true;

                    CreateFileGDB oCreateFileGDB = new CreateFileGDB(m_strDirectory, Path.GetFileName(strDestWorkspace));
                    // Requests a 9.3 geodatabase through the tool's out_version parameter.
                    oCreateFileGDB.out_version = "9.3";
                    oGeoProc.Execute(oCreateFileGDB, null);

                    ipDestWorkspace = ipFileGDBWorkspaceFactory.OpenFromFile(strDestWorkspace, 0);
                }
                catch
                {
                    // Any failure of the tool or of opening its result leaves the workspace null,
                    // which selects the fallback below.
                    ipDestWorkspace = null;
                }

                ipDestFeatureWorkspace = ipDestWorkspace as IFeatureWorkspace;
                if (ipDestFeatureWorkspace == null)
                {
                    //Failed to open or create a gdb. Use a workspace instead
                    if (ipDestWorkspace != null)
                    {
                        ReleaseCOMReferences(ipDestWorkspace);
                    }

                    ipDestWorkspace = null;

                    // A partly created .gdb directory is removed first so the factory can create
                    // the geodatabase at the same path.
                    if (Directory.Exists(strDestWorkspace))
                        Directory.Delete(strDestWorkspace, true);

                    // Creates a geodatabase with the same name the tool was given, through the
                    // workspace factory.
                    ipName = ipFileGDBWorkspaceFactory.Create(m_strDirectory, Path.GetFileNameWithoutExtension(m_strOutputMxd) + ".gdb", null, 0) as IName;
                    if (ipName == null)
                    {
                        Console.WriteLine(messageStrings.FAILED_TO_CREATE_WORKSPACE);
                        return false;
                    }

                    ipDestWorkspace = ipName.Open() as IWorkspace;
                    if (ipDestWorkspace == null)
                    {
                        Console.WriteLine(messageStrings.FAILED_TO_OPEN_WORKSPACE);
                        return false;
                    }

                    ipDestFeatureWorkspace = ipDestWorkspace as IFeatureWorkspace;
                    if (ipDestFeatureWorkspace == null)
                    {
                        Console.WriteLine(messageStrings.FAILED_TO_OPEN_WORKSPACE);
                        return false;
                    }
                }

                // Makes the chosen map the document's active view before copying. CopyLayer reads
                // m_ipMap's view extent as the clip region.
                m_ipMapDocument.SetActiveView(m_ipMap as IActiveView);

                bSuccess = CopyMap(m_ipMap, ipDestFeatureWorkspace as IWorkspace);
            }
            catch (Exception ex)
            {
                Console.WriteLine(messageStrings.UNEXPECTED_EXCEPTION, ex.Message, ex.StackTrace);
                bSuccess = false;
            }
            finally
            {
                // The null checks matter because an early return can reach this point before some
                // of these objects exist.
                if (ipName != null)
                {
                    ReleaseCOMReferences(ipName);
                }
                ipName = null;

                if (ipDestFeatureWorkspace != null)
                {
                    ReleaseCOMReferences(ipDestFeatureWorkspace);
                }
                ipDestFeatureWorkspace = null;

                if (ipDestWorkspace != null)
                {
                    ReleaseCOMReferences(ipDestWorkspace);
                }
                ipDestWorkspace = null;

                if (ipFileGDBWorkspaceFactory != null)
                {
                    ReleaseCOMReferences(ipFileGDBWorkspaceFactory);
                }
                ipFileGDBWorkspaceFactory = null;
            }

            return bSuccess;
        }

        /// <summary>
        /// Copies each top-level layer in order and stops at the first one CopyLayer rejects.
        /// Layers before that point stay repointed at their copies. A map with no layers returns
        /// true.
        /// </summary>
        bool CopyMap(IMap ipMap, IWorkspace ipDestFeatureWorkspace)
        {
            int nLayerCount = ipMap.LayerCount;

            bool bHaveError = false;

            for (int nIdx = 0; nIdx < nLayerCount; nIdx++)
            {
                ILayer oLayer = ipMap.get_Layer(nIdx);

                if (!CopyLayer(oLayer, ipDestFeatureWorkspace))
                {
                    bHaveError = true;
                    break;
                }
            }
            return !bHaveError;
        }

        /// <summary>
        /// Turns a source dataset name into a unique, letter-or-underscore-led name of letters,
        /// digits and underscores. For example, "12 roads" gets a leading '_' because '1' is not a
        /// letter, and the space becomes '_', giving "_12_roads". If that name was already issued,
        /// "_12_roads0", then "_12_roads1" and so on are tried. Every result is recorded, so one
        /// instance never returns the same name twice.
        /// </summary>
        string CreateName(string strName)
        {
            StringBuilder name_builder;
            if (!string.IsNullOrEmpty(strName))
            {
                name_builder = new StringBuilder(strName);

                //must start with a letter
                if (!char.IsLetter(name_builder[0]))
                {
                    // A leading underscore is itself not a letter, so "_a" becomes "__a".
                    name_builder.Insert(0, '_');
                }

                //Delete invalid chars
                for (int i = 0; i < name_builder.Length; i++)
                {
                    // char.IsLetterOrDigit accepts non-ASCII letters and digits, so those pass
                    // through unchanged.
                    if(!char.IsLetterOrDigit(name_builder[i]))
                        name_builder[i] = '_';
                }
                
            }
            else
            {
                // A null or empty name becomes "_" followed by a random non-negative integer,
                // still subject to the uniqueness loop below.
                Random r = new Random();
                name_builder = new StringBuilder("_" + r.Next());
            }

            string fullname = name_builder.ToString();

            string origname = fullname;

            int nCount = 0;
            while (m_oCreatedLayers.ContainsKey(fullname))
            {
                fullname = origname + nCount.ToString();
                nCount++;
            }
            m_oCreatedLayers.Add(fullname, null);

            return fullname;
        }

        /// <summary>
        /// Copies one layer's data into the destination workspace and repoints the layer at the
        /// copy. Composite layers are walked recursively, stopping at the first failing sublayer. A
        /// layer that is neither composite nor a data layer is left untouched and counts as
        /// success. Data layers are handled by type, tested in this order: raster catalog, raster,
        /// feature, then anything else as unsupported.
        /// </summary>
        bool CopyLayer(ILayer oLayer, IWorkspace ipDestWorkspace)
        {
            ICompositeLayer oCompositeLayer = oLayer as ICompositeLayer;
            IDataLayer oDataLayer = oLayer as IDataLayer;

            bool bSuccess = true;

            if (oCompositeLayer != null)
            {
                for (int nSubLayer = 0; nSubLayer < oCompositeLayer.Count; nSubLayer++)
                {
                    ILayer oLayerLayer = oCompositeLayer.get_Layer(nSubLayer);
                    if (!CopyLayer(oLayerLayer, ipDestWorkspace))
                    {
                        bSuccess = false;
                        break;
                    }
                }
            }
            else if (oDataLayer != null)
            {
                IDatasetName ipInputDatasetName = oDataLayer.DataSourceName as IDatasetName;
                // A data source name that is not a dataset name fails the layer without a message.
                if (ipInputDatasetName == null)
                    return false;

                IWorkspaceName ipInputWorkspaceName = ipInputDatasetName.WorkspaceName;
                // With linking enabled, layers from remote database workspaces are skipped and
                // keep their original source, which counts as success.
                if (m_bLinkToRemoteLayers && ipInputWorkspaceName.Type == esriWorkspaceType.esriRemoteDatabaseWorkspace)
                    return true;

                // This envelope is both the raster clip region and the feature filter geometry.
                // When clip extents were set, its four bounds are overwritten just below.
                IEnvelope oExtentWorkspace = ((IActiveView)m_ipMap).Extent;

                if (m_bHaveClipExtents)
                {
                    oExtentWorkspace.XMin = m_dMinX;
                    oExtentWorkspace.XMax = m_dMaxX;
                    oExtentWorkspace.YMin = m_dMinY;
                    oExtentWorkspace.YMax = m_dMaxY;
                }

                IFeatureLayer ipInputFeatureLayer = oDataLayer as IFeatureLayer;
                IRasterLayer ipInputRasterLayer = oDataLayer as IRasterLayer;
                IGdbRasterCatalogLayer ipInputGdbRasterCatalogLayer = oDataLayer as IGdbRasterCatalogLayer;

                // Catalog layers are tested before raster and feature layers, so a layer
                // implementing several of these interfaces takes the first matching branch. The
                // catalog branch copies every row and applies no clip region.
                if (ipInputGdbRasterCatalogLayer != null)
                {
                    //Raster Catalog Layer
                    IDatasetName ipInputRasterCatalogDatasetName = oDataLayer.DataSourceName as IDatasetName;
                    if (ipInputRasterCatalogDatasetName == null)
                        return false;

                    // This feature class is read but not used further in this branch.
                    IFeatureClass ipInputFeatureClass = ipInputFeatureLayer.FeatureClass;

                    IWorkspaceName ipInputRasterWorkspaceName = ipInputRasterCatalogDatasetName.WorkspaceName;
                    IName oInputWorkspaceName = ipInputRasterWorkspaceName as IName;

                    IWorkspace ipInputWorkspace = null;
                    try
                    {
                        // An error opening the source workspace is printed with the dataset name
                        // and fails the layer.
                        ipInputWorkspace = oInputWorkspaceName.Open() as IWorkspace;
                    }
                    catch
                    {
                        Console.WriteLine(messageStrings.FAILED_TO_OPEN_SRC_DATASET, ipInputRasterCatalogDatasetName.Name);
                        return false;
                    }

                    IRasterWorkspaceEx oInputRasterWorkspaceEx = ipInputWorkspace as IRasterWorkspaceEx;
                    IRasterCatalog ipInputRasterCatalog = oInputRasterWorkspaceEx.OpenRasterCatalog(ipInputRasterCatalogDatasetName.Name);

                    ITable ipInputRasterTable = ipInputRasterCatalog as ITable;
                    // A null filter selects every row of the source catalog as an ID set.
                    ISelectionSet ipInputSelectionSet = ipInputRasterTable.Select(null, esriSelectionType.esriSelectionTypeIDSet, esriSelectionOption.esriSelectionOptionNormal, ipInputWorkspace);
                    IEnumIDs ipIDs = ipInputSelectionSet.IDs;

                    IFieldChecker ipFieldChecker = new FieldCheckerClass();

                    IFields ipValidFields = null;
                    IFields ipInputFields = ipInputRasterTable.Fields;
                    IEnumFieldError ipEnumFieldError = null;

                    ipFieldChecker.InputWorkspace = ipInputWorkspace;
                    ipFieldChecker.ValidateWorkspace = ipDestWorkspace;
                    ipFieldChecker.Validate(ipInputFields, out ipEnumFieldError, out ipValidFields);
                    // Any field validation error against the destination fails the layer without a
                    // message.
                    if (ipEnumFieldError != null)
                    {
                        return false;
                    }

                    // Falls back to "SHAPE" when the validated fields hold no geometry field. If
                    // there are several, the last one wins.
                    string strShapeField = "SHAPE";

                    for (int iField=0; iField < ipValidFields.FieldCount; iField++)
                    {
                        IField theField = ipValidFields.get_Field(iField);
                        if (theField.Type == esriFieldType.esriFieldTypeGeometry)
                        {
                            strShapeField = theField.Name;
                        }
                        else if (theField.Type == esriFieldType.esriFieldTypeRaster)
                        {
                            IFieldEdit2 fieldEdit = theField as IFieldEdit2;
                            // Each raster field of the validated definition is marked managed
                            // before the catalog is created from those fields.
                            fieldEdit.RasterDef.IsManaged = true;
                        }
                    }
                    
                    string strRCName = CreateName(ipInputRasterCatalogDatasetName.Name);

                    IRasterWorkspaceEx pDestWorkspaceEx = ipDestWorkspace as IRasterWorkspaceEx;
                    // The catalog gets a unique name from CreateName and the source catalog's
                    // raster field name, and is created with the "defaults" configuration keyword.
                    IRasterCatalog ipOutputRasterCatalog = pDestWorkspaceEx.CreateRasterCatalog(strRCName, ipValidFields, strShapeField, ipInputRasterCatalog.RasterFieldName, "defaults");

                    int iid = ipIDs.Next();
                    // The ID enumerator signals its end with -1.
                    while (iid != -1)
                    {
                        IRow pRasterRow = ipInputRasterTable.GetRow(iid);
                        IRasterValue ipInputRasterValue = pRasterRow.get_Value(ipInputRasterCatalog.RasterFieldIndex) as IRasterValue;
                        string strRasterName = (pRasterRow.get_Value(ipInputRasterCatalog.NameFieldIndex)) as string;

                        IFeatureClass ipRCFeatureClass = ipOutputRasterCatalog as IFeatureClass;
                        IFeature ipFeature = ipRCFeatureClass.CreateFeature();

                        IRasterValue ipOutputRasterValue = new RasterValueClass();
                        // Each new feature receives the source row's raster dataset and its name
                        // value, then is stored in the new catalog.
                        ipOutputRasterValue.RasterDataset = ipInputRasterValue.RasterDataset;

                        ipFeature.set_Value(ipOutputRasterCatalog.RasterFieldIndex, ipOutputRasterValue);
                        ipFeature.set_Value(ipOutputRasterCatalog.NameFieldIndex, strRasterName);
                        ipFeature.Store();

                        iid = ipIDs.Next();
                    }
                    
                    //Point the layer at the copied raster catalog
                    if (ipOutputRasterCatalog != null)
                        ipInputGdbRasterCatalogLayer.Setup(ipOutputRasterCatalog as ITable);

                }
                else if (ipInputRasterLayer != null)
                {
                    //Raster Dataset Layer

                    if (ipInputDatasetName == null)
                        return false;

                    // The copy is written to "<gdb path>\<unique name>", for example
                    // "D:\tmp\city.gdb\roads".
                    string strRaster = CreateName(ipInputDatasetName.Name);

                    IRasterDataset ipDestRasterDataset = null;

                    try
                    {
                        try
                        {
                            //Use copyraster management tool as we want to copy the properties of the raster dataset.
                            Geoprocessor oGeoProc = new Geoprocessor();
                            // OverwriteOutput lets the tool replace a raster left at that path.
                            oGeoProc.OverwriteOutput = true;

                            //If clipping, clip the raster to the current clip region.
                            if (m_bClip)
                            {
                                // The geoprocessing Clip tool cuts the raster to the envelope
                                // built above, which is the view extent or the extents from
                                // SetClipExtents.
                                Clip oClipTool = new Clip(ipInputRasterLayer, oExtentWorkspace, Path.Combine(ipDestWorkspace.PathName, strRaster));
                                oGeoProc.Execute(oClipTool, null);
                            }
                            else
                            {
                                CopyRaster oCopyRasterTool = new CopyRaster(ipInputRasterLayer, Path.Combine(ipDestWorkspace.PathName, strRaster));
                                oGeoProc.Execute(oCopyRasterTool, null);
                            }

                            IRasterWorkspace2 ipRasterWorkspace = ipDestWorkspace as IRasterWorkspace2;
                            // The new raster is opened by its unique name, and the layer is
                            // rebuilt from it so it no longer reads the source.
                            ipDestRasterDataset = ipRasterWorkspace.OpenRasterDataset(strRaster);

                            if (ipDestRasterDataset != null)
                                ipInputRasterLayer.CreateFromDataset(ipDestRasterDataset);
                        }
                        catch
                        {
                            // Any tool or open failure just nulls the result, which routes to the
                            // exporter fallback below.
                            ipDestRasterDataset = null;
                        }

                        if (ipDestRasterDataset == null)
                        {
                            //failed to copy using tool - use less optimized version of copying
                            IRasterLayerExport oRasterLayerExporter = new RasterLayerExportClass();
                            oRasterLayerExporter.RasterLayer = ipInputRasterLayer;

                            if (m_bClip)
                            {
                                // The exporter gets the same clip envelope only when clipping is
                                // on; otherwise it exports the whole raster.
                                oRasterLayerExporter.Extent = oExtentWorkspace;
                            }

                            try
                            {
                                // Exports in "GDB" format under the same unique name. A null
                                // result is turned into an exception so that both kinds of failure
                                // reach the same message.
                                ipDestRasterDataset = oRasterLayerExporter.Export(ipDestWorkspace, strRaster, "GDB");
                                if (ipDestRasterDataset != null)
                                    ipInputRasterLayer.CreateFromDataset(ipDestRasterDataset);
                                else
                                    throw new Exception();
                            }
                            catch
                            {
                                Console.WriteLine(messageStrings.FAILED_TO_COPY_RASTER_DATASET, ipInputDatasetName.Name);
                                bSuccess = false;
                            }
                            finally
                            {
                                if (oRasterLayerExporter != null)
                                {
                                    ReleaseCOMReferences(oRasterLayerExporter);
                                }
                                oRasterLayerExporter = null;
                            }
                        }
                    }
                    finally
                    {
                        // The copied dataset is released on every path; the layer has already been
                        // rebuilt from it by then.
                        if (ipDestRasterDataset != null)
                        {
                            ReleaseCOMReferences(ipDestRasterDataset);
                        }
                        ipDestRasterDataset = null;
                    }
                }
                else if (ipInputFeatureLayer != null)
                {
                    //Featureclass Layer
                    IDatasetName ipInputFCname = oDataLayer.DataSourceName as IDatasetName;
                    if (ipInputFCname == null)
                        return false;

                    // The source feature class name is the input to the converter below.
                    IFeatureClassName ipInputFeatureClassName = ipInputFCname as IFeatureClassName;

                    IWorkspaceName ipInputFCWorkspaceName = ipInputFCname.WorkspaceName;
                    IName oInputWorkspaceName = ipInputFCWorkspaceName as IName;

                    IWorkspace ipInputWorkspace = null;
                    try
                    {
                        ipInputWorkspace = oInputWorkspaceName.Open() as IWorkspace;
                    }
                    catch
                    {
                        // An error opening the source workspace is printed with the dataset name
                        // and fails the layer.
                        Console.WriteLine(messageStrings.FAILED_TO_OPEN_SRC_DATASET, ipInputFCname.Name);
                        return false;
                    }

                    // The unique name is used for the feature class, and a second unique name
                    // derived from it for the new feature dataset that holds it.
                    string strFC = CreateName(ipInputFCname.Name);

                    //Source featureclasses and tables are copied to local file geodatabases, using the input feature class dataset name
                    IFeatureWorkspace ipFeatureWorkspace = ipDestWorkspace as IFeatureWorkspace;
                    // The destination workspace's full name anchors the new feature class name,
                    // which receives the unique name strFC.
                    IDataset ipDestDataset = ipDestWorkspace as IDataset;
                    IWorkspaceName ipTheWorkspaceName = ipDestDataset.FullName as IWorkspaceName;

                    IFeatureClassName ipNewFeatureClassName = new FeatureClassNameClass();
                    IDatasetName ipNewDatasetName = ipNewFeatureClassName as IDatasetName;
                    ipNewDatasetName.WorkspaceName = ipTheWorkspaceName;
                    ipNewDatasetName.Name = strFC;

                    IFeatureClass pInputFC = ipInputFeatureLayer.FeatureClass;
                    IQueryFilter oQueryFilter;

                    // A layer whose feature class cannot be read, or whose shape type is null
                    // geometry, fails with a message naming the layer.
                    if (pInputFC == null)
                    {
                        Console.WriteLine(messageStrings.FAILED_TO_OPEN_SRC_FEATURE_CLASS, ipInputFeatureLayer.Name);
                        return false;
                    }

                    if (pInputFC.ShapeType == esriGeometryType.esriGeometryNull)
                    {
                        Console.WriteLine(messageStrings.INVALID_SHAPE_TYPE, ipInputFeatureLayer.Name);
                        return false;
                    }

                    if (m_bClip)
                    {
                        //Only copy data inside our feature extent (or our clip region).
                        ISpatialFilter oSpatialFilter = null;
                        // Only features whose shape intersects the clip envelope pass this filter.
                        oSpatialFilter = new SpatialFilterClass();
                        oSpatialFilter.Geometry = oExtentWorkspace;
                        oSpatialFilter.GeometryField = pInputFC.ShapeFieldName;
                        oSpatialFilter.SpatialRel = esriSpatialRelEnum.esriSpatialRelIntersects;				
                        oQueryFilter = oSpatialFilter;
                    }
                    else
                    {
                        //Copy all data.
                        oQueryFilter = new QueryFilterClass();
                        // An empty where clause lets every feature through.
                        oQueryFilter.WhereClause = string.Empty;
                    }

                    IFieldChecker pFieldChecker = new FieldCheckerClass();

                    IFields ipValidFields = null;
                    IFields ipInputFields = pInputFC.Fields;
                    IEnumFieldError ipEnumFieldError = null; 
                    
                    pFieldChecker.InputWorkspace = ipInputWorkspace;
                    pFieldChecker.ValidateWorkspace = ipDestWorkspace;
                    // Unlike the catalog branch, any validation errors returned here are not
                    // checked.
                    pFieldChecker.Validate(ipInputFields, out ipEnumFieldError, out ipValidFields);

                    //Copy geodatabase featureclasses into a new local file geodatabase featureclass
                    System.Int32 iCount;
                    // Only the first geometry field is used; the loop ends with break after
                    // converting once. If there is no geometry field, nothing is converted.
                    for (iCount = 0; iCount < ipValidFields.FieldCount; iCount++)
                    {
                        if (ipValidFields.get_Field(iCount).Type == esriFieldType.esriFieldTypeGeometry)
                        {
                            IField theField = ipValidFields.get_Field(iCount);
                            IGeometryDef theGD = theField.GeometryDef;
                            IGeometryDefEdit geometryDefEdit = (IGeometryDefEdit)theGD;
                            // Sets the spatial index on the validated geometry definition to one
                            // grid of size 0.0 before it is passed to the converter.
                            geometryDefEdit.GridCount_2 = 1;
                            geometryDefEdit.set_GridSize(0, 0.0);
                            geometryDefEdit.SpatialReference_2 = theField.GeometryDef.SpatialReference;

                            // create the feature dataset
                            IFeatureDataset pOutputFeatureDataset = ipFeatureWorkspace.CreateFeatureDataset(CreateName(strFC), theField.GeometryDef.SpatialReference);

                            // The dataset name is CreateName applied to strFC, which is already
                            // registered. For source "roads" the class is "roads" and the dataset
                            // "roads0".
                            if (pOutputFeatureDataset == null)
                            {
                                Console.WriteLine(messageStrings.FAILED_TO_CREATE_FEATURE_DATASET);
                                return false;
                            }

                            IFeatureDataConverter ipFC2FCConverter = new FeatureDataConverterClass();

                            try
                            {
                                // Writes the filtered features into the new class inside the new
                                // feature dataset, using the validated fields, the default
                                // configuration keyword and a flush interval of 1000.
                                IEnumInvalidObject ipEnumInvalidObject = ipFC2FCConverter.ConvertFeatureClass(ipInputFeatureClassName, oQueryFilter, pOutputFeatureDataset.FullName as IFeatureDatasetName, ipNewFeatureClassName, theGD, ipValidFields, string.Empty, 1000, 0);
                                IInvalidObjectInfo ipInvalidObjectInfo = ipEnumInvalidObject.Next();
                                while (ipInvalidObjectInfo != null)
                                {
                                    // Each feature the converter rejects is printed and marks the
                                    // layer as failed, but conversion is not undone and the layer
                                    // is still repointed below.
                                    bSuccess = false;
                                    Console.WriteLine(ipInvalidObjectInfo.ErrorDescription);
                                    ipInvalidObjectInfo = ipEnumInvalidObject.Next();
                                }
                            }
                            catch (Exception pError)
                            {
                                // A converter exception prints the layer name and message and
                                // fails the layer at once.
                                Console.WriteLine(messageStrings.FAILED_TO_CONVERT_FEATURE_CLASS, ipInputFeatureLayer.Name, pError.Message);
                                return false;
                            }

                            break;
                        }
                    }

                    //Use the newly created featureclass
                    IFeatureClass ipOutputFC = ipFeatureWorkspace.OpenFeatureClass(ipNewDatasetName.Name);

                    // If the new class cannot be opened, the layer keeps its original source while
                    // the result may still be true.
                    if (ipOutputFC != null)
                    {
                        //Finally switch the featurelayer over to the new local copy.
                        try
                        {
                            ipInputFeatureLayer.FeatureClass = ipOutputFC;
                        }
                        catch
                        {
                            // If assigning the new class throws, a message names the layer and the
                            // failure is recorded; copying continues.
                            Console.WriteLine(messageStrings.FAILED_TO_MODIFY_FEATURE_CLASS, ipInputFeatureLayer.Name);
                            bSuccess = false;
                        }
                    }
                }
                else
                {
                    //Unhandled layer type - cant do anything with this.
                    Console.WriteLine(messageStrings.UNSUPPORT_LYR, ipInputDatasetName.Name, ipInputDatasetName.Category);
                    // The message carries the dataset's name and category, and the layer fails.
                    bSuccess = false;
                }
            }

            return bSuccess;
        }

        /// <summary>
        /// Sets each data layer's RelativeBase to the output MXD path, walking composite layers
        /// recursively and stopping at the first failure. Composite layers themselves are never
        /// written out here. Layers that are neither composite nor IDataLayer2 are left alone and
        /// return true.
        /// </summary>
        bool MakeRelativeLayer(ILayer oLayer, bool bSaveLayer)
        {
            ICompositeLayer oCompositeLayer = oLayer as ICompositeLayer;
            IDataLayer2 oDataLayer = oLayer as IDataLayer2;
            bool bSuccess = true;

            if (oCompositeLayer != null)
            {
                //Loop though all layers
                for (int nSubLayer = 0; nSubLayer < oCompositeLayer.Count; nSubLayer++)
                {
                    ILayer subLayer = oCompositeLayer.get_Layer(nSubLayer);
                    if (!MakeRelativeLayer(subLayer, bSaveLayer))
                    {
                        bSuccess = false;
                        break;
                    }
                }
            }
            else if (oDataLayer != null)
            {
                //Make data source relative to mxd location.
                oDataLayer.RelativeBase = m_strOutputMxd;

                // Only visible data layers get their own .lyr, named after the layer, with no
                // metadata copy.
                if (bSaveLayer && oLayer.Visible)
                    bSuccess = SaveLayer(oLayer, string.Empty, null);
            }
            return bSuccess;
        }

        /// <summary>
        /// Writes oLayer to a .lyr in the output MXD's directory, copying any source metadata file
        /// beside it, and overwrites an existing .xml. When it completes it always returns true;
        /// failures surface as exceptions to the caller.
        /// </summary>
        bool SaveLayer(ILayer oLayer, string filename, string strSrcXmlFile)
        {
            bool bSuccess = true;
            string output_lyr_file = string.Empty;

            if (string.IsNullOrEmpty(filename))
            {
                //filename - use layer name
                output_lyr_file = oLayer.Name;

                //Clean filename, swap it's bad chars to underscores
                char[] bad_chars = Path.GetInvalidFileNameChars();
                foreach (char ch in bad_chars)
                {
                    output_lyr_file = output_lyr_file.Replace(ch, '_');
                }

                // The path-list separator and the volume separator are also replaced with '_'.
                output_lyr_file = output_lyr_file.Replace(Path.PathSeparator, '_');
                output_lyr_file = output_lyr_file.Replace(Path.VolumeSeparatorChar, '_');

                output_lyr_file = Path.Combine(Path.GetDirectoryName(m_strOutputMxd), output_lyr_file + ".lyr");
            }
            else
            {
                // A given name keeps its base and takes ".lyr", so "city.mxd" becomes "<output
                // dir>\city.lyr".
                output_lyr_file = Path.Combine(Path.GetDirectoryName(m_strOutputMxd), filename);
                output_lyr_file = Path.ChangeExtension(output_lyr_file, ".lyr");
            }

            //Copy original source metadata if available
            string dst_xml_file = output_lyr_file + ".xml";
            // The metadata copy is named after the .lyr, for example "city.lyr.xml".
            if (!string.IsNullOrEmpty(strSrcXmlFile))
            {
                if (File.Exists(strSrcXmlFile))
                    File.Copy(strSrcXmlFile, dst_xml_file, true);
            }

            ILayerFile pLayerFile = new LayerFileClass();
            pLayerFile.New(output_lyr_file);

            // The new layer file's contents are replaced with this one layer, or with the group
            // layer built in bPackage.
            pLayerFile.ReplaceContents(oLayer);

            //Write out an "old style" 9.3 lyr file when the marker file is next to the executable
            string executabledir = System.IO.Path.GetDirectoryName(
                    System.Reflection.Assembly.GetExecutingAssembly().Location);
            // The marker is looked up next to the executing assembly, not in the current directory
            // the constructor may have changed.
            if (System.IO.File.Exists(System.IO.Path.Combine(executabledir, "IxritraSaveAs.ESRI93")))
            {
                IDocumentVersion theDocumentVersion = pLayerFile as IDocumentVersion;
                if (theDocumentVersion != null)
                {
                    theDocumentVersion.DocumentVersion = esriArcGISVersion.esriArcGISVersion93;
                }
            }

            // Save writes to the path given to New.
            pLayerFile.Save();
            return bSuccess;
        }
    }
}
