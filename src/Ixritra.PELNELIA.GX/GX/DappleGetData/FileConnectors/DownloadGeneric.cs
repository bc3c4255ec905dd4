/*
 * Runs a download of a dataset that has no local file. It records the extract's lineage, writes
 * the extract box and its projection into the process-wide DAP_ACQUIRE group, then asks an ISAPI
 * file connection to download the dataset by its identifier. Any failure becomes a DownloadResult
 * instead of an exception: a permission refusal is Denied, and anything else is reported and
 * becomes Fail.
 */
using System;
using Ixritra.PELNELIA.GX.Classes;
using Ixritra.PELNELIA.GX.Connection;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    class DownloadGeneric : TranslateClass, IDownloadOperation
    {
        /// <summary>
        /// This download has no local file name.
        /// </summary>
        public string Filename => string.Empty;

        private readonly DatasetServerLink datasetServerLink;
        private readonly DatasetExtractInformation extractInformation;

        private ClientType clientType;


        /// <summary>
        /// The extract information is stored by reference, so later SetDatasetExtents calls on it
        /// change what Download reads.
        /// </summary>
        public DownloadGeneric(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation,
            ClientType _clientType)
        {
            datasetServerLink = _datasetServerLink;
            extractInformation = _extractInformation;
            clientType = _clientType;
        }


        /// <summary>
        /// Lineage and DAP_ACQUIRE values are set before the download starts. The finally clears
        /// the group even on failure, so the values do not carry over into the next download.
        /// </summary>
        public DownloadResult Download()
        {
            var result = DownloadResult.Success;
            try
            {
                // This also throws when no coordinate system was set. It runs before the
                // DAP_ACQUIRE writes, so such a run fails before anything is placed in the group.
                extractInformation.SetLineageParameter();
                SetacQuireExtents();

                // The ISAPI connection gets only a URL and token, with no connection type. The
                // download call below is given no file name or extents, only the dataset
                // identifier.
                var fileConnection =
                    FileConnector.CreateISAPIFileConnection(datasetServerLink.Url,
                        datasetServerLink.ServerConnection.Token);
                fileConnection.DownloadGeneric(datasetServerLink.DatasetIdentifier);

            }
            catch (ExtractionPermissionException)
            {
                // Refusals are Denied without an error report, as in the other download
                // operations.
                result = DownloadResult.Denied;
            }
            catch (Exception ex)
            {
                ErrorHandling.ReportExtractError(ex, extractInformation.DatasetTitle);
                result = DownloadResult.Fail;
            }
            finally
            {
                CSYS.ClearGroup("DAP_ACQUIRE");
            }

            return result;
        }

        /// <summary>
        /// Requires ExtractExtents to be set; a null box throws here, and the download is reported
        /// as failed.
        /// </summary>
        private void SetacQuireExtents()
        {
            CSYS.SetReal("DAP_ACQUIRE", "BOUNDING_BOX_MINX", extractInformation.ExtractExtents.MinX);
            CSYS.SetReal("DAP_ACQUIRE", "BOUNDING_BOX_MINY", extractInformation.ExtractExtents.MinY);
            CSYS.SetReal("DAP_ACQUIRE", "BOUNDING_BOX_MAXX", extractInformation.ExtractExtents.MaxX);
            CSYS.SetReal("DAP_ACQUIRE", "BOUNDING_BOX_MAXY", extractInformation.ExtractExtents.MaxY);
            // The projection values come from the bounding box itself, not from
            // ExtractCoordinateSystem.
            CSYS.SetString("DAP_ACQUIRE", "PROJECTION_NAME", extractInformation.ExtractExtents.GetProjection());
            CSYS.SetString("DAP_ACQUIRE", "PROJECTION_METHOD", extractInformation.ExtractExtents.GetMethod());
            CSYS.SetString("DAP_ACQUIRE", "PROJECTION_DATUM", extractInformation.ExtractExtents.GetDatum());
            CSYS.SetString("DAP_ACQUIRE", "PROJECTION_LOCALTRANSFORM", extractInformation.ExtractExtents.GetLocalDatum());
        }
    }
}
