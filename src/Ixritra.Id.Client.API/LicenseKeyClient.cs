/*
 * Client that asks the license endpoint which product a key belongs to and what the key's status
 * is for a given build date, returning both as one tuple.
 */
using System;
using System.Net.Http;
using Ixritra.Id.Client.API;

namespace Ixritra.Id.Client.API
{
    public class LicenseKeyClient : BaseClient, ILicenseKeyClient
    {

        public enum LicenseStatus
        {
            Valid,
            Unsupported,
            Invalid,
            Unavailable
        }

        private readonly string LicenseKeyUrl = "/api/license";

        public LicenseKeyClient(string uri) : base(uri)
        {
        }

        public Tuple<string, LicenseStatus> GetProductAndStatus(SessionToken sessionId, string key, DateTime buildDate)
        {
            SetAuthenticationHeader(sessionId);
            // For key K this builds /api/license/class?key=K&buildDate= followed by the build date
            // as year-month-day; the time part of buildDate is not sent.
            var url = string.Format("{0}/class?key={1}&buildDate={2}", LicenseKeyUrl, key, buildDate.ToString("yyyy-MM-dd"));
            var response = WrapCall(sessionId, () => request.GetAsync(url).Result);

            if (response.IsSuccessStatusCode)
                return response.Content.ReadAsAsync<Tuple<string, LicenseStatus>>().Result;

            // A failed call returns null rather than a tuple, so callers must tell it apart from a
            // returned Unavailable status.
            return null;
        }

    }
}
