using Ixritra.Engine.Core.SWIG;
using Ixritra.Engine.Map.SWIG;
using Ixritra.PELNELIA.Client.Library.Logging;
using Ixritra.PELNELIA.Client.Library.MetaData;
using Ixritra.PELNELIA.Core.SWIG;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector
{
    /// <summary>
    /// Connector for a map service on an ArcGIS Server, described by a small XML file naming the
    /// server and the service. Extents and coordinate system come from the server at construction
    /// time.
    /// </summary>
    public class ArcGISServerMapService : DatasetConnector
    {
        #region Constructor

        /// <summary>
        /// Requires an ESRI license and a readable connector file; any failure disposes the partly
        /// built object and rethrows, so callers never get a half-initialised connector.
        /// </summary>
        public ArcGISServerMapService(String strFileName)
            : base(strFileName, Extension.DatasetType.ArcGISServerMapService, IDapConnector.DatasetType.ArcGISServerMapService, String.Empty)
        {
            int iDebugLevel = Context.iDebugStack();
            try
            {
                if (!Context.HaveESRILicense)
                    throw new ApplicationException("Found an instance of ArcEngine but no license.");

                // Save file info
                if (!bLoad(strFileName, out m_strArcGISServer, out m_strMapService))
                    throw new ApplicationException("Failed to read connector file.");

                // Runs after bLoad because it queries the server using the server and service
                // names read from the file.
                CreateDataset();
            }
            catch
            {
                Dispose();
                throw;
            }
            finally
            {
                Context.DebugUnstack(iDebugLevel);
            }
        }

        ~ArcGISServerMapService()
        {
            Dispose();
        }

        /// <summary>
        /// Suppressing finalization here means an explicit Dispose stops the finalizer from
        /// disposing a second time.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Overrides

        /// <summary>
        /// The ArcServer mxd file has no meta data.
        /// </summary>
        /// <param name="strKey">Unused.</param>
        /// <returns>Always false.</returns>
        public override bool bSaveMeta(String strKey)
        {
            return false;
        }

        /// <summary>
        /// Render a dataset to a graphics object.
        /// </summary>
        /// <param name="strKey">The key.  The format depends on the specific type off dap connector.  NULL if not applicable.</param>
        /// <param name="oGDIGraphics">The graphics object.  This is really a generic pointer.  Cast to a System.Drawing.Graphics.</param>
        /// <param name="iBitmapWidth">The pixel width of the desired graphics object.</param>
        /// <param name="iBitmapHeight">The pixel height of the desired graphics object.</param>
        public override void RenderToBitmap(String strKey, IntPtr oGDIGraphics, Int32 iBitmapWidth, Int32 iBitmapHeight)
        {
            String strFilename = null;

            IDrawUtil oDrawUtil = null;

            Context.iDebugStack();
            try
            {
                // We need the data frame extents (ie - same as m_oExtents) in order to
                //  render the bitmap.  

                // Render the map service to a temporary image file.  We need to get
                //  the filename for the temporary file, and feed that filename
                //  into the RenderMapServiceLayerToFile() method.
                strFilename = Path.GetTempFileName();
                // GetTempFileName creates an empty .tmp file; it is deleted and only its unique
                // name is reused with a .png extension, so no stray .tmp file is left behind.
                File.Delete(strFilename);
                strFilename = Path.ChangeExtension(strFilename, ".png");

                // Render the map service layer out to a png file.  The generation
                //  of this bitmap will take a long time as the data is being
                //  retrieved off of the network.
                String strCS = String.Empty;
                // The coordinate system is passed in ESRI form so the server renders in the same
                // projection as the stored extents.
                m_oIPJ.sGetESRI(ref strCS);
                if (!ESRIInterface.RenderMapServiceLayerToFile(m_strArcGISServer, m_strMapService,
                    strFilename, iBitmapWidth, iBitmapHeight,
                    m_oExtents.dMinX, m_oExtents.dMinY, m_oExtents.dMaxX, m_oExtents.dMaxY, strCS))
                    throw new ArgumentException("Failed to render map service");

                // Now use the created file to render the image to the supplied
                //  graphics object.

                oDrawUtil = IDrawUtil.ipCreate();
                oDrawUtil.sRenderFromBitmap(oGDIGraphics, strFilename);

                // We're done with the temporary file.  Delete it.
            }
            finally
            {
                // Runs on success and on failure, so the draw utility and the temporary PNG never
                // outlive the call.
                if (oDrawUtil != null)
                {
                    oDrawUtil.Destroy();
                    oDrawUtil.Dispose();
                }

                if (strFilename != null && File.Exists(strFilename))
                {
                    File.Delete(strFilename);
                }
            }
        }
        #endregion

        #region Static methods

        /// <summary>
        /// Writes the layout that bLoad reads back: ixritra_xml &gt; arc_server[name] &gt;
        /// map_service[name], with the service nested inside the server element.
        /// </summary>
        public static void Save( String strFileName, String strServer, String strService )
        {
            // Create an xml document to hold the connection information.
            XmlDocument oXmlDoc = new XmlDocument();
            XmlElement oXmlRoot = oXmlDoc.CreateElement( XML_TAG_IXRITRA_XML );
            XmlElement oXmlServer = oXmlDoc.CreateElement( XML_TAG_ARC_SERVER );
            XmlElement oXmlService = oXmlDoc.CreateElement( XML_TAG_MAP_SERVICE );

            // Set the attributes.
            XmlAttribute oXmlAttribute = oXmlDoc.CreateAttribute( XML_ATTR_NAME );
            oXmlAttribute.Value = strServer;
            oXmlServer.Attributes.Append( oXmlAttribute );

            oXmlAttribute = oXmlDoc.CreateAttribute( XML_ATTR_NAME );
            oXmlAttribute.Value = strService;
            oXmlService.Attributes.Append( oXmlAttribute );

            // Build the tree.
            oXmlDoc.AppendChild( oXmlRoot );
            oXmlRoot.AppendChild( oXmlServer );
            oXmlServer.AppendChild( oXmlService );

            // Save the file.
            oXmlDoc.Save( strFileName );
        }

        /// <summary>
        /// Load ESRI Arc Server mixer map into xml document.
        /// </summary>
        /// <param name="strFileName">The xml filename to load.</param>
        /// <param name="strServer">This is the string that identifies the ArcGIS Server to use.</param>
        /// <param name="strService">This is the service that should be used.  For example: "local/world".</param>
        /// <returns>The affirmation of success.  True if successful.</returns>
        public static bool bLoad( String strFileName, out String strServer, out String strService )
        {
            bool bStatus = true;

            strServer = String.Empty;
            strService = String.Empty;

            XmlDocument oXmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities in the file are not fetched.
            oXmlDoc.XmlResolver = null;
            oXmlDoc.Load( strFileName );

            foreach  ( XmlNode oXmlNode in oXmlDoc.ChildNodes )
            {
                if ( oXmlNode.Name == XML_TAG_IXRITRA_XML )
                {
                    foreach ( XmlNode oXmlServerNode in oXmlNode.ChildNodes )
                    {
                        if ( oXmlServerNode.Name == XML_TAG_ARC_SERVER )
                        {
                            XmlNode oXmlAttribute = oXmlServerNode.Attributes.GetNamedItem( XML_ATTR_NAME );
                            if ( oXmlAttribute == null )
                            {
                                return false;
                            }

                            strServer = oXmlAttribute.Value;

                            foreach ( XmlNode oXmlServiceNode in oXmlServerNode.ChildNodes )
                            {
                                if ( oXmlServiceNode.Name == XML_TAG_MAP_SERVICE )
                                {
                                    oXmlAttribute = oXmlServiceNode.Attributes.GetNamedItem( XML_ATTR_NAME );
                                    if ( oXmlAttribute == null )
                                    {
                                        return false;
                                    }

                                    strService = oXmlAttribute.Value;
                                }
                            }

                            // Only the first arc_server element is read; a later map_service
                            // inside it overwrites an earlier one.
                            break;
                        }
                    }
                    break;
                }
            }

            return bStatus;
        }

        /// <summary>
        /// Generate a list of available rendered services from an ArcServer.
        /// </summary>
        /// <param name="strArcGISServer">The path that points to the arc server.</param>
        /// <param name="strError">Receives the error message on failure.</param>
        /// <returns>The list of map services, or null on failure.</returns>
        public static IList<String> ListMapServices( String strArcGISServer, out String strError )
        {
            strError = String.Empty;

            try
            {
                List<String> oMapServices = ESRIInterface.GetMapServices(strArcGISServer);
                if (oMapServices != null)
                    return oMapServices;

                strError = "Failed to retrieve list of map services";
            }
            catch (Exception oEx)
            {
                strError = oEx.Message;
            }

            return null;
        }
        #endregion

        #region Protected methods

        /// <summary>
        /// Generate the internal information associated with this dataset.
        /// </summary>
        protected void CreateDataset()
        {
            bool bComplete = true;

            int iDebugLevel = Context.iDebugStack();
            try
            {
                // The tuple holds the dataset name, the ESRI coordinate system string and the
                // extents, in that order.
                Tuple<String, String, GS_D2AREA> oMapServiceInfo = ESRIInterface.GetMapServiceLayerInformation(m_strArcGISServer, m_strMapService);
                if (oMapServiceInfo == null)
                    throw new ArgumentException("Failed to get extents and coordinate system for map service");

                // If the coordinate system is the default, log it and fail.
                if (String.Compare(oMapServiceInfo.Item2, "{b286c06b-0879-11d2-aaca-00c04fa33c20}", true) == 0)
                {
                    // Yell, then jump
                    Log.Instance.Write(ARCGIS_UNKNOWN_COORDINATESYSTEM, oMapServiceInfo.Item1);
                    throw new ApplicationException("Unknown coordinate system");
                }

                // In case we populated it previously.
                if (m_oIPJ != null)
                {
                    m_oIPJ.Destroy();
                }

                // Load the coordinate system into an IPJ.
                m_oIPJ = IIPJ.ipCreate();
                // A nonzero status means the ESRI string could not be converted. The IPJ is
                // destroyed and nulled so no invalid projection stays on the object.
                if (m_oIPJ.sScanESRI(oMapServiceInfo.Item2) != 0)
                {
                    m_oIPJ.Destroy();
                    m_oIPJ = null;

                    // Yell, then jump
                    Log.Instance.Write(ARCGIS_INVALID_COORDINATESYSTEM, oMapServiceInfo.Item2, oMapServiceInfo.Item1);
                    throw new ApplicationException("Invalid coordinate system");
                }

                // Load the map bounds.
                m_oExtents = new GS_D2AREA();

                // Extents are copied field by field into a new GS_D2AREA rather than keeping the
                // reference returned by the server call.
                m_oExtents.dMaxX = oMapServiceInfo.Item3.dMaxX;
                m_oExtents.dMinX = oMapServiceInfo.Item3.dMinX;
                m_oExtents.dMaxY = oMapServiceInfo.Item3.dMaxY;
                m_oExtents.dMinY = oMapServiceInfo.Item3.dMinY;

                // In case we populated it previously.
                if (m_oMeta != null)
                {
                    m_oMeta.Destroy();
                    m_oMeta = null;
                }

                // Create the dataset meta data block.
                m_oMeta = IMETA.ipCreate();
                ISCHEMA.sCreateData(m_oMeta);
                ISCHEMADAP.sCreateDAPDataSetInfo(m_oMeta);

                // Set the extents.
                if (bComplete)
                    bComplete = Util.bSetExtents(m_oMeta, m_oExtents);

                // Set the coordinate system.
                if (bComplete)
                    bComplete = Util.bSetCoordinateSystem(m_oMeta, m_oIPJ);

                // Set the dataset name.
                if (bComplete)
                    bComplete = Util.bSetName(m_oMeta, oMapServiceInfo.Item1);
            }
            finally
            {
                Context.DebugUnstack(iDebugLevel);
            }
        }
        #endregion

        #region Protected members

        private static String         XML_TAG_IXRITRA_XML    = "ixritra_xml";
        private static String         XML_TAG_ARC_SERVER     = "arc_server";
        private static String         XML_TAG_MAP_SERVICE    = "map_service";
        private static String         XML_ATTR_NAME          = "name";
        private static Msg            ARCGIS_UNKNOWN_COORDINATESYSTEM
                                                             = new Msg(Level.Warning, "Unknown coordinate system in data frame %1");
        private static Msg            ARCGIS_INVALID_COORDINATESYSTEM
                                                             = new Msg(Level.Warning, "Unable to convert coordinate system %1 into a ixritra coordinate system for data frame %2");
        private static Msg            ARCGIS_MISSING_METADATA
                                                             = new Msg(Level.Warning, "Missing metadata file %1 for mxd");

        protected String               m_strArcGISServer      = null;
        protected String               m_strMapService        = null;

        #endregion
    }
}
