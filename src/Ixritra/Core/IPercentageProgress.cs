using System;

namespace Ixritra.Core
{
	/// <summary>
	/// The progress of something being as a percentage between 0-100.
	/// </summary>
	public interface IPercentageProgress : IProgress, IDisposable
	{
        /// <summary>
        /// The progress as a percentage.
        /// </summary>
		int Percentage { get; set; }
	}
}
