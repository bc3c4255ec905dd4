/*
 * Loads a layer file into ArcMap. An engine error is reported to the user and not rethrown, so
 * callers cannot see that it failed.
 */
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
	[Translation("core", "GX/DappleGetData")]
	class OpenLayerInArcMap : OpenLayer
	{
		public OpenLayerInArcMap(string _filename, bool _openInNewMap) : base(_filename, _openInNewMap)
		{
		}

		public override void Display()
		{
			try
			{
				CARCMAP.LoadLYR(qualifiedFilename);
			}
			catch (CERROR ce)
			{
				ErrorHandling.ReportError(ce, string.Format(_("opening LYR file \"{0}\""), qualifiedFilename));
			}
		}
	}
}
