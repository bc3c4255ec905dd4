/*
 * Builds download connections from a server URL and token: CreateFileConnection picks the ISAPI or
 * WCF implementation from the catalog type, and the typed methods build one kind directly, with
 * each one-argument overload forwarding to its two-argument form.
 */
using System.Diagnostics.CodeAnalysis;
using Ixritra.PELNELIA.GX.Connection;

namespace Ixritra.PELNELIA.GX.Connection
{
    [ExcludeFromCodeCoverage]
    internal static class FileConnector
    {
        /// <summary>
        /// Returns null for catalog types other than ISAPI and WCF, so callers must check the
        /// result.
        /// </summary>
        internal static IFileConnection CreateFileConnection(string url, string authenticatedToken, CatalogType type)
        {
            // Every call builds a new connection, so the same url and token yield separate
            // objects.
            if (type == CatalogType.ISAPI)
            {
                return new ISAPIFileConnection(url, authenticatedToken);
            }
            if (type == CatalogType.WCF)
            {
                return new WCFFileConnection(url, authenticatedToken);
            }

            return null;
        }

        internal static ISAPIFileConnection CreateISAPIFileConnection(string url)
        {
            // Without a token, an empty string is passed.
            return CreateISAPIFileConnection(url, string.Empty);
        }

        internal static ISAPIFileConnection CreateISAPIFileConnection(string url, string token)
        {
            return new ISAPIFileConnection(url, token);
        }

        internal static WCFFileConnection CreateWCFFileConnection(string url)
        {
            // As in the ISAPI overload, a missing token becomes an empty string, not null.
            return CreateWCFFileConnection(url, string.Empty);
        }

        internal static WCFFileConnection CreateWCFFileConnection(string url, string token)
        {
            return new WCFFileConnection(url, token);
        }
    }
}
