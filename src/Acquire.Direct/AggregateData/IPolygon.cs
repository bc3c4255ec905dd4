using Acquire.Direct.Data;
using System.Collections.Generic;

namespace Acquire.Direct.AggregateData
{
	/// <summary>
	/// Polygon object for Forge API.
	/// </summary>
    public interface IPolygon
	{
		/// <summary>
		/// List of coordinates describing the polygon.  Create polygon by joining the points in the order given in the enumeration.
		/// </summary>
        IEnumerable<ICoordinate> Points { get; }
	}
}
