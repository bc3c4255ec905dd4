using System;
using System.Net.Http.Headers;
using System.Text;

namespace MainUtils
{
    /// <summary>
    /// Authorization header for HTTP basic authentication.
    /// </summary>
    internal class BasicAuthenticationHeaderValue : AuthenticationHeaderValue
    {
        /// <summary>
        /// The value is "Basic" plus the Base64 of the UTF-8 text "user:password". For example,
        /// "a:b" encodes to "YTpi".
        /// </summary>
        public BasicAuthenticationHeaderValue(string userName, string password)
            : base("Basic", EncodeCredential(userName, password))
        {
        }

        /// <summary>
        /// Encodes the credential pair as base-64 of "user:password".
        /// </summary>
        private static string EncodeCredential(string userName, string password)
        {
            Encoding encoding = Encoding.GetEncoding("utf-8");
            string credential = string.Format("{0}:{1}", userName, password);
            return Convert.ToBase64String(encoding.GetBytes(credential));
        }
    }
}
