using System;
using System.Collections.Generic;

namespace Acquire.Direct.AggregateData
{
	/// <summary>
	/// Aggregate value returned for text type aggregate.
	/// </summary>
    public interface ITextValue : IValueBase
	{
		/// <summary>
		/// List of text aggregate values.
		/// </summary>
        new IEnumerable<string> Value { get; }
	}

	/// <summary>
	/// Aggregate value returned for numeric type aggregate.
	/// </summary>
    public interface INumericValue : IValueBase
	{
		/// <summary>
		/// Numeric aggregate value.
		/// </summary>
        new double? Value { get; }
	}

	/// <summary>
	/// Aggregate value returned for date type aggregate.
	/// </summary>
    public interface IDateValue : IValueBase
	{
		/// <summary>
		/// Date aggregate value.
		/// </summary>
        new DateTime? Value { get; }
	}
}
