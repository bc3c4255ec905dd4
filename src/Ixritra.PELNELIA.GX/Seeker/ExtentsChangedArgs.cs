/*
 * Holds the four bounds of a rectangular area, set once at construction and read-only afterwards,
 * as event data.
 */
using System;

namespace Ixritra.PELNELIA.GX.Seeker
{
	public class ExtentsChangedArgs : EventArgs
	{
		public readonly double minX;

		public readonly double minY;

		public readonly double maxX;

		public readonly double maxY;

		public ExtentsChangedArgs(double minX, double minY, double maxX, double maxY)
		{
			this.minX = minX;
			this.minY = minY;
			this.maxX = maxX;
			this.maxY = maxY;
		}
	}
}
