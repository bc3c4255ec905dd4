/*
 * Queues a downloaded .tab file for MapInfo display; any other extension does nothing.
 */
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
	[Translation("core", "GX/DappleGetData")]
	class OpenSPFInMapInfo : OpenSPF
	{
		public OpenSPFInMapInfo(DatasetExtractInformation _extractInformation, string _filename) : base(_extractInformation, _filename)
		{
		}

		public override void Open()
		{
			if (IsTab())
			{
				ListOfFilesToDisplayInMapInfo.Add(filename);
			}
		}
	}
}
