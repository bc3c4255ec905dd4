/*
 * Layer data whose only contents are a bounding box and one title string. The thumbnail it draws
 * does not depend on its arguments. Binary storage writes just the title, and retrieveType
 * rebuilds the object from that string plus bounds the caller supplies.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml;

namespace Ixritra.DappleSearch.DataStore
{
    public class TestLayerData : LayerData
    {
        internal const string DATA_TYPE = "Test";

        private string title;
        public TestLayerData(BoundingBox bounds, string title)
            : base(bounds)
        {
            this.title = title;
        }

        public override String LayerType
        {
            get { return DATA_TYPE; }
        }

        public override String Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// Name and Title read and write the same field, so setting either one changes both.
        /// </summary>
        public override String Name
        {
            get { return title; }
            set { title = value; }
        }

        public override Bitmap getThumbnail(ServerData server, int layerId, int iThumbnailSize, double dScaleFactor)
        {
            // The server, layer id, size and scale arguments are ignored; the result is always a
            // 100 by 100 blue square with a white diagonal, and the Graphics is disposed before
            // the bitmap is returned.
            Bitmap b = new Bitmap(100, 100);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.FillRectangle(Brushes.CornflowerBlue, new Rectangle(0, 0, 100, 100));
                g.DrawLine(Pens.White, 0, 0, 99, 99);
            }
            return b;
        }

        public override System.Drawing.Bitmap GetThumbnailPortion(ServerData server, int iThumbnailSize, double dScaleFactor, BoundingBox portionBox)
        {
            return null;
        }

        public override object Clone()
        {
            return new TestLayerData(m_oBoundingBox, title);
        }

        public override void XMLSerialize(XmlWriter oOutput)
        {
            oOutput.WriteStartElement("TestLayerData");

            // Only the bounds are written inside the element; the title is not part of the XML.
            m_oBoundingBox.XMLSerialize(oOutput);

            oOutput.WriteEndElement();
        }

        protected override string typeSpecificDisplayText()
        {
            return string.Empty;
        }

        protected override void storeType(BinaryWriter output)
        {
            // Exactly one string is written here, so retrieveType must read exactly one string
            // back, in step with this method.
            output.Write(title);
        }

        public static TestLayerData retrieveType(BoundingBox bounds, BinaryReader input)
        {
            // The bounds are not in this type's part of the stream; they arrive already read
            // through the bounds parameter.
            return new TestLayerData(bounds, input.ReadString());
        }
    }
}
