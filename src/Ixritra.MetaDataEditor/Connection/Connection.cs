/*
 * Builds WCFDAPConnection objects behind IConnection, where the boolean argument decides whether
 * the supplied token becomes visible through Token or is kept only internally.
 */
using System.Diagnostics.CodeAnalysis;

namespace Ixritra.MetaDataEditor.Connection
{
    [ExcludeFromCodeCoverage]
    static class Connection
    {
        internal static IConnection CreateDapConnection(string url, string token, string ixritraIdToken)
        {
            IConnection connection = null;

            // Passing false routes through Setup, so the token is stored only internally and Token
            // on the result stays null.
            connection = new WCFDAPConnection(url, token, ixritraIdToken, false);

            return connection;
        }

        internal static IConnection CreateConnectionWithAuthenticationToken(string url, string token, string ixritraIdToken)
        {
            // Passing true stores the token as the value returned by Token.
            return new WCFDAPConnection(url, token, ixritraIdToken, true);
        }

        internal static object SyncObject = new object();
        internal static bool IsInitialized = false;
    }
}
