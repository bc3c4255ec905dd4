using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityControls;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.PELNELIA.GX.Seeker.FindData.Properties;

namespace Ixritra.PELNELIA.GX.Seeker
{
    /// <summary>
    /// Control that allows us to generate spatial queries.  Interface interacts with a 
    /// Maps control that we have in a separate control.
    /// </summary>
    [Translation("core", "GX/Seeker")]
    public partial class SearchAndResultsRightSide : TranslateUserControl
    {
        #region Properties

        /// <summary>
        /// True if user selects "Entirely within" radion button, false otherwise.
        /// </summary>
        public bool EntirelyWithin
        {
            get { return rbIntersetEntirelyWithin.Checked; }
            set
            {
                // Both buttons are set because unchecking a radio button does not check its
                // partner, so value false needs the explicit second assignment.
                rbIntersetEntirelyWithin.Checked = value;
                rbIntersetOverlapping.Checked = !value;
            }
        }

        #endregion

        #region Private Members

        private string SAVED_SEARCH;
        private string messageForWrongStylesheet = string.Empty;
        private string _metadataDirectory = string.Empty;
        private string _loadingIconFile = string.Empty;
        private AutoCompleteStringCollection SearchFilesHistory;

        #endregion

        #region Events

        /// <summary>
        /// User has changed their AOI.
        /// </summary>
        public event EventHandler<ExtentsChangedArgs> aoiHasChanged;

        /// <summary>
        /// The mouse cursor has entered the maps control.
        /// </summary>
        public event EventHandler<EventArgs> MouseHasEnteredMapsControl;

        /// <summary>
        /// Search button has been clicked, do a search
        /// </summary>
        public event EventHandler<EventArgs> searchMSQ;

        /// <summary>
        /// A saved advanced search file has been loaded.
        /// </summary>
        public event EventHandler<SearchFileArgs> advancedSearch_Loaded;

        /// <summary>
        /// A saved advanced search file is required.
        /// </summary>
        public event EventHandler<SearchFileArgs> advancedSearch_Saving;

        #endregion

        #region Constructor

        /// <summary>
        /// ctor
        /// </summary>
        public SearchAndResultsRightSide()
        {
            // The map and query controls are created here, so their events can only be subscribed
            // afterwards.
            InitializeComponent();

            // Perform actual translation
            TranslateControls();

            // Once the area of interest is changed on the map, let other components know.
            // Same with cursor entering the map.
            this.mapControl.AreaOfInterestChanged += AreaOfInterestChanged;
            this.mapControl.CursorEnteredMapArea += AlertSeekerMouseIsNowOnMaps;
            this.mapControl.OnRefreshBrowserMap += RefreshBrowserMap;

            // Once the advanced search has loaded the last saved search, let other components know.
            this.structuredQuery.LoadLastSavedSearch += LoadLastSavedSearch;
            // This is the translated placeholder shown in grey while the file box is empty. It is
            // compared against trimmed text, so a file with exactly this name cannot be saved.
            SAVED_SEARCH = this._("-Saved search-");

        }

        #endregion

        #region Page Events

        private void SearchAndResultsRightSide_Load(object sender, EventArgs e)
        {
            // Fill the search combo
            comboBoxSearchFiles_LoadNames();

            // Arrange some of the controls
            adjustControlSizeAfterTranslation();
        }
        #endregion

        #region Page Methods

        /// <summary>
        /// Adjust the controls that have settings dependant on the length translated strings.
        /// </summary>
        private void adjustControlSizeAfterTranslation()
        {
            //  re-adjust the label because it may contain too wide string. The controll bounds are undefined
            // Find the label position from the control button
            this.lMapAnRegionSource.Left = betterComboBoxMapAndRegionSource.Left - 5 - this.lMapAnRegionSource.Width;

            // Move the second radio button close (but not overlapping) the surounding text label
            rbIntersetOverlapping.Left = rbIntersetEntirelyWithin.Left = labelIncludeDatasets.Left + labelIncludeDatasets.Width + 5;

            // re-adjust the save search file button
            buttonSearchFileSave.Left = Math.Min(buttonSearchFileSave.Left, buttonSearchFileLoad.Left + buttonSearchFileLoad.Width + 4);

            if (this.buttonSearch.Width > 80) this.buttonSearch.Left = this.buttonSearch.Width - 80;
        }

        /// <summary>
        /// Sets the display for searching.
        /// </summary>
        public void SetSearch()
        {
            // Do not try to draw the controls while we are removing and adding tabs
            rightSideTabControl.SuspendLayout();

            // Clear all tabs and add proper tabs
            rightSideTabControl.TabPages.Clear();
            // The same map tab is reused in both modes; only its caption changes.
            tabPageMap.Text = _("Area of Interest");
            rightSideTabControl.TabPages.Add(tabPageMap);
            rightSideTabControl.TabPages.Add(tabPageAdvancedSearch);

            // All the tab management updates finished, we can start drawing controls again.
            rightSideTabControl.ResumeLayout();

            // Show the selection controls
            this.betterComboBoxMapAndRegionSource.Show();
            this.lMapAnRegionSource.Show();

            // Let the maps control tidy up
            mapControl.SetSearch();
        }

        /// <summary>
        /// Sets the display for showing results.
        /// </summary>
        public void SetResults()
        {
            // Do not try to draw the controls while we are removing and adding tabs
            rightSideTabControl.SuspendLayout();

            // Clear all tabs and add proper tabs
            rightSideTabControl.TabPages.Clear();

            tabPageMap.Text = _("Preview");

            rightSideTabControl.TabPages.Add(tabPageMap);
            rightSideTabControl.TabPages.Add(tabPageMetadata);

            // All the tab management updates finished, we can start drawing controls again.
            rightSideTabControl.ResumeLayout();

            // Map and region source selection applies only to search mode.
            this.betterComboBoxMapAndRegionSource.Hide();
            this.lMapAnRegionSource.Hide();

            mapControl.SetResults();
        }

        /// <summary>
        /// Populate the region source combo box and attempt to select a value from the setting
        /// </summary>
        public void PopulateRegionSource()
        {
            // Search the combobox item based on the selected server Url
            ServerListItem selected = null;


            // Select the item defined in the configuration file
            // (se the search for the item defined in the selection configuration
            ServerListItem previousSelected = (ServerListItem)betterComboBoxMapAndRegionSource.SelectedItem;

            betterComboBoxMapAndRegionSource.Items.Clear();

            foreach (var server in Servers.Instance.ListOfServers.DAPServers)
            {
                // Add to the selection box if the server is enabled only
                if (server.Enabled)
                {
                    var newItem = new ServerListItem(server.Name, server.Url);

                    // This can contain double entries of the same server name,earch again for validity
                    if (!betterComboBoxMapAndRegionSource.Items.Contains(newItem))
                    {
                        betterComboBoxMapAndRegionSource.Items.Add(newItem);
                    }

                    // Check if the default points to this item
                    if (server.Url.Equals(Servers.Instance.MapAndRegionSourceUrl, StringComparison.InvariantCultureIgnoreCase))
                    {
                        // A URL match overrides the fallback. The else branch fills selected only
                        // while it is still null, so the fallback is the first enabled server; if
                        // several servers match the URL, the last one wins.
                        selected = newItem;
                    }
                    else if (selected == null)
                    {
                        // Select the forst enabled element if nothing is defined in the settings
                        selected = newItem;
                    }
                }
            }

            // Check if the server exists in the list
            if (selected != null)
            {
                // Can allow the combo box recalculate it's width
                GeneralUI.EnsureMinimumDropdownWidth(betterComboBoxMapAndRegionSource);

                // If the setting URL is not in the list then save, the user has deleted it this session
                if (!Servers.Instance.ListOfServers.Contains(Servers.Instance.MapAndRegionSourceUrl))
                {
                    // When the stored URL is no longer among the servers, the fallback selection
                    // is persisted in its place.
                    Servers.Instance.MapAndRegionSourceUrl = selected.Url;
                }

                // then set the selected value
                betterComboBoxMapAndRegionSource.SelectedItem = selected;

                // only do this if changed, it's slow
                structuredQuery.Source_SelectedIndexChanged(Servers.Instance.MapAndRegionSourceUrl);

                // The map is reinitialized only on first population or when the selected URL
                // actually changed.
                if (previousSelected == null || previousSelected.Url != selected.Url)
                {
                    // Had to make this, it prevents from redrawing the image on active server change
                    mapControl.InitializeFromDefaultDataSource();
                }
            }
            else
            {
                // With no enabled servers, the map is still initialized from the default source.
                mapControl.InitializeFromDefaultDataSource();
            }
        }

        /// <summary>
        /// Set the area of interest in the maps control
        /// </summary>
        /// <param name="minLong"></param>
        /// <param name="minLat"></param>
        /// <param name="maxLong"></param>
        /// <param name="maxLat"></param>
        public void SetAoi(double minLong, double minLat, double maxLong, double maxLat)
        {
            // SafeInvoke marshals onto the UI thread, so this method can be called from worker
            // threads.
            mapControl.SafeInvoke(() => mapControl.SetAoi(minLong, minLat, maxLong, maxLat));
        }

        /// <summary>
        /// Used to set the query text of the structure query object
        /// </summary>
        public string QueryText
        {
            get { return structuredQuery.QueryText; }
            set { structuredQuery.QueryText = value; }
        }


        /// <summary>
        /// Xml Search query
        /// </summary>
        public string QueryXml { get { return structuredQuery.QueryXml; } }


        /// <summary>
        /// Zoom to a defined boundingbox
        /// </summary>
        /// <param name="box">Box to display</param>
        public void ZoomTo(Classes.BoundingBox box)
        {
            this.mapControl.ZoomTo(box.MinX, box.MinY, box.MaxX, box.MaxY);
            this.rightSideTabControl.SelectTab(this.tabPageMap);
        }

        /// <summary>
        /// Get the area of interest in the maps control
        /// </summary>
        /// <returns></returns>
        public Classes.BoundingBox GetAoi()
        {
            // This works and is the simplest approach, VS 2008
            return new Classes.BoundingBox(this.mapControl.AOIExtents);
        }

        /// <summary>
        /// Get the xml search query from the metadata seek
        /// </summary>
        /// <returns></returns>
        public string GetSMQ()
        {
            // An invalid query yields an empty string rather than partial XML.
            if (this.structuredQuery.DisplayedQueryIsValid)
            {
                return structuredQuery.QueryXml;
            }

            return string.Empty;
        }

        /// <summary>
        /// Add a dataset to the maps control
        /// </summary>
        /// <param name="server"></param>
        /// <param name="dataset"></param>
        internal void AddDataset(Server server, FindData.Dataset.Dataset dataset)
        {
            this.mapControl.AddDataset(server, dataset);
        }

        /// <summary>
        /// Remove a dataset from the maps control
        /// </summary>
        /// <param name="dataset"></param>
        internal void RemoveDataset(FindData.Dataset.Dataset dataset)
        {
            this.mapControl.RemoveDataset(dataset);
        }

        /// <summary>
        /// Called when a different region source option is selected by the user
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void betterComboBoxMapAndRegionSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            ServerListItem newSelected = (ServerListItem)betterComboBoxMapAndRegionSource.SelectedItem;

            // The comparison ignores case, so reselecting the same URL in a different case
            // triggers no reload.
            if (!Servers.Instance.MapAndRegionSourceUrl.Equals(newSelected.Url, StringComparison.InvariantCultureIgnoreCase))
            {
                Servers.Instance.MapAndRegionSourceUrl = newSelected.Url;

                structuredQuery.Source_SelectedIndexChanged(Servers.Instance.MapAndRegionSourceUrl);

                mapControl.InitializeFromDefaultDataSource();
            }
        }

        /// <summary>
        /// Reinitialize from the default data source.
        /// </summary>
        public void ReinitializeFromDefaultDataSource()
        {
            // Callable from any thread; the reinitialization runs on the map's UI thread.
            mapControl.SafeInvoke(() => mapControl.InitializeFromDefaultDataSource());
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Alert seeker that the mouse is now over the maps control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void AlertSeekerMouseIsNowOnMaps(object sender, EventArgs e)
        {
            MouseHasEnteredMapsControl(sender, e);
        }

        #endregion

        #region Metadata

        /// <summary>
        /// Display the metadata for a given dataset.
        /// </summary>
        /// <param name="server"></param>
        /// <param name="dataset"></param>
        internal void ShowMetadataTab(Server server, FindData.Dataset.Dataset dataset)
        {
            // The metadata fetch runs off the UI thread; the tab is selected at once and shows the
            // loading banner meanwhile.
            DelegateWorkToThreadPool.QueueWorkItem(DisplayMetadata, new DatasetArgs(server, dataset));

            rightSideTabControl.SelectTab(tabPageMetadata);
        }
        internal void ResetMetadata(object sender, EventArgs e)
        {
            // Update the metadata tab page only if it is displayed already
            rightSideTabControl.SafeInvoke(() =>
            {
                // Metadata is refreshed only while its tab is showing. The null arguments produce
                // the selection prompt.
                if (rightSideTabControl.SelectedTab.Equals(tabPageMetadata))
                {
                    DelegateWorkToThreadPool.QueueWorkItem(DisplayMetadata, new DatasetArgs(null, null));
                }
            });
        }

        /// <summary>
        /// Search has been clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // Pass this event up to the main form.
            if (searchMSQ != null)
            {
                searchMSQ(sender, e);
            }
        }

        /// <summary>
        /// Called when the advanced search state is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HideAdvancedSearch(object sender, EventArgs e)
        {
            hideAdvancedSearch();
        }

        /// <summary>
        /// Hides the search button and search files when hiding Advanced Search
        /// </summary>
        private void hideAdvancedSearch()
        {
            // One assignment hides both the search button panel and its label.
            panelSearchButton.SafeInvoke(() => panelSearchButton.Visible = this.labelSMQ.Visible = false);
        }

        /// <summary>
        /// Called when the advanced search state is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowAdvancedSearch(object sender, EventArgs e)
        {
            showAdvancedSearch(true);
        }

        /// <summary>
        /// Shows the search button and search files when showing Advanced Search
        /// </summary>
        private void showAdvancedSearch(bool show)
        {
            panelSearchButton.SafeInvoke(() => panelSearchButton.Visible = this.labelSMQ.Visible = show);
        }


        /// <summary>
        /// Attempts to load a saved search (from comboBoxSearchFiles)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSearchFileLoad_Click(object sender, EventArgs e)
        {
            // Loading needs a subscriber and an item picked from the list. Typed text alone loads
            // nothing.
            if (this.advancedSearch_Loaded != null && comboBoxSearchFiles.SelectedItem != null)
            {
                SearchFileArgs args = new SearchFileArgs();

                try
                {
                    // On failure the error is shown and advancedSearch_Loaded is not raised.
                    args.SearchFile.Load((SearchFileInfo)comboBoxSearchFiles.SelectedItem);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, _n("Seeker"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }


                this.advancedSearch_Loaded(this, args);
            }
        }


        /// <summary>
        /// Attempts to save search file (with the name in comboBoxSearchFiles)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSearchFileSave_Click(object sender, EventArgs e)
        {
            if (this.advancedSearch_Saving != null)
            {
                SearchFileArgs args = new SearchFileArgs();

                SearchFileInfo newItem = null;

                // Subscribers fill args.SearchFile here, so this must come before Save.
                advancedSearch_Saving(this, args);

                try
                {
                    // Typed text creates a file with that name; a selected item is written over in
                    // place.
                    if (comboBoxSearchFiles.SelectedItem == null)
                    {
                        newItem = args.SearchFile.Save(comboBoxSearchFiles.Text, true, true);
                    }
                    else
                    {
                        newItem = args.SearchFile.Save((SearchFileInfo)comboBoxSearchFiles.SelectedItem, true, true);
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, _n("Seeker"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }


                // Items are matched by SearchFileInfo equality, so re-saving an existing entry
                // does not duplicate it.
                if (newItem != null && !comboBoxSearchFiles.Items.Contains(newItem))
                {

                    comboBoxSearchFiles.Items.Add(newItem);

                    // Let control resize if necessarry
                    GeneralUI.EnsureMinimumDropdownWidth(newItem.Name, comboBoxSearchFiles);

                    // Ensure a history record exists for this file.
                    // In the unlikely event we are adding it twice, don't give grief
                    if (!SearchFilesHistory.Contains(newItem.Name))
                    {
                        SearchFilesHistory.Add(newItem.Name);
                    }

                    // Enable the load button the previously saved is selected and contains nothing changed
                    buttonSearchFileLoad.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Called when user has selected a saved search item in the combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxSearchFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Wired to SelectedValueChanged, so any pick from the list enables loading.
            buttonSearchFileLoad.Enabled = true;
        }

        /// <summary>
        /// Called when text of comboBoxSearchFiles is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxSearchFiles_TextChanged(object sender, EventArgs e)
        {
            // If we have some search text, we are willing to save.
            buttonSearchFileSave.Enabled = !comboBoxSearchFiles.Text.Trim().Equals(SAVED_SEARCH);

            // If we have a name that matches an item in the list, then we can load it
            buttonSearchFileLoad.Enabled = comboBoxSearchFiles.Items.Contains(comboBoxSearchFiles.Text);
        }

        /// <summary>
        /// Called when combobox gets focus. Removes the 'SAVED_SEARCH' label if present
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxSearchFiles_Enter(object sender, EventArgs e)
        {
            // Entering the box clears the placeholder so the user types into an empty field.
            if (comboBoxSearchFiles.Text.Trim().Equals(SAVED_SEARCH))
            {
                comboBoxSearchFiles_SetText(string.Empty);
            }
        }

        /// <summary>
        /// Called when control loses focus. If text is empty, restores 'SAVED_SEARCH'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxSearchFiles_Leave(object sender, EventArgs e)
        {
            // Leaving an empty or whitespace-only box restores the grey placeholder.
            if (string.IsNullOrWhiteSpace(comboBoxSearchFiles.Text))
            {
                comboBoxSearchFiles_SetText(SAVED_SEARCH);
            }
        }


        /// <summary>
        /// Sets the text of comboBoxSearchFiles.  Changes the text colour to indicate to the user.
        /// </summary>
        /// <param name="text"></param>
        private void comboBoxSearchFiles_SetText(string text)
        {
            comboBoxSearchFiles.Text = text;
            // Grey marks the placeholder; any real text is shown in the normal window colour.
            comboBoxSearchFiles.ForeColor = text.Equals(SAVED_SEARCH) ? System.Drawing.SystemColors.GrayText : System.Drawing.SystemColors.WindowText;
        }

        /// <summary>
        /// Loads all names into the combobox userFiles.
        /// </summary>
        private void comboBoxSearchFiles_LoadNames()
        {
            comboBoxSearchFiles.Items.Clear();

            foreach (SearchFileInfo info in SearchFile.LoadNames())
            {
                comboBoxSearchFiles.Items.Add(info);
            }

            // If anything is added to the item list, the text will default
            // to the first one listed. Have to clear it manually here
            GeneralUI.EnsureMinimumDropdownWidth(comboBoxSearchFiles);
            comboBoxSearchFiles_SetText(SAVED_SEARCH);

            if(SearchFilesHistory == null) SearchFilesHistory = new AutoCompleteStringCollection();
            foreach (SearchFileInfo info in comboBoxSearchFiles.Items)
            {
                SearchFilesHistory.Add(info.Name);
            }

            // Suggestions come from SearchFilesHistory, which Save and Browse also extend.
            comboBoxSearchFiles.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboBoxSearchFiles.AutoCompleteSource = AutoCompleteSource.CustomSource;
            comboBoxSearchFiles.AutoCompleteCustomSource = SearchFilesHistory;
        }

        OpenFileDialog openSMQY;

        /// <summary>
        /// Browse for a saved search
        /// </summary>
        private void buttonSearchFileBrowse_Click(object sender, EventArgs e)
        {
            // The dialog is created once and reused for later browses.
            if (openSMQY == null)
            {
                openSMQY = new OpenFileDialog();

                openSMQY.InitialDirectory = SearchFile.SearchesDirectory;
                openSMQY.Filter = _("Search files") + " (*.smqy)|*.smqy";
                openSMQY.Title = _("Open");
                openSMQY.RestoreDirectory = true;
            }

            if (openSMQY.ShowDialog() == DialogResult.OK)
            {
                SearchFileInfo result = new SearchFileInfo(openSMQY.FileName);

                int itemIndex = -1;

                // Files are matched by full path; the loop stops at the first match.
                for (int i = 0; itemIndex < 0 && i < comboBoxSearchFiles.Items.Count; i++)
                {
                    // If the item already exists in the combobox, don't add a new one
                    if (((SearchFileInfo)comboBoxSearchFiles.Items[i]).FileInfo.FullName.Equals(result.FileInfo.FullName))
                    {
                        itemIndex = i;
                    }
                }

                // The item doesn't exist in the file list yet so we need to add it
                if(itemIndex < 0)
                {
                    // Items.Add returns the index of the new entry.
                    itemIndex = comboBoxSearchFiles.Items.Add(result);

                    // Let the control adapt to size of the item inserted
                    GeneralUI.EnsureMinimumDropdownWidth(result.Name, comboBoxSearchFiles);
                }

                // Set the selected item from the list
                comboBoxSearchFiles.SelectedIndex = itemIndex;

                // Add this saved search to the history
                if (SearchFilesHistory != null && !SearchFilesHistory.Contains(result.Name)) SearchFilesHistory.Add(result.Name);
            }
        }


        #endregion
        #region Settings

        /// <summary>
        /// Loads last known search from settings file
        /// </summary>
        public void LoadSearchFromSettings()
        {
            SearchFileArgs args = null;

            try
            {
                args = new SearchFileArgs();

                // The search read from the settings file is held until the query control asks for
                // it through LoadLastSavedSearch.
                args.SearchFile.Load(SearchFile.SettingsFileName);

                lastSavedSearch = args.SearchFile;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, _n("Seeker"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        SearchFile lastSavedSearch;

        /// <summary>
        /// Loads last saved search
        /// </summary>
        public void LoadLastSavedSearch(object sender, EventArgs e)
        {
            if (lastSavedSearch != null)
            {
                SearchFileArgs args = new SearchFileArgs(lastSavedSearch);
                this.advancedSearch_Loaded(this, args);
                // Cleared so the settings search is delivered only once.
                lastSavedSearch = null;
            }
        }

        public void SaveSearchToSettings()
        {
            SearchFileArgs args = new SearchFileArgs();

            advancedSearch_Saving(this, args);

            try
            {
                // Errors here are ignored, unlike the user-initiated save, which shows a message.
                args.SearchFile.Save(SearchFile.SettingsFileName,
                                 false, false);
            }
            catch
            {
            }
        }

        #endregion

        #region Metadata

        string MESSAGE_HTML_TEMPLATE
        {
            get
            {
                // Passed to string.Format with {0} = message text and {1} = colour name. Any
                // literal brace added here must be doubled.
                return _n("<html>\r\n"
                    + "<body>\r\n"
                    + "<h3 style='font-family:Arial;font-size:9pt;text-align:center;margin-top:2em;color:{1};'>{0}</h3>\r\n"
                    + "</body>\r\n" 
                    + "</html>");
            }
        }

        /// <summary>
        /// Set the browser message for the dataset that is not selectable (no Web server).
        /// To prevent trememdous requests to the web server and the problems for the user navigating the list box.
        /// </summary>
        string METADATA_DATASET_SELECTION_PROMPT { get { return _("Highlight a dataset to view its metadata"); } }

        /// <summary>
        /// This dataset is restricted by the service.
        /// </summary>
        string METADATA_DATASET_RESTRICTED { get { return _("Metadata for the dataset is restricted"); } }

        /// <summary>
        /// This dataset is unavailable by the service.
        /// </summary>
        string METADATA_DATASET_UNAVAILABLE { get { return _("Metadata for the dataset is unavailable"); } }

        /// <summary>
        /// Message to display to user if stylesheet is wrong
        /// </summary>
        string MESSAGE_HTML_TEMPLATE_WRONG_STYLESHEET
        {
            // Formatted in LoadStylesheet with {0} = server name, {1} = dataset title and {2} =
            // stylesheet name. Only the labels are translated; the markup pieces around them are
            // not.
            get
            {
                return _n("\r\n"
                    + "<h3 style='font-family:Arial;font-size:9pt;text-align:center;margin-top:2em;color:{1};'>")
             + _("Metadata cannot be displayed")
             + _n("</h3>\r\n"
                    + "<table style='width:100%;font-family:Arial;font-size:9pt;>\r\n"
                    + "\t<caption style='text-align:center;color:#f11;'></caption>\r\n"
                    + "\t<tr>\r\n"
                    + "\t\t<td style='text-align:right;padding-right:1em;'>")
             + _("Server")
             + _n(":</td>\r\n"
                    + "\t\t<td style='color:#11f;'>{0}</td>\r\n"
                    + "\t</tr>\r\n"
                    + "\t<tr>\r\n"
                    + "\t\t<td style='text-align:right;padding-right:1em;'>")
             + _("Dataset")
             + _n(":</td>\r\n"
                    + "\t\t<td style='color:#11f;'>{1}</td>\r\n"
                    + "\t</tr>\r\n"
                    + "\t<tr>\r\n"
                    + "\t\t<td style='text-align:right;padding-right:1em;'>")
             + _("Stylesheet")
             + _n(":</td>\r\n"
                    + "\t\t<td style='color:#11f;'>{2}</td>\r\n"
                    + "\t</tr>\r\n"
                    + "<table>\r\n");
            }
        }

        string HTML_TEMPLATE_LOADING
        {
            get
            {
                // Formatted with {0} = the loading markup, either a heading or an img tag. Literal
                // braces must be doubled.
                return _n("<html><body>"
                + "<div style='width:100%;margin-top:32px;text-align:center;'>"
                + "{0}"
                + "</div>"
                + "</body></html>");
            }
        }

        /// <summary>
        /// Display metadata for the given object.
        /// </summary>
        /// <param name="o"></param>
        internal void DisplayMetadata(object o)
        {
            // Callers queue a DatasetArgs. Server and Dataset may both be null, which shows the
            // selection prompt.
            DatasetArgs args = o as DatasetArgs;

            DisplayMetadata(args.Server, args.Dataset);

        }

        private bool onDataset = false;

        /// <summary>
        /// Display metadata for the given dataset.
        /// </summary>
        /// <param name="dataset"></param>
        internal void DisplayMetadata(Server server, FindData.Dataset.Dataset dataset)
        {
            // Make sure the metadata directory exists.
            if (!Directory.Exists(Configuration.MetadataDirectory))
            {
                // CreateDirectory also creates any missing parent folders.
                Directory.CreateDirectory(Configuration.MetadataDirectory);
            }

            // Deletes the cache file the browser is currently showing before a new one is written,
            // so only one generated file is kept per display.
            ClearPreviousMetadataFile();

            // Show the loading banner
            ShowMetadataLoading();

            // Just show a message
            if (server == null || dataset == null)
            {
                // When unknown dataset selected
                onDataset = false;
                // onDataset false makes a later blank-body completion show the prompt instead of
                // the stylesheet message.
                DisplayMessageInsteadMetadata(METADATA_DATASET_SELECTION_PROMPT, System.Drawing.Color.Black);
                return;
            }

            onDataset = true;

            // This method runs on a thread-pool thread (see ShowMetadataTab), so the server
            // request does not block the UI. Every browser access therefore goes through
            // SafeInvoke.
            XmlNode metadata = server.GetMetadata(dataset);

            if (metadata == null)
            {
                // Null metadata from the server shows the unavailable message in grey.
                DisplayMessageInsteadMetadata(METADATA_DATASET_UNAVAILABLE, System.Drawing.Color.Gray);
                return;
            }

            // remove any server supplied stylesheets
            RemoveStyleSheet(metadata);

            XmlDocument metadataDocument = null;
            // The server may return a whole document or a single node. A node is imported into a
            // new document with an XML declaration, so that the stylesheet instruction has a
            // document level to go before the root.
            if (metadata is XmlDocument)
            {
                metadataDocument = metadata as XmlDocument;
            }
            else
            {
                // Incase the properly formatted XML document arrives from the server.
                metadataDocument = new XmlDocument();
                metadataDocument.AppendChild(metadataDocument.CreateXmlDeclaration(_n("1.0"), _n("UTF-8"), _n("yes")));
                metadataDocument.AppendChild(metadataDocument.ImportNode(metadata, true));
            }

            // Get this datasets' stylesheet, then save it locally
            string stylesheetPath = LoadStylesheet(server, dataset);

            // Server-supplied stylesheet instructions were already removed, so only this local one
            // can apply. With no usable path, the raw XML is shown untransformed.
            if (!string.IsNullOrEmpty(stylesheetPath) && File.Exists(stylesheetPath))
            {
                // The path is escaped because it sits inside a single-quoted href
                // pseudo-attribute. An apostrophe, ampersand or angle bracket in the path would
                // otherwise break the processing instruction.
                XmlNode xslMetadataLink = metadataDocument.CreateProcessingInstruction(_n("xml-stylesheet"), string.Format(_n("type='text/xsl' href='{0}'"), System.Security.SecurityElement.Escape(stylesheetPath)));
                // The xml-stylesheet instruction has to precede the document element for the
                // browser to apply the transform.
                metadataDocument.InsertBefore(xslMetadataLink, metadataDocument.DocumentElement);
            }

            // Each display gets a new random file name, so the URI always differs from the current
            // one. DisplayFileInBrowser skips navigation when the URI equals
            // metadataWebBrowser.Url, so a fixed name would never reload the new content.
            string filePath = Path.Combine(Configuration.MetadataDirectory, string.Format(_n("{0}.xml"), Path.GetRandomFileName()));
            metadataDocument.Save(filePath);

            DisplayFileInBrowser(filePath);
        }

        private void DisplayFileInBrowser(string file)
        {
            metadataWebBrowser.SafeInvoke(() =>
            {
                // And finally display it
                Uri metadataUri = new Uri(file);
                // Navigation happens only for a different URI, so re-showing the same file does
                // not reload it.
                if (!metadataUri.Equals(metadataWebBrowser.Url))
                {
                    metadataWebBrowser.Url = metadataUri;
                }
            });
        }

        private void DisplayMessageInsteadMetadata(string message, System.Drawing.Color color)
        {
            metadataWebBrowser.SafeInvoke(() =>
            {
                ClearPreviousMetadataFile();

                if(metadataWebBrowser.Document != null)
                {
                    metadataWebBrowser.Document.OpenNew(true);

                    //Write content to webpage
                    metadataWebBrowser.Document.Write(string.Format(MESSAGE_HTML_TEMPLATE, message, color.Name));
                }
                else
                {
                    metadataWebBrowser.DocumentText = string.Format(MESSAGE_HTML_TEMPLATE, message, color.Name);
                    // No Refresh here: with no document it would write the empty current text back
                    // over this one.
                    return;
                }

                //Only refresh 
                // - To prevent "Please wait..." text to be shown to user on occasion when message is altered.
                // - If URI refresh is malformed then validation of the Web document will throw an exception 
                // and it is shown to the user.
                try
                {
                    // Refresh can throw UriFormatException for the written document. It is
                    // swallowed so the message still shows.
                    metadataWebBrowser.Refresh();
                }
                catch (UriFormatException)
                { }
            });
        }

        /// <summary>
        /// Show the loading banner.
        /// </summary>
        private void ShowMetadataLoading()
        {
            metadataWebBrowser.SafeInvoke(() =>
            {
                ClearPreviousMetadataFile();

                // Load the web page
                string loadingMessage;

                if (string.IsNullOrEmpty(LoadingIconFile))
                {
                    loadingMessage = _n("<h3 style='color:#5aa;'>")
                        + _("Loading metadata ...")
                        + _n("</h3>");
                }
                else
                {
                    loadingMessage = string.Format(_n("<img alt='{0}' src='{1}' />"),
                        _("Loading metadata ..."),
                        LoadingIconFile);
                }

                // A pending navigation is stopped first, so an earlier metadata page cannot
                // replace the loading banner once it lands.
                if (metadataWebBrowser.IsBusy)
                {
                    this.metadataWebBrowser.Stop();
                }

                if (metadataWebBrowser.Document != null)
                {
                    metadataWebBrowser.Document.OpenNew(true);

                    //Write content to webpage
                    metadataWebBrowser.Document.Write(string.Format(HTML_TEMPLATE_LOADING, loadingMessage));
                }
                else
                {
                    metadataWebBrowser.DocumentText = string.Format(HTML_TEMPLATE_LOADING, loadingMessage);
                    // No Refresh here: with no document it would write the empty current text back
                    // over this one.
                    return;
                }

                metadataWebBrowser.Refresh();
            });
        }

        /// <summary>Checks if there is a stylesheet failure.
        /// Check if browser document has been loaded, if so then it checks
        /// if Html content exists.  If not then a validation failure is most
        /// than likely and the variable 'messageForWrongStylesheet' string value
        /// is included as part of the HTML.</summary>
        /// <param name="sender">Object sending event</param>
        /// <param name="e">Event arguement</param>
        private void CheckToDisplayWrongStylesheetMessage(object sender, EventArgs e)
        {
            //Return if the browser webpage is null that is still loading.
            if (metadataWebBrowser.Document == null) return;

            //Retrieve body element that should be null if
            //failed stylesheet processing/validation.
            HtmlElementCollection htmlCollection = metadataWebBrowser.Document.GetElementsByTagName("body");

            // An XSL transform that fails leaves the body empty. An empty body is taken as a
            // stylesheet failure; any content means the transform produced output.
            if (htmlCollection.Count <= 0)
                return;

            HtmlElement element = htmlCollection[0];

            //Content exists - no validation errors detected
            if (!string.IsNullOrEmpty(element.InnerHtml)) return;

            // This webpage call maybe initiated by the changed selection
            if (!onDataset)
            {
                // onDataset is false when the last request had no dataset, so the prompt is shown
                // instead of the stylesheet message. The written prompt has a non-empty body, so a
                // later completion returns at the InnerHtml check.
                DisplayMessageInsteadMetadata(METADATA_DATASET_SELECTION_PROMPT, System.Drawing.Color.Black);
                return;
            }

            // Add generated Validation failue message for 
            // displaying to the user.
            if (!string.IsNullOrEmpty(messageForWrongStylesheet))
            {
                // messageForWrongStylesheet is filled by LoadStylesheet for the most recent
                // dataset, with server, title and stylesheet name already HTML-encoded. It stays
                // empty until a dataset has been loaded.
                element.InnerHtml = messageForWrongStylesheet;
            }
        }

        
        /// <summary>
        /// Clears the metadata properties in the control.
        /// </summary>
        internal void ClearMetadataDisplay()
        {
            metadataWebBrowser.SafeInvoke(() =>
            {
                ClearPreviousMetadataFile();

                // Navigating away after deleting the file stops the browser from holding the
                // removed document.
                metadataWebBrowser.Navigate("about:blank");//Manual: to clear all stream

                DisplayMessageInsteadMetadata(METADATA_DATASET_SELECTION_PROMPT, System.Drawing.Color.Black);

            });
        }

        /// <summary>
        /// Deletes the previous metadata cache file.
        /// </summary>
        private void ClearPreviousMetadataFile()
        {
            metadataWebBrowser.SafeInvoke(() =>
            {
                // Only a local file the browser is showing is deleted. about:blank, documents
                // written in place and remote URLs are left alone.
                if (metadataWebBrowser.Url == null) return;

                if (!metadataWebBrowser.Url.Scheme.Equals(_n("file"))) return;

                string localFile = metadataWebBrowser.Url.LocalPath;

                if (string.IsNullOrEmpty(localFile) || !File.Exists(localFile)) return;

                try
                {
                    // A failed delete is ignored, so the new display still goes ahead.
                    File.Delete(metadataWebBrowser.Url.LocalPath);
                }
                catch { /* it can fail if the user is running as someone who don't have privileges to delete this file */}
            });
        }

        /// <summary>
        /// Gets a stylesheet for this metadata and saves file locally.
        /// Returns the path value to the file.
        /// </summary>
        /// <param name="server"></param>
        /// <param name="dataset"></param>
        /// <returns>string</returns>
        private string LoadStylesheet(Server server, FindData.Dataset.Dataset dataset)
        {
            string xslFilePath = string.Empty;
            string stylesheetName = string.Empty;

            try
            {
                stylesheetName = server.GetStylesheetName(dataset);
            }
            catch { }

            if (String.IsNullOrEmpty(stylesheetName))
            {
                //If we temporarily fail to get the stylesheet name from the server, default to the generic ixritra style sheet
                xslFilePath = GetStylesheetFromEtc(stylesheetName);
            }
            else
            {
                //Logic:  the server generates the same stylesheet name for many different datasets, and the file names are pretty
                //            over-simple.  Stripping out invalid file chatacters leads to them overwriting themselves with different content
                //            continually.  - this fubars what has been loaded in the browser window.  We need to prefix with a bit more
                //            information to make them unique.
                string stylesheetFileName = string.Format("{0}@{1}.xslt", stylesheetName, server.Name);

                // Replace every character that is invalid in a file name
                stylesheetFileName = string.Concat(stylesheetFileName.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? "x" + ((int)c) + "x" : "" + c));

                //Get the stylesheet from the DAP server.
                xslFilePath = Path.Combine(MetadataFolderPath, stylesheetFileName);

                try
                {
                    XmlDocument stylesheet = server.GetStylesheet(stylesheetName);

                    //Save stylesheet to a file
                    if (!File.Exists(xslFilePath))
                    {
                        //Couldn't locate file so save it
                        try
                        {
                            stylesheet.Save(xslFilePath);
                        }
                        catch
                        {
                            // An empty path means no stylesheet instruction is added, so the
                            // metadata is shown as raw XML.
                            xslFilePath = string.Empty;
                        }
                    }
                    else
                    {
                        //We have the file, let's check to see if we if it has been
                        //modified by comparing XML.
                        try
                        {
                            // The cached file is shared by every dataset with the same stylesheet
                            // name on the same server. It is rewritten only when its XML differs
                            // from the server copy.
                            XmlDocument previousStylesheet = new XmlDocument();
                            previousStylesheet.Load(xslFilePath);

                            //Write the file again if we have differences
                            //This operation only has to run once as the file will
                            //eventually match unless it has been modified manually.
                            if (!previousStylesheet.OuterXml.Equals(stylesheet.OuterXml))
                            {
                                stylesheet.Save(xslFilePath);
                            }
                        }
                        catch
                        {
                            //If we cannot load the file then incomplete and 
                            //save again.
                            stylesheet.Save(xslFilePath);
                        }
                    }
                }
                catch
                {
                    // Any failure fetching the stylesheet falls back to the generic stylesheet
                    // from the etc folders, which may also yield an empty path.
                    xslFilePath = GetStylesheetFromEtc(stylesheetName);
                }
            }

            //Set the error message in case validation error
            messageForWrongStylesheet = string.Format(MESSAGE_HTML_TEMPLATE_WRONG_STYLESHEET,
                System.Net.WebUtility.HtmlEncode(server.Name),
                System.Net.WebUtility.HtmlEncode(dataset.Title),
                System.Net.WebUtility.HtmlEncode(stylesheetName));

            return xslFilePath;
        }

        /// <summary>
        /// Get a stylesheet from within the Seeker's folder structure.
        /// </summary>
        private string GetStylesheetFromEtc(string datasetStylesheet)
        {
            string xslFilePath;
            // Two levels up from the assembly location. For example, "D:\App\bin\x.dll" gives
            // "D:\App".
            string seekerDirectory = Path.GetDirectoryName(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

            //Working directory
            string workingDir = Configuration.ResourceFilesDirectory;
            string etcDir = Path.Combine(workingDir, "etc");
            xslFilePath = Path.Combine(etcDir, "ixritra.xslt");

            // The resource files directory is checked first, then the folder above the assembly.
            // An empty string means neither holds ixritra.xslt.
            if (File.Exists(xslFilePath))
            {
                return xslFilePath;
            }

            //Try and load generic stylesheet.
            etcDir = Path.Combine(seekerDirectory, "etc");
            xslFilePath = Path.Combine(etcDir, "ixritra.xslt");

            if (File.Exists(xslFilePath))
            {
                return xslFilePath;
            }

            return string.Empty;
        }

        /// <summary>
        /// Remove the style sheet from the meta data.
        /// </summary>
        /// <param name="metadata"></param>
        private void RemoveStyleSheet(XmlNode metadata)
        {
            // Walk backwards because RemoveChild shifts the later indices down; walking forward
            // would skip the node after each removal. Only direct children of the node are
            // checked.
            for (int i = metadata.ChildNodes.Count - 1; i >= 0; i--)
            {
                if (metadata.ChildNodes[i].NodeType == XmlNodeType.ProcessingInstruction
                    && metadata.ChildNodes[i].Name.Equals(_n("xml-stylesheet")))
                {
                    metadata.RemoveChild(metadata.ChildNodes[i]);
                }
            }
        }
        private string MetadataFolderPath
        {
            get
            {
                // Computed once and cached for the life of the control. Stylesheets and the
                // loading icon go under the user settings folder, while the generated XML files go
                // to Configuration.MetadataDirectory.
                if (string.IsNullOrEmpty(_metadataDirectory))
                {
                    _metadataDirectory = Path.Combine(Configuration.UserSettingsDirectory, "metadata");
                }

                return _metadataDirectory;
            }
        }
        private string LoadingIconFile
        {
            get
            {
                // The icon is written out only if the file is missing; an existing file is reused
                // as is.
                if (string.IsNullOrEmpty(_loadingIconFile))
                {
                    _loadingIconFile = Path.Combine(MetadataFolderPath, "loading.gif");

                    if (!File.Exists(_loadingIconFile))
                    {
                        Resources.loading.Save(_loadingIconFile);
                    }
                }

                return _loadingIconFile;
            }
        }
        #endregion
        private void timerRefreshBrowserMap_Tick(object sender, EventArgs e)
        {
            this.Refresh();
            // Stopping here makes each started timer fire once.
            timerRefreshBrowserMap.Stop();
        }

        private void RefreshBrowserMap(object sender, EventArgs e)
        {
            // Start does nothing on a timer that is already running. Repeated requests therefore
            // collapse into one Refresh 500 ms after the first; for example, calls at 0, 100 and
            // 300 ms give a single refresh at about 500 ms.
            timerRefreshBrowserMap.Start();
        }
    }
}
