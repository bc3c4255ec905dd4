using Ixritra.GX.Controls.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ixritra.Core;
using Ixritra.PELNELIA.GX.Classes;
using Ixritra.PELNELIA.GX.Seeker;
using Ixritra.PELNELIA.GX.Seeker.Extract;
using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;
using Ixritra.PELNELIA.GX.Seeker.FindDataControl.Extract;
using Ixritra.GX.DappleGetData;

namespace Ixritra.PELNELIA.GX.Seeker
{
    [Translation("core", "GX/Seeker")]
    public class SeekerMainForm : Ixritra.GX.Controls.BaseForm, IMessageFilter
    {
        #region Properties and Fields
        /// <summary>
        /// The datasets that have been selected from the results found while running Seeker.
        /// </summary>
        internal static List<Tuple<FindData.Dataset.Dataset, Server>> SelectedDatasets { get; private set; }

        /// <summary>
        /// The free text search the user has performed in the current instance of Seeker.
        /// </summary>
        internal string CurrentFreeTextSearch { get; private set; }

        /// <summary>
        /// The Simple Query Mode (SMQ) xml produced by performing a metadata search in the current instance of Seeker.
        /// </summary>
        internal string CurrentSMQSearch { get; private set; }

        /// <summary>
        /// The Area of Interest (AOI) coordinates produced by performing a metadata search in the current instance of Seeker.
        /// </summary>
        internal BoundingBox CurrentAOI { get; private set; }

        /// <summary>
        /// Whether or not the current search is searching entirely within, rather than intersecting, the log entries within the given AOI.
        /// </summary>
        internal bool EntirelyWithin { get; private set; }

        private System.ComponentModel.IContainer components = null;
        private SplitContainer spliterContainerSearchResult;
        private SearchAndResultsRightSide searchAndResultsRightSide;
        private ResultsControl resultLeftSide;
        private DownloadControl downloadLeftSide;
        private Extract.DownloadProperties downloadProperties;
        private SearchControl searchLeftSide;
        private Panel panelSerachAndResultRightSide;
        private NavigationTopBar pageNavigatorTop;
        #endregion

        #region Constructors and Destructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SeekerMainForm()
        {
            // InitializeComponent must run before SetEventHandlers, because the handlers attach to
            // the controls it creates. Both constructors follow the same order.
            InitializeComponent();
            TranslateControls();
            SetEventHandlers();
            ResetAndTryToGetOnline();
        }

        [DllImport("user32.dll")]
        private static extern IntPtr WindowFromPoint(System.Drawing.Point pt);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, Int32 msg, IntPtr wp, IntPtr lp);

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="pGeo">The program in GeoGX.</param>
        public SeekerMainForm(IntPtr pGeo) : base(pGeo)
        {
            InitializeComponent();
            TranslateControls();
            SetEventHandlers();
            ResetAndTryToGetOnline();
        }

        /// <summary>
        /// Sets some configurations because this method gets called exactly once per run instance.
        /// </summary>
        private void ResetAndTryToGetOnline()
        {
            Servers.Instance.ListOfServers.Reset();
            // Sign-in is only forced when the site is online and no session exists.
            if (Rights.IsSiteOnline() && !Rights.IsQualeRoSignedIn())
            {
                Rights.QualeRoForceSignIn();
            }
        }

        /// <summary>
        /// Setup the event handlers after loading Seeker.
        /// </summary>
        internal void SetEventHandlers()
        {
            //For tracking the datasets selected with checkboxes
            SelectedDatasets = new List<Tuple<FindData.Dataset.Dataset, Server>>();

            //Connect the forms to each other
            searchLeftSide.aoiHasChanged += searchLeftSide_aoiHasChanged;
            searchLeftSide.searchText += searchControl_SearchButton_Clicked;
            resultLeftSide.DatasetChecked += resultLeftSide_DatasetChecked;
            resultLeftSide.DatasetSelected += resultLeftSide_DatasetSelected;
            resultLeftSide.DatasetZoomTo += resultLeftSide_DatasetZoomTo;
            resultLeftSide.DatasetShowMetadata += resultLeftSide_DatasetShowMetadata;
            resultLeftSide.ResetMetadata += resultLeftSide_ResetMetadata;
            downloadLeftSide.DatasetRemoved += downloadLeftSide_DatasetRemoved;
            downloadLeftSide.DatasetHighlighted += downloadLeftSide_DatasetHighlighted;
            searchAndResultsRightSide.aoiHasChanged += searchAndResultsRightSide_aoiHasChanged;
            searchAndResultsRightSide.MouseHasEnteredMapsControl += searchAndResultsRightSide_mouseHasEntered;
            searchAndResultsRightSide.advancedSearch_Loaded += searchAndResultsRightSide_SearchFile_Loaded;
            searchAndResultsRightSide.advancedSearch_Saving += searchAndResultsRightSide_SearchFile_Saving;
            searchAndResultsRightSide.searchMSQ += searchControl_SearchButton_Clicked;
        }
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the form.
        /// </summary>
        protected override void InitializeForm()
        {
            base.InitializeForm();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Entry point for the GX.
        /// </summary>
        [GeoEngine.Core.GXNet.CGX("")]
        public void Run()
        {
            try
            {
                // With no GeoGX handle the dialog is shown directly, without extents setup or
                // InitializeForm.
                if (IntPtr.Zero == GeoEngine.Core.GXNet.CGXNETCore.GetGeoGXHandle())
                    //Then this is running via the DynamicProperty
                {
                    ShowDialog();
                }
                else
                {
                    if (!Configuration.SetupExtentsFromCallingProgram())
                    {
                        // This return leaves the try block, so the iClearErrAP call after the
                        // catch blocks is skipped on this path.
                        return;
                    }

                    InitializeForm();
                    // InitializeForm always runs, but the dialog only opens in interactive mode.
                    if (GeoEngine.Core.GXNet.CSYS.iInteractive() != 0)
                    {
                        ShowDialog();
                    }
                }
            }
            catch (ApplicationException appException)
            {
                // An ApplicationException with an empty message ends the run silently, without
                // Abort.
                if (appException.Message.Length > 0)
                {
                    GeoEngine.Core.GXNet.CSYS.Abort(appException.Message);
                }
            }
            catch (Exception e)
            {
                GeoEngine.Core.GXNet.CSYS.Abort(CreateGXFailureMessage(e.Message));
            }
            // Runs after normal completion and after either handled exception.
            GeoEngine.Core.GXNet.CSYS.iClearErrAP();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the FinalExtract corresponding click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void downloadRequested(object sender, EventArgs e)
        {
            // The download takes the map AOI at the moment of the request and the datasets held by
            // the download options, not SelectedDatasets.
            Download download = new Download(this, searchAndResultsRightSide.GetAoi(), downloadProperties.SelectedDatasets);
            download.DownloadCompleteCallBack += downloadLeftSide.UpdateDownloadStatus;
            // Under Mono a synchronous service call made with the window thread's context waits for
            // that thread: the context is set aside for the download's calls (and not installed again
            // by the forms it opens), put back after.
            System.Threading.SynchronizationContext context = System.Threading.SynchronizationContext.Current;
            WindowsFormsSynchronizationContext.AutoInstall = false;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                download.Start();
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                WindowsFormsSynchronizationContext.AutoInstall = true;
            }
        }

        private void Seeker_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The search is saved to settings before the metadata display is cleared and the
            // configuration state is reset.
            searchAndResultsRightSide.SaveSearchToSettings();
            searchAndResultsRightSide.ClearMetadataDisplay();
            Application.RemoveMessageFilter(this);
            GeoEngine.Core.GXNet.CSYS.iClearErrAP();
            Servers.Instance.Save();
            Configuration.ClearBaseDirectory();
            Configuration.ClearExtentsFromCallingProgram();
            // Counterpart of LoadTextSearches in Seeker_Load, so the search history survives
            // between runs.
            Configuration.SaveTextSearches();
        }

        private void Seeker_Load(object sender, EventArgs e)
        {
            Configuration.LoadTextSearches();
            searchLeftSide.PopulateSearchHistory();
            pageNavigatorTop.CurrentPage = Navigation.Search;
            DisplaySearchControls();
            downloadProperties.Initialize();

            // A saved search is restored only when no map is open.
            if (!Configuration.HasOpenMap)
                searchAndResultsRightSide.LoadSearchFromSettings();

            // The filter is registered here, so the wheel redirect starts only once the form has
            // loaded.
            Application.AddMessageFilter(this);

            // Reset before Load, so the flag reflects only server updates made after this point.
            Servers.ServersUpdatedSinceLoaded = false;
            if (!Servers.Instance.Load(this))
            {
                // Without servers the form closes from inside its own Load handler.
                MessageBox.Show(_("Unable to load any servers. Seeker cannot load."), _("Ixritra Error"), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                ((Form)this).Close();
            }
        }

        private bool serversUpdated = false;

        public void UpdateServers()
        {
            // The first call fills the data source list; later calls, from this or a reload,
            // refresh it instead.
            this.SafeInvoke(() =>
            {
                searchAndResultsRightSide.PopulateRegionSource();
                if (!serversUpdated)
                {
                    resultLeftSide.PopulateDataSource();
                }
                else
                {
                    resultLeftSide.RefreshDataSources();
                }
                serversUpdated = true;
            }, false);
        }

        public bool PreFilterMessage(ref Message m)
        {
            // Mouse wheel messages go to the window with focus, not the one under the cursor.
            // Forwarding them to the control under the cursor lets the image scroll without first
            // being clicked.
            if (m.Msg == 0x20A)
            {
                // WM_MOUSEWHEEL, find the control at screen position m.LParam
                Point pos = new Point(m.LParam.ToInt32() & 0xffff,
                    m.LParam.ToInt32() >> 16);
                IntPtr hWnd = WindowFromPoint(pos);
                // The message is only redirected when the window under the cursor is a different
                // Windows Forms control. Windows with no Control wrapper, or the window already
                // receiving the message, keep the normal routing.
                if (hWnd != IntPtr.Zero && hWnd != m.HWnd && Control.FromHandle(hWnd) != null)
                {
                    Control ctrl = Control.FromHandle(hWnd);
                    // Only controls named "pbImage" get the redirect; every other control keeps
                    // its default wheel behaviour.
                    if (ctrl.Name == "pbImage")
                    {
                        // SendMessage is synchronous, so the image control has handled the wheel
                        // before the filter returns true.
                        SendMessage(hWnd, m.Msg, m.WParam, m.LParam);
                        // Prevent this message from getting to the underlying control.
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Pop up the Manage Data Sources screen if the related button is push
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonManageServers_Click(object sender, EventArgs e)
        {
            var managerForm = new ManageDataSources();
            if (DialogResult.OK == managerForm.ShowDialog(this))
            {
                searchAndResultsRightSide.PopulateRegionSource();
                resultLeftSide.RefreshDataSources();
            }
        }

        private void searchLeftSide_aoiHasChanged(object o, ExtentsChangedArgs e)
        {
            searchAndResultsRightSide.SetAoi(e.minX, e.minY, e.maxX, e.maxY);
        }

        /// <param name="o"></param>
        /// <param name="e"></param>
        private void searchAndResultsRightSide_aoiHasChanged(object o, ExtentsChangedArgs e)
        {
            searchLeftSide.SetAoi(e.minX, e.minY, e.maxX, e.maxY);
        }

        /// <summary>
        /// Update right panel with metadata of selected dataset in DataResultsList control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void resultLeftSide_DatasetSelected(object sender, DatasetArgs e)
        {
            // Queued through DelegateWorkToThreadPool rather than called inline, so
            // DisplayMetadata must not assume it runs within this handler.
            DelegateWorkToThreadPool.QueueWorkItem(searchAndResultsRightSide.DisplayMetadata, e);
        }

        /// <summary>
        /// Update map to fit extent of selected dataset
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void resultLeftSide_DatasetZoomTo(object sender, DatasetArgs e)
        {
            // The dataset extent is passed as max X, max Y, min X, min Y.
            searchAndResultsRightSide.ZoomTo(new BoundingBox(e.Dataset.MaxX, e.Dataset.MaxY, e.Dataset.MinX, e.Dataset.MinY));
        }

        /// <summary>
        /// Command from the DataResultsList control is Show metadata
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void resultLeftSide_DatasetShowMetadata(object sender, DatasetArgs e)
        {
            searchAndResultsRightSide.ShowMetadataTab(e.Server, e.Dataset);
        }

        internal void serverConfigurationUpdated(object sender, ServerArgs e)
        {
            this.SafeInvoke(() =>
            {
                //this is the default server.  Change the region picker's source back to local in case online was selected.
                if (Servers.Instance.MapAndRegionSourceUrl.Equals(e.Server.Url, StringComparison.OrdinalIgnoreCase))
                {
                    searchAndResultsRightSide.ReinitializeFromDefaultDataSource();
                }
            }, false);
        }

        private void resultLeftSide_ResetMetadata(object sender, EventArgs e)
        {
            searchAndResultsRightSide.ResetMetadata(sender, e);
        }

        /// <summary>
        /// Add or remove the dataset between the two lists as it is checked
        /// or unchecked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void resultLeftSide_DatasetChecked(object sender, DatasetCheckedArgs e)
        {
            if (e.Dataset == null)
                return;

            if (e.Checked)
            {
                var canAdd = true;
                // Datasets are matched by Name alone, so a dataset whose name is already selected
                // is not added again, even when it comes from another server.
                for (var index = 0; index < SelectedDatasets.Count; index++)
                {
                    if (SelectedDatasets[index].Item1.Name == e.Dataset.Name)
                    {
                        canAdd = false;
                        break;
                    }
                }

                if (canAdd)
                {
                    // The tuple list is updated first, then the map, the results list and the
                    // download options. The download options take the AOI as it is at the moment
                    // of checking.
                    SelectedDatasets.Add(Tuple.Create(e.Dataset, e.Server));
                    searchAndResultsRightSide.AddDataset(e.Server, e.Dataset);
                    resultLeftSide.SelectDataset(e.Dataset);
                    var curAoi = searchAndResultsRightSide.GetAoi();
                    downloadProperties.AddDataset(e.Server, e.Dataset, curAoi);
                }
            }
            else
            {
                for (var index = 0; index < SelectedDatasets.Count; index++)
                {
                    if (SelectedDatasets[index].Item1.Name == e.Dataset.Name)
                    {
                        // Adds are de-duplicated by name, so at most one entry can match and
                        // returning after the first removal is enough.
                        SelectedDatasets.RemoveAt(index);
                        searchAndResultsRightSide.RemoveDataset(e.Dataset);
                        resultLeftSide.UnselectDataset(e.Dataset);
                        downloadProperties.RemoveDataset(e.Dataset);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Remove the dataset from the search results.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void downloadLeftSide_DatasetRemoved(object sender, DatasetArgs e)
        {
            for (var index = 0; index < SelectedDatasets.Count; index++)
            {
                if (SelectedDatasets[index].Item1.Name == e.Dataset.Name)
                {
                    SelectedDatasets.RemoveAt(index);
                    searchAndResultsRightSide.RemoveDataset(e.Dataset);
                    resultLeftSide.UnselectDataset(e.Dataset);
                    downloadProperties.RemoveDataset(e.Dataset);
                    // The download options grid is cleared because the removed dataset may be the
                    // one it was showing.
                    downloadProperties.LoadDataset(null);
                    return;
                }
            }
        }

        /// <summary>
        /// Dataset hightlight action execute.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void downloadLeftSide_DatasetHighlighted(object sender, DatasetArgs e)
        {
            //Show download property if dataset is highlighted
            if (e != null && e.Dataset != null)
            {
                downloadProperties.LoadDataset(e.Dataset);
            }

            //Unhighlight download properties grid if there is nothing to highlight.
            else
            {
                downloadProperties.LoadDataset(null);
            }
        }

        /// <summary>
        /// Last dataset had been removed, hide the download property grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void downloadLeftSide_AllDatasetRemoved(object sender, EventArgs e)
        {
            downloadProperties.Hide();
        }

        /// <summary>
        /// If the PageNavigator controls triggers the navigate event, this will have the logic to either initiate a search or 
        /// prepare the final extraction.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pageNavigatorTop_PageNavigated(object sender, PageNavigationEventArgs e)
        {
            switch (e.Page)
            {
                case Navigation.Search:
                    DisplaySearchControls();
                    break;
                case Navigation.Results:
                {
                    DisplayResultsControls();

                    // Results are re-requested only when a parameter changed. Otherwise the
                    // previous results and checked datasets are kept as they are.
                    if (AreSearchParametersDifferent())
                    {
                        ClearDatasetSelection();
                        SendSearchRequestToResultsControls();
                    }
                    resultLeftSide.UpdateSearchInfo(searchLeftSide.SearchText, searchAndResultsRightSide.QueryText);
                    break;
                }
                case Navigation.Download:
                {
                    // The download page clears stale selections but does not search, so it only
                    // lists datasets checked under the current search parameters.
                    if (AreSearchParametersDifferent())
                    {
                        ClearDatasetSelection();
                    }
                    downloadLeftSide.PopulateSelectedDatasets();
                    DisplayDownloadControls();
                    break;
                }
            }
        }

        /// <summary>
        /// If the Search and Result on the right side initiates the Advanced Search Control Load Fire Event,
        /// This will have the logic to transfer the information to the right side search control page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void searchAndResultsRightSide_SearchFile_Loaded(object sender, SearchFileArgs e)
        {
            if (e.SearchFile == null)
                return;
            searchLeftSide.SearchText = e.SearchFile.SearchText;
            // The AOI from a search file is applied only when it has positive width and height.
            // Example: MinX 10 and MaxX 10 leave the current AOI unchanged.
            if (e.SearchFile.MinX < e.SearchFile.MaxX && e.SearchFile.MinY < e.SearchFile.MaxY)
            {
                var extents = new Tuple<double, double, double, double>(e.SearchFile.MinX, e.SearchFile.MinY, e.SearchFile.MaxX, e.SearchFile.MaxY);
                // Applied through DelegateWorkToThreadPool instead of inline. The text and query
                // fields below are therefore set without waiting for the AOI.
                DelegateWorkToThreadPool.QueueWorkItem(initiallySetAoi, extents);
            }
            searchAndResultsRightSide.EntirelyWithin = e.SearchFile.EntirelyWithin;
            searchAndResultsRightSide.QueryText = e.SearchFile.DapMetadataQueryText;
        }

        private void initiallySetAoi(object extents)
        {
            searchAndResultsRightSide.SetAoi(((Tuple<double, double, double, double>)extents).Item1, ((Tuple<double, double, double, double>)extents).Item2, ((Tuple<double, double, double, double>)extents).Item3, ((Tuple<double, double, double, double>)extents).Item4);
        }

        /// <summary>
        /// If the Search and Result on the right side initiates the Advanced Search Control Save As Fire Event
        /// This will have the logic to transfer the information from the right hand side search control page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void searchAndResultsRightSide_SearchFile_Saving(object sender, SearchFileArgs e)
        {
            e.SearchFile.SearchText = searchLeftSide.SearchText;
            double minX;
            double minY;
            double maxX;
            double maxY;
            // If the search control has no valid AOI, the file keeps whatever extents it already
            // held.
            if (searchLeftSide.GetAoi(out minX, out minY, out maxX, out maxY))
            {
                e.SearchFile.MinX = minX;
                e.SearchFile.MinY = minY;
                e.SearchFile.MaxX = maxX;
                e.SearchFile.MaxY = maxY;
            }
            e.SearchFile.EntirelyWithin = searchAndResultsRightSide.EntirelyWithin;
            e.SearchFile.DapMetadataQueryText = searchAndResultsRightSide.QueryText;
            e.SearchFile.DapMetadataQueryXml = searchAndResultsRightSide.QueryXml;
        }

        private void searchControl_SearchButton_Clicked(object sender, EventArgs e)
        {
            pageNavigatorTop.CurrentPage = Navigation.Results;

            DisplayResultsControls();

            if (AreSearchParametersDifferent())
            {
                ClearDatasetSelection();
                SendSearchRequestToResultsControls();
            }
            resultLeftSide.UpdateSearchInfo(searchLeftSide.SearchText, searchAndResultsRightSide.QueryText);
        }
        /// <summary>
        /// If the metadata description is lingering and the mouse moves to interact with the map, the Web Browser control will 
        /// steal MouseFocus from the dataset info popup if this event isn't fired with a call to close the popup 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void searchAndResultsRightSide_mouseHasEntered(object sender, EventArgs e)
        {
            resultLeftSide.CloseDatasetInfoIfOpen();
        }
        #endregion

        #region Private Methods

        /// <summary>
        ///     Takes the given <paramref name="text" /> and sets it to the given <paramref name="control" />, trying to
        ///     break the line when the length of the line is greater than <paramref name="maxLineLength" />. If there is a
        ///     space as close to <paramref name="maxLineLength" /> with which we can break the line then we will simply break
        ///     on the new line.
        /// </summary>
        /// <param name="control">The control in which we are setting the text in to.</param>
        /// <param name="text">The text we are setting.</param>
        /// <param name="maxLineLength">
        ///     The max length of a line before breaking. If there is a space found we will simply
        ///     break there.
        /// </param>
        internal static void SetMultilineTextForControl(Control control, string text, int maxLineLength)
        {
            control.Text = string.Empty;

            var breakLine = false;
            for (var index = 0; index < text.Length; index++)
            {
                if (!breakLine)
                {
                    // Once set, the flag stays set until the next whitespace character uses it up.
                    // Lines therefore break at the first whitespace at or after each multiple of
                    // maxLineLength, and words are never split. maxLineLength must be above zero,
                    // otherwise the modulo throws at index 1.
                    breakLine = index > 0 && index % maxLineLength == 0;
                }

                // Any character that trims to nothing counts as a break point, including an
                // existing newline. The flag is tested against the absolute index, not the length
                // since the last break. Example: maxLineLength 10 and "aaaa bbbbbb cc" set the
                // flag at index 10 and replace the space at index 11, giving "aaaa bbbbbb" and
                // "cc".
                if (string.IsNullOrEmpty((text[index].ToString()).Trim()))
                {
                    if (breakLine)
                    {
                        control.Text += Environment.NewLine;
                        breakLine = false;
                    }
                    else
                    {
                        control.Text += text[index];
                    }
                }
                else
                {
                    control.Text += text[index];
                }
            }
        }

        /// <summary>
        /// Checks whether any search parameters including free text search, smq or AOI have changed since
        /// the last search was run.
        /// </summary>
        /// <returns>True if any search parameter is different.</returns>
        private bool AreSearchParametersDifferent()
        {
            // String comparison here is ordinal and case-sensitive, so changing only the letter
            // case of the text or the query counts as a change and triggers a new search. Any
            // difference also clears the current dataset selection.
            return CurrentFreeTextSearch != searchLeftSide.SearchText || CurrentSMQSearch != searchAndResultsRightSide.GetSMQ()
                || !CurrentAOI.Equals(searchAndResultsRightSide.GetAoi()) || !EntirelyWithin.Equals(searchAndResultsRightSide.EntirelyWithin);
        }

        /// <summary>
        /// Update current search cache and send this updated info to Search Result panel and trigger a search.
        /// </summary>
        private void SendSearchRequestToResultsControls()
        {
            //If there is text set in the search box, we need to add that to the cache of all searches performed, if it was performed.
            if (!string.IsNullOrWhiteSpace(searchLeftSide.SearchText) && Configuration.AddTextSearch(searchLeftSide.SearchText))
            {
                // The search history list is only extended when Configuration accepts the text as
                // a new entry.
                searchLeftSide.AddCurrentSearchToHistory();
            }
            // The cache is updated before the search runs, so AreSearchParametersDifferent returns
            // false until the user changes a parameter again.
            CurrentFreeTextSearch = searchLeftSide.SearchText;
            CurrentAOI = searchAndResultsRightSide.GetAoi();
            CurrentSMQSearch = searchAndResultsRightSide.GetSMQ();
            EntirelyWithin = searchAndResultsRightSide.EntirelyWithin;
            resultLeftSide.Search(CurrentFreeTextSearch, CurrentSMQSearch, CurrentAOI, EntirelyWithin);
            searchAndResultsRightSide.ClearMetadataDisplay();
        }

        private void ClearDatasetSelection()
        {
            SelectedDatasets.Clear();
            downloadProperties.ClearDatasets();
        }

        private void DisplaySearchControls()
        {
            searchLeftSide.Show();
            resultLeftSide.Hide();
            downloadLeftSide.Hide();
            downloadProperties.Hide();
            searchAndResultsRightSide.Show();
            searchAndResultsRightSide.SetSearch();
        }

        private void DisplayResultsControls()
        {
            searchLeftSide.Hide();
            resultLeftSide.Show();
            downloadLeftSide.Hide();
            downloadProperties.Hide();
            searchAndResultsRightSide.Show();
            searchAndResultsRightSide.SetResults();
        }

        private void DisplayDownloadControls()
        {
            searchLeftSide.Hide();
            resultLeftSide.Hide();
            downloadLeftSide.Show();
            // Hiding the right side leaves its area to the download options.
            searchAndResultsRightSide.Hide();

            if (downloadLeftSide.HasDataset)
            {
                // downloadProperties shares its panel with the search and results panel, so it is
                // brought to the front. Nothing is loaded into it until a dataset is highlighted.
                downloadProperties.BringToFront();
                downloadProperties.Show();
                downloadProperties.LoadDataset(null);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeekerMainForm));
            this.spliterContainerSearchResult = new System.Windows.Forms.SplitContainer();
            this.resultLeftSide = new ResultsControl();
            this.downloadLeftSide = new DownloadControl();
            this.searchLeftSide = new SearchControl();
            this.panelSerachAndResultRightSide = new System.Windows.Forms.Panel();
            this.searchAndResultsRightSide = new SearchAndResultsRightSide();
            this.downloadProperties = new Extract.DownloadProperties();
            this.pageNavigatorTop = new NavigationTopBar();
            ((System.ComponentModel.ISupportInitialize)(this.spliterContainerSearchResult)).BeginInit();
            this.spliterContainerSearchResult.Panel1.SuspendLayout();
            this.spliterContainerSearchResult.Panel2.SuspendLayout();
            this.spliterContainerSearchResult.SuspendLayout();
            this.panelSerachAndResultRightSide.SuspendLayout();
            this.SuspendLayout();
            // 
            // spliterContainerSearchResult
            // 
            resources.ApplyResources(this.spliterContainerSearchResult, "spliterContainerSearchResult");
            this.spliterContainerSearchResult.Name = "spliterContainerSearchResult";
            this.spliterContainerSearchResult.Panel1MinSize = 276;
            // 
            // spliterContainerSearchResult.Panel1
            // 
            this.spliterContainerSearchResult.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.spliterContainerSearchResult.Panel1.Controls.Add(this.resultLeftSide);
            this.spliterContainerSearchResult.Panel1.Controls.Add(this.downloadLeftSide);
            this.spliterContainerSearchResult.Panel1.Controls.Add(this.searchLeftSide);
            resources.ApplyResources(this.spliterContainerSearchResult.Panel1, "spliterContainerSearchResult.Panel1");
            this.spliterContainerSearchResult.Panel2MinSize = 544;
            // 
            // spliterContainerSearchResult.Panel2
            // 
            this.spliterContainerSearchResult.Panel2.Controls.Add(this.panelSerachAndResultRightSide);
            this.spliterContainerSearchResult.Panel2.Controls.Add(this.downloadProperties);
            resources.ApplyResources(this.spliterContainerSearchResult.Panel2, "spliterContainerSearchResult.Panel2");
            // 
            // resultLeftSide
            // 
            this.resultLeftSide.BackColor = System.Drawing.SystemColors.InactiveBorder;
            resources.ApplyResources(this.resultLeftSide, "resultLeftSide");
            this.resultLeftSide.Name = "resultLeftSide";
            // 
            // downloadLeftSide
            // 
            resources.ApplyResources(this.downloadLeftSide, "downloadLeftSide");
            this.downloadLeftSide.Name = "downloadLeftSide";
            this.downloadLeftSide.AllDatasetRemoved += new System.EventHandler<System.EventArgs>(this.downloadLeftSide_AllDatasetRemoved);
            // 
            // searchLeftSide
            // 
            resources.ApplyResources(this.searchLeftSide, "searchLeftSide");
            this.searchLeftSide.MinimumSize = new System.Drawing.Size(256, 354);
            this.searchLeftSide.Name = "searchLeftSide";
            // 
            // panelSerachAndResultRightSide
            // 
            this.panelSerachAndResultRightSide.Controls.Add(this.searchAndResultsRightSide);
            resources.ApplyResources(this.panelSerachAndResultRightSide, "panelSerachAndResultRightSide");
            this.panelSerachAndResultRightSide.Name = "panelSerachAndResultRightSide";
            // 
            // searchAndResultsRightSide
            // 
            this.searchAndResultsRightSide.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.searchAndResultsRightSide, "searchAndResultsRightSide");
            this.searchAndResultsRightSide.Name = "searchAndResultsRightSide";
            // 
            // downloadProperties
            // 
            resources.ApplyResources(this.downloadProperties, "downloadProperties");
            this.downloadProperties.Name = "downloadProperties";
            this.downloadProperties.DownloadRequested += new System.EventHandler<System.EventArgs>(this.downloadRequested);
            // 
            // pageNavigatorTop
            // 
            this.pageNavigatorTop.CurrentPage = Navigation.Search;
            resources.ApplyResources(this.pageNavigatorTop, "pageNavigatorTop");
            this.pageNavigatorTop.Name = "pageNavigatorTop";
            this.pageNavigatorTop.PageNavigated += new System.EventHandler<PageNavigationEventArgs>(this.pageNavigatorTop_PageNavigated);
            this.pageNavigatorTop.ManageServers += new System.EventHandler(this.buttonManageServers_Click);
            // 
            // SeekerMainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.spliterContainerSearchResult);
            this.Controls.Add(this.pageNavigatorTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.HelpTopicID = "geogxnet.seeker_tool";
            this.Name = "SeekerMainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Seeker_FormClosing);
            this.Load += new System.EventHandler(this.Seeker_Load);
            this.spliterContainerSearchResult.Panel1.ResumeLayout(false);
            this.spliterContainerSearchResult.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliterContainerSearchResult)).EndInit();
            this.spliterContainerSearchResult.ResumeLayout(false);
            this.panelSerachAndResultRightSide.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
