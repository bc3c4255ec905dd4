/*
 * Contract for checking a product version for an update and fetching it as bytes, whole or one
 * numbered block at a time.
 */
using System;

namespace Ixritra.Id.Client.API
{
    public interface ISoftwareUpdateClient : IDisposable
    {
        SoftwareUpdateMessage IsUpdateAvailable(SessionToken sessionToken, string product, string version, string osVersion);

        byte[] DownloadBlock(SessionToken sessionToken, string product, string version, int block);

        byte[] Download(SessionToken sessionToken, string product, string version, string osVersion);
    }
}
