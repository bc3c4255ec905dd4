/*
 * Builds and owns the layer tree of a 3D viewer's tool panel, along with the images, fonts and
 * tool controls that go with it. The constructor first fills a keyed 16x16 image list and attaches
 * it to the tree. It then creates two root nodes and registers them as the tree's root list. The
 * public AddNode resolves an image key and a tri-state checkbox state. It then either appends the
 * node or inserts it before the first sibling with a lower item number, and finally tags and names
 * it from the item info. The private AddNode overload creates the TreeNode, hands it to the tree
 * and sets its checkbox state. Dispose detaches and releases the image list, the bitmaps and the
 * designer container, and releases the shared statistics dialog only when this instance is
 * recorded as its owner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ixritra.DotNetTools;
using Ixritra.Engine.Map;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;


namespace Ixritra.DDDViewer
{
    [Translation("core", "GX/3DViewer")]
    public partial class ToolsControl : TranslateUserControl
    {
        private const Int32 SPACE_IL = 3;            // space between image and text in pixels

        /// <summary>
        /// Identifier created once per control instance; being readonly it cannot change for the
        /// life of the control.
        /// </summary>
        readonly Guid m_guid = Guid.NewGuid();
        /// <summary>
        /// Root node for planes and surfaces, created in the constructor and listed in the tree's
        /// root-node list together with m_node3D.
        /// </summary>
        TreeNode m_nodePlanes;
        TreeNode m_node3D;
        /// <summary>
        /// Bitmaps converted from resource icons in the constructor; this control owns them and
        /// releases each one in Dispose.
        /// </summary>
        Bitmap m_oOpenArcImage;
        Bitmap m_oEllipseImage;
        Bitmap m_oPolyImage;
        Bitmap m_oLineImage;
        /// <summary>
        /// Image list shared with c_treeLayers; AddNode turns an image key such as "plane" or
        /// "curplane" into an index in this list, so its keys must match the strings callers pass.
        /// </summary>
        ImageList m_oImageList;
        TreeNode m_nodeDefaultPlane;

        VoxelInfo m_vi;
        SurfaceInfo m_si;
        ChildSurface m_childsi;
        PlaneInfo m_pi;
        InterpretationGroupInfo m_selectedInterpretationGroup;
        InterpretationItem m_selectedInterpretationItem;
        VectorInfo m_veci;
        Group2DInfo m_g2;
        Group3DInfo m_g3;

        // last calculated stats
        static VoxelInfo g_viLastStats;
        /// <summary>
        /// Static like g_viLastStats, so a value stored by one ToolsControl instance is seen by
        /// every other instance.
        /// </summary>
        static VectorInfo g_veciLastStats;

        Point m_ptDrag = new Point();  //onmouse down position, used with drag drop

        TreeNode m_prevTTNode;
        TreeNode m_dragParentNode;
        Boolean m_bClearDropHint;
        Point m_ptDropHint1;
        Point m_ptDropHint2;
        /// <summary>
        /// Set to true while the constructor adds the root nodes and back to false afterwards,
        /// marking tree changes made by the control itself rather than by the user.
        /// </summary>
        bool m_bInternal = false;
        bool m_bStartEdit = false;
        bool m_bAllowDrag = false;
        /// <summary>
        /// Bold font that AddNode applies to nodes whose image key is "curplane", so that node
        /// stands out from its siblings.
        /// </summary>
        Font m_treeCurFont;

        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        string m_voxelUnits = String.Empty;
        bool m_bVoxelOnly;
        bool m_bDisableIsosurfaceEditing;
        bool inLabelEdit;

        /// <summary>
        /// Starts as an empty list, so code can add to it or loop over it without a null check.
        /// </summary>
        List<string> m_previousDownsampledVoxels = new List<string>();

        /// <summary>
        /// Stays null until a view control is assigned to it.
        /// </summary>
        DDDViewControl view = null; //< Visual control

        /// <summary>
        /// Constructor
        /// </summary>
        public ToolsControl() {
            // Must run first: it creates c_treeLayers and the other designer controls that the
            // rest of the constructor uses.
            InitializeComponent();

            // 32-bit colour keeps the alpha channel of the icons; every image is scaled to 16x16
            // pixels.
            m_oImageList = new ImageList();
            m_oImageList.ColorDepth = ColorDepth.Depth32Bit;
            m_oImageList.ImageSize = new Size(16, 16);
            m_oImageList.TransparentColor = Color.Transparent;
            // Each image is added under a string key, and its position in the list becomes the
            // index stored on tree nodes; 16 images are added here, so their indexes run from 0 to
            // 15.
            m_oImageList.Images.Add("3d", Properties.Resources.tree_3d);
            m_oImageList.Images.Add("agg", Properties.Resources.tree_agg);
            m_oImageList.Images.Add("vox", Properties.Resources.voxel);
            m_oImageList.Images.Add("vox_thematic", Properties.Resources.voxel_litho);
            m_oImageList.Images.Add("ext", Properties.Resources.tree_ext);
            m_oImageList.Images.Add("bing", Properties.Resources.bing_maps);
            m_oImageList.Images.Add("group", Properties.Resources.tree_gp);
            m_oImageList.Images.Add("surf", Properties.Resources.tree_sur);
            m_oImageList.Images.Add("plane", Properties.Resources.layer);
            m_oImageList.Images.Add("planes", Properties.Resources.layers);
            m_oImageList.Images.Add("surface", Properties.Resources.surface);
            m_oImageList.Images.Add("curplane", Properties.Resources.current_layer);
            m_oImageList.Images.Add("interp", Properties.Resources.tree_interp);
            m_oImageList.Images.Add("interp_fgdb", Properties.Resources.tree_geodatabase);
            m_oImageList.Images.Add("vectors", Properties.Resources.vectors);
            m_oImageList.Images.Add("lyr3d", Properties.Resources.tree_lyr3d);
            // The list is attached before any node is added, so the image indexes set on the root
            // nodes below refer to images the tree can draw.
            c_treeLayers.ImageList = m_oImageList;

            // Each icon is converted to a bitmap that belongs to this control, which is why
            // Dispose releases these four fields.
            m_oEllipseImage = Properties.Resources.ellipse.ToBitmap();
            m_oOpenArcImage = Properties.Resources.open_arc.ToBitmap();
            m_oLineImage = Properties.Resources.line.ToBitmap();
            m_oPolyImage = Properties.Resources.ply.ToBitmap();

            m_bInternal = true;
            // Passing -1 as the order makes AddNode take its append branch without reading
            // parent.Nodes, so a null parent is allowed here and the node becomes a top-level
            // node; null info leaves Tag and Name unset, and no checkbox gives state None.
            m_nodePlanes = (AddNode(null, "planes", _("Planes & Surfaces"), -1, null, false, false));
            m_node3D = (AddNode(null, "3d", _("3D Objects"), -1, null, false, false));

            // Hands both top-level nodes to the tree as its root list, in this order: planes
            // first, then 3D objects.
            c_treeLayers.m_rootNodes = new[] { m_nodePlanes, m_node3D }.ToList();

            // create curFont
            m_treeCurFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

            m_bInternal = false;

            // Runs only after the image list and root nodes exist, so the warning and flag updates
            // find a fully built tree.
            UpdateVoxelDisplayWarning();
            WasDigitizing = false;
            WasVoxelSlicing = false;

            // Called last, after every control and node above has been created.
            TranslateControls();
        }

        protected override void Dispose(bool disposing) {
            // The dialog is released only on an explicit dispose and only when this instance is
            // recorded as its owner, so a dialog opened from another ToolsControl stays open.
            if (disposing && g_voxStatsDlg != null && g_voxStatsDlg.ToolsOwner == this) {
                g_voxStatsDlg.Dispose();
            }
            // Cleared on both the disposing and the non-disposing path, whether or not this
            // instance disposed the dialog.
            g_voxStatsDlg = null;

            if (disposing) {
                if (c_treeLayers != null) {
                    // The tree gives up its reference to the image list before the list is
                    // disposed, so it never holds a disposed list.
                    c_treeLayers.ImageList = null;
                }

                if (m_oImageList != null) {
                    // Images are removed from the list before the list itself is disposed.
                    m_oImageList.Images.Clear();
                    m_oImageList.Dispose();
                }
                // Each field is set to null after release; the null checks then make a second
                // Dispose call skip objects that are already released.
                m_oImageList = null;

                if (m_oOpenArcImage != null) {
                    m_oOpenArcImage.Dispose();
                }
                m_oOpenArcImage = null;

                if (m_oEllipseImage != null) {
                    m_oEllipseImage.Dispose();
                }
                m_oEllipseImage = null;

                if (m_oLineImage != null) {
                    m_oLineImage.Dispose();
                }
                m_oLineImage = null;

                if (m_oPolyImage != null) {
                    m_oPolyImage.Dispose();
                }
                m_oPolyImage = null;

                // Designer container holding the components created by InitializeComponent.
                if (components != null) {
                    components.Dispose();
                }
                components = null;
            }

            // The base class is disposed last, after all the resources owned by this control are
            // released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds a node to the layer tree, ordered by item number when an order is given.
        /// </summary>
        public TreeNode AddNode(TreeNode parent, string imageKey, string strText, int iOrder, IItemInfo info, bool bCheckBox, bool bChecked) {
            // If the key is null or empty, the index is Images.Count, one past the last image;
            // with the 16 images from the constructor that is 16. If the key is not empty but
            // unknown, IndexOfKey returns -1.
            int imageIndex = m_oImageList.Images.Count;
            if (!String.IsNullOrEmpty(imageKey)) {
                imageIndex = m_oImageList.Images.IndexOfKey(imageKey);
            }

            // With no checkbox the state stays None whatever bChecked says; only when bCheckBox is
            // true does bChecked choose Checked or Unchecked.
            TriStateTreeView.CheckBoxState state = TriStateTreeView.CheckBoxState.None;
            if (bCheckBox) {
                if (bChecked) {
                    state = TriStateTreeView.CheckBoxState.Checked;
                } else {
                    state = TriStateTreeView.CheckBoxState.Unchecked;
                }
            }

            // Only the "curplane" key gets the bold current-item font.
            bool setCurFont = imageKey == "curplane";
            TreeNode node;
            // With no order, or a parent that has no children yet, the node is appended. Because
            // || short-circuits, an order of -1 never reads parent.Nodes.
            if (iOrder == -1 || parent.Nodes.Count == 0) {
                node = AddNode(parent, strText, imageIndex, imageIndex, state, setCurFont);
            } else {
                int i;
                // The loop stops at the first sibling tagged as VoxelInfo, SurfaceInfo or
                // Group3DInfo whose Number is lower than iOrder, and the node goes in at that
                // index. Example: siblings numbered 9, 7 and 3 with iOrder 5 stop at i = 2, so the
                // node lands between 7 and 3. If no sibling qualifies, i ends at Count and the
                // node is appended. Tags of any other type never stop the loop.
                for (i = 0; i < parent.Nodes.Count; i++) {
                    object tag = parent.Nodes[i].Tag;
                    if ((tag is VoxelInfo && ((VoxelInfo)tag).Number < iOrder) ||
                        (tag is SurfaceInfo && ((SurfaceInfo)tag).Number < iOrder) ||
                        (tag is Group3DInfo && ((Group3DInfo)tag).Number < iOrder)) {
                        break;
                    }
                }
                node = InsertNode(i, parent, strText, imageIndex, imageIndex, state, setCurFont);
            }

            // Tag is set even when info is null; Name is set from the item's ID only when info
            // exists, so the tree's key lookups can find the node by that ID string.
            node.Tag = info;
            if (info != null) {
                node.Name = info.ID.ToString();
            }
            return node;
        }

        /// <summary>
        /// The same index is used for the selected and unselected image, so a node looks the same
        /// when it is selected.
        /// </summary>
        private TreeNode AddNode(TreeNode parentNode, string strNodeText, int iImageIndex, int iSelectedImageIndex, TriStateTreeView.CheckBoxState eState, bool setCurFont) {
            TreeNode node = new TreeNode(strNodeText);
            node.ImageIndex = iImageIndex;
            node.SelectedImageIndex = iSelectedImageIndex;
            if (setCurFont) {
                node.NodeFont = m_treeCurFont;
            }
            // The node is added to the tree before its checkbox state is set; a null parentNode is
            // passed on unchanged.
            c_treeLayers.Add(parentNode, node);
            c_treeLayers.SetState(node, eState);
            return node;
        }

        #region Voxel Slicing Controls

        bool m_bInitialSplitterSize;

        TabPage lastSelectedTabPage;

        /// <summary>
        /// Gets/sets the last scroll position of the tool panel control to be restored after work performed.
        /// </summary>
        Point m_lastScrollPosition = new Point();

        /// <summary>
        /// Starts as null; no handler is attached here.
        /// </summary>
        EventHandler m_eventHandler = null;

        #endregion

        /// <summary>
        /// Disposed and set to null in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip c_toolTip;
        private System.Windows.Forms.ToolStrip c_toolStrip;
        private System.Windows.Forms.SplitContainer c_splitContainer;
        /// <summary>
        /// Multi-select tree whose image list and root-node list are set in the constructor; every
        /// node goes in through AddNode and InsertNode.
        /// </summary>
        private Ixritra.GX.Controls.MultiSelectTreeControl c_treeLayers;
        private System.Windows.Forms.ToolStripButton c_butAddPlane;
        private System.Windows.Forms.ContextMenuStrip c_contextMenuTree;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.Timer c_editTimer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectNoneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem collapseAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expandAllToolStripMenuItem;
        private System.Windows.Forms.TabControl c_tabSelection;
        private System.Windows.Forms.TabPage c_tabPageGroupAttributes;
        private Ixritra.GX.Controls.ColorEditControl c_colEdit3d;
        private Ixritra.GX.Controls.LabelControl c_lbl3dCol;
        private System.Windows.Forms.TabPage c_tabPage2DAttributes;
        private TransparencyControl c_2dTrans;
        private Ixritra.GX.Controls.ButtonControl c_btn2dColScheme;
        private Ixritra.GX.Controls.LabelControl c_lbl2dCol;
        private Ixritra.GX.Controls.ColorEditControl c_2dcolEdit;
        private System.Windows.Forms.TabPage c_tabPageSurfaceAttributes;
        private System.Windows.Forms.RadioButton c_rbtnSurfaceEdges;
        private System.Windows.Forms.RadioButton c_rbtnSurfaceSmooth;
        private Ixritra.GX.Controls.LabelControl c_lblSurfaceCol;
        private Ixritra.GX.Controls.ColorEditControl c_surfaceCol;
        private TransparencyControl c_surfaceTransp;
        private System.Windows.Forms.TabPage c_tabPagePlaneAttributes;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControl1;
        private TransparencyControl c_planeTransp;
        private System.Windows.Forms.TabPage c_tabPageVoxelAttributes;
        private Ixritra.GX.Controls.ButtonControl c_btnPlotColourBar;
        private Ixritra.GX.Controls.ButtonControl c_btnProperties;
        private Ixritra.GX.Controls.Separator c_sepVox2;
        private TransparencyControl c_voxTransp;
        private Ixritra.GX.Controls.ButtonControl c_btnVoxStats;
        private Ixritra.GX.Controls.Separator c_sepVox1;
        private Ixritra.GX.Controls.ButtonControl c_btnVoxelColor;
        private Ixritra.GX.Controls.CheckBoxControl c_chkbVoxBoxOutline;
        private System.Windows.Forms.RadioButton c_rbtnVoxWire;
        private System.Windows.Forms.RadioButton c_rbtnVoxFill;
        private System.Windows.Forms.TabPage c_tabPageClip;
        private Ixritra.DDDViewer.ToolPanels.XYZClipControl c_clipSpatial;
        private Ixritra.GX.Controls.RangeControl c_clipData;
        private System.Windows.Forms.ToolStrip isosurfaceToolStrip;
        private System.Windows.Forms.ToolStripButton isosurfaceToolStripButton;
        private Ixritra.GX.Controls.ButtonControl c_btnVoxLithUnit;
        private System.Windows.Forms.TabControl c_tabHidden;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox c_gbDataClip;
        private System.Windows.Forms.Panel c_panelPlaneRelief;
        private Ixritra.GX.Controls.ButtonControl c_btnReliefDefaults;
        private Ixritra.GX.Controls.LabelControl c_lblReliefGrid;
        private Ixritra.GX.Controls.LabelControl c_lblReliefBase;
        private Ixritra.GX.Controls.EditIntControl c_editReliefRes;
        private Ixritra.GX.Controls.GroupBoxControl c_groupBoxReliefRange;
        private Ixritra.GX.Controls.RangeControl c_rangeRelief;
        private Ixritra.GX.Controls.FileEditControl c_editReliefGrid;
        private Ixritra.GX.Controls.EditRealControl c_editReliefBase;
        private Ixritra.GX.Controls.EditRealControl c_editReliefScale;
        private Ixritra.GX.Controls.EditRealControl c_editPlaneOffset;
        private Ixritra.GX.Controls.ButtonControl c_btnReliefRescale;
        private Ixritra.GX.Controls.LabelControl c_lblReliefSmplMax;
        private Ixritra.GX.Controls.LabelControl c_lblReliefScale;
        private Ixritra.GX.Controls.LabelControl c_lblReliefSmplMin;
        private Ixritra.GX.Controls.LabelControl c_lblReliefRes;
        private Ixritra.GX.Controls.TrackBar c_trackReliefRes;
        private Ixritra.GX.Controls.LabelControl c_lblPlaneOffset;
        private System.Windows.Forms.Panel c_panelPlaneOriented;
        private System.Windows.Forms.GroupBox groupBox2;
        private Ixritra.GX.Controls.InfoLabel c_planeInfoLabelScaleZ;
        private Ixritra.GX.Controls.InfoLabel c_planeInfoLabelScaleY;
        private Ixritra.GX.Controls.InfoLabel c_planeInfoLabelScaleX;
        private System.Windows.Forms.GroupBox groupBox3;
        private Ixritra.GX.Controls.InfoLabel c_planeInfoLabelRotationZ;
        private Ixritra.GX.Controls.InfoLabel c_planeInfoLabelRotationY;
        private Ixritra.GX.Controls.InfoLabel c_planeInfoLabelRotationX;
        private System.Windows.Forms.GroupBox groupBox1;
        private Ixritra.GX.Controls.InfoLabel c_planeInfoLabelOffsetZ;
        private Ixritra.GX.Controls.InfoLabel c_planeInfoLabelOffsetY;
        private Ixritra.GX.Controls.InfoLabel c_planeInfoLabelOffsetX;
        private System.Windows.Forms.TabPage c_tabPageInterpretationAttributes;
        private System.Windows.Forms.TabPage c_tabPageVectorAttributes;
        private Ixritra.GX.Controls.Separator separator1;
        private Ixritra.GX.Controls.ButtonControl c_btnVectorColorBar;
        private Ixritra.GX.Controls.ButtonControl c_btnVectorStats;
        private Ixritra.GX.Controls.ButtonControl c_btnVectorColor;
        private System.Windows.Forms.RadioButton c_rbtnSurfaceFill;
        private TransparencyControl c_vectorTransp;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem metadataToolStripMenuItem;
        private System.Windows.Forms.TabPage c_tabPageMultiAttributes;
        private TransparencyControl c_multiTransp;
        private TransparencyControl c_interpTransp;
        private Ixritra.GX.Controls.ButtonControl c_interpWireframingButton;
        private System.Windows.Forms.TableLayoutPanel c_interpWireframeLayoutPanel;
        private Ixritra.GX.Controls.LabelControl c_interpNotes;
        private System.Windows.Forms.ToolStripMenuItem geofilesUpload;
        private System.Windows.Forms.ToolStripMenuItem geofilesShare;
        private System.Windows.Forms.ToolStripMenuItem pDFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autocadDXFFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ixritra3DVFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem coordinateSystemToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem orientAGridToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripMenuItem createSnapshotToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manageSnapshotsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
        private System.Windows.Forms.ToolStripMenuItem axisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renderingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startWireframingStringFGDBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startWireframingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopWireframingToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.ToolStripMenuItem geostringMetadataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem geosurfaceMetadataToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem planeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reliefSurfaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem planeImportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem planOrSectionGridsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem sectionGridsExtractedFromVoxelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem levelPlanGridsExtractedFromVoxelToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem sectionFromACDIDatabaseToolStripMenuItem;
        /// <summary>
        /// Unlike the other designer fields, this menu item is public, so code outside the control
        /// can reach it.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem ribbonPlotFromACDIDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem createAndDisplayCrookedSectionDataStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem existingVoxelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vectorVoxelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem isosurfaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createIsosurfaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createMultipleIsosurfacesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem drillholesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stringFGDBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem geostringToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem geosurfaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem symbolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem symbols3DtoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vector3DtoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pathToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pseudoSectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem map2dToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem linePathToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem profileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem arrowsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem postingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem symbolsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem locationPlotToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem zoneColouredToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem colourRangeSymbolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem proportionalSizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colourRangeAndProportionalSizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem strikeDipSymbolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contourToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem quickToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contourToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logContourToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem haveControlFilToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gridAndImageDisplayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem singleGridToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem ternerayImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem gridCompositeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gridCompositeToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem gridCompositeToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem drawFromPLYFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autocadDXFFileToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mapInfoTABOrMIFFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem arcView3DShapeFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem arcGISLYRFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem microstationDGNFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zallavoPlateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem datamineDMFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem surpacSTROrDTMFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gOCADSurfaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem micromineFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gemcomFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minesightFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UBCIP2DFileToolStripMenuItem;
        private Ixritra.GX.Controls.ButtonControl vectorPropertiesButton;
        private Ixritra.GX.Controls.Separator vectorSeparator3;
        private Ixritra.GX.Controls.Separator vectorSeparator2;
        private Ixritra.GX.Controls.LabelControl c_voxelResolutionIndexLabel;
        private Ixritra.GX.Controls.TrackBar c_voxelResolutionIndexTrackBar;
        private System.Windows.Forms.PictureBox c_voxelDisplayPictureBox;
        private System.Windows.Forms.Panel c_voxelControlsPanel;
        private Ixritra.GX.Controls.ButtonControl c_showSlicerButton;
        private System.Windows.Forms.Label c_voxelDisplayLabel2;
        private System.Windows.Forms.Label c_voxelDisplayLabel1;
        private Ixritra.GX.Controls.Separator separator2;
        private Ixritra.GX.Controls.LabelControl heightBaseRatioLabel;
        private Ixritra.GX.Controls.LabelControl baseCellRatioLabel;
        private Ixritra.GX.Controls.LabelControl vectorScaleLabel;
        private Ixritra.GX.Controls.CheckBoxControl scaleToAmplitude;
        private Ixritra.DDDViewer.ToolPanels.VectorDirectionControl vectorDirectionControl;
        private Ixritra.GX.Controls.NumericUpDownControl vectorScale;
        private Ixritra.GX.Controls.NumericUpDownControl baseCellRatio;
        private Ixritra.GX.Controls.NumericUpDownControl heightBaseRatio;
        private Ixritra.GX.Controls.ButtonControl geosurfacePropertiesButton;
        private Ixritra.GX.Controls.Separator geosurfacePropertiesSeparator;
        private TransparencyControl c_3dGroupTrans;
        private System.Windows.Forms.ToolStripButton c_butEditInterpretation;
        private System.Windows.Forms.ToolStripButton c_butDigitizer;
        private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonWireframe;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel c_voxelResamplePanel;
    }
}
