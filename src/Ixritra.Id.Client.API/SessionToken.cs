/*
 * Data contract carrying a session identifier and an optional refresh token, which the API clients
 * take on each call to authenticate.
 */
using System.Runtime.Serialization;

namespace Ixritra.Id.Client.API
{
    [DataContract(Namespace = "http://schemas.ixritra.com/ixritra/id/api")]
    public class SessionToken : IExtensibleDataObject
    {
        [DataMember(Order = 1)]
        public string SessionId { get; set; }

        [DataMember(Order = 2)]
        public string RefreshToken { get; set; }

        /// <summary>
        /// Not a data member and settable only inside this assembly, so it does not travel with the
        /// serialized token.
        /// </summary>
        public string ErrorMessage { get; internal set; }

        public ExtensionDataObject ExtensionData { get; set; }


        public SessionToken(string sessionId)
        {
            SessionId = sessionId;
        }

        public SessionToken(string sessionId, string refreshToken)
        {
            SessionId = sessionId;
            RefreshToken = refreshToken;
        }
    }
}
