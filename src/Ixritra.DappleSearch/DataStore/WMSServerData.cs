// A WMS server, its capabilities and the catalog of its layers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.XPath;

namespace Ixritra.DappleSearch.DataStore
{
    /// <summary>
    /// A WMS server at http://Host + Path, with the server's own query parameters (Tokens). Its
    /// capabilities are read with GetCapabilities (VERSION asked for: Version); the catalog holds
    /// each named layer with its latitude/longitude box and reference system.
    /// </summary>
    public class WMSServerData : ServerData
    {
        /// <summary>
        /// Returned as ServerTypeAsString, and catalog adds it as a keyword to every layer it
        /// lists.
        /// </summary>
        internal const string DATA_TYPE = "WMS";

        private string m_strHost;
        private string m_strPath;
        private string m_strTokens;
        /// <summary>
        /// Sent as VERSION in CapabilitiesUrl; GetCapabilities replaces it with the root element's
        /// version attribute, so later requests ask for the version the server answered with.
        /// </summary>
        private string m_strVersion = "1.1.1";
        /// <summary>
        /// Kept only while the server's GetMap formats include it; otherwise GetCapabilities picks
        /// another.
        /// </summary>
        private string m_strMapFormat = "image/png";
        /// <summary>
        /// Null until set or read from the capabilities; Title falls back to host plus path while
        /// it is null or empty.
        /// </summary>
        private string m_strTitle;
        private string m_strDescription = string.Empty;
        /// <summary>
        /// Null until GetCapabilities gets past its root-element check; getCapabilitiesXML and
        /// catalog read from it.
        /// </summary>
        private XmlDocument m_oCapabilities;

        public WMSServerData(string host, string path, string tokens)
        {
            m_strHost = host;
            m_strPath = path;
            // Tokens is never null, here or through its setter, so CapabilitiesUrl can test it
            // with IsNullOrEmpty and Equals compares two strings.
            m_strTokens = tokens ?? string.Empty;
        }

        public override string ServerTypeAsString
        {
            get { return DATA_TYPE; }
        }

        public override string Host
        {
            get { return m_strHost; }
            set { m_strHost = value; }
        }

        public override string Path
        {
            get { return m_strPath; }
            set { m_strPath = value; }
        }

        /// <summary>The server's own query parameters, e.g. "map=world.map".</summary>
        public string Tokens
        {
            get { return m_strTokens; }
            set { m_strTokens = value ?? string.Empty; }
        }

        /// <summary>The WMS version: asked for, then the one the server answered with.</summary>
        public string Version
        {
            get { return m_strVersion; }
            set { m_strVersion = value; }
        }

        /// <summary>The image format of GetMap requests: PNG when the server offers it.</summary>
        public string MapFormat
        {
            get { return m_strMapFormat; }
            set { m_strMapFormat = value; }
        }

        public override string Title
        {
            // With no title, Host "srv" and Path "/wms" give "srv/wms".
            get { return string.IsNullOrEmpty(m_strTitle) ? m_strHost + m_strPath : m_strTitle; }
            set { m_strTitle = value; }
        }

        public override string Description
        {
            get { return m_strDescription; }
        }

        public override ServerType Type
        {
            get { return ServerType.WMS; }
        }

        public override string RipperListEntry
        {
            // The capabilities URL and the type name, separated by a tab, e.g.
            // "...VERSION=1.1.1\tWMS".
            get { return CapabilitiesUrl + '\t' + Type.ToString(); }
        }

        private string CapabilitiesUrl
        {
            get
            {
                return "http://" + m_strHost + m_strPath + "?" + (string.IsNullOrEmpty(m_strTokens) ? "" : m_strTokens + "&") +
                    "SERVICE=WMS&REQUEST=GetCapabilities&VERSION=" + m_strVersion;
            }
        }

        /// <summary>
        /// Reads the capabilities of the server: its version, title, abstract and the GetMap
        /// format to ask for.
        /// </summary>
        public void GetCapabilities()
        {
            // Network and parse errors from the download propagate to the caller unchanged.
            XmlDocument doc = Utility.downloadXmlDocument(CapabilitiesUrl, CapabilitiesUrl.GetHashCode());
            XmlElement root = doc.DocumentElement;
            // Accepts both root element names WMS capabilities use across versions; LocalName
            // ignores any namespace prefix.
            if (root == null || (root.LocalName != "WMT_MS_Capabilities" && root.LocalName != "WMS_Capabilities"))
                throw new XmlException("The server sent no WMS capabilities: " + (root == null ? "nothing" : root.LocalName));
            // Stored only after the check, so a rejected answer leaves any earlier capabilities in
            // place.
            m_oCapabilities = doc;
            if (root.HasAttribute("version"))
                m_strVersion = root.GetAttribute("version");
            XmlNode service = Child(root, "Service");
            if (service != null)
            {
                // Text gives an empty string for a missing Title, which makes Title fall back to
                // host plus path.
                m_strTitle = Text(service, "Title");
                m_strDescription = Text(service, "Abstract");
            }
            // Child passes null through, so a missing Capability or Request element gives null
            // here instead of an exception; the older request name "Map" is tried when GetMap is
            // absent.
            XmlNode getMap = Child(Child(Child(root, "Capability"), "Request"), "GetMap") ?? Child(Child(Child(root, "Capability"), "Request"), "Map");
            if (getMap != null)
            {
                List<string> formats = Children(getMap, "Format").Select(f => f.InnerText.Trim()).ToList();
                // The current format stays if it is listed; otherwise image/png is used if listed,
                // else the first format. Example: formats [image/jpeg, image/gif] with image/png
                // current gives image/jpeg. An empty list leaves the format unchanged.
                if (formats.Count > 0 && !formats.Contains(m_strMapFormat))
                    m_strMapFormat = formats.Contains("image/png") ? "image/png" : formats[0];
            }
        }

        /// <summary>
        /// A navigator on the root element of a copy of the capabilities, which the caller may
        /// edit (WMSLayerData.getMetadata appends the layer's node to it).
        /// </summary>
        public XPathNavigator getCapabilitiesXML()
        {
            // Downloads the capabilities on first use only; the clone keeps caller edits out of
            // the stored document.
            if (m_oCapabilities == null)
                GetCapabilities();
            return ((XmlDocument)m_oCapabilities.Clone()).DocumentElement.CreateNavigator();
        }

        public override string catalog(out List<LayerData> layers, out List<KeywordData> keywords)
        {
            layers = new List<LayerData>();
            keywords = new List<KeywordData>();
            // Downloads the capabilities again on each call, so the catalog reflects the server as
            // it is now.
            GetCapabilities();
            XmlNode capability = Child(m_oCapabilities.DocumentElement, "Capability");
            // Descendants finds nested layers at any depth; a layer without a Name, such as a
            // grouping layer, is skipped below, but its children are still visited.
            foreach (XmlNode layer in Descendants(capability, "Layer"))
            {
                string name = Text(layer, "Name");
                if (string.IsNullOrEmpty(name)) continue;
                BoundingBox box = LatLonBox(layer);
                // A layer with no box of its own or on any ancestor layer is left out of the
                // catalog.
                if (box == null) continue;
                string title = Text(layer, "Title");
                layers.Add(new WMSLayerData(name, string.IsNullOrEmpty(title) ? name : title, box, ReferenceSystem(layer)));

                // One KeywordData is added for each layer added, so keywords[i] describes
                // layers[i].
                var words = new KeywordData();
                words.setServerTitle(Title);
                words.setServerDescription(m_strDescription);
                words.LayerTitle = string.IsNullOrEmpty(title) ? name : title;
                words.setLayerDescription(Text(layer, "Abstract"));
                words.addKeyword(DATA_TYPE);
                // Children of a null KeywordList is empty, so a layer without keywords gets only
                // DATA_TYPE.
                words.addKeywords(Children(Child(layer, "KeywordList"), "Keyword").Select(k => k.InnerText));
                keywords.Add(words);
            }
            // An empty string means at least one layer was catalogued; otherwise the message is
            // returned along with empty lists.
            return layers.Count == 0 ? "The server lists no named layer with a bounding box." : string.Empty;
        }

        /// <summary>The layer's box, or its nearest ancestor's (WMS layers inherit it).</summary>
        private static BoundingBox LatLonBox(XmlNode layer)
        {
            // Climbs from the layer through its parent Layer elements and stops at the first
            // non-Layer ancestor. At each level LatLonBoundingBox is checked before
            // EX_GeographicBoundingBox, and the nearest box found wins. A missing attribute or
            // child yields an empty string, which Number rejects with a FormatException.
            for (XmlNode node = layer; node != null && node.LocalName == "Layer"; node = node.ParentNode)
            {
                XmlElement ll = Child(node, "LatLonBoundingBox") as XmlElement;
                if (ll != null)
                    return new BoundingBox(Number(ll.GetAttribute("minx")), Number(ll.GetAttribute("miny")), Number(ll.GetAttribute("maxx")), Number(ll.GetAttribute("maxy")));
                XmlNode geo = Child(node, "EX_GeographicBoundingBox");
                if (geo != null)
                    return new BoundingBox(Number(Text(geo, "westBoundLongitude")), Number(Text(geo, "southBoundLatitude")), Number(Text(geo, "eastBoundLongitude")), Number(Text(geo, "northBoundLatitude")));
            }
            return null;
        }

        /// <summary>EPSG:4326 or CRS:84 when the layer (or an ancestor) offers it, else its first system.</summary>
        private static string ReferenceSystem(XmlNode layer)
        {
            var systems = new List<string>();
            // Collects the layer's own systems first, then its ancestors'. Each SRS or CRS element
            // may hold several codes separated by spaces.
            for (XmlNode node = layer; node != null && node.LocalName == "Layer"; node = node.ParentNode)
                foreach (XmlNode s in Children(node, "SRS").Concat(Children(node, "CRS")))
                    systems.AddRange(s.InnerText.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            // EPSG:4326 wins over CRS:84, matched without regard to case but returned in this
            // spelling. Example: ["EPSG:32615", "crs:84"] gives "CRS:84". With no systems at all,
            // "EPSG:4326" is returned.
            foreach (string preferred in new[] { "EPSG:4326", "CRS:84" })
                if (systems.Any(s => s.Equals(preferred, StringComparison.OrdinalIgnoreCase)))
                    return preferred;
            return systems.Count > 0 ? systems[0] : "EPSG:4326";
        }

        private static float Number(string s)
        {
            // The invariant culture reads "45.5" the same under any locale; empty or malformed
            // text throws.
            return float.Parse(s, CultureInfo.InvariantCulture);
        }

        private static XmlNode Child(XmlNode node, string name)
        {
            // Looks at direct children only and returns the first whose local name matches, so
            // namespace prefixes don't matter; a null node gives null, which lets calls be
            // chained.
            return node == null ? null : node.ChildNodes.Cast<XmlNode>().FirstOrDefault(c => c.LocalName == name);
        }

        private static IEnumerable<XmlNode> Children(XmlNode node, string name)
        {
            return node == null ? Enumerable.Empty<XmlNode>() : node.ChildNodes.Cast<XmlNode>().Where(c => c.LocalName == name).ToList();
        }

        private static IEnumerable<XmlNode> Descendants(XmlNode node, string name)
        {
            // Yields matches in document order and also searches inside each match, so nested
            // Layer elements come after their parent.
            if (node == null) yield break;
            foreach (XmlNode c in node.ChildNodes)
            {
                if (c.LocalName == name) yield return c;
                foreach (XmlNode d in Descendants(c, name)) yield return d;
            }
        }

        private static string Text(XmlNode node, string name)
        {
            XmlNode c = Child(node, name);
            return c == null ? string.Empty : c.InnerText.Trim();
        }

        public override object Clone()
        {
            // The clone carries host, path, tokens, version, map format and title; its description
            // stays empty and its capabilities unread until it reads them itself.
            return new WMSServerData(m_strHost, m_strPath, m_strTokens) { m_strVersion = m_strVersion, m_strMapFormat = m_strMapFormat, m_strTitle = m_strTitle };
        }

        public override bool Equals(object other)
        {
            var wms = other as WMSServerData;
            // The host is compared without regard to case, path and tokens exactly; version,
            // format and title play no part.
            return wms != null && string.Equals(wms.m_strHost, m_strHost, StringComparison.OrdinalIgnoreCase) && wms.m_strPath == m_strPath && wms.m_strTokens == m_strTokens;
        }

        public override int GetHashCode()
        {
            // Lower-casing the host keeps hosts that Equals treats as equal from hashing
            // differently; leaving tokens out still gives equal objects equal hashes.
            return m_strHost.ToLowerInvariant().GetHashCode() ^ m_strPath.GetHashCode();
        }

        public override string ToString()
        {
            return m_strHost + m_strPath;
        }

        protected override void storeType(BinaryWriter output)
        {
            // Writes four strings in this order: host, path, tokens, version. Map format and title
            // are not stored.
            output.Write(m_strHost);
            output.Write(m_strPath);
            output.Write(m_strTokens);
            output.Write(m_strVersion);
        }

        public override string layerDisplayText()
        {
            return "Server: " + m_strHost + m_strPath + Environment.NewLine +
                "Version: " + m_strVersion + Environment.NewLine;
        }

        public override void XMLSerialize(XmlWriter oOutput)
        {
            // Writes the same four values as storeType, as attributes of one empty element.
            oOutput.WriteStartElement("WMSServerData");
            oOutput.WriteAttributeString("host", m_strHost);
            oOutput.WriteAttributeString("path", m_strPath);
            oOutput.WriteAttributeString("tokens", m_strTokens);
            oOutput.WriteAttributeString("version", m_strVersion);
            oOutput.WriteEndElement();
        }
    }
}
