/*
 * Picks the client-specific opener for a layer file from the client type. Only Oasis montaj and
 * ArcMap are handled, and any other type throws IndexOutOfRangeException.
 */
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
	[Translation("core", "GX/DappleGetData")]
	class OpenLayerFactory : TranslateClass
	{
		public static OpenLayer Create(Options.Client.ClientType clientType, string filename, bool openInNewMap)
		{
			switch (clientType)
			{
				case Options.Client.ClientType.OasisMontaj:
					return new OpenLayerInOasisMontaj(filename, openInNewMap);
				case Options.Client.ClientType.ArcMAP:
					return new OpenLayerInArcMap(filename, openInNewMap);
				default:
					throw new System.IndexOutOfRangeException();
			}
		}
	}
}
