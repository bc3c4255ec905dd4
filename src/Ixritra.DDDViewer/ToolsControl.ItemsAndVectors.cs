/*
 * Handles the layer tree's menu, keyboard, mouse and drag-and-drop events, and fills the property
 * panels for vectors, transparency and clipping in the tools control. Tree selections drive
 * removal, deletion, reordering and the multi-selection panels, each acting through the shared
 * View object, with Reconnect called after removals and reorders to rebuild the tree. Commands
 * sent to GP are wrapped by switching its environment to interface mode and back to batch mode in
 * a finally block. The shared m_bInternal flag is raised while code writes values into controls,
 * so the guarded change handlers don't send those values back to the view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Drawing = System.Drawing;
using Ixritra.Engine.Core.SWIG;
using Ixritra.DotNetTools;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX;
using Ixritra.GUI;
using Ixritra.Engine.Map.SWIG;

namespace Ixritra.DDDViewer
{
    public partial class ToolsControl : TranslateUserControl
    {
        #region Event handlers

        /// <summary>
        /// Opens the metadata viewer for one selected layer: it needs exactly one selected node,
        /// info that reports metadata XML, and a GP object; it then sets the DATA_FILE and
        /// DATA_TYPE parameters and runs the viewer command.
        /// </summary>
        private void metadataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!c_treeLayers.HasSingleSelectedNode)
                return;

            InfoClass iClass = c_treeLayers.SingleSelectedNode.Tag as InfoClass;

            if (!iClass.HasMetadataXML)
                return;

            if (GP == null) return;

            try
            {
                // iStatus receives the command status by reference; it is not read again here.
                int iStatus = 0;
                // Interface mode is set before the parameters are filled. The finally block
                // restores batch mode even on an exception or on the early return below.
                GP.SetCommandEnvironment(IOBJ_GP.COMMAND_ENVIRONMENT.INTERFACE_COMMAND);
                GP.sSetParameter_GP(_n("METADATA"), _n("DATA_FILE"), iClass.FileName);
                // The first matching type test sets DATA_TYPE. Any other info type, and any 2D
                // group that is not a grid, returns without running the command; batch mode is
                // still restored by finally.
                if (iClass is InterpretationGroupInfo)
                    GP.sSetParameter_GP(_n("METADATA"), _n("DATA_TYPE"), _n("Geostring"));
                else if (iClass is VoxelInfo)
                    GP.sSetParameter_GP(_n("METADATA"), _n("DATA_TYPE"), _n("Voxel"));
                else if (iClass is VectorInfo)
                    GP.sSetParameter_GP(_n("METADATA"), _n("DATA_TYPE"), _n("Voxel"));
                else if (iClass is SurfaceInfo)
                    GP.sSetParameter_GP(_n("METADATA"), _n("DATA_TYPE"), _n("Geosurface"));
                else if ((iClass is Group2DInfo)
                    && ((Group2DInfo)iClass).Type == GROUP_2D_TYPE.GRID_2D)
                {
                    GP.sSetParameter_GP(_n("METADATA"), _n("DATA_TYPE"), _n("Grid"));
                    // For 2D grids, DATA_FILE is overwritten with the raster name including its
                    // qualifier, replacing the plain file name set above.
                    GP.sSetParameter_GP(_n("METADATA"), _n("DATA_FILE"), ((Group2DInfo)iClass).RasterFileNameWithQualifier);

                }
                else return;
                GP.sExecuteCommand_GP(_n("[DOTNET] geogxnet.dll(Ixritra.GX.ViewMeta.ViewMetadata;RunDirect)"), null, IntPtr.Zero, ref iStatus);
            }
            finally
            {
                GP.SetCommandEnvironment(IOBJ_GP.COMMAND_ENVIRONMENT.BATCH_COMMAND);
            }
        }
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            c_treeLayers.SelectAll();
        }
        private void selectNoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            c_treeLayers.SelectNone();
        }
        /// <summary>
        /// True when the fixed 3D root node is part of the tree's selection.
        /// </summary>
        private bool Is3DNodeSelected()
        {
            return c_treeLayers.IsSelected(m_node3D);
        }
        /// <summary>
        /// True when the fixed Planes root node is part of the tree's selection.
        /// </summary>
        private bool IsPlanesNodeSelected()
        {
            return c_treeLayers.IsSelected(this.m_nodePlanes);
        }
        /// <summary>
        /// Handles Ctrl+A, F2 and Delete only while the tree has focus. Returning true marks the
        /// key as consumed. Every other key, or any key while the tree is unfocused, goes to the
        /// base implementation.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) // to catch control-a
        {
            if (c_treeLayers.Focused && keyData == (Keys.A | Keys.Control))
            {
                c_treeLayers.SelectAll();
                return true;
            }
            if (c_treeLayers.Focused && keyData == Keys.F2)
            {
                StartLabelEdit();
                return true;
            }
            if (c_treeLayers.Focused && keyData == Keys.Delete)
            {
                // RemoveItems runs when AtLeastOneNonChildItemSelected holds. Otherwise
                // DeleteItems runs only when OnlyChildSurfaceItemsSelected holds. In every case
                // Delete is reported as handled, even if nothing ran.
                if (AtLeastOneNonChildItemSelected())
                    RemoveItems();
                else if (OnlyChildSurfaceItemsSelected())
                    DeleteItems();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteItems();
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveItems();
        }

        /// <summary>
        /// Permanently deletes the selected child surfaces after a Yes/No prompt. The guard repeats
        /// the selection rule, so the menu item and the Delete key behave the same.
        /// </summary>
        private void DeleteItems()
        {
            if (!OnlyChildSurfaceItemsSelected())
                return;
            DialogResult res = MessageBox.Show(this, _("This will delete the selected surfaces(s) permanently.\r\nAre you sure?"), _("Deleting Surface(s)"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (res == DialogResult.Yes)
            {
                // ToList takes a fixed snapshot of the selected child surfaces before any deletion
                // call reaches the view.
                List<ChildSurface> surfacesToDelete = c_treeLayers.AllSelectedNodes
                .Where(n => n.Tag is ChildSurface)
                .Select(n => n.Tag as ChildSurface)
                .ToList();
                // Each surface is named to the view by its group's name and its primary GUID.
                foreach (ChildSurface surf in surfacesToDelete)
                    View.DeleteChildSurface(surf.Group.Name, surf.PrimaryGuid);
            }
        }

        /// <summary>
        /// Removes the selected layers in stages. Planes go first. Then interpretation editing or
        /// wireframing tied to a selected group is ended. Then the remaining nodes are removed by
        /// their text, digitizing is closed if needed, and Reconnect re-syncs the tree.
        /// </summary>
        private void RemoveItems()
        {
            if (!AtLeastOneNonChildItemSelected())
                return;
            // Holds the plane nodes the view reported as removed, so their child nodes can be
            // skipped in the general pass below.
            List<TreeNode> removedNodes = new List<TreeNode>();
            foreach (TreeNode node in c_treeLayers.AllSelectedNodes)
                if (node.Tag is PlaneInfo && View.bRemovePlane((node.Tag as PlaneInfo).Name, false))
                    removedNodes.Add(node);

            // Editing is ended when a selected group's file matches the file being edited,
            // compared case-insensitively. The break ensures EndEditingInterpretations is called
            // at most once.
            if (View.IsEditingInterpretations)
                foreach (TreeNode node in c_treeLayers.AllSelectedNodes)
                    if (node.Tag is InterpretationGroupInfo && string.Compare((node.Tag as InterpretationGroupInfo).FileName, View.CurrentGeostringFile, true) == 0)
                    {
                        View.EndEditingInterpretations();
                        break;
                    }
            // In the same way, wireframing is ended at most once, for the first selected
            // interpretation group whose file the view reports as wireframing.
            foreach (TreeNode node in c_treeLayers.AllSelectedNodes)
                if (node.Tag is InterpretationGroupInfo)
                {
                    InterpretationGroupInfo iGroup = node.Tag as InterpretationGroupInfo;
                    if (View.IsWireFraming(iGroup.FileName))
                    {
                        DocView.EndWireframing();
                        break;
                    }
                }

            // General pass: it skips the fixed 3D and Planes root nodes, skips plane nodes already
            // handled, and skips children of planes removed above. Every other selected node is
            // removed by its displayed text.
            foreach (TreeNode node in c_treeLayers.AllSelectedNodes)
            {
                if (node == m_node3D || node == m_nodePlanes)
                    continue;
                if (node.Tag is PlaneInfo)
                    continue;
                if (removedNodes.Contains(node.Parent))
                    continue;
                View.bRemove(node.Text, false);
            }

            // After removal, if digitizing is active and the view has become planar, the user is
            // told the section view panel will close, and digitizing is ended.
            if (View.IsDigitizing && View.IsViewPlanar)
            {
                MessageBox.Show(_("The Section View panel must now automatically close as your view is no longer 3D."),
                    _("Section View"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                View.EndDigitizing();
            }
            
            Reconnect();
        }

        /// <summary>
        /// Runs the plane-adding GX command in interface mode. Batch mode is restored afterwards
        /// even if the command throws.
        /// </summary>
        private void c_butAddPlane_Click(object sender, EventArgs e)
        {
            if (GP == null) return;

            int iStatus = 0;
            try
            {
                GP.SetCommandEnvironment(IOBJ_GP.COMMAND_ENVIRONMENT.INTERFACE_COMMAND);
                GP.sExecuteCommand_GP("[GX] v3dmap.gx", null, IntPtr.Zero, ref iStatus);
            }
            finally
            {
                GP.SetCommandEnvironment(IOBJ_GP.COMMAND_ENVIRONMENT.BATCH_COMMAND);
            }
        }

        /// <summary>
        /// Clicks on a checkbox are left to the tree. A right click on a node's label selects just
        /// that node. A left click on a label arms a possible drag. A click on empty space, or on a
        /// node outside its label, clears the selection, except a click on the expand/collapse
        /// glyph.
        /// </summary>
        private void c_treeLayers_MouseDown(object sender, MouseEventArgs e)
        {
            if (!c_treeLayers.IsMouseOverCheckBox())
            {
                TreeViewHitTestInfo info = c_treeLayers.HitTest(new Point(e.X, e.Y));
                if (info.Node != null)
                {
                    if (info.Node.Bounds.Contains(e.X, e.Y))
                    {
                        // Right Mouse Button used to make the node selected:
                        if (e.Button == MouseButtons.Right)
                        {
                            TreeNode node = info.Node;
                            c_treeLayers.SelectSingleNodeFromRMB(node);
                        }
                        else
                        {
                            // The args are built with Cancel false, and nothing changes Cancel
                            // before the check, so every left click on a label arms the drag.
                            TreeViewCancelEventArgs tvce = new TreeViewCancelEventArgs(
                                                                            info.Node, false, TreeViewAction.ByMouse);
                            if (!tvce.Cancel)
                            {
                                // The flag and the stored start point are state shared with the
                                // drag-start logic elsewhere in this class.
                                m_bAllowDrag = true;
                                m_ptDrag.X = e.X;
                                m_ptDrag.Y = e.Y;
                                // Capturing the mouse keeps mouse events coming to the tree while
                                // the pointer moves outside it.
                                c_treeLayers.Capture = true;
                            }
                        }
                        return;
                    }
                }

                // A hit on a node's label has already returned above, so this clears the selection
                // for empty space and for any other part of a node except the plus/minus glyph.
                if (info.Node == null || (info.Node != null && info.Location != TreeViewHitTestLocations.PlusMinus))
                    c_treeLayers.SelectNone();
            }
        }
        /// <summary>
        /// Accepts a drag only when it carries the custom format and its GUID string equals m_guid,
        /// so the drag came from this control. The target must be m_dragParentNode or one of its
        /// direct children; that shows a Move effect and a hint line, and anything else shows None.
        /// </summary>
        private void c_treeLayers_DragEnter(object sender, DragEventArgs e)
        {
            ClearDropHint();

            if (e.Data.GetDataPresent("Ixritra_3D_DragDrop", false) == true)
            {
                string drag_guid = (string)e.Data.GetData("Ixritra_3D_DragDrop");
                if (string.Compare(drag_guid, m_guid.ToString()) == 0)
                {
                    TreeViewHitTestInfo info = c_treeLayers.HitTest(c_treeLayers.PointToClient(new Point(e.X, e.Y)));
                    if (info.Node != null && (m_dragParentNode == info.Node || info.Node.Parent == m_dragParentNode))
                    {
                        e.Effect = DragDropEffects.Move;
                        DrawDropHint(info.Node);
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }

            try
            {
                // Tells the shell drop-target helper the chosen effect for its drag image. COM
                // failures are swallowed unless testing system mode is on, in which case they are
                // rethrown.
                DropTargetHelper.DragEnter(c_treeLayers, e.Data, new Point(e.X, e.Y), e.Effect);
            }
            catch (COMException exc)
            {
                if (ISys.bTestingSystemMode())
                {
                    throw exc;
                }
            }
        }

        /// <summary>
        /// Finishes a reorder drag. The hint is erased and the effect is computed before any
        /// reordering is done.
        /// </summary>
        private void c_treeLayers_DragDrop(object sender, DragEventArgs e)
        {
            ClearDropHint();

            if (e.Data.GetDataPresent("Ixritra_3D_DragDrop", false) == true)
            {
                // The effect is the source's allowed effects masked to Copy, so the reorder below
                // runs only when the source allowed Copy.
                e.Effect = e.AllowedEffect & DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }

            try
            {
                // The helper is told about the drop before the reorder, with the same COM-error
                // rule as in DragEnter.
                DropTargetHelper.Drop(e.Data, new Point(e.X, e.Y), e.Effect);
            }
            catch (COMException exc)
            {
                if (ISys.bTestingSystemMode())
                {
                    throw exc;
                }
            }

            if (e.Effect == DragDropEffects.Copy)
            {
                string drag_guid = (string)e.Data.GetData("Ixritra_3D_DragDrop");
                if (string.Compare(drag_guid, m_guid.ToString()) == 0)
                {
                    TreeViewHitTestInfo info = c_treeLayers.HitTest(c_treeLayers.PointToClient(new Point(e.X, e.Y)));
                    if (info.Node != null)
                        if (m_dragParentNode == info.Node || info.Node.Parent == m_dragParentNode)
                        {
                            // Dropping on the parent node leaves sAfterNodeName empty, while
                            // dropping on a sibling passes that sibling's text. For example,
                            // dropping selected layers B and C onto sibling A sends sAfterNodeName
                            // "A" and toMove ["B", "C"].
                            string sAfterNodeName = string.Empty;
                            List<string> toMove = new List<string>();
                            if (info.Node.Parent == m_dragParentNode)
                                sAfterNodeName = info.Node.Text;
                            // Every selected node's text is added in the tree's selection
                            // enumeration order, whatever its parent.
                            foreach (TreeNode node in c_treeLayers.AllSelectedNodes)
                                toMove.Add(node.Text);

                            // Tell the view to do the reordering:
                            View.ReorderGroups(sAfterNodeName, toMove, false);

                            // Then reconnect to the view to rebuild with the updated ordering:
                            Reconnect();
                        }
                }
            }
        }

        /// <summary>
        /// Repeats DragEnter's acceptance test on every move so the hint line follows the pointer.
        /// The previous hint is erased first.
        /// </summary>
        private void c_treeLayers_DragOver(object sender, DragEventArgs e)
        {
            ClearDropHint();

            if (e.Data.GetDataPresent("Ixritra_3D_DragDrop", false) == true)
            {
                string drag_guid = (string)e.Data.GetData("Ixritra_3D_DragDrop");
                if (string.Compare(drag_guid, m_guid.ToString()) == 0)
                {
                    TreeViewHitTestInfo info = c_treeLayers.HitTest(c_treeLayers.PointToClient(new Point(e.X, e.Y)));
                    if (info.Node != null && (m_dragParentNode == info.Node || info.Node.Parent == m_dragParentNode))
                    {
                        e.Effect = DragDropEffects.Move;
                        DrawDropHint(info.Node);
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }

            DropTargetHelper.DragOver(new Point(e.X, e.Y), e.Effect);
        }

        /// <summary>
        /// Draws a line along the node's bottom edge directly on the tree surface. It stores the
        /// endpoints and sets the flag so ClearDropHint can paint over exactly the same segment.
        /// </summary>
        private void DrawDropHint(TreeNode node)
        {
            using (Graphics g = c_treeLayers.CreateGraphics())
            {
                m_ptDropHint1.X = node.Bounds.Left;
                m_ptDropHint1.Y = node.Bounds.Bottom;
                m_ptDropHint2.X = node.Bounds.Right;
                m_ptDropHint2.Y = node.Bounds.Bottom;
                g.DrawLine(m_dragHintPen, m_ptDropHint1, m_ptDropHint2);
                m_bClearDropHint = true;
            }
        }

        /// <summary>
        /// Erases the last hint by redrawing the same segment with m_dragHintNoPen. The flag makes
        /// this a no-op when no hint is showing, so every drag event can call it first.
        /// </summary>
        private void ClearDropHint()
        {
            if (m_bClearDropHint)
            {
                using (Graphics g = c_treeLayers.CreateGraphics())
                {
                    g.DrawLine(m_dragHintNoPen, m_ptDropHint1, m_ptDropHint2);
                }
                m_bClearDropHint = false;
            }
        }

        /// <summary>
        /// Erases any hint and tells the helper the drag left the tree.
        /// </summary>
        private void c_treeLayers_DragLeave(object sender, EventArgs e)
        {
            ClearDropHint();
            DropTargetHelper.DragLeave(c_treeLayers);
        }

        /// <summary>
        /// Sends the change to the view only when the item supports transparency and the value
        /// differs. It then stores the new value on the item so later comparisons see it.
        /// </summary>
        private void SetItemTransparency(IItemTransparencyInfo item, int transparency)
        {
            if (item.SupportsTransparency && item.Transparency != transparency)
            {
                View.SetItemsTransparency(new uint[1] { item.ID }, transparency);
                item.Transparency = transparency;
            }       
        }

        /// <summary>
        /// Batch form of SetItemTransparency. ToList fixes the filtered set, so the IDs sent to the
        /// view and the items updated afterwards are the same. The view is called even when no item
        /// changed.
        /// </summary>
        private void SetItemsTransparency(IEnumerable<IItemTransparencyInfo> infoItems, int transparency)
        {
            List<IItemTransparencyInfo> changedInfos = infoItems
                .Where(i => i.SupportsTransparency && i.Transparency != transparency)
                .ToList();

            View.SetItemsTransparency(changedInfos.Select(i => i.ID), transparency);
            changedInfos.ForEach(delegate(IItemTransparencyInfo i) { i.Transparency = transparency; });
        }

        private void SetSelectedItemsAverageTransparency(int transparency)
        {
            SetItemsTransparency(TransparencyInfoSetFromMultipleSelection(), transparency);
        }

        /// <summary>
        /// Averages only the items that support transparency, using Math.Round's default
        /// round-half-to-even. For example, 10, 20 and 25 sum to 55, and 55/3 ≈ 18.33 rounds to 18,
        /// while 10 and 15 give 12.5, which rounds to 12. With no such items it returns false and
        /// leaves the output at 0.
        /// </summary>
        private bool TryGetItemsAverageTransparency(IEnumerable<IItemTransparencyInfo> infoItems, out int avgTransparency)
        {
            avgTransparency = 0;
            // get a list of those items supporting transparency
            List<IItemTransparencyInfo> transpItems = infoItems
                .Where(i => i.SupportsTransparency)
                .ToList();

            // if we have any at all compute average
            if (transpItems.Count > 0)
            {
                int transparencySum = 0;
                transpItems.ForEach(delegate(IItemTransparencyInfo i) { transparencySum += i.Transparency; });
                avgTransparency = (int)Math.Round((double)transparencySum / transpItems.Count);
                return true;
            }

            return false;
        }

        private bool TryGetSelectedItemsAverageTransparency(out int avgTransparency)
        {
            return TryGetItemsAverageTransparency(TransparencyInfoSetFromMultipleSelection(), out avgTransparency);
        }

        /// <summary>
        /// Expands the selection into the items that carry transparency. A surface with child
        /// surfaces contributes its children instead of itself. Interpretation groups and items
        /// contribute what their enumerators yield. Any other item, including a surface with no
        /// children, is added only if it implements IItemTransparencyInfo. The set keeps each item
        /// once even when a surface and its child are both selected.
        /// </summary>
        HashSet<IItemTransparencyInfo> TransparencyInfoSetFromMultipleSelection()
        {
            HashSet<IItemTransparencyInfo> infoSet = new HashSet<IItemTransparencyInfo>();

            IEnumerable<IItemInfo> selectedItems = c_treeLayers.AllSelectedNodes
                .Where(n => n.Tag is IItemInfo)
                .Select(n => n.Tag as IItemInfo);

            // transparency values are for each segment in the surface
            // so we must actually add each child segment's transparency to the list
            foreach (IItemInfo item in selectedItems)
                if (item is SurfaceInfo && (item as SurfaceInfo).ChildSurfaces.Count > 0)
                {
                    foreach (ChildSurface surf in (item as SurfaceInfo).ChildSurfaces)
                        if (!infoSet.Contains(surf))
                            infoSet.Add(surf);
                }
                else if (item is InterpretationGroupInfo)
                {
                    foreach (IItemTransparencyInfo item2 in EnumerateTransparencyInfosForInterpretationGroup(item as InterpretationGroupInfo))
                        if (!infoSet.Contains(item2))
                            infoSet.Add(item2);
                }
                else if (item is InterpretationItem)
                {
                    foreach (IItemTransparencyInfo item2 in EnumerateTransparencyInfosForInterpretationItem(item as InterpretationItem))
                        if (!infoSet.Contains(item2))
                            infoSet.Add(item2);
                }
                else if (item is IItemTransparencyInfo && !infoSet.Contains(item))
                    infoSet.Add(item as IItemTransparencyInfo);

            return infoSet;
        }

        /// <summary>
        /// Rebuilds the selection tabs for a multi-selection. All pages are hidden first. The
        /// multi-attribute page is added when any item supports transparency, and the clip page
        /// when the clip control accepts the common ranges. The tab controls are shown only if at
        /// least one page was added.
        /// </summary>
        private void TestForAndEnableMultiClippingControls()
        {
            bool clipEnabled = false;
            HideAllTabPages();

            int avgTransparency;
            if (TryGetSelectedItemsAverageTransparency(out avgTransparency))
            {
                c_tabSelection.TabPages.Add(c_tabPageMultiAttributes);
                // The flag stops c_multiTransp_TransparencyChanged from writing the displayed
                // average back to every selected item.
                m_bInternal = true;
                c_multiTransp.Transparency = avgTransparency;
                m_bInternal = false;

                clipEnabled = true;
            }

            // SetCommonClipRangeControls is called even when the transparency page was added, so
            // both pages can appear together.
            if (c_clipSpatial.SetCommonClipRangeControls(ClipInfoSetFromMultipleSelection()))
            {
                c_tabSelection.TabPages.Add(c_tabPageClip);
                clipEnabled = true;
            }

            if (clipEnabled)
                ShowTabControls();
            else HideControls();
        }

        /// <summary>
        /// Expands the selection into clip-bearing items. Surfaces with children contribute their
        /// children, interpretation items contribute their enumerated clip infos, and other clip
        /// items contribute themselves.
        /// </summary>
        HashSet<IItemClipInfo> ClipInfoSetFromMultipleSelection()
        {
            HashSet<IItemClipInfo> infoSet = new HashSet<IItemClipInfo>();

            IEnumerable<IItemClipInfo> selectedItems = c_treeLayers.AllSelectedNodes
                .Where(m => m.Tag is IItemClipInfo)
                .Select(m => m.Tag as IItemClipInfo);

            // clipping values are for each segment in the surface
            // so we must actually add each child segment's clip range individually 
            foreach (IItemClipInfo item in selectedItems)
                if (item is SurfaceInfo && (item as SurfaceInfo).ChildSurfaces.Count > 0)
                    foreach (ChildSurface surf in (item as SurfaceInfo).ChildSurfaces)
                    {
                        if (!infoSet.Contains(surf))
                            infoSet.Add(surf);
                    }
                else if (item is InterpretationItem)
                {
                    foreach (IItemClipInfo item2 in EnumerateClipInfosForInterpretationItem(item as InterpretationItem))
                        if (!infoSet.Contains(item2))
                            infoSet.Add(item2);
                }
                else
                    if (!infoSet.Contains(item)) infoSet.Add(item);

            // A second pass over all selected nodes expands interpretation groups, whether or not
            // the group itself implements IItemClipInfo. The set keeps duplicates from both passes
            // out.
            IEnumerable<InterpretationGroupInfo> iGroups = c_treeLayers.AllSelectedNodes
                .Where(m => m.Tag is InterpretationGroupInfo)
                .Select(m => m.Tag as InterpretationGroupInfo);

            foreach (InterpretationGroupInfo group in iGroups)
                foreach (IItemClipInfo item in EnumerateClipInfosForInterpretationGroup(group))
                    if (!infoSet.Contains(item))
                        infoSet.Add(item);

            return infoSet;
        }

        /// <summary>
        /// A spatial clip change can alter statistics, so any visible voxel or vector stats window
        /// is refreshed.
        /// </summary>
        private void c_clipSpatial_ClippingChanged(object sender, EventArgs e)
        {
            this.UpdateVoxelStatsIfVisible();
            this.UpdateVectorStatsIfVisible();
        }

        /// <summary>
        /// Applies the slider value to all selected items only for user changes, not for values
        /// written under m_bInternal.
        /// </summary>
        private void c_multiTransp_TransparencyChanged(object sender, EventArgs e)
        {
            if (!m_bInternal) SetSelectedItemsAverageTransparency(c_multiTransp.Transparency);
        } 

        #endregion

        #region Event handlers

        /// <summary>
        /// Loads m_veci into the vector panel with m_bInternal raised. That flag mutes the
        /// transparency and clip-range handlers. The scale, amplitude and ratio handlers don't
        /// check it, so setting those controls here can still call View.SetVectorProperties.
        /// </summary>
        public void SyncVectorProperties()
        {
            m_bInternal = true;

            c_vectorTransp.Transparency = m_veci.Transparency;

            c_gbDataClip.Visible = true;
            c_clipData.Limits = m_veci.LimitsData;
            c_clipData.Value = m_veci.ClipData;
            c_clipData.RangeChanged += c_vectorClipData_RangeChanged;

            c_clipSpatial.SetClippingControlValuesFromClipInfo(m_veci);

            scaleToAmplitude.Checked = m_veci.ScaleToAmplitude;

            // A stored value of exactly -1e32 is replaced with 1 on m_veci itself before it is
            // shown, and the same pattern applies to the ratios and angles below.
            if (m_veci.VectorScale == -1e32)
                m_veci.VectorScale = 1d;
            vectorScale.Value = (decimal)m_veci.VectorScale;

            if (m_veci.HeightBaseRatio == -1e32)
                m_veci.HeightBaseRatio = 4d;
            if (m_veci.MaxBaseCellRatio == -1e32)
                m_veci.MaxBaseCellRatio = 1d;
            // The ratios are set on m_veci before either control is written, so a
            // SetVectorProperties call made from a change handler here never sends an unreplaced
            // -1e32 ratio.
            heightBaseRatio.Value = (decimal)m_veci.HeightBaseRatio;
            baseCellRatio.Value = (decimal)m_veci.MaxBaseCellRatio;

            vectorDirectionControl.ClipByDirection = m_veci.ClipByDirection;
            if (m_veci.Inclination == -1e32)
                m_veci.Inclination = 0;
            if (m_veci.Declination == -1e32)
                m_veci.Declination = 0;
            vectorDirectionControl.Inclination = m_veci.Inclination;
            vectorDirectionControl.Declination = m_veci.Declination;
            // The (int) cast drops any fraction toward zero, so 12.7 becomes 12.
            vectorDirectionControl.InclusionAngle = (int)m_veci.InclusionAngle;

            ShowVectorControls();
            m_bInternal = false;

            // Runs after the flag is cleared, because UpdateVectorStatsIfVisible does nothing
            // while m_bInternal is true.
            this.UpdateVectorStatsIfVisible();
        }

        /// <summary>
        /// Refreshes stats only when a vector is current, the dialog exists, is not disposed and is
        /// visible, and no internal sync is running.
        /// </summary>
        private void UpdateVectorStatsIfVisible()
        {
            if(m_veci != null && g_vectorStatsDlg != null && !g_vectorStatsDlg.IsDisposed && g_vectorStatsDlg.Visible && !m_bInternal)
                ShowVectorStats();
        }

        /// <summary>
        /// Gets the stat strings for m_veci from the view. It reuses a visible dialog; otherwise it
        /// disposes any existing one and creates a new one. It then fills the fields, records
        /// m_veci in g_veciLastStats, and shows the dialog owned by this control if it is not
        /// already visible.
        /// </summary>
        public void ShowVectorStats()
        {
            string sValid = string.Empty;
            string sMin = string.Empty;
            string sMax = string.Empty;
            string sMean = string.Empty;
            string sStdDev = string.Empty;

            View.GetVectorStats(m_veci.Name, ref sValid, ref sMin, ref sMax, ref sMean, ref sStdDev);
            
            if (g_vectorStatsDlg == null || g_vectorStatsDlg.IsDisposed || !g_vectorStatsDlg.Visible)
            {
                if (g_vectorStatsDlg != null)
                    g_vectorStatsDlg.Dispose();
                g_vectorStatsDlg = new VectorStats(APGUI);
            }
            g_vectorStatsDlg.c_editValid.SetValue(sValid);
            g_vectorStatsDlg.c_editMin.SetValue(sMin);
            g_vectorStatsDlg.c_editMax.SetValue(sMax);
            g_vectorStatsDlg.c_editMean.SetValue(sMean);
            g_vectorStatsDlg.c_editStdDev.SetValue(sStdDev);
            g_vectorStatsDlg.ToolsOwner = this;

            g_veciLastStats = m_veci;

            if (!g_vectorStatsDlg.Visible)
                g_vectorStatsDlg.Show(this);
        }


        /// <summary>
        /// Applies a clip range only for a user change that differs from the stored range in either
        /// bound. The view is updated first, then the range is stored on m_veci and the stats are
        /// refreshed.
        /// </summary>
        private void c_vectorClipData_RangeChanged(object sender, EventArgs e)
        {
            if (!m_bInternal && m_veci != null && (c_clipData.Value.LowerBound != m_veci.ClipData.LowerBound || c_clipData.Value.UpperBound != m_veci.ClipData.UpperBound))
            {
                View.SetClipRange(m_veci.Name, c_clipData.Value.LowerBound, c_clipData.Value.UpperBound);
                m_veci.ClipData = c_clipData.Value;

                this.UpdateVectorStatsIfVisible();
            }
        }

        /// <summary>
        /// User changes to the vector slider go through SetItemTransparency, which skips unchanged
        /// values.
        /// </summary>
        private void c_vectorTransp_TransparencyChanged(object sender, EventArgs e)
        {
            if (!m_bInternal) SetItemTransparency(m_veci, c_vectorTransp.Transparency);
        }

        /// <summary>
        /// Opens the view's colour tool for the current vector item by name.
        /// </summary>
        private void c_btnVectorColor_Click(object sender, EventArgs e)
        {
            View.ColourTool(m_veci.Name);
        }

        private void c_btnVectorColorBar_Click(object sender, EventArgs e)
        {
            PlotVectorColourBar();
        }
        /// <summary>
        /// Plots the colour bar only when a vector item is current.
        /// </summary>
        private void PlotVectorColourBar()
        {
            if (m_veci != null)
                View.PlotVectorColourBar(m_veci.Name);
        }

        private void c_btnVectorStats_Click(object sender, EventArgs e)
        {
            ShowVectorStats();
        }

        /// <summary>
        /// Each of these handlers updates one property on m_veci and then sends all four vector
        /// display properties together, so the view always receives the current values of the
        /// others.
        /// </summary>
        private void scaleToAmplitude_CheckedChanged(object sender, EventArgs e)
        {
            if (m_veci != null)
            {
                m_veci.ScaleToAmplitude = scaleToAmplitude.Checked;
                View.SetVectorProperties(m_veci.Name, m_veci.ScaleToAmplitude, m_veci.VectorScale, m_veci.HeightBaseRatio, m_veci.MaxBaseCellRatio);
            }
        }

        private void vectorScale_ValueChanged(object sender, EventArgs e)
        {
            if (m_veci != null)
            {
                m_veci.VectorScale = (double)vectorScale.Value;
                View.SetVectorProperties(m_veci.Name, m_veci.ScaleToAmplitude, m_veci.VectorScale, m_veci.HeightBaseRatio, m_veci.MaxBaseCellRatio);
            }
        }

        private void heightBaseRatio_ValueChanged(object sender, EventArgs e)
        {
            if (m_veci != null)
            {
                m_veci.HeightBaseRatio = (double)heightBaseRatio.Value;
                View.SetVectorProperties(m_veci.Name, m_veci.ScaleToAmplitude, m_veci.VectorScale, m_veci.HeightBaseRatio, m_veci.MaxBaseCellRatio);
            }
        }

        #endregion
    }
}
