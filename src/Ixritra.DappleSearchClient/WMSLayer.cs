/*
 * Builds a WMS layer. After the base constructor parses the common data, this constructor reads
 * CGI tokens, layer name and server version from the "wms" child as plain strings. All three
 * attributes are required and a missing one throws ArgumentException, but empty values are
 * accepted as they are.
 */
using System.Xml;
using System.ComponentModel;

namespace Ixritra.DappleSearchClient
{
    public class WMSLayer : Layer
    {
        [Category("WMS Layer Properties")]
        [Description("Any implementation-specific CGI parameters that the server serving this layer uses.")]
        public string WMSCGITokens { get; set; }

        [Category("WMS Layer Properties")]
        [Description("The WMS layer name for this layer.")]
        public string WMSLayerName { get; set; }

        [Category("WMS Layer Properties")]
        [Description("The version of the WMS server serving this layer.")]      
        public string WMSServerVersion { get; set; }
        
        internal WMSLayer(XmlNode layerNode)
            : base(layerNode)
        {
            XmlNode wmsNode = GetWMSNode(layerNode);

            this.WMSCGITokens = GetCGITokens(wmsNode);
            this.WMSLayerName = GetLayerName(wmsNode);
            this.WMSServerVersion = GetServerVersion(wmsNode);
        }

        /// <summary>
        /// Skips XML parsing and leaves every property at its default value.
        /// </summary>
        WMSLayer()
        {
        }

        private static XmlNode GetWMSNode(XmlNode layerNode)
        {
            return XmlHelper.GetChildNode(layerNode, "wms");
        }

        private static string GetCGITokens(XmlNode wmsNode)
        {
            return XmlHelper.GetNodeAttributeAsString(wmsNode, "cgitokens");
        }

        private static string GetLayerName(XmlNode wmsNode)
        {
            return XmlHelper.GetNodeAttributeAsString(wmsNode, "layername");
        }

        private static string GetServerVersion(XmlNode wmsNode)
        {
            return XmlHelper.GetNodeAttributeAsString(wmsNode, "serverversion");
        }
    }
}
