/*
 * Picks the client-specific OpenSPF subclass for the client type. It covers Oasis montaj, ArcMap
 * and MapInfo. Any other type throws IndexOutOfRangeException.
 */
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
	[Translation("core", "GX/DappleGetData")]
	class OpenSPFFactory : TranslateClass
	{
		public static OpenSPF Create(DatasetExtractInformation _extractInformation, string filename, Options.Client.ClientType clientType)
		{
			switch (clientType)
			{
				case Options.Client.ClientType.OasisMontaj:
					return new OpenSPFInOasisMontaj(_extractInformation, filename);
				case Options.Client.ClientType.ArcMAP:
					return new OpenSPFInArcMap(_extractInformation, filename);
				case Options.Client.ClientType.MapInfo:
					return new OpenSPFInMapInfo(_extractInformation, filename);
				default:
					throw new System.IndexOutOfRangeException();
			}
		}
	}
}
