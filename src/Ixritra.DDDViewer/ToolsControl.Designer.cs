namespace Ixritra.DDDViewer
{
	public partial class ToolsControl
	{
		#region Windows Form Designer generated code

		/// <summary>
		///   Initializes the component. Do not use the Code Editor to edit, use the
		///   windows form designer.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ixritra.DDDViewer.ToolsControl));
			this.c_splitContainer = new System.Windows.Forms.SplitContainer();
			this.c_treeLayers = new Ixritra.GX.Controls.MultiSelectTreeControl();
			this.c_contextMenuTree = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.selectNoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.metadataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.collapseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.expandAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.c_tabSelection = new System.Windows.Forms.TabControl();
			this.c_tabPage2DAttributes = new System.Windows.Forms.TabPage();
			this.c_2dTrans = new Ixritra.DDDViewer.TransparencyControl();
			this.c_btn2dColScheme = new Ixritra.GX.Controls.ButtonControl();
			this.c_lbl2dCol = new Ixritra.GX.Controls.LabelControl();
			this.c_2dcolEdit = new Ixritra.GX.Controls.ColorEditControl();
			this.c_tabPageGroupAttributes = new System.Windows.Forms.TabPage();
			this.c_colEdit3d = new Ixritra.GX.Controls.ColorEditControl();
			this.c_lbl3dCol = new Ixritra.GX.Controls.LabelControl();
			this.c_3dGroupTrans = new Ixritra.DDDViewer.TransparencyControl();
			this.c_tabPageSurfaceAttributes = new System.Windows.Forms.TabPage();
			this.geosurfacePropertiesSeparator = new Ixritra.GX.Controls.Separator();
			this.c_rbtnSurfaceFill = new System.Windows.Forms.RadioButton();
			this.geosurfacePropertiesButton = new Ixritra.GX.Controls.ButtonControl();
			this.c_rbtnSurfaceEdges = new System.Windows.Forms.RadioButton();
			this.c_rbtnSurfaceSmooth = new System.Windows.Forms.RadioButton();
			this.c_lblSurfaceCol = new Ixritra.GX.Controls.LabelControl();
			this.c_surfaceCol = new Ixritra.GX.Controls.ColorEditControl();
			this.c_surfaceTransp = new Ixritra.DDDViewer.TransparencyControl();
			this.c_tabPagePlaneAttributes = new System.Windows.Forms.TabPage();
			this.c_panelPlaneRelief = new System.Windows.Forms.Panel();
			this.c_lblReliefGrid = new Ixritra.GX.Controls.LabelControl();
			this.c_btnReliefDefaults = new Ixritra.GX.Controls.ButtonControl();
			this.c_lblReliefBase = new Ixritra.GX.Controls.LabelControl();
			this.c_editReliefRes = new Ixritra.GX.Controls.EditIntControl();
			this.c_groupBoxReliefRange = new Ixritra.GX.Controls.GroupBoxControl();
			this.c_rangeRelief = new Ixritra.GX.Controls.RangeControl();
			this.c_editReliefGrid = new Ixritra.GX.Controls.FileEditControl();
			this.c_editReliefBase = new Ixritra.GX.Controls.EditRealControl();
			this.c_editReliefScale = new Ixritra.GX.Controls.EditRealControl();
			this.c_btnReliefRescale = new Ixritra.GX.Controls.ButtonControl();
			this.c_lblReliefSmplMax = new Ixritra.GX.Controls.LabelControl();
			this.c_lblReliefScale = new Ixritra.GX.Controls.LabelControl();
			this.c_lblReliefSmplMin = new Ixritra.GX.Controls.LabelControl();
			this.c_lblReliefRes = new Ixritra.GX.Controls.LabelControl();
			this.c_trackReliefRes = new Ixritra.GX.Controls.TrackBar();
			this.c_lblPlaneOffset = new Ixritra.GX.Controls.LabelControl();
			this.c_editPlaneOffset = new Ixritra.GX.Controls.EditRealControl();
			this.groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
			this.c_panelPlaneOriented = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.c_planeInfoLabelScaleZ = new Ixritra.GX.Controls.InfoLabel();
			this.c_planeInfoLabelScaleY = new Ixritra.GX.Controls.InfoLabel();
			this.c_planeInfoLabelScaleX = new Ixritra.GX.Controls.InfoLabel();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.c_planeInfoLabelRotationZ = new Ixritra.GX.Controls.InfoLabel();
			this.c_planeInfoLabelRotationY = new Ixritra.GX.Controls.InfoLabel();
			this.c_planeInfoLabelRotationX = new Ixritra.GX.Controls.InfoLabel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.c_planeInfoLabelOffsetZ = new Ixritra.GX.Controls.InfoLabel();
			this.c_planeInfoLabelOffsetY = new Ixritra.GX.Controls.InfoLabel();
			this.c_planeInfoLabelOffsetX = new Ixritra.GX.Controls.InfoLabel();
			this.c_planeTransp = new Ixritra.DDDViewer.TransparencyControl();
			this.c_tabPageVoxelAttributes = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.c_voxelResamplePanel = new System.Windows.Forms.Panel();
			this.c_voxelDisplayLabel1 = new System.Windows.Forms.Label();
			this.c_showSlicerButton = new Ixritra.GX.Controls.ButtonControl();
			this.c_voxelDisplayPictureBox = new System.Windows.Forms.PictureBox();
			this.c_voxelDisplayLabel2 = new System.Windows.Forms.Label();
			this.separator2 = new Ixritra.GX.Controls.Separator();
			this.c_voxelControlsPanel = new System.Windows.Forms.Panel();
			this.c_voxTransp = new Ixritra.DDDViewer.TransparencyControl();
			this.c_rbtnVoxFill = new System.Windows.Forms.RadioButton();
			this.c_rbtnVoxWire = new System.Windows.Forms.RadioButton();
			this.c_chkbVoxBoxOutline = new Ixritra.GX.Controls.CheckBoxControl();
			this.c_btnPlotColourBar = new Ixritra.GX.Controls.ButtonControl();
			this.c_btnVoxelColor = new Ixritra.GX.Controls.ButtonControl();
			this.c_btnProperties = new Ixritra.GX.Controls.ButtonControl();
			this.c_sepVox1 = new Ixritra.GX.Controls.Separator();
			this.c_btnVoxStats = new Ixritra.GX.Controls.ButtonControl();
			this.c_sepVox2 = new Ixritra.GX.Controls.Separator();
			this.c_voxelResolutionIndexLabel = new Ixritra.GX.Controls.LabelControl();
			this.c_voxelResolutionIndexTrackBar = new Ixritra.GX.Controls.TrackBar();
			this.c_tabPageInterpretationAttributes = new System.Windows.Forms.TabPage();
			this.c_interpWireframeLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.c_interpWireframingButton = new Ixritra.GX.Controls.ButtonControl();
			this.c_interpNotes = new Ixritra.GX.Controls.LabelControl();
			this.c_interpTransp = new Ixritra.DDDViewer.TransparencyControl();
			this.c_tabPageVectorAttributes = new System.Windows.Forms.TabPage();
			this.heightBaseRatio = new Ixritra.GX.Controls.NumericUpDownControl();
			this.baseCellRatio = new Ixritra.GX.Controls.NumericUpDownControl();
			this.vectorScale = new Ixritra.GX.Controls.NumericUpDownControl();
			this.heightBaseRatioLabel = new Ixritra.GX.Controls.LabelControl();
			this.baseCellRatioLabel = new Ixritra.GX.Controls.LabelControl();
			this.vectorScaleLabel = new Ixritra.GX.Controls.LabelControl();
			this.scaleToAmplitude = new Ixritra.GX.Controls.CheckBoxControl();
			this.vectorPropertiesButton = new Ixritra.GX.Controls.ButtonControl();
			this.vectorSeparator3 = new Ixritra.GX.Controls.Separator();
			this.vectorSeparator2 = new Ixritra.GX.Controls.Separator();
			this.separator1 = new Ixritra.GX.Controls.Separator();
			this.c_btnVectorColorBar = new Ixritra.GX.Controls.ButtonControl();
			this.c_btnVectorStats = new Ixritra.GX.Controls.ButtonControl();
			this.c_btnVectorColor = new Ixritra.GX.Controls.ButtonControl();
			this.c_vectorTransp = new Ixritra.DDDViewer.TransparencyControl();
			this.c_tabPageMultiAttributes = new System.Windows.Forms.TabPage();
			this.c_multiTransp = new Ixritra.DDDViewer.TransparencyControl();
			this.c_tabPageClip = new System.Windows.Forms.TabPage();
			this.vectorDirectionControl = new Ixritra.DDDViewer.ToolPanels.VectorDirectionControl();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.c_clipSpatial = new Ixritra.DDDViewer.ToolPanels.XYZClipControl();
			this.c_gbDataClip = new System.Windows.Forms.GroupBox();
			this.c_clipData = new Ixritra.GX.Controls.RangeControl();
			this.isosurfaceToolStrip = new System.Windows.Forms.ToolStrip();
			this.isosurfaceToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.c_btnVoxLithUnit = new Ixritra.GX.Controls.ButtonControl();
			this.label1 = new System.Windows.Forms.Label();
			this.c_tabHidden = new System.Windows.Forms.TabControl();
			this.c_toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.c_toolStrip = new System.Windows.Forms.ToolStrip();
			this.c_butAddPlane = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.c_butDigitizer = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonWireframe = new System.Windows.Forms.ToolStripButton();
			this.c_butEditInterpretation = new System.Windows.Forms.ToolStripButton();
			this.c_editTimer = new System.Windows.Forms.Timer(this.components);
			this.geofilesUpload = new System.Windows.Forms.ToolStripMenuItem();
			this.geofilesShare = new System.Windows.Forms.ToolStripMenuItem();
			this.pDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.autocadDXFFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ixritra3DVFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.coordinateSystemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.orientAGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
			this.createSnapshotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.manageSnapshotsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
			this.axisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.renderingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.startWireframingStringFGDBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.startWireframingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stopWireframingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
			this.geostringMetadataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.geosurfaceMetadataToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.planeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reliefSurfaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.planeImportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.planOrSectionGridsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.sectionGridsExtractedFromVoxelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.levelPlanGridsExtractedFromVoxelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.sectionFromACDIDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ribbonPlotFromACDIDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
			this.createAndDisplayCrookedSectionDataStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			this.existingVoxelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.vectorVoxelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.isosurfaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createIsosurfaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createMultipleIsosurfacesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.drillholesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stringFGDBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.geostringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.geosurfaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.symbolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.symbols3DtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.vector3DtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pseudoSectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.map2dToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.linePathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.profileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.arrowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.postingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.symbolsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.locationPlotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.zoneColouredToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.colourRangeSymbolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.proportionalSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.colourRangeAndProportionalSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.strikeDipSymbolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contourToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.quickToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contourToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.logContourToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.haveControlFilToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gridAndImageDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.singleGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
			this.ternerayImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
			this.gridCompositeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gridCompositeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.gridCompositeToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.drawFromPLYFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.autocadDXFFileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.mapInfoTABOrMIFFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.arcView3DShapeFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.arcGISLYRFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.microstationDGNFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zallavoPlateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.datamineDMFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.surpacSTROrDTMFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gOCADSurfaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.micromineFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gemcomFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.minesightFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.UBCIP2DFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			var displayCrookedSectionDataStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.c_splitContainer)).BeginInit();
			this.c_splitContainer.Panel1.SuspendLayout();
			this.c_splitContainer.Panel2.SuspendLayout();
			this.c_splitContainer.SuspendLayout();
			this.c_contextMenuTree.SuspendLayout();
			this.c_tabSelection.SuspendLayout();
			this.c_tabPage2DAttributes.SuspendLayout();
			this.c_tabPageGroupAttributes.SuspendLayout();
			this.c_tabPageSurfaceAttributes.SuspendLayout();
			this.c_tabPagePlaneAttributes.SuspendLayout();
			this.c_panelPlaneRelief.SuspendLayout();
			this.c_groupBoxReliefRange.SuspendLayout();
			this.c_panelPlaneOriented.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.c_tabPageVoxelAttributes.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.c_voxelResamplePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c_voxelDisplayPictureBox)).BeginInit();
			this.c_voxelControlsPanel.SuspendLayout();
			this.c_tabPageInterpretationAttributes.SuspendLayout();
			this.c_interpWireframeLayoutPanel.SuspendLayout();
			this.c_tabPageVectorAttributes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.heightBaseRatio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.baseCellRatio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vectorScale)).BeginInit();
			this.c_tabPageMultiAttributes.SuspendLayout();
			this.c_tabPageClip.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.c_gbDataClip.SuspendLayout();
			this.isosurfaceToolStrip.SuspendLayout();
			this.c_toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// c_splitContainer
			// 
			resources.ApplyResources(this.c_splitContainer, "c_splitContainer");
			this.c_splitContainer.Name = "c_splitContainer";
			// 
			// c_splitContainer.Panel1
			// 
			this.c_splitContainer.Panel1.Controls.Add(this.c_treeLayers);
			// 
			// c_splitContainer.Panel2
			// 
			this.c_splitContainer.Panel2.Controls.Add(this.c_tabSelection);
			this.c_splitContainer.Panel2.Controls.Add(this.label1);
			this.c_splitContainer.Panel2.Controls.Add(this.c_tabHidden);
			resources.ApplyResources(this.c_splitContainer.Panel2, "c_splitContainer.Panel2");
			// 
			// c_treeLayers
			// 
			this.c_treeLayers.AllowDrop = true;
			this.c_treeLayers.ContextMenuStrip = this.c_contextMenuTree;
			resources.ApplyResources(this.c_treeLayers, "c_treeLayers");
			this.c_treeLayers.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
			this.c_treeLayers.ItemHeight = 18;
			this.c_treeLayers.LabelEdit = true;
			this.c_treeLayers.Name = "c_treeLayers";
			this.c_treeLayers.SuppressBeforeExpandAndBeforeCollapseEvents = false;
			this.c_treeLayers.SuppressInvalidateEvent = false;
			this.c_treeLayers.MultiSelectionUpdated += new System.EventHandler(this.c_treeLayers_MultiSelectionUpdated);
			this.c_treeLayers.NodeKeyRequested += new System.EventHandler<Ixritra.GX.Controls.NodeKeyRequestEventArgs>(this.c_treeLayers_NodeKeyRequested);
			this.c_treeLayers.TreeNodeChecked += new Ixritra.DotNetTools.TreeNodeCheckedEventHandler(this.c_treeLayers_TreeNodeChecked);
			this.c_treeLayers.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.c_treeLayers_BeforeLabelEdit);
			this.c_treeLayers.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.c_treeLayers_AfterLabelEdit);
			this.c_treeLayers.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.c_treeLayers_AfterCollapse);
			this.c_treeLayers.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.c_treeLayers_DrawNode);
			this.c_treeLayers.DragDrop += new System.Windows.Forms.DragEventHandler(this.c_treeLayers_DragDrop);
			this.c_treeLayers.DragEnter += new System.Windows.Forms.DragEventHandler(this.c_treeLayers_DragEnter);
			this.c_treeLayers.DragOver += new System.Windows.Forms.DragEventHandler(this.c_treeLayers_DragOver);
			this.c_treeLayers.DragLeave += new System.EventHandler(this.c_treeLayers_DragLeave);
			this.c_treeLayers.MouseDown += new System.Windows.Forms.MouseEventHandler(this.c_treeLayers_MouseDown);
			this.c_treeLayers.MouseMove += new System.Windows.Forms.MouseEventHandler(this.c_treeLayers_MouseMove);
			// 
			// c_contextMenuTree
			// 
			this.c_contextMenuTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.selectNoneToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.metadataToolStripMenuItem,
            this.collapseAllToolStripMenuItem,
            this.expandAllToolStripMenuItem});
			this.c_contextMenuTree.Name = "c_contextMenuTree";
			resources.ApplyResources(this.c_contextMenuTree, "c_contextMenuTree");
			this.c_contextMenuTree.Opening += new System.ComponentModel.CancelEventHandler(this.c_contextMenuTree_Opening);
			// 
			// selectAllToolStripMenuItem
			// 
			this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
			resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
			this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
			// 
			// selectNoneToolStripMenuItem
			// 
			this.selectNoneToolStripMenuItem.Name = "selectNoneToolStripMenuItem";
			resources.ApplyResources(this.selectNoneToolStripMenuItem, "selectNoneToolStripMenuItem");
			this.selectNoneToolStripMenuItem.Click += new System.EventHandler(this.selectNoneToolStripMenuItem_Click);
			// 
			// renameToolStripMenuItem
			// 
			this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
			resources.ApplyResources(this.renameToolStripMenuItem, "renameToolStripMenuItem");
			this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Image = global::Ixritra.DDDViewer.Properties.Resources.remove;
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// removeToolStripMenuItem
			// 
			this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
			resources.ApplyResources(this.removeToolStripMenuItem, "removeToolStripMenuItem");
			this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
			// 
			// metadataToolStripMenuItem
			// 
			this.metadataToolStripMenuItem.Name = "metadataToolStripMenuItem";
			resources.ApplyResources(this.metadataToolStripMenuItem, "metadataToolStripMenuItem");
			this.metadataToolStripMenuItem.Click += new System.EventHandler(this.metadataToolStripMenuItem_Click);
			// 
			// collapseAllToolStripMenuItem
			// 
			this.collapseAllToolStripMenuItem.Name = "collapseAllToolStripMenuItem";
			resources.ApplyResources(this.collapseAllToolStripMenuItem, "collapseAllToolStripMenuItem");
			this.collapseAllToolStripMenuItem.Click += new System.EventHandler(this.collapseAllToolStripMenuItem_Click);
			// 
			// expandAllToolStripMenuItem
			// 
			this.expandAllToolStripMenuItem.Name = "expandAllToolStripMenuItem";
			resources.ApplyResources(this.expandAllToolStripMenuItem, "expandAllToolStripMenuItem");
			this.expandAllToolStripMenuItem.Click += new System.EventHandler(this.expandAllToolStripMenuItem_Click);
			// 
			// c_tabSelection
			// 
			this.c_tabSelection.Controls.Add(this.c_tabPage2DAttributes);
			this.c_tabSelection.Controls.Add(this.c_tabPageGroupAttributes);
			this.c_tabSelection.Controls.Add(this.c_tabPageSurfaceAttributes);
			this.c_tabSelection.Controls.Add(this.c_tabPagePlaneAttributes);
			this.c_tabSelection.Controls.Add(this.c_tabPageVoxelAttributes);
			this.c_tabSelection.Controls.Add(this.c_tabPageInterpretationAttributes);
			this.c_tabSelection.Controls.Add(this.c_tabPageVectorAttributes);
			this.c_tabSelection.Controls.Add(this.c_tabPageMultiAttributes);
			this.c_tabSelection.Controls.Add(this.c_tabPageClip);
			resources.ApplyResources(this.c_tabSelection, "c_tabSelection");
			this.c_tabSelection.Name = "c_tabSelection";
			this.c_tabSelection.SelectedIndex = 0;
			// 
			// c_tabPage2DAttributes
			// 
			resources.ApplyResources(this.c_tabPage2DAttributes, "c_tabPage2DAttributes");
			this.c_tabPage2DAttributes.Controls.Add(this.c_2dTrans);
			this.c_tabPage2DAttributes.Controls.Add(this.c_btn2dColScheme);
			this.c_tabPage2DAttributes.Controls.Add(this.c_lbl2dCol);
			this.c_tabPage2DAttributes.Controls.Add(this.c_2dcolEdit);
			this.c_tabPage2DAttributes.Name = "c_tabPage2DAttributes";
			this.c_tabPage2DAttributes.UseVisualStyleBackColor = true;
			// 
			// c_2dTrans
			// 
			resources.ApplyResources(this.c_2dTrans, "c_2dTrans");
			this.c_2dTrans.Name = "c_2dTrans";
			this.c_2dTrans.TransparencyChanged += new System.EventHandler(this.c_2dTrans_TransparencyChanged);
			// 
			// c_btn2dColScheme
			// 
			resources.ApplyResources(this.c_btn2dColScheme, "c_btn2dColScheme");
			this.c_btn2dColScheme.BackColor = System.Drawing.SystemColors.Control;
			this.c_btn2dColScheme.Name = "c_btn2dColScheme";
			this.c_btn2dColScheme.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.c_btn2dColScheme.RealMinimumSize = new System.Drawing.Size(100, 23);
			this.c_btn2dColScheme.UseVisualStyleBackColor = true;
			this.c_btn2dColScheme.Click += new System.EventHandler(this.c_btn2dColScheme_Click);
			// 
			// c_lbl2dCol
			// 
			resources.ApplyResources(this.c_lbl2dCol, "c_lbl2dCol");
			this.c_lbl2dCol.Name = "c_lbl2dCol";
			// 
			// c_2dcolEdit
			// 
			this.c_2dcolEdit.AllowWhiteAsNone = false;
			resources.ApplyResources(this.c_2dcolEdit, "c_2dcolEdit");
			this.c_2dcolEdit.DefaultValue = System.Drawing.Color.Black;
			this.c_2dcolEdit.ErrorProviderBuddy = null;
			this.c_2dcolEdit.INIComponent = null;
			this.c_2dcolEdit.Name = "c_2dcolEdit";
			this.c_2dcolEdit.ColorChanged += new System.EventHandler(this.c_2dcolEdit_ColorChanged);
			// 
			// c_tabPageGroupAttributes
			// 
			resources.ApplyResources(this.c_tabPageGroupAttributes, "c_tabPageGroupAttributes");
			this.c_tabPageGroupAttributes.Controls.Add(this.c_colEdit3d);
			this.c_tabPageGroupAttributes.Controls.Add(this.c_lbl3dCol);
			this.c_tabPageGroupAttributes.Controls.Add(this.c_3dGroupTrans);
			this.c_tabPageGroupAttributes.Name = "c_tabPageGroupAttributes";
			this.c_tabPageGroupAttributes.UseVisualStyleBackColor = true;
			// 
			// c_colEdit3d
			// 
			this.c_colEdit3d.AllowWhiteAsNone = false;
			resources.ApplyResources(this.c_colEdit3d, "c_colEdit3d");
			this.c_colEdit3d.DefaultValue = System.Drawing.Color.Black;
			this.c_colEdit3d.ErrorProviderBuddy = null;
			this.c_colEdit3d.INIComponent = null;
			this.c_colEdit3d.Name = "c_colEdit3d";
			this.c_colEdit3d.ColorChanged += new System.EventHandler(this.c_colEdit3d_ColorChanged);
			// 
			// c_lbl3dCol
			// 
			resources.ApplyResources(this.c_lbl3dCol, "c_lbl3dCol");
			this.c_lbl3dCol.Name = "c_lbl3dCol";
			// 
			// c_3dGroupTrans
			// 
			resources.ApplyResources(this.c_3dGroupTrans, "c_3dGroupTrans");
			this.c_3dGroupTrans.Name = "c_3dGroupTrans";
			this.c_3dGroupTrans.TransparencyChanged += new System.EventHandler(this.c_3dGroupTrans_TransparencyChanged);
			// 
			// c_tabPageSurfaceAttributes
			// 
			resources.ApplyResources(this.c_tabPageSurfaceAttributes, "c_tabPageSurfaceAttributes");
			this.c_tabPageSurfaceAttributes.Controls.Add(this.geosurfacePropertiesSeparator);
			this.c_tabPageSurfaceAttributes.Controls.Add(this.c_rbtnSurfaceFill);
			this.c_tabPageSurfaceAttributes.Controls.Add(this.geosurfacePropertiesButton);
			this.c_tabPageSurfaceAttributes.Controls.Add(this.c_rbtnSurfaceEdges);
			this.c_tabPageSurfaceAttributes.Controls.Add(this.c_rbtnSurfaceSmooth);
			this.c_tabPageSurfaceAttributes.Controls.Add(this.c_lblSurfaceCol);
			this.c_tabPageSurfaceAttributes.Controls.Add(this.c_surfaceCol);
			this.c_tabPageSurfaceAttributes.Controls.Add(this.c_surfaceTransp);
			this.c_tabPageSurfaceAttributes.Name = "c_tabPageSurfaceAttributes";
			this.c_tabPageSurfaceAttributes.UseVisualStyleBackColor = true;
			// 
			// geosurfacePropertiesSeparator
			// 
			resources.ApplyResources(this.geosurfacePropertiesSeparator, "geosurfacePropertiesSeparator");
			this.geosurfacePropertiesSeparator.Name = "geosurfacePropertiesSeparator";
			// 
			// c_rbtnSurfaceFill
			// 
			resources.ApplyResources(this.c_rbtnSurfaceFill, "c_rbtnSurfaceFill");
			this.c_rbtnSurfaceFill.Name = "c_rbtnSurfaceFill";
			this.c_rbtnSurfaceFill.TabStop = true;
			this.c_rbtnSurfaceFill.UseVisualStyleBackColor = true;
			this.c_rbtnSurfaceFill.CheckedChanged += new System.EventHandler(this.c_rbtnSurfaceFill_CheckedChanged);
			// 
			// geosurfacePropertiesButton
			// 
			resources.ApplyResources(this.geosurfacePropertiesButton, "geosurfacePropertiesButton");
			this.geosurfacePropertiesButton.BackColor = System.Drawing.SystemColors.Control;
			this.geosurfacePropertiesButton.Name = "geosurfacePropertiesButton";
			this.geosurfacePropertiesButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.geosurfacePropertiesButton.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.geosurfacePropertiesButton.UseVisualStyleBackColor = true;
			this.geosurfacePropertiesButton.Click += new System.EventHandler(this.geosurfacePropertiesButton_Click);
			// 
			// c_rbtnSurfaceEdges
			// 
			resources.ApplyResources(this.c_rbtnSurfaceEdges, "c_rbtnSurfaceEdges");
			this.c_rbtnSurfaceEdges.Name = "c_rbtnSurfaceEdges";
			this.c_rbtnSurfaceEdges.TabStop = true;
			this.c_rbtnSurfaceEdges.UseVisualStyleBackColor = true;
			this.c_rbtnSurfaceEdges.CheckedChanged += new System.EventHandler(this.c_rbtnSurfaceMesh_CheckedChanged);
			// 
			// c_rbtnSurfaceSmooth
			// 
			resources.ApplyResources(this.c_rbtnSurfaceSmooth, "c_rbtnSurfaceSmooth");
			this.c_rbtnSurfaceSmooth.Name = "c_rbtnSurfaceSmooth";
			this.c_rbtnSurfaceSmooth.TabStop = true;
			this.c_rbtnSurfaceSmooth.UseVisualStyleBackColor = true;
			this.c_rbtnSurfaceSmooth.CheckedChanged += new System.EventHandler(this.c_rbtnSurfaceSmooth_CheckedChanged);
			// 
			// c_lblSurfaceCol
			// 
			resources.ApplyResources(this.c_lblSurfaceCol, "c_lblSurfaceCol");
			this.c_lblSurfaceCol.Name = "c_lblSurfaceCol";
			// 
			// c_surfaceCol
			// 
			this.c_surfaceCol.AllowWhiteAsNone = false;
			resources.ApplyResources(this.c_surfaceCol, "c_surfaceCol");
			this.c_surfaceCol.DefaultValue = System.Drawing.Color.Black;
			this.c_surfaceCol.ErrorProviderBuddy = null;
			this.c_surfaceCol.INIComponent = null;
			this.c_surfaceCol.Name = "c_surfaceCol";
			this.c_surfaceCol.ColorChanged += new System.EventHandler(this.c_surfaceCol_ColorChanged);
			// 
			// c_surfaceTransp
			// 
			resources.ApplyResources(this.c_surfaceTransp, "c_surfaceTransp");
			this.c_surfaceTransp.Name = "c_surfaceTransp";
			this.c_surfaceTransp.TransparencyChanged += new System.EventHandler(this.c_surfaceTransp_TransparencyChanged);
			// 
			// c_tabPagePlaneAttributes
			// 
			resources.ApplyResources(this.c_tabPagePlaneAttributes, "c_tabPagePlaneAttributes");
			this.c_tabPagePlaneAttributes.Controls.Add(this.c_panelPlaneRelief);
			this.c_tabPagePlaneAttributes.Controls.Add(this.c_lblPlaneOffset);
			this.c_tabPagePlaneAttributes.Controls.Add(this.c_editPlaneOffset);
			this.c_tabPagePlaneAttributes.Controls.Add(this.groupBoxControl1);
			this.c_tabPagePlaneAttributes.Controls.Add(this.c_panelPlaneOriented);
			this.c_tabPagePlaneAttributes.Controls.Add(this.c_planeTransp);
			this.c_tabPagePlaneAttributes.Name = "c_tabPagePlaneAttributes";
			this.c_tabPagePlaneAttributes.UseVisualStyleBackColor = true;
			// 
			// c_panelPlaneRelief
			// 
			resources.ApplyResources(this.c_panelPlaneRelief, "c_panelPlaneRelief");
			this.c_panelPlaneRelief.Controls.Add(this.c_lblReliefGrid);
			this.c_panelPlaneRelief.Controls.Add(this.c_btnReliefDefaults);
			this.c_panelPlaneRelief.Controls.Add(this.c_lblReliefBase);
			this.c_panelPlaneRelief.Controls.Add(this.c_editReliefRes);
			this.c_panelPlaneRelief.Controls.Add(this.c_groupBoxReliefRange);
			this.c_panelPlaneRelief.Controls.Add(this.c_editReliefGrid);
			this.c_panelPlaneRelief.Controls.Add(this.c_editReliefBase);
			this.c_panelPlaneRelief.Controls.Add(this.c_editReliefScale);
			this.c_panelPlaneRelief.Controls.Add(this.c_btnReliefRescale);
			this.c_panelPlaneRelief.Controls.Add(this.c_lblReliefSmplMax);
			this.c_panelPlaneRelief.Controls.Add(this.c_lblReliefScale);
			this.c_panelPlaneRelief.Controls.Add(this.c_lblReliefSmplMin);
			this.c_panelPlaneRelief.Controls.Add(this.c_lblReliefRes);
			this.c_panelPlaneRelief.Controls.Add(this.c_trackReliefRes);
			this.c_panelPlaneRelief.Name = "c_panelPlaneRelief";
			// 
			// c_lblReliefGrid
			// 
			resources.ApplyResources(this.c_lblReliefGrid, "c_lblReliefGrid");
			this.c_lblReliefGrid.Name = "c_lblReliefGrid";
			// 
			// c_btnReliefDefaults
			// 
			resources.ApplyResources(this.c_btnReliefDefaults, "c_btnReliefDefaults");
			this.c_btnReliefDefaults.BackColor = System.Drawing.SystemColors.Control;
			this.c_btnReliefDefaults.Name = "c_btnReliefDefaults";
			this.c_btnReliefDefaults.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.c_btnReliefDefaults.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.c_toolTip.SetToolTip(this.c_btnReliefDefaults, resources.GetString("c_btnReliefDefaults.ToolTip"));
			this.c_btnReliefDefaults.UseVisualStyleBackColor = true;
			this.c_btnReliefDefaults.Click += new System.EventHandler(this.c_btnReliefDefaults_Click);
			// 
			// c_lblReliefBase
			// 
			resources.ApplyResources(this.c_lblReliefBase, "c_lblReliefBase");
			this.c_lblReliefBase.Name = "c_lblReliefBase";
			// 
			// c_editReliefRes
			// 
			resources.ApplyResources(this.c_editReliefRes, "c_editReliefRes");
			this.c_editReliefRes.DefaultValue = -2147483647;
			this.c_editReliefRes.ErrorProviderBuddy = null;
			this.c_editReliefRes.INIComponent = null;
			this.c_editReliefRes.MaximumLength = 32767;
			this.c_editReliefRes.MaximumValue = -2147483647;
			this.c_editReliefRes.MinimumValue = -2147483647;
			this.c_editReliefRes.Name = "c_editReliefRes";
			this.c_editReliefRes.Value = -2147483647;
			this.c_editReliefRes.EnterKeyPressed += new System.EventHandler(this.c_editReliefRes_EnterKeyPressed);
			this.c_editReliefRes.Leave += new System.EventHandler(this.c_editReliefRes_Leave);
			// 
			// c_groupBoxReliefRange
			// 
			resources.ApplyResources(this.c_groupBoxReliefRange, "c_groupBoxReliefRange");
			this.c_groupBoxReliefRange.Controls.Add(this.c_rangeRelief);
			this.c_groupBoxReliefRange.Name = "c_groupBoxReliefRange";
			this.c_groupBoxReliefRange.TabStop = false;
			// 
			// c_rangeRelief
			// 
			resources.ApplyResources(this.c_rangeRelief, "c_rangeRelief");
			this.c_rangeRelief.ErrorProviderBuddy = null;
			this.c_rangeRelief.INIComponent = null;
			this.c_rangeRelief.Name = "c_rangeRelief";
			this.c_rangeRelief.RealMaximumSize = new System.Drawing.Size(1000, 1000);
			this.c_rangeRelief.RealMinimumSize = new System.Drawing.Size(60, 56);
			this.c_rangeRelief.RangeChanged += new System.EventHandler(this.c_rangeRelief_RangeChanged);
			// 
			// c_editReliefGrid
			// 
			resources.ApplyResources(this.c_editReliefGrid, "c_editReliefGrid");
			this.c_editReliefGrid.BrowseListItems = null;
			this.c_editReliefGrid.ErrorProviderBuddy = null;
			this.c_editReliefGrid.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
			this.c_editReliefGrid.INIComponent = null;
			this.c_editReliefGrid.Name = "c_editReliefGrid";
			this.c_editReliefGrid.RequiredFileExtension = "";
			this.c_editReliefGrid.TextChanged += new System.EventHandler(this.c_editPlaneRelief_TextChanged);
			// 
			// c_editReliefBase
			// 
			resources.ApplyResources(this.c_editReliefBase, "c_editReliefBase");
			this.c_editReliefBase.ErrorProviderBuddy = null;
			this.c_editReliefBase.INIComponent = null;
			this.c_editReliefBase.MaximumLength = 32767;
			this.c_editReliefBase.Name = "c_editReliefBase";
			this.c_editReliefBase.Value = -1E+32D;
			this.c_editReliefBase.EnterKeyPressed += new System.EventHandler(this.c_editReliefBase_EnterKeyPressed);
			this.c_editReliefBase.Leave += new System.EventHandler(this.c_editReliefBase_Leave);
			// 
			// c_editReliefScale
			// 
			resources.ApplyResources(this.c_editReliefScale, "c_editReliefScale");
			this.c_editReliefScale.ErrorProviderBuddy = null;
			this.c_editReliefScale.INIComponent = null;
			this.c_editReliefScale.MaximumLength = 32767;
			this.c_editReliefScale.Name = "c_editReliefScale";
			this.c_editReliefScale.Value = -1E+32D;
			this.c_editReliefScale.EnterKeyPressed += new System.EventHandler(this.c_editReliefScale_EnterKeyPressed);
			this.c_editReliefScale.Leave += new System.EventHandler(this.c_editReliefScale_Leave);
			// 
			// c_btnReliefRescale
			// 
			resources.ApplyResources(this.c_btnReliefRescale, "c_btnReliefRescale");
			this.c_btnReliefRescale.BackColor = System.Drawing.SystemColors.Control;
			this.c_btnReliefRescale.Name = "c_btnReliefRescale";
			this.c_btnReliefRescale.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.c_btnReliefRescale.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.c_toolTip.SetToolTip(this.c_btnReliefRescale, resources.GetString("c_btnReliefRescale.ToolTip"));
			this.c_btnReliefRescale.UseVisualStyleBackColor = true;
			this.c_btnReliefRescale.Click += new System.EventHandler(this.c_btnReliefRescale_Click);
			// 
			// c_lblReliefSmplMax
			// 
			resources.ApplyResources(this.c_lblReliefSmplMax, "c_lblReliefSmplMax");
			this.c_lblReliefSmplMax.Name = "c_lblReliefSmplMax";
			// 
			// c_lblReliefScale
			// 
			resources.ApplyResources(this.c_lblReliefScale, "c_lblReliefScale");
			this.c_lblReliefScale.Name = "c_lblReliefScale";
			// 
			// c_lblReliefSmplMin
			// 
			resources.ApplyResources(this.c_lblReliefSmplMin, "c_lblReliefSmplMin");
			this.c_lblReliefSmplMin.Name = "c_lblReliefSmplMin";
			// 
			// c_lblReliefRes
			// 
			resources.ApplyResources(this.c_lblReliefRes, "c_lblReliefRes");
			this.c_lblReliefRes.Name = "c_lblReliefRes";
			// 
			// c_trackReliefRes
			// 
			resources.ApplyResources(this.c_trackReliefRes, "c_trackReliefRes");
			this.c_trackReliefRes.Maximum = 72;
			this.c_trackReliefRes.Minimum = 1;
			this.c_trackReliefRes.Name = "c_trackReliefRes";
			this.c_trackReliefRes.Value = 25;
			this.c_trackReliefRes.Scroll += new System.EventHandler(this.c_trackReliefRes_Scroll);
			// 
			// c_lblPlaneOffset
			// 
			resources.ApplyResources(this.c_lblPlaneOffset, "c_lblPlaneOffset");
			this.c_lblPlaneOffset.Name = "c_lblPlaneOffset";
			// 
			// c_editPlaneOffset
			// 
			resources.ApplyResources(this.c_editPlaneOffset, "c_editPlaneOffset");
			this.c_editPlaneOffset.ErrorProviderBuddy = null;
			this.c_editPlaneOffset.INIComponent = null;
			this.c_editPlaneOffset.MaximumLength = 32767;
			this.c_editPlaneOffset.Name = "c_editPlaneOffset";
			this.c_editPlaneOffset.Value = -1E+32D;
			this.c_editPlaneOffset.EnterKeyPressed += new System.EventHandler(this.c_editReliefOffset_EnterKeyPressed);
			this.c_editPlaneOffset.Leave += new System.EventHandler(this.c_editPlaneOffset_Leave);
			// 
			// groupBoxControl1
			// 
			resources.ApplyResources(this.groupBoxControl1, "groupBoxControl1");
			this.groupBoxControl1.Name = "groupBoxControl1";
			this.groupBoxControl1.SeparatorLook = true;
			this.groupBoxControl1.TabStop = false;
			// 
			// c_panelPlaneOriented
			// 
			resources.ApplyResources(this.c_panelPlaneOriented, "c_panelPlaneOriented");
			this.c_panelPlaneOriented.Controls.Add(this.groupBox2);
			this.c_panelPlaneOriented.Controls.Add(this.groupBox3);
			this.c_panelPlaneOriented.Controls.Add(this.groupBox1);
			this.c_panelPlaneOriented.Name = "c_panelPlaneOriented";
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Controls.Add(this.c_planeInfoLabelScaleZ);
			this.groupBox2.Controls.Add(this.c_planeInfoLabelScaleY);
			this.groupBox2.Controls.Add(this.c_planeInfoLabelScaleX);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// c_planeInfoLabelScaleZ
			// 
			resources.ApplyResources(this.c_planeInfoLabelScaleZ, "c_planeInfoLabelScaleZ");
			this.c_planeInfoLabelScaleZ.Name = "c_planeInfoLabelScaleZ";
			// 
			// c_planeInfoLabelScaleY
			// 
			resources.ApplyResources(this.c_planeInfoLabelScaleY, "c_planeInfoLabelScaleY");
			this.c_planeInfoLabelScaleY.Name = "c_planeInfoLabelScaleY";
			// 
			// c_planeInfoLabelScaleX
			// 
			resources.ApplyResources(this.c_planeInfoLabelScaleX, "c_planeInfoLabelScaleX");
			this.c_planeInfoLabelScaleX.Name = "c_planeInfoLabelScaleX";
			// 
			// groupBox3
			// 
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Controls.Add(this.c_planeInfoLabelRotationZ);
			this.groupBox3.Controls.Add(this.c_planeInfoLabelRotationY);
			this.groupBox3.Controls.Add(this.c_planeInfoLabelRotationX);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// c_planeInfoLabelRotationZ
			// 
			resources.ApplyResources(this.c_planeInfoLabelRotationZ, "c_planeInfoLabelRotationZ");
			this.c_planeInfoLabelRotationZ.Name = "c_planeInfoLabelRotationZ";
			// 
			// c_planeInfoLabelRotationY
			// 
			resources.ApplyResources(this.c_planeInfoLabelRotationY, "c_planeInfoLabelRotationY");
			this.c_planeInfoLabelRotationY.Name = "c_planeInfoLabelRotationY";
			// 
			// c_planeInfoLabelRotationX
			// 
			resources.ApplyResources(this.c_planeInfoLabelRotationX, "c_planeInfoLabelRotationX");
			this.c_planeInfoLabelRotationX.Name = "c_planeInfoLabelRotationX";
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.c_planeInfoLabelOffsetZ);
			this.groupBox1.Controls.Add(this.c_planeInfoLabelOffsetY);
			this.groupBox1.Controls.Add(this.c_planeInfoLabelOffsetX);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// c_planeInfoLabelOffsetZ
			// 
			resources.ApplyResources(this.c_planeInfoLabelOffsetZ, "c_planeInfoLabelOffsetZ");
			this.c_planeInfoLabelOffsetZ.Name = "c_planeInfoLabelOffsetZ";
			// 
			// c_planeInfoLabelOffsetY
			// 
			resources.ApplyResources(this.c_planeInfoLabelOffsetY, "c_planeInfoLabelOffsetY");
			this.c_planeInfoLabelOffsetY.Name = "c_planeInfoLabelOffsetY";
			// 
			// c_planeInfoLabelOffsetX
			// 
			resources.ApplyResources(this.c_planeInfoLabelOffsetX, "c_planeInfoLabelOffsetX");
			this.c_planeInfoLabelOffsetX.Name = "c_planeInfoLabelOffsetX";
			// 
			// c_planeTransp
			// 
			resources.ApplyResources(this.c_planeTransp, "c_planeTransp");
			this.c_planeTransp.Name = "c_planeTransp";
			this.c_planeTransp.TransparencyChanged += new System.EventHandler(this.c_planeTransp_TransparencyChanged);
			// 
			// c_tabPageVoxelAttributes
			// 
			resources.ApplyResources(this.c_tabPageVoxelAttributes, "c_tabPageVoxelAttributes");
			this.c_tabPageVoxelAttributes.Controls.Add(this.tableLayoutPanel2);
			this.c_tabPageVoxelAttributes.Controls.Add(this.c_voxelResolutionIndexLabel);
			this.c_tabPageVoxelAttributes.Controls.Add(this.c_voxelResolutionIndexTrackBar);
			this.c_tabPageVoxelAttributes.Name = "c_tabPageVoxelAttributes";
			this.c_tabPageVoxelAttributes.Tag = "";
			this.c_tabPageVoxelAttributes.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.c_voxelResamplePanel, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.c_voxelControlsPanel, 0, 1);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// c_voxelResamplePanel
			// 
			this.c_voxelResamplePanel.Controls.Add(this.c_voxelDisplayLabel1);
			this.c_voxelResamplePanel.Controls.Add(this.c_showSlicerButton);
			this.c_voxelResamplePanel.Controls.Add(this.c_voxelDisplayPictureBox);
			this.c_voxelResamplePanel.Controls.Add(this.c_voxelDisplayLabel2);
			this.c_voxelResamplePanel.Controls.Add(this.separator2);
			resources.ApplyResources(this.c_voxelResamplePanel, "c_voxelResamplePanel");
			this.c_voxelResamplePanel.Name = "c_voxelResamplePanel";
			// 
			// c_voxelDisplayLabel1
			// 
			resources.ApplyResources(this.c_voxelDisplayLabel1, "c_voxelDisplayLabel1");
			this.c_voxelDisplayLabel1.Name = "c_voxelDisplayLabel1";
			// 
			// c_showSlicerButton
			// 
			resources.ApplyResources(this.c_showSlicerButton, "c_showSlicerButton");
			this.c_showSlicerButton.BackColor = System.Drawing.SystemColors.Control;
			this.c_showSlicerButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.MenuHighlight;
			this.c_showSlicerButton.Image = global::Ixritra.DDDViewer.Properties.Resources.show_slicer;
			this.c_showSlicerButton.Name = "c_showSlicerButton";
			this.c_showSlicerButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.c_showSlicerButton.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.c_toolTip.SetToolTip(this.c_showSlicerButton, resources.GetString("c_showSlicerButton.ToolTip"));
			this.c_showSlicerButton.UseVisualStyleBackColor = true;
			this.c_showSlicerButton.Click += new System.EventHandler(this.c_showSlicerButton_Click);
			// 
			// c_voxelDisplayPictureBox
			// 
			resources.ApplyResources(this.c_voxelDisplayPictureBox, "c_voxelDisplayPictureBox");
			this.c_voxelDisplayPictureBox.Image = global::Ixritra.DDDViewer.Properties.Resources.warning;
			this.c_voxelDisplayPictureBox.Name = "c_voxelDisplayPictureBox";
			this.c_voxelDisplayPictureBox.TabStop = false;
			this.c_toolTip.SetToolTip(this.c_voxelDisplayPictureBox, resources.GetString("c_voxelDisplayPictureBox.ToolTip"));
			// 
			// c_voxelDisplayLabel2
			// 
			resources.ApplyResources(this.c_voxelDisplayLabel2, "c_voxelDisplayLabel2");
			this.c_voxelDisplayLabel2.Name = "c_voxelDisplayLabel2";
			// 
			// separator2
			// 
			resources.ApplyResources(this.separator2, "separator2");
			this.separator2.Name = "separator2";
			// 
			// c_voxelControlsPanel
			// 
			resources.ApplyResources(this.c_voxelControlsPanel, "c_voxelControlsPanel");
			this.c_voxelControlsPanel.Controls.Add(this.c_voxTransp);
			this.c_voxelControlsPanel.Controls.Add(this.c_rbtnVoxFill);
			this.c_voxelControlsPanel.Controls.Add(this.c_rbtnVoxWire);
			this.c_voxelControlsPanel.Controls.Add(this.c_chkbVoxBoxOutline);
			this.c_voxelControlsPanel.Controls.Add(this.c_btnPlotColourBar);
			this.c_voxelControlsPanel.Controls.Add(this.c_btnVoxelColor);
			this.c_voxelControlsPanel.Controls.Add(this.c_btnProperties);
			this.c_voxelControlsPanel.Controls.Add(this.c_sepVox1);
			this.c_voxelControlsPanel.Controls.Add(this.c_btnVoxStats);
			this.c_voxelControlsPanel.Controls.Add(this.c_sepVox2);
			this.c_voxelControlsPanel.Name = "c_voxelControlsPanel";
			// 
			// c_voxTransp
			// 
			resources.ApplyResources(this.c_voxTransp, "c_voxTransp");
			this.c_voxTransp.Name = "c_voxTransp";
			this.c_voxTransp.TransparencyChanged += new System.EventHandler(this.c_voxTransp_TransparencyChanged);
			// 
			// c_rbtnVoxFill
			// 
			resources.ApplyResources(this.c_rbtnVoxFill, "c_rbtnVoxFill");
			this.c_rbtnVoxFill.Name = "c_rbtnVoxFill";
			this.c_rbtnVoxFill.TabStop = true;
			this.c_rbtnVoxFill.UseVisualStyleBackColor = true;
			this.c_rbtnVoxFill.CheckedChanged += new System.EventHandler(this.c_rbtnVoxFill_CheckedChanged);
			// 
			// c_rbtnVoxWire
			// 
			resources.ApplyResources(this.c_rbtnVoxWire, "c_rbtnVoxWire");
			this.c_rbtnVoxWire.Name = "c_rbtnVoxWire";
			this.c_rbtnVoxWire.TabStop = true;
			this.c_rbtnVoxWire.UseVisualStyleBackColor = true;
			this.c_rbtnVoxWire.CheckedChanged += new System.EventHandler(this.c_rbtnVoxWire_CheckedChanged);
			// 
			// c_chkbVoxBoxOutline
			// 
			resources.ApplyResources(this.c_chkbVoxBoxOutline, "c_chkbVoxBoxOutline");
			this.c_chkbVoxBoxOutline.ErrorProviderBuddy = null;
			this.c_chkbVoxBoxOutline.INIComponent = null;
			this.c_chkbVoxBoxOutline.Name = "c_chkbVoxBoxOutline";
			this.c_chkbVoxBoxOutline.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.c_chkbVoxBoxOutline.RealMinimumSize = new System.Drawing.Size(0, 0);
			this.c_chkbVoxBoxOutline.CheckedChanged += new System.EventHandler(this.c_chkbVoxBoxOutline_CheckedChanged);
			// 
			// c_btnPlotColourBar
			// 
			resources.ApplyResources(this.c_btnPlotColourBar, "c_btnPlotColourBar");
			this.c_btnPlotColourBar.BackColor = System.Drawing.SystemColors.Control;
			this.c_btnPlotColourBar.Name = "c_btnPlotColourBar";
			this.c_btnPlotColourBar.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.c_btnPlotColourBar.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.c_btnPlotColourBar.UseVisualStyleBackColor = true;
			this.c_btnPlotColourBar.Click += new System.EventHandler(this.c_btnPlotColourBar_Click);
			// 
			// c_btnVoxelColor
			// 
			resources.ApplyResources(this.c_btnVoxelColor, "c_btnVoxelColor");
			this.c_btnVoxelColor.BackColor = System.Drawing.SystemColors.Control;
			this.c_btnVoxelColor.Name = "c_btnVoxelColor";
			this.c_btnVoxelColor.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.c_btnVoxelColor.RealMinimumSize = new System.Drawing.Size(100, 23);
			this.c_btnVoxelColor.UseVisualStyleBackColor = true;
			this.c_btnVoxelColor.Click += new System.EventHandler(this.c_btnVoxelColor_Click);
			// 
			// c_btnProperties
			// 
			resources.ApplyResources(this.c_btnProperties, "c_btnProperties");
			this.c_btnProperties.BackColor = System.Drawing.SystemColors.Control;
			this.c_btnProperties.Name = "c_btnProperties";
			this.c_btnProperties.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.c_btnProperties.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.c_btnProperties.UseVisualStyleBackColor = true;
			this.c_btnProperties.Click += new System.EventHandler(this.c_btnProperties_Click);
			// 
			// c_sepVox1
			// 
			resources.ApplyResources(this.c_sepVox1, "c_sepVox1");
			this.c_sepVox1.Name = "c_sepVox1";
			// 
			// c_btnVoxStats
			// 
			resources.ApplyResources(this.c_btnVoxStats, "c_btnVoxStats");
			this.c_btnVoxStats.BackColor = System.Drawing.SystemColors.Control;
			this.c_btnVoxStats.Name = "c_btnVoxStats";
			this.c_btnVoxStats.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.c_btnVoxStats.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.c_btnVoxStats.UseVisualStyleBackColor = true;
			this.c_btnVoxStats.Click += new System.EventHandler(this.c_btnVoxStats_Click);
			// 
			// c_sepVox2
			// 
			resources.ApplyResources(this.c_sepVox2, "c_sepVox2");
			this.c_sepVox2.Name = "c_sepVox2";
			// 
			// c_voxelResolutionIndexLabel
			// 
			resources.ApplyResources(this.c_voxelResolutionIndexLabel, "c_voxelResolutionIndexLabel");
			this.c_voxelResolutionIndexLabel.Name = "c_voxelResolutionIndexLabel";
			// 
			// c_voxelResolutionIndexTrackBar
			// 
			resources.ApplyResources(this.c_voxelResolutionIndexTrackBar, "c_voxelResolutionIndexTrackBar");
			this.c_voxelResolutionIndexTrackBar.Maximum = 100;
			this.c_voxelResolutionIndexTrackBar.Minimum = 0;
			this.c_voxelResolutionIndexTrackBar.Name = "c_voxelResolutionIndexTrackBar";
			this.c_voxelResolutionIndexTrackBar.Value = 25;
			this.c_voxelResolutionIndexTrackBar.Scroll += new System.EventHandler(this.c_voxelResolutionIndexTrackBar_Scroll);
			// 
			// c_tabPageInterpretationAttributes
			// 
			resources.ApplyResources(this.c_tabPageInterpretationAttributes, "c_tabPageInterpretationAttributes");
			this.c_tabPageInterpretationAttributes.Controls.Add(this.c_interpWireframeLayoutPanel);
			this.c_tabPageInterpretationAttributes.Controls.Add(this.c_interpTransp);
			this.c_tabPageInterpretationAttributes.Name = "c_tabPageInterpretationAttributes";
			this.c_tabPageInterpretationAttributes.UseVisualStyleBackColor = true;
			this.c_tabPageInterpretationAttributes.SizeChanged += new System.EventHandler(this.c_tabPageInterpretationAttributes_SizeChanged);
			// 
			// c_interpWireframeLayoutPanel
			// 
			resources.ApplyResources(this.c_interpWireframeLayoutPanel, "c_interpWireframeLayoutPanel");
			this.c_interpWireframeLayoutPanel.Controls.Add(this.c_interpWireframingButton, 0, 1);
			this.c_interpWireframeLayoutPanel.Controls.Add(this.c_interpNotes, 0, 0);
			this.c_interpWireframeLayoutPanel.Name = "c_interpWireframeLayoutPanel";
			// 
			// c_interpWireframingButton
			// 
			resources.ApplyResources(this.c_interpWireframingButton, "c_interpWireframingButton");
			this.c_interpWireframingButton.BackColor = System.Drawing.SystemColors.Control;
			this.c_interpWireframingButton.Name = "c_interpWireframingButton";
			this.c_interpWireframingButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.c_interpWireframingButton.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.c_interpWireframingButton.UseVisualStyleBackColor = true;
			this.c_interpWireframingButton.Click += new System.EventHandler(this.c_interpWireframingButton_Click);
			// 
			// c_interpNotes
			// 
			resources.ApplyResources(this.c_interpNotes, "c_interpNotes");
			this.c_interpNotes.Name = "c_interpNotes";
			// 
			// c_interpTransp
			// 
			resources.ApplyResources(this.c_interpTransp, "c_interpTransp");
			this.c_interpTransp.Name = "c_interpTransp";
			this.c_interpTransp.TransparencyChanged += new System.EventHandler(this.c_interpTransp_TransparencyChanged);
			// 
			// c_tabPageVectorAttributes
			// 
			resources.ApplyResources(this.c_tabPageVectorAttributes, "c_tabPageVectorAttributes");
			this.c_tabPageVectorAttributes.Controls.Add(this.heightBaseRatio);
			this.c_tabPageVectorAttributes.Controls.Add(this.baseCellRatio);
			this.c_tabPageVectorAttributes.Controls.Add(this.vectorScale);
			this.c_tabPageVectorAttributes.Controls.Add(this.heightBaseRatioLabel);
			this.c_tabPageVectorAttributes.Controls.Add(this.baseCellRatioLabel);
			this.c_tabPageVectorAttributes.Controls.Add(this.vectorScaleLabel);
			this.c_tabPageVectorAttributes.Controls.Add(this.scaleToAmplitude);
			this.c_tabPageVectorAttributes.Controls.Add(this.vectorPropertiesButton);
			this.c_tabPageVectorAttributes.Controls.Add(this.vectorSeparator3);
			this.c_tabPageVectorAttributes.Controls.Add(this.vectorSeparator2);
			this.c_tabPageVectorAttributes.Controls.Add(this.separator1);
			this.c_tabPageVectorAttributes.Controls.Add(this.c_btnVectorColorBar);
			this.c_tabPageVectorAttributes.Controls.Add(this.c_btnVectorStats);
			this.c_tabPageVectorAttributes.Controls.Add(this.c_btnVectorColor);
			this.c_tabPageVectorAttributes.Controls.Add(this.c_vectorTransp);
			this.c_tabPageVectorAttributes.Name = "c_tabPageVectorAttributes";
			this.c_tabPageVectorAttributes.UseVisualStyleBackColor = true;
			// 
			// heightBaseRatio
			// 
			resources.ApplyResources(this.heightBaseRatio, "heightBaseRatio");
			this.heightBaseRatio.DecimalPlaces = 1;
			this.heightBaseRatio.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
			this.heightBaseRatio.INIComponent = null;
			this.heightBaseRatio.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.heightBaseRatio.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
			this.heightBaseRatio.Name = "heightBaseRatio";
			this.heightBaseRatio.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.heightBaseRatio.ValueChanged += new System.EventHandler(this.heightBaseRatio_ValueChanged);
			// 
			// baseCellRatio
			// 
			resources.ApplyResources(this.baseCellRatio, "baseCellRatio");
			this.baseCellRatio.DecimalPlaces = 1;
			this.baseCellRatio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.baseCellRatio.INIComponent = null;
			this.baseCellRatio.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.baseCellRatio.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.baseCellRatio.Name = "baseCellRatio";
			this.baseCellRatio.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.baseCellRatio.ValueChanged += new System.EventHandler(this.baseCellRatio_ValueChanged);
			// 
			// vectorScale
			// 
			resources.ApplyResources(this.vectorScale, "vectorScale");
			this.vectorScale.DecimalPlaces = 1;
			this.vectorScale.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.vectorScale.INIComponent = null;
			this.vectorScale.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.vectorScale.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.vectorScale.Name = "vectorScale";
			this.vectorScale.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.vectorScale.ValueChanged += new System.EventHandler(this.vectorScale_ValueChanged);
			// 
			// heightBaseRatioLabel
			// 
			this.heightBaseRatioLabel.BuddyControl = this.heightBaseRatio;
			resources.ApplyResources(this.heightBaseRatioLabel, "heightBaseRatioLabel");
			this.heightBaseRatioLabel.Name = "heightBaseRatioLabel";
			// 
			// baseCellRatioLabel
			// 
			this.baseCellRatioLabel.BuddyControl = this.baseCellRatio;
			resources.ApplyResources(this.baseCellRatioLabel, "baseCellRatioLabel");
			this.baseCellRatioLabel.Name = "baseCellRatioLabel";
			// 
			// vectorScaleLabel
			// 
			this.vectorScaleLabel.BuddyControl = this.vectorScale;
			resources.ApplyResources(this.vectorScaleLabel, "vectorScaleLabel");
			this.vectorScaleLabel.Name = "vectorScaleLabel";
			// 
			// scaleToAmplitude
			// 
			resources.ApplyResources(this.scaleToAmplitude, "scaleToAmplitude");
			this.scaleToAmplitude.Checked = true;
			this.scaleToAmplitude.CheckState = System.Windows.Forms.CheckState.Checked;
			this.scaleToAmplitude.ErrorProviderBuddy = null;
			this.scaleToAmplitude.INIComponent = null;
			this.scaleToAmplitude.Name = "scaleToAmplitude";
			this.scaleToAmplitude.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.scaleToAmplitude.RealMinimumSize = new System.Drawing.Size(0, 0);
			this.scaleToAmplitude.CheckedChanged += new System.EventHandler(this.scaleToAmplitude_CheckedChanged);
			// 
			// vectorPropertiesButton
			// 
			resources.ApplyResources(this.vectorPropertiesButton, "vectorPropertiesButton");
			this.vectorPropertiesButton.BackColor = System.Drawing.SystemColors.Control;
			this.vectorPropertiesButton.Name = "vectorPropertiesButton";
			this.vectorPropertiesButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.vectorPropertiesButton.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.vectorPropertiesButton.UseVisualStyleBackColor = true;
			this.vectorPropertiesButton.Click += new System.EventHandler(this.c_btnProperties_Click);
			// 
			// vectorSeparator3
			// 
			resources.ApplyResources(this.vectorSeparator3, "vectorSeparator3");
			this.vectorSeparator3.Name = "vectorSeparator3";
			// 
			// vectorSeparator2
			// 
			resources.ApplyResources(this.vectorSeparator2, "vectorSeparator2");
			this.vectorSeparator2.Name = "vectorSeparator2";
			// 
			// separator1
			// 
			resources.ApplyResources(this.separator1, "separator1");
			this.separator1.Name = "separator1";
			// 
			// c_btnVectorColorBar
			// 
			resources.ApplyResources(this.c_btnVectorColorBar, "c_btnVectorColorBar");
			this.c_btnVectorColorBar.BackColor = System.Drawing.SystemColors.Control;
			this.c_btnVectorColorBar.Name = "c_btnVectorColorBar";
			this.c_btnVectorColorBar.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.c_btnVectorColorBar.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.c_btnVectorColorBar.UseVisualStyleBackColor = true;
			this.c_btnVectorColorBar.Click += new System.EventHandler(this.c_btnVectorColorBar_Click);
			// 
			// c_btnVectorStats
			// 
			resources.ApplyResources(this.c_btnVectorStats, "c_btnVectorStats");
			this.c_btnVectorStats.BackColor = System.Drawing.SystemColors.Control;
			this.c_btnVectorStats.Name = "c_btnVectorStats";
			this.c_btnVectorStats.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.c_btnVectorStats.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.c_btnVectorStats.UseVisualStyleBackColor = true;
			this.c_btnVectorStats.Click += new System.EventHandler(this.c_btnVectorStats_Click);
			// 
			// c_btnVectorColor
			// 
			resources.ApplyResources(this.c_btnVectorColor, "c_btnVectorColor");
			this.c_btnVectorColor.BackColor = System.Drawing.SystemColors.Control;
			this.c_btnVectorColor.Name = "c_btnVectorColor";
			this.c_btnVectorColor.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.c_btnVectorColor.RealMinimumSize = new System.Drawing.Size(100, 23);
			this.c_btnVectorColor.UseVisualStyleBackColor = true;
			this.c_btnVectorColor.Click += new System.EventHandler(this.c_btnVectorColor_Click);
			// 
			// c_vectorTransp
			// 
			resources.ApplyResources(this.c_vectorTransp, "c_vectorTransp");
			this.c_vectorTransp.Name = "c_vectorTransp";
			this.c_vectorTransp.TransparencyChanged += new System.EventHandler(this.c_vectorTransp_TransparencyChanged);
			// 
			// c_tabPageMultiAttributes
			// 
			resources.ApplyResources(this.c_tabPageMultiAttributes, "c_tabPageMultiAttributes");
			this.c_tabPageMultiAttributes.Controls.Add(this.c_multiTransp);
			this.c_tabPageMultiAttributes.Name = "c_tabPageMultiAttributes";
			this.c_tabPageMultiAttributes.UseVisualStyleBackColor = true;
			// 
			// c_multiTransp
			// 
			resources.ApplyResources(this.c_multiTransp, "c_multiTransp");
			this.c_multiTransp.Name = "c_multiTransp";
			this.c_multiTransp.TransparencyChanged += new System.EventHandler(this.c_multiTransp_TransparencyChanged);
			// 
			// c_tabPageClip
			// 
			resources.ApplyResources(this.c_tabPageClip, "c_tabPageClip");
			this.c_tabPageClip.Controls.Add(this.vectorDirectionControl);
			this.c_tabPageClip.Controls.Add(this.tableLayoutPanel1);
			this.c_tabPageClip.Name = "c_tabPageClip";
			this.c_tabPageClip.Tag = "V";
			this.c_tabPageClip.UseVisualStyleBackColor = true;
			// 
			// vectorDirectionControl
			// 
			resources.ApplyResources(this.vectorDirectionControl, "vectorDirectionControl");
			this.vectorDirectionControl.ClipByDirection = false;
			this.vectorDirectionControl.Declination = 0D;
			this.vectorDirectionControl.Inclination = 0D;
			this.vectorDirectionControl.InclusionAngle = 5;
			this.vectorDirectionControl.Name = "vectorDirectionControl";
			this.vectorDirectionControl.InclusionAngleChanged += new System.EventHandler(this.vectorDirectionControl_InclusionAngleChanged);
			this.vectorDirectionControl.InclinationChanged += new System.EventHandler(this.vectorDirectionControl_InclinationChanged);
			this.vectorDirectionControl.DeclinationChanged += new System.EventHandler(this.vectorDirectionControl_DeclinationChanged);
			this.vectorDirectionControl.CheckboxValueChanged += new System.EventHandler(this.vectorDirectionControl_CheckboxValueChanged);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.c_clipSpatial, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.c_gbDataClip, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.isosurfaceToolStrip, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.c_btnVoxLithUnit, 0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// c_clipSpatial
			// 
			resources.ApplyResources(this.c_clipSpatial, "c_clipSpatial");
			this.c_clipSpatial.Name = "c_clipSpatial";
			this.c_clipSpatial.View = null;
			this.c_clipSpatial.ClippingChanged += new System.EventHandler(this.c_clipSpatial_ClippingChanged);
			// 
			// c_gbDataClip
			// 
			resources.ApplyResources(this.c_gbDataClip, "c_gbDataClip");
			this.c_gbDataClip.Controls.Add(this.c_clipData);
			this.c_gbDataClip.Name = "c_gbDataClip";
			this.c_gbDataClip.TabStop = false;
			// 
			// c_clipData
			// 
			resources.ApplyResources(this.c_clipData, "c_clipData");
			this.c_clipData.ErrorProviderBuddy = null;
			this.c_clipData.INIComponent = null;
			this.c_clipData.Name = "c_clipData";
			this.c_clipData.RealMaximumSize = new System.Drawing.Size(1000, 56);
			this.c_clipData.RealMinimumSize = new System.Drawing.Size(0, 0);
			this.c_clipData.RangeChanged += new System.EventHandler(this.c_voxClipData_RangeChanged);
			// 
			// isosurfaceToolStrip
			// 
			resources.ApplyResources(this.isosurfaceToolStrip, "isosurfaceToolStrip");
			this.isosurfaceToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.isosurfaceToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.isosurfaceToolStripButton});
			this.isosurfaceToolStrip.Name = "isosurfaceToolStrip";
			this.isosurfaceToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			// 
			// isosurfaceToolStripButton
			// 
			this.isosurfaceToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.isosurfaceToolStripButton.Image = global::Ixritra.DDDViewer.Properties.Resources.isosurface1;
			resources.ApplyResources(this.isosurfaceToolStripButton, "isosurfaceToolStripButton");
			this.isosurfaceToolStripButton.Name = "isosurfaceToolStripButton";
			this.isosurfaceToolStripButton.Click += new System.EventHandler(this.isosurfaceToolStripButton_Click);
			// 
			// c_btnVoxLithUnit
			// 
			resources.ApplyResources(this.c_btnVoxLithUnit, "c_btnVoxLithUnit");
			this.c_btnVoxLithUnit.BackColor = System.Drawing.SystemColors.Control;
			this.c_btnVoxLithUnit.Name = "c_btnVoxLithUnit";
			this.c_btnVoxLithUnit.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.c_btnVoxLithUnit.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.c_btnVoxLithUnit.UseVisualStyleBackColor = true;
			this.c_btnVoxLithUnit.Click += new System.EventHandler(this.c_btnVoxLithUnit_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// c_tabHidden
			// 
			resources.ApplyResources(this.c_tabHidden, "c_tabHidden");
			this.c_tabHidden.Name = "c_tabHidden";
			this.c_tabHidden.SelectedIndex = 0;
			// 
			// displayCrookedSectionDataStripMenuItem
			// 
			displayCrookedSectionDataStripMenuItem.Name = "displayCrookedSectionDataStripMenuItem";
			resources.ApplyResources(displayCrookedSectionDataStripMenuItem, "displayCrookedSectionDataStripMenuItem");
			displayCrookedSectionDataStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.GridUtils.PlotGrids3D;Run)";
			// 
			// c_toolStrip
			// 
			this.c_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.c_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.c_butAddPlane,
            this.toolStripSeparator1,
            this.c_butDigitizer,
            this.toolStripButtonHelp,
            this.toolStripButtonWireframe,
            this.c_butEditInterpretation});
			resources.ApplyResources(this.c_toolStrip, "c_toolStrip");
			this.c_toolStrip.Name = "c_toolStrip";
			this.c_toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			// 
			// c_butAddPlane
			// 
			this.c_butAddPlane.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.c_butAddPlane.Image = global::Ixritra.DDDViewer.Properties.Resources.layers_add;
			resources.ApplyResources(this.c_butAddPlane, "c_butAddPlane");
			this.c_butAddPlane.Name = "c_butAddPlane";
			this.c_butAddPlane.Click += new System.EventHandler(this.c_butAddPlane_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// c_butDigitizer
			// 
			this.c_butDigitizer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.c_butDigitizer.Image = global::Ixritra.DDDViewer.Properties.Resources.Section_plane;
			resources.ApplyResources(this.c_butDigitizer, "c_butDigitizer");
			this.c_butDigitizer.Name = "c_butDigitizer";
			this.c_butDigitizer.Click += new System.EventHandler(this.c_butDigitizer_Click);
			// 
			// toolStripButtonHelp
			// 
			this.toolStripButtonHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonHelp.Image = global::Ixritra.DDDViewer.Properties.Resources.help;
			resources.ApplyResources(this.toolStripButtonHelp, "toolStripButtonHelp");
			this.toolStripButtonHelp.Name = "toolStripButtonHelp";
			this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
			// 
			// toolStripButtonWireframe
			// 
			this.toolStripButtonWireframe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonWireframe.Image = global::Ixritra.DDDViewer.Properties.Resources.wireframe;
			resources.ApplyResources(this.toolStripButtonWireframe, "toolStripButtonWireframe");
			this.toolStripButtonWireframe.Name = "toolStripButtonWireframe";
			this.toolStripButtonWireframe.Click += new System.EventHandler(this.toolStripButtonWireframe_Click);
			// 
			// c_butEditInterpretation
			// 
			this.c_butEditInterpretation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.c_butEditInterpretation, "c_butEditInterpretation");
			this.c_butEditInterpretation.Image = global::Ixritra.DDDViewer.Properties.Resources.edit_interpretations;
			this.c_butEditInterpretation.Name = "c_butEditInterpretation";
			this.c_butEditInterpretation.Click += new System.EventHandler(this.c_butEditInterpretation_Click);
			// 
			// c_editTimer
			// 
			this.c_editTimer.Enabled = true;
			this.c_editTimer.Tick += new System.EventHandler(this.c_editTimer_Tick);
			// 
			// geofilesUpload
			// 
			this.geofilesUpload.Name = "geofilesUpload";
			resources.ApplyResources(this.geofilesUpload, "geofilesUpload");
			this.geofilesUpload.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.Geofiles.GeofilesUploadAndShare;Run)";
			// 
			// geofilesShare
			// 
			this.geofilesShare.Name = "geofilesShare";
			resources.ApplyResources(this.geofilesShare, "geofilesShare");
			this.geofilesShare.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.Geofiles.GeofilesUploadAndShare;Run)";
			// 
			// pDFToolStripMenuItem
			// 
			this.pDFToolStripMenuItem.Name = "pDFToolStripMenuItem";
			resources.ApplyResources(this.pDFToolStripMenuItem, "pDFToolStripMenuItem");
			this.pDFToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.PDF3D.ExportToPDF3D;Run)";
			// 
			// autocadDXFFileToolStripMenuItem
			// 
			this.autocadDXFFileToolStripMenuItem.Name = "autocadDXFFileToolStripMenuItem";
			resources.ApplyResources(this.autocadDXFFileToolStripMenuItem, "autocadDXFFileToolStripMenuItem");
			this.autocadDXFFileToolStripMenuItem.Tag = "[GX] expdxf3d.gx";
			// 
			// ixritra3DVFileToolStripMenuItem
			// 
			this.ixritra3DVFileToolStripMenuItem.Name = "ixritra3DVFileToolStripMenuItem";
			resources.ApplyResources(this.ixritra3DVFileToolStripMenuItem, "ixritra3DVFileToolStripMenuItem");
			this.ixritra3DVFileToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.GEO3DV.ExportTo3DV;Run)";
			// 
			// coordinateSystemToolStripMenuItem
			// 
			this.coordinateSystemToolStripMenuItem.Name = "coordinateSystemToolStripMenuItem";
			resources.ApplyResources(this.coordinateSystemToolStripMenuItem, "coordinateSystemToolStripMenuItem");
			this.coordinateSystemToolStripMenuItem.Tag = "[GX] setmvwpj.gx";
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
			// 
			// orientAGridToolStripMenuItem
			// 
			this.orientAGridToolStripMenuItem.Name = "orientAGridToolStripMenuItem";
			resources.ApplyResources(this.orientAGridToolStripMenuItem, "orientAGridToolStripMenuItem");
			this.orientAGridToolStripMenuItem.Tag = "[GX] imgorient3d.gx";
			// 
			// toolStripSeparator24
			// 
			this.toolStripSeparator24.Name = "toolStripSeparator24";
			resources.ApplyResources(this.toolStripSeparator24, "toolStripSeparator24");
			// 
			// createSnapshotToolStripMenuItem
			// 
			this.createSnapshotToolStripMenuItem.Name = "createSnapshotToolStripMenuItem";
			resources.ApplyResources(this.createSnapshotToolStripMenuItem, "createSnapshotToolStripMenuItem");
			// 
			// manageSnapshotsToolStripMenuItem
			// 
			this.manageSnapshotsToolStripMenuItem.Name = "manageSnapshotsToolStripMenuItem";
			resources.ApplyResources(this.manageSnapshotsToolStripMenuItem, "manageSnapshotsToolStripMenuItem");
			// 
			// toolStripSeparator27
			// 
			this.toolStripSeparator27.Name = "toolStripSeparator27";
			resources.ApplyResources(this.toolStripSeparator27, "toolStripSeparator27");
			// 
			// axisToolStripMenuItem
			// 
			this.axisToolStripMenuItem.Name = "axisToolStripMenuItem";
			resources.ApplyResources(this.axisToolStripMenuItem, "axisToolStripMenuItem");
			// 
			// renderingToolStripMenuItem
			// 
			this.renderingToolStripMenuItem.Name = "renderingToolStripMenuItem";
			resources.ApplyResources(this.renderingToolStripMenuItem, "renderingToolStripMenuItem");
			// 
			// startWireframingStringFGDBToolStripMenuItem
			// 
			this.startWireframingStringFGDBToolStripMenuItem.Name = "startWireframingStringFGDBToolStripMenuItem";
			resources.ApplyResources(this.startWireframingStringFGDBToolStripMenuItem, "startWireframingStringFGDBToolStripMenuItem");
			// 
			// startWireframingToolStripMenuItem
			// 
			this.startWireframingToolStripMenuItem.Name = "startWireframingToolStripMenuItem";
			resources.ApplyResources(this.startWireframingToolStripMenuItem, "startWireframingToolStripMenuItem");
			this.startWireframingToolStripMenuItem.Tag = "";
			// 
			// stopWireframingToolStripMenuItem
			// 
			resources.ApplyResources(this.stopWireframingToolStripMenuItem, "stopWireframingToolStripMenuItem");
			this.stopWireframingToolStripMenuItem.Name = "stopWireframingToolStripMenuItem";
			this.stopWireframingToolStripMenuItem.Tag = "";
			// 
			// toolStripSeparator26
			// 
			this.toolStripSeparator26.Name = "toolStripSeparator26";
			resources.ApplyResources(this.toolStripSeparator26, "toolStripSeparator26");
			// 
			// geostringMetadataToolStripMenuItem
			// 
			this.geostringMetadataToolStripMenuItem.Name = "geostringMetadataToolStripMenuItem";
			resources.ApplyResources(this.geostringMetadataToolStripMenuItem, "geostringMetadataToolStripMenuItem");
			this.geostringMetadataToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.ViewMeta.GeostringMetaData;Run)";
			// 
			// geosurfaceMetadataToolStripMenuItem1
			// 
			this.geosurfaceMetadataToolStripMenuItem1.Name = "geosurfaceMetadataToolStripMenuItem1";
			resources.ApplyResources(this.geosurfaceMetadataToolStripMenuItem1, "geosurfaceMetadataToolStripMenuItem1");
			this.geosurfaceMetadataToolStripMenuItem1.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.ViewMeta.GeosurfaceMetaData;Run)";
			// 
			// planeToolStripMenuItem
			// 
			this.planeToolStripMenuItem.Name = "planeToolStripMenuItem";
			resources.ApplyResources(this.planeToolStripMenuItem, "planeToolStripMenuItem");
			this.planeToolStripMenuItem.Tag = "[GX] v3dmap.gx";
			// 
			// reliefSurfaceToolStripMenuItem
			// 
			this.reliefSurfaceToolStripMenuItem.Name = "reliefSurfaceToolStripMenuItem";
			resources.ApplyResources(this.reliefSurfaceToolStripMenuItem, "reliefSurfaceToolStripMenuItem");
			this.reliefSurfaceToolStripMenuItem.Tag = "[GX] v3dimg.gx";
			// 
			// planeImportsToolStripMenuItem
			// 
			this.planeImportsToolStripMenuItem.Name = "planeImportsToolStripMenuItem";
			resources.ApplyResources(this.planeImportsToolStripMenuItem, "planeImportsToolStripMenuItem");
			// 
			// planOrSectionGridsToolStripMenuItem
			// 
			this.planOrSectionGridsToolStripMenuItem.Name = "planOrSectionGridsToolStripMenuItem";
			resources.ApplyResources(this.planOrSectionGridsToolStripMenuItem, "planOrSectionGridsToolStripMenuItem");
			this.planOrSectionGridsToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.GridUtils.PlotGrids3D;Run)";
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
			// 
			// sectionGridsExtractedFromVoxelToolStripMenuItem
			// 
			this.sectionGridsExtractedFromVoxelToolStripMenuItem.Name = "sectionGridsExtractedFromVoxelToolStripMenuItem";
			resources.ApplyResources(this.sectionGridsExtractedFromVoxelToolStripMenuItem, "sectionGridsExtractedFromVoxelToolStripMenuItem");
			this.sectionGridsExtractedFromVoxelToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.VoxelSection;Run)";
			// 
			// levelPlanGridsExtractedFromVoxelToolStripMenuItem
			// 
			this.levelPlanGridsExtractedFromVoxelToolStripMenuItem.Name = "levelPlanGridsExtractedFromVoxelToolStripMenuItem";
			resources.ApplyResources(this.levelPlanGridsExtractedFromVoxelToolStripMenuItem, "levelPlanGridsExtractedFromVoxelToolStripMenuItem");
			this.levelPlanGridsExtractedFromVoxelToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.VoxelHorizontalSlice;Run)";
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
			// 
			// sectionFromACDIDatabaseToolStripMenuItem
			// 
			this.sectionFromACDIDatabaseToolStripMenuItem.Name = "sectionFromACDIDatabaseToolStripMenuItem";
			resources.ApplyResources(this.sectionFromACDIDatabaseToolStripMenuItem, "sectionFromACDIDatabaseToolStripMenuItem");
			this.sectionFromACDIDatabaseToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.GridUtils.GridArrayData;GridCDISection)";
			// 
			// ribbonPlotFromACDIDatabaseToolStripMenuItem
			// 
			this.ribbonPlotFromACDIDatabaseToolStripMenuItem.Name = "ribbonPlotFromACDIDatabaseToolStripMenuItem";
			resources.ApplyResources(this.ribbonPlotFromACDIDatabaseToolStripMenuItem, "ribbonPlotFromACDIDatabaseToolStripMenuItem");
			this.ribbonPlotFromACDIDatabaseToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.GridUtils.GridArrayData;GridCDIRibbon)";
			// 
			// toolStripSeparator20
			// 
			this.toolStripSeparator20.Name = "toolStripSeparator20";
			resources.ApplyResources(this.toolStripSeparator20, "toolStripSeparator20");
			// 
			// createAndDisplayCrookedSectionDataStripMenuItem
			// 
			this.createAndDisplayCrookedSectionDataStripMenuItem.Name = "createAndDisplayCrookedSectionDataStripMenuItem";
			resources.ApplyResources(this.createAndDisplayCrookedSectionDataStripMenuItem, "createAndDisplayCrookedSectionDataStripMenuItem");
			this.createAndDisplayCrookedSectionDataStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.CrookedSections.DisplayCrookedSectionData3D;Run)";
			// 
			// toolStripSeparator16
			// 
			this.toolStripSeparator16.Name = "toolStripSeparator16";
			resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
			// 
			// existingVoxelToolStripMenuItem
			// 
			this.existingVoxelToolStripMenuItem.Name = "existingVoxelToolStripMenuItem";
			resources.ApplyResources(this.existingVoxelToolStripMenuItem, "existingVoxelToolStripMenuItem");
			this.existingVoxelToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.DispVoxGrid;Run)";
			// 
			// vectorVoxelToolStripMenuItem
			// 
			this.vectorVoxelToolStripMenuItem.Name = "vectorVoxelToolStripMenuItem";
			resources.ApplyResources(this.vectorVoxelToolStripMenuItem, "vectorVoxelToolStripMenuItem");
			this.vectorVoxelToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.DispVectorVox;Run)";
			// 
			// isosurfaceToolStripMenuItem
			// 
			this.isosurfaceToolStripMenuItem.Name = "isosurfaceToolStripMenuItem";
			resources.ApplyResources(this.isosurfaceToolStripMenuItem, "isosurfaceToolStripMenuItem");
			this.isosurfaceToolStripMenuItem.Tag = "";
			// 
			// createIsosurfaceToolStripMenuItem
			// 
			this.createIsosurfaceToolStripMenuItem.Name = "createIsosurfaceToolStripMenuItem";
			resources.ApplyResources(this.createIsosurfaceToolStripMenuItem, "createIsosurfaceToolStripMenuItem");
			this.createIsosurfaceToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.VoxelSurface;Run)";
			// 
			// createMultipleIsosurfacesToolStripMenuItem
			// 
			this.createMultipleIsosurfacesToolStripMenuItem.Name = "createMultipleIsosurfacesToolStripMenuItem";
			resources.ApplyResources(this.createMultipleIsosurfacesToolStripMenuItem, "createMultipleIsosurfacesToolStripMenuItem");
			this.createMultipleIsosurfacesToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.VoxelSurfaceMultiple;Run)";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// drillholesToolStripMenuItem
			// 
			this.drillholesToolStripMenuItem.Name = "drillholesToolStripMenuItem";
			resources.ApplyResources(this.drillholesToolStripMenuItem, "drillholesToolStripMenuItem");
			this.drillholesToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.DrillHole.DrillHolePlot;Plot3DExist)";
			// 
			// stringFGDBToolStripMenuItem
			// 
			this.stringFGDBToolStripMenuItem.Name = "stringFGDBToolStripMenuItem";
			resources.ApplyResources(this.stringFGDBToolStripMenuItem, "stringFGDBToolStripMenuItem");
			this.stringFGDBToolStripMenuItem.Tag = "[DOTNET] geostringsui.dll(GeostringsUI.Geostrings3D;RunForFGDB)";
			// 
			// geostringToolStripMenuItem
			// 
			this.geostringToolStripMenuItem.Name = "geostringToolStripMenuItem";
			resources.ApplyResources(this.geostringToolStripMenuItem, "geostringToolStripMenuItem");
			this.geostringToolStripMenuItem.Tag = "[DOTNET] geostringsui.dll(GeostringsUI.Geostrings3D;Run)";
			// 
			// geosurfaceToolStripMenuItem
			// 
			this.geosurfaceToolStripMenuItem.Name = "geosurfaceToolStripMenuItem";
			resources.ApplyResources(this.geosurfaceToolStripMenuItem, "geosurfaceToolStripMenuItem");
			this.geosurfaceToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.AddSurfaceTo3D.AddSurfaceTo3D;Run)";
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// symbolsToolStripMenuItem
			// 
			this.symbolsToolStripMenuItem.Name = "symbolsToolStripMenuItem";
			resources.ApplyResources(this.symbolsToolStripMenuItem, "symbolsToolStripMenuItem");
			this.symbolsToolStripMenuItem.Tag = "";
			// 
			// symbols3DtoolStripMenuItem
			// 
			this.symbols3DtoolStripMenuItem.Name = "symbols3DtoolStripMenuItem";
			resources.ApplyResources(this.symbols3DtoolStripMenuItem, "symbols3DtoolStripMenuItem");
			this.symbols3DtoolStripMenuItem.Tag = "[GX] v3dsymb.gx";
			// 
			// vector3DtoolStripMenuItem
			// 
			this.vector3DtoolStripMenuItem.Name = "vector3DtoolStripMenuItem";
			resources.ApplyResources(this.vector3DtoolStripMenuItem, "vector3DtoolStripMenuItem");
			this.vector3DtoolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.Database.DisplayVectors3D;Run)";
			// 
			// pathToolStripMenuItem
			// 
			this.pathToolStripMenuItem.Name = "pathToolStripMenuItem";
			resources.ApplyResources(this.pathToolStripMenuItem, "pathToolStripMenuItem");
			this.pathToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.Map.Path3D;Run)";
			// 
			// pseudoSectionToolStripMenuItem
			// 
			this.pseudoSectionToolStripMenuItem.Name = "pseudoSectionToolStripMenuItem";
			resources.ApplyResources(this.pseudoSectionToolStripMenuItem, "pseudoSectionToolStripMenuItem");
			this.pseudoSectionToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.IP.PseudoSection3D;Run)";
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
			// 
			// map2dToolStripMenuItem
			// 
			this.map2dToolStripMenuItem.Name = "map2dToolStripMenuItem";
			resources.ApplyResources(this.map2dToolStripMenuItem, "map2dToolStripMenuItem");
			// 
			// linePathToolStripMenuItem
			// 
			this.linePathToolStripMenuItem.Name = "linePathToolStripMenuItem";
			resources.ApplyResources(this.linePathToolStripMenuItem, "linePathToolStripMenuItem");
			this.linePathToolStripMenuItem.Tag = "[GX] path.gx";
			// 
			// profileToolStripMenuItem
			// 
			this.profileToolStripMenuItem.Name = "profileToolStripMenuItem";
			resources.ApplyResources(this.profileToolStripMenuItem, "profileToolStripMenuItem");
			this.profileToolStripMenuItem.Tag = "[GX] profile.gx";
			// 
			// arrowsToolStripMenuItem
			// 
			this.arrowsToolStripMenuItem.Name = "arrowsToolStripMenuItem";
			resources.ApplyResources(this.arrowsToolStripMenuItem, "arrowsToolStripMenuItem");
			this.arrowsToolStripMenuItem.Tag = "[GX] arrows.gx";
			// 
			// postingToolStripMenuItem
			// 
			this.postingToolStripMenuItem.Name = "postingToolStripMenuItem";
			resources.ApplyResources(this.postingToolStripMenuItem, "postingToolStripMenuItem");
			this.postingToolStripMenuItem.Tag = "[GX] post.gx";
			// 
			// symbolsToolStripMenuItem1
			// 
			this.symbolsToolStripMenuItem1.Name = "symbolsToolStripMenuItem1";
			resources.ApplyResources(this.symbolsToolStripMenuItem1, "symbolsToolStripMenuItem1");
			// 
			// locationPlotToolStripMenuItem
			// 
			this.locationPlotToolStripMenuItem.Name = "locationPlotToolStripMenuItem";
			resources.ApplyResources(this.locationPlotToolStripMenuItem, "locationPlotToolStripMenuItem");
			this.locationPlotToolStripMenuItem.Tag = "[GX] symbols.gx";
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// zoneColouredToolStripMenuItem
			// 
			this.zoneColouredToolStripMenuItem.Name = "zoneColouredToolStripMenuItem";
			resources.ApplyResources(this.zoneColouredToolStripMenuItem, "zoneColouredToolStripMenuItem");
			this.zoneColouredToolStripMenuItem.Tag = "[GX] colsymb.gx";
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// colourRangeSymbolsToolStripMenuItem
			// 
			this.colourRangeSymbolsToolStripMenuItem.Name = "colourRangeSymbolsToolStripMenuItem";
			resources.ApplyResources(this.colourRangeSymbolsToolStripMenuItem, "colourRangeSymbolsToolStripMenuItem");
			this.colourRangeSymbolsToolStripMenuItem.Tag = "[GX] clasymb.gx";
			// 
			// proportionalSizeToolStripMenuItem
			// 
			this.proportionalSizeToolStripMenuItem.Name = "proportionalSizeToolStripMenuItem";
			resources.ApplyResources(this.proportionalSizeToolStripMenuItem, "proportionalSizeToolStripMenuItem");
			this.proportionalSizeToolStripMenuItem.Tag = "[GX] propsymb.gx";
			// 
			// colourRangeAndProportionalSizeToolStripMenuItem
			// 
			this.colourRangeAndProportionalSizeToolStripMenuItem.Name = "colourRangeAndProportionalSizeToolStripMenuItem";
			resources.ApplyResources(this.colourRangeAndProportionalSizeToolStripMenuItem, "colourRangeAndProportionalSizeToolStripMenuItem");
			this.colourRangeAndProportionalSizeToolStripMenuItem.Tag = "[GX] clasymb2.gx";
			// 
			// toolStripSeparator15
			// 
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
			// 
			// strikeDipSymbolsToolStripMenuItem
			// 
			this.strikeDipSymbolsToolStripMenuItem.Name = "strikeDipSymbolsToolStripMenuItem";
			resources.ApplyResources(this.strikeDipSymbolsToolStripMenuItem, "strikeDipSymbolsToolStripMenuItem");
			this.strikeDipSymbolsToolStripMenuItem.Tag = "[GX] strikedip.gx";
			// 
			// contourToolStripMenuItem1
			// 
			this.contourToolStripMenuItem1.Name = "contourToolStripMenuItem1";
			resources.ApplyResources(this.contourToolStripMenuItem1, "contourToolStripMenuItem1");
			// 
			// quickToolStripMenuItem
			// 
			this.quickToolStripMenuItem.Name = "quickToolStripMenuItem";
			resources.ApplyResources(this.quickToolStripMenuItem, "quickToolStripMenuItem");
			this.quickToolStripMenuItem.Tag = "[GX] contour.gx";
			// 
			// contourToolStripMenuItem
			// 
			this.contourToolStripMenuItem.Name = "contourToolStripMenuItem";
			resources.ApplyResources(this.contourToolStripMenuItem, "contourToolStripMenuItem");
			this.contourToolStripMenuItem.Tag = "[GX] scont32.gx";
			// 
			// logContourToolStripMenuItem
			// 
			this.logContourToolStripMenuItem.Name = "logContourToolStripMenuItem";
			resources.ApplyResources(this.logContourToolStripMenuItem, "logContourToolStripMenuItem");
			this.logContourToolStripMenuItem.Tag = "[GX] logcont.gx";
			// 
			// toolStripSeparator17
			// 
			this.toolStripSeparator17.Name = "toolStripSeparator17";
			resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
			// 
			// haveControlFilToolStripMenuItem
			// 
			this.haveControlFilToolStripMenuItem.Name = "haveControlFilToolStripMenuItem";
			resources.ApplyResources(this.haveControlFilToolStripMenuItem, "haveControlFilToolStripMenuItem");
			this.haveControlFilToolStripMenuItem.Tag = "[GX] contcon.gx";
			// 
			// gridAndImageDisplayToolStripMenuItem
			// 
			this.gridAndImageDisplayToolStripMenuItem.Name = "gridAndImageDisplayToolStripMenuItem";
			resources.ApplyResources(this.gridAndImageDisplayToolStripMenuItem, "gridAndImageDisplayToolStripMenuItem");
			// 
			// singleGridToolStripMenuItem
			// 
			this.singleGridToolStripMenuItem.Name = "singleGridToolStripMenuItem";
			resources.ApplyResources(this.singleGridToolStripMenuItem, "singleGridToolStripMenuItem");
			this.singleGridToolStripMenuItem.Tag = "[GX] gridimg1.gx";
			// 
			// toolStripSeparator18
			// 
			this.toolStripSeparator18.Name = "toolStripSeparator18";
			resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
			// 
			// ternerayImageToolStripMenuItem
			// 
			this.ternerayImageToolStripMenuItem.Name = "ternerayImageToolStripMenuItem";
			resources.ApplyResources(this.ternerayImageToolStripMenuItem, "ternerayImageToolStripMenuItem");
			this.ternerayImageToolStripMenuItem.Tag = "[GX] gridimgt.gx";
			// 
			// toolStripSeparator19
			// 
			this.toolStripSeparator19.Name = "toolStripSeparator19";
			resources.ApplyResources(this.toolStripSeparator19, "toolStripSeparator19");
			// 
			// gridCompositeToolStripMenuItem
			// 
			this.gridCompositeToolStripMenuItem.Name = "gridCompositeToolStripMenuItem";
			resources.ApplyResources(this.gridCompositeToolStripMenuItem, "gridCompositeToolStripMenuItem");
			this.gridCompositeToolStripMenuItem.Tag = "[GX] gridimg2.gx";
			// 
			// gridCompositeToolStripMenuItem1
			// 
			this.gridCompositeToolStripMenuItem1.Name = "gridCompositeToolStripMenuItem1";
			resources.ApplyResources(this.gridCompositeToolStripMenuItem1, "gridCompositeToolStripMenuItem1");
			this.gridCompositeToolStripMenuItem1.Tag = "[GX] gridimg3.gx";
			// 
			// gridCompositeToolStripMenuItem2
			// 
			this.gridCompositeToolStripMenuItem2.Name = "gridCompositeToolStripMenuItem2";
			resources.ApplyResources(this.gridCompositeToolStripMenuItem2, "gridCompositeToolStripMenuItem2");
			this.gridCompositeToolStripMenuItem2.Tag = "[GX] gridimg4.gx";
			// 
			// drawFromPLYFileToolStripMenuItem
			// 
			this.drawFromPLYFileToolStripMenuItem.Name = "drawFromPLYFileToolStripMenuItem";
			resources.ApplyResources(this.drawFromPLYFileToolStripMenuItem, "drawFromPLYFileToolStripMenuItem");
			this.drawFromPLYFileToolStripMenuItem.Tag = "[GX] polydraw.gx";
			// 
			// importsToolStripMenuItem
			// 
			this.importsToolStripMenuItem.Name = "importsToolStripMenuItem";
			resources.ApplyResources(this.importsToolStripMenuItem, "importsToolStripMenuItem");
			// 
			// autocadDXFFileToolStripMenuItem1
			// 
			this.autocadDXFFileToolStripMenuItem1.Name = "autocadDXFFileToolStripMenuItem1";
			resources.ApplyResources(this.autocadDXFFileToolStripMenuItem1, "autocadDXFFileToolStripMenuItem1");
			this.autocadDXFFileToolStripMenuItem1.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.Map.ImportDXF3D;Run)";
			// 
			// mapInfoTABOrMIFFilesToolStripMenuItem
			// 
			this.mapInfoTABOrMIFFilesToolStripMenuItem.Name = "mapInfoTABOrMIFFilesToolStripMenuItem";
			resources.ApplyResources(this.mapInfoTABOrMIFFilesToolStripMenuItem, "mapInfoTABOrMIFFilesToolStripMenuItem");
			this.mapInfoTABOrMIFFilesToolStripMenuItem.Tag = "[GX] importmi.gx";
			// 
			// arcView3DShapeFilesToolStripMenuItem
			// 
			this.arcView3DShapeFilesToolStripMenuItem.Name = "arcView3DShapeFilesToolStripMenuItem";
			resources.ApplyResources(this.arcView3DShapeFilesToolStripMenuItem, "arcView3DShapeFilesToolStripMenuItem");
			this.arcView3DShapeFilesToolStripMenuItem.Tag = "[GX] importarc.gx";
			// 
			// arcGISLYRFileToolStripMenuItem
			// 
			this.arcGISLYRFileToolStripMenuItem.Name = "arcGISLYRFileToolStripMenuItem";
			resources.ApplyResources(this.arcGISLYRFileToolStripMenuItem, "arcGISLYRFileToolStripMenuItem");
			this.arcGISLYRFileToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.ArcGIS.ImportLYR;Run)";
			// 
			// microstationDGNFilesToolStripMenuItem
			// 
			this.microstationDGNFilesToolStripMenuItem.Name = "microstationDGNFilesToolStripMenuItem";
			resources.ApplyResources(this.microstationDGNFilesToolStripMenuItem, "microstationDGNFilesToolStripMenuItem");
			this.microstationDGNFilesToolStripMenuItem.Tag = "[GX] importdgn.gx";
			// 
			// zallavoPlateToolStripMenuItem
			// 
			this.zallavoPlateToolStripMenuItem.Name = "zallavoPlateToolStripMenuItem";
			resources.ApplyResources(this.zallavoPlateToolStripMenuItem, "zallavoPlateToolStripMenuItem");
			this.zallavoPlateToolStripMenuItem.Tag = "[GX] impmaxplate.gx";
			// 
			// datamineDMFilesToolStripMenuItem
			// 
			this.datamineDMFilesToolStripMenuItem.Name = "datamineDMFilesToolStripMenuItem";
			resources.ApplyResources(this.datamineDMFilesToolStripMenuItem, "datamineDMFilesToolStripMenuItem");
			this.datamineDMFilesToolStripMenuItem.Tag = "[GX] impdatamine.gx";
			// 
			// surpacSTROrDTMFilesToolStripMenuItem
			// 
			this.surpacSTROrDTMFilesToolStripMenuItem.Name = "surpacSTROrDTMFilesToolStripMenuItem";
			resources.ApplyResources(this.surpacSTROrDTMFilesToolStripMenuItem, "surpacSTROrDTMFilesToolStripMenuItem");
			this.surpacSTROrDTMFilesToolStripMenuItem.Tag = "[GX] impsurpac.gx";
			// 
			// gOCADSurfaceToolStripMenuItem
			// 
			this.gOCADSurfaceToolStripMenuItem.Name = "gOCADSurfaceToolStripMenuItem";
			resources.ApplyResources(this.gOCADSurfaceToolStripMenuItem, "gOCADSurfaceToolStripMenuItem");
			this.gOCADSurfaceToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.Map.ImportGOCADSurface;Run)";
			// 
			// micromineFileToolStripMenuItem
			// 
			this.micromineFileToolStripMenuItem.Name = "micromineFileToolStripMenuItem";
			resources.ApplyResources(this.micromineFileToolStripMenuItem, "micromineFileToolStripMenuItem");
			this.micromineFileToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.Micromine.Micromine;Run)";
			// 
			// gemcomFileToolStripMenuItem
			// 
			this.gemcomFileToolStripMenuItem.Name = "gemcomFileToolStripMenuItem";
			resources.ApplyResources(this.gemcomFileToolStripMenuItem, "gemcomFileToolStripMenuItem");
			this.gemcomFileToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.Map.Gemcom;Run)";
			// 
			// minesightFileToolStripMenuItem
			// 
			this.minesightFileToolStripMenuItem.Name = "minesightFileToolStripMenuItem";
			resources.ApplyResources(this.minesightFileToolStripMenuItem, "minesightFileToolStripMenuItem");
			this.minesightFileToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.Minesight.Minesight;Run)";
			// 
			// UBCIP2DFileToolStripMenuItem
			// 
			this.UBCIP2DFileToolStripMenuItem.Name = "UBCIP2DFileToolStripMenuItem";
			resources.ApplyResources(this.UBCIP2DFileToolStripMenuItem, "UBCIP2DFileToolStripMenuItem");
			this.UBCIP2DFileToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.IP.ImportUBC2D;Run)";
			// 
			// ToolsControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.c_splitContainer);
			this.Controls.Add(this.c_toolStrip);
			this.Name = "ToolsControl";
			resources.ApplyResources(this, "$this");
			this.Load += new System.EventHandler(this.ToolsControl_Load);
			this.c_splitContainer.Panel1.ResumeLayout(false);
			this.c_splitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.c_splitContainer)).EndInit();
			this.c_splitContainer.ResumeLayout(false);
			this.c_contextMenuTree.ResumeLayout(false);
			this.c_tabSelection.ResumeLayout(false);
			this.c_tabPage2DAttributes.ResumeLayout(false);
			this.c_tabPage2DAttributes.PerformLayout();
			this.c_tabPageGroupAttributes.ResumeLayout(false);
			this.c_tabPageGroupAttributes.PerformLayout();
			this.c_tabPageSurfaceAttributes.ResumeLayout(false);
			this.c_tabPageSurfaceAttributes.PerformLayout();
			this.c_tabPagePlaneAttributes.ResumeLayout(false);
			this.c_tabPagePlaneAttributes.PerformLayout();
			this.c_panelPlaneRelief.ResumeLayout(false);
			this.c_panelPlaneRelief.PerformLayout();
			this.c_groupBoxReliefRange.ResumeLayout(false);
			this.c_panelPlaneOriented.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.c_tabPageVoxelAttributes.ResumeLayout(false);
			this.c_tabPageVoxelAttributes.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.c_voxelResamplePanel.ResumeLayout(false);
			this.c_voxelResamplePanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.c_voxelDisplayPictureBox)).EndInit();
			this.c_voxelControlsPanel.ResumeLayout(false);
			this.c_voxelControlsPanel.PerformLayout();
			this.c_tabPageInterpretationAttributes.ResumeLayout(false);
			this.c_tabPageInterpretationAttributes.PerformLayout();
			this.c_interpWireframeLayoutPanel.ResumeLayout(false);
			this.c_interpWireframeLayoutPanel.PerformLayout();
			this.c_tabPageVectorAttributes.ResumeLayout(false);
			this.c_tabPageVectorAttributes.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.heightBaseRatio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.baseCellRatio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vectorScale)).EndInit();
			this.c_tabPageMultiAttributes.ResumeLayout(false);
			this.c_tabPageClip.ResumeLayout(false);
			this.c_tabPageClip.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.c_gbDataClip.ResumeLayout(false);
			this.isosurfaceToolStrip.ResumeLayout(false);
			this.isosurfaceToolStrip.PerformLayout();
			this.c_toolStrip.ResumeLayout(false);
			this.c_toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
