/*
 * Empty ISysMethods implementation, used as Sys's default interface.
 */
using Ixritra.SWIG.Geolib;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    internal class SysMethodsImplementation : ISysMethods
    {
    }
}
