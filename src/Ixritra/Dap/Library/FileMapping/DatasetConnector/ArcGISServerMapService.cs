using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;

using Ixritra.SWIG.Geolib;
using Ixritra.SWIG.Dapserver;

using ESRI.ArcGIS.Server;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesRaster;

using ESRI.ArcGIS.ADF.Connection;
using ESRI.ArcGIS.ADF.Connection.Local;
using ESRI.ArcGIS.ADF.Connection.AGS;

namespace Ixritra.Dap.Library.FileMapping.DatasetConnector {
  /// <summary>
  /// An ArcGIS Map Service Connector
  /// </summary>
  public class ArcGISServerMapService : DatasetConnector {

    #region Variables/Constants
    private static string XML_TAG_IXRITRA_XML = "ixritra_xml";
    private static string XML_TAG_ARC_SERVER = "arc_server";
    private static string XML_TAG_MAP_SERVICE = "map_service";
    private static string XML_ATTR_NAME = "name";

    private static Ixritra.Dap.Library.Logging.Msg ARCGIS_UNKNOWN_COORDINATESYSTEM = new Ixritra.Dap.Library.Logging.Msg(Logging.Level.Warning, "Unknown coordinate system in data frame %1");
    private static Ixritra.Dap.Library.Logging.Msg ARCGIS_INVALID_COORDINATESYSTEM = new Ixritra.Dap.Library.Logging.Msg(Logging.Level.Warning, "Unable to convert coordinate system %1 into a ixritra coordinate system for data frame %2");
    private static Ixritra.Dap.Library.Logging.Msg ARCGIS_MISSING_METADATA = new Ixritra.Dap.Library.Logging.Msg(Logging.Level.Warning, "Missing metadata file %1 for mxd");

    protected string m_strArcGISServer;
    protected string m_strMapService;

    #endregion

    /// <summary>
    /// The main constructor for the object.
    /// </summary>
    /// <param name="strFileName">
    /// The name of the ixritra dap connector map service file
    /// </param>
    /// <returns>A new instance of a ArcGISServerMapService object</returns>
    public ArcGISServerMapService(string strFileName)
      : base(strFileName, Extension.DatasetType.ArcGISServerMapService, Ixritra.SWIG.Dapserver.IDapConnector.DatasetType.DAP_FILE_MAPPER_DATASET_TYPE_ARC_GIS_SERVER_MAP_SERVICE, string.Empty) {

      int il = Context.iDebugStack();
      try {
        // The ArcEngine core and a real license are checked first, so that connecting to the
        // server is never attempted without them.
        if (null == Context.ArcCore)
          throw new System.ApplicationException("Could not find a local instance of ArcEngine.");
        if (Context.ArcLicType == Ixritra.SWIG.Geolib.IArcCore.ARC_LICENSE_TYPES.ARC_LICENSE_TYPE_IXRITRA)
          throw new System.ApplicationException("Found an instance of ArcEngine but no license.");

        // The server and service have to be read before CreateDatasets, because that method
        // connects using these two fields.
        if (!bLoad(strFileName, out m_strArcGISServer, out m_strMapService))
          throw new System.ApplicationException("Failed to read connector file.");

        CreateDatasets();
      } catch {
        Dispose();
        throw;
      }
      finally {
        Context.DebugUnstack(il);
      }
    }

    /// <summary>
    /// The deconstructor, this will get called by the garbage collection
    /// Mananger but the exact timing of this depends on the GC and is 
    /// non deterministic.  Call to Dispose to deterministically close the
    /// resources this object is using.
    /// </summary>
    ~ArcGISServerMapService() {
      Dispose();
    }
    /// <summary>
    /// The implimentation to implicitly close all internal and external resources
    /// used by the object.
    /// </summary>
    public override void Dispose() {
      base.Dispose();
      // Dispose is already done here, so the finalizer must not run a second time.
      GC.SuppressFinalize(this);
    }


    /// <summary>
    /// A function to save a dataset connector Meta information to a Ixritra .tdb database
    /// </summary>
    /// <param name="strKey">The Ixritra .tdb key to save to</param>
    /// <returns>True if the save was succesful, otherwise false</returns>
    public override bool bSaveMeta(string strKey) {
      // Saving metadata is not supported for this connector, so false is always returned.
      return false;
    }

    /// <summary>
    /// A function to save a new Ixritra connector file
    /// </summary>
    /// <param name="strFileName">The path to save to</param>
    /// <param name="strServer">The ArcGIS server to connect to</param>
    /// <param name="strService">The map service to connect to</param>
    public static void Save(string strFileName, string strServer, string strService) {
      // Writes ixritra_xml > arc_server[name] > map_service[name], the exact nesting that bLoad
      // expects. Any existing file at the path is overwritten.
      XmlDocument configFile = new XmlDocument();
      XmlElement dapElement = configFile.CreateElement(XML_TAG_IXRITRA_XML);
      XmlElement arcserverElement = configFile.CreateElement(XML_TAG_ARC_SERVER);
      XmlElement mapserviceElement = configFile.CreateElement(XML_TAG_MAP_SERVICE);

      XmlAttribute oAttribute = configFile.CreateAttribute(XML_ATTR_NAME);
      oAttribute.Value = strServer;
      arcserverElement.Attributes.Append(oAttribute);

      oAttribute = configFile.CreateAttribute(XML_ATTR_NAME);
      oAttribute.Value = strService;
      mapserviceElement.Attributes.Append(oAttribute);

      configFile.AppendChild(dapElement);
      dapElement.AppendChild(arcserverElement);
      arcserverElement.AppendChild(mapserviceElement);

      configFile.Save(strFileName);
    }

    /// <summary>
    /// A function to load a Ixritra dap connector file
    /// </summary>
    /// <param name="strFileName">The path to load from</param>
    /// <param name="strServer">The ArcGIS server to connect to</param>
    /// <param name="strService">The map service to connect to</param>
    /// <returns>True if the file loaded, otherwise false</returns>
    static public bool bLoad(string strFileName, out string strServer, out string strService) {
      bool bRV = true;

      strServer = string.Empty;
      strService = string.Empty;

      XmlDocument configFile = new XmlDocument();
      configFile.Load(strFileName);
      XmlNode node;
      // Only the first ixritra_xml root is read; once it is found the loop stops, and a file
      // without one loads as success with both outputs left empty.
      foreach (XmlNode dapNode in configFile.ChildNodes) {
        if (dapNode.Name == XML_TAG_IXRITRA_XML) {
          foreach (XmlNode arcserverNode in dapNode.ChildNodes) {
            if (arcserverNode.Name == XML_TAG_ARC_SERVER) {
              node = arcserverNode.Attributes.GetNamedItem(XML_ATTR_NAME);
              // A missing name attribute is the only case that returns false. A missing element
              // does not.
              if (null == node) {
                return false;
              }
              strServer = node.Value;
              foreach (XmlNode mapserviceNode in arcserverNode.ChildNodes) {
                if (mapserviceNode.Name == XML_TAG_MAP_SERVICE) {
                  node = mapserviceNode.Attributes.GetNamedItem(XML_ATTR_NAME);
                  if (null == node) {
                    return false;
                  }
                  strService = node.Value;
                }
              }
              // Only the first arc_server element is used. If it holds several map_service
              // elements, the last one read wins, and if it holds none the service stays empty
              // while true is still returned.
              break;
            }
          }
          break;
        }
      }
      return bRV;
    }

    /// <summary>
    /// Acquire a list of map services belong to an ArcGIS server
    /// </summary>
    /// <param name="strArcGISServer">The ArcGIS Server to get a list from</param>
    /// <param name="strError">If the list cannot be acquired the error will be returned in this parameter.</param>
    /// <returns>A list of map services or null if there was an error.</returns>
    public static IList<string> ListMapServices(string strArcGISServer, out string strError) {
      List<string> oMapServices = new List<string>();
      AGSServerConnection oAGSServerConnection = null;
      strError = string.Empty;
      try {
        oAGSServerConnection = new AGSServerConnection(strArcGISServer, null);

        // Connect and Created ServerContext for the Server Object
        oAGSServerConnection.Connect();
        if (oAGSServerConnection.IsConnected) {
          // Only objects of type MapServer are listed. A connected server with none of them gives
          // an empty list, not null.
          ServerObjectName[] mapServers = oAGSServerConnection.GetServerObjectNames("MapServer");
          if (mapServers != null) {
            foreach (ServerObjectName mapServer in mapServers) {
              oMapServices.Add(mapServer.Name);
            }
          }
        } else {
          strError = string.Format("Unable to connect to arcgis server {0}", strArcGISServer);
          // Null, not an empty list, signals failure. The reason is placed in strError.
          oMapServices = null;
        }
      } catch (Exception oException) {
        strError = oException.Message;
        oMapServices = null;
      } finally {
        if (null != oAGSServerConnection) {
          // The connection is disposed on every path, including a failed Connect.
          oAGSServerConnection.Dispose();
        }
      }
      return oMapServices;
    }

    protected void CreateDatasets() {
      int il = Context.iDebugStack();

      AGSServerConnection oAGSServerConnection = null;
      IServerContext oServerContext = null;
      try {
        oAGSServerConnection = new AGSServerConnection(m_strArcGISServer, null);

        // Connect and Created ServerContext for the Server Object
        oAGSServerConnection.Connect();
        // The server context must be released in the finally block even if reading the map fails,
        // or the server keeps holding the instance.
        oServerContext = oAGSServerConnection.ServerObjectManager.CreateServerContext(m_strMapService, "MapServer");

        IMapServer oMapServer = oServerContext.ServerObject as IMapServer;

        // At this point we can get map and layer information from the mapserver
        string mapName = oMapServer.DefaultMapName;
        // Only the service's default map becomes a dataset. Any other maps in the service are
        // ignored.
        CreateDataset(oServerContext, oMapServer, mapName);
        
      } finally {
        //dispose of allocated memory.
        if (null != oServerContext) {
          oServerContext.ReleaseContext();
        }
        if (null != oAGSServerConnection) {
          oAGSServerConnection.Dispose();
        }
        Context.DebugUnstack(il);
      }
    }

    protected void CreateDataset(IServerContext oServerContext, IMapServer oMapServer, string strMapName) {
      bool bRV = true;
      string esriSpatialRef = string.Empty;
      int mode;

      // Using mapName to get MapServerInfo to acess map metadata
      IMapServerInfo oMapServerInfo = oMapServer.GetServerInfo(strMapName);

      // Match ESRI style SpatialReference to .Net predefined SpatialReference
      if (null == oMapServerInfo.FullExtent.SpatialReference) return;
      IESRISpatialReferenceGEN gen = oMapServerInfo.FullExtent.SpatialReference as IESRISpatialReferenceGEN;
      if (null == gen) return;

      gen.ExportToESRISpatialReference(out esriSpatialRef, out mode);

      // An exported reference that matches this identifier is logged as an unknown coordinate
      // system, and no extents or metadata are built for the map.
      if (0 == string.Compare(esriSpatialRef, @"{b286c06b-0879-11d2-aaca-00c04fa33c20}", true)) {
        Ixritra.Dap.Library.Logging.Log.Instance.Write(ARCGIS_UNKNOWN_COORDINATESYSTEM, strMapName);
        return;
      }

      // Convert ESRI spatial reference to .Ixritra IPJ coordinate system
      m_oIPJ = IIPJ.ipCreate();
      // A non-zero result from sScanESRI means the ESRI string could not be converted. The map is
      // skipped after logging, with m_oIPJ already replaced.
      if (0 != m_oIPJ.sScanESRI(esriSpatialRef)) {
        Ixritra.Dap.Library.Logging.Log.Instance.Write(ARCGIS_INVALID_COORDINATESYSTEM, esriSpatialRef, strMapName);
        return;
      }

      // Assign ixritra extents
      ESRI.ArcGIS.Geometry.IEnvelope oEnvelope = oMapServerInfo.Extent;
      m_oExtents = new Ixritra.SWIG.Geolib.GS_D2AREA();
      m_oExtents.dMaxX = oEnvelope.XMax;
      m_oExtents.dMinX = oEnvelope.XMin;
      m_oExtents.dMaxY = oEnvelope.YMax;
      m_oExtents.dMinY = oEnvelope.YMin;

      // Create meta data object
      m_oMeta = IMETA.ipCreate();
      Ixritra.SWIG.Geolib.ISCHEMA.sCreateData(m_oMeta);
      Ixritra.SWIG.Geolib.ISCHEMA.sCreateDAPDataSetInfo(m_oMeta);

      // Set meta data values
      bRV = Ixritra.Dap.Library.MetaData.Util.bSetExtents(m_oMeta, m_oExtents);
      // Each setter runs only if the previous one succeeded, so a failure leaves the later
      // metadata fields unset. The result is not returned to the caller.
      if (true == bRV)
        bRV = Ixritra.Dap.Library.MetaData.Util.bSetCoordinateSystem(m_oMeta, m_oIPJ);
      if (true == bRV)
        bRV = Ixritra.Dap.Library.MetaData.Util.bSetName(m_oMeta, strMapName);
    }
  }
}
