/*
 * Catalogs one ArcGIS .lyr layer file through a local ArcEngine instance. The constructor checks
 * for ArcEngine and a license, takes a process-wide mutex, rejects other extensions and calls
 * SetupDataset while holding the lock. SetupDataset opens the layer and uses ValidateDataLayer to
 * check data source locations, recursing through composite layers. It turns the exported spatial
 * reference text into m_oIPJ, copies the area of interest into m_oExtents and builds m_oMeta with
 * extents, coordinate system and name. An optional sibling .xml file is merged into that meta by
 * the recursive PopulateMetadata overloads. RenderToBitmap fills a bitmap through DrawImage, saves
 * it as a temporary PNG and passes that file to the native renderer.
 */
using System.IO;
using System.Threading;
using System.Drawing;
using System.Drawing.Imaging;

using Ixritra.SWIG;
using Ixritra.Dap.Library.Extension;
using Geo = ESRI.ArcGIS.Geometry;
using Ixritra.Dap.Library.Logging;

namespace Ixritra.Dap.Library.FileMapping.DatasetConnector
{
    public partial class ArcGIS : DatasetConnector, ITileSource
    {
        /// <summary>
        /// Logged with the layer name as %1 when the exported projection text matches the fixed
        /// identifier checked in SetupDataset, just before setup is aborted.
        /// </summary>
        public static Msg ARCGIS_UNKNOWN_COORDINATESYSTEM = new Msg(Level.Warning,"Unknown coordinate system in data frame %1");
        /// <summary>
        /// Filled with the exported projection text as %1 and the layer name as %2 when sScanESRI
        /// returns nonzero.
        /// </summary>
        public static Msg ARCGIS_INVALID_COORDINATESYSTEM = new Msg(Level.Warning,"Unable to convert coordinate system %1 into a ixritra coordinate system for data frame %2");

        public static Msg ARCGIS_MISSING_METADATA = new Msg(Level.Warning,"Missing metadata file %1 for lyr");
    
        /// <summary>
        /// Static, so one unnamed mutex is shared by every instance in the process and serializes
        /// the ArcGIS setup in the constructor.
        /// </summary>
        protected static System.Threading.Mutex m_oMutex = new System.Threading.Mutex();

        //--------------------------------------------------------------
        public ArcGIS(string strFileName)
                   : base(strFileName, Extension.DatasetType.ArcGIS, Ixritra.SWIG.Dapserver.IDapConnector.DatasetType.UNKNOWN, string.Empty)
        {
            // Set only after WaitOne returns, so the finally block releases the mutex only when it
            // was actually acquired; the ArcEngine and license checks can throw before that.
            bool bLocked = false;
            // The debug stack depth is saved here and restored in finally, on success and on
            // failure alike.
            int iDebugStack = Context.iDebugStack();
            try
            {
                try
                {
                    //check for local ArcEngine
                    if (Context.ArcCore == null)
                        throw new System.ApplicationException("Could not find a local instance of ArcEngine.");

                    // ArcEngine is present but reports no usable license type.
                    if (Context.ArcLicType == Ixritra.SWIG.Geolib.IArcCore.ARC_LICENSE_TYPES.UNKNOWN)
                        throw new System.ApplicationException("Found an instance of ArcEngine but no license.");

                    // Held through SetupDataset, so only one instance at a time opens a layer file
                    // and talks to ArcEngine.
                    m_oMutex.WaitOne();
                    bLocked = true;

                    // Case-insensitive comparison, so "Roads.LYR" is accepted like "roads.lyr".
                    if (string.Compare(Path.GetExtension(m_strFileName), ".lyr", true) != 0)
                        throw new System.ApplicationException("Unable to catalog non-lyr files");

                    SetupDataset();                    
                }
                catch
                {
                    // The caller never receives a half-built object, so base resources are
                    // released here before the exception is rethrown.
                    Dispose();
                    throw;
                }
            }
            finally
            {
                if(bLocked)
                    m_oMutex.ReleaseMutex();
                Context.DebugUnstack(iDebugStack);
            }
        }

        //--------------------------------------------------------------
        ~ArcGIS()
        {
            Dispose();
        }

        //--------------------------------------------------------------
        public override void Dispose()
        {
            base.Dispose();
            // Keeps the finalizer from running Dispose a second time after an explicit call.
            System.GC.SuppressFinalize(this);
        }

        #region IDatasetConnector Members

        /// <summary>
        /// strKey is not used; the single layer is always drawn over the stored extents at the
        /// requested pixel size.
        /// </summary>
        public override void RenderToBitmap(string strKey, System.IntPtr oGDIGraphics, int iBitmapWidth, int iBitmapHeight)
        {
            string strTempFile = null;
            Ixritra.SWIG.Geolib.IDrawUtil ipRender = null;

            // 32-bit ARGB keeps transparency, which the PNG format stores.
            Bitmap flyer = new Bitmap(iBitmapWidth, iBitmapHeight, PixelFormat.Format32bppArgb);
            DrawImage(flyer, m_oExtents);

            try
            {
                // GetTempFileName creates an empty .tmp file; it is deleted and only its name is
                // reused with a .png extension, so the renderer receives a file whose extension
                // matches its content.
                strTempFile = Path.GetTempFileName();
                File.Delete(strTempFile);
                strTempFile = Path.ChangeExtension(strTempFile, ".png");

                flyer.Save(strTempFile, ImageFormat.Png);
                flyer.Dispose();

                ipRender = Ixritra.SWIG.Geolib.IDrawUtil.ipCreate();
                ipRender.sRenderFromBitmap(oGDIGraphics, strTempFile);
            }
            finally
            {
                // The native draw object is destroyed and then its wrapper disposed, even when
                // rendering throws.
                if (ipRender != null)
                {
                    ipRender.Destroy();
                    ipRender.Dispose();
                }
                // The temporary PNG is removed whether or not rendering succeeded.
                if (strTempFile != null && File.Exists(strTempFile))
                {
                    File.Delete(strTempFile);
                }
            }
        }

        /// <summary>
        /// Layer files carry no custom data or savable meta here, so both queries report false.
        /// </summary>
        public override bool bHasCustomData(string strKey)
        {
            return false;
        }

        public override bool bSaveMeta(string strKey)
        {
            return false;
        }
        #endregion


        /// <summary>
        /// Rebuilds m_oIPJ, m_oExtents and m_oMeta from the layer file; any failure throws, and the
        /// finally block closes the layer and removes temporary files.
        /// </summary>
        protected void SetupDataset()
        {
            bool bOK = true;
            string strTempFile = null;
            
            StreamReader sr = null;
            ESRI.ArcGIS.Carto.ILayerFile ipLayerFile = null;
            Geo.ISpatialReferenceFactory ipSpatialReferenceFac = new ESRI.ArcGIS.Geometry.SpatialReferenceEnvironmentClass();
            int iDebugStack = Context.iDebugStack();
            try
            {
                ipLayerFile = new ESRI.ArcGIS.Carto.LayerFileClass();
                ipLayerFile.Open(this.m_strFileName);
                // An opened file without a layer is rejected before any validation.
                if (ipLayerFile.Layer == null)
                    throw new System.ApplicationException("No layer found");

                // Throws if a file-based data source lies outside the layer file's folder, before
                // any state is changed.
                ValidateDataLayer(ipLayerFile.Layer);
                
                // The spatial reference is written to a temporary file and read back as text,
                // because sScanESRI parses text.
                strTempFile = System.IO.Path.GetTempFileName();
                ipSpatialReferenceFac.ExportESRISpatialReferenceToPRJFile(strTempFile, ipLayerFile.Layer.AreaOfInterest.SpatialReference);

                sr = new System.IO.StreamReader(strTempFile);
                string strESRI = sr.ReadToEnd();

                //some clean up
                sr.Close();
                sr = null;
                System.IO.File.Delete(strTempFile);
                // Clearing the name after deleting the file keeps the finally block from deleting
                // it a second time.
                strTempFile = null;

                // The exported text is compared case-insensitively with a fixed identifier; a
                // match is logged and the layer rejected.
                if (System.String.Compare(strESRI, "{b286c06b-0879-11d2-aaca-00c04fa33c20}", true) == 0)
                {
                    Log.Instance.Write(ARCGIS_UNKNOWN_COORDINATESYSTEM, ipLayerFile.Layer.Name);
                    throw new System.ApplicationException("Unknown coordinate system");
                }

                // A projection left from earlier setup is destroyed before being replaced.
                if (this.m_oIPJ != null)
                {
                    this.m_oIPJ.Destroy();
                }
                this.m_oIPJ = Ixritra.SWIG.Geolib.IIPJ.ipCreate();
                // A nonzero result means the text could not be parsed; the new projection is
                // destroyed and the field nulled so it is not left holding a failed object.
                if (this.m_oIPJ.sScanESRI(strESRI) != 0)
                {
                    this.m_oIPJ.Destroy();
                    this.m_oIPJ = null;
                    Log.Instance.Write(ARCGIS_INVALID_COORDINATESYSTEM, strESRI, ipLayerFile.Layer.Name);
                    throw new System.ApplicationException("Invalid coordinate system");
                }

                // The area of interest is copied field by field into the native area structure.
                Geo.IEnvelope oExtents = ipLayerFile.Layer.AreaOfInterest;
                this.m_oExtents = new Ixritra.SWIG.Geolib.GS_D2AREA();
                this.m_oExtents.dMaxX = oExtents.XMax;
                this.m_oExtents.dMinX = oExtents.XMin;
                this.m_oExtents.dMaxY = oExtents.YMax;
                this.m_oExtents.dMinY = oExtents.YMin;

                // For lat/long systems latitude is clamped to the valid range, so YMin -95 becomes
                // -90 and YMax 91.5 becomes 90; longitude is left as is.
                if (this.m_oIPJ.eProjType() == Ixritra.SWIG.Geolib.IPJ_CS.LL)
                {
                    this.m_oExtents.dMinY = System.Math.Max(-90, this.m_oExtents.dMinY);
                    this.m_oExtents.dMaxY = System.Math.Min(90, this.m_oExtents.dMaxY);
                }

                // Existing meta is destroyed before new meta is created.
                if (this.m_oMeta != null)
                {
                    this.m_oMeta.Destroy();
                    this.m_oMeta = null;
                }
                this.m_oMeta = Ixritra.SWIG.Geolib.IMETA.ipCreate();
                // The schema classes are created first so that the extents, coordinate system and
                // name setters have somewhere to write.
                SWIG.Geolib.ISCHEMA.sCreateData(this.m_oMeta);
                SWIG.Geolib.ISCHEMA.sCreateDAPDataSetInfo(this.m_oMeta);

                // Each setter runs only if the previous one succeeded, so the chain stops at the
                // first failure.
                bOK = Ixritra.Dap.Library.MetaData.Util.bSetExtents(this.m_oMeta, this.m_oExtents);
                if (bOK)
                    bOK = Ixritra.Dap.Library.MetaData.Util.bSetCoordinateSystem(this.m_oMeta, this.m_oIPJ);

                if (bOK)
                {
                    //lots of work made to uniquely identify datasets
                    string strLayerName = ipLayerFile.Layer.Name.ToLower();
                    // Generic names are replaced by the file name. For example, a layer named
                    // "Layers" or "map1" in C:\data\Roads.lyr is named "Roads", while other layer
                    // names are kept lowercased.
                    if (strLayerName == "layers" || strLayerName.StartsWith("map"))
                        strLayerName = System.IO.Path.GetFileNameWithoutExtension(m_strFileName);

                    bOK = Ixritra.Dap.Library.MetaData.Util.bSetName(this.m_oMeta, strLayerName);
                }

                // The full file name gets a second extension, so Roads.lyr looks for
                // Roads.lyr.xml.
                string strMetaFile = this.m_strFileName + ".xml";
                if (System.IO.File.Exists(strMetaFile))
                {
                    //Get the xml doc so we can pull it into the meta
                    System.Xml.XmlDocument oDoc = new System.Xml.XmlDocument();
                    // With no resolver, external resources such as DTDs are not fetched while
                    // loading.
                    oDoc.XmlResolver = null;
                    oDoc.Load(strMetaFile);

                    // The top meta class is named after the file name without its extension, not
                    // after the layer name.
                    PopulateMetadata(this.m_oMeta, System.IO.Path.GetFileNameWithoutExtension(this.m_strFileName), oDoc);
                }
                //else we don't have the doc with our metadata so just skip it and move on                
            }
            finally
            {
                // The temporary file name is still set only if an exception came before the file
                // was deleted above.
                if (sr != null)
                    sr = null;
                if (strTempFile != null)
                    System.IO.File.Delete(strTempFile);
                // The layer's COM object is released and the file closed on every path.
                if (ipLayerFile != null)
                {
                    if (ipLayerFile.Layer != null)
                        ESRI.ArcGIS.ADF.ComReleaser.ReleaseCOMObject(ipLayerFile.Layer);
                    ipLayerFile.Close();
                }
                ipLayerFile = null;
                Context.DebugUnstack(iDebugStack);
            }
        }

        //--------------------------------------------------------------
        protected void PopulateMetadata(Ixritra.SWIG.Geolib.IMETA ipMeta, string strLayerName, System.Xml.XmlDocument oDoc)
        {
            // A token of uint.MaxValue means the class was not found under the base class, so it
            // is created.
            uint uiClassToken = ipMeta.hFindClass(strLayerName, ipMeta.hClassBase());
            if (uiClassToken == uint.MaxValue)
                uiClassToken = ipMeta.hCreateClass(strLayerName, ipMeta.hClassBase());

            PopulateMetadata(ipMeta, uiClassToken, oDoc.DocumentElement);
        }

        //--------------------------------------------------------------
        protected void PopulateMetadata(Ixritra.SWIG.Geolib.IMETA ipMeta, uint uiClassToken, System.Xml.XmlElement oElement)
        {
            // The loop walks every child node and skips any that is not an element, such as
            // comments or text mixed in with element children.
            foreach (System.Xml.XmlNode oNode in oElement.ChildNodes)
            {
                System.Xml.XmlElement oItem = oNode as System.Xml.XmlElement;
                if (oItem == null)
                    continue;
                // An element with exactly one text child becomes a string attribute, such as
                // <Title>Roads</Title>. Every other element, including empty ones and those with
                // several children, becomes a subclass and is walked recursively. XML attributes
                // on elements are not read.
                if (oItem.ChildNodes.Count == 1 && oItem.ChildNodes[0].NodeType == System.Xml.XmlNodeType.Text)
                { //this is an attribute
                    // The attribute is created as a string type when missing; an existing value is
                    // overwritten, so a repeated element name keeps the last value.
                    uint uiAttributeToken = ipMeta.hFindAttribute(oItem.Name, uiClassToken);
                    if (uiAttributeToken == uint.MaxValue)
                        uiAttributeToken = ipMeta.hCreateAttribute(oItem.Name, uiClassToken, ipMeta.hTypeString());

                    ipMeta.sSetString(uiClassToken, uiAttributeToken, oItem.ChildNodes[0].Value);
                }
                else
                { //this must be a class of some kind
                    // An existing subclass is reused, so repeated elements with the same name
                    // merge their children into one class.
                    uint uiSubClassToken = ipMeta.hFindClass(oItem.Name, uiClassToken);
                    if (uiSubClassToken == uint.MaxValue)
                        uiSubClassToken = ipMeta.hCreateClass(oItem.Name, uiClassToken);

                    PopulateMetadata(ipMeta, uiSubClassToken, oItem);
                }
            }
        }

        /// <summary>
        /// Walks composite layers depth first and checks each data layer's source location against
        /// the folder of m_strFileName, throwing on the first source outside it.
        /// </summary>
        protected void ValidateDataLayer(ESRI.ArcGIS.Carto.ILayer oLayer)
        {
            ESRI.ArcGIS.Carto.ICompositeLayer oCompLayer = oLayer as ESRI.ArcGIS.Carto.ICompositeLayer;
            ESRI.ArcGIS.Carto.IDataLayer oDataLayer = oLayer as ESRI.ArcGIS.Carto.IDataLayer;


            if (oCompLayer != null)
            {
                for (int i = 0; i < oCompLayer.Count; i++)
                {
                    ValidateDataLayer(oCompLayer.get_Layer(i));
                }
             }
            else if (oDataLayer != null)
            {
                string strFileLocation = string.Empty;
                //Get the IDatasetName
                ESRI.ArcGIS.Geodatabase.IDatasetName oDSName = oDataLayer.DataSourceName as ESRI.ArcGIS.Geodatabase.IDatasetName;
                // A data source that does not expose a dataset name is not checked.
                if (oDSName == null)
                    return;
                ESRI.ArcGIS.Geodatabase.IWorkspaceName oWS = oDSName.WorkspaceName;

                if(oWS.Type == ESRI.ArcGIS.Geodatabase.esriWorkspaceType.esriFileSystemWorkspace)
                {
                    // For a file-system workspace the dataset is a file inside the workspace
                    // folder, so its path is the folder joined with the dataset name.
                    strFileLocation = oWS.PathName;
                    strFileLocation = System.IO.Path.Combine(strFileLocation,oDSName.Name);
                }
                else if(oWS.Type == ESRI.ArcGIS.Geodatabase.esriWorkspaceType.esriLocalDatabaseWorkspace)
                {
                    //this is a Personal GeoDatabase
                    strFileLocation = oWS.PathName;
                }
                else if(oWS.Type == ESRI.ArcGIS.Geodatabase.esriWorkspaceType.esriRemoteDatabaseWorkspace)
                {
                    //this is an SDE workspace, ignore validation
                    return;
                }

                // Comparing lowercased directories makes the check case-insensitive. For example,
                // with the layer in c:\maps, c:\maps\data\roads.shp passes and d:\other\roads.shp
                // throws.
                string strDir = System.IO.Path.GetDirectoryName(strFileLocation).ToLower();
                string strLayerDir = System.IO.Path.GetDirectoryName(m_strFileName).ToLower();
                if (!string.IsNullOrEmpty(strFileLocation) && !strDir.StartsWith(strLayerDir))
                {
                    throw new System.ApplicationException(
                        string.Format(@"Incorrect data connection ""{0}"" in {1}", strFileLocation, m_strFileName));
                }
            }
        }
    }
}
