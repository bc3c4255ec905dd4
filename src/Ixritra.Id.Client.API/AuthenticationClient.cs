/*
 * Calls the ID service's authentication endpoints through the base class's request object,
 * blocking each call on Result until the response arrives. Calls made before a session exists pass
 * a null token to WrapCall and set no authentication header; the other calls set the header from
 * the token first. Each method maps an unsuccessful status code to a null or false result.
 */
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using QualeRo.Models;
using clr = System.Web;

namespace Ixritra.Id.Client.API
{
    /// <summary>
    /// Client for signing in to the ID service and asking about the session.
    /// </summary>
    public class AuthenticationClient : BaseClient, IAuthenticationClient
    {
        private readonly string SignInUrl = "/api/authentication/signin";
        private readonly string IsSignedInUrl = "/api/authentication/issignedin";
        /// <summary>
        /// Placeholders are filled with string.Format after URL encoding, so a value that contains
        /// &amp; or = stays inside its own parameter.
        /// </summary>
        private readonly string SingleSignOnUrl = "/api/authentication/sso?provider={0}&code={1}";
        private readonly string ActiveDirectoryLoginUrl = "/api/authentication/activedirectory?email={0}";
        private readonly string ActiveDirectorySingleSignOnUrl = "/api/authentication/activedirectory/sso?code={0}";
        private readonly string SingleUseKeyUrl = "/api/authentication/singleusekey";
        private readonly string AvailableUrl = "/api/available";

        public AuthenticationClient(string uri) : base(uri)
        {
        }

        /// <summary>
        /// Returns the session the service hands out, or null when it refuses.
        /// </summary>
        public SessionToken SignIn(string username, string password)
        {
            // The credentials are sent in the request body as a JSON object with Username and
            // Password members, not in the URL.
            var body = new StringContent(JsonConvert.SerializeObject(new { Username = username, Password = password }), Encoding.UTF8, Format);
            var response = WrapCall(null, () => request.PostAsync(SignInUrl, body).Result);

            if (response.IsSuccessStatusCode)
                return response.Content.ReadAsAsync<SessionToken>().Result;

            return null;
        }

        public bool IsSignedIn(SessionToken sessionToken)
        {
            // The header is set from the token before the request is sent, so the service can tie
            // the call to the session.
            SetAuthenticationHeader(sessionToken);
            var response = WrapCall(sessionToken, () => request.GetAsync(IsSignedInUrl).Result);

            if (response.IsSuccessStatusCode)
                return response.Content.ReadAsAsync<bool>().Result;

            return false;
        }

        public SessionToken SingleSignOn(string provider, string code)
        {
            var url = string.Format(SingleSignOnUrl, clr::HttpUtility.UrlEncode(provider), clr::HttpUtility.UrlEncode(code));
            // The code is carried in the query string, so the POST sends an empty body.
            var response = WrapCall(null, () => request.PostAsync(url, new StringContent(string.Empty)).Result);

            if (response.IsSuccessStatusCode)
                return response.Content.ReadAsAsync<SessionToken>().Result;

            return null;
        }

        public SessionToken ActiveDirectorySingleSignOn(string code)
        {
            var url = string.Format(ActiveDirectorySingleSignOnUrl, clr::HttpUtility.UrlEncode(code));
            var response = WrapCall(null, () => request.PostAsync(url, new StringContent(string.Empty)).Result);

            if (response.IsSuccessStatusCode)
                return response.Content.ReadAsAsync<SessionToken>().Result;

            return null;
        }

        /// <summary>
        /// Null when the e-mail's domain has no directory sign-in.
        /// </summary>
        public ActiveDirectoryLoginResponse GetActiveDirectoryLoginDetails(string email)
        {
            var url = string.Format(ActiveDirectoryLoginUrl, clr::HttpUtility.UrlEncode(email));
            var response = WrapCall(null, () => request.GetAsync(url).Result);

            if (response.IsSuccessStatusCode)
                return response.Content.ReadAsAsync<ActiveDirectoryLoginResponse>().Result;

            return null;
        }

        public string GetSingleUseKey(SessionToken sessionToken)
        {
            SetAuthenticationHeader(sessionToken);
            var response = WrapCall(sessionToken, () => request.GetAsync(SingleUseKeyUrl).Result);

            if (response.IsSuccessStatusCode)
                return response.Content.ReadAsAsync<string>().Result;

            return null;
        }

        /// <summary>
        /// True when the service answers. A proxy that wants credentials (407) counts as not
        /// available; the title and message are for the proxy credentials prompt, which this
        /// build does not show.
        /// </summary>
        public bool IsAvailable(string proxyDialogTitle, string proxyDialogMessage)
        {
            // Neither parameter is used in this method; only the status code of the response
            // decides the result.
            var response = WrapCall(null, () => request.GetAsync(AvailableUrl).Result);

            if (response.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                return false;

            return response.IsSuccessStatusCode;
        }
    }
}
