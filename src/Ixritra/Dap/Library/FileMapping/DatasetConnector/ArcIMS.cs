/*
 * Exposes the services of a remote map server as datasets. The constructor reads a small XML
 * connector file for the server host and service kind, then asks the server's catalog for services
 * of that kind and registers entries in the inherited m_listInfo. For a metadata server, it builds
 * those entries by walking each service's folder tree of catalog items. Every request goes through
 * SendArcXML, which posts an XML body over HTTP and returns a streaming reader over the reply.
 * Metadata items whose downloaded metadata names an image service are remembered in
 * m_oIMSConnection by document id, so GetCustomData and RenderToBitmap address that linked server
 * and service instead of the connector's own host. RenderToBitmap asks for an image URL, downloads
 * the image to a temporary file, draws it and deletes the file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Ixritra.DAP;
using Ixritra.DAP.FileMapping.DatasetConnector;

namespace Ixritra.Dap.Library.FileMapping.DatasetConnector
{
    /// <summary>
    /// Keys in the inherited m_listInfo are catalog service names for an image server and catalog
    /// document ids for a metadata server, and every lookup below depends on which of the two
    /// applies.
    /// </summary>
    public class ArcIMS : MultiDatasetConnector
    {
        /// <summary>
        /// Member names double as the text written by Save, the text parsed case-insensitively by
        /// bLoad, and the service type matched case-insensitively against the catalog reply in
        /// GetListOfDatasets.
        /// </summary>
        public enum Service
        {
            ImageServer,
            MetadataServer
        }

        protected string m_strArcIMSServer;
        /// <summary>
        /// Chosen once by bLoad and used to decide both how datasets are built and how keys are
        /// resolved afterwards.
        /// </summary>
        protected Service m_eService;
        /// <summary>
        /// Filled only while walking a metadata server, at most once per document id, and read by
        /// bHasCustomData, GetCustomData and RenderToBitmap to redirect a key to its image service.
        /// </summary>
        private SortedList<string, ArcIMSInfo> m_oIMSConnection = new SortedList<string, ArcIMSInfo>();
        private static string XML_TAG_IXRITRA_XML = "ixritra_xml";
        private static string XML_TAG_ARC_IMS_SERVER = "arc_ims_server";
        private static string XML_TAG_SERVICE = "service";

        private static string XML_ATTR_NAME = "name";

        /// <summary>
        /// Both formats take one argument, a service name or a document id, and become the text of
        /// message-only dataset entries.
        /// </summary>
        private static string ARCGIS_INVALID_COORDINATESYSTEM = "Unable to convert coordinate system {0} into a ixritra coordinate system";
        private static string ARCGIS_MISSING_IMAGE_SERVICE = "There is no image service link specified for metadata service {0}";

        /// <summary>
        /// Server host and service name used in place of the connector's host and the key when a
        /// metadata item links to an image service.
        /// </summary>
        private struct ArcIMSInfo
        {
            public string strServer;
            public string strName;
        }

        /// <summary>
        /// Construction performs network requests, because the datasets are built here rather than
        /// on first use.
        /// </summary>
        public ArcIMS(string strFileName)
            : base(strFileName, string.Empty)
        {
            int iFrame = Ixritra.SWIG.Geolib.Context.iDebugStack();

            try
            {
                // Loading must come first, since CreateDatasets reads m_strArcIMSServer and
                // m_eService.
                if (!bLoad(strFileName, out m_strArcIMSServer, out m_eService))
                {
                    throw new ApplicationException("Failed to read connector file.");
                }

                CreateDatasets();
            }
            catch
            {
                // The caller never receives a reference to a half-built object, so anything
                // created so far is released here before the exception propagates.
                Dispose();
                throw;
            }
            finally
            {
                // The frame taken on entry is handed back here, so the debug stack stays balanced
                // on both success and failure.
                Ixritra.SWIG.Geolib.Context.DebugUnstack(iFrame);
            }
        }

        /// <summary>
        /// Runs only when Dispose was not called explicitly, since Dispose suppresses finalization.
        /// </summary>
        ~ArcIMS()
        {
            Dispose();
        }

        public override void Dispose()
        {
            base.Dispose();
            // Prevents the finalizer from calling Dispose a second time after an explicit dispose.
            GC.SuppressFinalize(this);
        }

        public override bool bHasCustomData(string strKey)
        {
            // For an image server every key is accepted because GetCustomData can fall back to the
            // connector's host with the key as service name; a metadata key counts only if it
            // links to an image service.
            if (m_eService == ArcIMS.Service.ImageServer) { return true; }
            return m_oIMSConnection.ContainsKey(strKey);
        }

        /// <summary>
        /// Serializes two items, SERVER and NAME, into oBF. For example, on an image server the key
        /// Roads gives SERVER set to the connector's host and NAME set to Roads, while a linked
        /// metadata key gives its stored host and service.
        /// </summary>
        public override void GetCustomData(string strKey, Ixritra.SWIG.Geolib.IBF oBF)
        {
            Ixritra.SWIG.Geolib.ILST ipLst = null;
            try
            {
                ipLst = Ixritra.SWIG.Geolib.ILST.ipCreate((short)4096);
                string strServer = m_strArcIMSServer;
                string strName = strKey;
                if (m_oIMSConnection.ContainsKey(strKey))
                {
                    strServer = m_oIMSConnection[strKey].strServer;
                    strName = m_oIMSConnection[strKey].strName;
                }
                ipLst.sAddItem("SERVER", strServer);
                ipLst.sAddItem("NAME", strName);
                ipLst.sSerial(oBF);
            }
            finally
            {
                // Destroying the native list in finally releases it even when adding or
                // serializing throws.
                if (ipLst != null) { ipLst.Destroy(); }
            }
        }

        public override void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth, int iBitmapHeight)
        {
            if (m_eService == Service.MetadataServer && !m_oIMSConnection.ContainsKey(strKey))
            {
                // This is a true metadata service without a map image, so use default metadata service image
                base.RenderToBitmap(strKey, oGDIGraphics, iBitmapWidth, iBitmapHeight);
                return;
            }

            // Stays null until bGetImage succeeds, so an early failure leaves no temporary path to
            // delete.
            string strImage = null;
            string strFullPath = null;
            Ixritra.SWIG.Geolib.IDrawUtil ipDrawUtil = null;
            int iFrame = Ixritra.SWIG.Geolib.Context.iDebugStack();
            try
            {
                // The same source choice as GetCustomData: a linked image service if the key has
                // one, otherwise the connector's host with the key as service name.
                string strSourceServer = m_strArcIMSServer;
                string strSourceName = strKey;
                if (m_oIMSConnection.ContainsKey(strKey))
                {
                    strSourceServer = m_oIMSConnection[strKey].strServer;
                    strSourceName = m_oIMSConnection[strKey].strName;
                }

                // bGetImage needs strKey to look up the dataset's stored extent and coordinate
                // system; its output is the URL of the image the server produced.
                if (!bGetImage(strKey, strSourceServer, strSourceName, iBitmapWidth, iBitmapHeight, out strImage))
                {
                    throw new ApplicationException("Failed to draw snapshot image");
                }

                // A unique name is reserved and its empty file removed, then the image URL's
                // extension is applied, e.g. tmp5A.tmp becomes tmp5A.png for a URL ending in .png.
                strFullPath = System.IO.Path.GetTempFileName();
                System.IO.File.Delete(strFullPath);
                strFullPath = System.IO.Path.ChangeExtension(strFullPath, System.IO.Path.GetExtension(strImage));

                System.Net.WebRequest request = System.Net.WebRequest.Create(strImage);
                request.Method = "GET";

                System.Net.WebResponse response = request.GetResponse();
                System.IO.Stream stream1 = response.GetResponseStream();
                System.IO.Stream stream2 = System.IO.File.Create(strFullPath);

                byte[] buffer = new byte[4096];
                int iBytesRead;
                // Copies the body in 4096-byte chunks until Read returns 0 at end of stream.
                while ((iBytesRead = stream1.Read(buffer, 0, 4096)) > 0)
                {
                    stream2.Write(buffer, 0, iBytesRead);
                }

                // Both streams are closed before rendering so the file is complete on disk when
                // the renderer opens it.
                stream1.Close();
                stream2.Close();

                // Draw the bitmap to the client control
                ipDrawUtil = Ixritra.SWIG.Geolib.IDrawUtil.ipCreate();
                ipDrawUtil.sRenderFromBitmap(oGDIGraphics, strFullPath);
            }
            finally
            {
                if (ipDrawUtil != null)
                {
                    ipDrawUtil.Destroy();
                    ipDrawUtil.Dispose();
                }

                // Removes the downloaded image after drawing or after any failure that occurs once
                // the path was chosen.
                if (!string.IsNullOrEmpty(strFullPath)) { System.IO.File.Delete(strFullPath); }

                Ixritra.SWIG.Geolib.Context.DebugUnstack(iFrame);
            }
        }

        public override bool bSaveMeta(string strKey)
        {
            // Reports that nothing was saved, for every key.
            return false;
        }

        /// <summary>
        /// Writes the file bLoad reads: an ixritra_xml root holding one arc_ims_server element
        /// whose name attribute is the host, which in turn holds a service element whose name
        /// attribute is the enum member name, e.g. MetadataServer.
        /// </summary>
        public static void Save(string strFileName, string strServer, ArcIMS.Service eService)
        {
            System.Xml.XmlDocument oDoc = new System.Xml.XmlDocument();
            System.Xml.XmlElement oIxritraXml = oDoc.CreateElement(ArcIMS.XML_TAG_IXRITRA_XML);
            System.Xml.XmlElement oArcIMSServer = oDoc.CreateElement(ArcIMS.XML_TAG_ARC_IMS_SERVER);
            System.Xml.XmlElement oService = oDoc.CreateElement(ArcIMS.XML_TAG_SERVICE);

            System.Xml.XmlAttribute oAttribute = oDoc.CreateAttribute(ArcIMS.XML_ATTR_NAME);
            oAttribute.Value = strServer;
            oArcIMSServer.Attributes.Append(oAttribute);

            oAttribute = oDoc.CreateAttribute(ArcIMS.XML_ATTR_NAME);
            oAttribute.Value = eService.ToString();
            oService.Attributes.Append(oAttribute);

            oDoc.AppendChild(oIxritraXml);
            oIxritraXml.AppendChild(oArcIMSServer);
            oArcIMSServer.AppendChild(oService);

            oDoc.Save(strFileName);
        }

        /// <summary>
        /// Returns true only once a service element with a name attribute is found. A missing name
        /// on either element returns false at once, and a name that is no member of Service makes
        /// Enum.Parse throw. The defaults are an empty host and ImageServer, and if several service
        /// children exist the last one wins.
        /// </summary>
        public static bool bLoad(string strFileName, out string strServer, out Service eService)
        {
            bool bSomethingFound = false;
            strServer = string.Empty;
            eService = Service.ImageServer;

            System.Xml.XmlNode pName;
            System.Xml.XmlDocument oDoc = new System.Xml.XmlDocument();
            // With no resolver the load does not fetch external entities or DTDs.
            oDoc.XmlResolver = null;
            oDoc.Load(strFileName);
            foreach (System.Xml.XmlNode oIxritraXmlNode in oDoc.ChildNodes)
            {
                if (oIxritraXmlNode.Name == ArcIMS.XML_TAG_IXRITRA_XML)
                {
                    foreach (System.Xml.XmlNode oArcIMSServerNode in oIxritraXmlNode.ChildNodes)
                    {
                        if (oArcIMSServerNode.Name == ArcIMS.XML_TAG_ARC_IMS_SERVER)
                        {
                            pName = oArcIMSServerNode.Attributes.GetNamedItem(XML_ATTR_NAME);
                            if (pName == null) { return false; }
                            strServer = pName.Value;

                            foreach (System.Xml.XmlNode oServiceNode in oArcIMSServerNode.ChildNodes)
                            {
                                if (oServiceNode.Name == ArcIMS.XML_TAG_SERVICE)
                                {
                                    pName = oServiceNode.Attributes.GetNamedItem(ArcIMS.XML_ATTR_NAME);
                                    if (pName == null) { return false; }
                                    // Case is ignored, so imageserver also parses to ImageServer.
                                    eService = (Service)Enum.Parse(eService.GetType(), pName.Value, true);

                                    bSomethingFound = true;
                                }
                            }
                            // Only the first arc_ims_server element, and the first ixritra_xml
                            // root, are read.
                            break;
                        }
                    }

                    break;
                }
            }

            return bSomethingFound;
        }

        /// <summary>
        /// Builds every dataset entry for the services the catalog lists for m_eService: one entry
        /// per image service, or a walk of each metadata service's catalog tree.
        /// </summary>
        protected void CreateDatasets()
        {
            int iFrame = Ixritra.SWIG.Geolib.Context.iDebugStack();
            try
            {
                List<string> oDatasets = GetListOfDatasets(m_eService);

                foreach (string strServer in oDatasets)
                {
                    if (m_eService == Service.ImageServer)
                    {
                        CreateImageServerDataset(strServer);
                    }
                    else if (m_eService == Service.MetadataServer)
                    {
                        CreateMetadataServerDataset(strServer);
                    }
                }
            }
            finally
            {
                Ixritra.SWIG.Geolib.Context.DebugUnstack(iFrame);
            }
        }

        /// <summary>
        /// Builds a raster entry keyed by service name from the service's info reply. Because
        /// GetDatasetProperties swallows errors, a failed request leaves an empty coordinate system
        /// id, which lands in the message-only branch. If any metadata setter fails, no entry is
        /// added and finally destroys the native objects.
        /// </summary>
        protected void CreateImageServerDataset(string strServer)
        {
            bool bSuccess = true;
            MultiDatasetConnector.DatasetInfo oDatasetInfo;
            Ixritra.SWIG.Geolib.IMETA ipMeta = null;
            Ixritra.SWIG.Geolib.IIPJ ipSourceCoordinateSystem = null;
            Ixritra.SWIG.Geolib.GS_D2AREA oSourceExtent = null;

            try
            {
                string strCoordinateSystem;
                GetDatasetProperties(strServer, out strCoordinateSystem, out oSourceExtent);

                // check to see if we are dealing with WGS84 lat/lon
                if (strCoordinateSystem != "4326")
                {
                    oDatasetInfo = new MultiDatasetConnector.DatasetInfo(string.Format(ArcIMS.ARCGIS_INVALID_COORDINATESYSTEM, strServer));
                    // A message-only entry still lists the service so it appears with the reason
                    // it cannot be used.
                    this.m_listInfo.Add(strServer, oDatasetInfo);
                    return;
                }

                // assume it's lat lon
                ipSourceCoordinateSystem = Ixritra.SWIG.Geolib.IIPJ.ipCreate();
                ipSourceCoordinateSystem.MakeWGS84();


                if (ipMeta != null) { ipMeta.Destroy(); }
                ipMeta = Ixritra.SWIG.Geolib.IMETA.ipCreate();

                Ixritra.SWIG.Geolib.ISCHEMA.sCreateData(ipMeta);
                Ixritra.SWIG.Geolib.ISCHEMA.sCreateDAPDataSetInfo(ipMeta);

                bSuccess = Ixritra.Dap.Library.MetaData.Util.bSetExtents(ipMeta, oSourceExtent);
                if (bSuccess) { bSuccess = Ixritra.Dap.Library.MetaData.Util.bSetCoordinateSystem(ipMeta, ipSourceCoordinateSystem); }
                if (bSuccess) { bSuccess = Ixritra.Dap.Library.MetaData.Util.bSetName(ipMeta, strServer); }

                if (bSuccess)
                {
                    oDatasetInfo = new MultiDatasetConnector.DatasetInfo(string.Empty, Ixritra.DAP.Extension.DatasetType.ArcIMS, Ixritra.SWIG.Dapserver.IDapConnector.DatasetType.RASTER_IMAGE, string.Empty, ipSourceCoordinateSystem, oSourceExtent, ipMeta);
                    this.m_listInfo.Add(strServer, oDatasetInfo);

                    // Nulling the locals hands ownership to the dataset entry, so finally does not
                    // destroy objects the entry now holds.
                    ipSourceCoordinateSystem = null;
                    ipMeta = null;
                }
            }
            finally
            {
                if (ipSourceCoordinateSystem != null) { ipSourceCoordinateSystem.Destroy(); }
                if (ipMeta != null) { ipMeta.Destroy(); }
            }
        }

        /// <summary>
        /// Asks the service for its root catalog item and, if one exists, walks its children
        /// starting from an empty hierarchy path; without a root item no entries are added for this
        /// service.
        /// </summary>
        protected void CreateMetadataServerDataset(string strServer)
        {
            System.Xml.XmlReader oReader = null;
            string strDocId = string.Empty;
            oReader = this.SendArcXML(strServer, "<?xml version=\"1.0\" encoding=\"UTF-8\"?><ARCXML version=\"1.1\"><REQUEST><GET_METADATA><GET_ROOT_DATASET /></GET_METADATA></REQUEST></ARCXML>");

            if (oReader.ReadToFollowing("METADATA_DATASET"))
            {
                strDocId = oReader.GetAttribute("docid");
                // The reply is closed before the walk, which issues requests of its own.
                oReader.Close();
                oReader = null;

                this.IterateMetadataServerDataset(strServer, strDocId, string.Empty);
            }

            if (oReader != null) { oReader.Close(); }
        }

        /// <summary>
        /// Handles one catalog level. Folders are collected and walked after this reply is
        /// finished, each appending its name to the hierarchy path, e.g. an empty path, then
        /// Roads/, then Roads/Local/. Other items become raster entries when their downloaded
        /// metadata names an image service, and message-only entries otherwise.
        /// </summary>
        protected void IterateMetadataServerDataset(string strServer, string strDocId, string strHierarchy)
        {
            System.Xml.XmlReader oReader = null;
            // Keyed by folder document id, so subfolders are walked in id order; a document id
            // repeated among the folders of one reply makes Add throw.
            SortedList<string, string> oDatasets = new SortedList<string, string>();
            oReader = this.SendArcXML(strServer, String.Format("<?xml version=\"1.0\" encoding=\"UTF-8\"?><ARCXML version=\"1.1\"><REQUEST><GET_METADATA><SEARCH_METADATA><SEARCH_METADATA><SUBSET docid=\"{0}\" type=\"children\"/></SEARCH_METADATA></SEARCH_METADATA></GET_METADATA></REQUEST></ARCXML>", strDocId));
            while (oReader.ReadToFollowing("METADATA_DATASET"))
            {
                string strDataDocId = oReader.GetAttribute("docid");
                string strName = oReader.GetAttribute("name");
                string strFolder = oReader.GetAttribute("folder");

                bool bFoundImageService = false;

                Ixritra.SWIG.Geolib.IMETA ipMeta = null;
                Ixritra.SWIG.Geolib.IIPJ ipSourceCoordinateSystem = null;
                Ixritra.SWIG.Geolib.GS_D2AREA oSourceExtent = null;
                string strTempFile = null;
                System.Xml.XmlDocument oMetaDoc = null;
                // A missing folder attribute does not compare equal to true, so the item is
                // treated as a dataset.
                if (string.Compare(strFolder, "true", true) == 0)
                {
                    oDatasets.Add(strDataDocId, strName);
                }
                else
                {
                    try
                    {
                        // get the url for the dataset metadata file
                        string strUrl = oReader.GetAttribute("url");
                        // Items without a url attribute have no metadata document, so they reach
                        // the message-only branch below.
                        if (!string.IsNullOrEmpty(strUrl))
                        {
                            strTempFile = System.IO.Path.GetTempFileName();
                            System.IO.File.Delete(strTempFile);
                            strTempFile = System.IO.Path.ChangeExtension(strTempFile, ".xml");

                            System.Net.WebRequest request = System.Net.WebRequest.Create(strUrl);
                            request.Method = "GET";

                            System.Net.WebResponse response = request.GetResponse();
                            System.IO.Stream stream1 = response.GetResponseStream();
                            System.IO.Stream stream2 = System.IO.File.Create(strTempFile);

                            byte[] buffer = new byte[4096];
                            int iBytesRead;
                            while ((iBytesRead = stream1.Read(buffer, 0, 4096)) > 0) { stream2.Write(buffer, 0, iBytesRead); }
                            stream1.Close();
                            stream2.Close();

                            oMetaDoc = new System.Xml.XmlDocument();
                            // With no resolver the downloaded metadata cannot pull in external
                            // entities or DTDs.
                            oMetaDoc.XmlResolver = null;
                            oMetaDoc.Load(strTempFile);
                        }

                        ipSourceCoordinateSystem = Ixritra.SWIG.Geolib.IIPJ.ipCreate();
                        ipSourceCoordinateSystem.MakeWGS84();

                        // ReadToDescendant only searches inside this dataset's element, so a
                        // dataset with no ENVELOPE leaves the extent unset and later datasets
                        // are still read in order.
                        if (oReader.ReadToDescendant("ENVELOPE"))
                        {
                            oSourceExtent = new Ixritra.SWIG.Geolib.GS_D2AREA();
                            oSourceExtent.dMinX = System.Convert.ToDouble(oReader.GetAttribute("minx"));
                            oSourceExtent.dMinY = System.Convert.ToDouble(oReader.GetAttribute("miny"));
                            oSourceExtent.dMaxX = System.Convert.ToDouble(oReader.GetAttribute("maxx"));
                            oSourceExtent.dMaxY = System.Convert.ToDouble(oReader.GetAttribute("maxy"));
                        }

                        if (ipMeta != null) { ipMeta.Destroy(); }
                        ipMeta = Ixritra.SWIG.Geolib.IMETA.ipCreate();

                        Ixritra.SWIG.Geolib.ISCHEMA.sCreateData(ipMeta);
                        Ixritra.SWIG.Geolib.ISCHEMA.sCreateDAPDataSetInfo(ipMeta);

                        if (oMetaDoc != null)
                        {
                            // Copies the whole metadata document into a class named after the
                            // item, even when no image service is found in it.
                            this.PopulateMetadata(ipMeta, strName, oMetaDoc);

                            // look for a server/service to add to our list
                            string strMetaServer = string.Empty;
                            string strService = string.Empty;
                            System.Xml.XmlNodeList oXmlNodeList;
                            oXmlNodeList = oMetaDoc.SelectNodes("/metadata/Esri/Server");
                            if (oXmlNodeList.Count > 0)
                            {
                                strMetaServer = oXmlNodeList[0].InnerText;

                                if (strMetaServer.ToLower().StartsWith("http://")) { strMetaServer = strMetaServer.Substring("http://".Length).Trim('/'); }
                            }
                            oXmlNodeList = oMetaDoc.SelectNodes("/metadata/Esri/Service");
                            if (oXmlNodeList.Count > 0) { strService = oXmlNodeList[0].InnerText; }

                            oXmlNodeList = oMetaDoc.SelectNodes("/metadata/Esri/ServiceType");
                            // Only the first node of each path is used; the link requires
                            // ServiceType equal to image in any case and a non-empty server and
                            // service.
                            if (oXmlNodeList.Count > 0
                                && String.Compare(oXmlNodeList[0].InnerText, "image", true) == 0
                                && !string.IsNullOrEmpty(strMetaServer) && !string.IsNullOrEmpty(strService))
                            {
                                ArcIMSInfo oConnectionInfo = new ArcIMSInfo();
                                oConnectionInfo.strName = strService;
                                oConnectionInfo.strServer = strMetaServer;

                                // The first item to claim a document id keeps the link; a repeat
                                // neither links again nor sets bFoundImageService, so it falls to
                                // the else branch, which skips ids already listed.
                                if (!m_oIMSConnection.ContainsKey(strDataDocId))
                                {
                                    m_oIMSConnection.Add(strDataDocId, oConnectionInfo);
                                    bFoundImageService = true;

                                    // Cache this file for re-use later
                                    string strMetaFile = MetaFileName(strDataDocId);
                                    // The folder is created first because XmlDocument.Save throws
                                    // when the target directory does not exist.
                                    if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(strMetaFile))) { System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(strMetaFile)); }

                                    oMetaDoc.Save(strMetaFile);
                                }
                            }
                        }

                        if (bFoundImageService)
                        {
                            bool bSuccess = Ixritra.Dap.Library.MetaData.Util.bSetExtents(ipMeta, oSourceExtent);
                            if (bSuccess) { bSuccess = Ixritra.Dap.Library.MetaData.Util.bSetCoordinateSystem(ipMeta, ipSourceCoordinateSystem); }
                            if (bSuccess) { bSuccess = Ixritra.Dap.Library.MetaData.Util.bSetName(ipMeta, strName); }

                            if (bSuccess)
                            {
                                // The hierarchy path built from parent folder names is passed as
                                // the entry's first argument.
                                MultiDatasetConnector.DatasetInfo oDatasetInfo = new MultiDatasetConnector.DatasetInfo(strHierarchy, Ixritra.DAP.Extension.DatasetType.ArcIMS, Ixritra.SWIG.Dapserver.IDapConnector.DatasetType.RASTER_IMAGE, string.Empty, ipSourceCoordinateSystem, oSourceExtent, ipMeta);

                                // Add this dataset as a child to the parent folder 
                                if (!this.m_listInfo.ContainsKey(strDataDocId))
                                {
                                    this.m_listInfo.Add(strDataDocId, oDatasetInfo);

                                    // Ownership passes to the entry only when it is actually
                                    // added; for a document id already listed, finally destroys
                                    // these objects.
                                    ipSourceCoordinateSystem = null;
                                    ipMeta = null;
                                }
                            }
                        }
                        else if (!this.m_listInfo.ContainsKey(strDataDocId))
                        {
                            // If there is no image service for metadata dataset, then it is not a valid dataset.
                            // It is listed with a message in the available datasets, so users know
                            // a dataset exists here that does not have a valid map image
                            MultiDatasetConnector.DatasetInfo oDatasetInfo = new MultiDatasetConnector.DatasetInfo(string.Format(ARCGIS_MISSING_IMAGE_SERVICE, strDataDocId));
                            this.m_listInfo.Add(strDataDocId, oDatasetInfo);
                        }
                    }
                    finally
                    {
                        // Runs for every non-folder item: the temporary metadata file is removed,
                        // and native objects not handed to an entry are destroyed.
                        if (strTempFile != null) { System.IO.File.Delete(strTempFile); }
                        if (ipSourceCoordinateSystem != null) { ipSourceCoordinateSystem.Destroy(); }
                        if (ipMeta != null) { ipMeta.Destroy(); }
                    }
                }
            }

            // Closing this reply before recursing means no response from this level stays open
            // while deeper levels send their requests.
            oReader.Close();

            foreach (KeyValuePair<string, string> oFolder in oDatasets)
            {
                // The child path is the parent path plus the folder name and a slash, e.g. Roads/
                // plus Local gives Roads/Local/.
                this.IterateMetadataServerDataset(strServer, oFolder.Key, strHierarchy + oFolder.Value + "/");
            }
        }

        /// <summary>
        /// Finds or creates a class named after the layer under the metadata base class, then
        /// copies the document's root children into it; the lookups return UInt32.MaxValue for not
        /// found.
        /// </summary>
        protected void PopulateMetadata(Ixritra.SWIG.Geolib.IMETA ipMeta, string strLayerName, System.Xml.XmlDocument oDoc)
        {
            UInt32 uiToken = ipMeta.hFindClass(strLayerName, ipMeta.hClassBase());
            if (uiToken == UInt32.MaxValue) { uiToken = ipMeta.hCreateClass(strLayerName, ipMeta.hClassBase()); }

            this.PopulateMetadata(ipMeta, uiToken, oDoc.DocumentElement);
        }

        /// <summary>
        /// Copies recursively. An element whose only child is text becomes a string attribute of
        /// the current class, and any other element becomes a subclass walked in turn. For example,
        /// an Esri element holding Server with text srv gives class Esri with attribute Server set
        /// to srv. XML attributes and comments are not copied, and for repeated sibling names the
        /// last value wins.
        /// </summary>
        protected void PopulateMetadata(Ixritra.SWIG.Geolib.IMETA ipMeta, UInt32 uiClassToken, System.Xml.XmlNode oElement)
        {
            UInt32 uiToken;
            foreach (System.Xml.XmlNode oNode in oElement.ChildNodes)
            {
                if (oNode.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (oNode.ChildNodes.Count == 1 && oNode.ChildNodes[0].NodeType == System.Xml.XmlNodeType.Text)
                    {
                        uiToken = ipMeta.hFindAttribute(oNode.Name, uiClassToken);
                        if (uiToken == UInt32.MaxValue) { uiToken = ipMeta.hCreateAttribute(oNode.Name, uiClassToken, ipMeta.hTypeString()); }

                        ipMeta.sSetString(uiClassToken, uiToken, oNode.ChildNodes[0].Value);
                    }
                    else
                    {
                        uiToken = ipMeta.hFindClass(oNode.Name, uiClassToken);
                        if (uiToken == UInt32.MaxValue) { uiToken = ipMeta.hCreateClass(oNode.Name, uiClassToken); }

                        this.PopulateMetadata(ipMeta, uiToken, oNode);
                    }
                }
            }
        }

        /// <summary>
        /// Queries the catalog service on the connector's host; there is no catch, so a failed
        /// request propagates to the constructor, which disposes the object and rethrows.
        /// </summary>
        private List<string> GetListOfDatasets(Service eService)
        {
            System.Xml.XmlReader oReader = null;
            List<string> oDatasets = new List<string>();

            try
            {
                oReader = SendArcXML("catalog", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><GETCLIENTSERVICES />");
                while (oReader.ReadToFollowing("SERVICE"))
                {
                    string strAccess = oReader.GetAttribute("access");
                    string strName = oReader.GetAttribute("name");
                    string strStatus = oReader.GetAttribute("status");
                    string strType = oReader.GetAttribute("type");

                    // only list public, available datasets with the requested service type
                    if ((string.Compare(strType, eService.ToString(), true) == 0) && (string.Compare(strAccess, "PUBLIC", true) == 0) && (string.Compare(strStatus, "ENABLED", true) == 0))
                    {
                        oDatasets.Add(strName);
                    }
                }
            }
            finally
            {
                if (oReader != null)
                {
                    while (oReader.Read()) { }
                    oReader.Close();
                }
            }

            return oDatasets;
        }


        /// <summary>
        /// Reads the id from the first FEATURECOORDSYS and the extent from the first ENVELOPE after
        /// it; if FEATURECOORDSYS is absent the reader is already at the end, so no extent is read
        /// either. Errors are swallowed, and the out values keep whatever was read before the
        /// failure.
        /// </summary>
        private void GetDatasetProperties(string strServer, out string strCoordinateSystem, out Ixritra.SWIG.Geolib.GS_D2AREA oExtents)
        {
            System.Xml.XmlReader oReader = null;
            oExtents = null;
            strCoordinateSystem = string.Empty;

            try
            {
                oReader = SendArcXML(strServer, "<?xml version=\"1.0\" encoding=\"UTF-8\"?><ARCXML version=\"1.1\"><REQUEST><GET_SERVICE_INFO /></REQUEST></ARCXML>");

                if (oReader.ReadToFollowing("FEATURECOORDSYS")) { strCoordinateSystem = oReader.GetAttribute("id"); }
                if (oReader.ReadToFollowing("ENVELOPE"))
                {
                    oExtents = new Ixritra.SWIG.Geolib.GS_D2AREA();

                    oExtents.dMinX = System.Convert.ToDouble(oReader.GetAttribute("minx"));
                    oExtents.dMinY = System.Convert.ToDouble(oReader.GetAttribute("miny"));
                    oExtents.dMaxX = System.Convert.ToDouble(oReader.GetAttribute("maxx"));
                    oExtents.dMaxY = System.Convert.ToDouble(oReader.GetAttribute("maxy"));
                }
            }
            catch { }
            finally
            {
                if (oReader != null)
                {
                    while (oReader.Read()) { }
                    oReader.Close();
                }
            }
        }

        /// <summary>
        /// Returns false when the key has no entry, sGetESRI reports a nonzero status, or any step
        /// throws. Otherwise it returns true even if the reply has no OUTPUT element, in which case
        /// strImage stays empty.
        /// </summary>
        private bool bGetImage(string strKey, string strUrl, string strName, int iWidth, int iHeight, out string strImage)
        {
            System.Xml.XmlReader oReader = null;
            strImage = string.Empty;

            if (!this.m_listInfo.ContainsKey(strKey)) { return false; }
            MultiDatasetConnector.DatasetInfo oDataInfo = (MultiDatasetConnector.DatasetInfo)m_listInfo[strKey];

            try
            {
                // The buffer capacity Constant.MAX_PATH is passed along so sGetESRI knows how much
                // it may write.
                UTF8RefString oESRICoordinateSystem = new UTF8RefString(string.Empty, Constant.MAX_PATH);

                if (oDataInfo.hIPJ.sGetESRI(ref oESRICoordinateSystem, oESRICoordinateSystem.Capacity) != 0) { return false; }

                // Quotes are escaped because the coordinate system text is placed inside
                // double-quoted XML attributes of the request.
                string strAdjustedESRICoordinateSystem = oESRICoordinateSystem.ToString().Replace("\"", "&quot;");

                // Requests an image of the dataset's whole stored extent at the bitmap's pixel
                // size, with one coordinate system text used for both features and filter.
                oReader = SendArcXML(strUrl, strName, string.Format("<?xml version=\"1.0\" encoding=\"UTF-8\"?><ARCXML version=\"1.1\"><REQUEST><GET_IMAGE><PROPERTIES><ENVELOPE minx=\"{0}\" miny=\"{1}\" maxx=\"{2}\" maxy=\"{3}\" /><IMAGESIZE width=\"{4}\" height=\"{5}\" /><FEATURECOORDSYS string=\"{6}\"  /><FILTERCOORDSYS string=\"{6}\" /></PROPERTIES></GET_IMAGE></REQUEST></ARCXML>", oDataInfo.Area.dMinX, oDataInfo.Area.dMinY, oDataInfo.Area.dMaxX, oDataInfo.Area.dMaxY, iWidth, iHeight, strAdjustedESRICoordinateSystem));

                if (oReader.ReadToFollowing("OUTPUT"))
                {
                    strImage = oReader.GetAttribute("url");
                }
            }
            catch { return false; }
            finally
            {
                if (oReader != null)
                {
                    while (oReader.Read()) { }
                    oReader.Close();
                }
            }

            return true;
        }

        private System.Xml.XmlReader SendArcXML(string strService, string strArcXml)
        {
            // Routes the request to the connector's own host.
            return SendArcXML(m_strArcIMSServer, strService, strArcXml);
        }

        private System.Xml.XmlReader SendArcXML(string strUrl, string strService, string strArcXml)
        {
            System.Xml.XmlReader oXmlReader = null;
            System.Text.UTF8Encoding oUTF8Encoding;
            System.Net.HttpWebRequest oHttpWebRequest;
            System.Net.WebResponse oResponse;
            System.IO.Stream oOutStream = null;

            try
            {
                oUTF8Encoding = new System.Text.UTF8Encoding();
                byte[] buffer = oUTF8Encoding.GetBytes(strArcXml);

                oHttpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(string.Format("http://{0}/servlet/com.esri.esrimap.Esrimap?ServiceName={1}&ClientVersion=9.0", strUrl, strService));
                oHttpWebRequest.ProtocolVersion = System.Net.HttpVersion.Version11;
                // With keep-alive and pipelining off, each request uses its own connection.
                oHttpWebRequest.KeepAlive = false;
                oHttpWebRequest.Pipelined = false;
                oHttpWebRequest.Method = "POST";
                // The length must be set before GetRequestStream, because the body is written in
                // one piece right after.
                oHttpWebRequest.ContentLength = buffer.Length;
                oHttpWebRequest.ContentType = "application/x-www-form-urlencoded";

                oOutStream = oHttpWebRequest.GetRequestStream();
                oOutStream.Write(buffer, 0, buffer.Length);
                oOutStream.Close();

                oResponse = oHttpWebRequest.GetResponse();

                System.Xml.XmlReaderSettings oReaderSettings = new System.Xml.XmlReaderSettings();
                // Ignoring whitespace leaves only element and text nodes for the ReadToFollowing
                // scans the callers perform.
                oReaderSettings.IgnoreWhitespace = true;

                oXmlReader = System.Xml.XmlReader.Create(oResponse.GetResponseStream(), oReaderSettings);
            }
            catch (Exception oException)
            {
                oXmlReader = null;

                throw oException;
            }

            return oXmlReader;
        }
    }
}
