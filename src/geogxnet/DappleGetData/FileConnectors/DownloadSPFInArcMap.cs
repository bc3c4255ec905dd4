/*
 * Downloads spatial data as shape files for ArcMap and loads them there. It sets lineage, builds
 * the selection with the extract bounding box, and calls the shared shape download. It then loads
 * the returned file list unless a stop was requested. The selection object is always disposed, and
 * an engine error is reported and returns false.
 */
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
	[Translation("core", "GX/DappleGetData")]
	class DownloadSPFInArcMap : DownloadSPF
	{
		public DownloadSPFInArcMap(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation, string _filename, SPFType _type) :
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

				// Fills listOfShapeFiles and numberOfShapeFiles, which the load call below depends
				// on.
				DownloadShapeFile();

				if (CSYS.iCheckStop() != 1)
				{
					// Skipped when the user asked to stop, but the downloaded files stay on disk.
					CARCMAP.iLoadSPF(listOfShapeFiles, numberOfShapeFiles);
				}
			}
			catch (CERROR ce)
			{
				ErrorHandling.ReportExtractError(ce, extractInformation.DatasetTitle);
				ret = false;
			}
			finally
			{
				// The null check covers a failure in CDSEL.Create before the field was assigned.
				if (dataSelectionParameters != null)
					dataSelectionParameters.Dispose();
			}

			return ret;
		}
	}

}
