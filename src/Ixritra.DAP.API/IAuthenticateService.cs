using System;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Web;
using Ixritra.DAP.API.DataContracts;

namespace Ixritra.DAP.API
{
    /// <summary>
    /// This interface describes operations related to authentication. In order to for all calls to be authenticated
    /// please call this method first to retrive a key. Please use this key for all subsequently calls.
    /// </summary>
    [ServiceContract]
    public interface IAuthenticateService
    {
        /// <summary>
        /// Authenticate the user and return a token to be used in all subsequent calls to the API
        /// </summary>
        /// <param name="user">The user login credentials to use in authentication</param>
        /// <returns>A token to be used with all subsequent calls</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "user")]
        [Description("Authenticate the user and return a token to be used in all subsequent calls to the API")]
        string Authenticate(User user);
    }
}
