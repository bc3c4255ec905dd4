/*
 * Base for the layer openers: stores the layer file path and new-map flag, and each subclass
 * implements Display for its own client.
 */
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
	[Translation("core", "GX/DappleGetData")]
	abstract class OpenLayer : TranslateClass
	{
		protected readonly string qualifiedFilename;
		/// <summary>
		/// The Oasis subclass passes this flag to its import, while the ArcMap subclass ignores it.
		/// </summary>
		protected readonly bool openInNewMap;

		public abstract void Display();

		protected OpenLayer(string _filename, bool _openInNewMap)
		{
			qualifiedFilename = _filename;
			openInNewMap = _openInNewMap;
		}
	}
}
