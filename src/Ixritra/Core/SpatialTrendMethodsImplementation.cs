/*
 * Factory that builds SpatialTrendImplementation objects, either from a new order or from an
 * existing trend.
 */
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    internal class SpatialTrendMethodsImplementation : ISpatialTrendMethods
    {
        public ISpatialTrend Create(int order)
        {
            return new SpatialTrendImplementation(order);
        }

        public ISpatialTrend CreateDuplicate(ISpatialTrend trend)
        {
            return new SpatialTrendImplementation(trend);
        }
    }
}
