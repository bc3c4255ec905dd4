/*
 * Runs a batch of dataset downloads described by an XML format document and brings each result
 * into the client application. Process wraps DownloadDatasets with dialog state changes.
 * DownloadDatasets reorders the document's dataset nodes, then for each one fills the shared
 * extraction fields (extents, coordinate system, extraction info) and, for server datasets, the
 * server link, before choosing a Download or Open method from the node's type. Most of those
 * methods read the node's attributes and option child nodes and pass them, with the shared fields,
 * to a matching downloader or opener object. Each dataset's result feeds a counter and an optional
 * completion callback.
 */
using System.Collections.Generic;
using System.Xml;
using Ixritra.Dap;
using Ixritra.GX.DappleGetData.FileConnectors;
using Ixritra.GX.DappleGetData.Options.Grid;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Constant = GeoEngine.Core.GXNet.Constant;
using Ixritra.DappleSearch.DataStore;
using Ixritra.GX.DappleGetData.Options.Client;
using Ixritra.Dap.Common;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using System;
using System.Windows.Forms;
using System.Globalization;

namespace Ixritra.GX.DappleGetData
{
    [Translation("core", "GX/DappleGetData")]
    partial class DappleRequestDownloadData : DappleRequest
    {
        /// <summary>
        /// Format document given to the constructor. Process passes it to DownloadDatasets, which
        /// returns at once if it is null.
        /// </summary>
        private readonly XmlDocument xmlDocument;
        /// <summary>
        /// GetExtentParameters overwrites the four extent fields for each dataset, and
        /// CreateExtractionInformation reads them right after. A value that fails to parse leaves 0
        /// in the matching field.
        /// </summary>
        private double datasetMinX;
        private double datasetMinY;
        private double datasetMaxX;
        private double datasetMaxY;
        /// <summary>
        /// Replaced for each dataset by GetExtentParameters. Only the one still held after the last
        /// dataset is disposed in the finally block of DownloadDatasets.
        /// </summary>
        private CIPJ datasetCoordinateSystem;
        /// <summary>
        /// Read by the Download and Open methods for the current dataset.
        /// CreateExtractionInformation rebuilds it only when all its checks pass, so after a failed
        /// check it still holds the previous dataset's object.
        /// </summary>
        private DatasetExtractInformation datasetExtractInformation;
        /// <summary>
        /// Holds the dataset id, the DAP connection and the XML command connection, built by
        /// CreateServerConnectionInformation. Personal datasets never set it.
        /// </summary>
        private DatasetServerLink datasetServerLink;
        /// <summary>
        /// Created for each server dataset. The one still held when DownloadDatasets ends is
        /// disposed in its finally block.
        /// </summary>
        private CDAP dapTaskConnection;
        /// <summary>
        /// Supplies the dialog state switches, the parent form for message boxes, the auto-extract
        /// flag and the GetProperties call keyed by server URL and dataset id.
        /// </summary>
        private readonly IDownloadLink downloadLink;
        /// <summary>
        /// Selects client-specific branches. The MapInfo value turns on restoring the active map
        /// and refuses voxel, LYR and generic downloads. The ArcMAP value forces point data into a
        /// new map.
        /// </summary>
        private readonly ClientType clientType;
        /// <summary>
        /// Counts server datasets whose type matched a known branch, whether or not the download
        /// reported success. Personal datasets and unrecognised types do not add to it.
        /// </summary>
        private int numberOfDatasetsDownloaded;

        /// <summary>
        /// Read-only view of the counter. Process does not reset it, so a second run on the same
        /// instance adds to the first run's count.
        /// </summary>
        public int NumberOfDatasetsDownloaded
        {
            get { return numberOfDatasetsDownloaded; }
        }


        /// <summary>
        /// Used only when a dataset is not opened in a new map. A MapArea whose MinZ and MaxZ both
        /// differ from Constant.GS_R8DM marks the extraction as 3D.
        /// </summary>
        public BoundingBox MapArea { set; get; }
        public CIPJ MapCoordinateSystem { set; get; }
        /// <summary>
        /// Passed to ChangeLogin on each new server command connection, so it must be set before
        /// Process runs.
        /// </summary>
        public String SecureToken { set; get; }

        /// <summary>
        /// Only stores its arguments. No connection, download or map work happens until Process is
        /// called.
        /// </summary>
        public DappleRequestDownloadData(
            IDownloadLink _downloadLink,
            XmlDocument _xmlDocument,
            ClientType _clientType)
        {
            xmlDocument = _xmlDocument;
            clientType = _clientType;
            downloadLink = _downloadLink;
        }



        /// <summary>
        /// Clears earlier errors, then switches the download dialog into its extraction layout for
        /// the whole batch and back to idle afterwards. The idle switch is reached only when
        /// DownloadDatasets returns without throwing.
        /// </summary>
        public override void Process()
        {
            ErrorHandling.ClearErrors();
            downloadLink.ConfigureDialogForExtraction();
            DownloadDatasets(xmlDocument);
            downloadLink.ConfigureDialogForIdle();
        }

        // Downloads all the relevant datasets, assuming that the right login exists
        // @param oDocument Format specification document
        private void DownloadDatasets(XmlDocument oDocument)
        {
            // A null document does nothing: no progress, no interactive change and no callback.
            if (oDocument == null)
                return;

            // Dataset nodes are read from the children of the root's first child, the extract
            // node. Other children of the root are never visited.
            XmlNode oRootNode = oDocument.DocumentElement;
            XmlNode oExtractNode = oRootNode.FirstChild;

            // The interactive level is saved so the finally block can restore it. The loop runs
            // with it at 0, but DownloadGeneric raises it to 1 for the rest of the batch.
            int previousInteractive = CSYS.iInteractive();
            try
            {
                CSYS.SetInteractive(0);

                // Progress(1) here pairs with Progress(0) in the finally block, so progress is
                // closed even when a download throws.
                CSYS.Progress(1);

                // If we're adding to MapInfo active map, preserve the currently active map for later use
                string currentMap = String.Empty;
                // The name is captured once, before any dataset opens, so every restore below
                // returns to the map that was current when the batch started.
                if (clientType == ClientType.MapInfo && CEMAP.iHaveCurrent() > 0)
                    CEMAP.Current().IGetName(ref currentMap);


                // Only nodes named dataset or personal_dataset survive the reordering.
                // SetDownloadOrderToMatchRenderOrder traces the resulting order.
                IList<XmlNode> downloadOrderDatasetNodeList = SetDownloadOrderToMatchRenderOrder(oExtractNode);
                foreach (XmlNode oDatasetNode in downloadOrderDatasetNodeList)
                {
                    //make sure we have our extraction settings
                    bool addedToMap = false;
                    // Personal datasets are local files. They need extraction info for the new-map
                    // flag but no server connection. They skip the type check here and never reach
                    // the stop check or the counter.
                    if (oDatasetNode.Name.Equals("personal_dataset", StringComparison.OrdinalIgnoreCase))
                    {
                        // A node missing new_map, title or valid extents is skipped entirely,
                        // including the map restore and completion callback further down the loop.
                        if (!CreateExtractionInformation(oDatasetNode))
                            continue;
                        // Whatever the local opener reports becomes the addedToMap value given to
                        // the callback.
                        addedToMap = OpenFileDirectly(oDatasetNode);
                    }
                    else
                    {
                        XmlNode oAttribute;
                        // A server dataset without a non-empty type attribute is skipped before
                        // any connection is made.
                        if ((oAttribute = oDatasetNode.Attributes.GetNamedItem(TranslateClass._n("type"))) == null || string.IsNullOrEmpty(oAttribute.Value))
                            continue;
                        // The short-circuit order matters. The server connection is built only
                        // after the extraction info succeeds, and both must succeed before the
                        // dataset is attempted.
                        if (!CreateExtractionInformation(oDatasetNode) || !CreateServerConnectionInformation(oDatasetNode))
                            continue;

                        // These first three comparisons are case-sensitive ("geotiff", and the
                        // ARCIMS and WMS enum names as written by ToString). They run before the
                        // auto-extract property call and the lineage entries below, so these three
                        // types get neither.
                        if (oAttribute.Value.Equals(TranslateClass._n("geotiff")))
                        {
                            CSYS.ProgName(string.Format(_("Opening GeoTiff {0}..."), datasetExtractInformation.DatasetTitle), 0);
                            addedToMap = this.OpenGeoTiff(oDatasetNode, datasetExtractInformation.NewMap);
                            // Each matched branch adds one to the counter, whatever its return
                            // value.
                            numberOfDatasetsDownloaded++;
                        }
                        else if (oAttribute.Value.Equals(ServerData.ServerType.ARCIMS.ToString()))
                        {
                            CSYS.ProgName(string.Format(_("Extracting dataset {0}..."), datasetExtractInformation.DatasetTitle), 0);
                            addedToMap = this.DownloadArcIMS(oDatasetNode);
                            numberOfDatasetsDownloaded++;
                        }
                        else if (oAttribute.Value.Equals(ServerData.ServerType.WMS.ToString()))
                        {
                            CSYS.ProgName(string.Format(_("Extracting dataset {0}..."), datasetExtractInformation.DatasetTitle), 0);
                            addedToMap = this.DownloadWMS(oDatasetNode);
                            numberOfDatasetsDownloaded++;
                        }
                        else
                        {
                            // In auto-extract mode the properties are requested here for every
                            // type that reaches this branch. The returned value is not used at
                            // this point.
                            if (downloadLink.PerformingAutoExtract)
                                downloadLink.GetProperties(datasetServerLink.ServerXMLConnection.Url, datasetServerLink.DatasetIdentifier);

                            CSYS.ProgName(string.Format(_("Extracting dataset {0} ..."), datasetExtractInformation.DatasetTitle), 0);

                            // Create an extract log entry
                            CSYS.AddLineageParameter("FIND_DATA::Type", oAttribute.Value);
                            // These lineage entries are added for every type that reaches this
                            // branch, including a type that matches none of the checks below.
                            CSYS.AddLineageParameter("FIND_DATA::URL", datasetServerLink.ServerXMLConnection.Url);

                            // Type names from here on compare case-insensitively, so "GRID" and
                            // "Grid" both select DownloadGrid. A type matching none of them
                            // downloads nothing, leaves addedToMap false and is not counted, but
                            // it still reaches the map restore and the callback.
                            if (string.Equals(oAttribute.Value, TranslateClass._n("grid"), StringComparison.OrdinalIgnoreCase))
                            {
                                addedToMap = this.DownloadGrid(oDatasetNode);
                                numberOfDatasetsDownloaded++;
                            }
                            else if (string.Equals(oAttribute.Value, TranslateClass._n("point"), StringComparison.OrdinalIgnoreCase))
                            {
                                addedToMap = this.DownloadPoint(oDatasetNode);
                                numberOfDatasetsDownloaded++;
                            }
                            else if (string.Equals(oAttribute.Value, TranslateClass._n("document"), StringComparison.OrdinalIgnoreCase))
                            {
                                addedToMap = this.DownloadDocument(oDatasetNode);
                                numberOfDatasetsDownloaded++;
                            }
                            else if (string.Equals(oAttribute.Value, TranslateClass._n("map"), StringComparison.OrdinalIgnoreCase))
                            {
                                addedToMap = this.DownloadMap(oDatasetNode);
                                numberOfDatasetsDownloaded++;
                            }
                            else if (string.Equals(oAttribute.Value, TranslateClass._n("database"), StringComparison.OrdinalIgnoreCase))
                            {
                                addedToMap = this.DownloadDatabase(oDatasetNode);
                                numberOfDatasetsDownloaded++;
                            }
                            else if (string.Equals(oAttribute.Value, TranslateClass._n("spf"), StringComparison.OrdinalIgnoreCase))
                            {
                                addedToMap = this.DownloadSPF(oDatasetNode);
                                numberOfDatasetsDownloaded++;
                            }
                            else if (string.Equals(oAttribute.Value, TranslateClass._n("picture"), StringComparison.OrdinalIgnoreCase))
                            {
                                addedToMap = this.DownloadPicture(oDatasetNode);
                                numberOfDatasetsDownloaded++;
                            }

                            else if (string.Equals(oAttribute.Value, TranslateClass._n("voxel"), StringComparison.OrdinalIgnoreCase))
                            {
                                addedToMap = this.DownloadVoxel(oDatasetNode);
                                numberOfDatasetsDownloaded++;
                            }
                            else if (string.Equals(oAttribute.Value, TranslateClass._n("generic"), StringComparison.OrdinalIgnoreCase))
                            {
                                addedToMap = this.DownloadGeneric(oDatasetNode);
                                numberOfDatasetsDownloaded++;
                            }
                            else if (string.Equals(oAttribute.Value, TranslateClass._n("arcgis"), StringComparison.OrdinalIgnoreCase))
                            {
                                addedToMap = this.DownloadArcGIS(oDatasetNode);
                                numberOfDatasetsDownloaded++;
                            }
                            else if (string.Equals(oAttribute.Value, TranslateClass._n("imageserver"), StringComparison.OrdinalIgnoreCase))
                            {
                                addedToMap = this.DownloadImageServer(oDatasetNode);
                                numberOfDatasetsDownloaded++;
                            }
                            else if (string.Equals(oAttribute.Value, TranslateClass._n("picturesection"), StringComparison.OrdinalIgnoreCase))
                            {
                                addedToMap = this.DownloadPictureSection(oDatasetNode);
                                numberOfDatasetsDownloaded++;
                            }
                            else if (string.Equals(oAttribute.Value, TranslateClass._n("gridsection"), StringComparison.OrdinalIgnoreCase))
                            {
                                addedToMap = this.DownloadGridSection(oDatasetNode);
                                numberOfDatasetsDownloaded++;
                            }
                            else if (string.Equals(oAttribute.Value, TranslateClass._n("projectzip"), StringComparison.OrdinalIgnoreCase))
                            {
                                // projectzip uses the document downloader, so it needs the same
                                // file attribute and option child as a document.
                                addedToMap = this.DownloadDocument(oDatasetNode);
                                numberOfDatasetsDownloaded++;
                            }
                        }

                        // Stop is polled only after a server dataset. Breaking here skips this
                        // dataset's map restore and callback, as well as every later dataset.
                        if (CSYS.iCheckStop() == 1)
                        {
                            break;
                        }

                    }

                    // Make the previously active map current again
                    CEMAP previousMap = null;
                    try
                    {
                        // Runs after every dataset that gets this far, not just at the end, so
                        // each download that switched the current map is followed by a switch back
                        // to the saved one.
                        if (clientType == ClientType.MapInfo && !String.IsNullOrEmpty(currentMap))
                        {
                            previousMap = CEMAP.Load(currentMap);
                            previousMap.MakeCurrent();
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // The loaded map handle is released whether or not MakeCurrent succeeded.
                        if (previousMap != null)
                            previousMap.Dispose();
                    }

                    // The callback needs both url and id attributes. A personal dataset without
                    // them gets no notification.
                    if (downloadCompleteCallBack != null)
                    {
                        XmlNode urlAttributeNode = oDatasetNode.Attributes.GetNamedItem("url");
                        XmlNode datasetIdAttributeNode = oDatasetNode.Attributes.GetNamedItem("id");
                        if (urlAttributeNode != null && !String.IsNullOrEmpty(urlAttributeNode.Value) &&
                            datasetIdAttributeNode != null && !String.IsNullOrEmpty(datasetIdAttributeNode.Value))
                        {
                            // The key is the lower-cased url and id joined by an underscore. For
                            // example, url "SrvA" and id "X7" give "srva_x7". ToLower uses the
                            // current culture.
                            downloadCompleteCallBack(String.Format(TranslateClass._n("{0}_{1}"),
                                                                   urlAttributeNode.Value.ToLower(),
                                                                   datasetIdAttributeNode.Value.ToLower()),
                                                     addedToMap);
                        }
                    }
                }
            }
            finally
            {
                // This cleanup runs on a normal end, after a break, and when a download throws.
                CSYS.Progress(0); 
                CSYS.SetInteractive(previousInteractive);
                // Only the objects still referenced at the end are disposed here, since these
                // fields are reassigned for each dataset.
                if (datasetExtractInformation != null)
                    datasetExtractInformation.Dispose();
                if (datasetCoordinateSystem != null)
                    datasetCoordinateSystem.Dispose();
                if (dapTaskConnection != null)
                    dapTaskConnection.Dispose();
            }
        }

        // Creates the server connection that we  will use to download  a dataset
        // @param datasetNode The specification node in the xml file
        // @return True if successful
        private bool CreateServerConnectionInformation(
            XmlNode datasetNode)
        {
            // Both id and url are required. A missing one returns false before any connection
            // object is created.
            XmlNode idAttributeNode = datasetNode.Attributes.GetNamedItem(TranslateClass._n("id"));
            if (idAttributeNode == null || String.IsNullOrEmpty(idAttributeNode.Value))
                return false;
            XmlNode urlAttributeNode = datasetNode.Attributes.GetNamedItem(TranslateClass._n("url"));
            if (urlAttributeNode == null || String.IsNullOrEmpty(urlAttributeNode.Value))
                return false;

            // The DAP connection uses the url with "/DAP" appended, so a url "srv" becomes
            // "srv/DAP", while the XML command connection below uses the bare url.
            this.dapTaskConnection = CDAP.Create(urlAttributeNode.Value + "/DAP", string.Empty);
            // The command's version and timeout are fixed here. The login is switched to
            // SecureToken before the link is built.
            var serverXMLConnection = new Command(urlAttributeNode.Value, Command.Version.v21_1, Configuration.HttpTimeout);
            serverXMLConnection.ChangeLogin(this.SecureToken);

            // Replaces datasetServerLink for this dataset. The download methods read the server
            // URL and dataset id back from it.
            datasetServerLink = new DatasetServerLink(
                        idAttributeNode.Value,
                        this.dapTaskConnection,
                        serverXMLConnection);
            return true;
        }

        // Creates extraction information (metadata for how the data are to be brought in) this is
        // used to locate the data within GX
        // @returns True if successful
        private bool CreateExtractionInformation(
            XmlNode datasetNode)
        {
            // Every check runs even after one fails, so GetExtentParameters always updates the
            // extent fields. bRet collects the overall result.
            bool bRet = true;
            bool blNewMap = false;

            // new_map must be a string Boolean.TryParse accepts, such as "true" or " False "
            // (case-insensitive, surrounding spaces allowed). Values such as "1" or "yes" fail.
            XmlNode newMapAttributeNode = datasetNode.Attributes.GetNamedItem("new_map");
            if (newMapAttributeNode == null || String.IsNullOrEmpty(newMapAttributeNode.Value))
                bRet = false;
            else if (!Boolean.TryParse(newMapAttributeNode.Value, out blNewMap))
                bRet = false;

            XmlNode titleAttributeNode = datasetNode.Attributes.GetNamedItem("title");
            if (titleAttributeNode == null || String.IsNullOrEmpty(titleAttributeNode.Value))
                bRet = false;

            // The stylesheet attribute is optional and never affects the result.
            XmlNode strMetaStyleSheetAttributeNode = datasetNode.Attributes.GetNamedItem("meta_stylesheet_name");

            if (!GetExtentParameters(datasetNode))
                bRet = false;

            if (bRet)
            {

                // Built only when every required value was valid, so titleAttributeNode is
                // non-null at this point.
                datasetExtractInformation = new DatasetExtractInformation(titleAttributeNode.Value);
                // The extents go in as a box whose Z bounds are both Constant.GS_R8DM, expressed
                // in the dataset's own coordinate system.
                datasetExtractInformation.SetDatasetExtents(
                //with desired extents , e.g. from metainformation clicked by user
                datasetCoordinateSystem,
                Constant.SetCoordinateSystem(datasetMinX, datasetMinY, Constant.GS_R8DM, datasetMaxX, datasetMaxY, Constant.GS_R8DM, datasetCoordinateSystem)
                );
                datasetExtractInformation.NewMap = blNewMap;
                // MapIs3D starts false and is set only for additions to an existing map. With
                // new_map true, the Z range of MapArea is ignored.
                datasetExtractInformation.MapIs3D = false;
                if (!blNewMap && MapArea != null)
                    if (MapArea.MaxZ != Constant.GS_R8DM && MapArea.MinZ != Constant.GS_R8DM)
                        datasetExtractInformation.MapIs3D = true;
                if (strMetaStyleSheetAttributeNode != null && !String.IsNullOrEmpty(strMetaStyleSheetAttributeNode.Value))
                    datasetExtractInformation.MetadataStylesheet = strMetaStyleSheetAttributeNode.Value;
            }
            return bRet;
        }

        // handles files directly added to the personal datasets area
        // @returns True if successful
        private bool OpenFileDirectly(
            XmlNode datasetNode)
        {
            // A missing or empty filename makes the personal dataset fail without any message.
            XmlNode filenameAttributeNode = datasetNode.Attributes.GetNamedItem("filename");
            if (filenameAttributeNode == null || String.IsNullOrEmpty(filenameAttributeNode.Value))
                return false;

            string filename = filenameAttributeNode.Value;
            string strippedFilename = filename;
            // The stripped copy is used only for the existence test. The openers below still
            // receive the original filename with its qualifiers.
            FileUtil.strStripQualifiers(ref strippedFilename);
            // does the file really exist?
            if (!System.IO.File.Exists(strippedFilename))
                return false;

            // type is required here even though the loop did not check it for personal datasets.
            XmlNode typeAttributeNode = datasetNode.Attributes.GetNamedItem("type");
            if (typeAttributeNode == null || String.IsNullOrEmpty(typeAttributeNode.Value))
                return false;
            // With the value lower-cased and the comparisons ignoring case, "Grid" and "GRID" both
            // pick the grid branch.
            string strFileType = typeAttributeNode.Value.ToLower();

            if (strFileType.Equals(TranslateClass._n("grid"), StringComparison.OrdinalIgnoreCase))
            {
                // A personal grid always opens as a colour image, using the new-map flag from the
                // extraction info built for this node.
                OpenGrid openGrid = OpenGridFactory.Create(clientType, filename, datasetExtractInformation.NewMap, Options.Grid.DisplayOptions.ColourImage);
                openGrid.Display();
            }
            else if (strFileType.Equals(TranslateClass._n("database"), StringComparison.OrdinalIgnoreCase))
            {
                // The database opener is opened, displayed and then disposed within this branch.
                OpenDatabase openDatabase = new OpenDatabase(filename, clientType);
                openDatabase.Open();
                openDatabase.Display();
                openDatabase.Dispose();
            }
            else if (strFileType.Equals(TranslateClass._n("picture"), StringComparison.OrdinalIgnoreCase))
            {
                OpenPicture openPicture = OpenPictureFactory.Create(clientType, filename, datasetExtractInformation.NewMap);
                openPicture.Display();

            }
            else if (strFileType.Equals(TranslateClass._n("spf"), StringComparison.OrdinalIgnoreCase))
            {
                // SPF opening takes the whole extraction info rather than just the new-map flag.
                OpenSPF openSPF = OpenSPFFactory.Create(datasetExtractInformation, filename, clientType);
                openSPF.Open();
            }
            else if (strFileType.Equals(TranslateClass._n("voxel"), StringComparison.OrdinalIgnoreCase))
            {
                OpenVoxel openVoxel = new OpenVoxel(filename, clientType);
                openVoxel.Display();
            }
            else if (strFileType.Equals(TranslateClass._n("arcgis"), StringComparison.OrdinalIgnoreCase))
            {
                OpenLayer openLayer = OpenLayerFactory.Create(clientType, filename, datasetExtractInformation.NewMap);
                openLayer.Display();
            }
            else
            {
                // An unrecognised type shows an information box naming the type, and the method
                // reports failure.
                MessageBox.Show(downloadLink.GetParentForm(), String.Format(_("Add support for personal dap datasets of type {0}"), strFileType), _("TODO"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        // re-arranges the extract node so that we download new_maps last
        //@return List with download order
        private static IList<XmlNode> SetDownloadOrderToMatchRenderOrder(
            XmlNode oExtractNode
            )
        {
            // First pass: dataset nodes whose new_map is not "true" (ignoring case), in document
            // order. The name test is case-sensitive. Every node named dataset must carry a
            // new_map attribute, because Attributes["new_map"].Value is read directly.
            List<XmlNode> downloadOrderDatasetNodeList = new List<XmlNode>();
            foreach (XmlNode oDatasetNode in oExtractNode.ChildNodes)
            {
                // Identify all datasets that are not new_map datasets so that they can be done first
                if (oDatasetNode.Name.Equals(TranslateClass._n("dataset")) &&
                    (!oDatasetNode.Attributes["new_map"].Value.Equals(TranslateClass._n("true"), StringComparison.OrdinalIgnoreCase)))
                {
                    downloadOrderDatasetNodeList.Add(oDatasetNode);
                }
            }
            // the last non-map datasets must be brought in first so that they form the base for the map
            downloadOrderDatasetNodeList.Reverse();
            // Second pass appends, in document order, the new_map datasets and every
            // personal_dataset node. For example, children A(false), B(true), C(false),
            // P(personal) come out as C, A, B, P.
            foreach (XmlNode oDatasetNode in oExtractNode.ChildNodes)
            {
                // Identify all new_map datasets, so that they can be done last
                if (oDatasetNode.Name.Equals(TranslateClass._n("dataset")) &&
                    oDatasetNode.Attributes["new_map"].Value.Equals(TranslateClass._n("true"), StringComparison.OrdinalIgnoreCase) ||
                    oDatasetNode.Name.Equals(TranslateClass._n("personal_dataset"), StringComparison.OrdinalIgnoreCase))
                {
                    downloadOrderDatasetNodeList.Add(oDatasetNode);
                }
            }
            return downloadOrderDatasetNodeList;
        }

        // interprets the extent settings from the xml format document
        // @returns True if successful
        private bool GetExtentParameters(
            XmlNode datasetNode)
        {
            // All five attributes are checked for presence first. If any is missing or empty,
            // nothing is parsed and the extent fields keep their previous values.
            bool bRet = true;
            XmlNode minXAttributeNode = datasetNode.Attributes.GetNamedItem("minx");
            if (minXAttributeNode == null || String.IsNullOrEmpty(minXAttributeNode.Value))
                bRet = false;
            XmlNode minYAttributeNode = datasetNode.Attributes.GetNamedItem("miny");
            if (minYAttributeNode == null || String.IsNullOrEmpty(minYAttributeNode.Value))
                bRet = false;
            XmlNode maxXAttributeNode = datasetNode.Attributes.GetNamedItem("maxx");
            if (maxXAttributeNode == null || String.IsNullOrEmpty(maxXAttributeNode.Value))
                bRet = false;
            XmlNode maxYAttributeNode = datasetNode.Attributes.GetNamedItem("maxy");
            if (maxYAttributeNode == null || String.IsNullOrEmpty(maxYAttributeNode.Value))
                bRet = false;
            XmlNode coordinateSystemAttributeNode = datasetNode.Attributes.GetNamedItem("coordinate_system");
            if (coordinateSystemAttributeNode == null || String.IsNullOrEmpty(coordinateSystemAttributeNode.Value))
                bRet = false;
            if (!bRet)
                return bRet;

            // Parsing uses the invariant culture with NumberStyles.Any, so "1234.5", "-12.5" and
            // "1e3" parse, the last as 1000. On failure TryParse writes 0 into the field, and the
            // method still goes on to build the coordinate system.
            if (!Double.TryParse(minXAttributeNode.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out datasetMinX))
                bRet = false;
            if (!Double.TryParse(minYAttributeNode.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out datasetMinY))
                bRet = false;
            if (!Double.TryParse(maxXAttributeNode.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out datasetMaxX))
                bRet = false;
            if (!Double.TryParse(maxYAttributeNode.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out datasetMaxY))
                bRet = false;

            // A null result counts as failure. A non-null one replaces the field even when a
            // number failed to parse.
            datasetCoordinateSystem = MakeCoordinateSystemFromXMLString(coordinateSystemAttributeNode.Value);
            if (datasetCoordinateSystem == null)
                bRet = false;

            return bRet;
        }

        // Downloads the raw grid data, std options are either Shaded Colour Image (default)
        // or Colour Image
        // @param oDatasetNode The xml format document settings for this dataset
        // @return True if successful
        private bool DownloadGrid(
            XmlNode oDatasetNode)
        {
            //settings
            Options.Grid.DisplayOptions eDisplayOption = Options.Grid.DisplayOptions.ShadedColourImage;

            // The file, original and resolution attributes and a non-empty first child node are
            // all required. Any gap returns false with no message.
            XmlNode fileAttributeNode = oDatasetNode.Attributes.GetNamedItem("file");
            if (fileAttributeNode == null || String.IsNullOrEmpty(fileAttributeNode.Value))
                return false;
            string strGridName = fileAttributeNode.Value;

            XmlNode originalAttributeNode = oDatasetNode.Attributes.GetNamedItem("original");
            if (originalAttributeNode == null || String.IsNullOrEmpty(originalAttributeNode.Value))
                return false;
            bool original = false;
            // original only needs to be present. A value such as "yes" fails TryParse and leaves
            // it false.
            Boolean.TryParse(originalAttributeNode.Value, out original);

            XmlNode resolutionAttributeNode = oDatasetNode.Attributes.GetNamedItem("resolution");
            if (resolutionAttributeNode == null || String.IsNullOrEmpty(resolutionAttributeNode.Value))
                return false;

            // The first child's text names a display option, matched ignoring case, so
            // "colourimage" gives ColourImage. A name that is not a member makes Enum.Parse throw
            // ArgumentException, which leaves DownloadDatasets through its finally block.
            XmlNode displayOptionsNode = oDatasetNode.FirstChild;
            if (displayOptionsNode == null || String.IsNullOrEmpty(displayOptionsNode.InnerText))
                return false;
            eDisplayOption = (Options.Grid.DisplayOptions)System.Enum.Parse(eDisplayOption.GetType(), displayOptionsNode.InnerText, true);

            double dblGridResolution = Constant.GS_R8DM;
            // TryParse always writes its out value, so an unparsable resolution such as "abc"
            // reaches DownloadGrid as 0, not GS_R8DM.
            Double.TryParse(resolutionAttributeNode.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out dblGridResolution);

            DownloadGrid downloadGrid = new DownloadGrid(datasetServerLink, datasetExtractInformation, dblGridResolution,
                                                eDisplayOption, strGridName, clientType, original);
            return downloadGrid.Download();
        }

        // Downloads point data to the file given in the xml format document
        // @param oDatasetNode The specification node in the xml file
        // @return True if successful
        private bool DownloadPoint(
            XmlNode oDatasetNode)
        {
            // Only file is required. For ArcMAP clients, NewMap is forced to true on the shared
            // extraction info before the downloader is built.
            XmlNode fileAttributeNode = oDatasetNode.Attributes.GetNamedItem("file");
            if (fileAttributeNode == null || String.IsNullOrEmpty(fileAttributeNode.Value))
                return false;
            if (clientType == ClientType.ArcMAP)
            {
                datasetExtractInformation.NewMap = true;
            }
            // The properties for this dataset come from downloadLink, keyed by server URL and
            // dataset id, and are passed to the downloader.
            DownloadPoint downloadPoint = new DownloadPoint(datasetServerLink, datasetExtractInformation, downloadLink.GetProperties(datasetServerLink.ServerXMLConnection.Url, datasetServerLink.DatasetIdentifier), fileAttributeNode.Value, clientType);

            return downloadPoint.Download();
        }

        // Downloads a document datafile, then optionally opens (depending on document extension type and file
        // @param oDatasetNode The xml format document specification for one dataset
        // @return True if successful
        private bool DownloadDocument(
            XmlNode oDatasetNode)
        {
            //defaults
            Options.Document.DownloadOptions eOpenOption = Options.Document.DownloadOptions.DownloadOnly;

            // file and a non-empty first child naming a DownloadOptions member are required. The
            // DownloadOnly default is always replaced by the parsed value or the method leaves
            // early.
            XmlNode fileAttributeNode = oDatasetNode.Attributes.GetNamedItem("file");
            if (fileAttributeNode == null || String.IsNullOrEmpty(fileAttributeNode.Value))
                return false;
            string strFileName = fileAttributeNode.Value;

            XmlNode openOptionsNode = oDatasetNode.FirstChild;
            if (openOptionsNode == null || String.IsNullOrEmpty(openOptionsNode.InnerText))
                return false;

            eOpenOption = (Options.Document.DownloadOptions)System.Enum.Parse(eOpenOption.GetType(), openOptionsNode.InnerText, true);
            DownloadDocument downloadDocument = new DownloadDocument(datasetServerLink, datasetExtractInformation, downloadLink.GetProperties(datasetServerLink.ServerXMLConnection.Url, datasetServerLink.DatasetIdentifier), eOpenOption, strFileName, clientType);
            return downloadDocument.Download();
        }

        // Downloads a map to a .map file, possibly in a group.
        // @param oDatasetNode The xml format document specification for one dataset
        // @return True if successful
        private bool DownloadMap(
            XmlNode oDatasetNode)
        {
            XmlNode groupAttributeNode;
            // The file, group and resolution attributes are all required.
            XmlNode fileAttributeNode = oDatasetNode.Attributes.GetNamedItem("file");
            if (fileAttributeNode == null || String.IsNullOrEmpty(fileAttributeNode.Value))
                return false;
            string strFileName = fileAttributeNode.Value;

            groupAttributeNode = oDatasetNode.Attributes.GetNamedItem("group");
            if (groupAttributeNode == null || String.IsNullOrEmpty(groupAttributeNode.Value))
                return false;

            XmlNode resolutionAttributeNode = oDatasetNode.Attributes.GetNamedItem("resolution");
            if (resolutionAttributeNode == null || String.IsNullOrEmpty(resolutionAttributeNode.Value))
                return false;
            double dblMapResolution = Constant.GS_R8DM;
            // As in DownloadGrid, a resolution that fails to parse becomes 0.
            Double.TryParse(resolutionAttributeNode.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out dblMapResolution);

            // The output always gets a .map extension: "survey.grd" becomes "survey.map", and
            // "survey" becomes "survey.map".
            DownloadMap downloadMap = new DownloadMap(datasetServerLink, datasetExtractInformation, dblMapResolution, System.IO.Path.ChangeExtension(strFileName, ".map"), groupAttributeNode.Value, clientType);
            return downloadMap.Download();
        }

        // Downloads a database file.
        // @param oDatasetNode Xml format document specification for this dataset
        // @return True if successful
        private bool DownloadDatabase(
            XmlNode oDatasetNode)
        {
            // Returns false without creating a downloader when file is missing.
            bool bRet = false;
            XmlNode fileAttributeNode = oDatasetNode.Attributes.GetNamedItem("file");
            if (fileAttributeNode == null || String.IsNullOrEmpty(fileAttributeNode.Value))
                return bRet;

            DownloadDatabase downloadDatabase = new DownloadDatabase(datasetServerLink, datasetExtractInformation, downloadLink.GetProperties(datasetServerLink.ServerXMLConnection.Url, datasetServerLink.DatasetIdentifier), fileAttributeNode.Value, clientType);
            bRet = downloadDatabase.Download();
            // The result is kept in bRet before the downloader is disposed.
            downloadDatabase.Dispose();
            return bRet;
        }

        // Retrieves a picture from the server using whatever method was decided and optionally
        // displays a map, the map node (for groups of pictures) might be a 'false'
        // node in the tree, for display purposes only
        // @param oDatasetNode The specification node in the xml file
        // @return True if successful
        private bool DownloadPicture(
            XmlNode oDatasetNode)
        {
            XmlNode sourceAttributeNode, downloadOptionsNode, resolutionAttributeNode, displayOptionsNode;
            XmlNode originalAttributeNode = null;

            XmlNode fileAttributeNode;
            Options.Picture.DownloadOptions eDownloadOption = Options.Picture.DownloadOptions.Original;
            Options.Picture.DisplayOptions eDisplayOption = Options.Picture.DisplayOptions.DownloadAndDisplay;
            string strFileName = null;

            // Required in order: the file, original and resolution attributes, then two child
            // nodes. The first child gives the download option and its next sibling the display
            // option.
            fileAttributeNode = oDatasetNode.Attributes.GetNamedItem("file");
            if (fileAttributeNode == null || String.IsNullOrEmpty(fileAttributeNode.Value))
                return false;
            strFileName = fileAttributeNode.Value;

            originalAttributeNode = oDatasetNode.Attributes.GetNamedItem("original");
            if (originalAttributeNode == null || String.IsNullOrEmpty(originalAttributeNode.Value))
                return false;
            bool original = false;
            // As in DownloadGrid, an unparsable original value becomes false.
            Boolean.TryParse(originalAttributeNode.Value, out original);


            resolutionAttributeNode = oDatasetNode.Attributes.GetNamedItem("resolution");
            if (resolutionAttributeNode == null || String.IsNullOrEmpty(resolutionAttributeNode.Value))
                return false;

            downloadOptionsNode = oDatasetNode.FirstChild;
            if (downloadOptionsNode == null || String.IsNullOrEmpty(downloadOptionsNode.InnerText))
                return false;
            // Matched ignoring case. A name that is not a member throws ArgumentException.
            eDownloadOption = (Options.Picture.DownloadOptions)System.Enum.Parse(eDownloadOption.GetType(), downloadOptionsNode.InnerText, true);

            displayOptionsNode = downloadOptionsNode.NextSibling;
            if (displayOptionsNode == null || String.IsNullOrEmpty(displayOptionsNode.InnerText))
                return false;
            eDisplayOption = (Options.Picture.DisplayOptions)System.Enum.Parse(eDisplayOption.GetType(), displayOptionsNode.InnerText, true);

            // Unlike DownloadGrid and DownloadMap, a resolution that fails to parse makes this
            // method return false.
            double dblGridResolution;;
            if (!Double.TryParse(resolutionAttributeNode.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out dblGridResolution))
                return false;

            DownloadPicture downloadPicture = new DownloadPicture(datasetServerLink, datasetExtractInformation,
                                                                  dblGridResolution,
                                                                  eDownloadOption,
                                                                  eDisplayOption,
                                                                  strFileName,
                                                                  clientType,
                                                                  original);

            return downloadPicture.Download();
        }

        // Voxel is a collection of 3D models.
        // This should be extracted to a map, if the client will support it, otherwise display an error
        // @param oDatasetNode The xml format document specification for this dataset
        // @return True if successful
        private bool DownloadVoxel(
            XmlNode oDatasetNode)
        {
            XmlNode groupAttributeNode;
            // The file, group and resolution attributes are checked before the client test, so a
            // MapInfo client sees the message only for an otherwise complete node.
            XmlNode fileAttributeNode = oDatasetNode.Attributes.GetNamedItem("file");
            if (fileAttributeNode == null || String.IsNullOrEmpty(fileAttributeNode.Value))
                return false;
            string strFileName = fileAttributeNode.Value;

            groupAttributeNode = oDatasetNode.Attributes.GetNamedItem("group");
            if (groupAttributeNode == null || String.IsNullOrEmpty(groupAttributeNode.Value))
                return false;
            XmlNode resolutionAttributeNode = oDatasetNode.Attributes.GetNamedItem("resolution");
            if (resolutionAttributeNode == null || String.IsNullOrEmpty(resolutionAttributeNode.Value))
                return false;

            if (clientType == ClientType.MapInfo)
            {
                // The message and its caption name the file being refused. Nothing is downloaded.
                MessageBox.Show(downloadLink.GetParentForm(), String.Format(_("Unable to download \"{0}\" because Voxels are not a supported format."), strFileName), String.Format(_("Unable to retrieve \"{0}\""), strFileName), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false; 
            }
            double dblMapResolution = Constant.GS_R8DM;
            Double.TryParse(resolutionAttributeNode.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out dblMapResolution);

            DownloadVoxel downloadVoxel = new DownloadVoxel(datasetServerLink,
                                                            datasetExtractInformation,
                                                            dblMapResolution,
                                                            groupAttributeNode.Value,
                                                            strFileName,
                                                            clientType);
            return downloadVoxel.Download();
        }

        // Downloads a GridSection
        // @param oDatasetNode The xml format document settings for this dataset
        // @return True if successful
        private bool DownloadGridSection(
            XmlNode oDatasetNode)
        {
            // Follows DownloadGrid without the original attribute. The display option comes from
            // the first child node.
            Options.SectionGrid.DisplayOptions eDisplayOption = Options.SectionGrid.DisplayOptions.DownloadAndDisplay;

            XmlNode fileAttributeNode = oDatasetNode.Attributes.GetNamedItem("file");
            if (fileAttributeNode == null || String.IsNullOrEmpty(fileAttributeNode.Value))
                return false;

            XmlNode resolutionAttributeNode = oDatasetNode.Attributes.GetNamedItem("resolution");
            if (resolutionAttributeNode == null || String.IsNullOrEmpty(resolutionAttributeNode.Value))
                return false;

            XmlNode displayOptionsNode = oDatasetNode.FirstChild;
            if (displayOptionsNode == null || String.IsNullOrEmpty(displayOptionsNode.InnerText))
                return false;
            eDisplayOption = (Options.SectionGrid.DisplayOptions)System.Enum.Parse(eDisplayOption.GetType(), displayOptionsNode.InnerText, true);

            double dblGridResolution = Constant.GS_R8DM;
            // A resolution that fails to parse becomes 0.
            Double.TryParse(resolutionAttributeNode.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out dblGridResolution);
            DownloadGridSection downloadGridSection = new DownloadGridSection(datasetServerLink, datasetExtractInformation, dblGridResolution,
                                                eDisplayOption, fileAttributeNode.Value, clientType);
            return downloadGridSection.Download();
        }

        // Retrieves a section picture from the server using whatever method was decided and optionally
        // displays a map, the map node (for groups of pictures) might be a 'false'
        // node in the tree, for display purposes only
        // @param oDatasetNode The specification node in the xml file
        // @return True if successful
        private bool DownloadPictureSection(
            XmlNode oDatasetNode)
        {
            XmlNode fileAttributeNode;
            XmlNode displayOptionsNode = null;
            Options.SectionPicture.DisplayOptions eDisplayOption = Options.SectionPicture.DisplayOptions.DownloadAndDisplay;

            // file, resolution and a first-child display option are required. Unlike
            // DownloadPicture, there is no download option or original flag.
            fileAttributeNode = oDatasetNode.Attributes.GetNamedItem("file");
            if (fileAttributeNode == null || String.IsNullOrEmpty(fileAttributeNode.Value))
                return false;

            XmlNode resolutionAttributeNode = oDatasetNode.Attributes.GetNamedItem("resolution");
            if (resolutionAttributeNode == null || String.IsNullOrEmpty(resolutionAttributeNode.Value))
                return false;

            displayOptionsNode = oDatasetNode.FirstChild;
            if (displayOptionsNode == null || String.IsNullOrEmpty(displayOptionsNode.InnerText))
                return false;
            eDisplayOption = (Options.SectionPicture.DisplayOptions)System.Enum.Parse(eDisplayOption.GetType(), displayOptionsNode.InnerText, true);

            double dblGridResolution = Constant.GS_R8DM;
            // Here too, a resolution that fails to parse becomes 0.
            Double.TryParse(resolutionAttributeNode.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out dblGridResolution);
            DownloadPictureSection downloadPictureSection = new DownloadPictureSection(datasetServerLink, datasetExtractInformation,
                                                                  dblGridResolution,
                                                                  eDisplayOption,
                                                                  fileAttributeNode.Value,
                                                                  clientType);

            return downloadPictureSection.Download();
        }

        // Downloads an image server dataset and optionally displays it
        // @param oDatasetNode The specification node in the xml file
        // @return True if successful
        private bool DownloadImageServer(XmlNode oDatasetNode)
        {
            Options.ImageServer.DisplayOptions eDisplayOption = Options.ImageServer.DisplayOptions.DownloadAndDisplay;
            XmlNode fileAttributeNode;
            XmlNode displayOptionsNode = null;
            // The file, imageWidth and imageHeight attributes and a first-child display option are
            // required.
            fileAttributeNode = oDatasetNode.Attributes.GetNamedItem("file");
            if (fileAttributeNode == null || String.IsNullOrEmpty(fileAttributeNode.Value))
                return false;
            // The 800 defaults never survive. A present value that fails Int32.TryParse, such as
            // "800px", overwrites them with 0.
            int imageWidth = 800;
            int imageHeight = 800;
            XmlNode imageWidthAttributeNode = oDatasetNode.Attributes.GetNamedItem("imageWidth");
            if (imageWidthAttributeNode == null || String.IsNullOrEmpty(imageWidthAttributeNode.Value))
                return false;
            Int32.TryParse(imageWidthAttributeNode.Value, out imageWidth);
            XmlNode imageHeightAttributeNode = oDatasetNode.Attributes.GetNamedItem("imageHeight");
            if (imageHeightAttributeNode == null || String.IsNullOrEmpty(imageHeightAttributeNode.Value))
                return false;
            Int32.TryParse(imageHeightAttributeNode.Value, out imageHeight);
            displayOptionsNode = oDatasetNode.FirstChild;
            if (displayOptionsNode == null || String.IsNullOrEmpty(displayOptionsNode.InnerText))
                return false;
            eDisplayOption = (Options.ImageServer.DisplayOptions)System.Enum.Parse(eDisplayOption.GetType(), displayOptionsNode.InnerText, true);

            DownloadImageServer downloadImageServer = new DownloadImageServer(datasetServerLink, datasetExtractInformation,
                                                                  imageWidth,
                                                                  imageHeight,
                                                                  eDisplayOption,
                                                                  fileAttributeNode.Value,
                                                                  clientType);
            return downloadImageServer.Download();
        }

        // Downloads an ArcGIS layer file and optionally displays it
        // @param oDatasetNode The specification node in the xml file
        // @return True if successful
        private bool DownloadArcGIS(XmlNode oDatasetNode)
        {
            Options.ArcGIS.DownloadOptions eDownloadOption = Options.ArcGIS.DownloadOptions.DownloadOnly;

            XmlNode fileAttributeNode;
            XmlNode downloadOptionsNode;
            // The download option is parsed before the client check, so an invalid option throws
            // even for a MapInfo client.
            fileAttributeNode = oDatasetNode.Attributes.GetNamedItem("file");
            if (fileAttributeNode == null || String.IsNullOrEmpty(fileAttributeNode.Value))
                return false;
            downloadOptionsNode = oDatasetNode.FirstChild;
            if (downloadOptionsNode == null || String.IsNullOrEmpty(downloadOptionsNode.InnerText))
                return false;
            eDownloadOption = (Options.ArcGIS.DownloadOptions)System.Enum.Parse(eDownloadOption.GetType(), downloadOptionsNode.InnerText, true);


            // MapInfo clients are refused after validation, with a message and a false result.
            if (clientType == ClientType.MapInfo)
            {
                MessageBox.Show(downloadLink.GetParentForm(), _("Unable to download dataset because LYR is not a supported format."), _("Unable to retrieve dataset"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            DownloadLayer downloadLayer = new DownloadLayer(datasetServerLink, datasetExtractInformation, eDownloadOption, fileAttributeNode.Value, clientType);

            return downloadLayer.Download();
        }

        // Downloads a generic dataset
        // @param oDatasetNode The xml format document specification for one dataset
        // @return True if successful
        private bool DownloadGeneric(XmlNode oDatasetNode)
        {
            // No attributes are read here. All inputs come from the shared extraction info, the
            // server link and the link's properties.
            if (clientType == ClientType.MapInfo)
            {
                // not supporting acQuire in MapInfo
                MessageBox.Show(downloadLink.GetParentForm(), _("Unable to download dataset because acQuire is not a supported format."),
                                _("Unable to retrieve dataset"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                return false;
            }

            // This method sets interactive to 1 and does not reset it, so later datasets in the
            // same batch run with it at 1 until the finally block of DownloadDatasets restores the
            // saved level.
            CSYS.SetInteractive(1);

            DownloadGeneric downloadGeneric = new DownloadGeneric(datasetServerLink, datasetExtractInformation, downloadLink.GetProperties(datasetServerLink.ServerXMLConnection.Url, datasetServerLink.DatasetIdentifier), clientType);
            return downloadGeneric.Download();
        }

        // Opens a GeoTiff file and optionally displays it
        // @param oDatasetNode The specification node in the xml file
        // @return True if successful
        private bool OpenGeoTiff(XmlNode oDatasetNode, bool blNewMap)
        {
            XmlNode displayOptionsNode;
            Options.Picture.DisplayOptions eDisplayOption = Options.Picture.DisplayOptions.DownloadAndDisplay;
            string strFileName = null;

            // Nothing is fetched from the server here. The file attribute names a file that is
            // handed to the picture opener.
            XmlNode fileAttributeNode = oDatasetNode.Attributes.GetNamedItem("file");
            if (fileAttributeNode == null || String.IsNullOrEmpty(fileAttributeNode.Value))
                return false;
            strFileName = fileAttributeNode.Value;
            // "(TIF)" is appended to the name, so "scan.tif" becomes "scan.tif(TIF)".
            strFileName = String.Format("{0}(TIF)", strFileName);

            displayOptionsNode = oDatasetNode.FirstChild;
            if (displayOptionsNode == null || String.IsNullOrEmpty(displayOptionsNode.InnerText))
                return false;
            eDisplayOption = (Options.Picture.DisplayOptions)System.Enum.Parse(eDisplayOption.GetType(), displayOptionsNode.InnerText, true);

            // Any other display option returns true without opening anything, and the caller
            // passes that true to the callback as addedToMap.
            if (eDisplayOption == Options.Picture.DisplayOptions.DownloadAndDisplay)
            {
                    OpenPicture openPicture = OpenPictureFactory.Create(clientType, strFileName, blNewMap);
                    openPicture.Display();
            }
            return true;
        }

        // Downloads an arcims dataset and optionally displays it
        // @param oDatasetNode The specification node in the xml file
        // @return True if successful
        private bool DownloadArcIMS(XmlNode oDatasetNode)
        {
            Options.Picture.DisplayOptions eDisplayOption = Options.Picture.DisplayOptions.DownloadAndDisplay;

            // Six attributes are required (file, imageWidth, imageHeight, minScale, maxScale,
            // serviceName), plus the display option in the first child node.
            XmlNode fileAttributeNode = oDatasetNode.Attributes.GetNamedItem("file");
            if (fileAttributeNode == null || String.IsNullOrEmpty(fileAttributeNode.Value))
                return false;
            string strFilename = fileAttributeNode.Value;

            XmlNode imageWidthAttributeNode = oDatasetNode.Attributes.GetNamedItem("imageWidth");
            if (imageWidthAttributeNode == null || String.IsNullOrEmpty(imageWidthAttributeNode.Value))
                return false;

            XmlNode imageHeightAttributeNode = oDatasetNode.Attributes.GetNamedItem("imageHeight");
            if (imageHeightAttributeNode == null || String.IsNullOrEmpty(imageHeightAttributeNode.Value))
                return false;

            XmlNode minScaleAttributeNode = oDatasetNode.Attributes.GetNamedItem("minScale");
            if (minScaleAttributeNode == null || String.IsNullOrEmpty(minScaleAttributeNode.Value))
                return false;

            XmlNode maxScaleAttributeNode = oDatasetNode.Attributes.GetNamedItem("maxScale");
            if (maxScaleAttributeNode == null || String.IsNullOrEmpty(maxScaleAttributeNode.Value))
                return false;

            XmlNode serviceNameAttributeNode = oDatasetNode.Attributes.GetNamedItem("serviceName");
            if (serviceNameAttributeNode == null || String.IsNullOrEmpty(serviceNameAttributeNode.Value))
                return false;

            XmlNode displayOptionsNode = oDatasetNode.FirstChild;
            if (displayOptionsNode == null || String.IsNullOrEmpty(displayOptionsNode.InnerText))
                return false;
            eDisplayOption = (Options.Picture.DisplayOptions)System.Enum.Parse(eDisplayOption.GetType(), displayOptionsNode.InnerText, true);

            // Numbers go through System.Convert, which uses the current culture and throws
            // FormatException on text such as "12px", or on "800.5" for the Int32 conversions.
            // Height is passed before width.
            DownloadArcIMS downloadArcIMS = new DownloadArcIMS(datasetServerLink, datasetExtractInformation,
                                                                    serviceNameAttributeNode.Value,
                                                                    System.Convert.ToDouble(minScaleAttributeNode.Value),
                                                                    System.Convert.ToDouble(maxScaleAttributeNode.Value),
                                                                    System.Convert.ToInt32(imageHeightAttributeNode.Value),
                                                                    System.Convert.ToInt32(imageWidthAttributeNode.Value),
                                                                    eDisplayOption, strFilename, clientType);
            return downloadArcIMS.Download();
        }

        /// <summary>
        /// Builds a WMS image download from the file, imageWidth, imageHeight, mapFormat and
        /// version attributes, the tokens attribute and the first-child display option. tokens must
        /// exist but may be empty.
        /// </summary>
        private bool DownloadWMS(XmlNode oDatasetNode)
        {
            Options.Picture.DisplayOptions eDisplayOption = Options.Picture.DisplayOptions.DownloadAndDisplay;

            XmlNode fileAttributeNode = oDatasetNode.Attributes.GetNamedItem("file");
            if (fileAttributeNode == null || String.IsNullOrEmpty(fileAttributeNode.Value))
                return false;
            string strFileName = fileAttributeNode.Value;

            XmlNode imageWidthAttributeNode = oDatasetNode.Attributes.GetNamedItem("imageWidth");
            if (imageWidthAttributeNode == null || String.IsNullOrEmpty(imageWidthAttributeNode.Value))
                return false;

            XmlNode imageHeightAttributeNode = oDatasetNode.Attributes.GetNamedItem("imageHeight");
            if (imageHeightAttributeNode == null || String.IsNullOrEmpty(imageHeightAttributeNode.Value))
                return false;

            XmlNode mapFormatAttributeNode = oDatasetNode.Attributes.GetNamedItem("mapFormat");
            if (mapFormatAttributeNode == null || String.IsNullOrEmpty(mapFormatAttributeNode.Value))
                return false;

            XmlNode versionAttributeNode = oDatasetNode.Attributes.GetNamedItem("version");
            if (versionAttributeNode == null || String.IsNullOrEmpty(versionAttributeNode.Value))
                return false;

            XmlNode serviceTokensAttributeNode = oDatasetNode.Attributes.GetNamedItem("tokens");
            if (serviceTokensAttributeNode == null)
                return false;

            XmlNode displayOptionsNode = oDatasetNode.FirstChild;
            if (displayOptionsNode == null || String.IsNullOrEmpty(displayOptionsNode.InnerText))
                return false;
            eDisplayOption = (Options.Picture.DisplayOptions)System.Enum.Parse(eDisplayOption.GetType(), displayOptionsNode.InnerText, true);

            // As in DownloadArcIMS, width and height go through System.Convert, and height comes
            // before width in the constructor call.
            DownloadWMS downloadWMS = new DownloadWMS(datasetServerLink, datasetExtractInformation,
                                                            versionAttributeNode.Value,
                                                            serviceTokensAttributeNode.Value,
                                                            mapFormatAttributeNode.Value,
                                                            System.Convert.ToInt32(imageHeightAttributeNode.Value),
                                                            System.Convert.ToInt32(imageWidthAttributeNode.Value),
                                                            eDisplayOption, strFileName, clientType);

            return downloadWMS.Download();
        }

        //allow the tool to tell us when a dataset has completed, with an indication if the dataset added content into the map
        public MarkDownloadComplete downloadCompleteCallBack;
    }
}
