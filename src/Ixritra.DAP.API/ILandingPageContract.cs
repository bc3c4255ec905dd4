using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;
using Ixritra.DAP.API.DataContracts;

namespace Ixritra.DAP.API
{
    /// <summary>
    /// The Service to provide a landing page for the landing page plugin.
    /// </summary>
    [ServiceContract]
    public interface ILandingPageContract
    {
        /// <summary>
        /// Landing page index (help url)
        /// </summary>
        [WebInvoke(Method = "GET", UriTemplate = "")]
        [OperationContract(Action = "*", ReplyAction = "*")]
        [Description("Display help page")]
        Message Index();
    }
}
