/*
 * Holds four plane coefficients, A to D, which GeoStringSectionProperties embeds as a section's
 * Plane.
 */
namespace Ixritra.Core
{
	public struct GeoStringSectionPlane
	{
		public double A;
		public double B;
		public double C;
		public double D;
	}
}
