using System;
using System.Windows.Forms;

namespace Ixritra.DDDViewer
{
    partial class DDDDocView
    {
        private System.ComponentModel.IContainer components = null;
        private Ixritra.GX.Controls.SizeGripStatusStrip c_statusStrip;
        private MenuStrip c_menuStrip;
        private ToolStripMenuItem addToolStripMenuItem;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem pDFToolStripMenuItem;
        private ToolStripMenuItem autocadDXFFileToolStripMenuItem;
        private ToolStripStatusLabel c_statusOrient;

        private MenuStrip c_voxMenuStrip;
        private ToolStripMenuItem voxelToolStripMenuItem;
        private ToolStripMenuItem voxPropertiesMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem drillholesToolStripMenuItem;
        private ToolStripMenuItem importsToolStripMenuItem;
        private ToolStripMenuItem autocadDXFFileToolStripMenuItem1;
        private ToolStripMenuItem arcView3DShapeFilesToolStripMenuItem;
        private ToolStripMenuItem microstationDGNFilesToolStripMenuItem;
        private ToolStripMenuItem zallavoPlateToolStripMenuItem;
        private ToolStripMenuItem datamineDMFilesToolStripMenuItem;
        private ToolStripMenuItem surpacSTROrDTMFilesToolStripMenuItem;
        private ToolStripMenuItem gOCADSurfaceToolStripMenuItem;
        private ToolStripMenuItem micromineFileToolStripMenuItem;
        private ToolStripMenuItem gemcomFileToolStripMenuItem;
        private ToolStripMenuItem minesightFileToolStripMenuItem;
        private ToolStripMenuItem UBCIP2DFileToolStripMenuItem;
        private ToolStripMenuItem symbolsToolStripMenuItem;
        private ToolStripMenuItem existingVoxelToolStripMenuItem;
        private ToolStripMenuItem isosurfaceToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem axisToolStripMenuItem;
        private ToolStripMenuItem renderingToolStripMenuItem;
        private ToolStripMenuItem exportToolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem15;
        private ToolStripMenuItem toolStripMenuItem16;
        private ToolStripMenuItem toolStripMenuItem17;
        private ToolStripMenuItem toolStripMenuItem18;
        private ToolStripMenuItem metadataToolStripMenuItem;
        private Ixritra.GX.Controls.AutoHideSplitContainer c_autoHideSplitContainer;
        private DDDViewControlPanel c_viewControl;
        private ToolsControl c_toolsControl;
        private SecondaryToolsControl c_secondardyToolsControl;
        private ToolStripMenuItem utilitiesToolStripMenuItem;
        private ToolStripStatusLabel c_statusHint;
        private Timer c_hintTimer;
        private ToolStripMenuItem voxelsConvertToolStripMenuItem;
        private ToolStripMenuItem voxelFromGDBToolStripMenuItem;
        private ToolStripMenuItem voxelFromGOCADToolStripMenuItem;
        private ToolStripMenuItem voxelFromUBCMeshToolStripMenuItem;
        private ToolStripMenuItem voxelFromXYZToolStripMenuItem;
        private ToolStripMenuItem voxelFromDatamineToolStripMenuItem;
        private ToolStripMenuItem voxelToGDBtoolStripMenuItem;
        private ToolStripMenuItem voxelToGOCADtoolStripMenuItem;
        private ToolStripMenuItem voxelToUBCtoolStripMenuItem;
        private ToolStripMenuItem voxelToXYZtoolStripMenuItem;
        private ToolStripMenuItem griddedVoxelToolStripMenuItem;
        private ToolStripMenuItem lithologyVoxelToolStripMenuItem;
        private ToolStripMenuItem planeImportsToolStripMenuItem;
        private ToolStripMenuItem reliefSurfaceToolStripMenuItem;
        private ToolStripMenuItem displayPlanOrSectionGridsMenuItem;
        private ToolStripMenuItem gridArrayDataMenuItem;
        private ToolStripMenuItem extractSectionGridsFromVoxelMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem map2dToolStripMenuItem;
        private ToolStripMenuItem linePathToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem targetContactSurfaceToolStripMenuItem;
        private ToolStripMenuItem voxelMathToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem voxelPropertiesToolStripMenuItem;
        private ToolStripMenuItem voxelMetadataToolStripMenuItem;
        private ToolStripMenuItem voxelTopographyClipToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripStatusLabel c_statusCoordSys;
        private ToolStripMenuItem new3DMapToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem helptoolStripMenuItemVox;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem planeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem profileToolStripMenuItem;
        private ToolStripMenuItem arrowsToolStripMenuItem;
	        private ToolStripMenuItem postingToolStripMenuItem;
        private ToolStripMenuItem symbolsToolStripMenuItem1;
        private ToolStripMenuItem locationPlotToolStripMenuItem;
        private ToolStripMenuItem colourRangeSymbolsToolStripMenuItem;
        private ToolStripMenuItem strikeDipSymbolsToolStripMenuItem;
        private ToolStripMenuItem contourToolStripMenuItem1;
        private ToolStripMenuItem quickToolStripMenuItem;
		private ToolStripMenuItem contourToolStripMenuItem;
		private ToolStripMenuItem logContourToolStripMenuItem;
        private ToolStripMenuItem haveControlFilToolStripMenuItem;
        private ToolStripMenuItem gridAndImageDisplayToolStripMenuItem;
        private ToolStripMenuItem drawFromPLYFileToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem zoneColouredToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem proportionalSizeToolStripMenuItem;
        private ToolStripMenuItem colourRangeAndProportionalSizeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem singleGridToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripMenuItem ternerayImageToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem gridCompositeToolStripMenuItem;
        private ToolStripMenuItem gridCompositeToolStripMenuItem1;
        private ToolStripMenuItem gridCompositeToolStripMenuItem2;
        private ToolStripMenuItem mapInfoTABOrMIFFilesToolStripMenuItem;
        private ToolStripMenuItem arcGISLYRFileToolStripMenuItem;
        private ToolStripMenuItem ixritra3DVFileToolStripMenuItem;
        private ToolStripStatusLabel c_statusShadowLoc;
        private ToolStripMenuItem coordinateSystemToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem windowAVoxelToolStripMenuItem;
        private ToolStripMenuItem reprojectVoxelToolStripMenuItem;
        private ToolStripMenuItem mergeVoxelsToolStripMenuItem;
        private ToolStripMenuItem thematicConversionsToolStripMenuItem;
        private ToolStripMenuItem filterVoxelToolStripMenuItem;
        private ToolStripMenuItem numericConverrsionsToolStripMenuItem;
        private ToolStripMenuItem voxelConversionsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripMenuItem voxelToSEGYtoolStripMenuItem;
        private ToolStripSeparator vectorVoxelToolStripSeparator;
        private ToolStripMenuItem vectorVoxelToolStripMenuItem;
        private ToolStripStatusLabel c_statusFrameRate;
        private ToolStripMenuItem vectorVoxelToGDBtoolStripMenuItem;
        private ToolStripMenuItem directGriddingToolStripMenuItem;
        private ToolStripMenuItem inverseDistanceToolStripMenuItem;
        private ToolStripMenuItem krigingToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator25;
        private Timer c_dockPanelSizeTimer;
        private ToolStripMenuItem GDBToVectorVoxelToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripMenuItem geostringToolStripMenuItem;
        private ToolStripMenuItem geosurfaceToolStripMenuItem;
        private ToolStripMenuItem geosurfacePropertiesToolStripMenuItem;
        private ToolStripMenuItem sEGYToolStripMenuItem;
        private ToolStripMenuItem createIsosurfaceToolStripMenuItem;
        private ToolStripMenuItem createMultipleIsosurfacesToolStripMenuItem;
        private ToolStripMenuItem wireframesToolStripMenuItem;
        private ToolStripMenuItem startWireframingToolStripMenuItem;
        private ToolStripMenuItem stopWireframingToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator26;
        private ToolStripMenuItem geosurfaceMetadataToolStripMenuItem1;
        private Ixritra.GX.Controls.AutoHideSplitContainer c_mainAutoHideSplitContainer;
        private Timer c_mainDockPanelSizeTimer;
        private ToolStripMenuItem geostringMetadataToolStripMenuItem;
        private ToolStripMenuItem orientAGridToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripMenuItem createSnapshotToolStripMenuItem;
        private ToolStripMenuItem manageSnapshotsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator27;
        private ToolStripMenuItem voxelToGridsToolStripMenuItem;
        private ToolStripMenuItem vectorVoxelToVoxelToolStripMenuItem;
        private ToolStripMenuItem voxelsToVectorVoxelToolStripMenuItem;
        private ToolStripMenuItem stringFGDBToolStripMenuItem;
        private ToolStripMenuItem startWireframingStringFGDBToolStripMenuItem;
        private ToolStripMenuItem symbols3DtoolStripMenuItem;
        private ToolStripMenuItem vector3DtoolStripMenuItem;
        private ToolStripMenuItem pathToolStripMenuItem;
        private ToolStripMenuItem pseudoSectionToolStripMenuItem;
        private ToolStripMenuItem fillVoxelDummiesStripMenuItem;
        private ToolStripMenuItem extractHorizontalSlicesToolStripMenuItem;
        private ToolStripMenuItem maptekVulcanTriangulationFilesToolStripMenuItem;
        private ToolStripMenuItem vulcanBlockModelToVoxelsToolStripMenuItem;
        private ToolStripMenuItem leapfrogLFMFileToolStripMenuItem;
        private ToolStripMenuItem geosurfaceToLeapfrogLFMToolStripMenuItem;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DDDDocView));
            this.c_autoHideSplitContainer = new Ixritra.GX.Controls.AutoHideSplitContainer();
            this.c_toolsControl = new Ixritra.DDDViewer.ToolsControl();
            this.c_viewControl = new Ixritra.DDDViewer.DDDViewControlPanel();
            this.c_mainAutoHideSplitContainer = new Ixritra.GX.Controls.AutoHideSplitContainer();
            this.c_secondardyToolsControl = new Ixritra.DDDViewer.SecondaryToolsControl();
            this.c_menuStrip = new System.Windows.Forms.MenuStrip();
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.planeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reliefSurfaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.planeImportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayPlanOrSectionGridsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.extractSectionGridsFromVoxelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extractHorizontalSlicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.gridArrayDataMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.maptekVulcanTriangulationFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leapfrogLFMFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.griddedVoxelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.krigingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.directGriddingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inverseDistanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.voxelPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.voxelMetadataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.voxelMathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lithologyVoxelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.targetContactSurfaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.voxelTopographyClipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowAVoxelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reprojectVoxelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mergeVoxelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fillVoxelDummiesStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterVoxelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.voxelConversionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.voxelFromGDBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.voxelFromGOCADToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.voxelFromUBCMeshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.voxelFromXYZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.voxelFromDatamineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vulcanBlockModelToVoxelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.voxelToGDBtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.voxelToGridsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.voxelToGOCADtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.voxelToUBCtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.voxelToXYZtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.voxelsToVectorVoxelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.voxelToSEGYtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vectorVoxelToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.vectorVoxelToVoxelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vectorVoxelToGDBtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GDBToVectorVoxelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.thematicConversionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.numericConverrsionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wireframesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startWireframingStringFGDBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startWireframingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopWireframingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.geostringMetadataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.geosurfacePropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.geosurfaceMetadataToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.coordinateSystemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.orientAGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.createSnapshotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manageSnapshotsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.axisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renderingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autocadDXFFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ixritra3DVFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.geosurfaceToLeapfrogLFMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.voxelsConvertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.c_voxMenuStrip = new System.Windows.Forms.MenuStrip();
            this.voxelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.voxPropertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.metadataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.sEGYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.new3DMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helptoolStripMenuItemVox = new System.Windows.Forms.ToolStripMenuItem();
            this.c_hintTimer = new System.Windows.Forms.Timer(this.components);
            this.c_statusStrip = new Ixritra.GX.Controls.SizeGripStatusStrip();
            this.c_statusHint = new System.Windows.Forms.ToolStripStatusLabel();
            this.c_statusCoordSys = new System.Windows.Forms.ToolStripStatusLabel();
            this.c_statusShadowLoc = new System.Windows.Forms.ToolStripStatusLabel();
            this.c_statusOrient = new System.Windows.Forms.ToolStripStatusLabel();
            this.c_statusFrameRate = new System.Windows.Forms.ToolStripStatusLabel();
            this.c_dockPanelSizeTimer = new System.Windows.Forms.Timer(this.components);
            this.c_mainDockPanelSizeTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.c_autoHideSplitContainer)).BeginInit();
            this.c_autoHideSplitContainer.Panel1.SuspendLayout();
            this.c_autoHideSplitContainer.Panel2.SuspendLayout();
            this.c_autoHideSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c_mainAutoHideSplitContainer)).BeginInit();
            this.c_mainAutoHideSplitContainer.Panel1.SuspendLayout();
            this.c_mainAutoHideSplitContainer.Panel2.SuspendLayout();
            this.c_mainAutoHideSplitContainer.SuspendLayout();
            this.c_menuStrip.SuspendLayout();
            this.c_voxMenuStrip.SuspendLayout();
            this.c_statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // c_autoHideSplitContainer
            // 
            resources.ApplyResources(this.c_autoHideSplitContainer, "c_autoHideSplitContainer");
            this.c_autoHideSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.c_autoHideSplitContainer.Name = "c_autoHideSplitContainer";
            // 
            // c_autoHideSplitContainer.Panel1
            // 
            this.c_autoHideSplitContainer.Panel1.Controls.Add(this.c_toolsControl);
            resources.ApplyResources(this.c_autoHideSplitContainer.Panel1, "c_autoHideSplitContainer.Panel1");
            // 
            // c_autoHideSplitContainer.Panel2
            // 
            this.c_autoHideSplitContainer.Panel2.Controls.Add(this.c_viewControl);
            resources.ApplyResources(this.c_autoHideSplitContainer.Panel2, "c_autoHideSplitContainer.Panel2");
            this.c_autoHideSplitContainer.TabImage = null;
            this.c_autoHideSplitContainer.PositionPanel += new System.EventHandler(this.c_autoHideSplitContainer_PositionPanel);
            this.c_autoHideSplitContainer.MouseEnter += new System.EventHandler(this.c_autoHideSplitContainer_MouseEnter);
            // 
            // c_toolsControl
            // 
            this.c_toolsControl.APGUI = null;
            this.c_toolsControl.DDDView = null;
            this.c_toolsControl.DefaultPlane = null;
            this.c_toolsControl.DocView = null;
            this.c_toolsControl.GP = null;
            resources.ApplyResources(this.c_toolsControl, "c_toolsControl");
            this.c_toolsControl.Name = "c_toolsControl";
            this.c_toolsControl.View = null;
            this.c_toolsControl.WasDigitizing = false;
            this.c_toolsControl.WasVoxelSlicing = false;
            this.c_toolsControl.MouseEnter += new System.EventHandler(this.c_toolsControl_MouseEnter);
            // 
            // c_viewControl
            // 
            this.c_viewControl.APGUI = null;
            this.c_viewControl.APIAdapter = null;
            this.c_viewControl.DDDView = null;
            resources.ApplyResources(this.c_viewControl, "c_viewControl");
            this.c_viewControl.DocView = null;
            this.c_viewControl.GP = null;
            this.c_viewControl.IStorage = null;
            this.c_viewControl.Name = "c_viewControl";
            this.c_viewControl.MouseEnter += new System.EventHandler(this.c_viewControl_MouseEnter);
            // 
            // c_mainAutoHideSplitContainer
            // 
            resources.ApplyResources(this.c_mainAutoHideSplitContainer, "c_mainAutoHideSplitContainer");
            this.c_mainAutoHideSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.c_mainAutoHideSplitContainer.Name = "c_mainAutoHideSplitContainer";
            // 
            // c_mainAutoHideSplitContainer.Panel1
            // 
            this.c_mainAutoHideSplitContainer.Panel1.Controls.Add(this.c_autoHideSplitContainer);
            resources.ApplyResources(this.c_mainAutoHideSplitContainer.Panel1, "c_mainAutoHideSplitContainer.Panel1");
            // 
            // c_mainAutoHideSplitContainer.Panel2
            // 
            this.c_mainAutoHideSplitContainer.Panel2.Controls.Add(this.c_secondardyToolsControl);
            resources.ApplyResources(this.c_mainAutoHideSplitContainer.Panel2, "c_mainAutoHideSplitContainer.Panel2");
            this.c_mainAutoHideSplitContainer.PinOnLeft = false;
            this.c_mainAutoHideSplitContainer.TabImage = null;
            this.c_mainAutoHideSplitContainer.PositionPanel += new System.EventHandler(this.c_mainAutoHideSplitContainer_PositionPanel);
            // 
            // c_secondardyToolsControl
            // 
            resources.ApplyResources(this.c_secondardyToolsControl, "c_secondardyToolsControl");
            this.c_secondardyToolsControl.Name = "c_secondardyToolsControl";
            this.c_secondardyToolsControl.MouseEnter += new System.EventHandler(this.c_secondaryToolsControl_MouseEnter);
            // 
            // c_menuStrip
            // 
            this.c_menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.utilitiesToolStripMenuItem,
            this.wireframesToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.c_menuStrip, "c_menuStrip");
            this.c_menuStrip.Name = "c_menuStrip";
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.planeToolStripMenuItem,
            this.reliefSurfaceToolStripMenuItem,
            this.planeImportsToolStripMenuItem,
            this.toolStripSeparator16,
            this.existingVoxelToolStripMenuItem,
            this.vectorVoxelToolStripMenuItem,
            this.isosurfaceToolStripMenuItem,
            this.toolStripSeparator2,
            this.drillholesToolStripMenuItem,
            this.stringFGDBToolStripMenuItem,
            this.geostringToolStripMenuItem,
            this.geosurfaceToolStripMenuItem,
            this.toolStripSeparator3,
            this.symbolsToolStripMenuItem,
            this.pathToolStripMenuItem,
            this.pseudoSectionToolStripMenuItem,
            this.toolStripSeparator9,
            this.map2dToolStripMenuItem,
            this.importsToolStripMenuItem});
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            resources.ApplyResources(this.addToolStripMenuItem, "addToolStripMenuItem");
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
            this.planeImportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displayPlanOrSectionGridsMenuItem,
            this.toolStripSeparator7,
            this.extractSectionGridsFromVoxelMenuItem,
            this.extractHorizontalSlicesToolStripMenuItem,
            this.toolStripSeparator4,
            this.gridArrayDataMenuItem});
            this.planeImportsToolStripMenuItem.Name = "planeImportsToolStripMenuItem";
            resources.ApplyResources(this.planeImportsToolStripMenuItem, "planeImportsToolStripMenuItem");
            // 
            // displayPlanOrSectionGridsMenuItem
            // 
            this.displayPlanOrSectionGridsMenuItem.Name = "displayPlanOrSectionGridsMenuItem";
            resources.ApplyResources(this.displayPlanOrSectionGridsMenuItem, "displayPlanOrSectionGridsMenuItem");
            this.displayPlanOrSectionGridsMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.GridUtils.PlotGrids3D;Run)";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // extractSectionGridsFromVoxelMenuItem
            // 
            this.extractSectionGridsFromVoxelMenuItem.Name = "extractSectionGridsFromVoxelMenuItem";
            resources.ApplyResources(this.extractSectionGridsFromVoxelMenuItem, "extractSectionGridsFromVoxelMenuItem");
            this.extractSectionGridsFromVoxelMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.VoxelSection;Run)";
            // 
            // extractHorizontalSlicesToolStripMenuItem
            // 
            this.extractHorizontalSlicesToolStripMenuItem.Name = "extractHorizontalSlicesToolStripMenuItem";
            resources.ApplyResources(this.extractHorizontalSlicesToolStripMenuItem, "extractHorizontalSlicesToolStripMenuItem");
            this.extractHorizontalSlicesToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.VoxelHorizontalSlice;Run)";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // gridArrayDataMenuItem
            // 
            this.gridArrayDataMenuItem.Name = "gridArrayDataMenuItem";
            resources.ApplyResources(this.gridArrayDataMenuItem, "gridArrayDataMenuItem");
            this.gridArrayDataMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.GridUtils.GridArrayData;RunFrom3D)";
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
            this.isosurfaceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createIsosurfaceToolStripMenuItem,
            this.createMultipleIsosurfacesToolStripMenuItem});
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
            this.symbolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.symbols3DtoolStripMenuItem,
            this.vector3DtoolStripMenuItem});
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
            this.map2dToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.linePathToolStripMenuItem,
            this.profileToolStripMenuItem,
            this.arrowsToolStripMenuItem,
            this.postingToolStripMenuItem,
            this.symbolsToolStripMenuItem1,
            this.contourToolStripMenuItem1,
            this.gridAndImageDisplayToolStripMenuItem,
            this.drawFromPLYFileToolStripMenuItem});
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
            this.symbolsToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.locationPlotToolStripMenuItem,
            this.toolStripSeparator5,
            this.zoneColouredToolStripMenuItem,
            this.toolStripSeparator6,
            this.colourRangeSymbolsToolStripMenuItem,
            this.proportionalSizeToolStripMenuItem,
            this.colourRangeAndProportionalSizeToolStripMenuItem,
            this.toolStripSeparator15,
            this.strikeDipSymbolsToolStripMenuItem});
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
            this.contourToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.quickToolStripMenuItem,
            this.contourToolStripMenuItem,
            this.logContourToolStripMenuItem,
            this.toolStripSeparator17,
            this.haveControlFilToolStripMenuItem});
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
            this.gridAndImageDisplayToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.singleGridToolStripMenuItem,
            this.toolStripSeparator18,
            this.ternerayImageToolStripMenuItem,
            this.toolStripSeparator19,
            this.gridCompositeToolStripMenuItem,
            this.gridCompositeToolStripMenuItem1,
            this.gridCompositeToolStripMenuItem2});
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
            this.importsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autocadDXFFileToolStripMenuItem1,
            this.mapInfoTABOrMIFFilesToolStripMenuItem,
            this.arcView3DShapeFilesToolStripMenuItem,
            this.arcGISLYRFileToolStripMenuItem,
            this.microstationDGNFilesToolStripMenuItem,
            this.zallavoPlateToolStripMenuItem,
            this.datamineDMFilesToolStripMenuItem,
            this.surpacSTROrDTMFilesToolStripMenuItem,
            this.gOCADSurfaceToolStripMenuItem,
            this.micromineFileToolStripMenuItem,
            this.gemcomFileToolStripMenuItem,
            this.minesightFileToolStripMenuItem,
            this.UBCIP2DFileToolStripMenuItem,
            this.maptekVulcanTriangulationFilesToolStripMenuItem,
            this.leapfrogLFMFileToolStripMenuItem});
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
            // maptekVulcanTriangulationFilesToolStripMenuItem
            // 
            this.maptekVulcanTriangulationFilesToolStripMenuItem.Name = "maptekVulcanTriangulationFilesToolStripMenuItem";
            resources.ApplyResources(this.maptekVulcanTriangulationFilesToolStripMenuItem, "maptekVulcanTriangulationFilesToolStripMenuItem");
            this.maptekVulcanTriangulationFilesToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.ImportVulcanTriangulation;Run)";
            // 
            // leapfrogLFMFileToolStripMenuItem
            // 
            this.leapfrogLFMFileToolStripMenuItem.Name = "leapfrogLFMFileToolStripMenuItem";
            resources.ApplyResources(this.leapfrogLFMFileToolStripMenuItem, "leapfrogLFMFileToolStripMenuItem");
            this.leapfrogLFMFileToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.ImportLeapfrogModel;Run)";
            // 
            // utilitiesToolStripMenuItem
            // 
            this.utilitiesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.griddedVoxelToolStripMenuItem,
            this.toolStripSeparator11,
            this.voxelPropertiesToolStripMenuItem,
            this.voxelMetadataToolStripMenuItem,
            this.toolStripSeparator1,
            this.voxelMathToolStripMenuItem,
            this.lithologyVoxelToolStripMenuItem,
            this.targetContactSurfaceToolStripMenuItem,
            this.voxelTopographyClipToolStripMenuItem,
            this.windowAVoxelToolStripMenuItem,
            this.reprojectVoxelToolStripMenuItem,
            this.mergeVoxelsToolStripMenuItem,
            this.fillVoxelDummiesStripMenuItem,
            this.filterVoxelToolStripMenuItem,
            this.toolStripSeparator12,
            this.voxelConversionsToolStripMenuItem});
            this.utilitiesToolStripMenuItem.Name = "utilitiesToolStripMenuItem";
            resources.ApplyResources(this.utilitiesToolStripMenuItem, "utilitiesToolStripMenuItem");
            // 
            // griddedVoxelToolStripMenuItem
            // 
            this.griddedVoxelToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.krigingToolStripMenuItem,
            this.toolStripSeparator25,
            this.directGriddingToolStripMenuItem,
            this.inverseDistanceToolStripMenuItem});
            this.griddedVoxelToolStripMenuItem.Name = "griddedVoxelToolStripMenuItem";
            resources.ApplyResources(this.griddedVoxelToolStripMenuItem, "griddedVoxelToolStripMenuItem");
            this.griddedVoxelToolStripMenuItem.Tag = "";
            // 
            // krigingToolStripMenuItem
            // 
            this.krigingToolStripMenuItem.Name = "krigingToolStripMenuItem";
            resources.ApplyResources(this.krigingToolStripMenuItem, "krigingToolStripMenuItem");
            this.krigingToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.VoxelGrid;Run)";
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            resources.ApplyResources(this.toolStripSeparator25, "toolStripSeparator25");
            // 
            // directGriddingToolStripMenuItem
            // 
            this.directGriddingToolStripMenuItem.Name = "directGriddingToolStripMenuItem";
            resources.ApplyResources(this.directGriddingToolStripMenuItem, "directGriddingToolStripMenuItem");
            this.directGriddingToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.VoxelDirectGridding;Run)";
            // 
            // inverseDistanceToolStripMenuItem
            // 
            this.inverseDistanceToolStripMenuItem.Name = "inverseDistanceToolStripMenuItem";
            resources.ApplyResources(this.inverseDistanceToolStripMenuItem, "inverseDistanceToolStripMenuItem");
            this.inverseDistanceToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.VoxelIDWGridding;Run)";
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // voxelPropertiesToolStripMenuItem
            // 
            this.voxelPropertiesToolStripMenuItem.Name = "voxelPropertiesToolStripMenuItem";
            resources.ApplyResources(this.voxelPropertiesToolStripMenuItem, "voxelPropertiesToolStripMenuItem");
            this.voxelPropertiesToolStripMenuItem.Tag = "[GX] voxstat.gx";
            // 
            // voxelMetadataToolStripMenuItem
            // 
            this.voxelMetadataToolStripMenuItem.Name = "voxelMetadataToolStripMenuItem";
            resources.ApplyResources(this.voxelMetadataToolStripMenuItem, "voxelMetadataToolStripMenuItem");
            this.voxelMetadataToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.ViewMeta.MetaDataChooser;RunVoxel)";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // voxelMathToolStripMenuItem
            // 
            this.voxelMathToolStripMenuItem.Name = "voxelMathToolStripMenuItem";
            resources.ApplyResources(this.voxelMathToolStripMenuItem, "voxelMathToolStripMenuItem");
			this.voxelMathToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.MathExpressionBuilder.MathExpressionBuilder;RunVoxel)";
            // 
            // lithologyVoxelToolStripMenuItem
            // 
            this.lithologyVoxelToolStripMenuItem.Name = "lithologyVoxelToolStripMenuItem";
            resources.ApplyResources(this.lithologyVoxelToolStripMenuItem, "lithologyVoxelToolStripMenuItem");
            this.lithologyVoxelToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.DrillHole.DHLithoVoxel;Run)";
            // 
            // targetContactSurfaceToolStripMenuItem
            // 
            this.targetContactSurfaceToolStripMenuItem.Name = "targetContactSurfaceToolStripMenuItem";
            resources.ApplyResources(this.targetContactSurfaceToolStripMenuItem, "targetContactSurfaceToolStripMenuItem");
            this.targetContactSurfaceToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.DrillHole.GeologyTopBottomSurface;Run)";
            // 
            // voxelTopographyClipToolStripMenuItem
            // 
            this.voxelTopographyClipToolStripMenuItem.Name = "voxelTopographyClipToolStripMenuItem";
            resources.ApplyResources(this.voxelTopographyClipToolStripMenuItem, "voxelTopographyClipToolStripMenuItem");
            this.voxelTopographyClipToolStripMenuItem.Tag = "[GX] voxclip.gx";
            // 
            // windowAVoxelToolStripMenuItem
            // 
            this.windowAVoxelToolStripMenuItem.Name = "windowAVoxelToolStripMenuItem";
            resources.ApplyResources(this.windowAVoxelToolStripMenuItem, "windowAVoxelToolStripMenuItem");
            this.windowAVoxelToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.WindowVoxel;Run)";
            // 
            // reprojectVoxelToolStripMenuItem
            // 
            this.reprojectVoxelToolStripMenuItem.Name = "reprojectVoxelToolStripMenuItem";
            resources.ApplyResources(this.reprojectVoxelToolStripMenuItem, "reprojectVoxelToolStripMenuItem");
            this.reprojectVoxelToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.ReprojectVoxel;Run)";
            // 
            // mergeVoxelsToolStripMenuItem
            // 
            this.mergeVoxelsToolStripMenuItem.Name = "mergeVoxelsToolStripMenuItem";
            resources.ApplyResources(this.mergeVoxelsToolStripMenuItem, "mergeVoxelsToolStripMenuItem");
            this.mergeVoxelsToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.MergeVoxels;Run)";
            // 
            // fillVoxelDummiesStripMenuItem
            // 
            this.fillVoxelDummiesStripMenuItem.Name = "fillVoxelDummiesStripMenuItem";
            resources.ApplyResources(this.fillVoxelDummiesStripMenuItem, "fillVoxelDummiesStripMenuItem");
            this.fillVoxelDummiesStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.FillVoxel;Run)";
            // 
            // filterVoxelToolStripMenuItem
            // 
            this.filterVoxelToolStripMenuItem.Name = "filterVoxelToolStripMenuItem";
            resources.ApplyResources(this.filterVoxelToolStripMenuItem, "filterVoxelToolStripMenuItem");
            this.filterVoxelToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.FilterVoxel;Run)";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // voxelConversionsToolStripMenuItem
            // 
            this.voxelConversionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.voxelFromGDBToolStripMenuItem,
            this.voxelFromGOCADToolStripMenuItem,
            this.voxelFromUBCMeshToolStripMenuItem,
            this.voxelFromXYZToolStripMenuItem,
            this.voxelFromDatamineToolStripMenuItem,
            this.vulcanBlockModelToVoxelsToolStripMenuItem,
            this.toolStripSeparator22,
            this.voxelToGDBtoolStripMenuItem,
            this.voxelToGridsToolStripMenuItem,
            this.voxelToGOCADtoolStripMenuItem,
            this.voxelToUBCtoolStripMenuItem,
            this.voxelToXYZtoolStripMenuItem,
            this.voxelsToVectorVoxelToolStripMenuItem,
            this.voxelToSEGYtoolStripMenuItem,
            this.vectorVoxelToolStripSeparator,
            this.vectorVoxelToVoxelToolStripMenuItem,
            this.vectorVoxelToGDBtoolStripMenuItem,
            this.GDBToVectorVoxelToolStripMenuItem,
            this.toolStripSeparator20,
            this.thematicConversionsToolStripMenuItem,
            this.numericConverrsionsToolStripMenuItem});
            this.voxelConversionsToolStripMenuItem.Name = "voxelConversionsToolStripMenuItem";
            resources.ApplyResources(this.voxelConversionsToolStripMenuItem, "voxelConversionsToolStripMenuItem");
            // 
            // voxelFromGDBToolStripMenuItem
            // 
            this.voxelFromGDBToolStripMenuItem.Name = "voxelFromGDBToolStripMenuItem";
            resources.ApplyResources(this.voxelFromGDBToolStripMenuItem, "voxelFromGDBToolStripMenuItem");
            this.voxelFromGDBToolStripMenuItem.Tag = "[GX] impdbvox.gx";
            // 
            // voxelFromGOCADToolStripMenuItem
            // 
            this.voxelFromGOCADToolStripMenuItem.Name = "voxelFromGOCADToolStripMenuItem";
            resources.ApplyResources(this.voxelFromGOCADToolStripMenuItem, "voxelFromGOCADToolStripMenuItem");
            this.voxelFromGOCADToolStripMenuItem.Tag = "[GX] impgocadvox.gx";
            // 
            // voxelFromUBCMeshToolStripMenuItem
            // 
            this.voxelFromUBCMeshToolStripMenuItem.Name = "voxelFromUBCMeshToolStripMenuItem";
            resources.ApplyResources(this.voxelFromUBCMeshToolStripMenuItem, "voxelFromUBCMeshToolStripMenuItem");
            this.voxelFromUBCMeshToolStripMenuItem.Tag = "[GX] impubcvox.gx";
            // 
            // voxelFromXYZToolStripMenuItem
            // 
            this.voxelFromXYZToolStripMenuItem.Name = "voxelFromXYZToolStripMenuItem";
            resources.ApplyResources(this.voxelFromXYZToolStripMenuItem, "voxelFromXYZToolStripMenuItem");
            this.voxelFromXYZToolStripMenuItem.Tag = "[GX] impxyzvox.gx";
            // 
            // voxelFromDatamineToolStripMenuItem
            // 
            this.voxelFromDatamineToolStripMenuItem.Name = "voxelFromDatamineToolStripMenuItem";
            resources.ApplyResources(this.voxelFromDatamineToolStripMenuItem, "voxelFromDatamineToolStripMenuItem");
            this.voxelFromDatamineToolStripMenuItem.Tag = "[GX] impdataminevox.gx";
            // 
            // vulcanBlockModelToVoxelsToolStripMenuItem
            // 
            this.vulcanBlockModelToVoxelsToolStripMenuItem.Name = "vulcanBlockModelToVoxelsToolStripMenuItem";
            resources.ApplyResources(this.vulcanBlockModelToVoxelsToolStripMenuItem, "vulcanBlockModelToVoxelsToolStripMenuItem");
            this.vulcanBlockModelToVoxelsToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.ImportVulcanBlockModel;Run)";
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            resources.ApplyResources(this.toolStripSeparator22, "toolStripSeparator22");
            // 
            // voxelToGDBtoolStripMenuItem
            // 
            this.voxelToGDBtoolStripMenuItem.Name = "voxelToGDBtoolStripMenuItem";
            resources.ApplyResources(this.voxelToGDBtoolStripMenuItem, "voxelToGDBtoolStripMenuItem");
            this.voxelToGDBtoolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.ConvertVoxelToGDB;RunVoxel)";
            // 
            // voxelToGridsToolStripMenuItem
            // 
            this.voxelToGridsToolStripMenuItem.Name = "voxelToGridsToolStripMenuItem";
            resources.ApplyResources(this.voxelToGridsToolStripMenuItem, "voxelToGridsToolStripMenuItem");
            this.voxelToGridsToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.VoxelToGrids;Run)";
            // 
            // voxelToGOCADtoolStripMenuItem
            // 
            this.voxelToGOCADtoolStripMenuItem.Name = "voxelToGOCADtoolStripMenuItem";
            resources.ApplyResources(this.voxelToGOCADtoolStripMenuItem, "voxelToGOCADtoolStripMenuItem");
            this.voxelToGOCADtoolStripMenuItem.Tag = "[GX] expgocadvox.gx";
            // 
            // voxelToUBCtoolStripMenuItem
            // 
            this.voxelToUBCtoolStripMenuItem.Name = "voxelToUBCtoolStripMenuItem";
            resources.ApplyResources(this.voxelToUBCtoolStripMenuItem, "voxelToUBCtoolStripMenuItem");
            this.voxelToUBCtoolStripMenuItem.Tag = "[GX] expubcvox.gx";
            // 
            // voxelToXYZtoolStripMenuItem
            // 
            this.voxelToXYZtoolStripMenuItem.Name = "voxelToXYZtoolStripMenuItem";
            resources.ApplyResources(this.voxelToXYZtoolStripMenuItem, "voxelToXYZtoolStripMenuItem");
            this.voxelToXYZtoolStripMenuItem.Tag = "[GX] expxyzvox.gx";
            // 
            // voxelsToVectorVoxelToolStripMenuItem
            // 
            this.voxelsToVectorVoxelToolStripMenuItem.Name = "voxelsToVectorVoxelToolStripMenuItem";
            resources.ApplyResources(this.voxelsToVectorVoxelToolStripMenuItem, "voxelsToVectorVoxelToolStripMenuItem");
            this.voxelsToVectorVoxelToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.ConvertVoxelsToVectorVoxel;Run)";
            // 
            // voxelToSEGYtoolStripMenuItem
            // 
            this.voxelToSEGYtoolStripMenuItem.Name = "voxelToSEGYtoolStripMenuItem";
            resources.ApplyResources(this.voxelToSEGYtoolStripMenuItem, "voxelToSEGYtoolStripMenuItem");
            this.voxelToSEGYtoolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.ConvertVoxelToSegY;Run)";
            // 
            // vectorVoxelToolStripSeparator
            // 
            this.vectorVoxelToolStripSeparator.Name = "vectorVoxelToolStripSeparator";
            resources.ApplyResources(this.vectorVoxelToolStripSeparator, "vectorVoxelToolStripSeparator");
            // 
            // vectorVoxelToVoxelToolStripMenuItem
            // 
            this.vectorVoxelToVoxelToolStripMenuItem.Name = "vectorVoxelToVoxelToolStripMenuItem";
            resources.ApplyResources(this.vectorVoxelToVoxelToolStripMenuItem, "vectorVoxelToVoxelToolStripMenuItem");
            this.vectorVoxelToVoxelToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.ConvertVectorVoxelToVoxels;Run)";
            // 
            // vectorVoxelToGDBtoolStripMenuItem
            // 
            this.vectorVoxelToGDBtoolStripMenuItem.Name = "vectorVoxelToGDBtoolStripMenuItem";
            resources.ApplyResources(this.vectorVoxelToGDBtoolStripMenuItem, "vectorVoxelToGDBtoolStripMenuItem");
            this.vectorVoxelToGDBtoolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.ConvertVoxelToGDB;RunVectorVoxel)";
            // 
            // GDBToVectorVoxelToolStripMenuItem
            // 
            this.GDBToVectorVoxelToolStripMenuItem.Name = "GDBToVectorVoxelToolStripMenuItem";
            resources.ApplyResources(this.GDBToVectorVoxelToolStripMenuItem, "GDBToVectorVoxelToolStripMenuItem");
            this.GDBToVectorVoxelToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.ConvertGDBToVectorVoxel;Run)";
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            resources.ApplyResources(this.toolStripSeparator20, "toolStripSeparator20");
            // 
            // thematicConversionsToolStripMenuItem
            // 
            this.thematicConversionsToolStripMenuItem.Name = "thematicConversionsToolStripMenuItem";
            resources.ApplyResources(this.thematicConversionsToolStripMenuItem, "thematicConversionsToolStripMenuItem");
            this.thematicConversionsToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.ConvertThematicVoxelToNumericVoxel;Run)";
            // 
            // numericConverrsionsToolStripMenuItem
            // 
            this.numericConverrsionsToolStripMenuItem.Name = "numericConverrsionsToolStripMenuItem";
            resources.ApplyResources(this.numericConverrsionsToolStripMenuItem, "numericConverrsionsToolStripMenuItem");
            this.numericConverrsionsToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.ConvertNumericVoxelToThematicVoxel;Run)";
            // 
            // wireframesToolStripMenuItem
            // 
            this.wireframesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startWireframingStringFGDBToolStripMenuItem,
            this.startWireframingToolStripMenuItem,
            this.stopWireframingToolStripMenuItem,
            this.toolStripSeparator26,
            this.geostringMetadataToolStripMenuItem,
            this.toolStripSeparator21,
            this.geosurfacePropertiesToolStripMenuItem,
            this.geosurfaceMetadataToolStripMenuItem1});
            this.wireframesToolStripMenuItem.Name = "wireframesToolStripMenuItem";
            resources.ApplyResources(this.wireframesToolStripMenuItem, "wireframesToolStripMenuItem");
            // 
            // startWireframingStringFGDBToolStripMenuItem
            // 
            this.startWireframingStringFGDBToolStripMenuItem.Name = "startWireframingStringFGDBToolStripMenuItem";
            resources.ApplyResources(this.startWireframingStringFGDBToolStripMenuItem, "startWireframingStringFGDBToolStripMenuItem");
            this.startWireframingStringFGDBToolStripMenuItem.Click += new System.EventHandler(this.startWireframingStringFGDBToolStripMenuItem_Click);
            // 
            // startWireframingToolStripMenuItem
            // 
            this.startWireframingToolStripMenuItem.Name = "startWireframingToolStripMenuItem";
            resources.ApplyResources(this.startWireframingToolStripMenuItem, "startWireframingToolStripMenuItem");
            this.startWireframingToolStripMenuItem.Tag = "";
            this.startWireframingToolStripMenuItem.Click += new System.EventHandler(this.startWireframingToolStripMenuItem_Click);
            // 
            // stopWireframingToolStripMenuItem
            // 
            resources.ApplyResources(this.stopWireframingToolStripMenuItem, "stopWireframingToolStripMenuItem");
            this.stopWireframingToolStripMenuItem.Name = "stopWireframingToolStripMenuItem";
            this.stopWireframingToolStripMenuItem.Tag = "";
            this.stopWireframingToolStripMenuItem.Click += new System.EventHandler(this.stopWireframingToolStripMenuItem_Click);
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
            this.geostringMetadataToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.ViewMeta.MetaDataChooser;RunGeostring)";
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            resources.ApplyResources(this.toolStripSeparator21, "toolStripSeparator21");
            // 
            // geosurfacePropertiesToolStripMenuItem
            // 
            this.geosurfacePropertiesToolStripMenuItem.Name = "geosurfacePropertiesToolStripMenuItem";
            resources.ApplyResources(this.geosurfacePropertiesToolStripMenuItem, "geosurfacePropertiesToolStripMenuItem");
            this.geosurfacePropertiesToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.Surface.SurfaceProperties;Run)";
            // 
            // geosurfaceMetadataToolStripMenuItem1
            // 
            this.geosurfaceMetadataToolStripMenuItem1.Name = "geosurfaceMetadataToolStripMenuItem1";
            resources.ApplyResources(this.geosurfaceMetadataToolStripMenuItem1, "geosurfaceMetadataToolStripMenuItem1");
            this.geosurfaceMetadataToolStripMenuItem1.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.ViewMeta.MetaDataChooser;RunGeosurface)";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.coordinateSystemToolStripMenuItem,
            this.toolStripSeparator10,
            this.orientAGridToolStripMenuItem,
            this.toolStripSeparator24,
            this.createSnapshotToolStripMenuItem,
            this.manageSnapshotsToolStripMenuItem,
            this.toolStripSeparator27,
            this.axisToolStripMenuItem,
            this.renderingToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            resources.ApplyResources(this.settingsToolStripMenuItem, "settingsToolStripMenuItem");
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
            this.createSnapshotToolStripMenuItem.Click += new System.EventHandler(this.createSnapshotToolStripMenuItem_Click);
            // 
            // manageSnapshotsToolStripMenuItem
            // 
            this.manageSnapshotsToolStripMenuItem.Name = "manageSnapshotsToolStripMenuItem";
            resources.ApplyResources(this.manageSnapshotsToolStripMenuItem, "manageSnapshotsToolStripMenuItem");
            this.manageSnapshotsToolStripMenuItem.Click += new System.EventHandler(this.manageSnapshotsToolStripMenuItem_Click);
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
            this.axisToolStripMenuItem.Click += new System.EventHandler(this.axisToolStripMenuItem_Click);
            // 
            // renderingToolStripMenuItem
            // 
            this.renderingToolStripMenuItem.Name = "renderingToolStripMenuItem";
            resources.ApplyResources(this.renderingToolStripMenuItem, "renderingToolStripMenuItem");
            this.renderingToolStripMenuItem.Click += new System.EventHandler(this.renderingToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pDFToolStripMenuItem,
            this.autocadDXFFileToolStripMenuItem,
            this.ixritra3DVFileToolStripMenuItem,
            this.toolStripSeparator8,
            this.geosurfaceToLeapfrogLFMToolStripMenuItem});
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            this.exportToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.ConvertVoxelToGDB;RunVoxel)";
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
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // geosurfaceToLeapfrogLFMToolStripMenuItem
            // 
            this.geosurfaceToLeapfrogLFMToolStripMenuItem.Name = "geosurfaceToLeapfrogLFMToolStripMenuItem";
            resources.ApplyResources(this.geosurfaceToLeapfrogLFMToolStripMenuItem, "geosurfaceToLeapfrogLFMToolStripMenuItem");
            this.geosurfaceToLeapfrogLFMToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.ExportLeapfrogModel;Run)";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // voxelsConvertToolStripMenuItem
            // 
            this.voxelsConvertToolStripMenuItem.Name = "voxelsConvertToolStripMenuItem";
            resources.ApplyResources(this.voxelsConvertToolStripMenuItem, "voxelsConvertToolStripMenuItem");
            // 
            // c_voxMenuStrip
            // 
            this.c_voxMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.voxelToolStripMenuItem,
            this.exportToolStripMenuItem1,
            this.helptoolStripMenuItemVox});
            resources.ApplyResources(this.c_voxMenuStrip, "c_voxMenuStrip");
            this.c_voxMenuStrip.Name = "c_voxMenuStrip";
            // 
            // voxelToolStripMenuItem
            // 
            this.voxelToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.voxPropertiesMenuItem,
            this.metadataToolStripMenuItem,
            this.toolStripSeparator14,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4});
            this.voxelToolStripMenuItem.Name = "voxelToolStripMenuItem";
            resources.ApplyResources(this.voxelToolStripMenuItem, "voxelToolStripMenuItem");
            // 
            // voxPropertiesMenuItem
            // 
            this.voxPropertiesMenuItem.Name = "voxPropertiesMenuItem";
            resources.ApplyResources(this.voxPropertiesMenuItem, "voxPropertiesMenuItem");
            this.voxPropertiesMenuItem.Click += new System.EventHandler(this.voxPropertiesMenuItem_Click);
            // 
            // metadataToolStripMenuItem
            // 
            this.metadataToolStripMenuItem.Name = "metadataToolStripMenuItem";
            resources.ApplyResources(this.metadataToolStripMenuItem, "metadataToolStripMenuItem");
            this.metadataToolStripMenuItem.Click += new System.EventHandler(this.metadataToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Click += new System.EventHandler(this.axisToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Click += new System.EventHandler(this.renderingToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem1
            // 
            this.exportToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem15,
            this.toolStripMenuItem16,
            this.toolStripMenuItem17,
            this.toolStripMenuItem18,
            this.sEGYToolStripMenuItem,
            this.toolStripSeparator13,
            this.new3DMapToolStripMenuItem});
            this.exportToolStripMenuItem1.Name = "exportToolStripMenuItem1";
            resources.ApplyResources(this.exportToolStripMenuItem1, "exportToolStripMenuItem1");
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            resources.ApplyResources(this.toolStripMenuItem15, "toolStripMenuItem15");
            this.toolStripMenuItem15.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.ConvertVoxelToGDB;RunVoxel)";
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            resources.ApplyResources(this.toolStripMenuItem16, "toolStripMenuItem16");
            this.toolStripMenuItem16.Tag = "[GX] expgocadvox.gx";
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            resources.ApplyResources(this.toolStripMenuItem17, "toolStripMenuItem17");
            this.toolStripMenuItem17.Tag = "[GX] expubcvox.gx";
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            resources.ApplyResources(this.toolStripMenuItem18, "toolStripMenuItem18");
            this.toolStripMenuItem18.Tag = "[GX] expxyzvox.gx";
            // 
            // sEGYToolStripMenuItem
            // 
            this.sEGYToolStripMenuItem.Name = "sEGYToolStripMenuItem";
            resources.ApplyResources(this.sEGYToolStripMenuItem, "sEGYToolStripMenuItem");
            this.sEGYToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.ConvertVoxelToSegY;Run)";
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // new3DMapToolStripMenuItem
            // 
            this.new3DMapToolStripMenuItem.Name = "new3DMapToolStripMenuItem";
            resources.ApplyResources(this.new3DMapToolStripMenuItem, "new3DMapToolStripMenuItem");
            this.new3DMapToolStripMenuItem.Tag = "[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.SaveVoxToMap;Run)";
            // 
            // helptoolStripMenuItemVox
            // 
            this.helptoolStripMenuItemVox.Name = "helptoolStripMenuItemVox";
            resources.ApplyResources(this.helptoolStripMenuItemVox, "helptoolStripMenuItemVox");
            this.helptoolStripMenuItemVox.Click += new System.EventHandler(this.helptoolStripMenuItemVox_Click);
            // 
            // c_hintTimer
            // 
            this.c_hintTimer.Enabled = true;
            this.c_hintTimer.Interval = 10000;
            this.c_hintTimer.Tick += new System.EventHandler(this.c_hintTimer_Tick);
            // 
            // c_statusStrip
            // 
            this.c_statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.c_statusHint,
            this.c_statusCoordSys,
            this.c_statusShadowLoc,
            this.c_statusOrient,
            this.c_statusFrameRate});
            resources.ApplyResources(this.c_statusStrip, "c_statusStrip");
            this.c_statusStrip.Name = "c_statusStrip";
            this.c_statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.c_statusStrip.ShowItemToolTips = true;
            // 
            // c_statusHint
            // 
            this.c_statusHint.Name = "c_statusHint";
            resources.ApplyResources(this.c_statusHint, "c_statusHint");
            this.c_statusHint.Spring = true;
            // 
            // c_statusCoordSys
            // 
            this.c_statusCoordSys.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.c_statusCoordSys.Name = "c_statusCoordSys";
            resources.ApplyResources(this.c_statusCoordSys, "c_statusCoordSys");
            // 
            // c_statusShadowLoc
            // 
            this.c_statusShadowLoc.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.c_statusShadowLoc.Name = "c_statusShadowLoc";
            resources.ApplyResources(this.c_statusShadowLoc, "c_statusShadowLoc");
            // 
            // c_statusOrient
            // 
            this.c_statusOrient.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.c_statusOrient.Name = "c_statusOrient";
            resources.ApplyResources(this.c_statusOrient, "c_statusOrient");
            // 
            // c_statusFrameRate
            // 
            resources.ApplyResources(this.c_statusFrameRate, "c_statusFrameRate");
            this.c_statusFrameRate.ForeColor = System.Drawing.Color.Red;
            this.c_statusFrameRate.Name = "c_statusFrameRate";
            // 
            // c_dockPanelSizeTimer
            // 
            this.c_dockPanelSizeTimer.Enabled = true;
            this.c_dockPanelSizeTimer.Tick += new System.EventHandler(this.c_dockPanelSizeTimer_Tick);
            // 
            // c_mainDockPanelSizeTimer
            // 
            this.c_mainDockPanelSizeTimer.Enabled = true;
            this.c_mainDockPanelSizeTimer.Tick += new System.EventHandler(this.c_mainDockPanelSizeTimer_Tick);
            // 
            // DDDDocView
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.c_mainAutoHideSplitContainer);
            this.Controls.Add(this.c_statusStrip);
            this.Controls.Add(this.c_menuStrip);
            this.Controls.Add(this.c_voxMenuStrip);
            this.Name = "DDDDocView";
            resources.ApplyResources(this, "$this");
            this.c_autoHideSplitContainer.Panel1.ResumeLayout(false);
            this.c_autoHideSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c_autoHideSplitContainer)).EndInit();
            this.c_autoHideSplitContainer.ResumeLayout(false);
            this.c_mainAutoHideSplitContainer.Panel1.ResumeLayout(false);
            this.c_mainAutoHideSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c_mainAutoHideSplitContainer)).EndInit();
            this.c_mainAutoHideSplitContainer.ResumeLayout(false);
            this.c_menuStrip.ResumeLayout(false);
            this.c_menuStrip.PerformLayout();
            this.c_voxMenuStrip.ResumeLayout(false);
            this.c_voxMenuStrip.PerformLayout();
            this.c_statusStrip.ResumeLayout(false);
            this.c_statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
