using System;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.ServiceModel.Web;
using Ixritra.DappleSearch.API.DataContracts;

namespace Ixritra.DappleSearch.API
{
    /// <summary>
    /// rest based WCF service
    /// </summary>
    [ServiceContract]
    public interface IDappleSearchService
    {
        /// <summary>
        /// Performs searches over a Geoplatform-like object
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "search")]
        SearchResults Search(SearchParameters parameters);

        /// <summary>
        /// Adds a new server to the search
        /// </summary>
        /// <param name="parameters"><see cref="ServerParameters"/> describing the new server</param>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "addserver")]
        void AddServer(ServerParameters parameters);

        /// <summary>
        /// Returns the thumbnail for the layer
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "thumbnail/{layerId}")]
        Stream Thumbnail(string layerId);
    }
}
