// The base of the servers whose layers the data store catalogs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Ixritra.DappleSearch.DataStore
{
    /// <summary>
    /// A server: where it is, what it is, and the catalog of its layers with their keywords.
    /// </summary>
    public abstract class ServerData : ICloneable
    {
        /// <summary>
        /// The kinds of server. Callers name one kind in several ways: those names are members of
        /// equal value.
        /// </summary>
        public enum ServerType
        {
            WMS,
            ArcIMS,
            Test,
            ArcGISImageServer,
            Bridge,
            WMSServer = WMS,
            ArcIMSServer = ArcIMS,
            ArcIMSImage = ArcIMS,
            ARCIMS = ArcIMS,
        }

        public abstract string ServerTypeAsString { get; }

        public abstract string Host { get; set; }

        public abstract string Path { get; set; }

        public abstract string Title { get; set; }

        public abstract string Description { get; }

        public abstract ServerType Type { get; }

        /// <summary>The line of this server in a server list: its address, a tab and its type.</summary>
        public abstract string RipperListEntry { get; }

        /// <summary>
        /// Reads the layers of the server and their keywords; returns an empty string, or why no
        /// layer could be read.
        /// </summary>
        public abstract string catalog(out List<LayerData> layers, out List<KeywordData> keywords);

        public abstract object Clone();

        protected abstract void storeType(BinaryWriter output);

        public abstract string layerDisplayText();

        public abstract void XMLSerialize(XmlWriter oOutput);
    }
}
