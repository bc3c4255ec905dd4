/*
 * Builds the extraction settings panel for a list of chosen datasets and turns the user's choices
 * into an extraction request. SetLayersToDownload creates one options control per dataset and keys
 * it, the dataset and an enabled flag by dataset name in sorted lists. Enable, disable and display
 * calls then change which controls are active or shown. Download validates the inputs, asks about
 * existing files, writes each active control's settings into an XML document and shows any
 * disclaimer. It then hands the XML to DoDownload, which sends the request. The shared destination
 * folder reaches every control through the ExtractDirectoryChanged event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.IO;

using Ixritra.GX.Controls;

using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.DappleGetData;
using Ixritra.GX.DappleGetData.Options;
using Ixritra.GX.GetData.FindDataControl.Dataset;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using Ixritra.GX.Seeker;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.Dap.Common;
using Ixritra.Managed;


namespace Ixritra.GX.GetData.Extract
{
    /// <summary>
    /// The Translation attribute and the _ and _n calls tie the control to the "core" / "GX/Seeker"
    /// translation catalogue.
    /// </summary>
    [Translation("core", "GX/Seeker")]
    internal class DownloadSettings : TranslateUserControl, IDownloadLink
    {
        /// <summary>
        /// The options control now shown in pSettings, so DisplayDownloadOptions can hide it before
        /// it shows another one.
        /// </summary>
        private DownloadOptions m_oCurUserControl;
        /// <summary>
        /// Area passed in with the last SetLayersToDownload call and exposed through ViewedArea.
        /// </summary>
        private BoundingBox m_viewedArea;
        #region ExtractDirectoryChanged Event
        /// <summary>
        /// Raised with the new folder path whenever the destination folder text changes. Each
        /// options control made by SetLayersToDownload subscribes its UpdateExtractDirectory to it.
        /// </summary>
        public event EventHandler<StringEventArgs> ExtractDirectoryChanged;
        protected void OnExtractDirectoryChanged(string newValue)
        {
            // A null check is needed because SetLayersToDownload resets the event to null before
            // it adds new subscribers.
            if (this.ExtractDirectoryChanged != null)
            {
                // The string is turned into event args by the implicit conversion on
                // StringEventArgs.
                this.ExtractDirectoryChanged(this, (StringEventArgs) newValue);
            }
        } 
        #endregion

        /// <summary>
        /// The four sorted lists below share dataset names as keys, so index x gives the same
        /// dataset in each. Iteration follows sorted name order, not the order the caller passed.
        /// </summary>
        private SortedList<string, Dataset> m_oLayersToDownload = new SortedList<string, Dataset>();
        /// <summary>
        /// Options control for each dataset name, including Disabled controls for datasets that
        /// cannot be extracted.
        /// </summary>
        private SortedList<string, DownloadOptions> m_oDownloadSettings = new SortedList<string, DownloadOptions>();
        /// <summary>
        /// True while a dataset is included in validation and extraction. EnableDownload and
        /// DisableDownload change it; a name missing from this list is ignored by both.
        /// </summary>
        private SortedList<string, bool> m_oDownloadEnabledList = new SortedList<string, bool>();
        /// <summary>
        /// Names whose existing files the user chose not to overwrite. DoFilenamePrompt rebuilds
        /// it, and Download skips these names.
        /// </summary>
        private SortedList<string, string> m_oDownloadDuplicateFileNameSkipList = new SortedList<string, string>();
        
        /// <summary>
        /// Starts true and is set false at the start of Download. It becomes true again only if the
        /// request reaches DoDownload.
        /// </summary>
        private bool m_blLayersDownloaded = true;

        internal DownloadSettings()
        {
            InitializeComponent();
            TranslateControls();
            // No completion callback until the host assigns one. DoDownload passes it on only when
            // it is non-null.
            DownloadCompleteCallBack = null;
        }
        /// <summary>
        /// Holds its default until SetLayersToDownload has run.
        /// </summary>
        public BoundingBox ViewedArea
        {
            get { return m_viewedArea; }
        }
        #region IDownloadLink Members
        /// <summary>
        /// Handed to the download request in DoDownload only when it has been set.
        /// </summary>
        public Ixritra.GX.DappleGetData.MarkDownloadComplete DownloadCompleteCallBack { get; set; }
        /// <summary>
        /// Exposes the internal sorted list, so keys are the possibly renamed dataset names.
        /// </summary>
        public IDictionary<string, Dataset> LayersToDownload
        {
            get { return m_oLayersToDownload; }
        }
        /// <summary>
        /// Must be set before Download runs. DoDownload reads its SecureToken and ParentForm, and
        /// the disclaimer is built from it.
        /// </summary>
        public Ixritra.GX.Seeker.FindDataControl BuddyFindDataControl { get; set; } 
        #endregion

        /// <summary>
        /// Rebuilds all per-dataset state for a new selection. The previous controls, flags, event
        /// subscribers and folder value are all replaced, so any earlier enable or disable choices
        /// are lost.
        /// </summary>
        public void SetLayersToDownload(List<Dataset> oLayersToDownload, BoundingBox viewedArea)
        {
            m_viewedArea = viewedArea;
            // ArcMap allows only native coordinates. Other clients can reproject only when a map
            // is open, and MapInfo with an open map defaults to reprojection.
            if (Options.Client.Type == Options.Client.ClientType.ArcMAP)
            {
                this.rbCSNative.Enabled = true;
                this.rbReproject.Enabled = false;
                this.rbCSNative.Checked = true;
            }
            else
            {
                this.rbCSNative.Enabled = true;
                this.rbReproject.Enabled = Configuration.HasOpenMap;
                this.rbCSNative.Checked = true;
                if (Options.Client.Type == Options.Client.ClientType.MapInfo && Configuration.HasOpenMap)
                {
                    this.rbCSNative.Checked = false;
                    this.rbReproject.Checked = true;
                }
            }

            // A null base directory leaves the folder box empty, which RefreshFolderControlError
            // reports as "A directory is required."
            string sBaseDirectory = Configuration.BaseDirectory;
            if (string.IsNullOrEmpty(sBaseDirectory))
            {
                this.cFolderControl.Value = string.Empty;
            }
            else
            {
                this.cFolderControl.Value = sBaseDirectory;
            }

            // Drops the handlers of the controls being thrown away, so only the controls built
            // below get folder updates.
            this.ExtractDirectoryChanged = null;

            m_oDownloadSettings.Clear();
            this.pSettings.Controls.Clear();
            m_oDownloadEnabledList.Clear();
            m_oLayersToDownload.Clear();

            foreach (Dataset dataset in oLayersToDownload)
            {
                DownloadOptions downloadSettings = null;

                try
                {
                    // There is a bug somewhere that allows duplicate names to exist, but they result in an attempt to add to sorted list throwing. This loop causes names to be modified by appending a number to ensure no duplicates
                    if (m_oDownloadSettings.ContainsKey(dataset.Name))
                    {
                        // A repeated name gets a Disabled control, and its dataset is renamed by
                        // the loop below. For two datasets named "Roads", the second becomes
                        // "Roads1", or "Roads2" if "Roads1" is already taken.
                        downloadSettings = new Disabled(_("Duplicate dataset"));
                        int iCount = 0;
                        string sNewName = dataset.Name;
                        while (m_oDownloadSettings.ContainsKey(sNewName))
                        {
                            iCount++;
                            sNewName = dataset.Name + iCount.ToString();
                        }
                        dataset.Name = sNewName;
                    }
                    else
                    {
                        // If the type is not recognised this returns null, and the dataset is then
                        // left out of every list.
                        downloadSettings = CreateUserControl(dataset);
                    }
                }
                catch
                {
                    // Any exception while building the control becomes a Disabled entry, so the
                    // dataset still appears but cannot be extracted.
                    downloadSettings = new Disabled(_("Failed to setup dataset for extraction"));
                }
                
                if (downloadSettings != null)
                {
                    // New controls follow the global native-resolution box that is already
                    // checked, just as cbResolution_CheckedChanged does for existing ones.
                    if (cbResolution.Checked)
                        downloadSettings.SetNativeResolution();

                    // Seeds the control with the current folder before it subscribes, because the
                    // event fires only on later changes.
                    downloadSettings.UpdateExtractDirectory(this, (StringEventArgs) this.cFolderControl.Value);
                    this.ExtractDirectoryChanged += downloadSettings.UpdateExtractDirectory;
                    m_oDownloadSettings.Add(dataset.Name, downloadSettings);
                    m_oDownloadEnabledList.Add(dataset.Name, true);
                    m_oLayersToDownload.Add(dataset.Name, dataset);
                    // Every control is docked to fill the same panel and starts hidden, so
                    // DisplayDownloadOptions shows one at a time.
                    downloadSettings.Visible = false;
                    downloadSettings.Dock = DockStyle.Fill;
                    this.pSettings.Controls.Add((Control)downloadSettings);
                }
            }
        }

        /// <summary>
        /// Personal datasets are opened rather than extracted, so they get the word "open"; all
        /// others get "extract".
        /// </summary>
        private static string GetExtractionVerb(Dataset dataset)
        {
            if (dataset is Ixritra.GX.GetData.FindDataControl.Dataset.PersonalDataset)
                return _n("open");
            return _n("extract");
        }

        /// <summary>
        /// Chooses the options control by dataset kind. Personal datasets are checked for file
        /// formats the host client cannot use. Server datasets are matched case-insensitively on
        /// their Type string. Any other dataset gets a picture control without resolution.
        /// </summary>
        DownloadOptions CreateUserControl(Dataset dataset)
        {
            DownloadOptions uc = null;
            if (dataset is Ixritra.GX.GetData.FindDataControl.Dataset.PersonalDataset)
            {
                Ixritra.GX.GetData.FindDataControl.Dataset.PersonalDataset oPersonalDataSet = dataset as Ixritra.GX.GetData.FindDataControl.Dataset.PersonalDataset;
                // The extension test is case-insensitive through ToLower, so "Map.TAB" is rejected
                // in ArcGIS too.
                if (Configuration.bIsArcGIS() && Path.GetExtension(oPersonalDataSet.FileName).ToLower() == ".tab")
                {
                    return new Disabled(_("This data layer will not be opened because MapInfo TAB files are not supported in ArcMap."));
                }
                if (Configuration.bIsMapInfo())
                {
                    if (Path.GetExtension(oPersonalDataSet.FileName).ToLower() == ".shp")
                    {
                        return new Disabled(_("This data layer will not be opened because ESRI SHP files are not supported in MapInfo."));
                    }
                    if (Path.GetExtension(oPersonalDataSet.FileName).ToLower() == ".lyr")
                    {
                        return new Disabled(_("This data layer will not be opened because ESRI Layer files are not supported in MapInfo."));
                    }
                    if (Path.GetExtension(oPersonalDataSet.FileName).ToLower() == ".ixritra_voxel")
                    {
                        return new Disabled(_("This data layer will not be opened because Ixritra Voxels are not supported in MapInfo."));
                    }
                    if (Path.GetExtension(oPersonalDataSet.FileName).ToLower() == ".gdb")
                    {
                        return new Disabled(_("This data layer will not be opened because Ixritra Databases are not supported in MapInfo."));
                    }
                }
                
                uc = new PersonalDataset(this, oPersonalDataSet);
            }
            else if (dataset is DapDataset)
            {
                DapDataset oDapDataSet = dataset as DapDataset;
                // A type that matches none of these branches leaves uc null, and the caller then
                // drops the dataset.
                if (string.Compare(oDapDataSet.Type, _n("map"), true) == 0)
                {
                    uc = new HyperMAP(this, oDapDataSet);
                }
                else if (string.Compare(oDapDataSet.Type, _n("grid"), true) == 0)
                {
                    uc = new Grid(this, oDapDataSet);
                }
                else if (string.Compare(oDapDataSet.Type, _n("picture"), true) == 0)
                {
                    uc = new Picture(this, oDapDataSet);
                }
                else if (string.Compare(oDapDataSet.Type, _n("point"), true) == 0)
                {
                    uc = new HyperXYZ(this, oDapDataSet);
                }
                else if (string.Compare(oDapDataSet.Type, _n("database"), true) == 0)
                {
                    uc = new Database(this, oDapDataSet);
                }
                else if (string.Compare(oDapDataSet.Type, _n("document"), true) == 0)
                {
                    uc = new Document(this, oDapDataSet);
                }
                else if (string.Compare(oDapDataSet.Type, _n("spf"), true) == 0)
                {
                    uc = new GIS(this, oDapDataSet);
                }
                else if (string.Compare(oDapDataSet.Type, _n("generic"), true) == 0)
                {
                    // The generic, voxel and arcgis types are refused only under MapInfo; other
                    // clients get the full control.
                    if (Configuration.bIsMapInfo())
                    {
                        uc = new Disabled(_("This data layer will not be extracted as acQuire connections are not a supported format in MapInfo."));
                    }
                    else
                    {
                        uc = new Generic(this, oDapDataSet);
                    }
                }
                else if (string.Compare(oDapDataSet.Type, _n("voxel"), true) == 0)
                {
                    if (Configuration.bIsMapInfo())
                    {
                        uc = new Disabled(_("This data layer will not be extracted as Ixritra Voxel is not a supported format in MapInfo."));
                    }
                    else
                    {
                        uc = new Voxel(this, oDapDataSet);
                    }
                }
                else if (string.Compare(oDapDataSet.Type, _n("arcgis"), true) == 0)
                {
                    if (Configuration.bIsMapInfo())
                    {
                        uc = new Disabled(_("This data layer will not be extracted as LYR is not a supported format in MapInfo."));
                    }
                    else
                    {
                        uc = new ArcGIS(this, oDapDataSet);
                    }
                }
                else if (string.Compare(oDapDataSet.Type, _n("imageserver"), true) == 0)
                {
                    uc = new PictureWithoutResolution(this, oDapDataSet);
                }
                else if (string.Compare(oDapDataSet.Type, _n("picturesection"), true) == 0)
                {
                    uc = new SectionPicture(this, oDapDataSet);
                }
                else if (string.Compare(oDapDataSet.Type, _n("gridsection"), true) == 0)
                {
                    uc = new SectionGrid(this, oDapDataSet);
                }
                else if (string.Compare(oDapDataSet.Type, _n("projectzip"), true) == 0)
                {
                    // Project zip files use the same Document control as plain documents.
                    uc = new Document(this, oDapDataSet);
                }
            }
            else
            {
                uc = new PictureWithoutResolution(this, dataset);
            }

            // All controls share this panel's error provider, so their validation icons show in
            // this control.
            if (uc != null)
                uc.ErrorProvider = this.cErrorProvider;

            return uc;
        }


        /// <summary>
        /// Adds the control back to the panel so it can be shown again, and marks the dataset for
        /// validation and extraction.
        /// </summary>
        public void EnableDownload(string name)
        {
            if (m_oDownloadEnabledList.ContainsKey(name))
            {
                m_oDownloadEnabledList[name] = true;
                this.pSettings.Controls.Add(m_oDownloadSettings[name]);
            }
        }

        /// <summary>
        /// Removing the control from the panel together with clearing the flag keeps the dataset
        /// out of ListDatasetsWithInvalidSettings and Download.
        /// </summary>
        public void DisableDownload(string name)
        {
            if (m_oDownloadEnabledList.ContainsKey(name))
            {
                m_oDownloadEnabledList[name] = false;
                this.pSettings.Controls.Remove(m_oDownloadSettings[name]);
            }
        }

        /// <summary>
        /// A null, empty or unknown name hides the current control and shows the selection hint
        /// label instead.
        /// </summary>
        public void DisplayDownloadOptions(string name)
        {
            DownloadOptions newUserControl = null;
            if (m_oCurUserControl != null)
                m_oCurUserControl.Visible = false;

            if (!string.IsNullOrEmpty(name) && m_oDownloadSettings.ContainsKey(name))
            {
                newUserControl = m_oDownloadSettings[name];
                newUserControl.Visible = true;
                m_oCurUserControl = newUserControl;
                this.selectLabel.Visible = false;
            }
            else
                this.selectLabel.Visible = true;
        }

        /// <summary>
        /// Returns the names of enabled datasets whose own ValidateChildren fails. Disabled
        /// datasets are never checked, so an empty list means only that the enabled ones passed.
        /// </summary>
        public System.Collections.Generic.IList<string> ListDatasetsWithInvalidSettings()
        {
            List<string> uiErrorCountAll = new List<string>();
            foreach (KeyValuePair<string, DownloadOptions> pair in m_oDownloadSettings)
            {
                if(m_oDownloadEnabledList[pair.Key])
                    if (pair.Value.ValidateChildren() == false)
                    {
                        uiErrorCountAll.Add(pair.Key);
                    }
            }
            return uiErrorCountAll;
        }

        /// <summary>
        /// Each early return leaves m_blLayersDownloaded false. These returns cover a failed folder
        /// check, a cancelled file prompt, a cancelled dataset save, nothing to extract and a
        /// disclaimer lookup error.
        /// </summary>
        public void Download()
        {
            m_blLayersDownloaded = false;
            if (this.ValidateChildren() == false)
                return;

            if (DoFilenamePrompt() == false)
                return;

            List<Dataset> layersToDownload = new List<Dataset>();

            // The radio choice sets the default, and it may still be changed back to Native for
            // individual datasets below.
            DownloadCoordinateSystem downloadCoordinateSystem = DownloadCoordinateSystem.Native;
            if (this.rbReproject.Checked)
                downloadCoordinateSystem = DownloadCoordinateSystem.OriginalMap;            

            // Each dataset element goes under ixritra_xml/extract, and DoDownload sends the whole
            // document.
            XmlDocument oExtractDoc = new XmlDocument();
            XmlElement xmlIxritraTag = oExtractDoc.CreateElement("ixritra_xml");
            XmlElement xmlExtractTag = oExtractDoc.CreateElement("extract");

            oExtractDoc.AppendChild(xmlIxritraTag);

            xmlIxritraTag.AppendChild(xmlExtractTag);
            int iCount = 0;
            for (int x = 0; x < m_oDownloadSettings.Count; x++)
            {
                // Includes enabled datasets unless the user chose not to overwrite their existing
                // files.
                if (m_oDownloadEnabledList[m_oDownloadSettings.Keys[x]] && (m_oDownloadDuplicateFileNameSkipList.ContainsKey(m_oDownloadSettings.Keys[x]) == false))
                {
                    layersToDownload.Add(m_oLayersToDownload[m_oDownloadSettings.Keys[x]]);
                    XmlElement xmlDatasetTag;
                    // Personal datasets are tagged personal_dataset and all others dataset, so the
                    // request can tell local files from server layers.
                    if (m_oDownloadSettings.Values[x] is PersonalDataset)
                    {
                        xmlDatasetTag = oExtractDoc.CreateElement("personal_dataset");
                    }
                    else
                    {
                        xmlDatasetTag = oExtractDoc.CreateElement("dataset");
                    }

                    DownloadCoordinateSystem downloadCoordinateSystemForThisDataset = downloadCoordinateSystem;
                    // Reprojection falls back to native when the dataset's orientation differs
                    // from the open map. Under ArcMap it also falls back for rasters whose datum
                    // differs.
                    if (downloadCoordinateSystem == DownloadCoordinateSystem.OriginalMap && m_oDownloadSettings.Values[x].HasDifferentCoordinateSystemOrientationThenOpenMap)
                    {
                        downloadCoordinateSystemForThisDataset = DownloadCoordinateSystem.Native;
                    }
                    if (Options.Client.Type == Options.Client.ClientType.ArcMAP && downloadCoordinateSystem == DownloadCoordinateSystem.OriginalMap && m_oDownloadSettings.Values[x].IsRaster && m_oDownloadSettings.Values[x].HasDifferentDatumThanOpenMap)
                    {
                        downloadCoordinateSystemForThisDataset = DownloadCoordinateSystem.Native;
                    }

                    // Save fills the element from the control's settings and decides whether it
                    // joins the request.
                    switch (m_oDownloadSettings.Values[x].Save(xmlDatasetTag, this.cFolderControl.Value, downloadCoordinateSystemForThisDataset, this.cbResolution.Checked, this.chkbDisplay.Checked))
                    {
                        case DownloadOptions.ExtractSaveResult.Cancel:
                            // Cancel shows that dataset's options so the user can correct them,
                            // and stops the whole extraction without sending anything.
                            DisplayDownloadOptions(m_oDownloadSettings.Keys[x]);
                            return;
                        case DownloadOptions.ExtractSaveResult.Extract:
                            iCount++;
                            xmlExtractTag.AppendChild(xmlDatasetTag);
                            break;
                        case DownloadOptions.ExtractSaveResult.Ignore:
                            // Ignore keeps the element out of the XML and takes the dataset off
                            // the list the disclaimer check uses.
                            layersToDownload.Remove(m_oLayersToDownload[m_oDownloadSettings.Keys[x]]);
                            break;
                    }
                }
            }

            // Nothing is sent when no dataset returned Extract.
            if (iCount == 0)
                return;

            DatasetDisclaimer disclaimer = null;
            try
            {
                // The disclaimer is built from the datasets and the XML, and a WebException while
                // it loads stops the extraction.
                disclaimer = new DatasetDisclaimer(this.BuddyFindDataControl, layersToDownload, oExtractDoc);
            }
            catch (WebException e)
            {
                string message = _("Could not access disclaimer information for ");

                // The message names the failing layer when the exception carries a "dataset"
                // entry. For example, "Could not access disclaimer information for data layer
                // Roads:" is followed by the exception text on a new line.
                if (e.Data["dataset"] != null)
                    message = string.Format(_("{0}data layer {1}"), message, e.Data["dataset"]);
                else
                    message = string.Format(_("{0}one or more data layers"), message);

                if (e.Message != null)
                    message = string.Format("{0}:{1}", message, Environment.NewLine + e.Message);
                else
                    message = string.Format("{0}.", message);

                MessageBox.Show(message, _("Extract Layers"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            disclaimer.ShowInTaskbar = false;
            // If there is a disclaimer, the user must accept it with OK; closing it any other way
            // extracts nothing.
            if (disclaimer.HasDisclaimer)
            {
                if (disclaimer.ShowDialog(this) == DialogResult.OK)
                {
                    m_blLayersDownloaded = DoDownload(oExtractDoc);
                }
            }
            else
            {
                m_blLayersDownloaded = DoDownload(oExtractDoc);
            }
        }

        private bool DoFilenamePrompt()
        {
            this.m_oDownloadDuplicateFileNameSkipList.Clear();
            for (int x = 0; x < m_oDownloadSettings.Count; x++)
            {
                if (m_oDownloadEnabledList[m_oDownloadSettings.Keys[x]])
                {
                    switch (m_oDownloadSettings.Values[x].CheckForDuplicateFiles(cFolderControl.Value, this))
                    {
                        case DownloadOptions.DuplicateFileCheckResult.YesAndStopAsking:
                            return true;
                        case DownloadOptions.DuplicateFileCheckResult.No:
                            m_oDownloadDuplicateFileNameSkipList.Add(m_oDownloadSettings.Keys[x], null);
                            break;
                        case DownloadOptions.DuplicateFileCheckResult.Cancel:
                            return false;
                    }
                }
            }

            return true;
        }

        string ExtractXML { get; set; }
        /// <summary>
        /// Sends the extraction request. It raises the shared HTTP stream timeout to 900 seconds
        /// during the call and restores the old value after the try and catch, so both the success
        /// and error paths reset it.
        /// </summary>
        private bool DoDownload(XmlDocument oExtractDoc)
        {
            int iIndivPktTimeoutValue = Ixritra.Managed.HTTP.DEFAULT_STREAM_TIMEOUT_SECONDS;
            try
            {
                Ixritra.Managed.HTTP.DEFAULT_STREAM_TIMEOUT_SECONDS = 900;
                DappleRequestDownloadData request = new DappleRequestDownloadData(this, oExtractDoc, (DappleGetData.Options.Client.ClientType)Options.Client.Type);
                request.SecureToken = BuddyFindDataControl.SecureToken;
                // The request's map area is the open map's extent, passed with the maximum X, Y
                // and Z first and then the minimums.
                request.MapArea = new Ixritra.Dap.Common.BoundingBox(Configuration.OpenMapMaxX, Configuration.OpenMapMaxY, Configuration.OpenMapMaxZ, Configuration.OpenMapMinX, Configuration.OpenMapMinY, Configuration.OpenMapMinZ);
                request.MapCoordinateSystem = Configuration.OpenMapCoordinateSystem;

                if (DownloadCompleteCallBack != null)
                    request.downloadCompleteCallBack = DownloadCompleteCallBack;

                request.Process();

                // Errors from the file connectors are gathered in a shared string. If the string
                // is non-empty it is shown; otherwise, under MapInfo, the hosting find-data form
                // closes after a good request.
                if (string.IsNullOrEmpty(FileConnectors.ErrorHandling.ListOfErrorsString) == false)
                {
                    MessageBox.Show(FileConnectors.ErrorHandling.ListOfErrorsString, _("Error Retrieving Data"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Configuration.bIsMapInfo())
                {
                    this.BuddyFindDataControl.ParentForm.Close();
                }
            }
            catch (Exception dwe)
            {
                // Any exception from building or running the request is shown to the user and not
                // passed on.
                MessageBox.Show(string.Format(_("An error occurred while attempting to retrieve your datasets. Exception: {0}"), dwe.Message), _("Error Retrieving Data"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Ixritra.Managed.HTTP.DEFAULT_STREAM_TIMEOUT_SECONDS = iIndivPktTimeoutValue;
            return true;
        }

        /// <summary>
        /// Clears the folder error, then sets "A directory is required." for blank or
        /// whitespace-only text, or "Directory does not exist." when the trimmed path is not found.
        /// The cart's error icons are refreshed only when an error is set.
        /// </summary>
        private void RefreshFolderControlError()
        {
            this.cErrorProvider.SetError(this.cFolderControl, string.Empty);
            string error = string.Empty;
            string trimmedValue = this.cFolderControl.Value.Trim();
            if (string.IsNullOrEmpty(trimmedValue))
            {
                error = _("A directory is required.");
            }
            else
            {
                if (Directory.Exists(trimmedValue) == false)
                {
                    error = _("Directory does not exist.");
                }
            }
            if (string.IsNullOrEmpty(error) == false)
            {
                this.cErrorProvider.SetError(this.cFolderControl, error);
                DownloadOptions.UpdateDownloadOptionsErrorIconsInCart(this);
            }
        }

        /// <summary>
        /// Blocks validation while the folder has an error. Because AutoValidate is
        /// EnableAllowFocusChange, focus can still leave the box, but ValidateChildren in Download
        /// fails.
        /// </summary>
        private void cFolderControl_Validating(object sender, CancelEventArgs e)
        {
            RefreshFolderControlError();
            e.Cancel = !string.IsNullOrEmpty(this.cErrorProvider.GetError(this.cFolderControl));
        }

        /// <summary>
        /// Every edit checks the path again and sends the raw value, not the trimmed one, to all
        /// subscribed options controls.
        /// </summary>
        private void cFolderControl_TextChanged(object sender, EventArgs e)
        {
            RefreshFolderControlError();
            OnExtractDirectoryChanged(this.cFolderControl.Value);
        }

        /// <summary>
        /// Reports whether the last Download went as far as DoDownload.
        /// </summary>
        bool LayersDownloaded
        {
            get { return m_blLayersDownloaded; }
        }

        /// <summary>
        /// This control always reports that no automatic extraction is running.
        /// </summary>
        public bool PerformingAutoExtract
        {
            get { return false; }
        }

        #region IDownloadLink Members


        /// <summary>
        /// Returns null when the control is not placed on a form.
        /// </summary>
        public Form GetParentForm()
        {
            return this.ParentForm;
        }



        /// <summary>
        /// Finds the server dataset whose server id and url both match and returns its metadata. It
        /// returns null when no server dataset matches, so personal and other datasets are never
        /// returned.
        /// </summary>
        public CMETA GetProperties(string url, string id)
        {
            foreach (Dataset dataset in m_oLayersToDownload.Values)
            {
                DapDataset dapDataset = dataset as DapDataset;
                if (dapDataset != null && dapDataset.ServerId == id && dapDataset.ServerUrl == url)
                {
                    return dapDataset.Properties;
                }
            }
           
            return null;
        }

        #endregion

        public void ConfigureDialogForExtraction()
        {
            
        }

        public void ConfigureDialogForIdle()
        {
            
        }

        /// <summary>
        /// Applies the global resolution choice to every options control, including controls for
        /// disabled datasets.
        /// </summary>
        private void cbResolution_CheckedChanged(object sender, EventArgs e)
        {
            if (cbResolution.Checked)
            {
                foreach (DownloadOptions dwo in m_oDownloadSettings.Values)
                {
                    dwo.SetNativeResolution();
                }
            }
            else
            {
                foreach (DownloadOptions dwo in m_oDownloadSettings.Values)
                {
                    dwo.EnableCustomResolution();
                }
            }
        }

        /// <summary>
        /// Native keeps each dataset's own coordinate system, and OriginalMap asks for the open
        /// map's system. Download can lower OriginalMap to Native for single datasets.
        /// </summary>
        internal enum DownloadCoordinateSystem
        {
            Native = 0,
            OriginalMap = 1,
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lCoordinateSystem;
        private System.Windows.Forms.RadioButton rbReproject;
        private System.Windows.Forms.RadioButton rbCSNative;
        private System.Windows.Forms.Panel pSettings;
        private Ixritra.GX.Controls.FolderEditControl cFolderControl;
        private System.Windows.Forms.ErrorProvider cErrorProvider;
        private Ixritra.GX.Controls.LabelControl lDestination;
        private System.Windows.Forms.CheckBox cbResolution;
        private System.Windows.Forms.GroupBox globalParametersGroupBox;
        private System.Windows.Forms.Label selectLabel;
        private System.Windows.Forms.GroupBox datasetParametersGroupBox;
        private System.Windows.Forms.GroupBox gbRasterDatasets;
        private System.Windows.Forms.CheckBox chkbDisplay;

        /// <summary>
        /// Disposes the designer container and the components it owns, such as the error provider,
        /// along with the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and text come from the control's resources. The error provider never blinks and
        /// reports inside this control, and the folder box sends its text-change and validation
        /// events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadSettings));
            this.lCoordinateSystem = new System.Windows.Forms.Label();
            this.rbReproject = new System.Windows.Forms.RadioButton();
            this.rbCSNative = new System.Windows.Forms.RadioButton();
            this.pSettings = new System.Windows.Forms.Panel();
            this.selectLabel = new System.Windows.Forms.Label();
            this.cErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.cbResolution = new System.Windows.Forms.CheckBox();
            this.globalParametersGroupBox = new System.Windows.Forms.GroupBox();
            this.chkbDisplay = new System.Windows.Forms.CheckBox();
            this.lDestination = new Ixritra.GX.Controls.LabelControl();
            this.cFolderControl = new Ixritra.GX.Controls.FolderEditControl();
            this.datasetParametersGroupBox = new System.Windows.Forms.GroupBox();
            this.gbRasterDatasets = new System.Windows.Forms.GroupBox();
            this.pSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cErrorProvider)).BeginInit();
            this.globalParametersGroupBox.SuspendLayout();
            this.datasetParametersGroupBox.SuspendLayout();
            this.gbRasterDatasets.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.lCoordinateSystem, "lCoordinateSystem");
            this.lCoordinateSystem.Name = "lCoordinateSystem";

            resources.ApplyResources(this.rbReproject, "rbReproject");
            this.rbReproject.Name = "rbReproject";
            this.rbReproject.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.rbCSNative, "rbCSNative");
            this.rbCSNative.Checked = true;
            this.rbCSNative.Name = "rbCSNative";
            this.rbCSNative.TabStop = true;
            this.rbCSNative.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.pSettings, "pSettings");
            this.pSettings.Controls.Add(this.selectLabel);
            this.pSettings.Name = "pSettings";

            resources.ApplyResources(this.selectLabel, "selectLabel");
            this.selectLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.selectLabel.Name = "selectLabel";

            this.cErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.cErrorProvider.ContainerControl = this;

            resources.ApplyResources(this.cbResolution, "cbResolution");
            this.cbResolution.Name = "cbResolution";
            this.cbResolution.UseVisualStyleBackColor = true;
            this.cbResolution.CheckedChanged += new System.EventHandler(this.cbResolution_CheckedChanged);

            resources.ApplyResources(this.globalParametersGroupBox, "globalParametersGroupBox");
            this.globalParametersGroupBox.Controls.Add(this.chkbDisplay);
            this.globalParametersGroupBox.Controls.Add(this.lDestination);
            this.globalParametersGroupBox.Controls.Add(this.cFolderControl);
            this.globalParametersGroupBox.Name = "globalParametersGroupBox";
            this.globalParametersGroupBox.TabStop = false;

            resources.ApplyResources(this.chkbDisplay, "chkbDisplay");
            this.chkbDisplay.Name = "chkbDisplay";
            this.chkbDisplay.UseVisualStyleBackColor = true;

            this.lDestination.BuddyControl = this.cFolderControl;
            resources.ApplyResources(this.lDestination, "lDestination");
            this.lDestination.Name = "lDestination";

            resources.ApplyResources(this.cFolderControl, "cFolderControl");
            this.cFolderControl.ErrorProviderBuddy = null;
            this.cFolderControl.Name = "cFolderControl";
            this.cFolderControl.Value = "";
            this.cFolderControl.TextChanged += new System.EventHandler(this.cFolderControl_TextChanged);
            this.cFolderControl.Validating += new System.ComponentModel.CancelEventHandler(this.cFolderControl_Validating);

            resources.ApplyResources(this.datasetParametersGroupBox, "datasetParametersGroupBox");
            this.datasetParametersGroupBox.Controls.Add(this.pSettings);
            this.datasetParametersGroupBox.Name = "datasetParametersGroupBox";
            this.datasetParametersGroupBox.TabStop = false;

            resources.ApplyResources(this.gbRasterDatasets, "gbRasterDatasets");
            this.gbRasterDatasets.Controls.Add(this.cbResolution);
            this.gbRasterDatasets.Controls.Add(this.rbCSNative);
            this.gbRasterDatasets.Controls.Add(this.lCoordinateSystem);
            this.gbRasterDatasets.Controls.Add(this.rbReproject);
            this.gbRasterDatasets.Name = "gbRasterDatasets";
            this.gbRasterDatasets.TabStop = false;

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.gbRasterDatasets);
            this.Controls.Add(this.globalParametersGroupBox);
            this.Controls.Add(this.datasetParametersGroupBox);
            this.Name = "DownloadSettings";
            this.pSettings.ResumeLayout(false);
            this.pSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cErrorProvider)).EndInit();
            this.globalParametersGroupBox.ResumeLayout(false);
            this.globalParametersGroupBox.PerformLayout();
            this.datasetParametersGroupBox.ResumeLayout(false);
            this.gbRasterDatasets.ResumeLayout(false);
            this.gbRasterDatasets.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// Carries one string, such as the new extract folder. Value is set only in the constructor.
    /// </summary>
    class StringEventArgs : EventArgs
    {
        public string Value { get; private set; }
        public StringEventArgs(string value)
        {
            this.Value = value;
        }
        /// <summary>
        /// Lets a plain string be passed wherever StringEventArgs is expected, as both the event
        /// raise and SetLayersToDownload do.
        /// </summary>
        public static implicit operator StringEventArgs(string input)
        {
            return new StringEventArgs(input);
        }
    }
}
