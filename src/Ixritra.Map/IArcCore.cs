/*
 * Disposable core handle exposing its license level and a current version string.
 */
using System;

namespace Ixritra.Map
{
    public interface IArcCore : IDisposable
    {
        ARC_LICENSE_TYPES LicenseType { get; }

        string CurrentVersion { get; }
    }
}
