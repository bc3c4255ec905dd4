using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;

namespace Ixritra.DappleSearch.API.DataContracts
{
    /// <summary>
    /// The layers found by a search
    /// </summary>
    [CollectionDataContract]
    public class SearchResults : List<Layer>
    {
        /// <summary>
        /// Total results
        /// </summary>
        [DataMember]
        public int TotalCount { get; set; }

        /// <summary>
        /// The offset 
        /// </summary>
        [DataMember]
        public int Offset { get; set; }
        
        /// <summary>
        /// Builds ixritra_xml/search_result/layers with one layer element per entry, in list order;
        /// with an empty list the layers element is written empty and count is 0.
        /// </summary>
        public string ToXml()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement ixritraXmlEl = doc.CreateElement("ixritra_xml");
            doc.AppendChild(ixritraXmlEl);
            XmlElement ixritraSearchEl = doc.CreateElement("search_result");
            ixritraSearchEl.SetAttribute("version", "1.0");
            // The handle attribute is always written, always with an empty value.
            ixritraSearchEl.SetAttribute("handle", String.Empty);
            ixritraSearchEl.SetAttribute("totalcount", TotalCount.ToString());
            // count is the number of layers in this page, while totalcount is the full match
            // count, so offset 20 with 10 layers of 57 gives count 10, totalcount 57.
            ixritraSearchEl.SetAttribute("count", Count.ToString());
            ixritraSearchEl.SetAttribute("offset", Offset.ToString());

            ixritraXmlEl.AppendChild(ixritraSearchEl);

            // Append all layers to the document
            XmlElement layersEl = doc.CreateElement("layers");
            ixritraSearchEl.AppendChild(layersEl);

            foreach (Layer layer in this)
            {
                var layerEl = doc.CreateElement("layer");
                // Uses the current culture, so the decimal separator in rankingscore follows the
                // server's locale.
                layerEl.SetAttribute("rankingscore", layer.Rank.ToString());

                // XmlInfo must be a well-formed XML fragment; malformed text makes this setter
                // throw and aborts the whole result.
                layerEl.InnerXml = layer.XmlInfo;
                layersEl.AppendChild(layerEl);
            }

            return doc.OuterXml;
        }
    }
}
