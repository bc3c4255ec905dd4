/*
 * Shows search results from several kinds of server in tree, list and thumbnail tabs, and keeps
 * the user's checked datasets in per-kind selection lists plus one combined list that records the
 * order of checking. Check events from the list, thumbnail and tree views follow one pattern:
 * CurrentServerType picks the target list, a lookup by item name turns the item into a result
 * object, an entry already present is not added again, additions to the combined list happen under
 * its lock, and the matching dirty flag is set. Tree folders fill lazily: when the user expands a
 * folder whose only child is a placeholder, a loader is queued on the thread pool with the search
 * text, the bounding box and the tree's progress controls. After checks and selection changes,
 * preview map images and displayed metadata are refreshed, but only while those panels are
 * showing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using IxritraInc.GX.DataSeeker.XPThemes;

using Ixritra.Dap.Common;
using Ixritra.Dap.Exceptions;
using Ixritra.DappleSearchClient;
using Ixritra.DapXmlClient;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using Ixritra.GX.GetData.FindDataControl.UtilityDialogs;

namespace Ixritra.GX.Seeker {
    [Ixritra.GX.Controls.Helpers.Translation("core", "GX/Seeker")]
    public partial class ResultsPageControl : TranslateUserControl {
        #region Member variables

        const int NUMBER_OF_PERMANENT_DAP_SERVER_MANAGEMENT_RECORDS = 2;
        const int NUMBER_OF_PERMANENT_SERVER_MANAGEMENT_RECORDS = 2;
        const int NUMBER_OF_PERMANENT_ARCIMS_SERVER_MANAGEMENT_RECORDS = 2;
        const int NUMBER_OF_DATASETS_TO_REQUEST_FROM_SERVER_IN_ONE_BATCH = 2000;

        int dapSearchResultsForListAndThumbViewsRetrievedFromServer;
        int desktopSearchResultsForListAndThumbViewsRetrievedFromServer;
        int dappleSearchResultsForListAndThumbViewsRetrievedFromServer;

        TreeNode dapTreeNode;
        TreeNode desktopTreeNode;
        TreeNode arcIMSTreeNode;

        const string DAP_FOLDER_NAME = "DAP";
        const string ARCIMS_FOLDER_NAME = "ArcIMS";

        const bool SHOW_LOADING_THUMBNAILS_PROGRESS = false;

        const int SMALL_DAP_PREVIEW_IMAGE_RESOLUTION = 300;     // for the square boxes
        const int LARGE_DAP_PREVIEW_IMAGE_RESOLUTION = 600;     // for moused-over images

        /// <summary>
        /// Raw Win32 SendMessage; with the tree-view message constants below it can send messages
        /// straight to the native tree control through its window handle.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        static extern IntPtr SendMessage(IntPtr hWnd, UInt32 Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Win32 tree-view values: TVIF_STATE marks the state fields of an item structure as valid,
        /// TVIS_STATEIMAGEMASK covers bits 12 to 15 where the state image index is kept, and
        /// TVM_SETITEM works out to 0x1100 + 63 = 0x113F.
        /// </summary>
        public const int TVIF_STATE = 0x8;
        public const int TVIS_STATEIMAGEMASK = 0xF000;
        public const int TV_FIRST = 0x1100;
        public const int TVM_SETITEM = TV_FIRST + 63;

        /// <summary>
        /// Both ItemCheck handlers compare this with their own tab and return early on a mismatch,
        /// so a check made on a view that isn't the current tab leaves the selections unchanged.
        /// </summary>
        TabPage lastSelectedTab;

        ItemCheckEventHandler listViewItemCheckEventHandler;
        ItemCheckEventHandler thumbnailsViewItemCheckEventHandler;

        int TABS_TOP_FOR_TREE_VIEW;
        int TABS_TOP_FOR_NON_TREE_DAP_VIEW;
        int TABS_TOP_FOR_NON_TREE_WEB_VIEW;
        int TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW;
        int TABS_TOP_FOR_NON_TREE_IMAGE_VIEW;
        int TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW;

        int TABS_TO_RESULTS_LABEL_DISTANCE;
        int TABS_TO_SERVERNAME_LABEL_DISTANCE;

        #region Metadata display & preview map
        /// <summary>
        /// These two flags gate every preview map refresh and every metadata update in the handlers
        /// below; while a flag is false, that work is skipped.
        /// </summary>
        public bool previewMapShowing = false;
        public bool metadataShowing = false;
        int previousPanel2Width;
        int previousPanel2HHeight;
        #endregion

        object currentDatasetInfoItem = null;
        int currentDatasetInfoItemIndex = -1;
        string currentDatasetInfoItemName = null;

        Thread latestUpdateDatasetInfoPanelThread = null;

        /// <summary>
        /// The tree's AfterCheck handler reads this as a TreeNode while a multi-node context-menu
        /// check is running, to decide when to refresh the preview map; any other type counts as no
        /// node.
        /// </summary>
        object currentRightClickedItem;

        /// <summary>
        /// The search text and bounding box go to each tree folder loader, so a folder's contents
        /// follow the search that is current when the folder is expanded.
        /// </summary>
        string searchText;
        BoundingBox searchBoundingBox;

        string metadataDirectory;
        string styleSheetsDirectory;

        string defaultDapStyleSheetFile;

        // Results of searches performed on the various servers.
        private List<DataSet> dapResultsForListAndThumbViews;
        private List<DataSet> desktopResultsForListAndThumbViews;
        private List<ImageLayer> imageResultsForListAndThumbViews;
        private List<Ixritra.DappleSearchClient.Layer> dappleSearchResultsForListAndThumbViews;

        /// <summary>
        /// Passed to every tree folder loader; the ArcIMS list is passed only when the current
        /// server type is ArcImage, and null otherwise.
        /// </summary>
        List<DataSet> dapAndDesktopResultsForTreeView;
        List<ImageLayer> arcIMSImageResultsForTreeView;

        private SortedList<string, XmlDocument> listOfCatalogHierachiesForDapServers;

        /// <summary>
        /// Per-kind selections. DAP, Desktop and Web are filled from checks in the list and
        /// thumbnail views, and DAP, Desktop and ArcImage from tree checks; Image comes from the
        /// list views and ArcImage from the tree, and both land in imageSelections.
        /// </summary>
        private List<DataSet> dapSelections;
        private List<DataSet> desktopSelections;
        private List<ImageLayer> imageSelections;
        private List<Ixritra.DappleSearchClient.Layer> webSelections;

        /// <summary>
        /// Holds every selection of every kind in the order it was checked. In this code every Add
        /// to it is done under lock on the list itself, so other code that locks it sees a
        /// consistent order.
        /// </summary>
        private List<object> allSelectionsInOrder;

        private string DESKTOP_FOLDER_NAME = "Local Datasets";

        /// <summary>
        /// Updated by a user-driven expand of a DAP folder whose server part differs; the change
        /// also clears the DAP list and thumbnail results.
        /// </summary>
        internal string selectedDAPServerURL;
        private string selectedDesktopURL;
        internal string selectedImageServerURL;

        private Color DISCLAIMER_TEXT_COLOR;
        private string SERVERBOX_ADDSERVER_TEXT;
        private string METADATA_INSTRUCTION_TEXT;
        private string METADATA_UNAVAILABLE_TEXT;
        private string METADATA_RESTRICTION_TEXT;
        private string NO_TREEVIEW_FOR_DAP_ENTIRELY_WITHIN_TEXT;
        private string NO_TREEVIEW_FOR_DESKTOP_ENTIRELY_WITHIN_TEXT;
        private string NO_TREEVIEW_FOR_WEB_TEXT;
        private string NO_TREEVIEW_FOR_WMS_TEXT;
        private string NO_LISTVIEW_FOR_ARCIMS_TEXT;
        private string NO_THUMBSVIEW_FOR_ARCIMS_TEXT;

        private int TREETABCOVER_INDENT_FOR_LISTTAB;
        private int TREETABCOVER_LENGTH_FOR_LISTTAB;
        private int TREETABCOVERLABEL_INDENT_FOR_LISTTAB;
        private int TREETABCOVER_INDENT_FOR_THUMBSTAB;
        private int TREETABCOVER_LENGTH_FOR_THUMBSTAB;
        private int TREETABCOVERLABEL_INDENT_FOR_THUMBSTAB;
        private int LISTTABCOVER_INDENT_FOR_TREETAB;
        private int LISTTABCOVER_LENGTH_FOR_TREETAB;
        private int LISTTABCOVERLABEL_INDENT_FOR_TREETAB;
        private int LISTTABCOVER_INDENT_FOR_THUMBSTAB;
        private int LISTTABCOVER_LENGTH_FOR_THUMBSTAB;
        private int LISTTABCOVERLABEL_INDENT_FOR_THUMBSTAB;
        private int THUMBSTABCOVER_INDENT_FOR_TREETAB;
        private int THUMBSTABCOVER_LENGTH_FOR_TREETAB;
        private int THUMBSTABCOVERLABEL_INDENT_FOR_TREETAB;
        private int THUMBSTABCOVER_INDENT_FOR_LISTTAB;
        private int THUMBSTABCOVER_LENGTH_FOR_LISTTAB;
        private int THUMBSTABCOVERLABEL_INDENT_FOR_LISTTAB;

        public bool creatingDapTreeNode = false;
        public bool creatingDesktopTreeNode = false;
        public bool creatingArcIMSTreeNode = false;

        public bool refreshingListAndThumbnailsViews = false;

        public int addingItemsToTreeViewSingleLevelCount = 0;

        /// <summary>
        /// Gates for tree expansion: a folder is fetched from the server only while one of these is
        /// true, so expansions made by code without either flag set load nothing.
        /// </summary>
        private bool leftMouseButtonIsDown = false;
        private bool selectingTreeNode = false;

        object currentlyHighlightedItem = null;

        /// <summary>
        /// Handed to each tree folder loader together with the tree itself.
        /// </summary>
        IntPtr treeViewHandle;

        private bool visitedDapTreeView = false;
        /// <summary>
        /// Reset to false when a DAP tree expand switches to another server, along with clearing
        /// the DAP list and thumbnail results.
        /// </summary>
        private bool visitedDapListAndThumbViews = false;

        private bool visitedWebListAndThumbViews = false;

        private bool visitedDesktopTreeView = false;
        private bool visitedDesktopListAndThumbViews = false;

        private bool visitedImageListAndThumbViews = false;
        private bool visitedArcIMSImageTreeView = false;

        /// <summary>
        /// Per-session markers; they sit next to the per-kind visited flags above, and the shown
        /// handlers neither read nor set them.
        /// </summary>
        private bool visitedTreeViewInCurrentServerSession;
        private bool visitedListAndThumbViewsInCurrentServerSession;

        /// <summary>
        /// While either flag is set, the tree's AfterCheck handler also acts on checks made by code
        /// (action Unknown); otherwise it ignores them. The multi flag also makes it refresh the
        /// preview only after a whole batch of checks.
        /// </summary>
        private bool singleCheckingNodeFromContextMenu = false;
        private bool multiCheckingNodesFromContextMenu = false;

        private bool someDropDownIsCurrentlyOpen = false;
        private bool serverManagementToolStripIsCurrentlyBeingMousedOver = false;

        private System.ComponentModel.IContainer components;
        private ImageList thumbnailsImageList;
        private TabPage treeTab;
        protected TreeView treeView;
        private TabPage listTab;
        protected ListView listView;
        private ColumnHeader titleColumn;
        private TabPage thumbnailsTab;
        protected ListView thumbnailsView;
        private WebBrowser metadataWebBrowser;
        private ToolTip toolTip;
        public DatasetInfo datasetDetailsView;
        private ToolStripMenuItem showMetadataToolStripMenuItem;
        private ContextMenuStrip datasetContextMenuStrip;
        private PagingControl dapPagingControl;
        private PagingControl desktopPagingControl;
        private PagingControl webPagingControl;
        private PagingControl imagePagingControl;
        private Panel listAndThumbnailsProgressPanel;
        private Label listAndThumbnailsErrorLabel;
        private Label listAndThumbnailsProgressLabel;
        private ProgressBar listAndThumbnailsProgressBar;
        private Label resultsLabel;
        private Panel serverNameLabelCover;
        private Label serverNameLabel;
        private Panel treeViewProgressPanel;
        private Label treeViewErrorLabel;
        private ProgressBar treeViewProgressBar;
        private Label treeViewProgressLabel;
        private Panel metadataProgressPanel;
        private Label metadataErrorLabel;
        private Label metadataProgressLabel;
        private ProgressBar metadataProgressBar;
        private XPTabControl viewTabs;
        private Panel treeTabCover;
        private Label treeTabCoverLabel;
        private Label treeTabCoverLabelUnderneath;
        private ColumnHeader columnHeader2;
        private SplitContainer splitContainer;
        private Panel viewTabsCover;
        private Label metadataLabel;
        private ToolStripMenuItem goToPreviewImageToolStripMenuItem;
        private SearchPageControl previewMap;
        private ToolStripMenuItem addToSelectionsToolStripMenuItem;
        private ToolStrip serverManagementToolStrip;
        private ToolStripSplitButton tbiDapServerManagement;
        private ToolStripSeparator tsiDapServerManagementSeperator;
        private ToolStripMenuItem tsiAddNewDAPServer;
        private ToolStripButton tsbWebServerManagement;
        private ToolStripButton tsbDesktopServerManagement;
        private ToolStripSplitButton tsbImageServerManagement;
        private ToolStripSeparator tsmImageServerSeperator1;
        private ToolStripMenuItem tsmAddNewWMSImageServer;
        private SplitContainer splitContainer2;
        private PictureBox rightPictureBox;
        private PictureBox bottomPictureBox;
        private PictureBox topLeftCornerPictureBox;
        private PictureBox topRightCornerPictureBox;
        private PictureBox bottomLeftCornerPictureBox;
        private PictureBox bottomRightCornerPictureBox;
        private Panel rightPanel;
        private Panel bottomPanel;
        private ExpanderPictureBox previewMapToggler;
        private ExpanderPictureBox metadataToggler;
        private ToolStripSplitButton tsbArcIMSImageServerManagement;
        private ToolStripSeparator tsmArcIMSServerSeparator1;
        private ToolStripMenuItem toolStripMenuItem1;
        private Panel listTabCover;
        private Label listTabCoverLabel;
        private Label listTabCoverLabelUnderneath;
        private Panel thumbnailsTabCover;
        private Label thumbnailsTabCoverLabel;
        private Label label2;
        private ContextMenuStrip folderContextMenuStrip;
        private ToolStripMenuItem refreshFolderContents;
        private ToolStripMenuItem addAllDisplayedDatasetsToCart;
        private Label tabNotAvailableLabel1;
        private Label tabNotAvailableLabel2;

        #endregion

        /// <summary>
        /// CurrentServerType holds one of these and decides which selection list a check updates.
        /// List and thumbnail checks handle DAP, Desktop, Web and Image; tree checks handle DAP,
        /// Desktop and ArcImage.
        /// </summary>
        public enum DisplayedServerType {
            DAP,
            Desktop,
            Web,
            Image,
            ArcImage
        };

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The extra disposal of the last tab and the details view runs only on an explicit
            // dispose while a designer container exists; base disposal runs in every case.
            if (disposing && (components != null)) {
                if (lastSelectedTab != null) {
                    lastSelectedTab.Dispose();
                }
                if (datasetDetailsView != null) {
                    datasetDetailsView.Dispose();
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hides the inherited translation helper and passes this type, so that strings are looked
        /// up in this class's translation context.
        /// </summary>
        protected static new string _(string stringToBeTranslated) {
            return LanguageUtil.Translate(stringToBeTranslated, typeof(ResultsPageControl));
        }

        /// <summary>
        /// Only this class sets it, and every check handler branches on it to choose the selection
        /// list and the dirty flag.
        /// </summary>
        public DisplayedServerType CurrentServerType { get; private set; }

        /// <summary>
        /// BuddySearchPageControl must be set before a tree folder is expanded by the user, because
        /// the expand handler reads the per-folder result count and the EntirelyWithin setting from
        /// it without a null check.
        /// </summary>
        public SearchPageControl BuddySearchPageControl { get; set; }
        public FindDataControl BuddyFindDataControl { get; set; }

        /// <summary>
        /// The getter returns the live list, not a copy, so changes made by callers and by the
        /// check handlers here act on the same object. The setter replaces the list that later
        /// checks write to.
        /// </summary>
        public List<DataSet> DapSelections {
            get { return this.dapSelections; }
            set {
                this.dapSelections = value;
            }
        }

        public List<DataSet> DesktopSelections {
            get { return this.desktopSelections; }
            set {
                this.desktopSelections = value;
            }
        }

        internal List<ImageLayer> ImageSelections {
            get { return this.imageSelections; }
            set {
                this.imageSelections = value;
            }
        }

        public List<Ixritra.DappleSearchClient.Layer> WebSelections {
            get { return this.webSelections; }
            set {
                this.webSelections = value;
            }
        }

        /// <summary>
        /// Same object that the check handlers lock before adding; code that replaces or changes it
        /// from elsewhere should lock it too so the ordering stays consistent.
        /// </summary>
        public List<object> AllSelectionsInOrder {
            get {
                return this.allSelectionsInOrder;
            }
            set {
                this.allSelectionsInOrder = value;
            }
        }

        /// <summary>
        /// The check handlers in this class only ever set these to true, even when a check changed
        /// nothing, so a true value means a check event happened, not that the list differs.
        /// </summary>
        public bool DapSelectionsDirty { get; set; }
        public bool DesktopSelectionsDirty { get; set; }
        public bool ImageSelectionsDirty { get; set; }
        public bool WebSelectionsDirty { get; set; }

        public object CurrentlyHighlightedItem {
            get { return this.currentlyHighlightedItem; }
        }

        public SearchPageControl PreviewMap {
            get { return this.previewMap; }
        }

        public BoundingBox SearchBoundingBox {
            get { return this.searchBoundingBox; }
        }

        public bool TogglingPreviewMapExtension { get; private set; }
        public bool TogglingMetadataExtension { get; private set; }

        public Thread LatestAttachImagesToThumbnailsViewThread { get; set; }

        /// <summary>
        /// HandleTabSelection runs first so that the metadata update afterwards works against the
        /// newly selected tab.
        /// </summary>
        private void viewTabs_SelectedIndexChanged(object sender, EventArgs e) {
            HandleTabSelection();

            if (this.metadataShowing) {
                UpdateDisplayedMetadata();
            }
        }

        private void listView_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.metadataShowing) {
                UpdateDisplayedMetadata();
            }
        }

        private void thumbnailsView_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.metadataShowing) {
                UpdateDisplayedMetadata();
            }
        }

        private void listView_ItemCheck(object sender, ItemCheckEventArgs e) {

            // A tab mismatch means the change is ignored here; see lastSelectedTab.
            if (!lastSelectedTab.Equals(listTab)) { return; }

            // Item names are the keys for the result lookups and for the duplicate checks on the
            // selection lists.
            string currentItemName = this.listView.Items[e.Index].Name;

            // ItemCheck is raised before the item's Checked value changes, so the selection update
            // relies on e.CurrentValue and e.NewValue rather than on item.Checked.
            this.ModifyDownloadPageSelections(currentItemName, e);

            #region Selecting only the checked node, highlights the checked node as well
            // Clicking the box of an item that isn't highlighted makes it the only highlighted
            // item, so selection-driven metadata follows the item just checked.
            if (!this.listView.Items[e.Index].Selected) {
                foreach (ListViewItem item in this.listView.Items) {
                    item.Selected = false;
                }
                this.listView.Items[e.Index].Selected = true;
            }
            #endregion

            #region Refresh preview map images
            // The preview is refreshed unless another highlighted item keeps a check state
            // different from the new one. Example: items A and B are highlighted and A is checked;
            // checking B gives new value Checked, and A.Checked is true, so the refresh happens.
            // If A were unchecked, the refresh is skipped because the highlighted items now
            // disagree.
            bool refreshPreviewMapImages = true;

            // After the step above, a newly checked item that wasn't highlighted is the only
            // selected item, so the loop finds no other item and the refresh always goes ahead.
            if (this.listView.SelectedItems.Count > 0) {
                bool changedTo = ((CheckState)e.NewValue).Equals(CheckState.Checked);

                foreach (ListViewItem listViewItem in this.listView.SelectedItems) {
                    if (!listViewItem.Name.Equals(currentItemName)) {
                        if (!listViewItem.Checked.Equals(changedTo)) {
                            refreshPreviewMapImages = false;
                            break;
                        }
                    }
                }
            }

            if (refreshPreviewMapImages && this.previewMapShowing) {
                this.previewMap.RefreshImages();
            }
            #endregion
        }

        /// <summary>
        /// Mirrors listView_ItemCheck for the thumbnails tab, with the same tab guard, highlight
        /// step and preview refresh rule.
        /// </summary>
        private void thumbnailsView_ItemCheck(object sender, ItemCheckEventArgs e) {

            if (!lastSelectedTab.Equals(thumbnailsTab)) { return; }

            string currentItemName = this.thumbnailsView.Items[e.Index].Name;

            this.ModifyDownloadPageSelections(currentItemName, e);

            #region Selecting only the checked node, highlights the checked node as well
            if (!this.thumbnailsView.Items[e.Index].Selected) {
                foreach (ListViewItem item in this.thumbnailsView.Items) {
                    item.Selected = false;
                }
                this.thumbnailsView.Items[e.Index].Selected = true;
            }
            #endregion

            #region Refresh preview map images
            Boolean refreshPreviewMapImages = true;

            // Same rule as the list view: a highlighted item whose check state differs from the
            // new value stops the refresh.
            if (this.thumbnailsView.SelectedItems.Count > 0) {
                Boolean changedTo = ((CheckState)e.NewValue).Equals(CheckState.Checked);

                foreach (ListViewItem listViewItem in this.thumbnailsView.SelectedItems) {
                    if (!listViewItem.Name.Equals(currentItemName)) {
                        if (!listViewItem.Checked.Equals(changedTo)) {
                            refreshPreviewMapImages = false;
                            break;
                        }
                    }
                }
            }

            if (refreshPreviewMapImages && this.previewMapShowing) {
                this.previewMap.RefreshImages();
            }
            #endregion
        }

        /// <summary>
        /// Only an Unchecked-to-Checked change adds and only a Checked-to-Unchecked change removes.
        /// Any change that involves Indeterminate changes no list, but the dirty flag for the
        /// current kind is still set.
        /// </summary>
        private void ModifyDownloadPageSelections(string name, ItemCheckEventArgs e) {

            // The Web branch works on DappleSearch layers; a name already in the selections is not
            // added again, so repeated check events can't create duplicates.
            if (this.CurrentServerType == ResultsPageControl.DisplayedServerType.Web) {
                if (((CheckState)e.CurrentValue).Equals(CheckState.Unchecked)) {
                    if (((CheckState)e.NewValue).Equals(CheckState.Checked)) {
                        // Add Layer object if it wasn't already added. This happens when the user checks
                        // a dataset before the thumbnail image has been successfully retrieved.

                        Ixritra.DappleSearchClient.Layer dsdwSelection = this.GetDappleSearchLayerFromCurrentResults(name);

                        if (!this.WebSelectionsContain(name)) {
                            webSelections.Add(dsdwSelection);

                            // The combined list is locked for the add, so the order of checks is
                            // kept even if other code touches the list at the same time.
                            lock (this.allSelectionsInOrder) {
                                this.allSelectionsInOrder.Add(dsdwSelection);
                            }
                        }
                    }
                } else if (((CheckState)e.CurrentValue).Equals(CheckState.Checked)) {
                    if (((CheckState)e.NewValue).Equals(CheckState.Unchecked)) {
                        if (this.WebSelectionsContain(name)) {
                            this.RemoveOneWebSelection(name);
                        }
                    }
                }

                this.WebSelectionsDirty = true;
            } else if (this.CurrentServerType == ResultsPageControl.DisplayedServerType.Image) {
                if (((CheckState)e.CurrentValue).Equals(CheckState.Unchecked)) {
                    if (((CheckState)e.NewValue).Equals(CheckState.Checked)) {
                        ImageLayer imageSelection = this.GetImageLayerFromCurrentResults(name);

                        if (!this.ImageSelectionsContain(name)) {
                            imageSelections.Add(imageSelection);

                            lock (this.allSelectionsInOrder) {
                                this.allSelectionsInOrder.Add(imageSelection);
                            }
                        }
                    }
                } else if (((CheckState)e.CurrentValue).Equals(CheckState.Checked)) {
                    if (((CheckState)e.NewValue).Equals(CheckState.Unchecked)) {
                        if (this.ImageSelectionsContain(name)) {
                            this.RemoveOneImageSelection(name);
                        }
                    }
                }

                this.ImageSelectionsDirty = true;
            } else {
                #region Update selections
                // Handles DAP and Desktop; a DataSet is looked up here for any other type as well,
                // but only those two kinds add it to a list.
                if (((CheckState)e.CurrentValue).Equals(CheckState.Unchecked)) {
                    if (((CheckState)e.NewValue).Equals(CheckState.Checked)) {
                        // Add DataSet object if it wasn't already added. This happens when the user checks
                        // a dataset before the thumbnail image has been successfully retrieved.

                        Ixritra.Dap.Common.DataSet dataSetSelection = this.GetDataSetFromCurrentResults(name);

                        if (this.CurrentServerType == ResultsPageControl.DisplayedServerType.DAP) {
                            if (!this.DapSelectionsContain(name)) {
                                dapSelections.Add(dataSetSelection);

                                lock (this.allSelectionsInOrder) {
                                    this.allSelectionsInOrder.Add(dataSetSelection);
                                }
                            }
                        } else if (this.CurrentServerType == ResultsPageControl.DisplayedServerType.Desktop) {
                            if (!this.DesktopSelectionsContain(name)) {
                                desktopSelections.Add(dataSetSelection);

                                lock (this.allSelectionsInOrder) {
                                    this.allSelectionsInOrder.Add(dataSetSelection);
                                }
                            }
                        }
                    }
                } else if (((CheckState)e.CurrentValue).Equals(CheckState.Checked)) {
                    if (((CheckState)e.NewValue).Equals(CheckState.Unchecked)) {
                        if (this.CurrentServerType == ResultsPageControl.DisplayedServerType.DAP) {
                            if (this.DapSelectionsContain(name)) {
                                this.RemoveOneDapSelection(name);
                            }
                        } else if (this.CurrentServerType == ResultsPageControl.DisplayedServerType.Desktop) {
                            if (this.DesktopSelectionsContain(name)) {
                                this.RemoveOneDesktopSelection(name);
                            }
                        }
                    }
                }

                // Only the DAP or Desktop flag can be set at this point, because Web and Image
                // were handled in the branches above.
                if (this.CurrentServerType == ResultsPageControl.DisplayedServerType.DAP) {
                    this.DapSelectionsDirty = true;
                } else if (this.CurrentServerType == ResultsPageControl.DisplayedServerType.Desktop) {
                    this.DesktopSelectionsDirty = true;
                }
                else if (this.CurrentServerType == ResultsPageControl.DisplayedServerType.Image) {
                    this.ImageSelectionsDirty = true;
                }
                #endregion
            }
        }

        /// <summary>
        /// Tree checks follow the same pattern as the list views, but handle the ArcImage kind
        /// instead of Web and Image. Only user actions, or code running under a context-menu flag,
        /// change the selections.
        /// </summary>
        private void treeView_AfterCheck(object sender, TreeViewEventArgs e) {

            #region Make sure datasets can always be checked
            // TreeViewAction.Unknown means the check was set by code; such checks are ignored
            // unless a context-menu operation has raised one of the flags.
            if (e.Action.Equals(TreeViewAction.Unknown)
                && !this.singleCheckingNodeFromContextMenu && !this.multiCheckingNodesFromContextMenu) {
                
                return;
            }
            #endregion

            #region Return if empty folder node.
            // Nameless nodes and any node with children, not only empty ones, can't be selections,
            // so their check mark is removed and nothing else changes.
            if (e.Node.Name.Equals(string.Empty) || e.Node.Nodes.Count > 0) {
                e.Node.Checked = false;
                return;
            }
            #endregion

            string currentItemName = e.Node.Name;

            #region Update selections
            // A node already in the list is skipped by name, so checking a node twice, or checking
            // it from another view, leaves one entry.
            if (e.Node.Checked) {
                if (this.CurrentServerType == ResultsPageControl.DisplayedServerType.DAP) {
                    Ixritra.Dap.Common.DataSet dataSetSelection = this.GetDataSetFromCurrentResults(currentItemName);

                    if (!this.DapSelectionsContain(currentItemName)) {
                        dapSelections.Add(dataSetSelection);

                        lock (this.allSelectionsInOrder) {
                            this.allSelectionsInOrder.Add(dataSetSelection);
                        }
                    }
                } else if (this.CurrentServerType == ResultsPageControl.DisplayedServerType.Desktop) {
                    Ixritra.Dap.Common.DataSet datasetSelection = this.GetDataSetFromCurrentResults(currentItemName);

                    if (!this.DesktopSelectionsContain(currentItemName)) {
                        desktopSelections.Add(datasetSelection);

                        lock (this.allSelectionsInOrder) {
                            this.allSelectionsInOrder.Add(datasetSelection);
                        }
                    }
                } else if (this.CurrentServerType == ResultsPageControl.DisplayedServerType.ArcImage) {
                    // ArcImage tree results become ImageLayer selections in the same list that the
                    // Image list view uses.
                    ImageLayer imageLayer = this.GetImageLayerFromCurrentResults(currentItemName);

                    if (!this.ImageSelectionsContain(currentItemName)) {
                        imageSelections.Add(imageLayer);

                        lock (this.allSelectionsInOrder) {
                            this.allSelectionsInOrder.Add(imageLayer);
                        }
                    }
                }

            } else {
                if (this.CurrentServerType == ResultsPageControl.DisplayedServerType.DAP) {
                    if (this.DapSelectionsContain(currentItemName)) {
                        this.RemoveOneDapSelection(currentItemName);
                    }
                } else if (this.CurrentServerType == ResultsPageControl.DisplayedServerType.Desktop) {
                    if (this.DesktopSelectionsContain(currentItemName)) {
                        this.RemoveOneDesktopSelection(currentItemName);
                    }
                } else if(this.CurrentServerType == ResultsPageControl.DisplayedServerType.ArcImage) {
                    if(this.ImageSelectionsContain(currentItemName)) {
                        this.RemoveOneImageSelection(currentItemName);
                    }
                }
            }

            // The dirty flag is set whether or not the list changed; Web and Image types set none
            // here.
            if (this.CurrentServerType == ResultsPageControl.DisplayedServerType.DAP) {
                this.DapSelectionsDirty = true;
            } else if (this.CurrentServerType == ResultsPageControl.DisplayedServerType.Desktop) {
                this.DesktopSelectionsDirty = true;
            }
            else if (this.CurrentServerType == ResultsPageControl.DisplayedServerType.ArcImage) {
                this.ImageSelectionsDirty = true;
            }
            #endregion

            // During a batch of checks from the context menu, the preview is refreshed only when
            // AllDisplayedDatasetsAreChecked is true for the right-clicked node, instead of once
            // for every node in the batch.
            if (this.multiCheckingNodesFromContextMenu) {
                #region Show preview and metadata if appropriate

                /* Multi-checking nodes is also called when:
                 * 
                 * 1) Deleting datasets
                 * 2) Creating new directories
                 * 3) Renaming directories
                 * 4) Moving datasets to a different directory
                 * 
                 * Note: But, single-checking does not.
                 * Reason: This is because AfterSelect is
                 * called when the user right-clicks a dataset,
                 * which is the same as left-clicking it, which
                 * updates the metadata.
                 * 
                 * However, all visible datasets do not
                 * necessarily get checked at once:
                 * 
                 * a) If user is deleting directory, only
                 * checked datasets will be checked
                 * b) If the user moves a directory, the new
                 * (automatically created) directory is not
                 * implicitly checked; datasets within the
                 * directory need to be checked.
                 */

                TreeNode currentNode = this.currentRightClickedItem as TreeNode;

                if (currentNode != null) {
                    if (this.AllDisplayedDatasetsAreChecked(currentNode)) {
                        if (this.previewMapShowing) {
                            this.previewMap.RefreshImages();
                        }
                    }
                }
                #endregion
            } else {
                #region Show preview and metadata if appropriate
                // A single check selects the node if it isn't already selected, which raises
                // AfterSelect and from there the metadata update, and then refreshes the preview.
                if (this.treeView.SelectedNode == null || !this.treeView.SelectedNode.Equals(e.Node)) {
                    this.treeView.SelectedNode = e.Node;
                }

                if (this.previewMapShowing) {
                    this.previewMap.RefreshImages();
                }
                #endregion
            }
        }

        private void treeView_AfterExpand(object sender, TreeViewEventArgs e) {

            // Expansions from code, without a mouse press or the selection flag, only swap the
            // folder icon, so building the tree programmatically triggers no server requests.
            if (this.leftMouseButtonIsDown || this.selectingTreeNode) {
                #region Oh dear, expanding would cause us to visit the server again.
                // A server request is needed only for a folder whose single child is the
                // placeholder; folders that already hold real children are left as they are.
                if (!IsDatasetNode(e.Node)) {
                    if (HasOnlyPlaceHolderNodeAsChild(e.Node)) {
                        // The placeholder is cleared before the loader is queued, so a second
                        // expand finds no placeholder and doesn't queue another load.
                        e.Node.Nodes.Clear();

                        // The node name must have the form server|collection, for example "S|C"
                        // giving server "S" and collection "C"; a name without '|' makes index 1
                        // throw.
                        string[] nameSegmentsForServerURL_and_collectionName = e.Node.Name.Split('|');

                        string serverUrl = nameSegmentsForServerURL_and_collectionName[0];
                        string collectionOrServiceName = nameSegmentsForServerURL_and_collectionName[1];

                        // Any error text from an earlier load is cleared before the new load
                        // starts.
                        this.treeViewErrorLabel.Text = string.Empty;

                        List<DataSet> localResultsList = null;
                        string dapMetadataQueryXMLString = string.Empty;

                        // The metadata query string is built only for DAP; every other type passes
                        // the empty string.
                        if (this.CurrentServerType == DisplayedServerType.DAP) {
                            localResultsList = dapSelections;
                            dapMetadataQueryXMLString = this.GetDapMetadataQueryXMLString();
                        } else if (this.CurrentServerType == DisplayedServerType.Desktop) {
                            localResultsList = this.desktopSelections;
                        }

                        AddingItemsToTreeViewSingleLevel obj;
                        // The two constructions differ only in the two image arguments: ArcImage
                        // passes its image selections and tree results, and every other type
                        // passes null for both.
                        if(this.CurrentServerType == DisplayedServerType.ArcImage) {
                            obj = new AddingItemsToTreeViewSingleLevel(
                                        serverUrl,
                                        collectionOrServiceName,
                                        this.BuddySearchPageControl.NumDapResultsPerFolderForTreeView,
                                        this.searchText,
                                        this.searchBoundingBox,
                                        this.BuddySearchPageControl.EntirelyWithin,
                                        this.dapAndDesktopResultsForTreeView,
                                        localResultsList,
                                        this.treeView,
                                        e.Node.Nodes,
                                        this,
                                        this.treeViewProgressBar,
                                        this.treeViewProgressLabel,
                                        this.treeViewErrorLabel,
                                        e.Node.Text,
                                        this.treeViewHandle,
                                        this.BuddyFindDataControl,
                                        dapMetadataQueryXMLString,
                                        this.imageSelections,
                                        this.arcIMSImageResultsForTreeView,
                                        this.treeViewProgressPanel
                                    );
                        } else {
                            obj = new AddingItemsToTreeViewSingleLevel(
                                        serverUrl,
                                        collectionOrServiceName,
                                        this.BuddySearchPageControl.NumDapResultsPerFolderForTreeView,
                                        this.searchText,
                                        this.searchBoundingBox,
                                        this.BuddySearchPageControl.EntirelyWithin,
                                        this.dapAndDesktopResultsForTreeView,
                                        localResultsList,
                                        this.treeView,
                                        e.Node.Nodes,
                                        this,
                                        this.treeViewProgressBar,
                                        this.treeViewProgressLabel,
                                        this.treeViewErrorLabel,
                                        e.Node.Text,
                                        this.treeViewHandle,
                                        this.BuddyFindDataControl,
                                        dapMetadataQueryXMLString,
                                        null,
                                        null,
                                        this.treeViewProgressPanel
                                    );
                        }

                        // The load runs on the thread pool and this handler returns at once; the
                        // loader reports through the tree's progress bar, label, error label and
                        // panel that were passed to it.
                        DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(obj.Run));
                    }

                    // Runs on every user-driven expand of a DAP folder, even when the folder was
                    // already loaded, to keep selectedDAPServerURL on the server of the folder
                    // just opened.
                    if (this.CurrentServerType == DisplayedServerType.DAP) {

                        string[] nameSegmentsForServerURL_and_collectionName = e.Node.Name.Split('|');
                        string serverUrl = nameSegmentsForServerURL_and_collectionName[0];

                        if (!serverUrl.Equals(this.selectedDAPServerURL)) {
                            #region New DAP server selected.
                            this.selectedDAPServerURL = serverUrl;

                            // Opening a folder from another DAP server empties the DAP list and
                            // thumbnail results and marks those views as not visited, so results
                            // from the old server aren't shown as if they came from the new one.
                            this.dapResultsForListAndThumbViews.Clear();
                            this.visitedDapListAndThumbViews = false;
                            #endregion
                        }
                    }

                }
                #endregion

            }

            // The icon swap runs for every expand, whether or not a load was queued.
            if (e.Node.ImageIndex.Equals(DataTypeImageList.FolderClosedIndex)) {
                e.Node.ImageIndex = DataTypeImageList.FolderOpenIndex;
            }
        }

        private bool HasOnlyPlaceHolderNodeAsChild(TreeNode treeNode) {
            // True only for exactly one child whose name matches nameForTempNodeInCleanFolder,
            // ignoring case; an empty node or one with more children returns false.
            if (treeNode.Nodes.Count == 1 && treeNode.Nodes[0].Name.Equals(nameForTempNodeInCleanFolder, StringComparison.InvariantCultureIgnoreCase)) {
                return true;
            }
            return false;
        }

        private void treeView_AfterCollapse(object sender, TreeViewEventArgs e) {

            // Reverses the icon swap done in AfterExpand; nodes with any other image are left
            // alone.
            if (e.Node.ImageIndex.Equals(DataTypeImageList.FolderOpenIndex)) {
                e.Node.ImageIndex = DataTypeImageList.FolderClosedIndex;
            }
        }

        /// <summary>
        /// Folders are never left selected: a user selection of a folder expands it and the
        /// selection is then cleared, while dataset nodes stay selected for metadata display.
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e) {

            if (!this.IsDatasetNode(this.treeView.SelectedNode)) {
                // Selection made by code (action Unknown) doesn't expand the folder, so it can't
                // start a server load.
                if (!e.Action.Equals(TreeViewAction.Unknown)) {
                    /* Relevant SelectedNode Actions:
                     * ByKeyboard
                     * ByMouse
                     * Collapse
                     * Expand
                     * Unknown (This happens if AfterSelect was called manually or via code.)
                     */

                    #region Populate selected node
                    this.selectingTreeNode = true;
                    // selectingTreeNode is true around the call because Expand raises AfterExpand
                    // synchronously, and that handler loads the folder only while this flag or the
                    // mouse flag is set.
                    this.treeView.SelectedNode.Expand();
                    this.selectingTreeNode = false;
                    #endregion    
                }

                // Clearing the selection lets the same folder be clicked again and raise
                // AfterSelect again.
                this.treeView.SelectedNode = null;
            }

            if (this.metadataShowing) {
                this.UpdateDisplayedMetadata();
            }
        }

        private void previewMapToggler_Click(object sender, EventArgs e) {
            this.TogglePreviewMapExtension(true);
        }

        private void metadataToggler_Click(object sender, EventArgs e) {
            this.ToggleMetadataExtension(true);
        }

        #endregion
    }
}
