/*
 * Client that posts a list of license keys to the migration endpoint to surrender them. Success is
 * reported as a bool, and failure text comes back through an out parameter.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace Ixritra.Id.Client.API
{
    public class LicenseMigrationClient : BaseClient, ILicenseMigrationClient
    {
        private readonly string LicenseMigrationUrl = "/api/licensemigration";

        public LicenseMigrationClient(string uri) : base(uri)
        {
        }

        public bool Surrender(SessionToken sessionId, IList<string> licenseKeys, out string error)
        {
            // Cleared first so that a successful call leaves the out parameter empty.
            error = string.Empty;
            SetAuthenticationHeader(sessionId);

            var url = LicenseMigrationUrl;
            // The keys are sent as a JSON array body, such as ["A","B"], with the content type
            // taken from the inherited Format.
            var body = new StringContent(JsonConvert.SerializeObject(licenseKeys), Encoding.UTF8, Format);

            var response = WrapCall(sessionId,
                () => request.PostAsync(url, body).Result);

            if (response.IsSuccessStatusCode)
                return true;

            var content = response.Content.ReadAsAsync<ErrorResponse>().Result;

            // Uses the Message of the parsed ErrorResponse when it has one; otherwise the raw
            // response body becomes the error text.
            if (content == null || string.IsNullOrEmpty(content.Message))
                error = response.Content.ReadAsStringAsync().Result;
            else
                error = content.Message;

            return false;
        }
        
    }
}
