// The base of the layers a server holds, with their latitude/longitude box.
using System;
using System.Drawing;
using System.IO;
using System.Xml;

namespace Ixritra.DappleSearch.DataStore
{
    /// <summary>
    /// A layer of a server: its type, title, name and box, and a thumbnail drawn by its server.
    /// </summary>
    public abstract class LayerData : ICloneable
    {
        protected BoundingBox m_oBoundingBox;

        protected LayerData(BoundingBox bounds)
        {
            m_oBoundingBox = bounds;
        }

        protected LayerData()
        {
        }

        public BoundingBox BBox
        {
            get { return m_oBoundingBox; }
        }

        public abstract string LayerType { get; }

        public abstract string Title { get; set; }

        public abstract string Name { get; set; }

        public abstract Bitmap getThumbnail(ServerData server, int layerId, int iThumbnailSize, double dScaleFactor);

        public abstract Bitmap GetThumbnailPortion(ServerData server, int iThumbnailSize, double dScaleFactor, BoundingBox portionBox);

        public abstract object Clone();

        public abstract void XMLSerialize(XmlWriter oOutput);

        protected abstract string typeSpecificDisplayText();

        protected abstract void storeType(BinaryWriter output);

        public override string ToString()
        {
            return "Layer type: " + LayerType + Environment.NewLine +
                "Title: " + Title + Environment.NewLine +
                "Bounding box: " + m_oBoundingBox + Environment.NewLine;
        }
    }
}
