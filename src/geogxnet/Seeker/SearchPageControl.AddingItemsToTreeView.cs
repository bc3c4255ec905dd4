/*
 * Fills one level of a results tree view from a background thread. For a DAP or desktop server it
 * lists the subfolders of the chosen path from a cached or freshly fetched catalog hierarchy, then
 * the datasets at that path. For an ArcIMS image server it lists the services at the root, or the
 * layers of one service filtered by search text and bounding box. Run brackets the work with a
 * counter shared across tasks, so only the last task to finish hides the progress panel and may
 * re-enable the controls. Every UI change goes through helpers that re-invoke themselves on the UI
 * thread through resultsPageControl.Invoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Threading;
using System.Xml.Linq;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

using Ixritra.Dap;
using Ixritra.Dap.Common;
using Ixritra.GX.DAPGetData;
using Ixritra.GX.DAPGetDataLayout;
using Ixritra.GX.GetData;
using Ixritra.GX.GetData.FindDataControl;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Seeker.Properties;
using System.Text.RegularExpressions;

using Ixritra.DappleSearch.DataStore;
using System.Net.Cache;
using Ixritra.Core;

namespace Ixritra.GX.Seeker
{
	[TranslationAttribute("core", "GX/Seeker")]
    public partial class SearchPageControl : TranslateUserControl
    {
        /// <summary>
        /// Static, so a single flag is shared by every SearchPageControl instance.
        /// </summary>
        public static bool refreshingImages = false;

        /// <summary>
        /// Field order and types mirror the Win32 ICONINFO structure, so the layout must stay as
        /// declared if it is marshalled to native icon calls.
        /// </summary>
        private struct IconInfo
        {
            public bool fIcon;
            public int xHotspot;
            public int yHotspot;
            public IntPtr hbmMask;
            public IntPtr hbmColor;
        }

        // These are lock objects for the DrawItem event and WriteThumbnailDataToCsv methods
        private static Object drawLock = new Object();
        /// <summary>
        /// Both locks are static, so every instance of the control shares them.
        /// </summary>
        private static Object csvLock = new Object();
    }

	/// <summary>
	/// Holds everything one single-level fill needs, captured at construction. A non-null
	/// imageSelections selects the ArcIMS image path in Run; otherwise the DAP/desktop path runs.
	/// </summary>
	[TranslationAttribute("core", "GX/Seeker")]
    internal class AddingItemsToTreeViewSingleLevel : TranslateClass
    {
        /// <summary>
        /// Used to build every Command and as the prefix of each child node's "url|path" Name.
        /// </summary>
        private string serverUrl;
        private string fullPath;
        private int resultsPerFolderForTreeView;
        private string searchText;
        /// <summary>
        /// A private copy; the constructor copies the four coordinates, so this task's filter is
        /// not tied to the caller's box object.
        /// </summary>
        private BoundingBox searchBoundingBox = new BoundingBox();
        private bool entirelyWithin;
        /// <summary>
        /// Shared with the caller by reference, not copied; it is searched by UniqueName to avoid
        /// adding a dataset twice.
        /// </summary>
        private List<DataSet> dapAndDesktopResultsForTreeView;
        /// <summary>
        /// Datasets previously checked by the user; matching nodes are created already checked.
        /// </summary>
        private List<DataSet> dapAndDesktopSelections;
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.TreeNodeCollection nodeCollection;
        private ResultsPageControl resultsPageControl;
        private ProgressBar progressBar;
        private Label progressLabel;
        private Label errorLabel;
        /// <summary>
        /// Display text of the folder being filled. It may end in " (n)", which RunForDapDesktop
        /// strips before using it in error messages.
        /// </summary>
        private string folderName;
        private IntPtr treeViewHandle;
        private FindDataControl findDataControl;
        /// <summary>
        /// Passed unchanged to every catalog, hierarchy and count request so all of them apply the
        /// same metadata filter.
        /// </summary>
        private string metadataQueryXMLString;
        /// <summary>
        /// Null for DAP/desktop fills. When set, it both selects the ArcIMS path and supplies the
        /// previously checked layers.
        /// </summary>
        private List<ImageLayer> imageSelections;
        private List<ImageLayer> arcIMSImageResultsForTreeView;
        private Panel progressPanel;
        /// <summary>
        /// Per instance, so it serialises only the count requests queued by this one fill, not
        /// those of other fills.
        /// </summary>
        private Object lockObj = new Object();
        /// <summary>
        /// Static because the counter it guards lives on resultsPageControl and is shared by every
        /// fill task.
        /// </summary>
        private static Object countLock = new Object();

        /// <summary>
        /// Only stores references, apart from the bounding box, which is copied field by field. No
        /// network or UI work happens until Run.
        /// </summary>
        internal AddingItemsToTreeViewSingleLevel(string url, string path, int resultsPerFolder, string text, BoundingBox boundingBox, bool entWithin, List<DataSet> results, List<DataSet> selections, System.Windows.Forms.TreeView trview,
            System.Windows.Forms.TreeNodeCollection collection, ResultsPageControl rpc, ProgressBar progBar, Label progLabel, Label errLabel, string folder, IntPtr treeHandle, FindDataControl fdc, string queryXMLString, List<ImageLayer> imgSelections, List<ImageLayer> arcIMSImageResults, Panel progPanel)
        {
            this.serverUrl = url;
            this.fullPath = path;
            this.resultsPerFolderForTreeView = resultsPerFolder;
            this.searchText = text;
            this.searchBoundingBox.MinX = boundingBox.MinX;
            this.searchBoundingBox.MinY = boundingBox.MinY;
            this.searchBoundingBox.MaxX = boundingBox.MaxX;
            this.searchBoundingBox.MaxY = boundingBox.MaxY;
            this.entirelyWithin = entWithin;
            this.dapAndDesktopResultsForTreeView = results;
            this.dapAndDesktopSelections = selections;
            this.treeView = trview;
            this.nodeCollection = collection;
            this.resultsPageControl = rpc;
            this.progressBar = progBar;
            this.progressLabel = progLabel;
            this.errorLabel = errLabel;
            this.folderName = folder;
            this.treeViewHandle = treeHandle;
            this.findDataControl = fdc;
            this.metadataQueryXMLString = queryXMLString;
            this.imageSelections = imgSelections;
            this.arcIMSImageResultsForTreeView = arcIMSImageResults;
            this.progressPanel = progPanel;

        }

        /// <summary>
        /// Matches the WaitCallback signature, and stateInfo is ignored. Order matters: increment
        /// the counter, disable the controls, fill the tree, then decrement the counter and restore
        /// the UI only if this task was the last.
        /// </summary>
        public void Run(Object stateInfo)
        {
            // This counter is shared by every single-level add task running on the thread pool.
            // Only the task that brings it back to zero stops the progress panel and may re-enable
            // the controls. The ++ and -- are done under countLock, so tasks running at the same moment
            // keep the count consistent.
            lock (countLock)
            {
                resultsPageControl.addingItemsToTreeViewSingleLevelCount++;
            }

            // Disable everything
            resultsPageControl.DisableTogglersAndServerBoxes();

            // Disable the search and get button because this add task is on a background thread and the search
            // and get button controls will be enabled again when we are done
            if (findDataControl.UserLastClickedState.Equals(FindDataControl.States.View))
            {
                findDataControl.DisableSearchAndGetButtons();
            }

            // The caller signals an ArcIMS image fill by passing an image selection list. An empty
            // but non-null list still takes this branch.
            if (imageSelections != null)
            {
                RunForArcIMSImage();
            }
            else
            {
                RunForDapDesktop();
            }

            // Enable everything
            bool lastTask;
            lock (countLock)
            {
                // The decrement and the zero test share one lock, so two tasks finishing together
                // cannot both see zero. Example: with two tasks running the count is 2; the first
                // to finish leaves 1 and does nothing, and the second reaches 0 and stops the
                // progress display.
                lastTask = --resultsPageControl.addingItemsToTreeViewSingleLevelCount == 0;
            }
            if (lastTask)
            {
                StopProgress();

                // Even the last fill task keeps the controls disabled while any list/thumbnail
                // refresh or DAP, desktop or ArcIMS tree-node build is flagged as running.
                if (!resultsPageControl.refreshingListAndThumbnailsViews && !resultsPageControl.creatingDapTreeNode &&
                    !resultsPageControl.creatingDesktopTreeNode && !resultsPageControl.creatingArcIMSTreeNode)
                {
                    resultsPageControl.EnableTogglersAndServerBoxes();

                    if (findDataControl.UserLastClickedState.Equals(FindDataControl.States.View))
                    {
                        findDataControl.EnableSearchAndGetButtons();

                    }

                }
                }

            }

        /// <summary>
        /// Strips the count from the folder label, adds subfolders when the target level is still
        /// empty, then fetches the datasets at fullPath. It sorts them by title, records new ones
        /// in the shared results, and adds a tree node for each dataset that passes the
        /// bounding-box rule.
        /// </summary>
        private void RunForDapDesktop()
        {
            ArrayList list = new ArrayList();

            Command command = new Command(serverUrl, Command.Version.V1_0, Configuration.HttpTimeout);
            // Each fill uses a fresh Command carrying the current secure token from the buddy
            // FindDataControl.
            command.ChangeLogin(resultsPageControl.BuddyFindDataControl.SecureToken);

            // Removing the (xxx) count text
            int indexOfFirstParanthesis = folderName.LastIndexOf(" (");
            // LastIndexOf removes only the final count. Example: "Geology (North) (12)" becomes
            // "Geology (North)", and a name with no " (" is left unchanged.
            if (-1 != indexOfFirstParanthesis)
            {
                folderName = folderName.Remove(indexOfFirstParanthesis);
            }

            // Retrieving catalog from DAP

            try
            {
                // Starting the progress
                StartProgress(string.Empty);


                // Getting the catalog
                if (nodeCollection.Count == 0)
                {
                    // Folders are added only when the target collection is empty, so a level that
                    // already has child nodes gets no second copy of its folders.
                    AddFoldersSingleLevel(command);
                }

                // Results arrive through the ref list. If this call or the folder step throws, the
                // error label is set and processing continues with whatever list already holds.
                command.GetCatalog(fullPath, 1, 0, resultsPerFolderForTreeView, searchText, metadataQueryXMLString, searchBoundingBox, ref list);
            }
            catch
            {
                ShowError(string.Format(_("Could not retrieve contents under {0}."), folderName));
            }


            // Orders datasets by lower-cased title. Every element must be a DataSet, or
            // CompareDatasets throws an InvalidCastException.
            list.Sort(new CompareDatasets());

            // Converting the raw contents to a better format
            bool found;
            // Each dataset is checked by UniqueName with a linear scan, so this loop costs results
            // × list comparisons.
            foreach (DataSet dataset in list)
            {
                // Add to results for tree view
                found = false;
                foreach (DataSet ds in dapAndDesktopResultsForTreeView)
                {
                    if (ds.UniqueName.Equals(dataset.UniqueName))
                    {
                        found = true;
                        break;
                    }
                }
                // The shared results list is updated before the bounding-box test, so datasets
                // hidden from the tree below are still recorded there.
                if (!found)
                {
                    resultsPageControl.AddOneResultForDapAndDesktopResultsForTreeView(dataset);
                }

                // Add folder/layer to the tree view
                if (entirelyWithin && (dataset.Boundary.MinX < searchBoundingBox.MinX || dataset.Boundary.MinY < searchBoundingBox.MinY ||
                                dataset.Boundary.MaxX > searchBoundingBox.MaxX || dataset.Boundary.MaxY > searchBoundingBox.MaxY))
                {
                    // Do not add to the tree view
                }
                else
                {
                    // Reached when entirelyWithin is false, or when the boundary lies fully inside
                    // the search box. Example: with box X 0..10, a dataset with MaxX 11 is hidden
                    // only when entirelyWithin is set.
                    int index = DataTypeImageList.GetImageIndex(dataset.Type, false, false);

                    TreeNode node = new TreeNode(dataset.Title, index, index);
                    node.Name = dataset.UniqueName;
                    // True marks a dataset leaf; folder and service nodes in this file carry
                    // false.
                    node.Tag = true;    // for loading results

                    // Check if this dataset was selected previously, add back the check if so
                    bool selected = false;
                    foreach (DataSet ds in dapAndDesktopSelections)
                    {
                        if (ds.UniqueName.Equals(dataset.UniqueName))
                        {
                            selected = true;
                            break;
                        }
                    }
                    if (selected)
                    {
                        node.Checked = true;
                    }

                    // AddTreeNode marshals to the UI thread, so nodes appear in the sorted title
                    // order.
                    AddTreeNode(nodeCollection, node);

                }
            }

        }

        /// <summary>
        /// At path "/" it lists the server's image services. Otherwise fullPath is a service name,
        /// and that service's layers are filtered by box and title. Any exception, including a
        /// failed cast below, ends in one error message naming folderText.
        /// </summary>
        private void RunForArcIMSImage()
        {
            string folderText = serverUrl;
            
            // Retrieving catalog from serverURL
            try
            {
                // Starting the progress
                StartProgress(string.Empty);

                ServerData serverData = Ixritra.DappleSearch.Utility.CreateServerData(serverUrl, ServerData.ServerType.ArcIMSImage);
                // If CreateServerData returns something other than ArcIMSServerData, the as-cast
                // yields null, and the resulting exception is caught below.
                ArcIMSManifest arcIMSManifest = (serverData as Ixritra.DappleSearch.DataStore.ArcIMSServerData).GetCatalogManifest();

                if (fullPath.Equals("/"))
                {
                    List<String> imageServiceNames = arcIMSManifest.GetServiceNames();
                    foreach (String name in imageServiceNames)
                    {
                        TreeNode newNode = new TreeNode(name, DataTypeImageList.ArcIMSImageServiceIndex, DataTypeImageList.ArcIMSImageServiceIndex);
                        // Uses the same "server|name" Name pattern as DAP folder nodes.
                        newNode.Name = string.Format("{0}|{1}", serverUrl, name);
                        newNode.Tag = false;

                        // The placeholder child gives public services an expand glyph in the
                        // TreeView. Non-public services are greyed and get no child, so they
                        // cannot be expanded.
                        if (arcIMSManifest.ServiceIsPublic(name))
                        {
                            TreeNode temporaryNode = new TreeNode();
                            temporaryNode.Name = ResultsPageControl.nameForTempNodeInCleanFolder;
                            newNode.Nodes.Add(temporaryNode);
                        }
                        else
                        {
                            newNode.ForeColor = Color.Gray;
                        }

                        AddTreeNode(nodeCollection, newNode);
                        resultsPageControl.RemoveCheckboxFromTreeNode(newNode);
                    }
                }
                else
                {
                    // The error message then names the service rather than the server.
                    folderText = fullPath;

                    // Searching
                    Regex regex;

                    if (string.IsNullOrEmpty(searchText))
                    {
                        // An empty pattern matches every title, so no search text means no name
                        // filtering.
                        regex = new Regex(string.Empty);
                    }
                    else
                    {
                        // The search text is wrapped in wildcards so that it can match anywhere in
                        // the title, and matching ignores case.
                        string userInput = string.Format("*{0}*", searchText);
                        string regFormat = ResultsPageControl.WildcardToRegex(userInput);
                        regex = new Regex(regFormat, RegexOptions.IgnoreCase);
                    }

                    List<LayerData> dataForMatchedLayers;
                    List<KeywordData> keywordData;
                    arcIMSManifest.DownloadServiceDataAndGetLayerDataForOneService(serverData.Host, serverData.Path,
                        fullPath, out dataForMatchedLayers, out keywordData);

                    foreach (LayerData layer in dataForMatchedLayers)
                    {
                        ImageLayer imageLayer = new ImageLayer(serverData, layer);

                        string title = imageLayer.LayerData.Title;

                        // The filter and the node text both use the title after its first ": "
                        // prefix. Example: "Roads: Highways" becomes "Highways"; a title without
                        // ": " is kept as is.
                        int indexOfFirstSpaceColon = title.IndexOf(": ");
                        if (-1 != indexOfFirstSpaceColon)
                        {
                            title = title.Remove(0, indexOfFirstSpaceColon + 2);
                        }

                        // Add folder/layer to the tree view
                        bool isInsideROIBoundingbox = true;

                        // With entirelyWithin, a layer must lie fully inside the box. Otherwise it
                        // is rejected only when disjoint. Example: box X 0..10 and layer X 8..15
                        // is kept by overlap but dropped by containment.
                        if (entirelyWithin)
                        {
                            if (imageLayer.LayerData.BBox.MinX < searchBoundingBox.MinX || imageLayer.LayerData.BBox.MinY < searchBoundingBox.MinY ||
                                imageLayer.LayerData.BBox.MaxX > searchBoundingBox.MaxX || imageLayer.LayerData.BBox.MaxY > searchBoundingBox.MaxY)
                            {
                                // Do not add to the tree view
                                isInsideROIBoundingbox = false;
                            }
                        }
                        else
                        {
                            if (imageLayer.LayerData.BBox.MinX > searchBoundingBox.MaxX || imageLayer.LayerData.BBox.MinY > searchBoundingBox.MaxY ||
                                imageLayer.LayerData.BBox.MaxX < searchBoundingBox.MinX || imageLayer.LayerData.BBox.MaxY < searchBoundingBox.MinY)
                            {
                                // Do not add to the tree view
                                isInsideROIBoundingbox = false;
                            }
                        }

                        // Unlike the DAP path, only layers passing both the spatial and the title
                        // test are added to the shared results list.
                        if (isInsideROIBoundingbox && regex.IsMatch(title))
                        {
                            // Add to results for tree view
                            bool found = false;
                            foreach (ImageLayer il in arcIMSImageResultsForTreeView)
                            {
                                if (il.UniqueName.Equals(imageLayer.UniqueName))
                                {
                                    found = true;
                                    break;
                                }
                            }
                            if (!found)
                            {
                                resultsPageControl.AddOneResultForArcIMSImageResultsForTreeView(imageLayer);
                            }

                            // Add to the tree view
                            int index = DataTypeImageList.GetImageIndex(imageLayer.LayerData.LayerType, false, false);

                            TreeNode node = new TreeNode(title, index, index);
                            node.Name = imageLayer.UniqueName;
                            node.Tag = true;    // for loading results

                            // Check if this dataset was selected previously, add back the check if so
                            bool selected = false;
                            // Restores the check mark for layers whose UniqueName is among the
                            // earlier selections.
                            foreach (ImageLayer il in imageSelections)
                            {
                                if (il.UniqueName.Equals(imageLayer.UniqueName))
                                {
                                    selected = true;
                                    break;
                                }
                            }
                            if (selected)
                            {
                                node.Checked = true;
                            }

                            AddTreeNode(nodeCollection, node);
                        }
                    }    
                }
            }
            catch
            {
                ShowError(string.Format(_("Could not retrieve contents under {0}."), folderText));
            }
        }

        /// <summary>
        /// Reuses the hierarchy cached for this command URL and fetches and caches it only on a
        /// miss. It then finds the node for fullPath and adds one closed-folder node per child.
        /// Exceptions propagate to RunForDapDesktop's catch.
        /// </summary>
        private void AddFoldersSingleLevel(Command command)
        {
            XmlDocument hierarchy = null;
                hierarchy = resultsPageControl.GetCatalogHierarchy(command.Url);

            if (hierarchy == null)
                {
                hierarchy = command.GetCatalogHierarchy(searchText, metadataQueryXMLString, searchBoundingBox);
                resultsPageControl.AddCatalogHierarchy(command.Url, hierarchy);
                }

            // ReadToFollowing positions on the first "folder" element, and Load copies that
            // element's subtree into a new document whose first child is the root folder.
            XmlReader reader = new XmlNodeReader(hierarchy);

            // Goto to folder level
            if (reader.ReadToFollowing("folder"))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(reader);
                
                if (doc.ChildNodes[0] != null)
                {
                    XmlNode node = GetFolderNode(doc.ChildNodes[0], fullPath);
                    if (node != null)
                    {
                        foreach (XmlNode childNode in node.ChildNodes)
                        {
                            // A child without a name attribute throws here and aborts the
                            // remaining folders.
                            string newFolderName = childNode.Attributes["name"].Value;
                            // Example: fullPath "/" with child "Maps" gives "//Maps", trimmed to
                            // "/Maps"; fullPath "/Geo" gives "/Geo/Maps".
                            string newFullPath = string.Format("{0}/{1}", fullPath, newFolderName);
                            if (newFullPath.StartsWith("//"))
                            {
                                newFullPath = newFullPath.Substring(1);
                            }

                            TreeNode newNode = new TreeNode(newFolderName, DataTypeImageList.FolderClosedIndex, DataTypeImageList.FolderClosedIndex);
                            newNode.Name = string.Format("{0}|{1}", serverUrl, newFullPath);
                            newNode.Tag = false;

                            AddTreeNode(nodeCollection, newNode);
                            resultsPageControl.RemoveCheckboxFromTreeNode(newNode);

                            // Counts are queued only when entirelyWithin is off. Each folder
                            // becomes its own work item, which receives the node, display name and
                            // path packed in this order in an object array.
                            if (!entirelyWithin)
                            {
                                object[] arr = new object[3] { newNode, newFolderName, newFullPath };
                                DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(AddCountsToTreeNodes), arr);

                            }

                        }       // foreach (XmlNode childNode in node.ChildNodes)

                    }           // node != null
                    

                }               // doc.ChildNodes[0] != null
                
            }                   // reader.ReadToFollowing("folder")
            

        }

        /// <summary>
        /// Unpacks the array built in AddFoldersSingleLevel by position, asks the server for the
        /// dataset count under the folder path, and relabels the node.
        /// </summary>
        private void AddCountsToTreeNodes(Object stateInfo)
        {
            TreeNode node = (TreeNode)((object[])stateInfo)[0];
            string folderName = (string)((object[])stateInfo)[1];
            string fullPath = (string)((object[])stateInfo)[2];

            int count = 0;
            try
            {
                // Each request uses its own Command, but the instance lock lets only one count
                // request from this fill run at a time.
                lock (lockObj)
                {
                    Command newCommand = new Command(serverUrl, Command.Version.V1_0, Configuration.HttpTimeout);
                    newCommand.ChangeLogin(resultsPageControl.BuddyFindDataControl.SecureToken);

                    newCommand.GetDataSetCount(fullPath, 0, 0, 0, searchText, metadataQueryXMLString, searchBoundingBox, ref count);
                }
                // Example: folder "Maps" with 12 datasets becomes "Maps (12)". On failure the
                // label becomes "Maps (?)".
                RenameTreeNode(node, string.Format("{0} ({1})", folderName, Convert.ToString(count)));
            }
            catch
            {
                RenameTreeNode(node, string.Format("{0} (?)", folderName));
            }

            // The placeholder is added only when the count is positive. It makes the folder
            // expandable; a failed request that left count at 0 adds none.
            if (count > 0)
            {
                TreeNode temporaryNode = new TreeNode();
                temporaryNode.Name = ResultsPageControl.nameForTempNodeInCleanFolder;
                AddTreeNode(node.Nodes, temporaryNode);
            }
        }

        /// <summary>
        /// Trims all leading and trailing slashes, matches the first segment against child name
        /// attributes, and recurses on the rest. Example: "/A/B" gives "A" then "B" then "",
        /// returning B's node; "/" returns the hierarchy itself, and a missing segment returns
        /// null.
        /// </summary>
        private XmlNode GetFolderNode(XmlNode hierarchy, string path)
        {
            path = path.Trim(new char[1] { '/' });
            if (!path.Equals(string.Empty))
            {
                int slashIndex = path.IndexOf('/');
                string folderName = path;
                if (-1 != slashIndex)
                {
                    folderName = path.Remove(slashIndex);
                }

                XmlNode foundNode = null;
                // Enumerating an XmlNode visits its child nodes. A child without a name attribute
                // throws.
                foreach (XmlNode node in hierarchy)
                {
                    if (node.Attributes["name"].Value.Equals(folderName))
                    {
                        foundNode = node;
                        break;
                    }
                }

                if (foundNode != null)
                {
                    if (-1 != slashIndex)
                    {
                        return GetFolderNode(foundNode, path.Substring(slashIndex + 1));
                    }
                    else
                    {
                        return GetFolderNode(foundNode, string.Empty);
                    }
                }
                else
                {
                    return null;
                }

            }

            return hierarchy;
        }

        /// <summary>
        /// Invoke runs this same method synchronously on the UI thread, blocking the worker until
        /// it finishes. Any exception, such as from a disposed control, is silently swallowed.
        /// </summary>
        private void StartProgress(string progressText)
        {
            try
            {
                // Thread-safety for user interface calls, use a delegate
                // If the user interface is in the progress of invoking, then return
                // If the user interface is already invoking, then all subsequent calls will throw an exception
                if (progressPanel.InvokeRequired || progressLabel.InvokeRequired)
                {
                    Action<string> d = StartProgress;
                    resultsPageControl.Invoke(d, new object[] { progressText });
                }
                else
                {
                    progressPanel.Visible = true;
                    progressLabel.Text = progressText;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same marshalling pattern as StartProgress. It hides the panel and clears its label;
        /// failures are ignored.
        /// </summary>
        private void StopProgress()
        {
            try
            {
                if (progressPanel.InvokeRequired || progressLabel.InvokeRequired)
                {
                    Action d = StopProgress;
                    resultsPageControl.Invoke(d);
                }
                else
                {
                    progressPanel.Visible = false;
                    progressLabel.Text = string.Empty;
                }
            }
            catch { }
        }

        /// <summary>
        /// Re-invokes itself on the UI thread to set the error label text. Exceptions are
        /// swallowed, so a failed update shows nothing.
        /// </summary>
        private void ShowError(string errorText)
        {
            try
            {
                if (errorLabel.InvokeRequired)
                {
                    Action<string> d = ShowError;
                    resultsPageControl.Invoke(d, new object[] { errorText });
                }
                else
                {
                    errorLabel.Text = errorText;
                }
            }
            catch { }
        }

        /// <summary>
        /// A depth-first search that returns true at the first element named by _n("disclaimer")
        /// whose value attribute lower-cases to the _n("true") text. Such an element lacking a
        /// value attribute throws.
        /// </summary>
        private bool HasDisclaimer(XmlNode xmlNode)
        {
            if (xmlNode.Name.Equals(_n("disclaimer")) && xmlNode.Attributes["value"].Value.ToLower().Equals(_n("true")))
            {
                return true;
            }
            else
            {
                foreach (XmlNode childNode in xmlNode.ChildNodes)
                {
                    if (HasDisclaimer(childNode))
                    {
                        return true;
                    }
                }
                return false;
            }

        }

        /// <summary>
        /// Invoke is synchronous, so the node is in the collection before the worker continues. Any
        /// exception is swallowed, and the node is then silently missing.
        /// </summary>
        private void AddTreeNode(System.Windows.Forms.TreeNodeCollection nodeCollection, System.Windows.Forms.TreeNode node)
        {
            try
            {
                // Thread-safety for user interface calls, use a delegate
                if (treeView.InvokeRequired)
                {
                    Action<System.Windows.Forms.TreeNodeCollection, System.Windows.Forms.TreeNode> d = AddTreeNode;
                    resultsPageControl.Invoke(d, new object[] { nodeCollection, node });
                }
                else
                {
                    nodeCollection.Add(node);
                }
            }
            catch { }
        }

        /// <summary>
        /// Marshals the text change to the UI thread, as AddTreeNode does. Failures are ignored.
        /// </summary>
        private void RenameTreeNode(TreeNode node, string name)
        {
            try
            {
                // Thread-safety for user interface calls, use a delegate
                if (treeView.InvokeRequired)
                {
                    Action<TreeNode, string> d = RenameTreeNode;
                    resultsPageControl.Invoke(d, new object[] { node, name });
                }
                else
                {
                    node.Text = name;
                }
            }
            catch { }
        }
    }

    // Implementing the IComparer interface
    public class CompareDatasets : IComparer
    {
        /// <summary>
        /// Compares titles after invariant lower-casing, using the culture-sensitive string
        /// CompareTo. A null title or a non-DataSet argument throws.
        /// </summary>
        int IComparer.Compare(Object d1, Object d2)
        {
            return ((DataSet)d1).Title.ToLowerInvariant().CompareTo(((DataSet)d2).Title.ToLowerInvariant());
        }
    }

}
