/*
 * Declares opening a map read-only or read-write, or creating one, by file name.
 */
using Ixritra.Core;

namespace Ixritra.CoreMocking
{
    public interface IMapMethods
    {
        IMap OpenReadOnly(string fileName);
        IMap OpenReadWrite(string fileName);
        IMap Create(string fileName);
    }
}
