using System.Runtime.Serialization;

namespace Ixritra.DappleSearch.API.DataContracts
{
    /// <summary>
    /// a dataLayer response.
    /// </summary>
    [DataContract]
    public class Layer
    {
        /// <summary>
        /// The ranking score of this layer in the search
        /// </summary>
        [DataMember]
        public double Rank { get; set; }
        /// <summary>
        /// The database id for this layer in the search
        /// </summary>
        [DataMember]
        public int DappleSearchLayerID { get; set; }
        /// <summary>
        /// Extent of the layer; the constructor stores whatever it is given, including null.
        /// </summary>
        [DataMember]
        public BoundingBox BoundingBox { get; set; }
        /// <summary>
        /// Identifier of the layer on its own server, distinct from DappleSearchLayerID, which is
        /// the catalogue's database id.
        /// </summary>
        [DataMember]
        public string LayerID { get; set; }
        /// <summary>
        /// The title of the layer
        /// </summary>
        [DataMember]
        public string LayerTitle { get; set; }
        /// <summary>
        /// The type of this layer
        /// </summary>
        [DataMember]
        public string LayerType { get; set; }
        /// <summary>
        /// The server url - example: http://lib.stat.cmu.edu/S/service/wfs?
        /// </summary>
        [DataMember]
        public string LayerURL { get; set; }
        /// <summary>
        /// The type of the server - example: wfs
        /// </summary>
        [DataMember]
        public string LayerServerType { get; set; }
        /// <summary>
        /// The version of the server
        /// </summary>
        [DataMember]
        public string ServerVersion { get; set; }
        /// <summary>
        /// The xml description of this layer
        /// </summary>
        public string XmlInfo { get; set; }

        /// <summary>
        /// The constructor
        /// </summary>
        public Layer(int id, string layerid, string type, string title, string url, string serverType, string serverVersion, BoundingBox bbox, double rank, string info)
        {
            this.DappleSearchLayerID = id;
            this.LayerID = layerid;
            this.LayerType = type;
            this.LayerServerType = serverType;
            this.LayerTitle = title;
            this.LayerURL = url;
            this.ServerVersion = serverVersion;
            this.BoundingBox = bbox;
            this.Rank = rank;
            // XmlInfo has no DataMember attribute, so it is never sent over the service; it only
            // feeds SearchResults.ToXml, which inserts it as raw inner XML.
            this.XmlInfo = info;
        }
    }
}
