using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

using Ixritra.Core;
using Ixritra.Desk;
using Ixritra.GUI;
using Ixritra.GX.Controls;
using Ixritra.DotNetTools;
using Ixritra.GX.Controls.Helpers;
using System.IO;


namespace Ixritra.DDDViewer
{
    public partial class ToolsControl : TranslateUserControl
    {
        #region Private Methods

        /// <summary>
        /// A simplified lambda routine to insert a new node in a tree node tree.
        /// </summary>
        /// <param name="iIndex">.anchor position for the new node</param>
        /// <param name="parentNode">.the parent root node for the new node</param>
        /// <param name="strNodeText">.the text string in the new node</param>
        /// <param name="iImageIndex">.the image from the node tree image list</param>
        /// <param name="iSelectedImageIndex">.the image from the node tree image list to be used when the node is selected</param>
        /// <param name="eState">.the state of the node (checked, unchecked etc)</param>
        /// <param name="setCurFont">.true to set the font to the current default font</param>
        /// <returns>The new tree node.</returns>
        private TreeNode InsertNode(int iIndex, TreeNode parentNode, string strNodeText, int iImageIndex, int iSelectedImageIndex, TriStateTreeView.CheckBoxState eState, bool setCurFont)
        {
            TreeNode node = new TreeNode(strNodeText);
            node.ImageIndex = iImageIndex;
            node.SelectedImageIndex = iSelectedImageIndex;
            if (setCurFont)
            {
                node.NodeFont = m_treeCurFont;
            }
            // The node is inserted before its state is set, since SetState acts on a node that is
            // already in the tree.
            c_treeLayers.Insert(iIndex, parentNode, node);
            c_treeLayers.SetState(node, eState);
            return node;
        }
        #endregion

        #region Public Members

        /// <summary>
        /// Gets or sets the main Ixritra interface pointer.
        /// </summary>
        public Engine.Core.SWIG.IOBJ_GP GP { get; set; }

        /// <summary>
        /// Gets or sets the APGUI interface pointer.
        /// </summary>
        public GUI.SWIG.IAPGUI APGUI { get; set; }

        /// <summary>
        /// Gets or sets the 3DView interface pointer.
        /// </summary>
        public Engine.Map.SWIG.I3DView DDDView { get; set; }

        /// <summary>
        /// Gets or sets the DDDViewControl (handler)
        /// </summary>
        public DDDViewControl View
        {
            get
            {
                return view;
            }
            set
            {
                view = value;
                // The clip control receives the view even when it is null. The back-reference is
                // set only for a non-null view.
                c_clipSpatial.View = view;
                if (view != null)
                {
                    view.ToolsControl = this;
                }
            }
        }

        /// <summary>
        /// Gets or sets the DDDDocView for the document associated to this tool control.
        /// </summary>
        public DDDDocView DocView { get; set; }

        /// <summary>
        /// Gets the guid for this control.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return m_guid;
            }
        }

        /// <summary>
        /// Gets the tree.
        /// </summary>
        public TreeView Tree
        {
            get
            {
                return c_treeLayers;
            }
        }

        /// <summary>
        /// A notification event triggered when the reference (default) plane for the scene changes.
        /// </summary>
        public event EventHandler DefaultPlaneChanged;

        /// <summary>
        /// Gets or sets the default plane for this tools panel.
        /// </summary>
        public TreeNode DefaultPlane
        {
            get
            {
                return m_nodeDefaultPlane;
            }
            set
            {
                m_nodeDefaultPlane = value;

                // The event is raised on every assignment, including null and values equal to the
                // current one.
                if (DefaultPlaneChanged != null)
                {
                    DefaultPlaneChanged(this, new EventArgs());
                }
            }
        }

        public Tuple<string, string> CurrentStringInterpretation
        {
            get
            {
                if (c_treeLayers.HasSingleSelectedNode)
                {
                    if (c_treeLayers.SingleSelectedNode.Tag is InterpretationGroupInfo)
                    {
                        // return first in dictionary
                        var ig = c_treeLayers.SingleSelectedNode.Tag as InterpretationGroupInfo;
                        if (ig.Items.Keys.Count > 0)
                            return new Tuple<string, string>(ig.FileName, ig.Items.Keys[0]);
                    }
                    else if (c_treeLayers.SingleSelectedNode.Tag is InterpretationItem)
                    {
                        // return string or string in folder
                        var item = c_treeLayers.SingleSelectedNode.Tag as InterpretationItem;
                        // Walks up to the topmost ancestor, so a string or core hole nested in
                        // folders reports its top-level item name, not its own.
                        var p = item.Parent;
                        var currentItem = item.Name;//if no parent then current item is string/corehole
                        while(p != null && p != null)//if there is a parent then keep going up the parents
                        {
                            currentItem = p.Name;
                            p = p.Parent;
                        }
                        return new Tuple<string, string>(item.Group.FileName, currentItem);
                    }
                }
                else
                {
                    // With no single selection, falls back to the first interpretation group under
                    // the 3D root that has any items. Returns null when none qualifies.
                    foreach (TreeNode tn in m_node3D.Nodes)
                        if (tn.Tag is InterpretationGroupInfo)
                        {
                            // return first in dictionary
                            var ig = tn.Tag as InterpretationGroupInfo;
                            if (ig.Items.Keys.Count > 0)
                                return new Tuple<string, string>(ig.FileName, ig.Items.Keys[0]);
                        }
                }
                
                return null;
            }
        }

        /// <summary>
        /// Set to TRUE to indicate that the slicer was engaged prior to a disconnect.
        /// </summary>
        public bool WasDigitizing { get; set; }
        /// <summary>
        /// Set to TRUE to indicate that the voxel slicer was engaged prior to a disconnect.
        /// </summary>
        public bool WasVoxelSlicing { get; set; }

        /// <summary>
        /// Returns the total number of visible voxel groups in the view.
        /// </summary>
        /// <returns></returns>
        public int GetNumVoxelGroups()
        {
            // Counts every voxel node under the 3D root, whether visible or not.
            int total = 0;
            foreach (TreeNode tn in m_node3D.Nodes)
            {
                if (tn.Tag is VoxelInfo)
                {
                    total++;
                }
            }
            return total;
        }

        /// <summary>
        /// Enables or disables the on the fly down sampling of the voxels for
        /// optimum viewing fluidity (smaller voxel always displayed in group)
        /// </summary>
        /// <param name="bFlag">bool flag that showes if downsampling is enabled or disabled</param>
        public void SetOnTheFlyResolutionLoweringForVoxelGroups(bool bFlag)
        {
            foreach(TreeNode tn in m_node3D.Nodes)
            {
                if (tn.Tag is VoxelInfo)
                {
                    VoxelInfo vi = tn.Tag as VoxelInfo;
                    // Applies the setting to every voxel node under the 3D root, by voxel name.
                    DDDView.SetVoxelOnTheFlyResolutionLowering(vi.Name, bFlag);
                }
            }

        }

        public void DisableSpatialClipping()
        {
            c_clipSpatial.Enabled = false;

            // Since clipping and the vector direction control are grouped together, we do this
            if(vectorDirectionControl.Visible)
            {
                vectorDirectionControl.Enabled = false;
            }
        }

        public void EnableSpatialClipping()
        {
            c_clipSpatial.Enabled = true;

            // Since clipping and the vector direction control are grouped together, we do this
            if (vectorDirectionControl.Visible)
            {
                vectorDirectionControl.Enabled = true;
            }
        }

        private void HideControls()
        {
            c_tabSelection.Visible = false;
            c_gbDataClip.Visible = false;
            c_btnVoxLithUnit.Visible = false;

            // The direction control is disabled and hidden here. ShowVectorControls is the only
            // place shown that makes it visible again.
            vectorDirectionControl.Enabled = false;
            vectorDirectionControl.Visible = false;
        }

        private void HideAllTabPages()
        {
            // No remove to make attributes relative widths sizing better for
            // translation
            lastSelectedTabPage = c_tabSelection.SelectedTab;
            // Pages are moved to the hidden tab control instead of being removed. Each
            // Show*Controls method then adds back only the pages that fit the selected item.
            foreach (TabPage tp in c_tabSelection.TabPages.Cast<TabPage>().ToList())
            {
                c_tabHidden.TabPages.Add(tp);
            }
            HideIsoSurfaceToolStrip();
        }

        private void RestoreLastSelectedTabPage()
        {
            if(lastSelectedTabPage != null)
                if (c_tabSelection.TabPages.Contains(lastSelectedTabPage))
                    c_tabSelection.SelectedTab = lastSelectedTabPage;
        }

        private void ShowTabControls()
        {
            RestoreLastSelectedTabPage();
            c_tabSelection.Visible = true;
        }

        /// <summary>
        /// Used for disabling isosurface editing.
        /// Used for aster.
        /// </summary>
        public void DisableIsosurfaceEditing()
        {
            m_bDisableIsosurfaceEditing = true;
        }

        private void ShowVoxelControls()
        {

            HideAllTabPages();
            c_tabSelection.TabPages.Add(c_tabPageVoxelAttributes);
            c_tabSelection.TabPages.Add(c_tabPageClip);
            // The isosurface tool strip is offered only for non-thematic voxels, outside
            // voxel-only mode, and when editing has not been disabled. It reads m_vi, so m_vi must
            // be set first.
            if (!m_bVoxelOnly && !m_vi.Thematic && !m_bDisableIsosurfaceEditing)
                ShowIsoSurfaceToolStrip();
            ShowTabControls();
        }

        private void ShowSurfaceControls()
        {
            HideAllTabPages();
            c_tabSelection.TabPages.Add(c_tabPageSurfaceAttributes);
            c_tabSelection.TabPages.Add(c_tabPageClip);
            ShowTabControls();
        }

        private void Show2DControls()
        {
            HideAllTabPages();
            c_tabSelection.TabPages.Add(c_tabPage2DAttributes);
            ShowTabControls();
        }

        private void ShowGroupControls()
        {
            HideAllTabPages();
            c_tabSelection.TabPages.Add(c_tabPageGroupAttributes);
            if (m_g3 != null && m_g3.IsArcLYR3DGroup)
            {
                c_3dGroupTrans.Visible = true;
                c_colEdit3d.Visible = false;
                c_lbl3dCol.Visible = false;
            }
            else
            {
                c_3dGroupTrans.Visible = false;
                c_colEdit3d.Visible = true;
                c_lbl3dCol.Visible = true;
            }
            c_tabSelection.TabPages.Add(c_tabPageClip);
            ShowTabControls();
        }

        private void ShowPlaneControls()
        {
            HideAllTabPages();
            c_tabSelection.TabPages.Add(c_tabPagePlaneAttributes);
            c_tabSelection.TabPages.Add(c_tabPageClip);
            ShowTabControls();
        }

        private void ShowInterpretationControls()
        {
            HideAllTabPages();
            c_tabSelection.TabPages.Add(c_tabPageInterpretationAttributes);
            c_tabSelection.TabPages.Add(c_tabPageClip);
            ShowTabControls();
        }

        private void ShowInterpretationItemControls()
        {
            HideAllTabPages();
            c_tabSelection.TabPages.Add(c_tabPageInterpretationAttributes);
            c_tabSelection.TabPages.Add(c_tabPageClip);

            ShowTabControls();
        }

        private void ShowVectorControls()
        {
            HideAllTabPages();
            c_tabSelection.TabPages.Add(c_tabPageVectorAttributes);
            c_tabSelection.TabPages.Add(c_tabPageClip);

            // Only show the properties button if we have a source vector to draw directions along
            bool isVectorFileAvailable = !string.IsNullOrEmpty(m_veci.Source) && File.Exists(m_veci.Source);
            vectorPropertiesButton.Visible = isVectorFileAvailable;
            vectorPropertiesButton.Enabled = isVectorFileAvailable;

            // Show or hide separators that contain vector direction control
            vectorSeparator2.Visible = isVectorFileAvailable;
            vectorSeparator3.Visible = isVectorFileAvailable;

            // Move vector direction proper, also since vectors are progressive volume iso-surfaces,
            // the direction solid/transparent relates to clip: i.e. solid/overlapping scenarios
            // and must be grouped for user editing. In addition, we should always display the vector
            // pod, as this browser should only be used for vectors.
            vectorDirectionControl.Top = c_clipSpatial.Bottom + 2;
            vectorDirectionControl.Visible = true;
            vectorDirectionControl.Enabled = true;

            ShowTabControls();
        }

        /// <summary>
        /// Tells the properies pod not to allow digitization of any new plane.
        /// </summary>
        public void DisableAddPlane()
        {
            c_butAddPlane.Enabled = false;
        }

        /// <summary>
        /// Called when this panel in re-activated by opening up the dddviewer window again.
        /// </summary>
        public void Activated()
        {
            // Update voxel statistics data, since during voxel transparency change, we update statistics data without update the tool panel;
            // and since voxel is static don't have time series, we can't expect to fire the time series event to handle the stats update
            if (g_voxStatsDlg != null && !g_voxStatsDlg.IsDisposed && g_voxStatsDlg.Visible &&
                m_vi != null && g_viLastStats != m_vi)
            {
                g_viLastStats = m_vi;
                SyncVoxelProperties();
            }

            // Update vector statistics data
            if (g_vectorStatsDlg != null && !g_vectorStatsDlg.IsDisposed && g_vectorStatsDlg.Visible &&
                m_veci != null && g_veciLastStats != m_veci)
            {
                g_veciLastStats = m_veci;
                SyncVectorProperties();
            }
            // Update voxel display warning
            UpdateVoxelDisplayWarning();
        }

        public void Reconnect()
        {
            // The digitizing and voxel slicer state is captured before the document reconnects,
            // because Connect clears the tree. Connect uses these flags to restart the tools
            // afterwards.
            WasDigitizing = View.IsDigitizing;
            if (WasDigitizing)
            {
                WasVoxelSlicing = DDDView.IsVoxelSlicerEnabled();
            }
            // Records which voxels were down-sampled before the reload. Connect then turns
            // lowering off for those same voxels.
            UpdateListOfPreviousDownsampledVoxels();
            c_treeLayers.SaveCurrentlyCollapsedNodes();
            // The collapsed nodes and scroll position are saved here and restored at the end of
            // Connect, so the tree looks unchanged after a rebuild.
            m_lastScrollPosition = c_treeLayers.GetScrollPosition();
            if (DocView != null)
            {
                DocView.ConnectCallback();
            }
            c_treeLayers.Invalidate();
        }

        public void Connect(Engine.Map.SWIG.view_contents curContents)
        {
            // m_bInternal stays set for the whole rebuild, and update, expand/collapse and
            // invalidate events are suppressed until the matching resets at the end. Those resets
            // must stay paired with these.
            m_bInternal = true;
            c_treeLayers.BeginUpdate();
            c_treeLayers.SuppressBeforeExpandAndBeforeCollapseEvents = true;
            c_treeLayers.SuppressInvalidateEvent = true;
            c_treeLayers.SelectedNode = null;
            m_nodePlanes.Nodes.Clear();
            m_node3D.Nodes.Clear();
            // The node selection is backed up after the child nodes are cleared.
            // RestoreNodeSelection near the end reapplies it to the rebuilt nodes.
            c_treeLayers.BackupNodeSelection();
            m_pi = null;
            m_vi = null;
            m_si = null;
            m_pi = null;
            m_g2 = null;
            m_g3 = null;
            m_veci = null;
            DisableActionControls();
            HideControls();

            HideWireframeButtons();
            int newSplitTop;
            // The splitter is placed only on the first connect, at half the height. It is clamped
            // so that both panels keep their minimum sizes; later user moves are preserved.
            if (!m_bInitialSplitterSize)
            {
                // Compute a good default splitter position based on the splitter size
                newSplitTop = c_splitContainer.Height / 2;
                newSplitTop = Math.Max(c_splitContainer.Panel1MinSize, newSplitTop);
                newSplitTop = Math.Min(c_splitContainer.Height - c_splitContainer.Panel2MinSize, newSplitTop);
                c_splitContainer.SplitterDistance = newSplitTop;

                m_bInitialSplitterSize = true;
            }

            DefaultPlane = null;

            c_editReliefGrid.Filters = new FileFilters[] { FileFilters.grd | FileFilters.ArcBin | FileFilters.img | FileFilters.seg | FileFilters.geotiff | FileFilters.jpg | FileFilters.png | FileFilters.bil };

            int voxels = 0;

            foreach (Engine.Map.SWIG.plane_info plane_info in curContents.Planes)
            {
                PlaneInfo pi = new PlaneInfo(plane_info);
                TreeNode tnPlane;
                // The plane named as the scene default gets the "curplane" key prefix, so it can
                // be told apart from the other planes.
                if (pi.Name == curContents.DefaultPlane)
                    tnPlane = AddNode(m_nodePlanes, _n("curplane"), pi.Name, -1, pi, true, pi.Visible);
                else
                    tnPlane =AddNode(m_nodePlanes, _n("plane"), pi.Name, -1, pi, true, pi.Visible);

                foreach (Engine.Map.SWIG.group_2d_info group_2d_info in plane_info.Groups)
                {
                    Group2DInfo g2 = new Group2DInfo(group_2d_info);
                    string groupPrefix;
                    if (g2.Type == Engine.Map.SWIG.GROUP_2D_TYPE.group_2d_type_agg)
                        groupPrefix = _n("agg");
                    else if (g2.Type == Engine.Map.SWIG.GROUP_2D_TYPE.group_2d_type_ext)
                        groupPrefix = _n("ext");
                    else if (g2.Type == Engine.Map.SWIG.GROUP_2D_TYPE.group_2d_type_bing)
                        groupPrefix = _n("bing");
                    else
                        groupPrefix = _n("group");
                    AddNode(tnPlane, groupPrefix, g2.Name, -1, g2, true, g2.Visible);
                }
            }

            foreach (Engine.Map.SWIG.voxel_info voxel_info in curContents.Voxels)
            {
                VoxelInfo vi = new VoxelInfo(voxel_info);
                string name;

                // color repsentation of voxel
                if (vi.Thematic)
                    name = _n("vox_thematic");
                else
                    name = _n("vox");
                AddNode(m_node3D, name, vi.Name, vi.Number, vi, true, vi.Visible);
                voxels++;
            }
            foreach (Engine.Map.SWIG.surface_info surface_info in curContents.Surfaces)
            {
                SurfaceInfo si = new SurfaceInfo(surface_info);
                TreeNode tnSurface = AddNode(m_node3D, _n("surface"), si.Name, si.Number, si, true, si.Visible);
                foreach(ChildSurface cs in si.ChildSurfaces)
                {
                    AddNode(tnSurface, null, cs.Name, si.Number, cs, true, cs.Visible);
                }
            }
            foreach (Engine.Map.SWIG.group_3d_info group_3d_info in curContents.Groups)
            {
                Group3DInfo g3 = new Group3DInfo(group_3d_info);
                var titleName = _n("group");
                if (g3.IsArcLYR3DGroup)
                {
                    titleName = _n("lyr3d");
                }
                AddNode(m_node3D, titleName, g3.Name, g3.Number, g3, true, g3.Visible);
            }
            foreach (Engine.Map.SWIG.interpretation_info interpretation_info in curContents.Interpretations)
            {
                ShowWireframeButtons();
                InterpretationGroupInfo ii = new InterpretationGroupInfo(interpretation_info);
                // Interpretations stored in a file geodatabase (.gdb, any case) are loaded through
                // the geodatabase, which resolves section names. All other files use the item
                // names directly.
                bool isFileGeoDatabase = string.Compare(Path.GetExtension(ii.FileName), _n(".gdb"), true) == 0;

                if (!isFileGeoDatabase)
                {
                    TreeNode stringFileRootNode = AddNode(m_node3D, _n("interp"), ii.Name, ii.Number, ii, true, ii.Visible);
                    AddInterpretationItems(ii, stringFileRootNode);
                }
                else
                {
                    TreeNode stringFileRootNode = AddNode(m_node3D, _n("interp_fgdb"), ii.Name, ii.Number, ii, true, ii.Visible);
                    AddFGDBInterpretationItems(ii, stringFileRootNode);
                }
            }
            // The active geostring is only changed when neither interpretation editing nor
            // digitizing is in progress, so a running edit keeps its target.
            if (!View.IsEditingInterpretations && !View.IsDigitizing)
            {
                if (curContents.Interpretations.Count > 0)
                {
                    // Convenient shortcut to editing interpretations since only one geostring is allowed at the moment....
                    SetActiveGeostringForEditInterpretations(new InterpretationGroupInfo(curContents.Interpretations[0]).FileName);
                }
                else
                {
                    SetActiveGeostringForEditInterpretations(string.Empty);
                }
            }
            // There is a digitizer geostring setup even if no interpretations, so only unset the digitized interpretation
            // if it is NOT set. The problem here is that if an interpretation is deleted while still in digitizer mode,
            // we need to reset the digitized string, so enter this filter
            else if (View.IsDigitizing && curContents.Interpretations.Count == 0)
            {
                SetActiveGeostringForEditInterpretations(string.Empty);
            }
            foreach (Engine.Map.SWIG.vector_info vector_info in curContents.Vectors)
            {
                VectorInfo vi = new VectorInfo(vector_info);
                AddNode(m_node3D, _n("vectors"), vi.Name, vi.Number, vi, true, vi.Visible);
            }
            c_treeLayers.RestoreCurrentlyCollapsedNodes();
            // Voxels that were down-sampled before the reload have on-the-fly lowering switched
            // off. The saved list is then refreshed from the new voxel infos.
            if (voxels > 0)
            {
                if (m_previousDownsampledVoxels.Count > 0)
                {
                    List<VoxelInfo> currentVois = GetVoxelsInfos();
                    foreach(VoxelInfo oldvoxel in currentVois)
                    {
                        if (m_previousDownsampledVoxels.Contains(oldvoxel.Name))
                        {
                            DDDView.SetVoxelOnTheFlyResolutionLowering(oldvoxel.Name, false);
                        }
                    }
                    UpdateListOfPreviousDownsampledVoxels();
                }
            }
            // Reset the digitzer if needed
            if (WasDigitizing)
            {
                View.StartDigitizing();
                // If the voxel slicer was used, we need to reenable it since at this point, voxels are
                // loaded
                if (WasVoxelSlicing)
                {
                    if (voxels > 0)
                    {
                        View.RestartVoxelSlicer();
                    }
                }
            }
            UpdateDigitizerButtonCheckedState();
            c_showSlicerButton.Visible = false;
            c_treeLayers.RestoreNodeSelection();
            c_treeLayers.EndUpdate();
            // Invalidate suppression is lifted only after EndUpdate. The scroll position is
            // restored before the refresh.
            c_treeLayers.SuppressInvalidateEvent = false;
            c_treeLayers.SetScrollPosition(m_lastScrollPosition);
            c_treeLayers.Refresh();
            c_treeLayers.SuppressBeforeExpandAndBeforeCollapseEvents = false;
            c_treeLayers.Invalidate();
            m_bInternal = false;
        }

        /// <summary>
        /// Store the current nodes collapsed state.
        /// These nodes are the ones collapsed that should be saved in the configure xml.
        /// </summary>
        /// <returns>List of nodes key values that are collapsed.</returns>
        public List<string> GetNodesCollapsedState()
        {
            return c_treeLayers.GetNodesCollapsedState();
        }

        /// <summary>
        /// Sets nodes specified in param to collapse on the tree, if certain nodes are expanded they are collapsed
        /// and vice-versa.
        /// This setting of nodes collapsed state is used for setting of the view after configure.
        /// </summary>
        /// <param name="collapsedNodes">List of nodes that should be collapsed in the nodes tree.</param>
        public void SetNodesCollapsedState(List<string> collapsedNodes)
        {
            c_treeLayers.SetNodesCollapsedState(collapsedNodes);
        }

        private void AddInterpretationItems(InterpretationGroupInfo ii, TreeNode stringFileRootNode)
        {
            foreach (var item in ii.Items)
            {
                AddInterpretationItemNode(stringFileRootNode, item.Value, ii.Number);
            }
        }

        private void AddInterpretationItemNode(TreeNode parentNode, InterpretationItem item, int order)
        {
            string name = item.Name;
            Guid sectionGUID = item.SecondaryGuid;
            Guid result;
            // Names of items with a secondary guid may start with a 38-character braced guid. That
            // prefix is stripped only when it actually parses as a guid, so a plain long name is
            // kept whole.
            if (sectionGUID != Guid.Empty)
                if (name.Length > 38)
                    if (Guid.TryParse(name.Substring(0, 38), out result))
                        name = name.Substring(38);


            TreeNode node = AddNode(parentNode, null, name, order, item, true, item.Visible);

            foreach (var ch in item.ChildItems)
                AddInterpretationItemNode(node, ch.Value, order);
        }

        private void AddFGDBInterpretationItems(InterpretationGroupInfo ii, TreeNode stringFileRootNode)
        {
            // The geodatabase is opened once for all items and disposed when the loop ends.
            // Section names are looked up in it.
            using (IGeoString stringFGDBModel = GeoString.ArcOpen(ii.FileName))
            {
                foreach (var stringKeyValue in ii.Items)
                {
                    TreeNode stringFolderNode = AddNode(stringFileRootNode, null, stringKeyValue.Value.Name, ii.Number, stringKeyValue.Value, true, stringKeyValue.Value.Visible);
                    foreach (var coreholeKeyValue in stringKeyValue.Value.ChildItems)
                    {
                        Guid sectionGUID = coreholeKeyValue.Value.SecondaryGuid;
                        string nodeName = string.Empty;
                        GetSectionName(stringFGDBModel, sectionGUID, out nodeName);
                        if (!string.IsNullOrEmpty(nodeName))
                        {
                            //to avoid nodes with the same name
                            int index = 2;
                            while (stringFolderNode.Nodes.ContainsKey(nodeName))
                            {
                                string strIndex = string.Format(_n(" ({0})"), index);
                                string previousStrIndex = string.Format(_n(" ({0})"), index - 1);
                                if (nodeName.EndsWith(previousStrIndex))
                                {
                                    nodeName = nodeName.Remove(nodeName.LastIndexOf(previousStrIndex));
                                }
                                nodeName = string.Format(_n("{0}{1}"), nodeName, strIndex);
                                index++;
                            }
                            TreeNode node = AddNode(stringFolderNode, null, nodeName, ii.Number, coreholeKeyValue.Value, true, coreholeKeyValue.Value.Visible);
                            // The node Name is set so that the ContainsKey check above finds this
                            // entry when later siblings are checked.
                            node.Name = nodeName;
                        }
                    }
                }
            }
        }

        private void GetSectionName(IGeoString stringFGDBModel, Guid sectionGUID, out string sectionName)
        {
            sectionName = string.Empty;
            if (stringFGDBModel.DoesSectionExist(sectionGUID))
            {
                var corehole = stringFGDBModel.GetSectionProperties(sectionGUID);
                sectionName = corehole.Name;
                Guid result;
                // Same 38-character guid prefix rule as for interpretation item names. The prefix
                // is removed only when it parses.
                if (sectionName.Length > 38)
                    if (Guid.TryParse(sectionName.Substring(0, 38), out result))
                        sectionName = sectionName.Substring(38);
            }
        }

        private void c_treeLayers_NodeKeyRequested(object sender, NodeKeyRequestEventArgs e)
        {
            // Builds the node key from the node's text, or the plane name for planes, followed by
            // each ancestor's text or plane name joined with "_". Keys are unique only as long as
            // these paths are.
            string path;
            if (e.Node.Tag is PlaneInfo)
                path = (e.Node.Tag as PlaneInfo).Name;
            else
                path = e.Node.Text;

            TreeNode parent = e.Node.Parent;
            while (parent != null)
            {
                if (parent.Tag is PlaneInfo)
                    path = string.Format("{0}_{1}", path, (parent.Tag as PlaneInfo).Name);
                else
                    path = string.Format("{0}_{1}", path, parent.Text);

                parent = parent.Parent;
            }
            e.NodeKey = path;
        }

        #region Voxel Down-Sampling Warning

        /// <summary>
        /// Compute voxel down sampling factor
        /// </summary>
        /// <returns>The voxel down sampling factor.</returns>
        private int GetVoxelDownSamplingFactor()
        {
            int downSamplingFactor = 1;
            if(m_vi != null && m_vi.CurrentResolutionIndex > 0 )
            {
                // Each resolution index halves the display resolution, so the factor is 2 to the
                // index: index 1 gives 2, index 3 gives 8, and the label shows "8:1".
                downSamplingFactor = (int)Math.Pow(2, m_vi.CurrentResolutionIndex);
            }
            return downSamplingFactor;
        }

        /// <summary>
        /// This updates the visibility of the voxel display warning controls
        /// between the buttons plot/save and the 
        /// properties title bar depending on if all displayed voxels are at full
        /// resolution or not. 
        /// 
        /// Since all voxels are down-sampled en mass 
        /// (their respective resolutions are the same no matter how many are 
        /// displayed) we just choose the first one to check the resampling factor.
        /// </summary>
        public void UpdateVoxelDisplayWarning()
        {
            if (m_vi != null)
            {
                // Get any voxels current resolution index. This flag is same
                // for all vouxels since we lower voxels en mass.
                int resIndex = 0;
                // The resolution index is read from the view here rather than trusted from the
                // cached VoxelInfo. It is then stored back so GetVoxelDownSamplingFactor sees the
                // current value.
                View.GetVoxelCurrentResolutionIndex(m_vi.Name, ref resIndex);
                m_vi.CurrentResolutionIndex = resIndex;

                int downSamplingFactor = GetVoxelDownSamplingFactor();

                c_voxelDisplayLabel1.Text = _("Resampled voxel display");
                c_voxelDisplayLabel2.Text = string.Format(_n("{0}:1"), downSamplingFactor);

                if (m_vi.CurrentResolutionIndex > 0)
                {
                    ShowVoxelDisplayWarningControls();
                }
                else
                {
                    HideVoxelDisplayWarningControls();
                }
            }
            else
            {
                HideVoxelDisplayWarningControls();
            }

        }

        private void ShowVoxelDisplayWarningControls()
        {
            c_voxelResamplePanel.Visible = true;
        }

        private void HideVoxelDisplayWarningControls()
        {
            c_voxelResamplePanel.Visible = false;
        }

        #endregion

        #region Slicer
        private void c_showSlicerButton_Click(object sender, EventArgs e)
        {
            if (View.IsDigitizing)
            {
                View.EndDigitizing();
            }
            else
            {
                // Internal logging for product improvement
                Core.Rights.LogPerformance("Reference Plane Panel", "Open Tool", "1",
                    new Dictionary<string, string> {
                        { "OpenMethod", "Attributes" }
                    }
                );

                View.StartDigitizing();
            }
            UpdateDigitizerButtonCheckedState();
        }

        public void UpdateDigitizerButtonCheckedState()
        {
            if (View.IsDigitizing)
            {
                c_showSlicerButton.FlatStyle = FlatStyle.Flat;
            }
            else
            {
                c_showSlicerButton.FlatStyle = FlatStyle.Standard;
            }
            c_butDigitizer.Checked = View.IsDigitizing;

        }

        public void EndDigitizing()
        {
            View.EndDigitizing();
            UpdateDigitizerButtonCheckedState();
        }

        public void UncheckEditInterpretationsButton()
        {
            c_butEditInterpretation.Checked = false;
        }

        public void DisableEditInterpretationsButton()
        {
            c_butEditInterpretation.Enabled = false;
        }

        public void EnableEditInterpretationsButton()
        {
            c_butEditInterpretation.Enabled = true;
        }

        public void HideWireframeButtons()
        {
            c_butEditInterpretation.Visible = false;
            toolStripButtonWireframe.Visible = false;
        }

        public void ShowWireframeButtons()
        {
            c_butEditInterpretation.Visible = true;
            toolStripButtonWireframe.Visible = true;
        }

        public void DisableDigitizerButton()
        {
            c_butDigitizer.Enabled = false;
        }

        public void EnableDigitizerButton()
        {
            c_butDigitizer.Enabled = true;
        }

        public void HideDigitizerButton()
        {
            c_butDigitizer.Visible = false;
            toolStripSeparator8.Visible = false;
        }

        public void ShowDigitizerButton()
        {
            c_butDigitizer.Visible = true;
            toolStripSeparator8.Visible = true;
        }
        #endregion
        #region Voxel Previous Down-Sampling Feature

        public List<VoxelInfo> GetVoxelsInfos()
        {
            List<VoxelInfo> voi = new List<VoxelInfo>();
            foreach (TreeNode tn in m_node3D.Nodes)
            {

                if (tn.Tag is VoxelInfo)
                {
                    voi.Add(tn.Tag as VoxelInfo);
                }
            }
            return voi;
        }

        public VoxelInfo GetVoxelInfo(string name)
        {
            VoxelInfo voi = null;
            foreach (TreeNode tn in m_node3D.Nodes)
            {

                // Name matching is exact and case-sensitive. Returns null when no voxel matches.
                if (tn.Tag is VoxelInfo && string.Compare((tn.Tag as VoxelInfo).Name, name)==0)
                {
                    voi = tn.Tag as VoxelInfo;
                    break;
                }
            }
            return voi;
        }

        public void UpdateListOfPreviousDownsampledVoxels()
        {
            m_previousDownsampledVoxels.Clear();
            List<VoxelInfo> currentVois = GetVoxelsInfos();
            foreach (VoxelInfo voi in currentVois)
            {
                if (voi.CurrentResolutionIndex > 0)
                {
                    m_previousDownsampledVoxels.Add(voi.Name);
                }
            }
        }

        #endregion

        /// <summary>
        /// Initialize our tool panel for usage.
        /// </summary>
        /// <param name="sender">Our tool panel.</param>
        /// <param name="e">Empty arguments.</param>
        private void ToolsControl_Load(object sender, EventArgs e)
        {
            // Hide unnecessary controls in our UI
            HideControls();

            // Disable all controls that are not currently available, since nothing is loaded
            DisableActionControls();

            // Hide all controls that are not necessary since these undocumented buttons should not
            // be available at the moment.
            HideWireframeButtons();

            // Hide all controls that are not necessary since these undocumented buttons should not
            // be available at the moment. 
            HideDigitizerButton();
        }

        /// <summary>
        /// Sets up for a voxel options after reading command line params or
        /// loading a specific configure file. Mainly this involves moving the
        /// color button to the centre of the color bar and hiding the color bar.
        /// </summary>
        public void SetVoxelViewerOptions()
        {
            // Move the color button centre location to the old centre of
            // the color bar and hide the color bar itself since this is no longer necessary
            // with the color button reuse.
            int colorButtonWidth = (c_btnVectorColor.Right - c_btnVectorColor.Left);
            int colorButtonHalfWidth = colorButtonWidth / 2;

            // Half the bar width is measured from the button's left edge, so the button is centred
            // on where the bar was. For example, left 10, bar right 110 and button width 20 give a
            // new left of 50.
            int colorBarHalfWidth = (c_btnVectorColorBar.Right - c_btnVectorColor.Left)/2;

            int curColorButtonCentre = c_btnVectorColor.Left + colorBarHalfWidth;
            int newColorButtonLeftPoint = curColorButtonCentre - colorButtonHalfWidth;

            c_btnVectorColorBar.Visible = false;
            c_btnVectorColor.Location = new Point(newColorButtonLeftPoint, c_btnVectorColor.Top);
        }

        /// <summary>
        /// Applies attribute controls and functionality for voxel only usage mode.
        /// </summary>
        public void SetVoxelOnly(out bool isVectorVoxel)
        {
            m_bVoxelOnly = true;
            isVectorVoxel = false;
            Text = _("Properties");
            c_splitContainer.Panel1Collapsed = true;
            c_toolStrip.Visible = false;

            HideIsoSurfaceToolStrip();
            HideColourBarLegendButton();
            c_showSlicerButton.Visible = false;

            // Vectors take precedence: if any vector node exists it is selected and isVectorVoxel
            // is true. Otherwise the first voxel is used, and if neither exists nothing is synced.
            foreach (TreeNode tn in m_node3D.Nodes)
            {
                if (tn.Tag is VectorInfo)
                {
                    m_veci = tn.Tag as VectorInfo;
                    SyncVectorProperties();
                    isVectorVoxel = true;
                    return;
                }
            }
            foreach (TreeNode tn in m_node3D.Nodes)
            {
                if (tn.Tag is VoxelInfo)
                {
                    m_vi = tn.Tag as VoxelInfo;
                    SyncVoxelProperties();
                    isVectorVoxel = false;
                    return;
                }
            }
        }

        private void ShowIsoSurfaceToolStrip()
        {
            isosurfaceToolStrip.Visible = true;
            isosurfaceToolStrip.Enabled = true;
            // The isosurface button is enabled only when the voxel's clip range differs from the
            // full data limits.
            if (m_vi.ClipData.LowerBound != c_clipData.Limits.LowerBound || m_vi.ClipData.UpperBound != c_clipData.Limits.UpperBound)
            {
                isosurfaceToolStripButton.Enabled = true;
            }
            else
            {
                isosurfaceToolStripButton.Enabled = false;
            }
        }

        private void HideIsoSurfaceToolStrip()
        {
            isosurfaceToolStrip.Enabled = false;
            isosurfaceToolStrip.Visible = false;

        }

        private void HideColourBarLegendButton()
        {
            var tabWidth = c_tabPageVoxelAttributes.Width;
            var buttonWidth = c_btnVoxelColor.Width;
            var buttonLocation = c_btnVoxelColor.Location;
            // Centres the voxel colour button horizontally in the tab, because the colour bar
            // legend button next to it is hidden.
            int left = (tabWidth - buttonWidth) / 2;
            int top = buttonLocation.Y;
            c_btnVoxelColor.Location = new Point(left, top);

            c_btnPlotColourBar.Visible = false;
            c_btnPlotColourBar.Enabled = false;
        }

        #endregion
    }
}
