/*
 * Downloads one WMS layer for an extract area, saves it as a GeoTIFF and can open it in the chosen
 * client. The constructor only stores the request settings. Download records lineage parameters,
 * points WMS server data at the dataset URL with the tokens appended, asks for one image sized by
 * the larger pixel dimension, and passes it to DownloadHelpers.ProduceGeoTiff. Exceptions caught
 * there are reported, not thrown, and make Download return false.
 */
using System;
using System.Linq;
using Ixritra.DappleSearch;
using Ixritra.DappleSearch.DataStore;
using Ixritra.GX.DappleGetData.Options.Picture;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.DappleGetData.Options.Client;
using System.IO;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    internal class DownloadWMS : TranslateClass
    {
        string qualifiedPictureFileName;
        readonly DatasetServerLink datasetServerLink;
        readonly DatasetExtractInformation extractInformation;
        readonly int imageHeight;
        readonly int imageWidth;
        readonly string wmsVersion;
        /// <summary>
        /// Appended after a '?' to the server URL, so it acts as the request's query string: URL U
        /// with tokens T gives U?T.
        /// </summary>
        readonly string wmsTokens;
        readonly string wmsMapFormat;

        ClientType clientType;
        Options.Picture.DisplayOptions displayOptions;

        public DownloadWMS(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation, string version, string tokens, string mapFormat, 
            int height, int width, DisplayOptions _display, string _pictureFilename, ClientType _clientType)
        {
            qualifiedPictureFileName = _pictureFilename;
            datasetServerLink = _datasetServerLink;
            extractInformation = _extractInformation;
            imageHeight = height;
            imageWidth = width;
            displayOptions = _display;
            clientType = _clientType;
            wmsVersion = version;
            wmsMapFormat = mapFormat;
            wmsTokens = tokens;
        }

        /// <summary>
        /// A user stop after the image is written still returns true and leaves the .tif in place.
        /// Only the display step is skipped.
        /// </summary>
        public bool Download()
        {
            bool retVal = true;
            try
            {
                // Resolution is the larger extent span over the larger pixel dimension, e.g. 10 by
                // 5 units at 1000x800 pixels gives 0.01 units per pixel.
                double resolution = Math.Max((extractInformation.ExtractExtents.MaxX - extractInformation.ExtractExtents.MinX), (extractInformation.ExtractExtents.MaxY - extractInformation.ExtractExtents.MinY)) / Math.Max(imageHeight, imageWidth);

                // Lineage is recorded before any server request, so it is added even when the
                // download then fails.
                CSYS.AddLineageParameter("FIND_DATA::File", qualifiedPictureFileName);
                CSYS.AddLineageParameter("FIND_DATA::Resolution", resolution.ToString());
                CSYS.AddLineageParameter("FIND_DATA::Display", displayOptions.ToString());

                string esri = String.Empty;
                // The coordinate system's ESRI text is recorded, although the layer itself is
                // declared in EPSG:4326 below.
                extractInformation.ExtractCoordinateSystem.IGetESRI(ref esri);
                CSYS.AddLineageParameter("FIND_DATA::CoordinateSystem", esri);

                CSYS.AddLineageParameter("FIND_DATA::MinX", extractInformation.ExtractExtents.MinX.ToString());
                CSYS.AddLineageParameter("FIND_DATA::MinY", extractInformation.ExtractExtents.MinY.ToString());
                CSYS.AddLineageParameter("FIND_DATA::MaxX", extractInformation.ExtractExtents.MaxX.ToString());
                CSYS.AddLineageParameter("FIND_DATA::MaxY", extractInformation.ExtractExtents.MaxY.ToString());

                // If the created object is not a WMSServerData, the cast gives null. Setting
                // Version then throws, and the general catch reports it.
                WMSServerData serverData = Utility.CreateServerData(string.Format("{0}?{1}", datasetServerLink.Url, wmsTokens), 
                    ServerData.ServerType.WMS) as WMSServerData;

                serverData.Version = wmsVersion;
                serverData.MapFormat = wmsMapFormat;

                // Extents are narrowed to float and the layer is declared in EPSG:4326, so extents
                // are taken as geographic coordinates.
                BoundingBox bb = new BoundingBox((float)extractInformation.ExtractExtents.MinX, (float)extractInformation.ExtractExtents.MinY, (float)extractInformation.ExtractExtents.MaxX, (float)extractInformation.ExtractExtents.MaxY);
                WMSLayerData layer = new WMSLayerData(datasetServerLink.DatasetIdentifier, extractInformation.DatasetTitle, bb, "EPSG:4326");

                string qualifiedTifName = qualifiedPictureFileName;
                FileUtil.strStripQualifiers(ref qualifiedTifName);
                // The picture name is stripped of qualifiers and forced to a .tif extension before
                // the GeoTIFF is written.
                qualifiedTifName = Path.ChangeExtension(qualifiedTifName, _n("tif"));

                // A single size is passed: the larger of width and height. For 1000 by 800 pixels
                // that is 1000.
                var thumbnail = layer.getThumbnail(serverData, 0, Math.Max(imageWidth, imageHeight));

                DownloadHelpers.ProduceGeoTiff(thumbnail, qualifiedTifName, extractInformation);

                // Display happens only after the GeoTIFF exists, and only when no stop is flagged
                // and the caller asked for display.
                if (CSYS.iCheckStop() != (1) && displayOptions != DisplayOptions.DoNotDisplay)
                {
                    // The "(TIF)" suffix is appended to the name handed to the picture opener.
                    OpenPicture openPicture = OpenPictureFactory.Create(clientType, String.Format("{0}(TIF)", qualifiedTifName), extractInformation.NewMap);
                    openPicture.Display();
                }
            }
            catch (CERROR eErr)
            {
                // The error is reported under the dataset title. A user stop, as ErrorHandling
                // defines it, produces no report.
                ErrorHandling.ReportExtractError(eErr, extractInformation.DatasetTitle);
                retVal = false;
            }
            catch (Exception e)
            {
                ErrorHandling.ReportError(e, String.Format(_n("attempting to retrieve \"{0}\""), extractInformation.DatasetTitle));
                retVal = false;
            }
            return retVal;
        }
    }
}
