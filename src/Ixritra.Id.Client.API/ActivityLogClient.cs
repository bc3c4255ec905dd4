using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace Ixritra.Id.Client.API
{
    /// <summary>
    /// Client for sending installer activity (installs, upgrades, failures) to the ID service.
    /// </summary>
    public class ActivityLogClient : BaseClient, IActivityLogClient
    {
        private readonly string ActivityLogUrl = "/api/activitylog";

        public ActivityLogClient(string uri) : base(uri)
        {
        }

        /// <summary>
        /// True when the service took the message.
        /// </summary>
        public bool LogActivity(SessionToken sessionToken, ActivityLogMessage message)
        {
            SetAuthenticationHeader(sessionToken);
            var body = new StringContent(JsonConvert.SerializeObject(message), Encoding.UTF8, Format);
            var response = WrapCall(sessionToken, () => request.PostAsync(ActivityLogUrl, body).Result);

            return response.IsSuccessStatusCode;
        }
    }
}
