/*
 * Opens a downloaded file in ArcMap, but only when it is a .shp; any other extension does nothing.
 */
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
	[Translation("core", "GX/DappleGetData")]
	class OpenSPFInArcMap : OpenSPF
	{
		public OpenSPFInArcMap(DatasetExtractInformation _extractInformation, string _filename) : base(_extractInformation, _filename)
		{
		}

		public override void Open()
		{
			if (IsShape())
			{
				CARCMAP.iLoadShape(filename, 0);
			}
		}
	}
}
