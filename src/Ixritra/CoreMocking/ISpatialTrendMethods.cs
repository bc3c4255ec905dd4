/*
 * Declares creating a spatial trend of a given order, or duplicating an existing one.
 */
using Ixritra.Core;

namespace Ixritra.CoreMocking
{
    public interface ISpatialTrendMethods
    {
        ISpatialTrend Create(int order);
        ISpatialTrend CreateDuplicate(ISpatialTrend trend);
    }
}
