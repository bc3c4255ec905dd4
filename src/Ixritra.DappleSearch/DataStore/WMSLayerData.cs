/*
 * Describes one layer offered by a WMS server, with its name, title and reference system on top of
 * the bounding box held by LayerData. It also fetches from that server either a metadata document
 * or a thumbnail image for the layer. getMetadata and GetThumbnailPortion take the server as a
 * ServerData that must be a WMSServerData, because they read its capabilities, host, path, tokens,
 * version and map format. The layer is persisted in two forms. storeType and retrieveType write
 * and read the three strings in the same order for the binary form. XMLSerialize writes them as
 * attributes, with the bounding box nested inside.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Drawing;

namespace Ixritra.DappleSearch.DataStore
{
    public class WMSLayerData : LayerData
    {
        internal const string DATA_TYPE = "WMS";

        private string m_strLayerTitle;
        private string m_strLayerName;
        /// <summary>
        /// Reference system code sent as CRS or SRS in GetMap requests. EPSG:4326 and CRS:84 boxes
        /// are sent unchanged; any other code makes the bounding box be reprojected first.
        /// </summary>
        private string m_strRefSys;
        
        public WMSLayerData(string name, string title, BoundingBox box, string refsys)
            :base(box)
        {
            this.m_strLayerTitle = title;
            this.m_strLayerName = name;
            this.m_strRefSys = refsys;
        }

        /// <summary>
        /// Leaves name, title and reference system null.
        /// </summary>
        private WMSLayerData() : base()
        {
        }

        public override string LayerType
        {
            get { return DATA_TYPE; }
        }

        public override string Title
        {
            get { return m_strLayerTitle; }
            set { m_strLayerTitle = value; }
        }

        public override string Name
        {
            get { return m_strLayerName; }
            set { m_strLayerName = value; }
        }

        public string RefSys
        {
            get { return m_strRefSys; }
            set { m_strRefSys = value; }
        }

        /// <summary>
        /// Builds an XPath string literal for a value, whatever quotes it holds.
        /// </summary>
        private static string ToXPathLiteral(string value)
        {
            // Null is treated as an empty string, giving the literal ''.
            if (value == null)
                value = string.Empty;
            // A value without apostrophes is wrapped in single quotes, and one without double
            // quotes in double quotes. XPath 1.0 has no escape inside a literal, so a value
            // holding both kinds is split at each apostrophe and rebuilt with concat.
            if (!value.Contains("'"))
                return "'" + value + "'";
            if (!value.Contains("\""))
                return "\"" + value + "\"";
            // Example: a'b"c becomes concat('a', "'", 'b"c'), with each apostrophe turned into its
            // own double-quoted piece.
            return "concat('" + value.Replace("'", "', \"'\", '") + "')";
        }

        /// <summary>
        /// Gets the metadata for a particular layer
        /// </summary>
        /// <returns></returns>
        public XmlDocument getMetadata(ServerData server)
        {
            // The server must be a WMSServerData; any other ServerData leaves serverData null, and
            // the next line then throws a NullReferenceException.
            WMSServerData serverData = server as WMSServerData;

            // This navigator is edited in place below with DeleteSelf and AppendChild, which
            // XPathNavigator allows only when the navigator is editable.
            XPathNavigator navigator = serverData.getCapabilitiesXML();

            //set up namespaces for XmlNavigator
            XmlNamespaceManager manager = new XmlNamespaceManager(navigator.NameTable);
            // Capabilities documents whose elements are in this namespace match the wms: queries.
            // Documents with no namespace are matched by the unprefixed queries that follow.
            manager.AddNamespace("wms", "http://www.opengis.net/wms");

            XPathNavigator metadataNode = null;

            //search for the node containing the metadata for each layer
            XPathNodeIterator i = navigator.Select(String.Format("//wms:Layer[wms:Name={0}]", ToXPathLiteral(this.m_strLayerName)), manager);
            // If several Layer nodes carry the same Name, the loop keeps the last one in document
            // order.
            while (i.MoveNext())
            {
                metadataNode = i.Current;
            }

            // An unprefixed name test matches only elements in no namespace, so this second search
            // covers capabilities documents that do not use the WMS namespace.
            if (metadataNode == null)
            {
                //try again without namepaces
                i = navigator.Select(String.Format("//Layer[Name={0}]", ToXPathLiteral(this.m_strLayerName)));
                while (i.MoveNext())
                {
                    metadataNode = i.Current;
                }
            }

            //now remove all visible Layer nodes from the navigator
            i = navigator.Select("//wms:Layer", manager);
            // Both namespaced and unprefixed Layer elements are deleted, so the document keeps no
            // layer list of its own.
            while (i.MoveNext())
            {
                i.Current.DeleteSelf();
            }

            i = navigator.Select("//Layer");
            while (i.MoveNext())
            {
                i.Current.DeleteSelf();
            }

            //should be only one node with this information
            //metadataNode will be null if we don't find the node.
            if (metadataNode != null)
            {
                // Only when the layer was found is the Capability section deleted. The layer's
                // node is then appended as a child of the node the navigator is positioned on.
                XPathNavigator layerItem = navigator.SelectSingleNode("//wms:Capability", manager);
                if (layerItem != null)
                {
                    layerItem.DeleteSelf();
                }

                layerItem = navigator.SelectSingleNode("//Capability", manager);
                if (layerItem != null)
                {
                    layerItem.DeleteSelf();
                }

                //write metadataNode into created element
                XmlWriter outputWriter = navigator.AppendChild();

                // The true argument makes WriteNode copy default attributes along with the node's
                // subtree.
                outputWriter.WriteNode(metadataNode, true);
                outputWriter.Close();
            }

            //building XmlDocument to use as result
            XmlDocument result = new XmlDocument();
            // The result is a new XmlDocument parsed from the edited markup. If the layer was not
            // found, it is the capabilities document without its Layer elements.
            result.LoadXml(navigator.OuterXml);

            return result;
        }

        public override System.Drawing.Bitmap getThumbnail(ServerData server, int layerId, int iThumbnailSize,
            double dScaleFactor)
        {
            // The full-layer thumbnail is the portion request made with the layer's own bounding
            // box; layerId is not used.
            return GetThumbnailPortion(server, iThumbnailSize, dScaleFactor, this.m_oBoundingBox);
        }

        public override System.Drawing.Bitmap GetThumbnailPortion(ServerData server, int iThumbnailSize, double dScaleFactor, BoundingBox portionBox)
        {
            // A null box means the whole layer. A box that does not overlap the layer's box on
            // either axis returns null without sending any request.
            if (portionBox == null)
            {
                portionBox = this.m_oBoundingBox;
            }
            else if (portionBox.MinX > this.m_oBoundingBox.MaxX ||
                     portionBox.MinY > this.m_oBoundingBox.MaxY ||
                     portionBox.MaxX < this.m_oBoundingBox.MinX ||
                     portionBox.MaxY < this.m_oBoundingBox.MinY)
            {
                //Don't bother drawing thumbnail without any data
                return null;
            }
            WMSServerData wmsServer = server as WMSServerData;
            
            //calculate width and height
            double xLength = portionBox.MaxX-portionBox.MinX;
            double yLength = portionBox.MaxY-portionBox.MinY;
            // The longer side gets dScaleFactor times iThumbnailSize pixels, and the shorter keeps
            // the box's aspect ratio. For size 100, factor 2 and a 30 by 10 box, width is 200 and
            // height is (int)66.67 = 66.
            int width = (int)(dScaleFactor*iThumbnailSize*xLength / Math.Max(xLength, yLength));
            int height = (int)( dScaleFactor * iThumbnailSize * yLength / Math.Max(xLength, yLength));
            // Very thin boxes can truncate a side to 0, which is raised to 1 pixel.
            if (width == 0)
                width = 1;
            if (height == 0)
                height = 1;

            //construct URL
            StringBuilder urlBuilder = new StringBuilder("http://");
            urlBuilder.Append(wmsServer.Host);
            urlBuilder.Append(wmsServer.Path);
            urlBuilder.Append("?");
            urlBuilder.Append(wmsServer.Tokens);
            if (!String.IsNullOrEmpty(wmsServer.Tokens))
                urlBuilder.Append("&");
            urlBuilder.Append("SERVICE=WMS");
            urlBuilder.Append("&REQUEST=GetMap");
            urlBuilder.Append("&VERSION=");
            urlBuilder.Append(wmsServer.Version);
            urlBuilder.Append("&LAYERS=");
            urlBuilder.Append(this.m_strLayerName);
            // STYLES is sent empty, which in WMS requests the layer's default style.
            urlBuilder.Append("&STYLES=");
            urlBuilder.Append("&TRANSPARENT=TRUE");
            urlBuilder.Append("&FORMAT=");
            urlBuilder.Append(wmsServer.MapFormat);
            urlBuilder.Append("&WIDTH=");
            urlBuilder.Append(width);
            urlBuilder.Append("&HEIGHT=");
            urlBuilder.Append(height);
            // Version 1.3.0 names the reference-system parameter CRS; other versions get SRS.
            if (wmsServer.Version.Equals("1.3.0"))
                urlBuilder.Append("&CRS=");
            else
                urlBuilder.Append("&SRS=");
            urlBuilder.Append(this.m_strRefSys);
            urlBuilder.Append("&BBOX=");
            double minX, minY, maxX, maxY;
            minX = minY = maxX = maxY = 0;
            // Geographic codes use the box coordinates directly. Any other code has Reproject
            // produce the corner values in that system.
            if (this.m_strRefSys.Equals("EPSG:4326") || this.m_strRefSys.Equals("CRS:84"))
            {
                minX = portionBox.MinX;
                minY = portionBox.MinY;
                maxX = portionBox.MaxX;
                maxY = portionBox.MaxY;
            }
            else
            {
                portionBox.Reproject(this.m_strRefSys, out minX, out minY, out maxX, out maxY);
            }
            // For 1.3.0 with a code whose axis order is switched, BBOX is sent y first as
            // minY,minX,maxY,maxX. Otherwise it is sent as minX,minY,maxX,maxY.
            if (wmsServer.Version.Equals("1.3.0") &&
                    EPSGCoordinateSystem.IsAxisSwitchedInEPSGCode(this.m_strRefSys))
            {
                urlBuilder.Append(minY);
                urlBuilder.Append(",");
                urlBuilder.Append(minX);
                urlBuilder.Append(",");
                urlBuilder.Append(maxY);
                urlBuilder.Append(",");
                urlBuilder.Append(maxX);
            }
            else { 
                urlBuilder.Append(minX);
                urlBuilder.Append(",");
                urlBuilder.Append(minY);
                urlBuilder.Append(",");
                urlBuilder.Append(maxX);
                urlBuilder.Append(",");
                urlBuilder.Append(maxY);
            }

            return Utility.downloadAndResizeImage(urlBuilder.ToString(), iThumbnailSize);
        }

        /// <summary>
        /// Assumes that reader is already past the DataType
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static WMSLayerData retrieveType(BoundingBox box, BinaryReader input)
        {
            // Reads name, title and reference system in the order storeType writes them. Changing
            // the order on either side would swap fields when loading.
            string name = input.ReadString();
            string title = input.ReadString();
            string refsys = input.ReadString();

            return new WMSLayerData(name, title, box, refsys);
        }

        public override object Clone()
        {
            // The bounding box is rebuilt from its four corners, so the clone does not share the
            // original's BoundingBox object.
            WMSLayerData clonedObject = new WMSLayerData(this.m_strLayerName, 
                this.m_strLayerTitle, 
                new BoundingBox(this.m_oBoundingBox.MinX, this.m_oBoundingBox.MinY, this.m_oBoundingBox.MaxX, this.m_oBoundingBox.MaxY),
                this.m_strRefSys.Clone() as string);
            return clonedObject;
        }

        public override string ToString()
        {
            string output = base.ToString();
            output += "Layer name: " + m_strLayerName + Environment.NewLine +
                "Reference System: " + m_strRefSys + Environment.NewLine;
            return output;
        }

        public override void XMLSerialize(XmlWriter oOutput)
        {
            oOutput.WriteStartElement("WMSLayerData");
            // Attributes are named layertitle, layername and refsys, and the box is written inside
            // the WMSLayerData element.
            oOutput.WriteAttributeString("layertitle", this.m_strLayerTitle.ToString());
            oOutput.WriteAttributeString("layername", this.m_strLayerName.ToString());
            oOutput.WriteAttributeString("refsys", this.m_strRefSys.ToString());
            this.m_oBoundingBox.XMLSerialize(oOutput);
            oOutput.WriteEndElement();
        }

        protected override void storeType(BinaryWriter output)
        {
            // The write order here must match the read order in retrieveType.
            output.Write(this.m_strLayerName);
            output.Write(this.m_strLayerTitle);
            output.Write(this.m_strRefSys);
        }

        protected override string typeSpecificDisplayText()
        {
            return "Name: " + this.m_strLayerName + Environment.NewLine +
                "Title: " + this.m_strLayerTitle + Environment.NewLine +
                "Reference System: " + this.m_strRefSys + Environment.NewLine;
        }

    }
}
