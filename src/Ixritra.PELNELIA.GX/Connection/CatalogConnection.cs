/*
 * Chooses and constructs the catalog connection class for a server address and token.
 * CreateDapConnection gives a WCFCatalogConnection only for ServerType.DAP12_2_or_Higher and an
 * ISAPICatalogConnection for every other ServerType. CreateConnectionWithAuthenticationToken maps
 * CatalogType.ISAPI and CatalogType.WCF to those classes and returns null for any other
 * CatalogType.
 */
using Ixritra.PELNELIA.GX.Connection;
using Ixritra.Services.Config;
using System.Diagnostics.CodeAnalysis;

namespace Ixritra.PELNELIA.GX.Connection
{
    [ExcludeFromCodeCoverage]
    internal static class CatalogConnection
    {
        /// <summary>
        /// Static lock object; DappleConnection takes it while building its search channel.
        /// </summary>
        internal static object SyncObject = new object();

        internal static bool IsInitialized = false;

        internal static ICatalogConnection CreateDapConnection(string url, string token, string ixritraIdToken, ServerType type)
        {
            ICatalogConnection catalogCon = null;

            if (type == ServerType.DAP12_2_or_Higher)
            {
                // Only the WCF connection receives ixritraIdToken. Its last argument is false here
                // and true in CreateConnectionWithAuthenticationToken.
                catalogCon = new WCFCatalogConnection(url, token, ixritraIdToken, false);
            }
            else
            {
                catalogCon = new ISAPICatalogConnection(url, token);
            }

            return catalogCon;
        }

        internal static ICatalogConnection CreateConnectionWithAuthenticationToken(string url, string token, string ixritraIdToken, CatalogType type)
        {
            if (type == CatalogType.ISAPI)
            {
                return new ISAPICatalogConnection(url, token);
            }

            if (type == CatalogType.WCF)
            {
                return new WCFCatalogConnection(url, token, ixritraIdToken, true);
            }

            return null;
        }
    }
}
