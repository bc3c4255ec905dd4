/*
 * Reports a GeoSurface item's type, name, two sources (each a GUID, name and measure), colour,
 * transparency and render mode. GetItemProperties returns it and SetItemProperties accepts it.
 */
using System;

namespace Ixritra.Core
{
	public struct GeoSurfaceItemProperties
	{					
		public string Type;				
		public string Name;				
		public System.Guid SourceGuid;     
		public string SourceName;			
		public double SourceMeasure;		
		public System.Guid SecondarySourceGuid;     
		public string SecondarySourceName;			
		public double SecondarySourceMeasure;		
		public System.Drawing.Color Colour;				
		public double Transparency;				
		public SurfaceRenderMode RenderMode;	
	}
}
