/*
 * Turns a search response document into SearchResults. It walks ixritra_xml/search_result,
 * dispatches on the version attribute and reads the handle and total count. It then hands each
 * layer node to LayerFactory. Malformed structure throws ArgumentException at the first problem,
 * so the caller gets either a complete result set or an exception. DappleSearchInterface.Search
 * calls it only after checking the response for an error node.
 */
using System;
using System.Xml;

namespace Ixritra.DappleSearchClient
{
    static class Decoder
    {
        public static SearchResults Search(System.Xml.XmlDocument resultDocument)
        {
            XmlNode ixritraNode = XmlHelper.GetChildNode(resultDocument, "ixritra_xml");
            XmlNode searchResultNode = XmlHelper.GetChildNode(ixritraNode, "search_result");
            string version = XmlHelper.GetNodeAttributeAsString(searchResultNode, "version");

            // The version attribute is required, so a missing one throws before the switch. Only
            // the exact string "1.0" is handled.
            switch (version)
            {
                case "1.0":
                {
                    return ParseVersion1SearchResult(searchResultNode);
                }

                default:
                {
                    throw new ArgumentException("Search result version unrecognized");
                }
            }
        }

        static int GetTotalCount(XmlNode searchResultNode)
        {
            return XmlHelper.GetNodeAttributeAsInt(searchResultNode, "totalcount");
        }

        static string GetHandle(XmlNode searchResultNode)
        {
            return XmlHelper.GetNodeAttributeAsString(searchResultNode, "handle");
        }

        /// <summary>
        /// The results object is created before any layer is parsed, so the handle and total count
        /// are still validated for responses that carry no layers.
        /// </summary>
        static SearchResults ParseVersion1SearchResult(XmlNode searchResultNode)
        {
            string handle = GetHandle(searchResultNode);
            int totalCount = GetTotalCount(searchResultNode);

            SearchResults searchResults = new SearchResults("1.0", handle, totalCount);

            // Count and offset come as a pair. When both are absent, the result keeps its handle
            // and total but holds no layers.
            if (HasLayers(searchResultNode))
            {
                int count = GetCount(searchResultNode);
                int offset = GetOffset(searchResultNode);

                XmlNode layersNode = searchResultNode.SelectSingleNode("layers");

                if (layersNode == null)
                {
                    throw new ArgumentException("'search_result' node missing 'layers' node");
                }

                // Selects only the direct "layer" children, in document order. A single layer that
                // fails to parse aborts the whole result.
                foreach (XmlNode layerNode in layersNode.SelectNodes("layer"))
                {
                    searchResults.AddResult(LayerFactory.Parse(layerNode));
                }

                // Compared only after every layer has been added. For example, count="3" with two
                // layer nodes throws.
                if (searchResults.Count != count)
                {
                    throw new ArgumentException("'search_result' node's 'count' attribute value does not match the number of 'layer' nodes");
                }
            }

            return searchResults;
        }

        /// <summary>
        /// Returns true when both attributes are present and false when neither is. Exactly one of
        /// them throws, naming the one that is missing.
        /// </summary>
        static bool HasLayers(XmlNode searchResultNode)
        {
            bool hasCount = searchResultNode.Attributes["count"] != null;
            bool hasOffset = searchResultNode.Attributes["offset"] != null;

            if (hasCount && hasOffset)
            {
                return true;
            }
            else if (!(hasCount || hasOffset))
            {
                return false;
            }
            else if (hasCount)
            {
                throw new ArgumentException("'search_result' node has 'count' attribute but not 'offset' attribute");
            }
            else // hasOffset == true
            {
                throw new ArgumentException("'search_result' node has 'offset' attribute but not 'count' attribute");
            }
        }

        static int GetCount(XmlNode searchResultNode)
        {
            return XmlHelper.GetNodeAttributeAsInt(searchResultNode, "count");
        }

        static int GetOffset(XmlNode searchResultNode)
        {
            return XmlHelper.GetNodeAttributeAsInt(searchResultNode, "offset");
        }
    }
}
