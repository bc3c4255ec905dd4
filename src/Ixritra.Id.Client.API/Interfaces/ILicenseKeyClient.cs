/*
 * Contract returning a key's product and status for a session and build date.
 */
using System;

namespace Ixritra.Id.Client.API
{
    public interface ILicenseKeyClient : IDisposable
    {
        Tuple<string, LicenseKeyClient.LicenseStatus> GetProductAndStatus(SessionToken sessionId, string key, DateTime buildDate);
    }
}
