/*
 * A serializable session token holding a session ID, set by the constructor, and a refresh token,
 * which starts null.
 */
using System.Runtime.Serialization;

namespace QualeRo.Settings
{
    [DataContract()]
    internal class StoredSessionToken
    {
        internal StoredSessionToken(string sessionId)
        {
            SessionId = sessionId;
        }

        [DataMember()]
        internal string SessionId { get; set; }

        [DataMember()]
        internal string RefreshToken { get; set; }
    }
}
