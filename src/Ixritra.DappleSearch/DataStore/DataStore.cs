/*
 * Defines the ArcIMS types the search data store keeps: ArcIMSLayerData for one layer of one
 * service, and ArcIMSServerData for one server. The server catalogs itself by requesting the
 * service list, running it through ArcIMSManifest, and downloading each service's info. If any
 * service has a coordinate system, it returns the layers and keywords found. A layer renders its
 * thumbnail by sending a GET_IMAGE request sized from its scale range, then reading back either an
 * inline base64 PNG or an image URL. Both types persist through paired store and retrieve methods,
 * which must read fields in the same order they were written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using Ixritra.DappleSearch.Database;
using System.Data.Entity;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using System.Xml.XPath;
using System.Data.OleDb;
using System.Xml.Xsl;
using System.Xml.Schema;
using System.Runtime.CompilerServices;


namespace Ixritra.DappleSearch.DataStore
{
    /// <summary>
    /// A class to manage which ArcIMS layers we have data for.
    /// </summary>
    public class ArcIMSLayerData : LayerData
    {
        /// <summary>
        /// Returned as the layer type; the server class uses the same text.
        /// </summary>
        internal const string DATA_TYPE = "ArcIMS";
        /// <summary>
        /// Longest side of the print size requested for thumbnails.
        /// </summary>
        private const int IMAGE_SIZE = 512;

        /// <summary>
        /// ArcIMS Service containing this layer.
        /// </summary>
        private string m_strServiceName;

        /// <summary>
        /// ArcIMS Layer within the Service.
        /// </summary>
        private string m_szLayerId;

        /// <summary>
        /// A value of 0 is displayed as Unspecified.
        /// </summary>
        private double m_dMinScale;

        /// <summary>
        /// A value of double.MaxValue is displayed as Unspecified.
        /// </summary>
        private double m_dMaxScale;
        /// <summary>
        /// Supplies the number format for the query text sent to the service, and is the culture
        /// persisted with the layer.
        /// </summary>
        private CultureInfo m_oCultureInfo;

        public ArcIMSLayerData(BoundingBox bounds, string serviceName, string szLayerId,
            double dMinScale, double dMaxScale, CultureInfo oCulture)
            : base(bounds)
        {
            // Rejects an inverted scale range. Layers parsed from a service have already passed
            // the same test in IsValid.
            if (dMinScale > dMaxScale)
                throw new ArgumentException("ArcIMS layer specified with MinScale greater than MaxScale");

            this.m_strServiceName = serviceName;
            this.m_szLayerId = szLayerId;
            this.m_dMinScale = dMinScale;
            this.m_dMaxScale = dMaxScale;
            this.m_oCultureInfo = oCulture;
        }

        private ArcIMSLayerData() { }

        public override string LayerType
        {
            get
            {
                return DATA_TYPE;
            }
        }

        public override string Title
        {
            get
            {
                // Composite title; for example, service "Roads" and layer "3" give "Roads: 3".
                return m_strServiceName + ": " + m_szLayerId;
            }
            set
            {
                // The setter reads only the service name, taking everything before the last colon.
                // "Roads: 3" sets "Roads" and leaves the layer id as it is; text without a colon
                // changes nothing.
                int i = value.LastIndexOf(':');
                if (i > -1)
                {
                    m_strServiceName = value.Substring(0, i);
                }
            }
        }

        public string ServiceName
        {
            get
            {
                return m_strServiceName;
            }
            set
            {
                m_strServiceName = value;
            }
        }

        public string LayerID
        {
            get
            {
                return m_szLayerId;
            }
            set
            {
                m_szLayerId = value;
            }
        }

        /// <summary>
        /// Name is an alias of LayerID in both directions.
        /// </summary>
        public override string Name
        {
            get
            {
                return LayerID;
            }
            set
            {
                LayerID = value;
            }
        }

        public double MinScale
        {
            get
            {
                return m_dMinScale;
            }
            set
            {
                m_dMinScale = value;
            }
        }

        public double MaxScale
        {
            get
            {
                return m_dMaxScale;
            }
            set
            {
                m_dMaxScale = value;
            }
        }

        public string Culture
        {
            get
            {
                return m_oCultureInfo.Name;
            }
            set
            {
                // Throws for a culture name .NET does not recognise.
                m_oCultureInfo = new CultureInfo(value);
            }
        }

       
        /// <summary>
        /// Get a thumbnail for this layer.
        /// </summary>
        /// <param name="server">The server that contains this specific layer</param>
        /// <param name="iThumbnailSize">
        /// The size of the largest dimension of the image returned.
        /// </param>
        /// <returns>
        /// A thumbnail image for the whole of this layer.
        /// </returns>
        public override Bitmap getThumbnail(ServerData server, int layerId, int iThumbnailSize, double dScaleFactor)
        {
            // Ignores layerId and always renders the layer's full bounding box.
            return this.GetThumbnailPortion(server, iThumbnailSize, dScaleFactor, m_oBoundingBox);
        }

        /// <param name="portionBox">The portion to make the thumbnail, or NULL for all of the layer</param>
        public override Bitmap GetThumbnailPortion(ServerData server, int iThumbnailSize, double dScaleFactor, BoundingBox portionBox)
        {
            // Limit request to just the area we have the layer for.
            if(portionBox == null)
            {
                portionBox = m_oBoundingBox;
            }
            else if (portionBox.MinX < m_oBoundingBox.MinX
                || portionBox.MinY < m_oBoundingBox.MinY
                || portionBox.MaxX > m_oBoundingBox.MaxX
                || portionBox.MaxY > m_oBoundingBox.MaxY)
            {
                // A portion that reaches outside the layer's bounds on any side gets no thumbnail.
                return null;
            }

            // Determine the width of the bbox
            double width = portionBox.MaxX - portionBox.MinX;
            double height = portionBox.MaxY - portionBox.MinY;
            double maxSize = Math.Max(width, height);

            // Use a scale factor that falls between the min and max scales of the layer
            // with the closest being the prefered one.
            // We are using the width of the bbox as the factor. This is because this was
            // taken from the old code. It appears to be based on the theory that the same
            // features that are that size should be rendered. 
            // Note: this really isn't a ratio, values between 0 and 1 have no real meaning 
            // nor do negative values. This is the inverse units as given by AIMS.
            double inverseScale = Math.Ceiling(Math.Max(0, maxSize / m_dMaxScale));
            // The lower bound is maxSize / MaxScale rounded up. The upper bound is maxSize /
            // MinScale rounded down, capped so that factor * maxSize stays within Int32.MaxValue.
            // 20000 is used when it lies between the bounds, otherwise the nearer bound; the lower
            // bound wins if the bounds cross.
            double inverseScaleUpper = Math.Floor(Math.Min(Int32.MaxValue / maxSize, maxSize / m_dMinScale));
            // Example: a 2 by 1 box with MinScale 0 and MaxScale 1 gives maxSize 2 and a lower
            // bound of ceil(2/1) = 2. The upper bound is floor(min(1073741823.5, 2/0 = infinity))
            // = 1073741823. The final factor is therefore max(2, min(20000, 1073741823)) = 20000.
            double inverseScaleFinal = Math.Max(inverseScale, Math.Min(20000, inverseScaleUpper));

            // Pixel size is the factor times the box extent in each direction, clamped to
            // Int32.MaxValue before the cast. The example above gives 40000 by 20000.
            int image_width = (int)Math.Min(Int32.MaxValue, inverseScaleFinal * width);
            int image_height = (int)Math.Min(Int32.MaxValue, inverseScaleFinal * height);
            // Use at least one pixel.
            if (image_width < 1) image_width = 1;
            if (image_height < 1) image_height = 1;

            // Set the image size (to scale) when printing.
            int print_image_width = (int)(IMAGE_SIZE * width / maxSize);
            // Print size scales the longer side to IMAGE_SIZE and keeps the aspect ratio, so the 2
            // by 1 box gives 512 by 256.
            int print_image_height = (int)(IMAGE_SIZE * height / maxSize);
            // Use at least one pixel.
            if (print_image_width < 1) print_image_width = 1;
            if (print_image_height < 1) print_image_height = 1;

            // Formatted with the layer's culture so the envelope numbers use the service's decimal
            // separator. The request draws only this layer, uses white as both background and
            // transparent color, and asks for PNG output.
            string strQuery = string.Format(m_oCultureInfo.NumberFormat,
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                "<ARCXML version=\"1.1\"><REQUEST><GET_IMAGE autoresize=\"true\">" +
                "<PROPERTIES><ENVELOPE minx=\"{0}\" miny=\"{1}\" maxx=\"{2}\" maxy=\"{3}\" />" +
                "<IMAGESIZE width=\"{4}\" height=\"{5}\" printwidth=\"{6}\" printheight=\"{7}\"/>" +
                "<LAYERLIST nodefault=\"true\"><LAYERDEF id=\"{8}\" visible=\"true\"/></LAYERLIST>" +
                "<BACKGROUND color=\"255,255,255\" transcolor=\"255,255,255\" />" +
                "<FEATURECOORDSYS id=\"4326\"  />" +
                "<FILTERCOORDSYS id=\"4326\" />" +
                "<OUTPUT type=\"png\" />" +
                "</PROPERTIES></GET_IMAGE></REQUEST></ARCXML>",
                portionBox.MinX, portionBox.MinY, portionBox.MaxX, portionBox.MaxY,
                image_width, image_height, print_image_width, print_image_height,
                m_szLayerId);

            // The navigator is walked down RESPONSE/IMAGE/OUTPUT. The image arrives either as a
            // url attribute or as base64 text inside OUTPUT.
            XPathNavigator oResponse = Utility.SendArcXML(server.Host, server.Path, m_strServiceName,
                strQuery);

            oResponse.MoveToChild("RESPONSE", oResponse.NamespaceURI);
            oResponse.MoveToChild("IMAGE", oResponse.NamespaceURI);
            oResponse.MoveToChild("OUTPUT", oResponse.NamespaceURI);

            string szURL = oResponse.GetAttribute("url", oResponse.NamespaceURI);
            if (szURL.Equals(string.Empty))
            {
                // image is stuck on an XML node as base64
                string szImagedata = oResponse.Value;

                // The decoded image is scaled so its longer side equals iThumbnailSize; a 400 by
                // 200 image with size 100 becomes 100 by 50. The caller owns the returned bitmap.
                MemoryStream oMem = new MemoryStream(Convert.FromBase64String(szImagedata));
                Bitmap oImage = new Bitmap(oMem);
                Bitmap oDestination = new Bitmap((int)(iThumbnailSize * oImage.Width) / Math.Max(oImage.Width, oImage.Height),
                    (int)(iThumbnailSize * oImage.Height) / Math.Max(oImage.Width, oImage.Height));

                Graphics oGraphic = Graphics.FromImage(oDestination);

                oGraphic.InterpolationMode = InterpolationMode.HighQualityBicubic;
                oGraphic.DrawImage(oImage, 0, 0, oDestination.Width, oDestination.Height);
                oGraphic.Dispose();
                oImage.Dispose();
                return oDestination;
            }
            else
            {
                szURL = szURL.Trim().Replace('\\', '/');
                if (!szURL.StartsWith("http://"))
                {
                    szURL = "http://" + server.Host + szURL;
                }

                return Utility.downloadAndResizeImage(szURL, iThumbnailSize);
            }
        }

        /// <summary>
        /// The copy shares the same bounding box and culture objects as the original.
        /// </summary>
        public override object Clone()
        {
            return new ArcIMSLayerData(m_oBoundingBox, m_strServiceName,m_szLayerId,
                m_dMinScale, m_dMaxScale, m_oCultureInfo);
        }

        protected override string typeSpecificDisplayText()
        {
            return "Service Name: " + m_strServiceName + Environment.NewLine +
                "Layer ID: " + m_szLayerId + Environment.NewLine +
                "MinScale: " + (m_dMinScale == 0 ? "Unspecified" : m_dMinScale.ToString()) + Environment.NewLine +
                "MaxScale: " + (m_dMaxScale == double.MaxValue ? "Unspecified" : m_dMaxScale.ToString()) + Environment.NewLine;
        }

        /// <summary>
        /// Field order must match retrieveType: service name, layer id, min scale, max scale,
        /// culture name.
        /// </summary>
        protected override void storeType(BinaryWriter output)
        {
            output.Write(this.m_strServiceName);
            output.Write(this.m_szLayerId);
            output.Write(m_dMinScale);
            output.Write(m_dMaxScale);
            output.Write(m_oCultureInfo.Name);
        }

        /// <summary>
        /// Reads fields in the order storeType wrote them. The constructor's scale check applies
        /// here too, and an unknown culture name throws.
        /// </summary>
        internal static LayerData retrieveType(BoundingBox bbox, BinaryReader input)
        {
            string strServiceName = input.ReadString();
            string szLayerId = input.ReadString();

            double dMinScale = input.ReadDouble();
            double dMaxScale = input.ReadDouble();
            CultureInfo oCulture = new CultureInfo(input.ReadString());
            return new ArcIMSLayerData(bbox, strServiceName, szLayerId, dMinScale, dMaxScale, oCulture);
        }

        /// <summary>
        /// Writes four attributes and leaves the culture out. The scale numbers are formatted with
        /// the current thread culture, not the layer's culture.
        /// </summary>
        public override void XMLSerialize(XmlWriter oOutput)
        {
            oOutput.WriteStartElement("ArcIMSLayerData");
            oOutput.WriteAttributeString("servicename", m_strServiceName);
            oOutput.WriteAttributeString("layerid", m_szLayerId);
            oOutput.WriteAttributeString("minscale", m_dMinScale.ToString());
            oOutput.WriteAttributeString("maxscale", m_dMaxScale.ToString());
            oOutput.WriteEndElement();


        }
    }

    /// <summary>
    /// Contains the data for ArcIMS Servers, and methods to 
    /// catalog their layers.
    /// </summary>
    public class ArcIMSServerData : ServerData
    {
        /// <summary>
        /// Same text as ArcIMSLayerData.DATA_TYPE.
        /// </summary>
        internal const string DATA_TYPE = "ArcIMS";

        private IPAddress m_oIP;
        private string m_strHost;
        private string m_strPath;

        public ArcIMSServerData(IPAddress hostIP, string hostname, string path)
        {
            m_oIP = hostIP;
            m_strHost = hostname;
            m_strPath = path;
        }

        private ArcIMSServerData() { }

        /// <summary>
        /// Textual form of the address. The setter throws FormatException for text that is not an
        /// IP address.
        /// </summary>
        public string IP
        {
            get
            {
                return m_oIP.ToString();
            }
            set
            {
                m_oIP = IPAddress.Parse(value);
            }
        }

        public override string ServerTypeAsString
        {
            get
            {
                return DATA_TYPE;
            }
        }

        public override string Host
        {
            get
            {
                return m_strHost;
            }

            set
            {
                m_strHost = value;
            }
        }

        public override string Path
        {
            get
            {
                return m_strPath;
            }
            set
            {
                m_strPath = value;
            }
        }

        public override string Title
        {
            get
            {
                // Fixed title; the setter discards any value.
                return "Another ArcIMS Server";
            }
            set
            {
                // do nothing
            }
        }

        public override string Description
        {
            get
            {
                return "ArcIMS Image Service.";
            }
        }

        public override ServerType Type
        {
            get
            {
                return ServerType.ArcIMS;
            }
        }

        public override string RipperListEntry
        {
            get
            {
                return "http://" + m_strHost + m_strPath + '\t' + Type.ToString();
            }
        }

        /// <summary>
        /// Returns an empty string on success. When no service reported a coordinate system it
        /// returns a message, and both lists are empty. Exceptions from the service-list request
        /// are not caught here; per-service download failures are handled inside the manifest.
        /// </summary>
        public override string catalog(out List<LayerData> layers, out List<KeywordData> keywords)
        {
            layers = new List<LayerData>();
            keywords = new List<KeywordData>();

            XPathNavigator oResult = Utility.SendArcXML(m_strHost, m_strPath, "catalog", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><GETCLIENTSERVICES />");
            ArcIMSManifest oArcImsManifest = new ArcIMSManifest(oResult);
            oArcImsManifest.downloadServiceData(m_strHost, m_strPath);

            if (oArcImsManifest.HasServicesWithCoordSys)
            {
                oArcImsManifest.getLayerData(out layers, out keywords);
                return string.Empty;
            }

            return "All the services in the ArcIMS server lack FEATURECOORDSYS tags.";
        }

        /// <summary>
        /// Fetches and parses the service list without downloading any service info. Callers must
        /// run downloadServiceData before asking about coordinate systems or layers. Any exception
        /// is swallowed and null is returned.
        /// </summary>
        public ArcIMSManifest GetCatalogManifest()
        {
            ArcIMSManifest oArcIMSManifest = null;
            try
            {
                XPathNavigator oResult = Utility.SendArcXML(m_strHost, m_strPath, "catalog", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><GETCLIENTSERVICES />");
                oArcIMSManifest = new ArcIMSManifest(oResult);
            }
            catch
            {

            }
            return oArcIMSManifest;
        }

        public override object Clone()
        {
            return new ArcIMSServerData(m_oIP,m_strHost,m_strPath);
        }

        /// <summary>
        /// Returns false when both the IP and the host differ; otherwise the paths decide. So two
        /// servers with the same path are equal if they share either the IP or the host name.
        /// </summary>
        public override bool Equals(object other)
        {
            ArcIMSServerData otherAIMSServer = other as ArcIMSServerData;
            if(otherAIMSServer == null)
            {
                return false;
            }
            else
            {
                if (!m_oIP.Equals(otherAIMSServer.m_oIP) && !m_strHost.Equals(otherAIMSServer.m_strHost)) return false;
                if (!m_strPath.Equals(otherAIMSServer.m_strPath)) return false;
                return true;
            }
        }

        public override int GetHashCode()
        {
            // Built from host and path only.
            return m_strHost.GetHashCode() ^ m_strPath.GetHashCode();
        }

        public override string ToString()
        {
            return m_strHost + m_strPath;
        }

        /// <summary>
        /// Order must match retrieveType: IP text, host, path.
        /// </summary>
        protected override void storeType(BinaryWriter output)
        {
            output.Write(m_oIP.ToString());
            output.Write(m_strHost);
            output.Write(m_strPath);
        }

        public static ServerData retrieveType(BinaryReader input)
        {
            // An IP string that does not parse makes IPAddress.Parse throw FormatException.
            IPAddress oServerIP = IPAddress.Parse(input.ReadString());
            string strHost = input.ReadString();
            string strPath = input.ReadString();
            ArcIMSServerData oServerData = new ArcIMSServerData(oServerIP, strHost, strPath);
            return oServerData;
        }

        public override string layerDisplayText()
        {
            return "Server IP: " + m_oIP.ToString() +
                Environment.NewLine + "Server domain name: " +
                m_strHost + Environment.NewLine + "Server path: " + m_strPath +
                Environment.NewLine;
        }

        public override void XMLSerialize(XmlWriter oOutput)
        {
            oOutput.WriteStartElement("ArcIMSServerData");
            oOutput.WriteAttributeString("ip", m_oIP.ToString());
            oOutput.WriteAttributeString("host", m_strHost);
            oOutput.WriteAttributeString("path", m_strPath);
            oOutput.WriteEndElement();
        }
    }
}
