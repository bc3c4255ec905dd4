/*
 * Internal factory contract building an IGeoStringUtilities for one IGeoString.
 */
using Ixritra.Core;

namespace Ixritra.Map
{
    internal interface IGeoStringUtilitiesMethods
    {
        IGeoStringUtilities Create(IGeoString GeoString);
    }
}
