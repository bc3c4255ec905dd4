/*
 * Implements ISys with an empty Dispose, so no resources are held.
 */
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    internal class SysImplementation : ISys
    {
        public void Dispose()
        {
        }
    }
}
