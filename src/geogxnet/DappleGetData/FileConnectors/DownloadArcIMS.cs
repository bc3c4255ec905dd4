/*
 * Fetches an ArcIMS layer image for an extract area, saves it as a georeferenced TIFF and can open
 * it in the chosen client. The constructor only stores the request settings, and all the work
 * happens in Download. Download records lineage parameters, asks the server for a bitmap sized by
 * the larger image dimension, and writes the GeoTIFF next to the requested picture name with a
 * .tif extension. It then displays the picture unless a stop was requested or display is turned
 * off. Any failure is reported to the user and turns the result into false instead of being
 * thrown.
 */
using System;
using System.Drawing;
using System.IO;

using Ixritra.DappleSearch;
using Ixritra.DappleSearch.DataStore;

using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
	[Translation("core", "GX/DappleGetData")]
	class DownloadArcIMS : TranslateClass
	{
		/// <summary>
		/// May carry file-name qualifiers; Download strips them from a local copy, so the stored
		/// value keeps them.
		/// </summary>
		string qualifiedPictureFileName;
		readonly DatasetServerLink datasetServerLink;
		readonly DatasetExtractInformation extractInformation;
		readonly int imageHeight;
		readonly int imageWidth;
		readonly string serviceName;
		readonly double minScale;
		readonly double maxScale;
		readonly Options.Client.ClientType clientType;
		readonly Options.Picture.DisplayOptions displayOptions;

		/// <summary>
		/// Parameter order is height before width, so callers must pass them in that order.
		/// </summary>
		public DownloadArcIMS(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation, string _serviceName, double _minScale, double _maxScale, int height, int width, Options.Picture.DisplayOptions _display, string _pictureFilename, Options.Client.ClientType _clientType )
		{
			qualifiedPictureFileName = _pictureFilename;
			datasetServerLink = _datasetServerLink;
			extractInformation = _extractInformation;
			serviceName = _serviceName;
			maxScale = _maxScale;
			minScale = _minScale;
			imageHeight = height;
			imageWidth = width;
			displayOptions = _display;
			clientType = _clientType;
		}

		public bool Download()
		{
			// Stays true unless one of the catch blocks runs.
			bool ret = true;

			try
			{
				// Calculate the "resolution" which is really the extents x & y width divided by the image x & y size
				double resolution = Math.Max(extractInformation.ExtractExtents.MaxX - extractInformation.ExtractExtents.MinX, extractInformation.ExtractExtents.MaxY - extractInformation.ExtractExtents.MinY) /
					Math.Max(imageHeight, imageWidth);

				// Set the lineage parameters
				CSYS.AddLineageParameter("FIND_DATA::File", qualifiedPictureFileName);
				// Resolution is the larger extent span over the larger image side; for extents
				// 0..1000 by 0..500 and a 400x200 image it is 1000/400 = 2.5. ToString here uses
				// the current culture, while the layer data below uses the invariant culture.
				CSYS.AddLineageParameter("FIND_DATA::Resolution", resolution.ToString());
				CSYS.AddLineageParameter("FIND_DATA::Display", displayOptions.ToString());
				string projection = string.Empty;
				// The ESRI projection text is returned through the ref argument, which starts
				// empty.
				extractInformation.ExtractCoordinateSystem.IGetESRI(ref projection);
				CSYS.AddLineageParameter("FIND_DATA::CoordinateSystem", projection);
				CSYS.AddLineageParameter("FIND_DATA::MinX", extractInformation.ExtractExtents.MinX.ToString());
				CSYS.AddLineageParameter("FIND_DATA::MinY", extractInformation.ExtractExtents.MinY.ToString());
				CSYS.AddLineageParameter("FIND_DATA::MaxX", extractInformation.ExtractExtents.MaxX.ToString());
				CSYS.AddLineageParameter("FIND_DATA::MaxY", extractInformation.ExtractExtents.MaxY.ToString());

				ServerData serverData = Utility.CreateServerData(datasetServerLink.Url, ServerData.ServerType.Bridge);
				// The double extents are narrowed to float for the bounding box.
				BoundingBox bbox = new BoundingBox((float)extractInformation.ExtractExtents.MinX, (float)extractInformation.ExtractExtents.MinY, 
					(float)extractInformation.ExtractExtents.MaxX, (float)extractInformation.ExtractExtents.MaxY);
				ArcIMSLayerData arcimsLayerData = new ArcIMSLayerData(bbox, serviceName, datasetServerLink.DatasetIdentifier, minScale, maxScale, System.Globalization.CultureInfo.InvariantCulture);

				// Works on a copy so the stored name keeps its qualifiers; the extension is then
				// forced to tif, so "map.png" becomes "map.tif".
				string _qualifiedPictureFilename = qualifiedPictureFileName;
				FileUtil.strStripQualifiers(ref _qualifiedPictureFilename);
				_qualifiedPictureFilename = Path.ChangeExtension(_qualifiedPictureFilename, _n("tif"));

				// Get the Bitmap from the server
				Bitmap image = arcimsLayerData.getThumbnail(serverData, 0, Math.Max(imageWidth, imageHeight), 1.0);

				// Create the GeoTIF from the image and extract information
				DownloadHelpers.ProduceGeoTiff(image, _qualifiedPictureFilename, extractInformation);

				// Display the picture
				if (CSYS.iCheckStop() != 1 && displayOptions != Options.Picture.DisplayOptions.DoNotDisplay)
				{
					// The opener receives the TIFF path with "(TIF)" appended, plus whether to use
					// a new map.
					OpenPicture openPicture = OpenPictureFactory.Create(clientType, string.Format("{0}(TIF)", _qualifiedPictureFilename), extractInformation.NewMap);
					openPicture.Display();
				}
			}
			catch (CERROR ce)
			{
				// CERROR is caught before the general handler so engine errors get the
				// extract-specific report.
				ErrorHandling.ReportExtractError(ce, extractInformation.DatasetTitle);
				ret = false;
			}
			catch (Exception ex)
			{
				ErrorHandling.ReportError(ex, string.Format(_("attempting to retrieve \"{0}\""), extractInformation.DatasetTitle));
				ret = false;
			}

			return ret;
		}
	}
}
