using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.GetData.FindDataControl;
using Ixritra.GX.GetData.FindDataControl.UtilityControls;

namespace Ixritra.GX.Seeker
{
    public partial class SearchPageControl : TranslateUserControl
    {
        /// <summary>
        /// Designer-generated layout; control order in Panel1.Controls sets z-order, so reordering
        /// Adds changes which overlays draw on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ixritra.GX.Seeker.SearchPageControl));
            this.searchBox = new System.Windows.Forms.ComboBox();
            this.yLabel = new System.Windows.Forms.Label();
            this.xLabel = new System.Windows.Forms.Label();
            this.minLongLabel = new System.Windows.Forms.Label();
            this.maxLongLabel = new System.Windows.Forms.Label();
            this.longTextLabel = new System.Windows.Forms.Label();
            this.maxLatLabel = new System.Windows.Forms.Label();
            this.minLatLabel = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.errorConnectImg = new System.Windows.Forms.PictureBox();
            this.saveAndLoadSearchesBox = new System.Windows.Forms.ComboBox();
            this.metadataQueryGroupBox = new System.Windows.Forms.GroupBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.loadButton = new System.Windows.Forms.Button();
            this.minLatLabelAndMaxLongLabelHolder = new System.Windows.Forms.Panel();
            this.maxLongLabelView = new System.Windows.Forms.Label();
            this.minLatLabelView = new System.Windows.Forms.Label();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.serverMessage = new Ixritra.GX.Controls.LabelControl();
            this.listOfAOI = new System.Windows.Forms.ComboBox();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.rightPictureBox = new System.Windows.Forms.PictureBox();
            this.bottomPictureBox = new System.Windows.Forms.PictureBox();
            this.topLeftCornerPictureBox = new System.Windows.Forms.PictureBox();
            this.topRightCornerPictureBox = new System.Windows.Forms.PictureBox();
            this.bottomLeftCornerPictureBox = new System.Windows.Forms.PictureBox();
            this.bottomRightCornerPictureBox = new System.Windows.Forms.PictureBox();
            this.aoiToolStripCover = new System.Windows.Forms.Panel();
            this.aoiToolStrip = new System.Windows.Forms.ToolStrip();
            this.aoiSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.loadAOIFromFile = new System.Windows.Forms.ToolStripButton();
            this.drawAOI = new System.Windows.Forms.ToolStripButton();
            this.expandAOIToView = new System.Windows.Forms.ToolStripButton();
            this.clearSelectionsAndZoomToCurrenMapExtents = new System.Windows.Forms.ToolStripButton();
            this.aoiSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mapControlsToolStripCover = new System.Windows.Forms.Panel();
            this.mapControlsToolstrip = new System.Windows.Forms.ToolStrip();
            this.mapZoomIn = new System.Windows.Forms.ToolStripButton();
            this.mapZoomOut = new System.Windows.Forms.ToolStripButton();
            this.mapZoomWholeWorld = new System.Windows.Forms.ToolStripButton();
            this.mapSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mapShowAOI = new System.Windows.Forms.ToolStripButton();
            this.mapShowBrowserMap = new System.Windows.Forms.ToolStripButton();
            this.mapZoomToSearchArea = new System.Windows.Forms.ToolStripButton();
            this.serverManagementToolStrip = new System.Windows.Forms.ToolStrip();
            this.dapServerManagement = new System.Windows.Forms.ToolStripDropDownButton();
            this.dapServerManagementSeperator = new System.Windows.Forms.ToolStripSeparator();
            this.addNewDapServerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.latitudeTextPictureBox = new System.Windows.Forms.PictureBox();
            this.minLongLabelView = new System.Windows.Forms.Label();
            this.maxLatLabelView = new System.Windows.Forms.Label();
            this.rightPanel = new System.Windows.Forms.Panel();
            this.groupIntersectWithDatasets = new System.Windows.Forms.GroupBox();
            this.rbIntersetEntirelyWithin = new System.Windows.Forms.RadioButton();
            this.rbIntersetOverlapping = new System.Windows.Forms.RadioButton();
            this.gbSaveAndLoadSearches = new System.Windows.Forms.GroupBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.advancedSearchToggler = new Ixritra.GX.GetData.FindDataControl.UtilityControls.ExpanderPictureBox();
            this.mapControl = new Ixritra.GX.GetData.FindDataControl.UtilityControls.MapControl();
            this.structuredQuery = new Ixritra.GX.GetData.FindDataControl.UtilityControls.StructuredQuery();
            ((System.ComponentModel.ISupportInitialize)(this.errorConnectImg)).BeginInit();
            this.metadataQueryGroupBox.SuspendLayout();
            this.minLatLabelAndMaxLongLabelHolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topLeftCornerPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topRightCornerPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomLeftCornerPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomRightCornerPictureBox)).BeginInit();
            this.aoiToolStrip.SuspendLayout();
            this.mapControlsToolstrip.SuspendLayout();
            this.serverManagementToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.latitudeTextPictureBox)).BeginInit();
            this.groupIntersectWithDatasets.SuspendLayout();
            this.gbSaveAndLoadSearches.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advancedSearchToggler)).BeginInit();
            this.SuspendLayout();
            // 
            // searchBox
            // 
            this.searchBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.searchBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            resources.ApplyResources(this.searchBox, "searchBox");
            this.searchBox.FormattingEnabled = true;
            this.searchBox.Name = "searchBox";
            this.searchBox.TabStop = false;
            // 
            // yLabel
            // 
            resources.ApplyResources(this.yLabel, "yLabel");
            this.yLabel.Name = "yLabel";
            // 
            // xLabel
            // 
            resources.ApplyResources(this.xLabel, "xLabel");
            this.xLabel.Name = "xLabel";
            // 
            // minLongLabel
            // 
            resources.ApplyResources(this.minLongLabel, "minLongLabel");
            this.minLongLabel.ForeColor = System.Drawing.Color.Red;
            this.minLongLabel.Name = "minLongLabel";
            this.toolTip.SetToolTip(this.minLongLabel, resources.GetString("minLongLabel.ToolTip"));
            // 
            // maxLongLabel
            // 
            resources.ApplyResources(this.maxLongLabel, "maxLongLabel");
            this.maxLongLabel.ForeColor = System.Drawing.Color.Red;
            this.maxLongLabel.Name = "maxLongLabel";
            this.toolTip.SetToolTip(this.maxLongLabel, resources.GetString("maxLongLabel.ToolTip"));
            // 
            // longTextLabel
            // 
            resources.ApplyResources(this.longTextLabel, "longTextLabel");
            this.longTextLabel.ForeColor = System.Drawing.Color.Gray;
            this.longTextLabel.Name = "longTextLabel";
            // 
            // maxLatLabel
            // 
            resources.ApplyResources(this.maxLatLabel, "maxLatLabel");
            this.maxLatLabel.ForeColor = System.Drawing.Color.Red;
            this.maxLatLabel.Name = "maxLatLabel";
            this.toolTip.SetToolTip(this.maxLatLabel, resources.GetString("maxLatLabel.ToolTip"));
            // 
            // minLatLabel
            // 
            resources.ApplyResources(this.minLatLabel, "minLatLabel");
            this.minLatLabel.ForeColor = System.Drawing.Color.Red;
            this.minLatLabel.Name = "minLatLabel";
            this.toolTip.SetToolTip(this.minLatLabel, resources.GetString("minLatLabel.ToolTip"));
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 9400000;
            this.toolTip.InitialDelay = 0;
            this.toolTip.ReshowDelay = 0;
            // 
            // errorConnectImg
            // 
            resources.ApplyResources(this.errorConnectImg, "errorConnectImg");
            this.errorConnectImg.Name = "errorConnectImg";
            this.errorConnectImg.TabStop = false;
            this.toolTip.SetToolTip(this.errorConnectImg, resources.GetString("errorConnectImg.ToolTip"));
            // 
            // saveAndLoadSearchesBox
            // 
            this.saveAndLoadSearchesBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.saveAndLoadSearchesBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            resources.ApplyResources(this.saveAndLoadSearchesBox, "saveAndLoadSearchesBox");
            this.saveAndLoadSearchesBox.FormattingEnabled = true;
            this.saveAndLoadSearchesBox.Name = "saveAndLoadSearchesBox";
            this.saveAndLoadSearchesBox.TabStop = false;
            // 
            // metadataQueryGroupBox
            // 
            this.metadataQueryGroupBox.Controls.Add(this.structuredQuery);
            resources.ApplyResources(this.metadataQueryGroupBox, "metadataQueryGroupBox");
            this.metadataQueryGroupBox.Name = "metadataQueryGroupBox";
            this.metadataQueryGroupBox.TabStop = false;
            // 
            // browseButton
            // 
            resources.ApplyResources(this.browseButton, "browseButton");
            this.browseButton.Name = "browseButton";
            this.browseButton.TabStop = false;
            this.browseButton.UseVisualStyleBackColor = true;
            // 
            // saveButton
            // 
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.Name = "saveButton";
            this.saveButton.TabStop = false;
            this.saveButton.UseVisualStyleBackColor = true;
            // 
            // loadButton
            // 
            resources.ApplyResources(this.loadButton, "loadButton");
            this.loadButton.Name = "loadButton";
            this.loadButton.TabStop = false;
            this.loadButton.UseVisualStyleBackColor = true;
            // 
            // minLatLabelAndMaxLongLabelHolder
            // 
            this.minLatLabelAndMaxLongLabelHolder.Controls.Add(this.maxLongLabel);
            this.minLatLabelAndMaxLongLabelHolder.Controls.Add(this.minLatLabel);
            this.minLatLabelAndMaxLongLabelHolder.Controls.Add(this.maxLongLabelView);
            this.minLatLabelAndMaxLongLabelHolder.Controls.Add(this.minLatLabelView);
            resources.ApplyResources(this.minLatLabelAndMaxLongLabelHolder, "minLatLabelAndMaxLongLabelHolder");
            this.minLatLabelAndMaxLongLabelHolder.Name = "minLatLabelAndMaxLongLabelHolder";
            // 
            // maxLongLabelView
            // 
            resources.ApplyResources(this.maxLongLabelView, "maxLongLabelView");
            this.maxLongLabelView.Name = "maxLongLabelView";
            // 
            // minLatLabelView
            // 
            resources.ApplyResources(this.minLatLabelView, "minLatLabelView");
            this.minLatLabelView.Name = "minLatLabelView";
            // 
            // splitContainer
            // 
            this.splitContainer.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer.Panel1.Controls.Add(this.serverMessage);
            this.splitContainer.Panel1.Controls.Add(this.errorConnectImg);
            this.splitContainer.Panel1.Controls.Add(this.advancedSearchToggler);
            this.splitContainer.Panel1.Controls.Add(this.listOfAOI);
            this.splitContainer.Panel1.Controls.Add(this.bottomPanel);
            this.splitContainer.Panel1.Controls.Add(this.rightPictureBox);
            this.splitContainer.Panel1.Controls.Add(this.bottomPictureBox);
            this.splitContainer.Panel1.Controls.Add(this.topLeftCornerPictureBox);
            this.splitContainer.Panel1.Controls.Add(this.topRightCornerPictureBox);
            this.splitContainer.Panel1.Controls.Add(this.bottomLeftCornerPictureBox);
            this.splitContainer.Panel1.Controls.Add(this.bottomRightCornerPictureBox);
            this.splitContainer.Panel1.Controls.Add(this.aoiToolStripCover);
            this.splitContainer.Panel1.Controls.Add(this.aoiToolStrip);
            this.splitContainer.Panel1.Controls.Add(this.mapControlsToolStripCover);
            this.splitContainer.Panel1.Controls.Add(this.mapControlsToolstrip);
            this.splitContainer.Panel1.Controls.Add(this.serverManagementToolStrip);
            this.splitContainer.Panel1.Controls.Add(this.mapControl);
            this.splitContainer.Panel1.Controls.Add(this.latitudeTextPictureBox);
            this.splitContainer.Panel1.Controls.Add(this.searchBox);
            this.splitContainer.Panel1.Controls.Add(this.longTextLabel);
            this.splitContainer.Panel1.Controls.Add(this.minLongLabel);
            this.splitContainer.Panel1.Controls.Add(this.maxLatLabel);
            this.splitContainer.Panel1.Controls.Add(this.minLongLabelView);
            this.splitContainer.Panel1.Controls.Add(this.maxLatLabelView);
            this.splitContainer.Panel1.Controls.Add(this.rightPanel);
            this.splitContainer.Panel1.Controls.Add(this.minLatLabelAndMaxLongLabelHolder);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer.Panel2.Controls.Add(this.groupIntersectWithDatasets);
            this.splitContainer.Panel2.Controls.Add(this.gbSaveAndLoadSearches);
            this.splitContainer.Panel2.Controls.Add(this.metadataQueryGroupBox);
            this.splitContainer.TabStop = false;
            // 
            // serverMessage
            // 
            this.serverMessage.BackColor = System.Drawing.Color.White;
            this.serverMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.serverMessage.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.serverMessage, "serverMessage");
            this.serverMessage.ForeColor = System.Drawing.Color.Red;
            this.serverMessage.Name = "serverMessage";
            // 
            // listOfAOI
            // 
            this.listOfAOI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listOfAOI.FormattingEnabled = true;
            resources.ApplyResources(this.listOfAOI, "listOfAOI");
            this.listOfAOI.Name = "listOfAOI";
            this.listOfAOI.SelectedIndexChanged += new System.EventHandler(this.listOfAOI_SelectedIndexChanged);
            // 
            // bottomPanel
            // 
            resources.ApplyResources(this.bottomPanel, "bottomPanel");
            this.bottomPanel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.bottomPanel.Name = "bottomPanel";
            // 
            // rightPictureBox
            // 
            this.rightPictureBox.BackgroundImage = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.right_rail;
            resources.ApplyResources(this.rightPictureBox, "rightPictureBox");
            this.rightPictureBox.Name = "rightPictureBox";
            this.rightPictureBox.TabStop = false;
            // 
            // bottomPictureBox
            // 
            this.bottomPictureBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.bottomPictureBox.BackgroundImage = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.bottom_rail;
            resources.ApplyResources(this.bottomPictureBox, "bottomPictureBox");
            this.bottomPictureBox.Name = "bottomPictureBox";
            this.bottomPictureBox.TabStop = false;
            // 
            // topLeftCornerPictureBox
            // 
            this.topLeftCornerPictureBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

            this.topLeftCornerPictureBox.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.top_left_corner;
            resources.ApplyResources(this.topLeftCornerPictureBox, "topLeftCornerPictureBox");
            this.topLeftCornerPictureBox.Name = "topLeftCornerPictureBox";
            this.topLeftCornerPictureBox.TabStop = false;
            // 
            // topRightCornerPictureBox
            // 
            this.topRightCornerPictureBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.topRightCornerPictureBox.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.top_right_corner;
            resources.ApplyResources(this.topRightCornerPictureBox, "topRightCornerPictureBox");
            this.topRightCornerPictureBox.Name = "topRightCornerPictureBox";
            this.topRightCornerPictureBox.TabStop = false;
            // 
            // bottomLeftCornerPictureBox
            // 
            this.bottomLeftCornerPictureBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.bottomLeftCornerPictureBox.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.bottom_left_corner;
            resources.ApplyResources(this.bottomLeftCornerPictureBox, "bottomLeftCornerPictureBox");
            this.bottomLeftCornerPictureBox.Name = "bottomLeftCornerPictureBox";
            this.bottomLeftCornerPictureBox.TabStop = false;

            // 
            // bottomRightCornerPictureBox
            // 
            this.bottomRightCornerPictureBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

            this.bottomRightCornerPictureBox.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.bottom_right_corner;
            resources.ApplyResources(this.bottomRightCornerPictureBox, "bottomRightCornerPictureBox");
            this.bottomRightCornerPictureBox.Name = "bottomRightCornerPictureBox";
            this.bottomRightCornerPictureBox.TabStop = false;

            // 
            // aoiToolStripCover
            // 
            resources.ApplyResources(this.aoiToolStripCover, "aoiToolStripCover");
            this.aoiToolStripCover.Name = "aoiToolStripCover";
            // 
            // aoiToolStrip
            // 
            resources.ApplyResources(this.aoiToolStrip, "aoiToolStrip");
            this.aoiToolStrip.BackColor = System.Drawing.SystemColors.Window;
            this.aoiToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.aoiToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aoiSeparator,
            this.loadAOIFromFile,
            this.drawAOI,
            this.expandAOIToView,
            this.clearSelectionsAndZoomToCurrenMapExtents,
            this.aoiSeparator3});
            this.aoiToolStrip.Name = "aoiToolStrip";
            this.aoiToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // aoiSeparator
            // 
            this.aoiSeparator.Name = "aoiSeparator";
            resources.ApplyResources(this.aoiSeparator, "aoiSeparator");
            // 
            // loadAOIFromFile
            // 
            this.loadAOIFromFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.loadAOIFromFile.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.load_aoi_from_file;
            resources.ApplyResources(this.loadAOIFromFile, "loadAOIFromFile");
            this.loadAOIFromFile.Name = "loadAOIFromFile";
            this.loadAOIFromFile.Click += new System.EventHandler(this.loadAOIFromFile_Click);
            // 
            // drawAOI
            // 
            this.drawAOI.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.drawAOI.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.draw_aoi;
            resources.ApplyResources(this.drawAOI, "drawAOI");
            this.drawAOI.Name = "drawAOI";
            this.drawAOI.Click += new System.EventHandler(this.drawAOI_Click);
            // 
            // expandAOIToView
            // 
            this.expandAOIToView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.expandAOIToView.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.expand_aoi_to_view;
            resources.ApplyResources(this.expandAOIToView, "expandAOIToView");
            this.expandAOIToView.Name = "expandAOIToView";
            this.expandAOIToView.Click += new System.EventHandler(this.expandAOIToView_Click);
            // 
            // clearSelectionsAndZoomToCurrenMapExtents
            // 
            this.clearSelectionsAndZoomToCurrenMapExtents.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.clearSelectionsAndZoomToCurrenMapExtents.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.refresh;
            resources.ApplyResources(this.clearSelectionsAndZoomToCurrenMapExtents, "clearSelectionsAndZoomToCurrenMapExtents");
            this.clearSelectionsAndZoomToCurrenMapExtents.Name = "clearSelectionsAndZoomToCurrenMapExtents";
            this.clearSelectionsAndZoomToCurrenMapExtents.Click += new System.EventHandler(this.clearSelectionsAndZoomToCurrenMapExtents_Click);
            // 
            // aoiSeparator3
            // 
            this.aoiSeparator3.Name = "aoiSeparator3";
            resources.ApplyResources(this.aoiSeparator3, "aoiSeparator3");
            // 
            // mapControlsToolStripCover
            // 
            resources.ApplyResources(this.mapControlsToolStripCover, "mapControlsToolStripCover");
            this.mapControlsToolStripCover.Name = "mapControlsToolStripCover";
            // 
            // mapControlsToolstrip
            // 
            resources.ApplyResources(this.mapControlsToolstrip, "mapControlsToolstrip");
            this.mapControlsToolstrip.BackColor = System.Drawing.SystemColors.Window;
            this.mapControlsToolstrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mapControlsToolstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mapZoomIn,
            this.mapZoomOut,
            this.mapZoomWholeWorld,
            this.mapSeparator1,
            this.mapShowAOI,
            this.mapShowBrowserMap,
            this.mapZoomToSearchArea});
            this.mapControlsToolstrip.Name = "mapControlsToolstrip";
            this.mapControlsToolstrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // mapZoomIn
            // 
            this.mapZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mapZoomIn.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.zoom_in;
            resources.ApplyResources(this.mapZoomIn, "mapZoomIn");
            this.mapZoomIn.Name = "mapZoomIn";
            this.mapZoomIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mapZoomIn_MouseDown);
            this.mapZoomIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mapZoomIn_MouseUp);
            // 
            // mapZoomOut
            // 
            this.mapZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mapZoomOut.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.zoom_out;
            resources.ApplyResources(this.mapZoomOut, "mapZoomOut");
            this.mapZoomOut.Name = "mapZoomOut";
            this.mapZoomOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mapZoomOut_MouseDown);
            this.mapZoomOut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mapZoomOut_MouseUp);
            // 
            // mapZoomWholeWorld
            // 
            this.mapZoomWholeWorld.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mapZoomWholeWorld.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.whole_world;
            resources.ApplyResources(this.mapZoomWholeWorld, "mapZoomWholeWorld");
            this.mapZoomWholeWorld.Name = "mapZoomWholeWorld";
            this.mapZoomWholeWorld.Click += new System.EventHandler(this.mapFullWorldButton_Click);
            // 
            // mapSeparator1
            // 
            this.mapSeparator1.Name = "mapSeparator1";
            resources.ApplyResources(this.mapSeparator1, "mapSeparator1");
            // 
            // mapShowAOI
            // 
            this.mapShowAOI.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mapShowAOI.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.showhide_aoi_in_preview;
            resources.ApplyResources(this.mapShowAOI, "mapShowAOI");
            this.mapShowAOI.Name = "mapShowAOI";
            this.mapShowAOI.Click += new System.EventHandler(this.mapShowAOI_Click);
            // 
            // mapShowBrowserMap
            // 
            this.mapShowBrowserMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mapShowBrowserMap.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.showhide_browser_map;
            resources.ApplyResources(this.mapShowBrowserMap, "mapShowBrowserMap");
            this.mapShowBrowserMap.Name = "mapShowBrowserMap";
            this.mapShowBrowserMap.Click += new System.EventHandler(this.mapShowBrowserMap_Click);
            // 
            // mapZoomToSearchArea
            // 
            this.mapZoomToSearchArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mapZoomToSearchArea.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.zoom_to_preview_image;
            resources.ApplyResources(this.mapZoomToSearchArea, "mapZoomToSearchArea");
            this.mapZoomToSearchArea.Name = "mapZoomToSearchArea";
            this.mapZoomToSearchArea.Click += new System.EventHandler(this.mapZoomToSearchArea_Click);
            // 
            // serverManagementToolStrip
            // 
            resources.ApplyResources(this.serverManagementToolStrip, "serverManagementToolStrip");
            this.serverManagementToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.serverManagementToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dapServerManagement});
            this.serverManagementToolStrip.Name = "serverManagementToolStrip";
            this.serverManagementToolStrip.ShowItemToolTips = false;
            // 
            // dapServerManagement
            // 
            this.dapServerManagement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.dapServerManagement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dapServerManagementSeperator,
            this.addNewDapServerMenuItem});
            resources.ApplyResources(this.dapServerManagement, "dapServerManagement");
            this.dapServerManagement.Name = "dapServerManagement";
            this.dapServerManagement.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.dapServerManagement.DropDownOpening += new System.EventHandler(this.dapServerManagement_DropDownOpening);
            // 
            // dapServerManagementSeperator
            // 
            this.dapServerManagementSeperator.Name = "dapServerManagementSeperator";
            resources.ApplyResources(this.dapServerManagementSeperator, "dapServerManagementSeperator");
            // 
            // addNewDapServerMenuItem
            // 
            this.addNewDapServerMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.addNewDapServerMenuItem.Name = "addNewDapServerMenuItem";
            resources.ApplyResources(this.addNewDapServerMenuItem, "addNewDapServerMenuItem");
            this.addNewDapServerMenuItem.Click += new System.EventHandler(this.addNewDapServerMenuItem_Click);
            // 
            // latitudeTextPictureBox
            // 
            this.latitudeTextPictureBox.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.latitude_sideways;
            resources.ApplyResources(this.latitudeTextPictureBox, "latitudeTextPictureBox");
            this.latitudeTextPictureBox.Name = "latitudeTextPictureBox";
            this.latitudeTextPictureBox.TabStop = false;
            // 
            // minLongLabelView
            // 
            resources.ApplyResources(this.minLongLabelView, "minLongLabelView");
            this.minLongLabelView.Name = "minLongLabelView";
            // 
            // maxLatLabelView
            // 
            resources.ApplyResources(this.maxLatLabelView, "maxLatLabelView");
            this.maxLatLabelView.Name = "maxLatLabelView";
            // 
            // rightPanel
            // 
            this.rightPanel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            resources.ApplyResources(this.rightPanel, "rightPanel");
            this.rightPanel.Name = "rightPanel";
            // 
            // groupIntersectWithDatasets
            // 
            this.groupIntersectWithDatasets.Controls.Add(this.rbIntersetEntirelyWithin);
            this.groupIntersectWithDatasets.Controls.Add(this.rbIntersetOverlapping);
            resources.ApplyResources(this.groupIntersectWithDatasets, "groupIntersectWithDatasets");
            this.groupIntersectWithDatasets.Name = "groupIntersectWithDatasets";
            this.groupIntersectWithDatasets.TabStop = false;
            // 
            // rbIntersetEntirelyWithin
            // 
            resources.ApplyResources(this.rbIntersetEntirelyWithin, "rbIntersetEntirelyWithin");
            this.rbIntersetEntirelyWithin.Name = "rbIntersetEntirelyWithin";
            this.rbIntersetEntirelyWithin.TabStop = true;
            this.rbIntersetEntirelyWithin.UseVisualStyleBackColor = true;
            this.rbIntersetEntirelyWithin.CheckedChanged += new System.EventHandler(this.entirelyWithinAOIBox_CheckedChanged);
            // 
            // rbIntersetOverlapping
            // 
            resources.ApplyResources(this.rbIntersetOverlapping, "rbIntersetOverlapping");
            this.rbIntersetOverlapping.Checked = true;
            this.rbIntersetOverlapping.Name = "rbIntersetOverlapping";
            this.rbIntersetOverlapping.TabStop = true;
            this.rbIntersetOverlapping.UseVisualStyleBackColor = true;
            // 
            // gbSaveAndLoadSearches
            // 
            this.gbSaveAndLoadSearches.Controls.Add(this.saveAndLoadSearchesBox);
            this.gbSaveAndLoadSearches.Controls.Add(this.browseButton);
            this.gbSaveAndLoadSearches.Controls.Add(this.saveButton);
            this.gbSaveAndLoadSearches.Controls.Add(this.loadButton);
            resources.ApplyResources(this.gbSaveAndLoadSearches, "gbSaveAndLoadSearches");
            this.gbSaveAndLoadSearches.Name = "gbSaveAndLoadSearches";
            this.gbSaveAndLoadSearches.TabStop = false;
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // advancedSearchToggler
            // 
            this.advancedSearchToggler.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.advancedSearchToggler.Checked = false;
            this.advancedSearchToggler.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.advanced_search_extender;
            resources.ApplyResources(this.advancedSearchToggler, "advancedSearchToggler");
            this.advancedSearchToggler.Name = "advancedSearchToggler";
            this.advancedSearchToggler.TabStop = false;
            // 
            // mapControl
            // 
            this.mapControl.BackColor = System.Drawing.SystemColors.Control;
            this.mapControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mapControl.BuddySearchPageControl = null;
            this.mapControl.DrawingAoi = false;
            this.mapControl.Expanded = false;
            resources.ApplyResources(this.mapControl, "mapControl");
            this.mapControl.Name = "mapControl";
            this.mapControl.Pinned = false;
            this.mapControl.Rotated = false;
            this.mapControl.ShowAoiBorder = true;
            this.mapControl.ShowAoiCornerResizer = true;
            this.mapControl.ShowAoiLeftAndBottomResizers = true;
            this.mapControl.ShowAoiMover = true;
            this.mapControl.ShowAoiRotator = false;
            this.mapControl.ShowBrowserImage = true;
            // 
            // structuredQuery
            // 
            this.structuredQuery.BuddyFindDataControl = null;
            this.structuredQuery.BuddySearchPageControl = null;
            resources.ApplyResources(this.structuredQuery, "structuredQuery");
            this.structuredQuery.Name = "structuredQuery";
            this.structuredQuery.QueryHasChanged = false;
            // 
            // SearchPageControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.xLabel);
            this.Controls.Add(this.yLabel);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "SearchPageControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.errorConnectImg)).EndInit();
            this.metadataQueryGroupBox.ResumeLayout(false);
            this.minLatLabelAndMaxLongLabelHolder.ResumeLayout(false);
            this.minLatLabelAndMaxLongLabelHolder.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rightPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topLeftCornerPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topRightCornerPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomLeftCornerPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomRightCornerPictureBox)).EndInit();
            this.aoiToolStrip.ResumeLayout(false);
            this.aoiToolStrip.PerformLayout();
            this.mapControlsToolstrip.ResumeLayout(false);
            this.mapControlsToolstrip.PerformLayout();
            this.serverManagementToolStrip.ResumeLayout(false);
            this.serverManagementToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.latitudeTextPictureBox)).EndInit();
            this.groupIntersectWithDatasets.ResumeLayout(false);
            this.groupIntersectWithDatasets.PerformLayout();
            this.gbSaveAndLoadSearches.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advancedSearchToggler)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            
        }
    }
}
