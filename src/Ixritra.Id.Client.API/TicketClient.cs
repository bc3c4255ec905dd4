/*
 * Client that requests a service ticket for a named service with parameters, or only asks whether
 * one could be issued. Both methods serialize a TicketRequestMessage to JSON and post it through
 * WrapCall with the session's authentication header. GetTicket reports every failure inside a
 * TicketMessage whose MissingRightsMessage holds the error text.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using System;

namespace Ixritra.Id.Client.API
{
    public class TicketClient : BaseClient, ITicketClient
    {
        private readonly string GetTicketUrl = "/api/ticket";
        private readonly string CanIssueTicketUrl = "/api/quote";

        public TicketClient(string uri) : base(uri)
        {
        }

        public TicketMessage GetTicket(SessionToken sessionToken, string serviceName, Dictionary<string, string> listOfParameters)
        {
            try
            {
                // This local variable named request hides the inherited request field, which is
                // why the post below uses this.request.
                TicketRequestMessage request = new TicketRequestMessage(serviceName, listOfParameters);

                var requestText = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, Format);

                SetAuthenticationHeader(sessionToken);
                
                var response = WrapCall(sessionToken,
                    () => this.request.PostAsync(GetTicketUrl, requestText).Result);

                if (response.IsSuccessStatusCode)
                {
                    var result = response.Content.ReadAsAsync<TicketMessage>().Result;
                    return result;
                }

                // On a non-success status, the error text comes from the ErrorResponse Message. If
                // parsing throws, or returns null so that reading Message throws, the raw body is
                // used instead.
                var errorText = string.Empty;
                try
                {
                    var errorResponse = response.Content.ReadAsAsync<ErrorResponse>().Result;
                    errorText = errorResponse.Message;
                }
                catch (Exception)
                {
                    errorText = response.Content.ReadAsStringAsync().Result;
                }

                return new TicketMessage
                {
                    MissingRightsMessage = errorText
                };
            }
            catch (Exception ex)
            {
                // Exceptions from building, sending or reading are also turned into a
                // TicketMessage, with the exception's message as the text.
                return new TicketMessage
                {
                    MissingRightsMessage = ex.Message
                };
            }
        }

        public bool CanIssueTicket(SessionToken sessionToken, string serviceName, Dictionary<string, string> listOfParameters)
        {
            TicketRequestMessage request = new TicketRequestMessage(serviceName, listOfParameters);

            var requestText = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, Format);

            SetAuthenticationHeader(sessionToken);
            var response = WrapCall(sessionToken,
                () => this.request.PostAsync(CanIssueTicketUrl, requestText).Result);
            // Only the status code matters here and any body is ignored. Unlike GetTicket, this
            // method lets exceptions propagate to the caller.
            return response.IsSuccessStatusCode;
        }
    }
}
