/*
 * Handles the layer tree's events for the tools panel: selection changes, check-box toggles, drag
 * starts, hover tooltips and label editing. On a selection change the code clears the per-type
 * selection fields and disables the action menu items. It then records the item by the Tag type of
 * the selected node, syncs that item's property panel and re-enables only the actions that fit.
 * The m_bInternal flag is raised while the code itself changes selection or check state, so
 * c_treeLayers_TreeNodeChecked ignores those programmatic changes. Renaming runs through
 * BeforeLabelEdit, StartLabelEdit and AfterLabelEdit, which pass the new name to View and, when
 * View accepts it, write it back to the item and node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
using System.Windows.Forms;

using Microsoft.Win32;

using Ixritra.GX.Controls;
using Ixritra.Engine.Map.SWIG;
using Ixritra.GX.Controls.Helpers;
using Ixritra.DotNetTools;

namespace Ixritra.DDDViewer
{
  public partial class ToolsControl : TranslateUserControl
  {
    /// <summary>
    /// Runs on every change of the tree's selection, single or multiple. The reset first unlinks
    /// previously selected items from the property panels, so each branch below only has to set the
    /// field for its own Tag type. A node whose Tag matches no branch leaves the cleared fields
    /// null and the action items disabled.
    /// </summary>
    private void c_treeLayers_MultiSelectionUpdated(object sender, EventArgs e)
    {
      // Marks the following programmatic changes as internal, so the check handler does not treat
      // them as user toggles; it is cleared again at the end of the method.
      m_bInternal = true;

      m_pi = null;
      m_vi = null;
      m_si = null;
      m_childsi = null;
      m_selectedInterpretationGroup = null;
      m_selectedInterpretationItem = null;
      m_pi = null;
      m_g2 = null;
      m_g3 = null;
      HideControls();

      DisableActionControls();

      // Always go back to the default state for editing. We will selectively reset it in other code.
      DefaultWireframeButtonState();

      // With several nodes selected, no property panel is synced; only the menu actions that apply
      // to the whole selection are enabled.
      if (c_treeLayers.HasMultipleSelectedNodes)
      {
        c_treeLayers.SelectedNode = null; // Set to null, we are going to work with the multiple nodes

        TestForAndEnableMultiClippingControls();

        // Remove is enabled if any selected node is neither an interpretation item nor a child
        // surface, and Delete only when every selected node is a child surface. A selection made
        // only of interpretation items, or of interpretation items mixed with child surfaces, gets
        // neither.
        if (AtLeastOneNonChildItemSelected())
          EnableRemoveControls();
        else if (OnlyChildSurfaceItemsSelected())
          EnableDeleteControls();
      }
      else if (c_treeLayers.HasSingleSelectedNode && c_treeLayers.SingleSelectedNode.Tag != null)
      {
        if (c_treeLayers.SingleSelectedNode.Tag is PlaneInfo)
        {
          // Selecting a plane also makes it the default drawing plane, both in the tree and in
          // DDDView.
          m_pi = c_treeLayers.SingleSelectedNode.Tag as PlaneInfo;

          // Every other plane node's text is reset to its plane name; the selected node is left
          // alone so its text is not overwritten.
          foreach (TreeNode node in m_nodePlanes.Nodes)
          {
            if (c_treeLayers.SingleSelectedNode != node) // keep the current editable node
            {
              PlaneInfo pn = (node.Tag as PlaneInfo);
              node.Text = pn.Name;
            }
          }

          DefaultPlane = c_treeLayers.SingleSelectedNode;

          // Ungrey all other plane nodes
          foreach (TreeNode node in m_nodePlanes.Nodes)
          {
            // All plane nodes first get the normal plane image and the tree font. The new default
            // plane is then given the current-plane image and m_treeCurFont, so exactly one plane
            // node carries that look.
            node.ImageIndex = node.SelectedImageIndex = m_oImageList.Images.IndexOfKey(_n("plane"));
            node.NodeFont = c_treeLayers.Font;
          }

          //grey default plane
          DefaultPlane.ImageIndex = DefaultPlane.SelectedImageIndex = m_oImageList.Images.IndexOfKey(_n("curplane"));
          DefaultPlane.NodeFont = m_treeCurFont;

          // DDDView is told the new default by plane name, so the tree and the view agree before
          // the property panel is synced.
          DDDView.SetDefaultPlane(m_pi.Name);

          SyncPlaneProperties();

          // Update the UI
          EnableRemoveControls();
          EnableRename();
        }
        else if (c_treeLayers.SingleSelectedNode.Tag is VoxelInfo)
        {
          m_vi = c_treeLayers.SingleSelectedNode.Tag as VoxelInfo;
          SyncVoxelProperties();

          // Update the UI
          EnableRemoveControls();
          EnableRename();
        }
        else if (c_treeLayers.SingleSelectedNode.Tag is SurfaceInfo)
        {
          m_si = c_treeLayers.SingleSelectedNode.Tag as SurfaceInfo;
          SyncSurfaceProperties();

          // Update the UI
          EnableRemoveControls();
          EnableRename();
        }
        else if (c_treeLayers.SingleSelectedNode.Tag is ChildSurface)
        {
          // A child surface is shown through its parent group's surface properties, so m_si is set
          // to the group before SyncSurfaceProperties runs.
          m_childsi = c_treeLayers.SingleSelectedNode.Tag as ChildSurface;
          m_si = m_childsi.Group;

          // Update the UI
          EnableDeleteControls(); // No sense in letting users remove a child, we can't put it back.
          EnableRename();

          SyncSurfaceProperties();
        }
        else if (c_treeLayers.SingleSelectedNode.Tag is Group2DInfo)
        {
          m_g2 = c_treeLayers.SingleSelectedNode.Tag as Group2DInfo;
          SyncGroup2DProperties();

          // Update the UI
          EnableRemoveControls();
          EnableRename();
        }
        else if (c_treeLayers.SingleSelectedNode.Tag is Group3DInfo)
        {
          m_g3 = c_treeLayers.SingleSelectedNode.Tag as Group3DInfo;
          SyncGroup3DProperties();

          // Update the UI
          EnableRemoveControls();
          EnableRename();
        }
        else if (c_treeLayers.SingleSelectedNode.Tag is InterpretationGroupInfo)
        {
          m_selectedInterpretationGroup = c_treeLayers.SingleSelectedNode.Tag as InterpretationGroupInfo;
          SyncInterpretationInfoProperties();

          // Update the UI
          EnableRemoveControls();
          EnableRename();

          // Selecting an interpretation group points geostring editing at that group's file; see
          // SetActiveGeostringForEditInterpretations.
          SetActiveGeostringForEditInterpretations(m_selectedInterpretationGroup.FileName);
        }
        else if (c_treeLayers.SingleSelectedNode.Tag is InterpretationItem)
        {
          // Interpretation items get no Remove or Rename; only their group's file is made the
          // active geostring.
          m_selectedInterpretationItem = c_treeLayers.SingleSelectedNode.Tag as InterpretationItem;
          SyncInterpretationItemProperties();

          SetActiveGeostringForEditInterpretations(m_selectedInterpretationItem.Group.FileName);
        }
        else if (c_treeLayers.SingleSelectedNode.Tag is VectorInfo)
        {
          m_veci = c_treeLayers.SingleSelectedNode.Tag as VectorInfo;
          SyncVectorProperties();

          // Update the UI
          EnableRemoveControls();
          EnableRename();
        }

        // Runs after the type-specific branch and independently of it: any InfoClass tag with
        // metadata XML also enables the Metadata menu item.
        if (c_treeLayers.SingleSelectedNode.Tag is InfoClass)
        {
          InfoClass info = c_treeLayers.SingleSelectedNode.Tag as InfoClass;
          if (info.HasMetadataXML)
            EnableMetadata();
        }
      }

      UpdateVoxelDisplayWarning();
      // Cleared only here, so every selection, text and image change made above is ignored by the
      // check handler.
      m_bInternal = false;
    }

    /// <summary>
    /// Puts the wireframe button back to disabled and unchecked on every selection change; other
    /// code turns it on again where it applies.
    /// </summary>
    private void DefaultWireframeButtonState()
    {
      toolStripButtonWireframe.Enabled = false;
      toolStripButtonWireframe.ToolTipText = _("Start/Stop Wireframing");
      toolStripButtonWireframe.Checked = false;
    }

    /// <summary>
    /// Returns true as soon as one selected node is neither an interpretation item nor a child
    /// surface; an empty selection returns false.
    /// </summary>
    private bool AtLeastOneNonChildItemSelected()
    {
      bool nonChild = false;
      foreach (TreeNode node in c_treeLayers.AllSelectedNodes)
      {
        if (!(node.Tag is InterpretationItem) && !(node.Tag is ChildSurface))
        {
          nonChild = true;
          break;
        }
      }

      return nonChild;
    }

    /// <summary>
    /// Set true for each child surface, but any other node sets it false and stops the loop. It is
    /// therefore true only for a non-empty selection made entirely of child surfaces. Example:
    /// [child, child] gives true, [child, plane] gives false, and no nodes gives false.
    /// </summary>
    private bool OnlyChildSurfaceItemsSelected()
    {
      bool childsOnly = false;
      foreach (TreeNode node in c_treeLayers.AllSelectedNodes)
      {
        if (node.Tag is ChildSurface)
          childsOnly = true;
        else
        {
          childsOnly = false;
          break;
        }
      }

      return childsOnly;
    }

    /// <summary>
    /// Switches View's active geostring file to stringFile while keeping the user's editing state.
    /// If editing was on, it is stopped and restarted on the new file; if it was off, the Edit
    /// Interpretations button is left unchecked but enabled. A null or empty name ends any editing,
    /// clears the file and disables the button.
    /// </summary>
    private void SetActiveGeostringForEditInterpretations(string stringFile)
    {
      if (!string.IsNullOrEmpty(stringFile))
      {
        // The comparison ignores case, so the same path differing only in case does not restart
        // editing.
        if (string.IsNullOrEmpty(View.CurrentGeostringFile) || string.Compare(View.CurrentGeostringFile, stringFile, true) != 0)
        {
          // Read before editing is ended, so the earlier state can be restored on the new file.
          var wasEditingInterpretations = View.IsEditingInterpretations;
          View.EndEditingInterpretations(); // Don't make it part of the if statement below. 
          // It will not necessarily call this method if it is already editing interpretations
          View.CurrentGeostringFile = stringFile;
          if (wasEditingInterpretations)
            View.StartEditingInterpretations();
          else
          {
            UncheckEditInterpretationsButton();
            EnableEditInterpretationsButton();
          }
        }
      }
      else // Editing nothing. Make sure that if another layer was selected that next to editing that this layer does NOT
      // switch back to editing the file!!!
      {
        View.EndEditingInterpretations();
        View.CurrentGeostringFile = string.Empty;

        UncheckEditInterpretationsButton();
        DisableEditInterpretationsButton();
      }
    }

    /// <summary>
    /// Turns off Remove, Delete, Rename and Metadata together; the selection handler then enables
    /// only those that fit the new selection.
    /// </summary>
    private void DisableActionControls()
    {
      DisableRemoveControls();
      DisableDeleteControls();
      DisableRename();
      DisableMetadata();
    }

    /// <summary>
    /// Delete is offered for child surfaces and Remove for other items; see
    /// c_treeLayers_MultiSelectionUpdated for which applies when.
    /// </summary>
    private void EnableDeleteControls()
    {
      deleteToolStripMenuItem.Enabled = true;
    }

    private void DisableDeleteControls()
    {
      deleteToolStripMenuItem.Enabled = false;
    }

    private void EnableRemoveControls()
    {
      removeToolStripMenuItem.Enabled = true;
    }

    private void DisableRemoveControls()
    {
      removeToolStripMenuItem.Enabled = false;
    }

    private void DisableRename()
    {
      renameToolStripMenuItem.Enabled = false;
    }

    private void EnableRename()
    {
      renameToolStripMenuItem.Enabled = true;
    }

    private void DisableMetadata()
    {
      metadataToolStripMenuItem.Enabled = false;
    }

    private void EnableMetadata()
    {
      metadataToolStripMenuItem.Enabled = true;
    }

    /// <summary>
    /// Acts only on check changes made by the user. Changes made while m_bInternal is set,
    /// including the check states written by SetNodesVisibleBasedOnTreeNodeCheck itself, are
    /// ignored here.
    /// </summary>
    private void c_treeLayers_TreeNodeChecked(object sender, TreeNodeCheckedEventArgs e)
    {
      if (!m_bInternal)
      {
        // Visibility is applied first; then the voxel slicer is restarted if it is on, and the
        // digitizer is settled, because both depend on what is visible.
        SetNodesVisibleBasedOnTreeNodeCheck(e.Node, e.State == TriStateTreeView.CheckBoxState.Checked);

        if (DDDView != null && DDDView.IsVoxelSlicerEnabled() && View != null)
          View.RestartVoxelSlicer();

        if (View != null && View.IsDigitizing)
        {
          // When we make a slice visible again we want to animate the digitizer.
          // The animation will send an invoke request back to View to spawn another
          // animation device.
          if (View.IsViewPlanar)
          {
            // A planar view cannot keep the section digitizer, so digitizing ends and the user is
            // told why.
            View.EndDigitizing();
            MessageBox.Show(_("The Section View panel must now automatically " +
              "close as your view is no longer 3D."), _("Section View"),
              MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          }
          else if (View.bDoesDigitizerReferencePlaneIntersectView())
          {
            // We used to redraw the digitizer here also, but that would cause a flicker. Now
            // we only redraw the view twice.  Any additional vector changes will induce an
            // extra redraw to update the digitizer.
            View.RedrawNow();
            View.RedrawNow();
            // The positioning controls are refreshed after the redraws so they match the updated
            // view.
            View.UpdateDigitizerPositioningControls();
          }
          else
            Reconnect();
        }
      }
    }

    /// <summary>
    /// Shows or hides the item behind node. If node is part of the selection, it instead changes
    /// every selected item whose visibility differs from the requested one. View is updated first,
    /// then the items' Visible flags, then the check boxes, all under m_bInternal so the check
    /// handler does not run again.
    /// </summary>
    private void SetNodesVisibleBasedOnTreeNodeCheck(TreeNode node,
      bool visible)
    {
      TreeNode nodeToSelect = null;
      m_bInternal = true;

      bool planeWasVisibKilled = false;
      if (c_treeLayers.IsSelected(node))
      {
        // Only selected nodes with an IItemInfo tag whose Visible differs from the target are
        // changed. Example: three selected layers, two hidden and one shown, checked to visible:
        // only the two hidden ones are sent to View and updated.
        List<TreeNode> checkedList = c_treeLayers.AllSelectedNodes.Where(n => (n.Tag is IItemInfo) && !((n.Tag as IItemInfo).Visible == visible)).ToList();

        if (checkedList.Count > 0)
        {
          List<IItemInfo> checkedItems = checkedList.Select(n => n.Tag as IItemInfo).ToList();
          // Call this prior to setting visible, since that will goose bRasterOverlay
          IEnumerable<uint> idList = checkedItems.Select(i => i.ID);
          View.SetItemsVisible(idList, visible);

          checkedItems.ForEach(i => i.Visible = visible);
          // Each changed node's check box is set explicitly to the target state.
          checkedList.ForEach(n => c_treeLayers.SetState(n, visible ? TriStateTreeView.CheckBoxState.Checked : TriStateTreeView.CheckBoxState.Unchecked));

          // If any plane was among the changed items, a reconnect is queued at the end of the
          // method.
          planeWasVisibKilled = checkedItems.OfType<PlaneInfo>().Any(); // plane visibility event is unusual
        }
      }
      else if (node.Tag is IItemInfo)
      {
        IItemInfo item = node.Tag as IItemInfo;
        View.SetItemsVisible(new uint[] { item.ID }, visible);
        item.Visible = visible;
        c_treeLayers.SetState(node, visible ? TriStateTreeView.CheckBoxState.Checked : TriStateTreeView.CheckBoxState.Unchecked);

        // We do not want this to select the root node when toggled. Instead we want the item to be selected
        planeWasVisibKilled = node.Tag is PlaneInfo;
        // A node outside the selection that is made visible becomes the selected node; hiding it
        // selects nothing.
        if (visible)
          nodeToSelect = node;
      }

      // Reset before selecting, because the selection handler sets and clears the same flag
      // itself.
      m_bInternal = false;

      if (nodeToSelect != null)
        c_treeLayers.SelectSingleNode(nodeToSelect);

      //If the visibility of a plane is toggled then reconnect back to whatever the current one is
      //otherwise it will revert back to the default plane, because the AOI in the layer tree is
      //still associated with the default plane
      if (planeWasVisibKilled)
        BeginInvoke(new MethodInvoker(Reconnect));
    }

    /// <summary>
    /// While a drag is armed, starts a drag once the mouse has moved more than 3 pixels from
    /// m_ptDrag. Otherwise, outside label edit, it sets the tree's tooltip for the node under the
    /// mouse.
    /// </summary>
    private void c_treeLayers_MouseMove(object sender, MouseEventArgs e)
    {
      if (m_bAllowDrag)
      {
        // Security against sudden cancellation of dragging without notice (Aero theme on Vista)
        //if we got here, then dragging must be completed, otherwise we would not be in here
        if (e.Button == MouseButtons.None)
        {
          m_bAllowDrag = false;
          m_dragParentNode = null;
          c_treeLayers.Capture = false;
        }

        if (m_bAllowDrag)
        {
          // Each axis is tested on its own: a 4-pixel move in X alone is enough, but a 3-pixel
          // move in both X and Y is not.
          if ((Math.Abs(m_ptDrag.X - e.X) > 3) || (Math.Abs(m_ptDrag.Y - e.Y) > 3)) //is the mouse move is big enough ?
          {
            // The node under the original press point, not the current point, becomes the selected
            // node.
            TreeViewHitTestInfo hittest = c_treeLayers.HitTest(m_ptDrag);
            c_treeLayers.SelectedNode = hittest.Node;

            // Require at least one node to be selected
            m_bAllowDrag = c_treeLayers.HasNodesSelected;

            //Are all nodes on the same level ? (same parent)
            m_dragParentNode = null;
            // A drag is allowed only when every selected node has the same parent and that parent
            // is the 3D node or a plane node. A root node, a second parent, or any other kind of
            // parent stops it.
            if (m_bAllowDrag)
            {
              foreach (TreeNode node in c_treeLayers.AllSelectedNodes)
              {
                // No DnD in root. Exit if any root nodes are selected
                if (node.Parent == null)
                {
                  m_bAllowDrag = false;
                  break;
                }

                // The first node fixes the shared parent, which must be the 3D node or carry a
                // PlaneInfo tag; later nodes only have to match it.
                if (m_dragParentNode == null)
                {
                  m_dragParentNode = node.Parent;
                  if (m_dragParentNode == m_node3D || m_dragParentNode.Tag is PlaneInfo)
                    continue;

                  m_bAllowDrag = false;
                  break;
                }
                else
                    if (m_dragParentNode != node.Parent)
                {
                  m_bAllowDrag = false;
                  break;
                }
              }
            }

            // On refusal the mouse capture is released and the drag state cleared, so the next
            // move does not retry.
            if (!m_bAllowDrag)
            {
              m_bAllowDrag = false;
              m_dragParentNode = null;
              c_treeLayers.Capture = false;
              return;
            }

            // Show the multi node drag up
            //get the max width and max height
            int width = c_treeLayers.AllSelectedNodes.Max(node => node.Bounds.Width);
            // The preview bitmap is the widest node plus one indent wide, and the tallest node
            // times the selection count high. Example: widths 80 and 120, height 16, indent 19 and
            // two nodes give 139 by 32 pixels.
            int height = c_treeLayers.AllSelectedNodes.Max(node => node.Bounds.Height);

            //create a bitmap large enough for all the text and images
            using (Bitmap bmp = new Bitmap(width + c_treeLayers.Indent, height * c_treeLayers.AllSelectedNodes.Count()))
            {
              using (Graphics gfx = Graphics.FromImage(bmp))
              {
                gfx.FillRectangle(Brushes.White, new Rectangle(0, 0, bmp.Width, bmp.Height));

                using (Brush textBrush = new SolidBrush(c_treeLayers.ForeColor))
                {
                  int top = 0;
                  foreach (var node in c_treeLayers.AllSelectedNodes)
                  {
                    // Image indexes past the end of the image list are drawn by DrawSpecialNode,
                    // and negative indexes draw no image; the text is drawn at the indent either
                    // way.
                    if (node.ImageIndex >= m_oImageList.Images.Count)
                      DrawSpecialNode(node, gfx);
                    else
                      if (node.ImageIndex >= 0)
                        gfx.DrawImage(m_oImageList.Images[node.ImageIndex], 0, top);

                    gfx.DrawString(node.Text, c_treeLayers.Font, textBrush, c_treeLayers.Indent, top + 1);
                    top += node.Bounds.Height;
                  }
                }
              }

              // The node texts go to View.AddMapClipData together with the data object.
              var mapnames = new List<string>();
              foreach (var node in c_treeLayers.AllSelectedNodes)
              {
                mapnames.Add(node.Text);
              }

              // Copy is always offered; Move is added only when the shared parent has more than
              // one child.
              DragDropEffects dde = DragDropEffects.Copy;
              if (m_dragParentNode.Nodes.Count > 1)
                dde |= DragDropEffects.Move;

              Point nodelocation = c_treeLayers.AllSelectedNodes.First().Bounds.Location;

              // The drag image offset places the cursor relative to the first selected node's
              // bounds minus the indent, which matches where its text sits in the bitmap.
              System.Windows.Forms.IDataObject data = DragSourceHelper.CreateDataObject(bmp, new Point(e.X - nodelocation.X - c_treeLayers.Indent, e.Y - nodelocation.Y));
              DragSourceHelper.RegisterDefaultDragSource(c_treeLayers, data);
              // Besides the image and the map clip data, the data object carries this control's
              // m_guid under a fixed format name.
              data.SetDataEx("Ixritra_3D_DragDrop", m_guid.ToString());
              View.AddMapClipData((System.Runtime.InteropServices.ComTypes.IDataObject)data, mapnames);

              // DoDragDrop blocks until the drop finishes; the bitmap is disposed only after it
              // returns, when the using block closes.
              c_treeLayers.DoDragDrop(data, dde);
            }
          }
        }
      }
      else if (!inLabelEdit)
      {
        // Each branch builds tooltip text from the tag type and calls SetToolTip only when the
        // node or the text has changed since the last call, so the tooltip is not reset on every
        // mouse move. Nodes without text clear the tooltip and forget m_prevTTNode.
        TreeNode nd = c_treeLayers.GetNodeAt(e.X, e.Y);
        if (nd != null)
        {
          string toolTipText = string.Empty;

          // The default-plane check comes first, so it wins over the node's tag type.
          if (nd == DefaultPlane)
          {
            toolTipText = _("This is the default drawing plane.");

            if (m_prevTTNode != nd || c_toolTip.GetToolTip(c_treeLayers) != toolTipText)
            {
              c_toolTip.SetToolTip(c_treeLayers, toolTipText);
              m_prevTTNode = nd;
            }
          }
          else
          if (nd.Tag is VoxelInfo)
          {
            VoxelInfo iv = nd.Tag as VoxelInfo;

            toolTipText = GetDisplayTextForFileName(iv.FileName);
            if (m_prevTTNode != nd || c_toolTip.GetToolTip(c_treeLayers) != toolTipText)
            {
              c_toolTip.SetToolTip(c_treeLayers, toolTipText);
              m_prevTTNode = nd;
            }
          }
          else
          if (nd.Tag is VectorInfo)
          {
            VectorInfo iv = nd.Tag as VectorInfo;

            // Vectors fall back to Source when FileName is empty; when both are empty, the current
            // tooltip is left as it is.
            string filename = string.IsNullOrEmpty(iv.FileName) ? iv.Source : iv.FileName;
            if (!string.IsNullOrEmpty(filename))
            {
              toolTipText = GetDisplayTextForFileName(filename);
              if (m_prevTTNode != nd || c_toolTip.GetToolTip(c_treeLayers) != toolTipText)
              {
                c_toolTip.SetToolTip(c_treeLayers, toolTipText);
                m_prevTTNode = nd;
              }
            }
          }
          else
          if (nd.Tag is SurfaceInfo)
          {
            SurfaceInfo iv = nd.Tag as SurfaceInfo;
            // Only geosurfaces show a file tooltip; other surfaces clear it.
            if (iv.IsGeosurface)
            {
              toolTipText = GetDisplayTextForFileName(iv.FileName);

              if (m_prevTTNode != nd || c_toolTip.GetToolTip(c_treeLayers) != toolTipText)
              {
                c_toolTip.SetToolTip(c_treeLayers, toolTipText);
                m_prevTTNode = nd;
              }
            }
            else
            {
              c_toolTip.SetToolTip(c_treeLayers, string.Empty);
              m_prevTTNode = null;
            }
          }
          else
          if (nd.Tag is Group2DInfo)
          {
            Group2DInfo iv = nd.Tag as Group2DInfo;
            if (iv.Type == GROUP_2D_TYPE.GROUP_2D_CONTOUR)
            {
              // Contour groups list their raster names one per line. RasterNames is split on new
              // lines with blank entries dropped, each name is passed to
              // FileUtil.strStripQualifiers, and the results are rejoined with new lines, with
              // none after the last.
              string[] sscg = iv.RasterNames.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

              toolTipText = string.Empty;

              for (int i = 0; i < sscg.Length; i++)
              {
                FileUtil.strStripQualifiers(ref sscg[i]);
                toolTipText = string.Format(_n("{0}{1}"), toolTipText, sscg[i]);
                if (i != sscg.Length - 1)
                  toolTipText = string.Format(_n("{0}{1}"), toolTipText, Environment.NewLine);
              }

              if (m_prevTTNode != nd || c_toolTip.GetToolTip(c_treeLayers) != toolTipText)
              {
                c_toolTip.SetToolTip(c_treeLayers, toolTipText);
                m_prevTTNode = nd;
              }
            }
            else
            {
              c_toolTip.SetToolTip(c_treeLayers, string.Empty);
              m_prevTTNode = null;
            }
          }
          else
          if (nd.Tag is InterpretationGroupInfo)
          {
            InterpretationGroupInfo iv = nd.Tag as InterpretationGroupInfo;
            toolTipText = GetDisplayTextForFileName(iv.FileName);

            if (m_prevTTNode != nd || c_toolTip.GetToolTip(c_treeLayers) != toolTipText)
            {
              c_toolTip.SetToolTip(c_treeLayers, toolTipText);
              m_prevTTNode = nd;
            }
          }
          else
          {
            c_toolTip.SetToolTip(c_treeLayers, string.Empty);
            m_prevTTNode = null;
          }

        }
        else
        {
          c_toolTip.SetToolTip(c_treeLayers, string.Empty);
          m_prevTTNode = null;
        }
      }
    }

    /// <summary>
    /// Builds tooltip text for a file name. An unpacked name may hold several paths separated by
    /// '|'; each is resolved with FileUtil.GetFullPath and they are joined with ';'. Packed files
    /// show a label with their name and extension. Example: 'a|b' gives the full path of a, then
    /// ';', then the full path of b. Any exception returns fileName unchanged.
    /// </summary>
    private string GetDisplayTextForFileName(string fileName)
    {
      try
      {
        if (!FileUtil.IsPacked(fileName))
        {
          string stringForDisplay = string.Empty;

          string[] sscg = fileName.Split(new char[] { '|' });
          for (int i = 0; i < sscg.Length; i++)
          {
            if (i > 0)
              stringForDisplay = string.Format(_n("{0};"), stringForDisplay);

            stringForDisplay = string.Format(_n("{0}{1}"), stringForDisplay, FileUtil.GetFullPath(sscg[i]));
          }

          return stringForDisplay;
        }
        else
        {
          FileUtil.FileParts fp = FileUtil.GetFileParts(fileName);
          return string.Format(_("Packed file: {0}.{1}"), fp.Name, fp.Ext);
        }
      }
      catch
      {
      }

      return fileName;
    }

    /// <summary>
    /// Each tick starts a label edit only while m_bStartEdit is set. StartLabelEdit clears the
    /// flag, so one request gives one edit. The call is marshalled to the tree's thread when
    /// needed.
    /// </summary>
    private void c_editTimer_Tick(object sender, EventArgs e)
    {
      if (m_bStartEdit)
      {
        if (c_treeLayers.InvokeRequired)
          c_treeLayers.BeginInvoke(new MethodInvoker(StartLabelEdit));
        else
          StartLabelEdit();
      }
    }

    /// <summary>
    /// Blocks edits of the Planes and 3D roots, of interpretation items, and of any multiple
    /// selection.
    /// </summary>
    private void c_treeLayers_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
    {
      if (e.Node == m_nodePlanes || e.Node == m_node3D || e.Node.Tag is InterpretationItem || c_treeLayers.HasMultipleSelectedNodes)
      {
        e.CancelEdit = true;
      }

      // A direct edit of the default plane is cancelled and its text reset to the plane name.
      // m_bStartEdit is raised so a later edit-timer tick restarts the edit through
      // StartLabelEdit, which passes this check because the flag is then true.
      if (!m_bStartEdit && e.Node == DefaultPlane)
      {
        PlaneInfo pn = (e.Node.Tag as PlaneInfo);
        e.Node.Text = pn.Name;
        e.CancelEdit = true;
        m_bStartEdit = true;
      }

      if (!e.CancelEdit)
        c_toolTip.SetToolTip(c_treeLayers, string.Empty);

      // Suppresses hover tooltips in MouseMove until AfterLabelEdit clears it.
      inLabelEdit = true;
    }

    /// <summary>
    /// Applies a rename: the old name comes from the node's tag type, and View must accept the new
    /// name before anything local changes. The edit is cancelled in every path, so the tree never
    /// keeps the typed text by itself. On success the node text is set explicitly from name, which
    /// bRenameGroup3D can change through ref.
    /// </summary>
    private void c_treeLayers_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
    {
      string oldName = null;
      string name = e.Label;
      bool isPlane = false;
      ChildSurface cs = null;

      inLabelEdit = false;

      if (e.Label == null) //user cancelled
      {
        e.CancelEdit = true; //make actual text edit in the tree control false
        return;
      }

      if (e.Node.Tag is VoxelInfo)
      {
        oldName = (e.Node.Tag as VoxelInfo).Name;
      }
      else
        if (e.Node.Tag is SurfaceInfo)
      {
        oldName = (e.Node.Tag as SurfaceInfo).Name;
      }
      else
        if (e.Node.Tag is Group2DInfo)
      {
        oldName = (e.Node.Tag as Group2DInfo).Name;
      }
      else
        if (e.Node.Tag is Group3DInfo)
      {
        oldName = (e.Node.Tag as Group3DInfo).Name;
      }
      else
        if (e.Node.Tag is PlaneInfo)
      {
        oldName = (e.Node.Tag as PlaneInfo).Name;
        isPlane = true;
      }
      else
        if (e.Node.Tag is InterpretationGroupInfo)
      {
        oldName = (e.Node.Tag as InterpretationGroupInfo).Name;
      }
      else
        if (e.Node.Tag is VectorInfo)
      {
        oldName = (e.Node.Tag as VectorInfo).Name;
      }
      else
          if (e.Node.Tag is ChildSurface)
      {
        cs = e.Node.Tag as ChildSurface;
        oldName = cs.Name;
      }

      // An unchanged name, or a tag type not listed above, is cancelled without calling View.
      // Planes go to bRenamePlane, child surfaces to bRenameChildSurface with their group name and
      // PrimaryGuid, and every other type to bRenameGroup3D.
      if (oldName != null && name != oldName)
      {
        if (isPlane)
        {
          if (!View.bRenamePlane(oldName, name))
            e.CancelEdit = true;
        }
        else
            if ((cs == null) && !View.bRenameGroup3D(oldName, ref name))
          e.CancelEdit = true;
        else
            if ((cs != null) && !View.bRenameChildSurface(cs.Group.Name, cs.PrimaryGuid, name))
          e.CancelEdit = true;
      }
      else
        e.CancelEdit = true;


      if (!e.CancelEdit)
      {
        if (e.Node.Tag is InfoClass)
        {
          InfoClass ii = e.Node.Tag as InfoClass;
          // A container name that equalled the item name follows the rename; a different container
          // name is kept.
          if (ii.Name == ii.ContainerName)
            ii.ContainerName = name;

          ii.Name = name;

          // Voxel names also appear in the voxel slicer combo box, so it is refreshed.
          if (e.Node.Tag is VoxelInfo)
            View.UpdateVoxelSlicerComboBox();

        }
        else
            if (cs != null)
          cs.Name = name;

        e.Node.Text = name;
        e.CancelEdit = true;
      }
    }

    /// <summary>
    /// For the default plane, the node text is reset to the plane name and m_bStartEdit is raised
    /// just before BeginEdit, so BeforeLabelEdit lets the edit through; the flag is cleared right
    /// after.
    /// </summary>
    private void StartLabelEdit()
    {
      if (c_treeLayers.SelectedNode != null)
      {
        if (c_treeLayers.SelectedNode == DefaultPlane)
        {
          PlaneInfo pn = (c_treeLayers.SelectedNode.Tag as PlaneInfo);
          c_treeLayers.SelectedNode.Text = pn.Name;
          m_bStartEdit = true;
        }

        c_treeLayers.SelectedNode.BeginEdit();
        m_bStartEdit = false;
      }
    }

    /// <summary>
    /// Both roots are handled in one click if both selection tests pass. Each direct child is
    /// collapsed, while the root itself is left open.
    /// </summary>
    private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (IsPlanesNodeSelected())
      {
        foreach (TreeNode node in m_nodePlanes.Nodes)
          node.Collapse();
      }

      if (Is3DNodeSelected())
      {
        foreach (TreeNode node in m_node3D.Nodes)
          node.Collapse();
      }
    }

    private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (IsPlanesNodeSelected())
        m_nodePlanes.ExpandAll();

      if (Is3DNodeSelected())
        m_node3D.ExpandAll();
    }

    /// <summary>
    /// Uses the same path as the edit timer, so renaming the default plane also works from the
    /// menu.
    /// </summary>
    private void renameToolStripMenuItem_Click(object sender, EventArgs e)
    {
      StartLabelEdit();
    }

  }
}
