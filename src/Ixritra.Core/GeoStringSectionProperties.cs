/*
 * Describes a GeoString section by its name, container, plane, orientation, a placement point,
 * azimuth and swing. AddSection takes it and GetSectionProperties returns it.
 */
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
	public struct GeoStringSectionProperties
	{
		public string Name;              
		public string ContainerName;     
		public GeoStringSectionPlane Plane;
		public SECTION_ORIENTATION Orientation;
		public double Easting;           
		public double Northing;          
		public double Elevation;         
		public double Azimuth;           
		public double Swing;             
	}
}
