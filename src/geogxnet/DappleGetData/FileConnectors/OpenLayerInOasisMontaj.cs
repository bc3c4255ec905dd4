/*
 * Imports a layer file into Oasis montaj, passing on whether to use a new map. An engine error is
 * reported and not rethrown.
 */
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
	[Translation("core", "GX/DappleGetData")]
	class OpenLayerInOasisMontaj : OpenLayer
	{
		public OpenLayerInOasisMontaj(string _filename, bool _openInNewMap) : base(_filename, _openInNewMap)
		{
		}

		public override void Display()
		{
			try
			{
				Ixritra.GX.ArcGIS.ImportLYR.ImportLYRFromDAP(qualifiedFilename, openInNewMap);
			}
			catch (CERROR ce)
			{
				ErrorHandling.ReportError(ce, string.Format(_("opening LYR file \"{0}\""), qualifiedFilename));
			}
		}
	}
}
