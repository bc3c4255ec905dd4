#pragma warning disable 1591

namespace Ixritra.GX.Controls
{
	/// <summary>
	/// Rounding mode used when rounding to significant figures.
	/// </summary>
	public enum RoundToSignificantFiguresMode
	{
		/// <summary>
		/// Floor and Ceiling round toward negative and positive infinity, not toward zero.
		/// </summary>
		Round = 0,
		Floor = 1,
		Ceiling = 2,
		FLOOR = Floor,
		CEIL = Ceiling
	}
}
