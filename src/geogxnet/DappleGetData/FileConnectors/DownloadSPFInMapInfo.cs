/*
 * Downloads spatial data as a MapInfo TAB file and queues it for display in MapInfo. The server
 * version decides the path. When the source is TAB and the server is 11.1 or newer, the native TAB
 * path is used. Otherwise the server converts the data to TAB. Errors and disposal are handled the
 * same way as in the ArcMap variant.
 */
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
	[Translation("core", "GX/DappleGetData")]
	class DownloadSPFInMapInfo : DownloadSPF
	{
		public DownloadSPFInMapInfo(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation, string _filename, SPFType _type) :
			base(_datasetServerLink, _extractInformation, _filename, _type)
		{
		}

		public override bool Download()
		{
			bool ret = true;

			try
			{
				// Set the lineage parameters
				CSYS.AddLineageParameter("FIND_DATA::File", qualifiedFilename);

				// Make a DataSelect object to contain the extract selection
				dataSelectionParameters = CDSEL.Create();

				// Give the data select object the extraction area
				extractInformation.SetExtractionBoundingBox(dataSelectionParameters, true);

				int version, subVersion;
				datasetServerLink.GetServerConfiguration().GetVersion(out version, out subVersion);
				// For example, server 11.1 or 12.0 gives true, while 11.0 or 10.5 gives false.
				bool hasNativeTabHandling = version > 11 || (version == 11 && subVersion >= 1);

				if (type == SPFType.Tab && hasNativeTabHandling)
				{
					DownloadNativeTABFile();
					// Both branches queue the same tabFilename; the file is only queued here, not
					// opened.
					ListOfFilesToDisplayInMapInfo.Add(tabFilename);
				}
				else
				{
					DownloadTABFile();
					ListOfFilesToDisplayInMapInfo.Add(tabFilename);
				}
			}
			catch (CERROR ce)
			{
				ErrorHandling.ReportExtractError(ce, extractInformation.DatasetTitle);
				ret = false;
			}
			finally
			{
				if (dataSelectionParameters != null)
					dataSelectionParameters.Dispose();
			}

			return ret;
		}
	}

}
