/*
 * Client that checks whether a software update exists for a product, version and OS version, then
 * downloads it either whole or one block at a time. Each call fills one of the URL templates with
 * string.Format and sends an authenticated GET through WrapCall. It returns the parsed message or
 * the raw bytes, or null when the status is not success.
 */
using System.Net.Http;

namespace Ixritra.Id.Client.API
{
    public class SoftwareUpdateClient : BaseClient, ISoftwareUpdateClient
    {
        /// <summary>
        /// The templates take their values in the order product, version, then OS version or block.
        /// For example, product P, version 2.1 and OS 10 give
        /// /api/software/update?product=P&amp;version=2.1&amp;osVersion=10.
        /// </summary>
        private readonly string IsUpdateAvailableUrl = "/api/software/update?product={0}&version={1}&osVersion={2}";
        private readonly string DownloadBlockUrl = "/api/software/update/download/block?product={0}&version={1}&block={2}";
        private readonly string DownloadUrl = "/api/software/update/download?product={0}&version={1}&osVersion={2}";

        public SoftwareUpdateClient(string uri) : base(uri)
        {
        }

        public SoftwareUpdateMessage IsUpdateAvailable(SessionToken sessionToken, string product, string version, string osVersion)
        {
            SetAuthenticationHeader(sessionToken);
            var response = WrapCall(sessionToken,
                () => request.GetAsync(string.Format(IsUpdateAvailableUrl, product, version, osVersion)).Result);

            if (response.IsSuccessStatusCode)
            {
                var result = response.Content.ReadAsAsync<SoftwareUpdateMessage>().Result;
                return result;
            }

            return null;
        }

        /// <summary>
        /// Fetches one numbered block, so block 3 of P 2.1 requests …&amp;block=3. A failed block
        /// comes back as null, so a caller joining blocks must check each one.
        /// </summary>
        public byte[] DownloadBlock(SessionToken sessionToken, string product, string version, int block)
        {
            SetAuthenticationHeader(sessionToken);
            var response = WrapCall(sessionToken,
                () => request.GetAsync(string.Format(DownloadBlockUrl, product, version, block)).Result);

            if (response.IsSuccessStatusCode)
                return response.Content.ReadAsByteArrayAsync().Result;

            return null;
        }

        /// <summary>
        /// Downloads the whole package, with the full response body buffered into a single array.
        /// </summary>
        public byte[] Download(SessionToken sessionToken, string product, string version, string osVersion)
        {
            SetAuthenticationHeader(sessionToken);
            var response = WrapCall(sessionToken,
                () => request.GetAsync(string.Format(DownloadUrl, product, version, osVersion)).Result);

            if (response.IsSuccessStatusCode)
                return response.Content.ReadAsByteArrayAsync().Result;

            return null;
        }
    }
}
