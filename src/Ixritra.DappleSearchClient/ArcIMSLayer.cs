/*
 * Builds an ArcIMS layer from a search-result "layer" XML node. The base Layer constructor first
 * reads the shared "common" data, and then this constructor reads the service name, layer ID and
 * scale range from the "arcims" child. Every value is read through XmlHelper, so a missing child
 * or attribute, a number that will not parse or a negative scale throws ArgumentException. The
 * constructor then rejects a scale range whose minimum exceeds its maximum.
 */
using System;
using System.Xml;
using System.ComponentModel;

namespace Ixritra.DappleSearchClient
{
    public class ArcIMSLayer : Layer
    {
        [Category("ArcIMS Layer Properties")]
        [Description("The name of the service on the server which serves this layer.")]
        public string ArcIMSServiceName { get; set; }

        [Category("ArcIMS Layer Properties")]
        [Description("The ArcIMS service layer ID of this layer.")]
        public string ArcIMSLayerID { get; set; }

        [Category("ArcIMS Layer Properties")]
        [Description("The minimum scale that this layer will render at.")]
        public double ArcIMSMinScale { get; set; }

        [Category("ArcIMS Layer Properties")]
        [Description("The maximum scale that this layer will render at.")]
        public double ArcIMSMaxScale { get; set; }

        internal ArcIMSLayer(XmlNode layerNode)
            : base(layerNode)
        {
            XmlNode arcimsNode = GetArcIMSNode(layerNode);

            this.ArcIMSServiceName = GetServiceName(arcimsNode);
            this.ArcIMSLayerID = GetArcIMSLayerID(arcimsNode);
            
            this.ArcIMSMinScale = GetMinScale(arcimsNode);
            this.ArcIMSMaxScale = GetMaxScale(arcimsNode);

            // Equal scales pass this check. For example, minscale 5000 with maxscale 1000 throws,
            // while 1000 with 1000 is accepted.
            if (ArcIMSMinScale > ArcIMSMaxScale)
            {
                throw new ArgumentException("'minscale' attribute value is greater than 'maxscale' attribute value");
            }
        }

        /// <summary>
        /// Skips all XML parsing and leaves every property at its default value.
        /// </summary>
        ArcIMSLayer()
        {
        }

        private static XmlNode GetArcIMSNode(XmlNode layerNode)
        {
            return XmlHelper.GetChildNode(layerNode, "arcims");
        }

        private static string GetServiceName(XmlNode arcimsNode)
        {
            return XmlHelper.GetNodeAttributeAsString(arcimsNode, "servicename");
        }

        private static string GetArcIMSLayerID(XmlNode arcimsNode)
        {
            return XmlHelper.GetNodeAttributeAsString(arcimsNode, "layerid");
        }

        private static double GetMinScale(XmlNode arcimsNode)
        {
            // The minimum of 0 rejects negative scales. The attribute is still required: when it
            // is absent, XmlHelper throws instead of falling back to 0.
            return XmlHelper.GetNodeAttributeAsDouble(arcimsNode, "minscale", 0);
        }

        private static double GetMaxScale(XmlNode arcimsNode)
        {
            return XmlHelper.GetNodeAttributeAsDouble(arcimsNode, "maxscale", 0);
        }
    }
}
