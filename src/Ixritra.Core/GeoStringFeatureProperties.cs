/*
 * Carries a GeoString feature's name, description, polygon and snapping flags, and its fill and
 * edge rendering settings. AddFeature and SetFeatureProperties take it, and GetFeatureProperties
 * returns it. Because it is a struct, changing a returned copy has no effect until it is passed
 * back to SetFeatureProperties.
 */
namespace Ixritra.Core
{
	public struct GeoStringFeatureProperties
	{
		public string Name;            
		public string Description;     
		public bool IsPolygon;         
		public bool IsSnappingEnabled; 
		public string DefaultSnappingItem;
		public int FillType;           
		public double FillSize;        
		public int FillThickness;      
		public double FillDensity;     
		public System.Drawing.Color FillColour;      
		public System.Drawing.Color FillBackColour;  
		public int EdgeType;           
		public double EdgeThickness;   
		public double EdgePitch;       
		public System.Drawing.Color EdgeColour;
        public string EsriSymbologyXML;
    }
}
