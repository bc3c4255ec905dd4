/*
 * Downloads one grid extract from a dataset server, records the request as lineage parameters,
 * fetches its metadata and can then show the grid in the chosen client. The constructor only
 * stores the settings, and all the work happens when Download is called. When the original flag is
 * set, the data is requested as a document instead of a grid, and the resulting file is never
 * displayed.
 */
namespace Ixritra.GX.DappleGetData.FileConnectors
{
    using Ixritra.GX.Controls.Helpers;
    using GeoEngine.Core.GXNet;
    using Ixritra.Desktop.GXNet;
    using Options.Client;
    using Options.Grid;

    [TranslationAttribute("core", "GX/DappleGetData")]
    internal class DownloadGrid : TranslateClass
    {
        /// <summary>
        /// Not readonly because it is passed by ref to RequestDocumentData, which may replace it;
        /// later steps then use the updated name.
        /// </summary>
        private string qualifiedGridFileName;
        private readonly DatasetServerLink datasetServerLink;
        private readonly DatasetExtractInformation extractInformation;
        private readonly double resolution;
        private ClientType clientType;
        private DisplayOptions displayOptions;
        private bool original;

        public DownloadGrid(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation, double _resolution, DisplayOptions _display, string _gridFilename, ClientType _clientType, bool _original)
        {
            this.qualifiedGridFileName = _gridFilename;
            this.datasetServerLink     = _datasetServerLink;
            this.extractInformation    = _extractInformation;
            this.resolution            = _resolution;
            this.displayOptions        = _display;
            this.clientType            = _clientType;
            this.original              = _original;
        }

        public bool Download()
        {
            bool success = true;
            CDSEL dataSelectionParameters = null;

            try
            {
                CSYS.AddLineageParameter(@"FIND_DATA::File", this.qualifiedGridFileName);
                CSYS.AddLineageParameter(@"FIND_DATA::Display", this.displayOptions.ToString());
                CSYS.AddLineageParameter(@"FIND_DATA::Download", this.clientType.ToString());
                CSYS.AddLineageParameter(@"FIND_DATA::Resolution", this.resolution.ToString());

                // Created inside the try so the finally block can dispose it; it stays null if
                // Create throws, and the null check skips disposal.
                dataSelectionParameters = CDSEL.Create();
                this.extractInformation.SetExtractionBoundingBox(dataSelectionParameters, true);
                // The resolution is applied after the bounding box so both constraints travel in
                // the same selection object to whichever request follows.
                DownloadHelpers.SetResolutionInSelectionParametersWithReproject(dataSelectionParameters, this.resolution);

                if (this.original)
                {
                    dataSelectionParameters.SetExtractAsDocument(Constant.GS_TRUE);
                    this.datasetServerLink.ServerTASKConnection.RequestDocumentData(this.datasetServerLink.DatasetIdentifier, dataSelectionParameters, ref this.qualifiedGridFileName);
                }
                else
                {
                    this.datasetServerLink.ServerTASKConnection.RequestGridData(this.datasetServerLink.DatasetIdentifier, dataSelectionParameters, this.qualifiedGridFileName);
                }

                // A copy is stripped so the qualified name stays intact for OpenGridFactory below.
                string shortGridFilename = this.qualifiedGridFileName;
                FileUtil.strStripQualifiers(ref shortGridFilename);
                DownloadMetadata.Download(this.datasetServerLink, this.extractInformation, shortGridFilename);

                // Do not display the downloaded data if a the Original Format option was selected.
                if (!this.original && 1 != CSYS.iCheckStop() && this.displayOptions != DisplayOptions.DoNotDisplay)
                {
                    // Reached only when the original flag is off, the user has not stopped the run
                    // (iCheckStop returns 1 on stop) and a display option was chosen.
                    OpenGrid openGrid = OpenGridFactory.Create(this.clientType, this.qualifiedGridFileName, this.extractInformation.NewMap, this.displayOptions);
                    openGrid.Display();
                }
            }
            catch (CERROR exception)
            {
                // Only CERROR is caught and reported against the dataset title; any other
                // exception still goes through the finally block and reaches the caller.
                ErrorHandling.ReportExtractError(exception, this.extractInformation.DatasetTitle);
                success = false;
            }
            finally
            {
                if (dataSelectionParameters != null)
                {
                    dataSelectionParameters.Dispose();     
                }
            }
            // False only after a reported CERROR, so a user stop still returns true.
            return success;
        }
    }
}
