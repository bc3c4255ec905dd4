using System.Collections.Generic;
using Acquire.Direct.Data;

namespace Acquire.Direct.AggregateData
{
	/// <summary>
	/// Aggregate result group.
	/// </summary>
    public interface IGroup
    {
		/// <summary>
		/// Group key values comma delimited.
		/// </summary>
        string Key { get; }
		/// <summary>
		/// Minimum extents.
		/// </summary>
        ICoordinate Minimum { get; }
		/// <summary>
		/// Maximum extents.
		/// </summary>
        ICoordinate Maximum { get; }
		/// <summary>
		/// Polygon definitions for group.
		/// </summary>
        IEnumerable<IPolygon> Polygons { get; }
		/// <summary>
		/// Aggregate values.  The order of the aggregate values is the same as the order of FunctionNames specified.
		/// </summary>
        IEnumerable<IValueBase> AggregateValues { get; }
	}
}
