/*
 * Contract for surrendering license keys; returns success and passes an error text out.
 */
using System;
using System.Collections.Generic;

namespace Ixritra.Id.Client.API
{
    public interface ILicenseMigrationClient : IDisposable
    {
        bool Surrender(SessionToken sessionId, IList<string> licenseKeys, out string error);
    }
}
