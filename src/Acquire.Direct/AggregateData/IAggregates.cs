using System.Collections.Generic;
using Acquire.Direct.Data;
using Acquire.Direct.Definitions;

namespace Acquire.Direct.AggregateData
{
    /// <summary>
    /// Aggregates from aggregate functions on the aggregate fields.
    /// </summary>
    public interface IAggregates
    {
		/// <summary>
		/// Aggregate field definitions.
		/// </summary>
        IEnumerable<IField> GroupFields { get; }
		/// <summary>
		/// List of aggregate functions specified.
		/// </summary>
        IEnumerable<string> FunctionNames { get; }
		/// <summary>
		/// List of fields that the aggregate functions were applied.
		/// </summary>
        IEnumerable<IField> Fields { get; }
        /// <summary>
        /// Name of the grid for this group.
        /// </summary>
        string GridName { get; }
		/// <summary>
		/// List of groups.
		/// </summary>
        IEnumerable<IGroup> Groups { get; }
	}
}
