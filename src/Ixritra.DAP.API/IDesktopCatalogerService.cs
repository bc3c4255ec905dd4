/*
 * Declares one GET operation that returns a string for a key and id; the {id} template variable
 * binds to parameter Id because matching ignores case.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using Ixritra.DAP.API.DataContracts;
using System.ComponentModel;

namespace Ixritra.DAP.API
{
    [ServiceContract]
    public interface IDesktopCatalogerService
    {
        [WebInvoke(Method = "GET", UriTemplate = "filename/{id}?key={key}")]
        [OperationContract]
        [Description("Get the fullpath to this dataset")]
        string GetFilename(string key, string Id);
    }
}
