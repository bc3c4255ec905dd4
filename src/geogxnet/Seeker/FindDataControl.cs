using Ixritra.Dap.Common;
using Ixritra.DappleSearchClient;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.DappleGetData.FileConnectors;
using Ixritra.GX.DAPGetData;
using Ixritra.GX.DAPView;
using Ixritra.GX.GetData.FindDataControl.ServerMonitorForm;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses.DapServerConfigurationForm;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Constant = GeoEngine.Core.GXNet.Constant;

namespace Ixritra.GX.Seeker
{
    [Translation("core", "GX/Seeker")]
    public partial class FindDataControl : TranslateUserControl
    {
        #region Constants

        // Constants for resizing control
        public int PREVIEW_MAP_EXTENSION;         // These four constants need to be public so that when the preview map and metadata form
        public int METADATA_EXTENSION;            // is toggled in the webbrowser control context menu that they have access to make the changes
        private int oldResultsPageControlWidth;
        private int oldResultsPageControlHeight;

        public int MAXIMUM_PARENT_WIDTH_FOR_ALLOWING_WIDTH_EXTENSION = 1500;
        public int MAXIMUM_PARENT_HEIGHT_FOR_ALLOWING_HEIGHT_EXTENSION = 1100;

        public int ADVANCED_SEARCH_EXTENSION;     // These four constants need to be public so that when the advanced search form is toggled
        private int oldSearchPageControlWidth;          // in the address control box context menu that they have access to make the changes
        private int oldSearchPageControlHeight;

        public int OPTIONS_EXTENSION;              // These four constants need to be public so that when the options form is toggled
        private int oldGetPageControlWidth;             // in the context menu that they have access to make the changes
        private int oldGetPageControlHeight;

        public int INITIAL_SPLITTER_DISTANCE;
        public int INITIAL_SPLITTER_DISTANCE_FOR_PREVIEW_MAP;

        public int PARENT_ORIGINAL_WIDTH;           // These are used and set in the preview map form
        public int PARENT_ORIGINAL_HEIGHT;          // These are used and set in the preview map form               
        #endregion

        #region Variables

        private string secureToken = null;
        internal Ixritra.GX.GetData.FindDataControl.UtilityClasses.DapServerManager ListOfDesktopServers { get; private set; }
        internal Ixritra.GX.GetData.FindDataControl.UtilityClasses.DapServerManager ListOfDapServers { get; private set; }
        internal ImageServerManager ListOfImageServers { get; private set; }

        private bool aoiWasPinned = false;
        private bool userDragResizedResultsOrGetPage = false;
        private States userLastClickedState = States.None;
        public bool DefaultDapServerChanged { get; set; }       // This tells us whether the default DAP server has changed so that we can
                                                                // clear off search criteria text and the import area box and the search area box
        private States currentState;
        public string SecureToken
        {
            get
            {
                return secureToken;
            }
            set
            {
                secureToken = value;
            }
        }
        public enum States
        {
            Search, View, Get, None
        }
        #endregion

        #region Constructors

        public FindDataControl()
        {
            GeneralUI.InitializeImagesForWindowsColorScheme();
            InitializeComponent();
            TranslateControls();

            #region Initialize state buttons

            searchStateButton.Image = GeneralUI.SearchButtonDown;
            DrawSearchButtonText(Color.Black);

            resultsStateButton.Image = GeneralUI.ResultsButtonUp;
            DrawResultsButtonText(Color.Black);

            getStateButton.Image = GeneralUI.GetButtonUp;
            DrawGetButtonText(Color.Black);

            #endregion

            ListOfDesktopServers = new DapServerManager();
            ListOfDapServers = new DapServerManager();
            ListOfImageServers = new ImageServerManager();

            DefaultDapServerChanged = true;

            #region Initialize default Dap browser map values

            DefaultDapBrowserMapMinX = GeoEngine.Core.GXNet.Constant.GS_R8DM;
            DefaultDapBrowserMapMinY = GeoEngine.Core.GXNet.Constant.GS_R8DM;
            DefaultDapBrowserMapMaxX = GeoEngine.Core.GXNet.Constant.GS_R8DM;
            DefaultDapBrowserMapMaxY = GeoEngine.Core.GXNet.Constant.GS_R8DM;

            #endregion

            searchPageControl.BuddyFindDataControl = this;
            searchPageControl.BuddyResultsPageControl = resultsPageControl;
            resultsPageControl.BuddySearchPageControl = searchPageControl;
            resultsPageControl.BuddyFindDataControl = this;
            getPageControl.BuddyFindDataControl = this;
            getPageControl.BuddyResultsPageControl = resultsPageControl;
            getPageControl.BuddySearchPageControl = searchPageControl;
            
            // The servers and Buddy links are set before settings are loaded, and the results page
            // checks read what was loaded. Moving this call would make those checks see empty
            // lists.
            Configuration.Load(this);

            if (Configuration.bIsMapInfo())
            {
                ListOfFilesToDisplayInMapInfo.Clear();
            }

            // This check runs after Configuration.Load, so an empty desktop server list after
            // loading settings disables the desktop results.
            if (ListOfDesktopServers.Count == 0)
            {
                resultsPageControl.DisableDesktop();
            }

            if (IntPtr.Zero == CGX_NET.GetGeoGXHandle())
            {
                resultsPageControl.DisableImage();
            }

            resultsPageControl.InitializePreviewMap();

            resultsPageControl.Visible = false;
            getPageControl.Visible = false;
            searchPageControl.Visible = true;

            oldResultsPageControlWidth = resultsPageControl.Width;      // Save current results page control width and height
            oldResultsPageControlHeight = resultsPageControl.Height;
            resultsPageControl.SizeChanged += new System.EventHandler(resultsPageControl_SizeChanged);
            resultsPageControl.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);        // Anchor the results page control on all sides

            // Save current search page control width and height
            oldSearchPageControlWidth = searchPageControl.Width;        
            oldSearchPageControlHeight = searchPageControl.Height;      
            searchPageControl.SizeChanged += new System.EventHandler(searchPageControl_SizeChanged);
            searchPageControl.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);        // Anchor the search page control on all sides

            oldGetPageControlWidth = getPageControl.Width;       // Save current Get page control width and height
            oldGetPageControlHeight = getPageControl.Height;
            getPageControl.SizeChanged += new System.EventHandler(getPageControl_SizeChanged);
            getPageControl.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);        // Anchor the get page control on all sides

            #region Add mouse enter and mouse leave event handlers for state buttons

            this.searchStateButton.MouseEnter += new System.EventHandler(this.searchStateButton_MouseEnter);
            this.resultsStateButton.MouseEnter += new System.EventHandler(this.resultsStateButton_MouseEnter);
            this.getStateButton.MouseEnter += new System.EventHandler(this.getStateButton_MouseEnter);

            this.searchStateButton.MouseLeave += new System.EventHandler(this.searchStateButton_MouseLeave);
            this.resultsStateButton.MouseLeave += new System.EventHandler(this.resultsStateButton_MouseLeave);
            this.getStateButton.MouseLeave += new System.EventHandler(this.getStateButton_MouseLeave);

            #endregion

            // Add secure token string and also save it in case the user has secure url validation turned on
            string token = string.Empty;
            // The token is created, then handed to CDAP and kept on this control, so both share
            // the same value.
            CDAP.CreateSecureToken(ref token);
            CDAP.SetSecureToken(token);
            SecureToken = token;
        }

        #endregion

        #region Public properties

        public States CurrentState
        {
            get
            {
                return currentState;
            }
        }

        public States UserLastClickedState
        {
            get
            {
                return userLastClickedState;
            }
        }

        public bool LoadingBrowserMap
        {
            get
            {
                return searchPageControl.loadingBrowserMap;
            }
        }

        public bool AdvancedSearchShowing
        {
            get
            {
                return searchPageControl.advancedSearchShowing;
            }
        }

        public bool PreviewMapShowing
        {
            get
            {
                return resultsPageControl.previewMapShowing;
            }
        }

        public bool MetadataShowing
        {
            get
            {
                return resultsPageControl.metadataShowing;
            }
        }

        public bool OptionsShowing
        {
            get
            {
                return getPageControl.optionsShowing;
            }
        }

        public bool TogglingAdvancedSearchExtension
        {
            get
            {
                return searchPageControl.TogglingAdvancedSearchExtension;
            }
        }

        public bool TogglingPreviewMapExtension
        {
            get
            {
                return resultsPageControl.TogglingPreviewMapExtension;
            }
        }

        public bool TogglingMetadataExtension
        {
            get
            {
                return resultsPageControl.TogglingMetadataExtension;
            }
        }

        public bool TogglingOptionsExtension
        {
            get
            {
                return getPageControl.TogglingOptionsExtension;
            }
        }

        public bool NeverAskAgainAboutChangingSearchCriteria { get; set; }

        public bool RememberAdvancedSearchShowing { get; set; }

        public bool RememberPreviewMapShowing { get; set; }

        public bool RememberMetadataShowing { get; set; }

        public bool RememberOptionsShowing { get; set; }

        #region Default Dap Values

        public string DefaultDapURL
        {
            get;
            set;
        }

        #region Public DefaultDapBrowserMap properties for setting

        public string DefaultDapBrowserMapImage
        {
            get;
            set;
        }

        public double DefaultDapBrowserMapMinX
        {
            get;
            set;
        }

        public double DefaultDapBrowserMapMinY
        {
            get;
            set;
        }

        public double DefaultDapBrowserMapMaxX
        {
            get;
            set;
        }

        public double DefaultDapBrowserMapMaxY
        {
            get;
            set;
        }

        public string DefaultDapBrowserMapCS1
        {
            get;
            set;
        }

        public string DefaultDapBrowserMapCS2
        {
            get;
            set;

        }

        public string DefaultDapBrowserMapCS3
        {
            get;
            set;

        }

        public string DefaultDapBrowserMapCS4
        {
            get;
            set;

        }

        public string DefaultDapBrowserMapCS5
        {
            get;
            set;
        }

        #endregion

        public bool UseBingAsBrowserMap
        {
            get
            {
                // Bing is used only when the default server's configuration asks for it, the
                // license is supported and the intrinsic check returns 1. Without a configuration
                // for DefaultDapURL it is false.
                Ixritra.Dap.Configuration dapServer = ListOfDapServers.GetConfiguration(DefaultDapURL);
                bool useBing = false;

                if (dapServer != null)
                {
                    useBing = dapServer.UseBingAsBrowserMap() && Ixritra.Core.Rights.IsLicenseSupported()
                        && 1 == GeoEngine.Core.GXNet.CSYS.iCheckIntrinsic(100, "OasisMontaj");
                }

                return useBing;
            }
        }

        #endregion

        #region Versions of selections from the results page control

        public List<DataSet> DapSelections
        {
            get
            {
                return resultsPageControl.DapSelections;
            }
            set
            {
                resultsPageControl.DapSelections = value;
            }
        }

        public List<DataSet> DesktopSelections
        {
            get
            {
                return resultsPageControl.DesktopSelections;
            }
            set
            {
                resultsPageControl.DesktopSelections = value;
            }
        }

        public List<Layer> WebSelections
        {
            get
            {
                return resultsPageControl.WebSelections;
            }
            set
            {
                resultsPageControl.WebSelections = value;
            }
        }

        internal List<ImageLayer> ImageSelections
        {
            get
            {
                return resultsPageControl.ImageSelections;
            }
            set
            {
                resultsPageControl.ImageSelections = value;
            }
        }

        public List<Object> AllSelectionsInOrder
        {
            get
            {
                return resultsPageControl.AllSelectionsInOrder;
            }
            set
            {
                resultsPageControl.AllSelectionsInOrder = value;
            }
        }

        #endregion

        #region Other variables that are needed

        public string SelectedDAPServerURL
        {
            get
            {
                return resultsPageControl.selectedDAPServerURL;
            }
            set
            {
                resultsPageControl.selectedDAPServerURL = value;
            }
        }

        public string SelectedImageServerURL
        {
            get
            {
                return resultsPageControl.selectedImageServerURL;
            }
            set
            {
                resultsPageControl.selectedImageServerURL = value;
            }
        }

        public string MetadataQueryServerURL
        {
            get;
            set;
        }

        #endregion

        #endregion

        #region Regular methods

        private void FindDataControl_Load(object sender, EventArgs e)
        {
            // The saved browser map is used only when the image and all four bounds and five CS
            // values were loaded. GS_R8DM in any bound, set in the constructor, means "not
            // loaded". Otherwise the map is worked out again on the thread pool.
            if (!String.IsNullOrEmpty(DefaultDapBrowserMapImage) && GeoEngine.Core.GXNet.Constant.GS_R8DM != DefaultDapBrowserMapMinX
                && GeoEngine.Core.GXNet.Constant.GS_R8DM != DefaultDapBrowserMapMinY && GeoEngine.Core.GXNet.Constant.GS_R8DM != DefaultDapBrowserMapMaxX
                && GeoEngine.Core.GXNet.Constant.GS_R8DM != DefaultDapBrowserMapMaxY && DefaultDapBrowserMapCS1 != null && DefaultDapBrowserMapCS2 != null
                && DefaultDapBrowserMapCS3 != null && DefaultDapBrowserMapCS4 != null && DefaultDapBrowserMapCS5 != null)
            {
                searchPageControl.LoadDefaultDapServerBrowserMapFromSettings(DefaultDapBrowserMapImage, DefaultDapBrowserMapMinX, DefaultDapBrowserMapMinY,
                    DefaultDapBrowserMapMaxX, DefaultDapBrowserMapMaxY, DefaultDapBrowserMapCS1, DefaultDapBrowserMapCS2, DefaultDapBrowserMapCS3,
                    DefaultDapBrowserMapCS4, DefaultDapBrowserMapCS5);

                // Loading the saved map means the default server's criteria still match, so search
                // criteria are not cleared as they would be after a server change.
                DefaultDapServerChanged = false;
            }
            else
            {
                // Load the default browser map on the thread pool so that the map context is determined outside the UI thread
                DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(searchPageControl.LoadDefaultDapServerBrowserMap), CGX_NET.GetGeoGXHandle());
            }

            // The area box is filled on the thread pool so the Load handler does not wait for it.
            // It may finish before or after the browser map load queued above.
            DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(searchPageControl.FillAreaBoxWorker));

            searchPageControl.SelectDefaultURLForMetadataSource();
        }

        #region State button (Search, Results, Get) handlers

        #region Do upon click

        private void searchStateButton_Click(object sender, EventArgs e)
        {
            userLastClickedState = States.Search;
            HandleSearchStateButtonClick();
        }

        private void resultsStateButton_Click(object sender, EventArgs e)
        {
            userLastClickedState = States.View;
            HandleResultsStateButtonClick();
        }

        private void getStateButton_Click(object sender, EventArgs e)
        {
            userLastClickedState = States.Get;
            HandleGetStateButtonClick();
        }

        #endregion

        #region Do upon mouse enter

        private void searchStateButton_MouseEnter(object sender, EventArgs e)
        {
            if (searchStateButton.Enabled)
            {
                searchStateButton.Image = GeneralUI.SearchButtonUpHighlight;
                DrawSearchButtonText(Color.Yellow);
            }
        }

        private void resultsStateButton_MouseEnter(object sender, EventArgs e)
        {
            if (resultsStateButton.Enabled)
            {
                resultsStateButton.Image = GeneralUI.ResultsButtonUpHighlight;
                DrawResultsButtonText(Color.Yellow);
            }
        }

        private void getStateButton_MouseEnter(object sender, EventArgs e)
        {
            if (getStateButton.Enabled)
            {
                getStateButton.Image = GeneralUI.GetButtonUpHighlight;
                DrawGetButtonText(Color.Yellow);
            }
        }

        #endregion

        #region Do upon mouse leave

        private void searchStateButton_MouseLeave(object sender, EventArgs e)
        {
            if (searchStateButton.Enabled)
            {
                searchStateButton.Image = GeneralUI.SearchButtonUp;
                DrawSearchButtonText(Color.Black);
            }
        }

        private void resultsStateButton_MouseLeave(object sender, EventArgs e)
        {
            if (resultsStateButton.Enabled)
            {
                resultsStateButton.Image = GeneralUI.ResultsButtonUp;
                DrawResultsButtonText(Color.Black);
            }
        }

        private void getStateButton_MouseLeave(object sender, EventArgs e)
        {
            if (getStateButton.Enabled)
            {
                getStateButton.Image = GeneralUI.GetButtonUp;
                DrawGetButtonText(Color.Black);
            }
        }

        #endregion

        #endregion

        #region Handling for the view results page when it is resized

        private void resultsPageControl_SizeChanged(object sender, EventArgs e)
        {
            // When both dimensions are zero the handler does nothing, so the saved old size is
            // kept and the next real resize is measured against the last non-zero size.
            if (resultsPageControl.Width != 0 || resultsPageControl.Height != 0) // if the width and height are both zero, that is because
            {                                                                    // the control is being moved not because the parent window is
                // being resized.  The map control at least sets the width
                // and we don't want to change that, so need to leave it.
                resultsPageControl.Anchor = (AnchorStyles.Top | AnchorStyles.Left);

                int widthDifference = resultsPageControl.Width - oldResultsPageControlWidth;       // Width difference between previous dimensions and current dimensions
                int heightDifference = resultsPageControl.Height - oldResultsPageControlHeight;     // Height difference between previous dimensions and current dimensions

                // Treat the size change as an extension toggle only when one axis is unchanged and
                // the other moved by exactly the extension amount, then grow or shrink this
                // control by the same amount. With a METADATA_EXTENSION of 200, a results page
                // going from 357x362 to 357x562 while metadata is toggling makes this control 200
                // taller.
                if ((widthDifference == 0 && resultsPageControl.TogglingMetadataExtension && METADATA_EXTENSION == Math.Abs(heightDifference))
                    || (heightDifference == 0 && resultsPageControl.TogglingPreviewMapExtension && PREVIEW_MAP_EXTENSION == Math.Abs(widthDifference)))
                {
                    Width = Width + widthDifference;     // Resize containing control 
                    Height = Height + heightDifference;  // Resize containing control 
                }
                else if (resultsPageControl.Visible)
                {
                    // The user is sizing the window, but we don't want to actually change the logical state that the tool would
                    // be in if the search state button had been clicked last
                    userDragResizedResultsOrGetPage = true;
                }


                // The saved size is updated on every non-zero change, including plain user drags,
                // so each later difference is measured from the latest size and not from the size
                // at start-up.
                oldResultsPageControlWidth = resultsPageControl.Width;         // Save current results page control width and height
                oldResultsPageControlHeight = resultsPageControl.Height;
                resultsPageControl.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);        // Anchor the results page control on all sides
            }
        }
        #endregion

        #region Handling for the search page when it is resized

        private void searchPageControl_SizeChanged(object sender, EventArgs e)
        {
            if (searchPageControl.Width != 0 || searchPageControl.Height != 0) // if the width and height are both zero, that is because
            {                                                                  // the control is being moved not because the parent window is
                // being resized.  The map control at least sets the width
                // and we don't want to change that, so need to leave it.
                searchPageControl.Anchor = (AnchorStyles.Top | AnchorStyles.Left);

                int widthDifference = searchPageControl.Width - oldSearchPageControlWidth;      // Width difference between previous dimensions and current dimensions
                int heightDifference = searchPageControl.Height - oldSearchPageControlHeight;   // Height difference between previous dimensions and current dimensions

                // Only a width change equal to ADVANCED_SEARCH_EXTENSION, with no height change,
                // counts as the advanced search toggle. Unlike the results and get pages, a user
                // drag here never sets userDragResizedResultsOrGetPage.
                if (heightDifference == 0 && searchPageControl.TogglingAdvancedSearchExtension && ADVANCED_SEARCH_EXTENSION == Math.Abs(widthDifference))
                {
                    Width = Width + widthDifference;     // Resize containing control 
                    Height = Height + heightDifference;  // Resize containing control 
                }

                oldSearchPageControlWidth = searchPageControl.Width;         // Save current search page control width and height
                oldSearchPageControlHeight = searchPageControl.Height;

                searchPageControl.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);        // Anchor the search page control on all sides
            }
        }

        #endregion

        #region Handling for the Get page when it is resized

        private void getPageControl_SizeChanged(object sender, EventArgs e)
        {
            if (getPageControl.Width != 0 || getPageControl.Height != 0) // if the width and height are both zero, that is because
            {                                                            // the control is being moved not because the parent window is
                // being resized.  The map control at least sets the width
                // and we don't want to change that, so need to leave it.
                getPageControl.Anchor = (AnchorStyles.Top | AnchorStyles.Left);

                int widthDifference = getPageControl.Width - oldGetPageControlWidth;     // Width difference between previous dimensions and current dimensions
                int heightDifference = getPageControl.Height - oldGetPageControlHeight;  // Height difference between previous dimensions and current dimensions

                // Only a width change equal to OPTIONS_EXTENSION, with no height change, counts as
                // the options toggle. Any other change while this page is visible is recorded as a
                // user drag.
                if (heightDifference == 0 && getPageControl.TogglingOptionsExtension && OPTIONS_EXTENSION == Math.Abs(widthDifference))
                {
                    Width = Width + widthDifference;     // Resize containing control 
                    Height = Height + heightDifference;  // Resize containing control 
                }
                else if (getPageControl.Visible)
                {
                    // The user is sizing the window, but we don't want to actually change the logical state that the tool would
                    // be in if the search state button had been clicked last
                    userDragResizedResultsOrGetPage = true;
                }


                oldGetPageControlWidth = getPageControl.Width;     // Save current Get page control width and height
                oldGetPageControlHeight = getPageControl.Height;

                getPageControl.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);        // Anchor the get page control on all sides
            }
        }

        #endregion

        public void DoSearch()
        {
            // If user presses legacy alt+s and results page is already showing, make them run a new search
            if (!searchStateButton.Enabled)
            {
                HandleResultsStateButtonClick();
            }
        }

        public void SaveCurrentSearchCriteriaToFile(string file)
        {
            searchPageControl.SaveCurrentSearchCriteriaToFile(file);
        }

        public bool StopFromSearchCriteriaQuestion()
        {
            return searchPageControl.StopFromSearchCriteriaQuestion();
        }

        public bool AllowUserResize()
        {
            // Resizing is allowed on the View and Get pages. On the Search page it is allowed only
            // when the AOI is pinned or no search criteria question is needed.
            return currentState.Equals(States.View) || currentState.Equals(States.Get)
                || searchPageControl.AOIPinned || !searchPageControl.RequiresSearchCriteriaQuestion();
        }

        public bool LoadSearchCriteriaFromSettings()
        {
            // Saved criteria are restored only when the session flag equals 1. Otherwise the map
            // zooms to the whole world only if no current map exists, and false is returned either
            // way.
            if (1 == CSYS.iGetInt("SEEKER", "WAS_PREVIOUSLY_RUN_IN_THIS_OM_SESSION"))
            {
                // If a previous search criteria file exists, past there, otherwise or if failed to load it, zoom to whole world
                if (File.Exists(Configuration.LastSearchCriteriaFilename))
                {
                    string searchText = String.Empty;
                    double minX = Constant.GS_R8DM, minY = Constant.GS_R8DM, maxX = Constant.GS_R8DM, maxY = Constant.GS_R8DM;
                    bool entirelyWithin = false;
                    bool hasSearchText = false, hasSearchBounds = false, hasEntirelyWithin = false, hasMaxResults = false;
                    string results = null;
                    searchPageControl.ReadSearchCriteriaFromFile(Configuration.LastSearchCriteriaFilename, ref searchText, ref minX, ref minY, ref maxX, ref maxY,
                                                                 ref entirelyWithin, ref results, ref hasSearchText, ref hasSearchBounds, ref hasEntirelyWithin, ref hasMaxResults);
                    if (hasSearchText)
                    {
                        searchPageControl.SetSearchCriteriaText(searchText);
                    }

                    if (hasSearchBounds)
                    {
                        // Bounds are applied only when min does not exceed max on both axes.
                        // Inverted bounds count as not loaded, so a file with nothing else valid
                        // falls back to the whole world.
                        if (minX <= maxX && minY <= maxY)
                        {
                            searchPageControl.SetSearchCriteriaBounds(minX, minY, maxX, maxY);
                        }
                        else
                        {
                            hasSearchBounds = false;   // Bad geographic point
                        }
                    }

                    if (hasEntirelyWithin)
                    {
                        searchPageControl.SetSearchCriteriaEntirelyWithin(entirelyWithin);
                    }

                    // The result is false only when none of the four parts were present. Max
                    // results alone is enough to count as loaded, even though it is not applied
                    // here.
                    if (!hasSearchText && !hasSearchBounds && !hasEntirelyWithin && !hasMaxResults)
                    {
                        // If it failed to load, zoom to whole world
                        searchPageControl.ZoomToWholeWorld();
                        return false;
                    }
                }
                else
                {
                    // If it failed to load, zoom to whole world
                    searchPageControl.ZoomToWholeWorld();
                    return false;
                }
            }
            else
            {
                if (CEMAP.iHaveCurrent() == 0)
                {
                    searchPageControl.ZoomToWholeWorld();
                }
                return false;
            }

            return true;
        }

        #region Keyword Searches
        /// <summary>
        /// Save list of keywords to the settings.xml file
        /// </summary>
        /// <param name="settingsWriter"></param>
        public void SaveListOfKeywordSearches(XmlWriter settingsWriter)
        {
            searchPageControl.SaveListOfKeywordSearches(settingsWriter);
        }
        /// <summary>
        /// Load list of keywords from the settings.xml file
        /// </summary>
        /// <param name="listOfKeywords"></param>
        public void LoadListOfKeywordSearches(XmlNodeList listOfKeywords)
        {
            searchPageControl.LoadListOfKeywordSearches(listOfKeywords);
        }
        #endregion

        #region State button handling

        /// <summary>
        /// Meat of actions done when the user selects search state button.
        /// Called when user clicks state button.  Also gets called indirectly
        /// elsewhere, such as when user uses Seeker: drop-down menu item.  Notice
        /// that the hyperlinks and the mouse handling for Enter and Leave
        /// are handled elsewhere.  This is meat of choosing a new state.
        /// </summary>
        public void HandleSearchStateButtonClick()
        {
            if (!currentState.Equals(States.Search))
            {
                // The image is set and its text redrawn before the button is disabled. The mouse
                // enter and leave handlers only repaint while the button is enabled, so once it is
                // disabled it keeps this pressed image.
                searchStateButton.Image = GeneralUI.SearchButtonDown;   // must be line after because
                DrawSearchButtonText(Color.Black);
                searchStateButton.Enabled = false;                      // code in Mouse Enter and Leave handlers

                // The AOI panel is unpinned only when it was not pinned on leaving the search page
                // and the user has not drag-resized the results or get page since. Otherwise the
                // pinned layout is kept so the window size the user chose is not undone.
                if (!aoiWasPinned && !userDragResizedResultsOrGetPage)
                {
                    searchPageControl.UnpinAndAnchorAoiPanel();
                }

                if (currentState.Equals(States.View))
                {
                    resultsStateButton.Image = GeneralUI.ResultsButtonUp; // must be line after because
                    DrawResultsButtonText(Color.Black);
                    resultsStateButton.Enabled = true;                    // code in Mouse Enter and Leave handlers

                    // The current visibility is saved before the extension is hidden, so returning
                    // to this page can show it again. The toggle calls here and on return assume a
                    // toggle flips the current state.
                    RememberPreviewMapShowing = resultsPageControl.previewMapShowing;
                    if (resultsPageControl.previewMapShowing)
                    {
                        resultsPageControl.TogglePreviewMapExtension(false);
                    }

                    RememberMetadataShowing = resultsPageControl.metadataShowing;
                    if (resultsPageControl.metadataShowing)
                    {
                        resultsPageControl.ToggleMetadataExtension(false);
                    }
                }
                else if (currentState.Equals(States.Get))
                {
                    getStateButton.Image = GeneralUI.GetButtonUp;   // must be line after because
                    DrawGetButtonText(Color.Black);
                    getStateButton.Enabled = true;                  // code in Mouse Enter and Leave handlers

                    RememberOptionsShowing = getPageControl.optionsShowing;
                    if (getPageControl.optionsShowing)
                    {
                        getPageControl.ToggleOptionsExtension(false);
                    }
                }
            }

            // Everything from here runs even when the state is already Search, so the pages are
            // re-shown and the advanced search extension is toggled again on each call. This
            // matters for callers that use this method directly and not only through the button.
            currentState = States.Search;

            // Hide results page control and get page control, and show search page control
            resultsPageControl.Visible = false;
            resultsPageControl.HideDetails();                        // This is to hide the description or attributes or metadata click result output box if it is showing
            getPageControl.Visible = false;
            searchPageControl.Visible = true;

            // The advanced search extension is shown again only if it was showing when the search
            // page was last left. RememberAdvancedSearchShowing is only updated when leaving
            // Search for View or Get.
            if (RememberAdvancedSearchShowing)
            {
                searchPageControl.ToggleAdvancedSearchExtension(false);
            }
        }

        /// <summary>
        /// Meat of actions done when the user selects results state button.
        /// Called when user clicks state button.  Also gets called indirectly
        /// elsewhere, such as when user uses Seeker: drop-down menu item.  Notice
        /// that the hyperlinks and the mouse handling for Enter and Leave
        /// are handled elsewhere.  This is meat of choosing a new state.
        /// </summary>
        public void HandleResultsStateButtonClick()
        {
            if (!currentState.Equals(States.View))
            {
                resultsStateButton.Image = GeneralUI.ResultsButtonDown; // must be line after because
                DrawResultsButtonText(Color.Black);
                resultsStateButton.Enabled = false;                     // code in Mouse Enter and Leave handlers

                if (currentState.Equals(States.Search))
                {
                    searchStateButton.Image = GeneralUI.SearchButtonUp; // must be line after because
                    DrawSearchButtonText(Color.Black);
                    searchStateButton.Enabled = true;                   // code in Mouse Enter and Leave handlers

                    // The pin state is recorded here because PinAndUnanchorAoiPanel below pins the
                    // panel no matter what. HandleSearchStateButtonClick relies on this saved
                    // value to decide whether to unpin.
                    aoiWasPinned = searchPageControl.AOIPinned;
                    RememberAdvancedSearchShowing = searchPageControl.advancedSearchShowing;
                    if (searchPageControl.advancedSearchShowing)
                    {
                        searchPageControl.ToggleAdvancedSearchExtension(false);
                    }
                }
                else if (currentState.Equals(States.Get))
                {
                    getStateButton.Image = GeneralUI.GetButtonUp;     // must be line after because
                    DrawGetButtonText(Color.Black);
                    getStateButton.Enabled = true;                    // code in Mouse Enter and Leave handlers

                    RememberOptionsShowing = getPageControl.optionsShowing;
                    if (getPageControl.optionsShowing)
                    {
                        getPageControl.ToggleOptionsExtension(false);
                    }
                }
            }

            currentState = States.View;

            // The AOI panel is pinned and the drag flag cleared on every entry to this page. After
            // this, only a resize the user makes while this page or the get page is visible
            // decides whether the panel stays pinned on the way back to Search.
            searchPageControl.PinAndUnanchorAoiPanel();
            userDragResizedResultsOrGetPage = false;
            searchPageControl.Visible = false;
            getPageControl.Visible = false;

            // Add the search text as a new item to the drop down list of the search history,
            // but only if it wasn't just the default search text
            if (!searchPageControl.HistoryItems.Contains(searchPageControl.SearchText) && !String.IsNullOrEmpty(searchPageControl.SearchText)
                && !searchPageControl.SearchText.Contains(searchPageControl.SearchBoxInstructionText))
            {
                searchPageControl.HistoryItems.Add(searchPageControl.SearchText);
            }

            // Make sure the drop down list is updated, otherwise the toggle advanced search extension puts focus on the drop
            // down and selects the first item, causing the search text to get erased and replaced how that first item is in the
            // search box
            this.Refresh();

            // A search runs only when the criteria changed since the last one. Going back and
            // forth without edits keeps both the current results and the selections. A dirty
            // search also clears the selections before searching again.
            if (searchPageControl.SearchDirty)
            {
                // Unless the user decided to resubmit the search with the same search criteria and results page control selections
                // intact, clear selected datasets
                resultsPageControl.ClearAllSelections();
                RunNewSearch();
            }

            resultsPageControl.Visible = true;
            resultsPageControl.UpdateAppearanceOfPagingControls();

            // The preview map and metadata extensions are shown again only after the page is
            // visible, matching what was showing when this page was last left.
            if (RememberPreviewMapShowing)
            {
                resultsPageControl.TogglePreviewMapExtension(false);
            }
            if (RememberMetadataShowing)
            {
                resultsPageControl.ToggleMetadataExtension(false);
            }
        }

        /// <summary>
        /// Runs a new search with the current search criteria and refreshes
        /// the results page control.
        /// </summary>
        public void RunNewSearch()
        {
            // RunNewSearch clears SearchDirty and DefaultDapServerChanged only after every refresh
            // call has returned. If any of them throws, both flags stay set and the next visit to
            // the results page searches again.
            resultsPageControl.SetStartingView();
            resultsPageControl.RefreshSearchCriteria();
            resultsPageControl.RefreshResults();
            resultsPageControl.RefreshPreviewMap();
            resultsPageControl.RecreateMetaDataDirectory();
            searchPageControl.SearchDirty = false;
            DefaultDapServerChanged = false;
        }

        /// <summary>
        /// Meat of actions done when the user selects get state button.
        /// Called when user clicks state button.  Also gets called indirectly
        /// elsewhere, such as when user uses Seeker: drop-down menu item.  Notice
        /// that the hyperlinks and the mouse handling for Enter and Leave
        /// are handled elsewhere.  This is meat of choosing a new state.
        /// </summary>
        public void HandleGetStateButtonClick()
        {
            if (!currentState.Equals(States.Get))
            {
                getStateButton.Image = GeneralUI.GetButtonDown;  // must be line after because
                DrawGetButtonText(Color.Black);
                getStateButton.Enabled = false;                  // code in Mouse Enter and Leave handlers

                if (currentState.Equals(States.Search))
                {
                    searchStateButton.Image = GeneralUI.SearchButtonUp; // must be line after because
                    DrawSearchButtonText(Color.Black);
                    searchStateButton.Enabled = true;                   // code in Mouse Enter and Leave handlers

                    aoiWasPinned = searchPageControl.AOIPinned;
                    RememberAdvancedSearchShowing = searchPageControl.advancedSearchShowing;
                    if (searchPageControl.advancedSearchShowing)
                    {
                        searchPageControl.ToggleAdvancedSearchExtension(false);
                    }
                }
                else if (currentState.Equals(States.View))
                {
                    resultsStateButton.Image = GeneralUI.ResultsButtonUp; // must be line after because
                    DrawResultsButtonText(Color.Black);
                    resultsStateButton.Enabled = true;                    // code in Mouse Enter and Leave handlers

                    RememberPreviewMapShowing = resultsPageControl.previewMapShowing;
                    if (resultsPageControl.previewMapShowing)
                    {
                        resultsPageControl.TogglePreviewMapExtension(false);
                    }

                    RememberMetadataShowing = resultsPageControl.metadataShowing;
                    if (resultsPageControl.metadataShowing)
                    {
                        resultsPageControl.ToggleMetadataExtension(false);
                    }
                }
            }

            currentState = States.Get;

            searchPageControl.PinAndUnanchorAoiPanel();
            userDragResizedResultsOrGetPage = false;
            searchPageControl.Visible = false;
            resultsPageControl.Visible = false;

            resultsPageControl.HideDetails();                        // This is to hide the description or attributes or metadata click result output box if it is showing
            // Selections are loaded before the get page is made visible, so the cart never shows
            // stale contents, even for a moment.
            getPageControl.LoadSelections();
            getPageControl.Visible = true;

            if (RememberOptionsShowing)
            {
                getPageControl.ToggleOptionsExtension(false);
            }
        }

        #endregion

        #region Handling a change in the list of dap URL's in the main menu

        /// <summary>
        /// This adds a url to the list of available dap servers and will do a fetch of the configuration
        /// to get the icon and other configuration values.  If it times out or is unsuccessful for any
        /// reason, the icon will simply not be available, but still add the url to the list of available 
        /// dap servers.
        /// </summary>
        /// <param name="url"></param>
        public void AddDapURL(string url, Ixritra.Dap.Configuration config)
        {
            string serverName = url;
            if (null == config)
            {
                // A null result means the fetch is still pending. UpdateDapConfiguration receives
                // it later and replaces the URL-as-name placeholder.
                config = DapServerConfiguration.GetConfiguration(url, UpdateDapConfiguration); // Will return null if the configuration hasn't been retrieved yet
            }

            if (config != null)
            {
                serverName = config.GetServerName();
            }
            // The lock is taken because UpdateDapConfiguration may change the same list from the
            // configuration callback.
            lock (ListOfDapServers)
            {
                if (!ListOfDapServers.Contains(url))
                {
                    // The metadata query starts empty. UpdateDapConfiguration later changes only
                    // the configuration and the name, so a query set in the meantime is kept.
                    ListOfDapServers.AddServer(url, config, serverName, new DapMetadataQuery(string.Empty, string.Empty), true);
                }
                else
                {
                    serverName = ListOfDapServers.GetName(url); // prefer existing name
                }
            }

            // Authorization is set even when the URL was already listed, so calling this again
            // only re-applies the same trust level.
            CDAP.SetAuthorization(url, Constant.GUI_AUTH_TRUST);
        }

        private void UpdateDapConfiguration(string url, Ixritra.Dap.Configuration config)
        {
            // A failed fetch leaves the list as it was, including a server whose name is still its
            // URL.
            if (null == config)
                return;  // configuration fetch failed

            string serverName = config.GetServerName();
            lock (ListOfDapServers)
            {
                if (ListOfDapServers.Contains(url))
                {
                    // keep existing meta data search configuration
                    ListOfDapServers.SetConfiguration(url, config);
                    ListOfDapServers.SetName(url, serverName);
                }
                else
                {
                    ListOfDapServers.AddServer(url, config, serverName, new DapMetadataQuery(string.Empty, string.Empty), true);
                }
            }

            // Search out target site overrides.
            searchPageControl.UpdateDefaultServerConfiguration(url);
        }


        public void AddDapURL(string url)
        {
            AddDapURL(url, null);
        }

        /// <summary>
        /// This removes a url from the list of available dap servers.
        /// </summary>
        /// <param name="url"></param>
        public void RemoveDapURL(string url)
        {
            bool defaultDapServerRemoved = false;
            // The check is done before removal because DefaultDapURL has to be compared while it
            // still names a listed server.
            if (url == DefaultDapURL)
            {
                defaultDapServerRemoved = true;
            }

            ListOfDapServers.RemoveServer(url);

            if (defaultDapServerRemoved)
            {
                // The first remaining server becomes the default. When no server remains,
                // there is no default.
                DefaultDapURL = ListOfDapServers.Count > 0 ? ListOfDapServers.Urls[0] : null;
                DefaultDapServerChanged = true;
            }
        }

        public bool IsDefaultDapUrlValid
        {
            get
            {
                return !String.IsNullOrEmpty(DefaultDapURL) && ListOfDapServers.Contains(DefaultDapURL);
            }
        }

        /// <summary>
        /// This adds a url to the list of available desktop servers and will do a fetch of the configuration
        /// to get the icon and other configuration values.  If it times out or is unsuccessful for any
        /// reason, the url is not added.
        /// </summary>
        /// <param name="url"></param>
        public void AddDesktopURL(string url)
        {
            try
            {
                // A server that fails to answer, returns no configuration node or throws anywhere
                // is silently left out of the desktop list. The empty catch below swallows every
                // exception.
                Ixritra.Dap.Command dapServerCommand = new Ixritra.Dap.Command(url, Ixritra.Dap.Command.Version.DAP90, Configuration.HttpTimeout);
                XmlDocument doc = dapServerCommand.GetConfiguration();

                Ixritra.Dap.Configuration dapServer = new Ixritra.Dap.Configuration(
                    doc.SelectSingleNode(String.Format("/{0}/{1}/{2}/{3}", "ixritra_xml", "response", "configuration", "meta")));

                string serverName = dapServer.GetServerName();

                ListOfDesktopServers.AddServer(url, dapServer, serverName, (DapMetadataQuery)null, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// This removes a url from the list of available desktop servers.
        /// </summary>
        /// <param name="url"></param>
        public void RemoveDesktopURL(string url)
        {
            ListOfDesktopServers.RemoveServer(url);
        }

        internal void AddImageURL(string url, ImageServerManager.ImageServerType serverType, string name)
        {
            ListOfImageServers.AddImageServer(url, serverType, name, true);
        }

        /// <summary>
        /// This removes a url from the list of available image servers
        /// </summary>
        /// <param name="url"></param>
        public void RemoveImageURL(string url)
        {
            ListOfImageServers.RemoveImageServer(url);
        }

        #endregion

        public bool SearchBoxIsFocused()
        {
            return searchPageControl.SearchBoxIsFocused();
        }

        public void SetControlDistances()
        {
            searchPageControl.SetControlDistances();
            resultsPageControl.SetControlDistances();
            getPageControl.SetControlDistances();
        }

        public void RefreshMapImages()
        {
            if (currentState.Equals(States.Search))
            {
                searchPageControl.RefreshImages();
            }
            else if (currentState.Equals(States.View))
            {
                // On the Get page nothing is refreshed, because no map is shown there.
                resultsPageControl.PreviewMap.RefreshImages();
            }
        }

        #region Enabling and disabling state buttons

        #region Disable 2 user isn't allowed to click on

        public void DisableSearchAndGetButtons()
        {
            DisableSearchButton();
            DisableGetButton();
        }

        public void DisableResultsAndGetButtons()
        {
            DisableResultsButton();
            DisableGetButton();
        }

        public void DisableSearchAndResultsButtons()
        {
            DisableSearchButton();
            DisableResultsButton();
        }

        #endregion

        #region Enable 2 user is allowed to click on

        public void EnableSearchAndGetButtons()
        {
            EnableSearchButton();
            EnableGetButton();
        }

        public void EnableResultsAndGetButtons()
        {
            EnableResultsButton();
            EnableGetButton();
        }

        public void EnableSearchAndResultsButtons()
        {
            EnableSearchButton();
            EnableResultsButton();
        }

        #endregion

        #endregion

        #region Drawing text onto buttons

        private void DrawSearchButtonText(Color color)
        {
            Graphics searchImageGraphics = Graphics.FromImage(searchStateButton.Image);
            string stringToDraw = _("Search");
            Font fontToUse = GetFontForStateButtonText(stringToDraw);
            SolidBrush colorToUse = new SolidBrush(color);
            // The text is drawn straight onto the button's current image, so it has to be redrawn
            // each time the image is swapped. The y of 36 is the same for every state button's
            // artwork.
            Point locationToDrawString = new Point(GetXLocationForStateButtonText(stringToDraw), 36);
            searchImageGraphics.DrawString(stringToDraw, fontToUse, colorToUse, locationToDrawString);
        }

        private void DrawResultsButtonText(Color color)
        {
            Graphics resultsImageGraphics = Graphics.FromImage(resultsStateButton.Image);
            string stringToDraw = _("Results");
            Font fontToUse = GetFontForStateButtonText(stringToDraw);
            SolidBrush colorToUse = new SolidBrush(color);
            Point locationToDrawString = new Point(GetXLocationForStateButtonText(stringToDraw), 36);
            resultsImageGraphics.DrawString(stringToDraw, fontToUse, colorToUse, locationToDrawString);
        }

        private void DrawGetButtonText(Color color)
        {
            Graphics getImageGraphics = Graphics.FromImage(getStateButton.Image);
            string stringToDraw = _("Cart");
            Font fontToUse = GetFontForStateButtonText(stringToDraw);
            SolidBrush colorToUse = new SolidBrush(color);
            Point locationToDrawString = new Point(GetXLocationForStateButtonText(stringToDraw), 36);
            getImageGraphics.DrawString(stringToDraw, fontToUse, colorToUse, locationToDrawString);
        }

        /// <summary>
        /// Determine the correct font to use to draw the text for a state button
        /// given the text to be drawn, and give the font back to the caller.
        /// </summary>
        /// <param name="stringToDraw"></param>
        /// <returns></returns>
        private Font GetFontForStateButtonText(string stringToDraw)
        {
            // The font shrinks as the text gets longer. Texts shorter than 7 characters use 12,
            // shorter than 10 use 11, exactly 10 uses 9, and anything longer uses 7, so translated
            // labels fit the button artwork.
            int sizeInEmSquares = 7;

            if (stringToDraw.Length < 7)
            {
                sizeInEmSquares = 12;
            }
            else if (stringToDraw.Length < 10)
            {
                sizeInEmSquares = 11;
            }
            else if (stringToDraw.Length < 11)
            {
                sizeInEmSquares = 9;
            }

            Font fontToUse = new Font(_n("Arial"), sizeInEmSquares);
            return fontToUse;
        }

        /// <summary>
        /// Determine the x location at which to start drawing the text for a state button
        /// given the text to be drawn, and give the x location back to the caller.  With
        /// the y location being the same for all artwork, the caller can determine the
        /// y location without any outside help.
        /// </summary>
        /// <param name="stringToDraw"></param>
        /// <returns></returns>
        private int GetXLocationForStateButtonText(string stringToDraw)
        {
            // Shorter text starts further right so it sits roughly centered. For example "Cart" (4
            // characters) starts at 15 and "Results" (7) at 5, while 10 or more characters start
            // at 3.
            int xLocation = 3;

            if (stringToDraw.Length < 5)
            {
                xLocation = 15;
            }
            else if (stringToDraw.Length < 7)
            {
                xLocation = 9;
            }
            else if (stringToDraw.Length < 8)
            {
                xLocation = 7;
            }
            else if (stringToDraw.Length < 10)
            {
                xLocation = 5;
            }

            return xLocation;
        }

        #endregion

        #region Disabling and enabling of buttons (thread safe routines)

        private void DisableSearchButton()
        {
            try
            {
                // These helpers can be called from worker threads, and they re-invoke themselves
                // on the UI thread. Exceptions, such as those from a disposed handle, are
                // swallowed, so a failed update leaves the button as it was.
                if (searchStateButton.InvokeRequired)
                {
                    Action updateSearchButton = new Action(DisableSearchButton);
                    Invoke(updateSearchButton);
                }
                else
                {
                    searchStateButton.Enabled = false;
                }
            }
            catch
            { }
        }

        private void DisableResultsButton()
        {
            try
            {
                if (resultsStateButton.InvokeRequired)
                {
                    Action updateResultsButton = new Action(DisableResultsButton);
                    Invoke(updateResultsButton);
                }
                else
                {
                    resultsStateButton.Enabled = false;
                }
            }
            catch
            { }
        }

        public void DisableGetButton()
        {
            try
            {
                if (getStateButton.InvokeRequired)
                {
                    Action updateGetButton = new Action(DisableGetButton);
                    Invoke(updateGetButton);
                }
                else
                {
                    getStateButton.Enabled = false;
                }
            }
            catch { }
        }

        private void EnableSearchButton()
        {
            try
            {
                if (searchStateButton.InvokeRequired)
                {
                    Action updateSearchButton = new Action(EnableSearchButton);
                    Invoke(updateSearchButton);
                }
                else
                {
                    searchStateButton.Enabled = true;
                }
            }
            catch
            { }
        }

        private void EnableResultsButton()
        {
            try
            {
                if (resultsStateButton.InvokeRequired)
                {
                    Action updateResultsButton = new Action(EnableResultsButton);
                    Invoke(updateResultsButton);
                }
                else
                {
                    resultsStateButton.Enabled = true;
                }
            }
            catch
            { }
        }

        private void EnableGetButton()
        {
            try
            {
                if (getStateButton.InvokeRequired)
                {
                    Action updateGetButton = new Action(EnableGetButton);
                    Invoke(updateGetButton);
                }
                else
                {
                    getStateButton.Enabled = true;
                }
            }
            catch { }
        }

        #endregion


        #endregion
    }
}
