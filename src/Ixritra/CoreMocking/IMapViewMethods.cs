/*
 * Declares opening or creating a named map view; every method takes an existing IMap first.
 */
using Ixritra.Core;

namespace Ixritra.CoreMocking
{
    public interface IMapViewMethods
    {
        IMapView OpenReadOnly(IMap map, string fileName);
        IMapView OpenReadWrite(IMap map, string fileName);
        IMapView Create(IMap map, string fileName);
    }
}
