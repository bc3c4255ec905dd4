/*
 * Picks the client-specific DownloadSPF subclass for the given client type. Only the Oasis montaj
 * variant receives the download options and the group. Any other client type throws
 * IndexOutOfRangeException.
 */
using Ixritra.GX.Controls.Helpers;
namespace Ixritra.GX.DappleGetData.FileConnectors
{
	[Translation("core", "GX/DappleGetData")]
	class DownloadSPFFactory : TranslateClass
	{
		public static DownloadSPF Create(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation, Options.GIS.OMDownloadOptions downloadOptions, string group, string filename, Options.Client.ClientType clientType, SPFType eType)
		{
			switch (clientType)
			{
				case Options.Client.ClientType.OasisMontaj:
					return new DownloadSPFInOasisMontaj(_datasetServerLink, _extractInformation, downloadOptions, group, filename, eType);
				case Options.Client.ClientType.ArcMAP:
					return new DownloadSPFInArcMap(_datasetServerLink, _extractInformation, filename, eType);
				case Options.Client.ClientType.MapInfo:
					return new DownloadSPFInMapInfo(_datasetServerLink, _extractInformation, filename, eType);
				default:
					throw new System.IndexOutOfRangeException();
			}
		}
	}
}
