/*
 * Chooses the Layer subclass for a layer node from the "type" attribute of its "common" child, and
 * that subclass's constructor then parses the node. Matching is exact and case-sensitive: "DAP",
 * "WMS" and "ArcIMS" are handled, while anything else, such as "wms", throws ArgumentException.
 */
using System;
using System.Xml;

namespace Ixritra.DappleSearchClient
{
    static class LayerFactory
    {
        public static Layer Parse(XmlNode layerNode)
        {
            XmlNode commonNode = XmlHelper.GetChildNode(layerNode, "common");
            string serverType = XmlHelper.GetNodeAttributeAsString(commonNode, "type");

            switch (serverType)
            {
                case "DAP":
                {
                    return new DAPLayer(layerNode);
                }

                case "WMS":
                {
                    return new WMSLayer(layerNode);
                }

                case "ArcIMS":
                {
                    return new ArcIMSLayer(layerNode);
                }

                default:
                {
                    throw new ArgumentException("Unknown server type");
                }
            }
        }
    }
}
