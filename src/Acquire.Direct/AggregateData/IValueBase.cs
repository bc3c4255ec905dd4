namespace Acquire.Direct.AggregateData
{
	/// <summary>
	/// Base Aggregate interface.
	/// </summary>
    public interface IValueBase
	{
		/// <summary>
		/// Value small enough to fit both the string and numeric value.
		/// </summary>
        string StringValue { get; }
	}
}
