/*
 * Server data built from one comma-separated line: four floats for the bounds, then layer title,
 * layer description, server title, server description, then any number of layer keywords. catalog
 * turns these fields into exactly one TestLayerData and one matching KeywordData. CreateCVSString
 * writes the same fields back in the same comma order, which RipperListEntry and Clone both rely
 * on. storeType and retrieveType carry the fields through a binary stream in a different order of
 * their own, which the two must share.
 */
using System.Collections.Generic;
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace Ixritra.DappleSearch.DataStore
{
    public class TestServerData : ServerData
    {
        internal const string DATA_TYPE = "Test";

        private float minx;
        private float miny;
        private float maxx;
        private float maxy;
        private string layerTitle;
        private string layerDescription;
        private string serverTitle;
        private string serverDescription;
        /// <summary>
        /// Initialized here so the private constructor used by retrieveType also starts with an
        /// empty list to add keywords to.
        /// </summary>
        private List<string> layerKeywords = new List<string>();

        public TestServerData(string csvData)
        {
            // Split has no quoting, so no field may contain a comma: "0,0,1,1,A,B,C,D,k1,k2" gives
            // ten parts, and parts 8 and 9 become the keywords k1 and k2.
            string[] parts = csvData.Split(new char[] { ',' });
            // Fewer than eight parts throws; exactly eight is accepted and leaves the keyword list
            // empty.
            if (parts.Length < 8)
            {
                throw new System.ArgumentException("Too few parts to create a test server");
            }
            // float.Parse uses the invariant culture, so the decimal separator in the text must
            // be a period.
            minx = float.Parse(parts[0], CultureInfo.InvariantCulture);
            miny = float.Parse(parts[1], CultureInfo.InvariantCulture);
            maxx = float.Parse(parts[2], CultureInfo.InvariantCulture);
            maxy = float.Parse(parts[3], CultureInfo.InvariantCulture);
            layerTitle = parts[4];
            layerDescription = parts[5];
            serverTitle = parts[6];
            serverDescription = parts[7];
            for (int i = 8; i < parts.Length; ++i)
            {
                layerKeywords.Add(parts[i]);
            }
        }

        /// <summary>
        /// Leaves the floats at zero and the strings null; retrieveType then assigns every field.
        /// </summary>
        private TestServerData()
        {
        }

        public override string ServerTypeAsString
        {
            get { return TestServerData.DATA_TYPE; }
        }

        public override String Host
        {
            get { return "www.example.com"; }
            // The setter discards its value, so Host always reads back the same fixed host.
            set { }
        }

        public override String Path
        {
            get { return "/"; }
            set { }
        }

        public override string Title
        {
            get { return serverTitle; }
            // Assignments are ignored; the title can only come from the comma text or the binary
            // stream.
            set { }
        }

        public override string Description
        {
            get { return serverDescription; }
        }

        public override ServerData.ServerType Type
        {
            get { return ServerData.ServerType.Test; }
        }

        public override string RipperListEntry
        {
            // The entry is the comma text from CreateCVSString followed by a tab and the word
            // Test.
            get { StringBuilder s = CreateCVSString(); s.Append("\tTest"); return s.ToString(); }
        }

        private StringBuilder CreateCVSString()
        {
            StringBuilder s = new StringBuilder();
            // Invariant formatting writes a period as the decimal separator, matching what the
            // constructor's invariant parsing expects when Clone feeds this text back in.
            s.Append(minx.ToString(CultureInfo.InvariantCulture));
            s.Append(',');
            s.Append(miny.ToString(CultureInfo.InvariantCulture));
            s.Append(',');
            s.Append(maxx.ToString(CultureInfo.InvariantCulture));
            s.Append(',');
            s.Append(maxy.ToString(CultureInfo.InvariantCulture));
            s.Append(',');
            s.Append(layerTitle);
            s.Append(',');
            s.Append(layerDescription);
            s.Append(',');
            s.Append(serverTitle);
            s.Append(',');
            s.Append(serverDescription);
            // Each keyword is preceded by a comma, so there is no trailing comma, and zero
            // keywords yields exactly the eight fields the constructor requires.
            foreach (String k in layerKeywords)
            {
                s.Append(',');
                s.Append(k);
            }
            return s;
        }

        public override string catalog(out List<LayerData> layers, out List<KeywordData> keywords)
        {
            // catalog always yields a single layer and a single keyword entry built from the same
            // titles and descriptions, and returns an empty string.
            LayerData layer = new TestLayerData(new BoundingBox(minx, miny, maxx, maxy), layerTitle);
            KeywordData key = new KeywordData();
            key.setServerTitle(serverTitle);
            key.setServerDescription(serverDescription);
            key.LayerTitle = layerTitle;
            key.setLayerDescription(layerDescription);
            key.addKeywords(layerKeywords);
            layers = new List<LayerData>() { layer };
            keywords = new List<KeywordData>() { key };
            return string.Empty;
        }

        public override object Clone()
        {
            // Cloning goes through the comma text and the public constructor, so the copy gets its
            // own keyword list, but any field holding a comma would be split differently.
            return new TestServerData(CreateCVSString().ToString());
        }

        protected override void storeType(BinaryWriter output)
        {
            // The order is bounds, server title and description, then layer title and description,
            // unlike the comma text; retrieveType must read in exactly this order.
            output.Write(minx);
            output.Write(miny);
            output.Write(maxx);
            output.Write(maxy);
            output.Write(serverTitle);
            output.Write(serverDescription);
            output.Write(layerTitle);
            output.Write(layerDescription);
            // The count comes first so the reader knows how many keyword strings follow.
            output.Write(layerKeywords.Count);
            foreach(String k in layerKeywords)
            {
                output.Write(k);
            }
        }

        public static TestServerData retrieveType(BinaryReader input)
        {
            TestServerData td = new TestServerData();
            // Each read mirrors one write in storeType; reordering either method without the other
            // misassigns every later field.
            td.minx = input.ReadSingle();
            td.miny = input.ReadSingle();
            td.maxx = input.ReadSingle();
            td.maxy = input.ReadSingle();
            td.serverTitle = input.ReadString();
            td.serverDescription = input.ReadString();
            td.layerTitle = input.ReadString();
            td.layerDescription = input.ReadString();
            // A count of zero skips the loop and leaves the keyword list empty.
            int items = input.ReadInt32();
            for (int i = 0; i < items; ++i)
            {
                td.layerKeywords.Add(input.ReadString());
            }
            return td;
        }

        public override void XMLSerialize(XmlWriter oOutput)
        {
            // An empty element is written; none of the bounds, titles or keywords appear in the
            // XML.
            oOutput.WriteStartElement("TestServerData");

            oOutput.WriteEndElement();
        }

        public override String layerDisplayText()
        {
            return string.Empty;
        }
    }
}
