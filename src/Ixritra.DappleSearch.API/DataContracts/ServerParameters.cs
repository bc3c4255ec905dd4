using System.Runtime.Serialization;

namespace Ixritra.DappleSearch.API.DataContracts
{
    /// <summary>
    /// Parameters for the addServer query
    /// </summary>
    [DataContract]
    public class ServerParameters
    {
        /// <summary>
        /// The url of the server
        /// </summary>
        [DataMember]
        public string URL{get; set;}
        /// <summary>
        /// The service type, example: wms, wfs, swim, csw
        /// </summary>
        [DataMember]
        public string ServerType { get; set; }

        /// <summary>
        /// A constructor for the ServerParameters
        /// </summary>
        /// <param name="url">the server url</param>
        /// <param name="type">the server type</param>
        public ServerParameters(string url, string type)
        {
            // Both values are stored unchecked; null or empty URL and type are accepted here.
            this.URL = url;
            this.ServerType = type;
        }
    }
}
