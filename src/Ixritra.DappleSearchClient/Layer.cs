/*
 * Abstract base for search-result layers. Its XML constructor reads the relevance from the layer
 * node, then the titles, description, ID, URL and extent from the "common" child. The subclass
 * constructor then parses its own server-specific child. Every value is required and validated
 * through XmlHelper, and the extent also goes through BoundingBox's range checks, so any bad field
 * throws ArgumentException.
 */
using System.Linq;
using System.Xml;
using System.ComponentModel;

namespace Ixritra.DappleSearchClient
{
    public abstract class Layer
    {
        [Category("Common Properties")]
        [Description("A ranking from 0 (lowest) to 1 (highest) of how well this layer matched with the original query.")]
        public float Relevance { get; set; }

        [Category("Common Properties")]
        [Description("The title of the server serving this layer.")]
        public string ServerTitle { get; set; }

        [Category("Common Properties")]
        [Description("The title of this layer.")]
        public string LayerTitle { get; set; }

        [Category("Common Properties")]
        [Description("A description of the server serving this layer.")]
        public string ServerDescription { get; set; }

        [Category("Common Properties")]
        [Description("The ID of this layer in the DappleSearch server. Used to query the server for thumbnail images.")]
        public int DappleSearchLayerID { get; set; }
        
        [Category("Common Properties")]
        [Description("The URL of the server serving this layer.")]
        public string Url { get; set; }

        [Category("Common Properties")]
        [Description("The bounding box of this layer.")]
        public BoundingBox BoundingBox { get; set; }

        /// <summary>
        /// Runs before the subclass constructor body, so errors in the common data surface before
        /// server-specific ones.
        /// </summary>
        internal Layer(XmlNode layerNode)
        {
            this.Relevance = GetRelevance(layerNode);

            XmlNode commonNode = GetCommonNode(layerNode);

            this.ServerTitle = GetServerTitle(commonNode);
            this.LayerTitle = GetLayerTitle(commonNode);
            this.ServerDescription = GetDescription(commonNode);
            this.DappleSearchLayerID = GetLayerID(commonNode);
            this.Url = GetUrl(commonNode);
            this.BoundingBox = GetBoundingBox(commonNode);
        }

        /// <summary>
        /// Parameterless path that the subclasses' private constructors reach without any XML.
        /// </summary>
        internal Layer()
        {
        }

        static float GetRelevance(XmlNode layerNode)
        {
            // Raw scores outside 0..65535 throw. Dividing by 65535 maps the range onto 0..1, so
            // 65535 gives 1.0 and 32768 gives about 0.5.
            int rawScore = XmlHelper.GetNodeAttributeAsInt(layerNode, "rankingscore", 0, 65535);
            return ((float)rawScore) / (float)65535;
        }

        static XmlNode GetCommonNode(XmlNode layerNode)
        {
            return XmlHelper.GetChildNode(layerNode, "common");
        }

        static string GetServerTitle(XmlNode commonNode)
        {
            return XmlHelper.GetNodeAttributeAsString(commonNode, "servertitle");
        }

        static string GetLayerTitle(XmlNode commonNode)
        {
            return XmlHelper.GetNodeAttributeAsString(commonNode, "layertitle");
        }

        static string GetDescription(XmlNode commonNode)
        {
            return XmlHelper.GetNodeAttributeAsString(commonNode, "description");
        }

        static int GetLayerID(XmlNode commonNode)
        {
            // The ID must be at least 0. It is read from "obaselayerid", not from an attribute
            // named after the property.
            return XmlHelper.GetNodeAttributeAsInt(commonNode, "obaselayerid", 0);
        }

        static string GetUrl(XmlNode commonNode)
        {
            return XmlHelper.GetNodeAttributeAsString(commonNode, "url");
        }

        static BoundingBox GetBoundingBox(XmlNode commonNode)
        {
            // The argument order minX, minY, maxX, maxY matches the BoundingBox constructor. A
            // value such as maxy="95" throws from its range check.
            return new BoundingBox(GetMinX(commonNode), GetMinY(commonNode), GetMaxX(commonNode), GetMaxY(commonNode));
        }

        static double GetMinX(XmlNode commonNode)
        {
            return XmlHelper.GetNodeAttributeAsDouble(commonNode, "minx");
        }

        static double GetMinY(XmlNode commonNode)
        {
            return XmlHelper.GetNodeAttributeAsDouble(commonNode, "miny");
        }

        static double GetMaxX(XmlNode commonNode)
        {
            return XmlHelper.GetNodeAttributeAsDouble(commonNode, "maxx");
        }

        static double GetMaxY(XmlNode commonNode)
        {
            return XmlHelper.GetNodeAttributeAsDouble(commonNode, "maxy");
        }
    }
}
