/*
 * Imports a downloaded shape or TAB file into Oasis montaj. It first creates a new map when the
 * extract asks for one. It then sets parameters and runs the matching import GX, with a unique
 * .gdb output name built from the file name. When the GX returns a non-zero result, the operation
 * is cancelled.
 */
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
	[Translation("core", "GX/DappleGetData")]
	class OpenSPFInOasisMontaj : OpenSPF
	{
		public OpenSPFInOasisMontaj(DatasetExtractInformation _extractInformation, string _filename) : base(_extractInformation, _filename)
		{
		}

		public override void Open()
		{
			// The map is created before the import so the import has a target; this also happens
			// for files that are neither .shp nor .tab.
			if (extractInformation.NewMap)
				DownloadHelpers.CreateNewMap(DownloadHelpers.MakeMapName(filename), extractInformation.ExtractCoordinateSystem, extractInformation.ExtractExtents);

			if (IsShape())
			{
				CSYS.SetString("IMPORTARC", "FILES", filename);
				CSYS.SetInt("IMPORTARC", "DBOUT", 1);
				// The database name is the full file name plus .gdb, so roads.shp gives
				// roads.shp.gdb, or roads.shp_1.gdb if that name is taken.
				CSYS.SetString("IMPORTARC", "DB", MakeUniqueFilename(string.Format("{0}.gdb", filename)));
				CSYS.SetInt("IMPORTARC", "MAPOUT", 0);
				// A non-zero result cancels and returns early.
				if (CSYS.iRunGX("importarc.gx") != 0)
				{
					CSYS.Cancel();
					return;
				}
			}
			else if (IsTab())
			{
				CSYS.SetString("IMPORTMI", "TAB", filename);
				CSYS.SetString("IMPORTMI", "DBOUT", "N");
				// Uses the same unique .gdb naming as the shape branch.
				CSYS.SetString("IMPORTMI", "DB", MakeUniqueFilename(string.Format("{0}.gdb", filename)));
				CSYS.SetString("IMPORTMI", "MAPOUT", "C");
				if (CSYS.iRunGX("importmi.gx") != 0)
				{
					CSYS.Cancel();
					return;
				}
			}
		}
	}
}
