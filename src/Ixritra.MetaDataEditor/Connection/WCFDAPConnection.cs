using Ixritra.DAP.API;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Ixritra.MetaDataEditor.Connection
{
    [ExcludeFromCodeCoverage]
    class WCFDAPConnection : IConnection
    {
        private string user;
        private string ixritraId;
        private string internalToken;

        public string Url { get; private set; }

        /// <summary>
        /// Returns only a token given with isAuthenticationToken set. Setup never writes this
        /// field.
        /// </summary>
        public string Token { get { return user; } }

        public string IxritraIdToken { get { return ixritraId; } }

        public WCFDAPConnection(string url)
        {
            Setup(url, string.Empty, string.Empty);
        }

        /// <summary>
        /// With isAuthenticationToken the token is exposed through Token. Otherwise Setup keeps it
        /// only internally. IxritraIdToken is stored either way.
        /// </summary>
        public WCFDAPConnection(string url, string token, string ixritraIdToken, bool isAuthenticationToken = false)
        {
            if(isAuthenticationToken)
            {
                this.Url = url;
                user = token;
                ixritraId = ixritraIdToken;
            }
            else
            {
                Setup(url, token, ixritraIdToken);
            }
        }

        /// <summary>
        /// Overwrites Url, the internal token and IxritraIdToken, but leaves the value returned by
        /// Token unchanged.
        /// </summary>
        public void Setup(string url, string token, string ixritraIdToken)
        {
            this.Url = url;
            internalToken = token;
            ixritraId = ixritraIdToken;
        }

        internal static IMetadataEditorService GetMetadataEditorClient(string url)
        {
            return DAPHelper.CreateMetadataEditorServiceClient(url);
        }

        internal static IMetadataEditorService GetMetadataEditorClient(string url, TimeSpan timespan)
        {
            return DAPHelper.CreateMetadataEditorServiceClient(url, timespan);
        }
    }
}
