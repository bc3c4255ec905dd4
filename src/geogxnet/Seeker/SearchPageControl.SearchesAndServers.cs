/*
 * Handles the search page's saved-search files, its keyword history, the DAP server drop-down menu
 * and the background load of the default server's browser map. The browse button picks a path and
 * stores it in currentSaveAndLoadSearchesFullFileName, which the save and load buttons then use.
 * Loading reads the file into locals through ReadSearchCriteriaFromFile and then applies each part
 * that was found through the SetSearchCriteria methods. Choosing a server in the menu changes
 * buddyFindDataControl.DefaultDapURL and queues LoadDefaultDapServerBrowserMap on the thread pool.
 * That worker fetches the server's configuration and default AOI, gets or draws a map image, and
 * falls back to a whole-world WGS 84 picture when the fetch fails. The menu handlers share the
 * someDropDownIsCurrentlyOpen and serverManagementToolStripIsCurrentlyBeingMousedOver flags so the
 * strip behaves like a menu bar.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Ixritra.Dap;
using Ixritra.Dap.Common;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using Ixritra.GX.Controls;
using Ixritra.GX.GetData.FindDataControl.Forms;
using Ixritra.GX.GetData.FindDataControl.UtilityControls;
using Ixritra.GX.GetData.FindDataControl;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using System.Xml;
using System.IO;
using System.Threading;
using System.Globalization;
using System.Windows.Forms.VisualStyles;
using Configuration = Ixritra.GX.GetData.FindDataControl.UtilityClasses.Configuration;

namespace Ixritra.GX.Seeker
{
    public partial class SearchPageControl : TranslateUserControl
    {
        /// <summary>
        /// Lets the user pick a saved-search file and stores its full path in
        /// currentSaveAndLoadSearchesFullFileName, which the save and load buttons read.
        /// </summary>
        private void browseButton_Click(object sender, EventArgs e)
        {
            // Clears any error left on the browse button by an earlier save or load.
            errorProvider.SetError(browseButton, string.Empty);
            OpenFileDialog fileBrowserDialog = new OpenFileDialog();
            fileBrowserDialog.DefaultExt = FILE_EXTENSION_FOR_SAVED_SEARCHES;
            fileBrowserDialog.Filter = string.Format(_("Search files (*{0})|*{0}"), FILE_EXTENSION_FOR_SAVED_SEARCHES);
            // The existence checks are off so the dialog also accepts a new name to save under;
            // loadButton_Click reports a missing file itself.
            fileBrowserDialog.CheckFileExists = false;
            fileBrowserDialog.CheckPathExists = false;
            fileBrowserDialog.RestoreDirectory = true;
            // Reopens at the last chosen file when there is one, and otherwise starts in the
            // default saved-searches directory.
            if (currentSaveAndLoadSearchesFullFileName.Length > 0)
            {
                fileBrowserDialog.FileName = currentSaveAndLoadSearchesFullFileName;
                fileBrowserDialog.InitialDirectory = Path.GetDirectoryName(currentSaveAndLoadSearchesFullFileName);
            }
            else
            {
                fileBrowserDialog.InitialDirectory = DIRECTORY_FOR_SAVED_SEARCHES;
            }

            if (DialogResult.OK == fileBrowserDialog.ShowDialog())
            {
                currentSaveAndLoadSearchesFullFileName = fileBrowserDialog.FileName;
                // Only the chosen name is lowercased for the test, so typing "north" gives "north"
                // plus FILE_EXTENSION_FOR_SAVED_SEARCHES, while a name that already ends in that
                // extension is kept as typed.
                if (!currentSaveAndLoadSearchesFullFileName.ToLower().EndsWith(FILE_EXTENSION_FOR_SAVED_SEARCHES))
                {
                    currentSaveAndLoadSearchesFullFileName += FILE_EXTENSION_FOR_SAVED_SEARCHES;
                }
                // The handler is detached while the text is set so this programmatic change does
                // not run saveAndLoadSearchesBox_TextChanged. The box shows only the file name,
                // while the field keeps the full path.
                saveAndLoadSearchesBox.TextChanged -= new EventHandler(saveAndLoadSearchesBox_TextChanged);
                saveAndLoadSearchesBox.Text = Path.GetFileName(currentSaveAndLoadSearchesFullFileName);
                saveAndLoadSearchesBox.TextChanged += new EventHandler(saveAndLoadSearchesBox_TextChanged);

                // Both buttons are enabled once a path exists, even if the file does not exist
                // yet.
                saveButton.Enabled = true;
                loadButton.Enabled = true;
            }
        }

        /// <summary>
        /// Asks before overwriting an existing file, deletes it if the user agrees, and then writes
        /// the current criteria to the stored path.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            errorProvider.SetError(browseButton, string.Empty);
            if (File.Exists(currentSaveAndLoadSearchesFullFileName))
            {
                // The message box caption is the parent form's text, which matches the other
                // messages on this page.
                if (DialogResult.No == MessageBox.Show(
                     string.Format(_("{0} already exists. Overwrite it?"), currentSaveAndLoadSearchesFullFileName),
                    buddyFindDataControl.Parent.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }
                else
                {
                    File.Delete(currentSaveAndLoadSearchesFullFileName);
                }
            }
            SaveCurrentSearchCriteriaToFile(currentSaveAndLoadSearchesFullFileName);
            // The name is listed in the drop-down only when the file sits directly in
            // DIRECTORY_FOR_SAVED_SEARCHES, compared as an exact string, and is not listed
            // already. As a result the box holds bare file names from that one directory.
            if (Path.GetDirectoryName(currentSaveAndLoadSearchesFullFileName).Equals(DIRECTORY_FOR_SAVED_SEARCHES)
             && !saveAndLoadSearchesBox.Items.Contains(Path.GetFileName(currentSaveAndLoadSearchesFullFileName)))
            {
                saveAndLoadSearchesBox.Items.Add(Path.GetFileName(currentSaveAndLoadSearchesFullFileName));
            }
            MessageBox.Show(string.Format(_("Saved to file {0}"), currentSaveAndLoadSearchesFullFileName),
                buddyFindDataControl.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Writes one keywordSearch element with a value attribute for each entry in the search box
        /// history. The caller owns the writer and any enclosing element, and
        /// LoadListOfKeywordSearches reads the same shape back.
        /// </summary>
        public void SaveListOfKeywordSearches(XmlWriter settingsWriter)
        {
            foreach (string keywords in searchBox.Items)
            {
                settingsWriter.WriteStartElement("keywordSearch");
                settingsWriter.WriteAttributeString("value", keywords);
                settingsWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Appends each non-empty value attribute to the search box history. Existing items are not
        /// cleared and duplicates are not checked, so loading the same list twice repeats its
        /// entries.
        /// </summary>
        public void LoadListOfKeywordSearches(XmlNodeList listOfKeywords)
        {
            foreach (XmlNode node in listOfKeywords)
            {
                XmlNode keywordValue = node.Attributes.GetNamedItem("value");
                if (null != keywordValue && !string.IsNullOrEmpty(keywordValue.Value))
                {
                    searchBox.Items.Add(keywordValue.Value);
                }
            }
        }

        /// <summary>
        /// Loads a saved-search file into locals and applies only the parts the file supplied. If
        /// the user declines in StopFromSearchCriteriaQuestion, the page is left unchanged.
        /// </summary>
        private void loadButton_Click(object sender, EventArgs e)
        {
            errorProvider.SetError(browseButton, string.Empty);
            if (File.Exists(currentSaveAndLoadSearchesFullFileName))
            {
                // Every local starts from the page's current values, because the reader overwrites
                // only the keys it finds. A file that has only MINX therefore combines that value
                // with the current MINY, MAXX and MAXY.
                string searchText = searchBox.Text;
                BoundingBox bBox = this.BoundingBox;
                double minX = bBox.MinX;
                double minY = bBox.MinY;
                double maxX = bBox.MaxX;
                double maxY = bBox.MaxY;
                bool entirelyWithin = false;
                bool searchTextRead = false;
                bool someBoundRead = false;
                bool entirelyWithinRead = false;
                bool someMetadataQueryRead = false;
                string lastMetadataQueryReadUrl = null;
                DapMetadataQuery metadataQuery = buddyFindDataControl.ListOfDapServers.MetadataQuery;
                // A copy of the current metadata query is kept, because the reader writes the
                // query it finds straight into the shared MetadataQuery object.
                DapMetadataQuery currentMetadataQuery = new DapMetadataQuery(metadataQuery.TextString, metadataQuery.XmlString);

                ReadSearchCriteriaFromFile(currentSaveAndLoadSearchesFullFileName, ref searchText, ref minX, ref minY, ref maxX, ref maxY, ref entirelyWithin, ref lastMetadataQueryReadUrl,
                    ref searchTextRead, ref someBoundRead, ref entirelyWithinRead, ref someMetadataQueryRead);
                // The stop question is asked only when the file supplied something that would
                // change the criteria.
                if (searchTextRead || someBoundRead || entirelyWithinRead || someMetadataQueryRead)
                {
                    if (this.StopFromSearchCriteriaQuestion())
                    {
                        // The reader has already set the query it read: the current one is put back.
                        metadataQuery.TextString = currentMetadataQuery.TextString;
                        metadataQuery.XmlString = currentMetadataQuery.XmlString;
                        return;
                    }
                }
                if (searchTextRead)
                {
                    SetSearchCriteriaText(searchText);
                }
                if (someBoundRead)
                {
                    // A box is applied only if it is not inverted. For example, MINX=10 with
                    // MAXX=5 fails this test and leaves the map untouched.
                    if (minX <= maxX && minY <= maxY)
                    {
                        SetSearchCriteriaBounds(minX, minY, maxX, maxY);
                    }
                    else
                    {
                        // Clearing the flag means a file whose only content was an inverted box
                        // counts as empty and gets the "nothing to load" error.
                        someBoundRead = false;
                    }
                }
                if (entirelyWithinRead)
                {
                    SetSearchCriteriaEntirelyWithin(entirelyWithin);
                }
                if (someMetadataQueryRead)
                {
                    // The query text or XML has already been stored by the reader, so only the
                    // source selection is refreshed here.
                    SelectDefaultURLForMetadataSource();
                }
                if (!searchTextRead && !someBoundRead && !entirelyWithinRead && !someMetadataQueryRead)
                {
                    errorProvider.SetError(browseButton, _("File contains nothing to load."));
                }
            }
            else
            {
                errorProvider.SetError(browseButton, _("Cannot load. File does not exist."));
            }
        }

        /// <summary>
        /// A null or empty text puts SEARCHBOX_INSTRUCTION_TEXT back into the box instead of
        /// leaving it blank.
        /// </summary>
        public void SetSearchCriteriaText(string searchText)
        {
            if (string.IsNullOrEmpty(searchText))
            {
                searchBox.Text = SEARCHBOX_INSTRUCTION_TEXT;
            }
            else
            {
                searchBox.Text = searchText;
            }
        }

        /// <summary>
        /// Clips the box to the browser map extents, pins and collapses the map control, then sets
        /// the AOI and zooms to it, with the coordinates narrowed to float.
        /// </summary>
        public void SetSearchCriteriaBounds(double minX, double minY, double maxX, double maxY)
        {
            IntersectWithBrowserMapExtents(ref minX, ref minY, ref maxX, ref maxY);
            mapControl.Pinned = true;
            mapControl.Expanded = false;
            mapControl.SetAoi((float)minX, (float)minY, (float)maxX, (float)maxY);
            mapControl.ZoomTo((float)minX, (float)minY, (float)maxX, (float)maxY);
            // If the clipped box equals the whole browser map to two decimals, the AOI is expanded
            // to the view. For example, a request of -200..200 by -100..100 is clipped to
            // -180..180 by -90..90 on a world map, so it matches.
            if (Math.Round(minX, 2) == Math.Round(browserMapExtentsInWGS84.MinX, 2) && Math.Round(minY, 2) == Math.Round(browserMapExtentsInWGS84.MinY, 2)
                && Math.Round(maxX, 2) == Math.Round(browserMapExtentsInWGS84.MaxX, 2) && Math.Round(maxY, 2) == Math.Round(browserMapExtentsInWGS84.MaxY, 2))
            {
                mapControl.ExpandAoiToView();
            }
            // Detailed images are fetched only when the map is zoomed in closely enough and the
            // default server URL is valid.
            if (mapControl.ZoomedReallyClose && buddyFindDataControl.IsDefaultDapUrlValid)
            {
                RefreshImages();
            }
        }

        public void SetSearchCriteriaEntirelyWithin(bool entirelyWithin)
        {
            rbIntersetEntirelyWithin.Checked = entirelyWithin;
        }

        /// <summary>
        /// Parses a line-based KEY=value file, skipping lines that start with //. Each key
        /// overwrites its ref output and sets its flag only when the value is accepted, and a
        /// repeated key lets the last accepted line win. Metadata query lines are written directly
        /// into buddyFindDataControl.ListOfDapServers.MetadataQuery.
        /// </summary>
        public void ReadSearchCriteriaFromFile(string file, ref string searchText, ref double minX, ref double minY, ref double maxX,
            ref double maxY, ref bool entirelyWithin, ref string lastMetadataQueryReadUrl, ref bool searchTextRead, ref bool someBoundRead, ref bool entirelyWithinRead, ref bool someMetadataQueryRead)
        {
            StreamReader searchCriteriaReader = File.OpenText(file);
            string lineBeingRead = searchCriteriaReader.ReadLine();
            while (lineBeingRead != null)
            {
                // If the line begins with two slashes (//), it is a comment.
                if (!lineBeingRead.Trim().StartsWith("//"))
                {
                    // Keys are matched case-sensitively after the surrounding whitespace is
                    // trimmed.
                    lineBeingRead = lineBeingRead.Trim();
                    if (lineBeingRead.StartsWith("SEARCHTEXT="))
                    {
                        // A bare "SEARCHTEXT=" still sets searchTextRead but leaves searchText at
                        // the caller's value, so loading keeps the current search text.
                        if (lineBeingRead.Length > "SEARCHTEXT=".Length)
                        {
                            searchText = lineBeingRead.Substring("SEARCHTEXT=".Length);
                        }
                        searchTextRead = true;
                    }
                    else if (lineBeingRead.StartsWith("MINX="))
                    {
                        if (lineBeingRead.Length > "MINX=".Length)
                        {
                            string minXstring = lineBeingRead.Substring("MINX=".Length);
                            // The value must pass IsNumeric with these styles before it is parsed
                            // with the invariant culture, so a dot is the decimal separator. For
                            // example, "MINX= -75.5" becomes -75.5.
                            if (IsNumeric(minXstring, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint))
                            {
                                double parsedMinX;
                                double.TryParse(minXstring, NumberStyles.Any, CultureInfo.InvariantCulture, out parsedMinX);
                                // Longitudes outside -180..180 are dropped silently, and the flag
                                // stays as it was.
                                if (parsedMinX >= -180.0 && parsedMinX <= 180.0)
                                {
                                    minX = parsedMinX;
                                    someBoundRead = true;
                                }
                            }
                        }
                    }
                    else if (lineBeingRead.StartsWith("MINY="))
                    {
                        if (lineBeingRead.Length > "MINY=".Length)
                        {
                            string minYstring = lineBeingRead.Substring("MINY=".Length);
                            if (IsNumeric(minYstring, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint))
                            {
                                double parsedMinY;
                                double.TryParse(minYstring, NumberStyles.Any, CultureInfo.InvariantCulture, out parsedMinY);
                                // Latitudes must lie in -90..90, and the MAXY branch below applies
                                // the same limit.
                                if (parsedMinY >= -90.0 && parsedMinY <= 90.0)
                                {
                                    minY = parsedMinY;
                                    someBoundRead = true;
                                }
                            }
                        }

                    }
                    else if (lineBeingRead.StartsWith("MAXX="))
                    {
                        if (lineBeingRead.Length > "MAXX=".Length)
                        {
                            string maxXstring = lineBeingRead.Substring("MAXX=".Length);
                            if (IsNumeric(maxXstring, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint))
                            {
                                double parsedMaxX;
                                double.TryParse(maxXstring, NumberStyles.Any, CultureInfo.InvariantCulture, out parsedMaxX);
                                if (parsedMaxX >= -180.0 && parsedMaxX <= 180.0)
                                {
                                    maxX = parsedMaxX;
                                    someBoundRead = true;
                                }
                            }
                        }
                    }
                    else if (lineBeingRead.StartsWith("MAXY="))
                    {
                        if (lineBeingRead.Length > "MAXY=".Length)
                        {
                            string maxYstring = lineBeingRead.Substring("MAXY=".Length);
                            if (IsNumeric(maxYstring, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint))
                            {
                                double parsedMaxY;
                                double.TryParse(maxYstring, NumberStyles.Any, CultureInfo.InvariantCulture, out parsedMaxY);
                                if (parsedMaxY >= -90.0 && parsedMaxY <= 90.0)
                                {
                                    maxY = parsedMaxY;
                                    someBoundRead = true;
                                }
                            }
                        }
                    }
                    else if (lineBeingRead.StartsWith("ENTIRELYWITHIN="))
                    {
                        if (lineBeingRead.Length > "ENTIRELYWITHIN=".Length)
                        {
                            // The value is trimmed and compared with _n("true") and _n("false").
                            // Any other value leaves both entirelyWithin and its flag untouched.
                            string entirelyWithinString = lineBeingRead.Substring("ENTIRELYWITHIN=".Length).Trim();
                            if (entirelyWithinString.Equals(_n("true")))
                            {
                                entirelyWithin = true;
                                entirelyWithinRead = true;
                            }
                            else if (entirelyWithinString.Equals(_n("false")))
                            {
                                entirelyWithin = false;
                                entirelyWithinRead = true;
                            }
                        }
                    }
                    else if (lineBeingRead.StartsWith("DAPMETADATAQUERYXML") || lineBeingRead.StartsWith("DAPMETADATAQUERYTEXT"))
                    {
                        int firstSpaceIndex = lineBeingRead.IndexOf(" ");
                        if (firstSpaceIndex != -1 && lineBeingRead.Length > firstSpaceIndex + 1)
                        {
                            bool ignoreLine = false;
                            string tempLastMetadataQueryReadUrl = lineBeingRead.Substring(firstSpaceIndex + 1);
                            string text = string.Empty;
                            if (!tempLastMetadataQueryReadUrl.StartsWith("http://"))
                            {
                                text = tempLastMetadataQueryReadUrl;
                            }
                            else
                            {
                                int secondSpaceIndex = tempLastMetadataQueryReadUrl.IndexOf(" ");
                                // A URL with nothing after it supplies no query, so the line is
                                // ignored.
                                if (secondSpaceIndex == -1 || tempLastMetadataQueryReadUrl.Length <= secondSpaceIndex + 1)
                                {
                                    ignoreLine = true;
                                }
                                else
                                {
                                    text = tempLastMetadataQueryReadUrl.Substring(secondSpaceIndex + 1);
                                }
                            }

                            if (!ignoreLine)
                            {
                                if (lineBeingRead.StartsWith("DAPMETADATAQUERYXML"))
                                {
                                    // lastMetadataQueryReadUrl receives the whole remainder after
                                    // the first space, URL included, not just the URL.
                                    buddyFindDataControl.ListOfDapServers.MetadataQuery.XmlString = text;
                                    someMetadataQueryRead = true;
                                    lastMetadataQueryReadUrl = tempLastMetadataQueryReadUrl;
                                }
                                else if (lineBeingRead.StartsWith("DAPMETADATAQUERYTEXT"))
                                {
                                    buddyFindDataControl.ListOfDapServers.MetadataQuery.TextString = text;
                                    someMetadataQueryRead = true;
                                    lastMetadataQueryReadUrl = tempLastMetadataQueryReadUrl;
                                }
                            }
                        }
                    }
                }
                lineBeingRead = searchCriteriaReader.ReadLine();
            }
            // The reader is closed only after the loop ends normally.
            searchCriteriaReader.Close();
        }

        /// <summary>
        /// While advanced search is showing, each change in Panel2's width is added to
        /// ADVANCED_SEARCH_EXTENSION, and the parent's minimum width becomes PARENT_ORIGINAL_WIDTH
        /// plus that extension. For example, Panel2 growing from 300 to 340 adds 40.
        /// </summary>
        private void Panel2_SizeChanged(object sender, EventArgs e)
        {
            int widthChange = splitContainer.Panel2.Width - previousPanel2Width;
            if (widthChange != 0 && advancedSearchShowing && null != buddyFindDataControl)
            {
                buddyFindDataControl.ADVANCED_SEARCH_EXTENSION = buddyFindDataControl.ADVANCED_SEARCH_EXTENSION + widthChange;
                // The stored width changes only inside this branch, so each difference is measured
                // from the last width recorded while advanced search was showing.
                previousPanel2Width = splitContainer.Panel2.Width;
                buddyFindDataControl.Parent.MinimumSize = new Size(
                    (buddyFindDataControl.PARENT_ORIGINAL_WIDTH + buddyFindDataControl.ADVANCED_SEARCH_EXTENSION),
                    buddyFindDataControl.Parent.MinimumSize.Height);
            }
        }

        private void metadataQueryGroupBox_SizeChanged(object sender, EventArgs e)
        {
            // Keeps metadataQueryGroupBoxHeight in step with the group box's current height.
            metadataQueryGroupBoxHeight = metadataQueryGroupBox.Height;
        }

        private void serverManagementToolStrip_Click(object sender, EventArgs e)
        {
            // When the drop down menu closes after selecting or adding a dap server, the following dropDownClosed_event
            // will not fire until the mouse moves. Therefore we need to incorporate a click_event to set this propery.
            someDropDownIsCurrentlyOpen = false;
        }

        private void serverManagementToolStrip_MouseEnter(object sender, EventArgs e)
        {
            // Read by the drop-down's Closed handler to decide whether the strip should keep
            // acting as an open menu bar.
            serverManagementToolStripIsCurrentlyBeingMousedOver = true;
        }

        private void serverManagementToolStrip_MouseLeave(object sender, EventArgs e)
        {
            serverManagementToolStripIsCurrentlyBeingMousedOver = false;
        }

        private void dapServerManagement_MouseEnter(object sender, EventArgs e)
        {       // the behavior of showing the drop down automatically has to be implemented if we want this control to function like a menu bar
            // Opens this drop-down on hover only while another one counts as open, which gives
            // menu-bar style switching.
            if (someDropDownIsCurrentlyOpen)
            {
                dapServerManagement.ShowDropDown();
            }
        }

        private void dapServerManagement_DropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // a different item from the one originally clicked on could could be moused over when an item is selected/clicked on
            someDropDownIsCurrentlyOpen = serverManagementToolStripIsCurrentlyBeingMousedOver;
        }

        /// <summary>
        /// Rebuilds the server list each time the menu opens. Every item except the last two is
        /// removed, then one item per server is inserted at the top in list order, with the default
        /// server shown in bold.
        /// </summary>
        private void dapServerManagement_DropDownOpening(object sender, EventArgs e)
        {
            someDropDownIsCurrentlyOpen = true;
            // The starting count is captured once in i. For example, 5 items (3 old servers and 2
            // fixed entries) means index 0 is removed 3 times.
            for (int i = dapServerManagement.DropDownItems.Count, j = 0; j < i - 2; j++)
            {
                dapServerManagement.DropDownItems.RemoveAt(0);
            }
            for (int i = 0; i < buddyFindDataControl.ListOfDapServers.Count; i++)
            {
                string url = buddyFindDataControl.ListOfDapServers.Urls[i];
                string urlName = buddyFindDataControl.ListOfDapServers.GetName(url);
                bool urlEnabled = buddyFindDataControl.ListOfDapServers.GetEnabled(url);
                bool isDefaultUrl = false;
                if (buddyFindDataControl.DefaultDapURL == url)
                {
                    isDefaultUrl = true;
                }
                try
                {
                    ToolStripMenuItem newItem = new ToolStripMenuItem(urlName);
                    newItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    newItem.Name = url;
                    // Name and Tag both hold the URL, and setAsDefaultItem_Click reads the Tag.
                    newItem.Tag = url;
                    newItem.Click += new System.EventHandler(setAsDefaultItem_Click);
                    if (isDefaultUrl)
                    {
                        newItem.Font = new Font(newItem.Font, FontStyle.Bold);
                    }
                    dapServerManagement.DropDownItems.Insert(i, newItem);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Makes the clicked server the default. Nothing happens if the user declines in
        /// StopFromSearchCriteriaQuestion or if the server is already the default.
        /// </summary>
        private void setAsDefaultItem_Click(object sender, EventArgs e)
        {
            if (StopFromSearchCriteriaQuestion())
            {
                return;
            }
            isBingAvailable = true;
            ToolStripMenuItem clickedItem = sender as ToolStripMenuItem;
            if (!buddyFindDataControl.DefaultDapURL.Equals(clickedItem.Tag as string))
            {
                buddyFindDataControl.DefaultDapURL = clickedItem.Tag as string;
                buddyFindDataControl.DefaultDapServerChanged = true;
                // The session flag is set to 1 before the map load is queued. As a result the
                // worker's zoom to the open map, which runs only while the flag is absent or 0,
                // does not run after a manual switch.
                if (CSYS.iExistInt("SEEKER", "WAS_PREVIOUSLY_RUN_IN_THIS_OM_SESSION") == 0 || CSYS.iGetInt("SEEKER", "WAS_PREVIOUSLY_RUN_IN_THIS_OM_SESSION") == 0)
                {
                    CSYS.SetInt("SEEKER", "WAS_PREVIOUSLY_RUN_IN_THIS_OM_SESSION", 1);
                }
                ServerUp();
                structuredQuery.Source_SelectedIndexChanged(clickedItem.Tag as string);
                // The GeoGX handle is passed as the work item's state, and the worker wraps it in
                // its own CGX_NET instance.
                DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(LoadDefaultDapServerBrowserMap), CGX_NET.GetGeoGXHandle());
                DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(FillAreaBoxWorker));
            }
        }

        private void addNewDapServerMenuItem_Click(object sender, EventArgs e)
        {
            // The form is given the existing URLs, and on OK the new URL and configuration go to
            // buddyResultsPageControl.AddDapServer.
            AddServerForm addServerForm = new AddServerForm(_("Add a DAP Server"), buddyFindDataControl.ListOfDapServers.Urls);
            DialogResult addServerFormResult = addServerForm.ShowDialog();

            if ((addServerFormResult).Equals(DialogResult.OK))
            {
                buddyResultsPageControl.AddDapServer(addServerForm.Url, addServerForm.ServerConfiguration);
            }
        }

        public void EndAOIDrawing()
        {
            drawAOI.Checked = false;
            mapControl.DrawingAoi = false;
        }

        public void ZoomToWholeWorld()
        {
            mapControl.ZoomTo((float)browserMapExtentsInWGS84.MinX, (float)browserMapExtentsInWGS84.MinY,
                (float)browserMapExtentsInWGS84.MaxX, (float)browserMapExtentsInWGS84.MaxY);
        }

        public void ResetAOISelection()
        {
            // An empty list leaves the selection as it is.
            if (listOfAOI.Items.Count > 0)
            { //The 0'th entire item should always be restored to the tool strip button after the map is refreshed.
                listOfAOI.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread with a boxed IntPtr handle as stateInfo. It clears the
        /// cached map state, fetches the default server's configuration and default AOI, and gets
        /// the map image either from DrawBingMap or from the server as base64 data. It then scales
        /// that image into aoiSpecifierImage and finally sets up the map control. Any failure in
        /// the fetch falls back to a drawn whole-world WGS 84 image.
        /// </summary>
        public void LoadDefaultDapServerBrowserMap(Object stateInfo)
        {
            // This worker thread could get left spinning its wheels for a while if the server or client
            // or any intermediaries do not answer.  The user might close the parent window in the meantime.
            // We want to abort when the parent window is being closed.  In that case we should dispose of
            // the current GXNet instance because it might be the wrong one by the time this runs.
            CGX_NET instance = null;
            // The cast requires stateInfo to be a boxed IntPtr, and it runs before any try block.
            instance = new CGX_NET((IntPtr)stateInfo);
            if (!buddyFindDataControl.IsDefaultDapUrlValid || WindowIsClosedStoppedRunningBackgroundThreads(instance))
            {
                return;
            }
            // loadingBrowserMap stays true for the length of the load and is reset on the normal
            // path and on the early return for a bad AOI.
            loadingBrowserMap = true;
            if (!viewPrivelegesOnly)
            {
                // In view-privileges mode these controls are never disabled, so they are not
                // re-enabled later either.
                buddyFindDataControl.DisableResultsAndGetButtons();
                DisableMapControlsToolstrip();
                DisableAoiToolstrip();
            }
            SetDatumLabelText(string.Empty);
            EmptyMapControlBaseImage();

            // Constant.GS_R8DM is the unset marker that the check after GetDefaultAOI tests for.
            double minX = Constant.GS_R8DM;
            double minY = Constant.GS_R8DM;
            double maxX = Constant.GS_R8DM;
            double maxY = Constant.GS_R8DM;

            string cS1 = string.Empty;
            string cS2 = string.Empty;
            string cS3 = string.Empty;
            string cS4 = string.Empty;
            string cS5 = string.Empty;

            // The cached image, extents and coordinate strings are cleared first, so a failed load
            // cannot leave the previous server's map in place.
            browserMapImage = null;
            aoiSpecifierImage = null;
            buddyFindDataControl.DefaultDapBrowserMapImage = null;
            buddyFindDataControl.DefaultDapBrowserMapMinX = Constant.GS_R8DM;
            buddyFindDataControl.DefaultDapBrowserMapMinY = Constant.GS_R8DM;
            buddyFindDataControl.DefaultDapBrowserMapMaxX = Constant.GS_R8DM;
            buddyFindDataControl.DefaultDapBrowserMapMaxY = Constant.GS_R8DM;
            buddyFindDataControl.DefaultDapBrowserMapCS1 = null;
            buddyFindDataControl.DefaultDapBrowserMapCS2 = null;
            buddyFindDataControl.DefaultDapBrowserMapCS3 = null;
            buddyFindDataControl.DefaultDapBrowserMapCS4 = null;
            buddyFindDataControl.DefaultDapBrowserMapCS5 = null;

            try
            {
                Command query = new Command(buddyFindDataControl.DefaultDapURL, Command.Version.ONE, Configuration.HttpTimeout);
                query.ChangeLogin(BuddyFindDataControl.SecureToken);
                XmlDocument configXmlDocument = query.GetConfiguration();
                // The configuration is taken from /ixritra_xml/response/configuration/meta and
                // stored against the default URL in ListOfDapServers.
                Ixritra.Dap.Configuration daProConfig = new Ixritra.Dap.Configuration(configXmlDocument.SelectSingleNode
                    (string.Format("/{0}/{1}/{2}/{3}", "ixritra_xml", "response", "configuration", "meta")));
                BuddyFindDataControl.ListOfDapServers.SetConfiguration(buddyFindDataControl.DefaultDapURL, daProConfig);

                // GetDefaultAOI takes the maximum coordinates before the minimum ones.
                daProConfig.GetDefaultAOI(ref maxX, ref maxY, ref minX, ref minY, ref cS1, ref cS2, ref cS3, ref cS4, ref cS5);
                // If any coordinate is unset or the box is inverted, the controls are re-enabled
                // and the method returns with browserMapImage still null, so the map control is
                // not initialised.
                if (Constant.GS_R8DM == maxX || Constant.GS_R8DM == maxY || Constant.GS_R8DM == minX || Constant.GS_R8DM == minY
                    || maxX < minX || maxY < minY)
                {
                    if (!viewPrivelegesOnly)
                    {
                        if (structuredQuery.DisplayedQueryIsValid)
                        {
                            buddyFindDataControl.EnableResultsAndGetButtons();
                        }
                        EnableMapControlsToolstrip();
                        EnableAoiToolstrip();
                    }
                    loadingBrowserMap = false;
                    return;
                }
                SetBrowserMapCoordinateSystemAndExtents(minX, minY, maxX, maxY, cS1, cS2, cS3, cS4, cS5);
                Resolution resolution = CalculateResolution(RESOLUTION_OF_BROWSER_MAP_UNDERLAY, minX, minY, maxX, maxY);

                Format format = new Format();
                format.Type = _n("image/png");
                // This BoundingBox constructor takes max X, max Y, min X and min Y in that order,
                // and the values come from the WGS 84 extents just set, not from the raw AOI.
                BoundingBox viewBoundingBox = new BoundingBox(browserMapExtentsInWGS84.MaxX,
                    browserMapExtentsInWGS84.MaxY, browserMapExtentsInWGS84.MinX,
                    browserMapExtentsInWGS84.MinY);
                if (buddyFindDataControl.UseBingAsBrowserMap)
                {
                    browserMapImage = DrawBingMap(viewBoundingBox, resolution);
                }
                else
                {
                    isBingAvailable = true;
                    XmlDocument responseXmlDoc = query.GetImage(format, viewBoundingBox, resolution, true, false, new ArrayList());
                    XmlNode pictureNode = responseXmlDoc.SelectSingleNode(
                        string.Format("/{0}/{1}/{2}/{3}", "ixritra_xml", "response", "image", "picture"));
                    // The first child of the picture node holds the base64-encoded PNG data.
                    XmlNode actualDataNode = pictureNode.ChildNodes[0];
                    MemoryStream memoryStream = new MemoryStream();
                    byte[] imageData = Convert.FromBase64String(actualDataNode.Value);
                    memoryStream.Write(imageData, 0, imageData.Length);
                    memoryStream.Position = 0;
                    using (Image loaded = Image.FromStream(memoryStream))
                    {
                        // The image is copied into a new Bitmap because an image read with
                        // Image.FromStream needs its stream open for its whole lifetime, and this
                        // stream is disposed next.
                        browserMapImage = new Bitmap(loaded);
                    }
                    memoryStream.Dispose();
                    buddyFindDataControl.DefaultDapBrowserMapImage = actualDataNode.Value;
                }
                // The server path throws rather than returning null, so a null image here comes
                // from DrawBingMap.
                if (browserMapImage == null)
                {
                    ServerDown();
                    buddyFindDataControl.DefaultDapBrowserMapImage = null;
                }
                else
                {
                    ServerUp();
                }
                // A second resolution, from RESOLUTION_OF_AOI_SELECT_BROWSER_MAP, sizes the AOI
                // selector image, and the browser map is scaled to fill it.
                resolution = CalculateResolution(RESOLUTION_OF_AOI_SELECT_BROWSER_MAP, minX, minY, maxX, maxY);
                aoiSpecifierImage = new Bitmap(resolution.Width, resolution.Height);
                Graphics aoiSpecifierGraphics = Graphics.FromImage(aoiSpecifierImage);
                if (browserMapImage == null)
                {
                    browserMapImage = DrawDefaultImage(viewBoundingBox.MinX, viewBoundingBox.MinY, viewBoundingBox.MaxX,
                        viewBoundingBox.MaxY, aoiSpecifierImage.Width, aoiSpecifierImage.Height);
                    // The fallback image is drawn in WGS 84, so the coordinate system is reset to
                    // WGS 84 with "dega,1" units.
                    SetBrowserMapCoordinateSystemAndExtents(minX, minY, maxX, maxY, _n("\"WGS 84\""), _n(""), "", _n("dega,1"), _n(""));
                }
                aoiSpecifierGraphics.DrawImage(browserMapImage, 0, 0, aoiSpecifierImage.Width, aoiSpecifierImage.Height);
                aoiSpecifierGraphics.Dispose();
            }
            catch
            {
                // A closing window ends the worker here without drawing a fallback.
                if (WindowIsClosedStoppedRunningBackgroundThreads(instance))
                {
                    return;
                }
                // A map image that already exists is kept; only a missing image leads to the
                // whole-world fallback.
                if (browserMapImage == null)
                {
                    ServerDown();
                    CIPJ mapIPJ = CIPJ.Create();
                    mapIPJ.MakeWGS84();
                    // The WGS 84 GXF strings are written into cS1 to cS5, so the datum label below
                    // is read from cS2.
                    mapIPJ.IGetGXF(ref cS1, ref cS2, ref cS3, ref cS4, ref cS5);
                    mapIPJ.Dispose();
                    minX = -180.0;
                    maxX = 180.0;
                    minY = -90.0;
                    maxY = 90.0;
                    Resolution resolution = CalculateResolution(RESOLUTION_OF_BROWSER_MAP_UNDERLAY, minX, minY, maxX, maxY);
                    try
                    {
                        if (aoiSpecifierImage == null)
                        {
                            aoiSpecifierImage = new Bitmap(resolution.Width, resolution.Height);
                        }
                        Graphics aoiSpecifierGraphics = Graphics.FromImage(aoiSpecifierImage);
                        browserMapImage = DrawDefaultImage(minX, minY, maxX, maxY, resolution.Width, resolution.Height);
                        aoiSpecifierGraphics.DrawImage(browserMapImage, 0, 0, aoiSpecifierImage.Width, aoiSpecifierImage.Height);
                        aoiSpecifierGraphics.Dispose();
                        SetBrowserMapCoordinateSystemAndExtents(minX, minY, maxX, maxY, _n("\"WGS 84\""), _n(""), "", _n("dega,1"), _n(""));
                    }
                    catch
                    {
                        // If even the fallback drawing fails, the whole load is queued again with
                        // a fresh handle.
                        DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(LoadDefaultDapServerBrowserMap), CGX_NET.GetGeoGXHandle());
                        return;
                    }
                }
            }
            try
            {
                if (WindowIsClosedStoppedRunningBackgroundThreads(instance))
                {
                    return;
                }
                // A null ParentForm means the control is detached, so the map control is not set
                // up.
                if (null != browserMapImage && null != ParentForm)
                {
                    // The datum label is cS2 up to its first comma, with quotes trimmed; for
                    // example, "\"X\",rest" gives X. A cS2 with no comma makes Substring throw,
                    // the empty catch below absorbs it, and the rest of this block is skipped.
                    SetDatumLabelText(cS2.Substring(0, cS2.IndexOf(',')).Trim('"'));
                    ClearImagesToDrawOnMapControl();
                    InitializeMapControlForBrowserMap((float)browserMapExtentsInWGS84.MinX, (float)browserMapExtentsInWGS84.MinY,
                        (float)browserMapExtentsInWGS84.MaxX, (float)browserMapExtentsInWGS84.MaxY);
                    if (!viewPrivelegesOnly)
                    {
                        // This zoom runs only with a non-zero handle, an open map and a session
                        // flag that is absent or 0. In that case the open map's extents are
                        // projected into WGS 84 in place, clipped to the browser map, then pinned
                        // as the AOI and zoomed to.
                        if (IntPtr.Zero != (IntPtr)stateInfo && (CSYS.iExistInt("SEEKER", "WAS_PREVIOUSLY_RUN_IN_THIS_OM_SESSION") == 0
                            || CSYS.iGetInt("SEEKER", "WAS_PREVIOUSLY_RUN_IN_THIS_OM_SESSION") == 0) && Configuration.HasOpenMap)
                        {	//a default aoi has not been set if we're in this if statement
                            double openMapMinX = Configuration.OpenMapMinX;
                            double openMapMinY = Configuration.OpenMapMinY;
                            double openMapMaxX = Configuration.OpenMapMaxX;
                            double openMapMaxY = Configuration.OpenMapMaxY;
                            CPJ ipjConvertorFromOpenMapToWGS84 = null;
                            ipjConvertorFromOpenMapToWGS84 = CPJ.CreateIPJ(Configuration.OpenMapCoordinateSystem, browserMapIPJInWGS84);
                            ipjConvertorFromOpenMapToWGS84.ProjectBoundingRectangle(ref openMapMinX, ref openMapMinY, ref openMapMaxX, ref openMapMaxY);
                            ipjConvertorFromOpenMapToWGS84.Dispose();
                            IntersectWithBrowserMapExtents(ref openMapMinX, ref openMapMinY, ref openMapMaxX, ref openMapMaxY);
                            MapControlSetAoiAndPin((float)openMapMinX, (float)openMapMinY, (float)openMapMaxX, (float)openMapMaxY);
                            MapControlZoomTo((float)openMapMinX, (float)openMapMinY, (float)openMapMaxX, (float)openMapMaxY);
                        }
                    }
                    else
                    {
                        InitNavigationButtonsForViewPrivilegesMode();
                        // In view-privileges mode, the results page's search box is shown only
                        // when all four of its coordinates are set.
                        if (Constant.GS_R8DM != buddyResultsPageControl.SearchBoundingBox.MinX && Constant.GS_R8DM != buddyResultsPageControl.SearchBoundingBox.MinY
                            && Constant.GS_R8DM != buddyResultsPageControl.SearchBoundingBox.MaxX && Constant.GS_R8DM != buddyResultsPageControl.SearchBoundingBox.MaxY)
                        {
                            SetMapControlForViewPrivilegesMode();
                        }
                    }
                    if (mapControl.ZoomedReallyClose && buddyFindDataControl.IsDefaultDapUrlValid)
                    {
                        RefreshImages();
                    }
                }
                if (!viewPrivelegesOnly)
                {
                    // The results and get buttons come back only when the structured query shown
                    // is valid, while the toolstrips are always re-enabled outside view-privileges
                    // mode.
                    if (structuredQuery.DisplayedQueryIsValid)
                    {
                        buddyFindDataControl.EnableResultsAndGetButtons();
                    }
                    EnableMapControlsToolstrip();
                    EnableAoiToolstrip();
                }
            }
            catch { }
            loadingBrowserMap = false;
            // The CGX_NET instance made from the handle at the start is disposed once the load has
            // finished.
            if (null != instance)
            {
                instance.Dispose();
            }
        }
    }
}
