using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Ixritra.Id.Client.API
{
    /// <summary>
    /// Common part of the ID service clients: one HttpClient bound to the service address, the
    /// session header and the call wrapper.
    /// </summary>
    public abstract class BaseClient : IDisposable
    {
        protected const string Format = "application/json";

        protected readonly HttpClient request;

        protected BaseClient(string uri)
        {
            request = new HttpClient();
            request.BaseAddress = new Uri(uri);
            request.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(Format));
        }

        /// <summary>
        /// Sends the session id with every following request of this client.
        /// </summary>
        protected void SetAuthenticationHeader(SessionToken sessionToken)
        {
            request.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Session", sessionToken.SessionId);
        }

        /// <summary>
        /// Runs the call; a failed status or an exception is recorded on the token's ErrorMessage.
        /// </summary>
        protected HttpResponseMessage WrapCall(SessionToken sessionToken, Func<HttpResponseMessage> call)
        {
            try
            {
                var response = call();
                if (!response.IsSuccessStatusCode && sessionToken != null)
                    sessionToken.ErrorMessage = response.ReasonPhrase;
                return response;
            }
            catch (Exception ex)
            {
                if (sessionToken != null)
                    sessionToken.ErrorMessage = ex.GetBaseException().Message;
                throw;
            }
        }

        public void Dispose()
        {
            request.Dispose();
        }
    }
}
