/*
 * Builds the XML request bodies that the client sends in HTTP headers. These are a search request
 * with paging, a handle and an optional area and keyword filter, and an add-server request. Both
 * share the ixritra_xml root. ConvertToString serializes them without indentation, so the
 * serializer adds no line breaks of its own. Numbers use the invariant culture, so '.' is always
 * the decimal separator.
 */
using System;
using System.IO;
using System.Xml;
using System.Globalization;

namespace Ixritra.DappleSearchClient
{
    static class Encoder
    {
        public static string Search(string keywords, BoundingBox AoI, int maxResults, int resultOffset, string handle)
        {
            XmlDocument requestDocument = new XmlDocument();
            requestDocument.AppendChild(requestDocument.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement ixritraNode = requestDocument.CreateElement("ixritra_xml");
            requestDocument.AppendChild(ixritraNode);

            XmlElement requestNode = requestDocument.CreateElement("search_request");
            requestNode.SetAttribute("version", "1.0");
            // The handle goes out unchanged. The interface passes "[unset]" to start a new search.
            requestNode.SetAttribute("handle", handle);
            requestNode.SetAttribute("maxcount", maxResults.ToString(CultureInfo.InvariantCulture));
            requestNode.SetAttribute("offset", resultOffset.ToString(CultureInfo.InvariantCulture));
            ixritraNode.AppendChild(requestNode);

            // A null area leaves out bounding_box entirely. The values were already range-checked
            // when the box was built, so -75.5 is written as minx="-75.5".
            if (AoI != null)
            {
                XmlElement boundingBoxNode = requestDocument.CreateElement("bounding_box");
                boundingBoxNode.SetAttribute("minx", AoI.MinX.ToString(CultureInfo.InvariantCulture));
                boundingBoxNode.SetAttribute("miny", AoI.MinY.ToString(CultureInfo.InvariantCulture));
                boundingBoxNode.SetAttribute("maxx", AoI.MaxX.ToString(CultureInfo.InvariantCulture));
                boundingBoxNode.SetAttribute("maxy", AoI.MaxY.ToString(CultureInfo.InvariantCulture));

                requestNode.AppendChild(boundingBoxNode);
            }

            // Null or empty keywords leave out text_filter. Text such as "a & b" is escaped when
            // it is saved.
            if (!String.IsNullOrEmpty(keywords))
            {
                XmlElement filterNode = requestDocument.CreateElement("text_filter");
                filterNode.AppendChild(requestDocument.CreateTextNode(keywords));

                requestNode.AppendChild(filterNode);
            }

            return ConvertToString(requestDocument);
        }

        public static string AddServer(Uri server, ServerType type)
        {
            XmlDocument requestDocument = new XmlDocument();
            requestDocument.AppendChild(requestDocument.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement ixritraNode = requestDocument.CreateElement("ixritra_xml");
            requestDocument.AppendChild(ixritraNode);

            XmlElement requestNode = requestDocument.CreateElement("add_server");
            requestNode.SetAttribute("url", server.ToString());
            // The enum name ("DAP", "WMS" or "ArcIMS") is sent as is. These are the same strings
            // LayerFactory matches on responses.
            requestNode.SetAttribute("type", type.ToString());

            ixritraNode.AppendChild(requestNode);

            return ConvertToString(requestDocument);
        }

        /// <summary>
        /// Writes the document into memory and reads it back as a single string.
        /// </summary>
        static string ConvertToString(XmlDocument document)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // The writer must be disposed before the seek so that its buffered output is
                // flushed into the stream.
                using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings() { Indent = false }))
                {
                    document.Save(writer);
                }

                // Rewinds to the start so that the reader sees everything the writer produced. The
                // reader decodes the bytes and detects the encoding from any byte-order mark.
                stream.Seek(0, SeekOrigin.Begin);

                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
