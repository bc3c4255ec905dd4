/*
 * Reads the GIS type attribute from a metadata object and maps it to SPFType. It returns Unknown
 * when the class token, the attribute token or the value cannot be matched.
 */
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
	[Translation("core", "GX/DappleGetData")]
	public static class SPF_META_Extension
	{
		public static SPFType GetSPFType(this CMETA meta)
		{
			// Both tokens must resolve before the attribute can be read; either one failing gives
			// Unknown.
			int classToken = meta.ResolveUMN("CLASS:/Ixritra/Data/GIS");
			if (classToken == Constant.H_META_INVALID_TOKEN)
				return SPFType.Unknown;

			int typeToken = meta.ResolveUMN("ATTRIB:/Ixritra/Data/GIS/Type");

			if (typeToken == Constant.H_META_INVALID_TOKEN)
				return SPFType.Unknown;

			string type = string.Empty;
			// The value comes back through the ref argument, which starts empty, so a missing
			// value also ends as Unknown.
			meta.IGetAttribString(classToken, typeToken, ref type);

			// The comparison ignores case, so "SHP" also maps to Shape.
			if (type.Equals(_n("shp"), System.StringComparison.OrdinalIgnoreCase))
			{
				return SPFType.Shape;
			}
			else if (type.Equals(_n("tab"), System.StringComparison.OrdinalIgnoreCase))
			{
				return SPFType.Tab;
			}
			else
				return SPFType.Unknown;
		}

		/// <summary>
		/// Returns its argument unchanged.
		/// </summary>
		public static string _n(string stringToBeTranslated)
		{
			return stringToBeTranslated;
		}
	}
}
