/*
 * Fetches the metadata for one selected DAP or WMS source and displays it, styled by an XSLT, in a
 * WebBrowser control. A caller first picks the source with one of the SetDataSource overloads and
 * then calls Run, whose object parameter fits a thread-pool callback. Run hides the browser and
 * shows progress, then fetches the XML through GetDapMetadata or GetWMSMetadata. It saves the XML
 * with an xml-stylesheet instruction to a randomly named file in the metadata directory and points
 * the browser at that file, or shows the unavailable or restricted text when nothing comes back.
 * Every UI change goes through helpers that marshal onto the UI thread through the results page
 * control and ignore errors from disposed controls.
 */
using Ixritra.Dap;
using Ixritra.Dap.Common;
using Ixritra.DappleSearch;
using Ixritra.DappleSearch.DataStore;
using Ixritra.DappleSearchClient;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.GetData;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace Ixritra.GX.Seeker {
    [Translation("core", "GX/Seeker")]
    class LoadingMetadata: TranslateClass {
        /// <summary>
        /// Selects the DAP path in Run. Only the DAP overloads set it and it starts false, so a new
        /// instance given a WMS source takes the WMS path.
        /// </summary>
        private bool isDap;
        /// <summary>
        /// The Url, Name, Title and Stylesheet of this dataset drive every request in
        /// GetDapMetadata.
        /// </summary>
        private DataSet dapDataset;
        private WMSServerData wmsServerData;
        private WMSLayerData wmsLayerData;
        /// <summary>
        /// Holds the temporary XML files and the cached DAP stylesheets; relative stylesheet names
        /// in Run are resolved against it.
        /// </summary>
        private string metadataDirectory;
        private WebBrowser metadataWebBrowser;
        /// <summary>
        /// Used only by the extended-metadata fallback in GetDapMetadata.
        /// </summary>
        private string defaultDapStyleSheetFile;
        private ResultsPageControl resultsPageControl;
        private ProgressBar progressBar;
        private Label progressLabel;
        private Label errorLabel;
        private Label metadataLabel;
        /// <summary>
        /// Run shows one of these two texts when no metadata is loaded, choosing the second only
        /// when the Meta permission was missing.
        /// </summary>
        private string metadataUnavailableText;
        private string metadataRestrictionText;

        /// <summary>
        /// Only stores the references given; no control is touched until Run.
        /// </summary>
        internal LoadingMetadata(string mdirectory, WebBrowser webBrowser, string defaultStyleSheetFile,
                                ResultsPageControl rpc, ProgressBar progBar, Label progLabel, Label errLabel, Label mdLabel,
                                string mdUnavailableText, string mdRestrictionText) {
            metadataDirectory = mdirectory;
            metadataWebBrowser = webBrowser;
            defaultDapStyleSheetFile = defaultStyleSheetFile;
            resultsPageControl = rpc;
            progressBar = progBar;
            progressLabel = progLabel;
            errorLabel = errLabel;
            metadataLabel = mdLabel;
            metadataUnavailableText = mdUnavailableText;
            metadataRestrictionText = mdRestrictionText;
        }

        public void SetDataSource(DataSet dataSet) {
            dapDataset = dataSet;
            isDap = true;
        }

        /// <summary>
        /// Builds a minimal DataSet from the layer. The empty Stylesheet makes GetDapMetadata fall
        /// back to the bundled ixritra.xslt.
        /// </summary>
        public void SetDataSource(DAPLayer dapLayer) {
            dapDataset = new DataSet();
            dapDataset.Name = dapLayer.DAPDatasetName;
            dapDataset.Title = dapLayer.LayerTitle;
            dapDataset.Stylesheet = string.Empty;
            dapDataset.Boundary = new Ixritra.Dap.Common.BoundingBox(dapLayer.BoundingBox.MaxX, dapLayer.BoundingBox.MaxY,
                                                    dapLayer.BoundingBox.MinX, dapLayer.BoundingBox.MinY);
            // This string is later the key for the server-list lookups, so its exact form matters;
            // TrimEnd strips every trailing slash, so "x//" becomes "x".
            dapDataset.Url = Url.EnsureBeginsWithHTTP(dapLayer.Url).TrimEnd(new char[] { '/' });
            dapDataset.Type = dapLayer.DAPType;
            isDap = true;
        }

        public void SetDataSource(Ixritra.DappleSearchClient.WMSLayer wmsLayer) {
            // The double bounds are narrowed to float and passed Min first; the layer is always
            // described in EPSG:4326.
            Ixritra.DappleSearch.BoundingBox bbox = new Ixritra.DappleSearch.BoundingBox((float)wmsLayer.BoundingBox.MinX, (float)wmsLayer.BoundingBox.MinY,
                                                                                        (float)wmsLayer.BoundingBox.MaxX, (float)wmsLayer.BoundingBox.MaxY);
            wmsLayerData = new WMSLayerData(wmsLayer.WMSLayerName, wmsLayer.LayerTitle, bbox, "EPSG:4326");
            // The "as" cast yields null when the created server data is not WMS data;
            // GetWMSMetadata then fails inside its own try and returns null.
            wmsServerData = Utility.CreateServerData(Url.EnsureBeginsWithHTTP(wmsLayer.Url), ServerData.ServerType.WMS) as WMSServerData;
        }

        public void SetDataSource(ImageLayer wmsLayer) {
            // Reuses the layer's existing objects; either field becomes null when the layer is not
            // of the WMS types.
            wmsServerData = wmsLayer.ServerData as WMSServerData;
            wmsLayerData = wmsLayer.LayerData as WMSLayerData;
        }

        public void Run(object stateInfo) {
            XmlNode metadata = null;
            String stylesheetFile = string.Empty;
            bool isMetaRestricted = false;

            // Any failure while fetching leaves metadata null, so the second block shows a message
            // instead of the exception escaping the callback.
            try {
                this.HideWebBrowser();
                StartProgress(string.Empty);
                this.SetMetadataLabel(string.Empty);
                if (this.isDap == true) {
                    metadata = this.GetDapMetadata(out stylesheetFile, out isMetaRestricted);
                } else {
                    metadata = this.GetWMSMetadata(out stylesheetFile);
                }
            }
            catch {
                // ignore any error
            }
            // Runs whether or not fetching failed, so the progress bar is hidden and the browser
            // made visible again.
            try {
                this.StopProgress();
                this.ShowWebBrowser();
                if (metadata != null) {
                    XmlDocument doc = null;
                    // A fetched XmlDocument is used as is. A bare element, such as the WMS root or
                    // the DAP fallback element, is imported into a new document with a declaration
                    // because it belongs to another document or to none.
                    if (metadata is XmlDocument) {
                        doc = metadata as XmlDocument;
                    } else {
                        doc = new XmlDocument();
                        doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", "yes"));
                        doc.AppendChild(doc.ImportNode(metadata, true));
                    }
                    // Path.Combine returns stylesheetFile unchanged when it is already absolute,
                    // as the etc and cache paths are. An empty name yields the directory itself,
                    // which File.Exists reports as false, so no instruction is added.
                    if (File.Exists(Path.Combine(this.metadataDirectory, stylesheetFile)) == true) {
                        // The xml-stylesheet instruction makes the browser apply the XSLT when it
                        // opens the saved file.
                        XmlNode newNode = doc.CreateProcessingInstruction("xml-stylesheet", string.Format("type='text/xsl' href='{0}'", stylesheetFile));
                        // Placed before the root element, so it follows the declaration where
                        // there is one.
                        doc.InsertBefore(newNode, doc.DocumentElement);

                    }

                    // A random name gives every load a new URI, so ShowMetadataPage always treats
                    // it as a new page. The file stays until the browser moves to another page.
                    String newTempFile = Path.Combine(metadataDirectory, string.Format("{0}.xml", Path.GetRandomFileName()));
                    doc.Save(newTempFile);
                    Uri uriToLoad = new Uri(newTempFile);

                    // only delete the data page if it is different from what we want to show
                    this.ShowMetadataPage(uriToLoad, string.Empty);
                } else {
                    // isMetaRestricted is true only when GetDapMetadata found no Meta permission.
                    if(isMetaRestricted == false) {
                        // get rid of any previous metadata in case there was nothing useful to show
                        this.ShowMetadataPage(null, this.metadataUnavailableText);
                    } else {
                        this.ShowMetadataPage(null, this.metadataRestrictionText);
                    }
                }
            }
            catch (ObjectDisposedException) {
                //metadataWebBrowser.InvokeRequired was reporting false when it was actually disposed,
                //and would cause an error when trying to set a property to Null ; so we catch that here
            }
        }

        /// <summary>
        /// Deletes only when the browser shows a file: URI, which is the previous temporary XML.
        /// Errors, for example a file still in use, are ignored. It is static and takes the browser
        /// as a parameter, so it needs no instance.
        /// </summary>
        public static void DeletePreviousMetadataFile(WebBrowser metadataWebBrowser) {
            if (metadataWebBrowser.Url != null && metadataWebBrowser.Url.Scheme.Equals("file")) {
                try {
                    File.Delete(metadataWebBrowser.Url.LocalPath);
                }
                catch {
                    // ignore any error
                }
            }
        }

        /// <summary>
        /// The stylesheet path is set only after the fetch succeeds, so a failure returns null
        /// together with an empty name.
        /// </summary>
        private XmlNode GetWMSMetadata(out string styleSheetFile) {
            styleSheetFile = string.Empty;
            XmlNode metadata = null;
            try {
                XmlDocument wmsMetadata = this.wmsLayerData.getMetadata(this.wmsServerData as ServerData);
                metadata = wmsMetadata.DocumentElement;
                // Two GetDirectoryName calls climb to the parent of the assembly folder:
                // "C:\app\bin\x.dll" gives "C:\app", so the XSLT is
                // "C:\app\etc\wms_layer_meta.xslt".
                string dapDir = Path.GetDirectoryName(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
                string etcDir = Path.Combine(dapDir, "etc");
                styleSheetFile = Path.Combine(etcDir, @"wms_layer_meta.xslt");
            }
            catch {
                // ignore any errors
            }
            return metadata;
        }

        /// <summary>
        /// Login, configuration lookup and the permission check run outside the try, so exceptions
        /// there reach Run's catch and leave restricted false.
        /// </summary>
        private XmlNode GetDapMetadata(out string styleSheetFile, out bool restricted) {
            restricted = false;
            styleSheetFile = string.Empty;
            XmlNode metadata = null;
            Command command = new Command(this.dapDataset.Url, Command.Version.V1_3, Ixritra.GX.GetData.FindDataControl.UtilityClasses.Configuration.HttpTimeout);
            command.ChangeLogin(this.resultsPageControl.BuddyFindDataControl.SecureToken);
            Ixritra.Dap.Configuration config = null;
            // The desktop server list takes precedence; any other URL is looked up in the DAP
            // server list.
            if (this.resultsPageControl.BuddyFindDataControl.ListOfDesktopServers.Contains(this.dapDataset.Url) == true) {
                config = this.resultsPageControl.BuddyFindDataControl.ListOfDesktopServers.GetConfiguration(this.dapDataset.Url);
            } else {
                config = this.resultsPageControl.BuddyFindDataControl.ListOfDapServers.GetConfiguration(this.dapDataset.Url);
            }
            List<string> dsPerms = new List<string>();
            Ixritra.GX.GetData.FindDataControl.UtilityClasses.Configuration.GetDapDataSetPermissions(config, command, this.dapDataset.Name, ref dsPerms);
            // Without the Meta permission no metadata request is made. Returning null with
            // restricted set makes Run show the restriction text.
            if (!dsPerms.Contains("Meta")) {
                restricted = true;
                return null;
            }
            try {
                metadata = command.GetXMLMetaData(this.dapDataset.Name, null);
                // Strips the server's own stylesheet instructions so that Run's instruction is the
                // only one.
                this.RemoveStyleSheet(metadata);
                // Could be an API3 dataset with undefined stylesheet, but we should just return the default stylesheet.
                if (string.IsNullOrEmpty(this.dapDataset.Stylesheet)) {
                    string dapDir = Path.GetDirectoryName(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
                    string etcDir = Path.Combine(dapDir, @"etc");
                    styleSheetFile = Path.Combine(etcDir, @"ixritra.xslt");
                } else {
                    XmlDocument styleSheet = command.GetStylesheet(this.dapDataset.Stylesheet);
                    // The cache file is named after the sanitized stylesheet name, so "a/b" is
                    // cached as "a_b.xslt" on Windows.
                    styleSheetFile = Path.Combine(this.metadataDirectory, string.Format(@"{0}.xslt", FileSystem.SanitizeFilename(this.dapDataset.Stylesheet)));
                    if (!File.Exists(styleSheetFile)) {
                        styleSheet.Save(styleSheetFile);
                    } else {
                        // is file in cache out of date?
                        try {
                            XmlDocument localCopy = new XmlDocument();
                            // With a null resolver, Load does not fetch external resources such as
                            // a referenced DTD.
                            localCopy.XmlResolver = null;
                            localCopy.Load(styleSheetFile);
                            // Compares the serialized XML and rewrites the cache only when the
                            // fetched copy differs.
                            if (!localCopy.OuterXml.Equals(styleSheet.OuterXml)) {
                                styleSheet.Save(styleSheetFile);
                            }
                        }
                        catch {
                            // ignore errors (local file may be corrupt), 
                            // just try to save the fetched copy
                            styleSheet.Save(styleSheetFile);
                        }
                    }
                }
            } catch {
                // metadata may still hold the fetched XML when the failure came from the
                // stylesheet step. It is replaced only when metaTagNode is found, and
                // styleSheetFile may already point to a cache file that was never written.
                try {
                    XmlDocument extended = command.GetMetaData(this.dapDataset.Name, null);
                    // A null at either inner level throws and is caught below; only a null at the
                    // last step skips the rebuild.
                    XmlNode metaTagNode = extended.DocumentElement.FirstChild.FirstChild.FirstChild;
                    if (metaTagNode != null) {
                        XmlDocument doc = new XmlDocument();
                        doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", "yes"));
                        // Builds <dapmeta><name>Title</name><copied element/></dapmeta>. The
                        // element is not appended to doc, so Run imports it into a new document.
                        metadata = doc.CreateElement("dapmeta");
                        XmlNode nameNode = doc.CreateElement("name");
                        nameNode.InnerText = this.dapDataset.Title;
                        metadata.AppendChild(nameNode);
                        XmlNode metaTagNode2 = doc.CreateElement(metaTagNode.Name);
                        metaTagNode2.InnerXml = metaTagNode.InnerXml;
                        metadata.AppendChild(metaTagNode2);
                        // The default stylesheet path is used as given, so Run adds it only if it
                        // exists relative to the metadata directory or as an absolute path.
                        styleSheetFile = this.defaultDapStyleSheetFile;
                    }
                } catch {
                    // ignore any error
                }
            }
            return metadata;
        }

        private void RemoveStyleSheet(XmlNode metadata) {
            // Iterating from the end means a removal never shifts an unvisited child. With three
            // children, removing index 2 leaves indices 0 and 1 unchanged. Only direct children of
            // metadata are checked.
            for (int i = metadata.ChildNodes.Count - 1; i >= 0; i--) {
                if (metadata.ChildNodes[i].NodeType == XmlNodeType.ProcessingInstruction &&
                    metadata.ChildNodes[i].Name.Equals("xml-stylesheet")) {
                    metadata.RemoveChild(metadata.ChildNodes[i]);
                }
            }
        }

        #region UI manipulation methods

        /// <summary>
        /// Each helper in this region calls itself again through resultsPageControl.Invoke when it
        /// is called off the UI thread. The else branch then runs on the UI thread, and because
        /// Invoke is synchronous Run waits for each update.
        /// </summary>
        private void HideWebBrowser() {
            try {
                if (this.metadataWebBrowser.InvokeRequired == true) {
                    Action action = this.HideWebBrowser;
                    this.resultsPageControl.Invoke(action);
                } else {
                    this.metadataWebBrowser.Visible = false;
                }
            }
            catch {
                // ignore errors, e.g., control got disposed meanwhile 
            }
        }

        private void ShowWebBrowser() {
            try {
                if (this.metadataWebBrowser.InvokeRequired == true) {
                    Action action = this.ShowWebBrowser;
                    this.resultsPageControl.Invoke(action);
                } else {
                    this.metadataWebBrowser.Visible = true;
                }
            }
            catch {
                // ignore errors, e.g., control got disposed meanwhile 
            }
        }

        private void StartProgress(string progressText) {
            try {
                // Marshals if either control needs it, so both are changed together on the UI
                // thread.
                if (this.progressBar.InvokeRequired == true || this.progressLabel.InvokeRequired == true) {
                    Action<string> action = this.StartProgress;
                    this.resultsPageControl.Invoke(action, new object[] { progressText });
                } else {
                    this.progressBar.Visible = true;
                    this.progressLabel.Text = progressText;
                }
            }
            catch {
                // ignore errors, e.g., control got disposed meanwhile 
            }
        }

        private void StopProgress() {
            try {
                if (this.progressBar.InvokeRequired == true || this.progressLabel.InvokeRequired == true) {
                    Action action = this.StopProgress;
                    this.resultsPageControl.Invoke(action);
                } else {
                    this.progressBar.Visible = false;
                    this.progressLabel.Text = string.Empty;
                }
            }
            catch {
                // ignore errors, e.g., control got disposed meanwhile 
            }
        }

        private void ShowError(string errorText) {
            try {
                if (this.errorLabel.InvokeRequired == true) {
                    Action<string> action = this.ShowError;
                    this.resultsPageControl.Invoke(action, new object[] { errorText });
                } else {
                    this.errorLabel.Text = errorText;
                }
            }
            catch {
                // ignore errors, e.g., control got disposed meanwhile 
            }
        }

        private void SetMetadataLabel(string text) {
            try {
                if (this.metadataLabel.InvokeRequired == true) {
                    Action<string> action = this.SetMetadataLabel;
                    this.resultsPageControl.Invoke(action, new object[] { text });
                } else {
                    GetData.GetData.SetMultilineTextForControl(this.metadataLabel, text, 40);
                }
            }
            catch {
                // ignore errors, e.g., control got disposed meanwhile 
            }
        }

        /// <summary>
        /// A null URI always clears the page and deletes the previous file. A non-null URI equal to
        /// the current one changes nothing, which keeps the shown file from being deleted under the
        /// browser.
        /// </summary>
        private void ShowMetadataPage(Uri uriToLoad, string labelText) {
            try {
                if (this.metadataWebBrowser.InvokeRequired == true) {
                    Action<Uri, string> action = this.ShowMetadataPage;
                    this.resultsPageControl.Invoke(action, new object[] { uriToLoad, labelText });
                } else if (uriToLoad == null || uriToLoad.Equals(this.metadataWebBrowser.Url) == false) {
                    DeletePreviousMetadataFile(this.metadataWebBrowser);
                    this.metadataWebBrowser.Url = uriToLoad;
                    // Already on the UI thread here, so SetMetadataLabel updates the label
                    // directly.
                    this.SetMetadataLabel(labelText);
                }
            }
            catch {
                // ignore errors, e.g., control got disposed meanwhile 
            }
        }


        #endregion
    }
}
