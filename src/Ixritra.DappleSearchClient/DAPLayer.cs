/*
 * Builds a DAP layer from a search-result "layer" node. After the base Layer constructor reads the
 * "common" child, this constructor reads nine attributes from the "dap" child, one after another.
 * Each value goes through XmlHelper, so a missing attribute or a number that will not parse throws
 * ArgumentException and no layer is produced. Size and levels must be at least 1, and the
 * level-zero tile size must be positive.
 */
using System;
using System.Xml;
using System.ComponentModel;

namespace Ixritra.DappleSearchClient
{
    public class DAPLayer : Layer
    {
        [Category("DAP Layer Properties")]
        [Description("The DAP dataset name of this layer.")]
        public string DAPDatasetName { get; set; }

        /// <summary>
        /// Obsolete is applied without its error flag, so code that uses this property still builds
        /// and is only warned.
        /// </summary>
        [Obsolete("This value was for a feature of Dapple that was never released.")]
        [Category("DAP Layer Properties")]
        [Description("Unused.")]
        public double DAPHeight { get; set; }

        [Category("DAP Layer Properties")]
        [Description("In Dapple, the image width/height to render this layer's tiles at.")]
        public int DAPSize { get; set; }

        [Category("DAP Layer Properties")]
        [Description("The DAP dataset type of this layer.")]
        public string DAPType { get; set; }

        [Category("DAP Layer Properties")]
        [Description("The DAP edition of this layer.")]
        public string DAPEdition { get; set; }

        [Category("DAP Layer Properties")]
        [Description("The DAP hierarchy of this layer.")]
        public string DAPHierarchy { get; set; }

        [Category("DAP Layer Properties")]
        [Description("In Dapple, the number of tile levels to render this layer down to.")]
        public int DAPLevels { get; set; }

        [Category("DAP Layer Properties")]
        [Description("In Dapple, the number of degrees tiles of this layer should cover at the topmost level.")]
        public double DAPLevelZeroTilesize { get; set; }

        [Category("DAP Layer Properties")]
        [Description("The description of this layer.")]
        public string DAPLayerDescription { get; set; }

        internal DAPLayer(XmlNode layerNode)
            : base(layerNode)
        {
            XmlNode dapNode = GetDapNode(layerNode);

            this.DAPDatasetName = GetDatasetName(dapNode);
            // The "height" attribute is still required even though the property is obsolete. A
            // missing or non-numeric value aborts the whole layer.
            this.DAPHeight = GetHeight(dapNode);
            this.DAPSize = GetSize(dapNode);
            // Calls the private overload that takes an XmlNode, not the parameterless
            // object.GetType().
            this.DAPType = GetType(dapNode);
            this.DAPEdition = GetEdition(dapNode);
            this.DAPHierarchy = GetHierarchy(dapNode);
            this.DAPLevels = GetLevels(dapNode);
            this.DAPLevelZeroTilesize = GetLevelZeroTileSize(dapNode);
            this.DAPLayerDescription = GetLayerDescription(dapNode);
        }

        /// <summary>
        /// Skips XML parsing and leaves every property at its default value.
        /// </summary>
        DAPLayer()
        {
        }

        private static XmlNode GetDapNode(XmlNode layerNode)
        {
            return XmlHelper.GetChildNode(layerNode, "dap");
        }

        private static string GetDatasetName(XmlNode dapNode)
        {
            return XmlHelper.GetNodeAttributeAsString(dapNode, "datasetname");
        }

        private static double GetHeight(XmlNode dapNode)
        {
            // Has no minimum, so negative heights are accepted.
            return XmlHelper.GetNodeAttributeAsDouble(dapNode, "height");
        }

        private static int GetSize(XmlNode dapNode)
        {
            // A minimum of 1 rejects "0" and negative sizes, while "256" passes.
            return XmlHelper.GetNodeAttributeAsInt(dapNode, "size", 1);
        }

        private static string GetType(XmlNode dapNode)
        {
            return XmlHelper.GetNodeAttributeAsString(dapNode, "type");
        }

        private static string GetEdition(XmlNode dapNode)
        {
            return XmlHelper.GetNodeAttributeAsString(dapNode, "edition");
        }

        private static string GetHierarchy(XmlNode dapNode)
        {
            return XmlHelper.GetNodeAttributeAsString(dapNode, "hierarchy");
        }

        private static int GetLevels(XmlNode dapNode)
        {
            // At least one level is required, so "0" throws.
            return XmlHelper.GetNodeAttributeAsInt(dapNode, "levels", 1);
        }

        private static double GetLevelZeroTileSize(XmlNode dapNode)
        {
            // Using double.Epsilon as the minimum makes the check mean strictly positive. "0" and
            // "-1" throw, while "22.5" passes.
            return XmlHelper.GetNodeAttributeAsDouble(dapNode, "lvlzerotilesize", double.Epsilon);
        }

        private static string GetLayerDescription(XmlNode dapNode)
        {
            return XmlHelper.GetNodeAttributeAsString(dapNode, "layerdescription");
        }
    }
}
