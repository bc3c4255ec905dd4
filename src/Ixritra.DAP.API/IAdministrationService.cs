using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Web;
using Ixritra.DAP.API.DataContracts;

namespace Ixritra.DAP.API
{
    /// <summary>
    /// These operations take the key as the request body, not as a query string like the other
    /// services. With the default bare body style, the body is a single string.
    /// </summary>
    [ServiceContract]
    public interface IAdministrationService
    {
        /// <summary>
        /// Reload the cache from the database
        /// </summary>
        [WebInvoke(Method = "POST", UriTemplate = "initialize")]
        [OperationContract]
        [Description("Reload the cache from the database")]
        void ReIntialize(string key);

        /// <summary>
        /// Get a list of licensed components
        /// </summary>
        [WebInvoke(Method = "POST", UriTemplate = "license")]
        [OperationContract]
        [Description("Get a list of licensed components")]
        DataContracts.License GetLicense(string key);
    }
}
