using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.GX.DapGetDataDialog;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Seeker;

namespace Ixritra.GX.Seeker {
	partial class ResultsPageControl {

        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ResultsPageControl));
            this.treeViewProgressLabel = new System.Windows.Forms.Label();
            this.thumbnailsImageList = new System.Windows.Forms.ImageList(this.components);
            this.metadataWebBrowser = new System.Windows.Forms.WebBrowser();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.datasetContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.goToPreviewImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showMetadataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToSelectionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listAndThumbnailsProgressPanel = new System.Windows.Forms.Panel();
            this.listAndThumbnailsProgressLabel = new System.Windows.Forms.Label();
            this.listAndThumbnailsProgressBar = new System.Windows.Forms.ProgressBar();
            this.listAndThumbnailsErrorLabel = new System.Windows.Forms.Label();
            this.treeViewProgressPanel = new System.Windows.Forms.Panel();
            this.treeViewProgressBar = new System.Windows.Forms.ProgressBar();
            this.treeViewErrorLabel = new System.Windows.Forms.Label();
            this.resultsLabel = new System.Windows.Forms.Label();
            this.serverNameLabelCover = new System.Windows.Forms.Panel();
            this.serverNameLabel = new System.Windows.Forms.Label();
            this.metadataProgressPanel = new System.Windows.Forms.Panel();
            this.metadataErrorLabel = new System.Windows.Forms.Label();
            this.metadataProgressLabel = new System.Windows.Forms.Label();
            this.metadataProgressBar = new System.Windows.Forms.ProgressBar();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.rightPictureBox = new System.Windows.Forms.PictureBox();
            this.previewMapToggler = new ExpanderPictureBox();
            this.rightPanel = new System.Windows.Forms.Panel();
            this.bottomRightCornerPictureBox = new System.Windows.Forms.PictureBox();
            this.bottomPictureBox = new System.Windows.Forms.PictureBox();
            this.bottomLeftCornerPictureBox = new System.Windows.Forms.PictureBox();
            this.tabNotAvailableLabel2 = new System.Windows.Forms.Label();
            this.tabNotAvailableLabel1 = new System.Windows.Forms.Label();
            this.metadataToggler = new ExpanderPictureBox();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.topLeftCornerPictureBox = new System.Windows.Forms.PictureBox();
            this.topRightCornerPictureBox = new System.Windows.Forms.PictureBox();
            this.serverManagementToolStrip = new System.Windows.Forms.ToolStrip();
            this.tbiDapServerManagement = new System.Windows.Forms.ToolStripSplitButton();
            this.tsiDapServerManagementSeperator = new System.Windows.Forms.ToolStripSeparator();
            this.tsiAddNewDAPServer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbWebServerManagement = new System.Windows.Forms.ToolStripButton();
            this.tsbDesktopServerManagement = new System.Windows.Forms.ToolStripButton();
            this.tsbImageServerManagement = new System.Windows.Forms.ToolStripSplitButton();
            this.tsmImageServerSeperator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmAddNewWMSImageServer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbArcIMSImageServerManagement = new System.Windows.Forms.ToolStripSplitButton();
            this.tsmArcIMSServerSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.viewTabsCover = new System.Windows.Forms.Panel();
            this.viewTabs = new XPTabControl();
            this.treeTab = new System.Windows.Forms.TabPage();
            this.treeView = new System.Windows.Forms.TreeView();
            this.listTab = new System.Windows.Forms.TabPage();
            this.listView = new System.Windows.Forms.ListView();
            this.titleColumn = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.thumbnailsTab = new System.Windows.Forms.TabPage();
            this.thumbnailsView = new System.Windows.Forms.ListView();
            this.treeTabCover = new System.Windows.Forms.Panel();
            this.treeTabCoverLabel = new System.Windows.Forms.Label();
            this.treeTabCoverLabelUnderneath = new System.Windows.Forms.Label();
            this.imagePagingControl = new PagingControl();
            this.webPagingControl = new PagingControl();
            this.dapPagingControl = new PagingControl();
            this.desktopPagingControl = new PagingControl();
            this.listTabCover = new System.Windows.Forms.Panel();
            this.listTabCoverLabel = new System.Windows.Forms.Label();
            this.listTabCoverLabelUnderneath = new System.Windows.Forms.Label();
            this.thumbnailsTabCover = new System.Windows.Forms.Panel();
            this.thumbnailsTabCoverLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.previewMap = new SearchPageControl();
            this.metadataLabel = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.folderContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshFolderContents = new System.Windows.Forms.ToolStripMenuItem();
            this.addAllDisplayedDatasetsToCart = new System.Windows.Forms.ToolStripMenuItem();
            this.datasetContextMenuStrip.SuspendLayout();
            this.listAndThumbnailsProgressPanel.SuspendLayout();
            this.treeViewProgressPanel.SuspendLayout();
            this.metadataProgressPanel.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewMapToggler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomRightCornerPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomLeftCornerPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.metadataToggler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topLeftCornerPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topRightCornerPictureBox)).BeginInit();
            this.serverManagementToolStrip.SuspendLayout();
            this.viewTabs.SuspendLayout();
            this.treeTab.SuspendLayout();
            this.listTab.SuspendLayout();
            this.thumbnailsTab.SuspendLayout();
            this.treeTabCover.SuspendLayout();
            this.listTabCover.SuspendLayout();
            this.thumbnailsTabCover.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.folderContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeViewProgressLabel
            // 
            resources.ApplyResources(this.treeViewProgressLabel, "treeViewProgressLabel");
            this.treeViewProgressLabel.Name = "treeViewProgressLabel";
            // 
            // thumbnailsImageList
            // 
            this.thumbnailsImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.thumbnailsImageList, "thumbnailsImageList");
            this.thumbnailsImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // metadataWebBrowser
            // 
            resources.ApplyResources(this.metadataWebBrowser, "metadataWebBrowser");
            this.metadataWebBrowser.Name = "metadataWebBrowser";
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 9400000;
            this.toolTip.InitialDelay = 0;
            this.toolTip.ReshowDelay = 0;
            // 
            // contextMenuStrip
            // 
            this.datasetContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.goToPreviewImageToolStripMenuItem,
            this.showMetadataToolStripMenuItem,
            this.addToSelectionsToolStripMenuItem});
            this.datasetContextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.datasetContextMenuStrip, "datasetContextMenuStrip");
            // 
            // goToPreviewImageToolStripMenuItem
            // 
            this.goToPreviewImageToolStripMenuItem.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.preview_alone;
            this.goToPreviewImageToolStripMenuItem.Name = "goToPreviewImageToolStripMenuItem";
            resources.ApplyResources(this.goToPreviewImageToolStripMenuItem, "goToPreviewImageToolStripMenuItem");
            // 
            // showMetadataToolStripMenuItem
            // 
            this.showMetadataToolStripMenuItem.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.metadata_alone;
            this.showMetadataToolStripMenuItem.Name = "showMetadataToolStripMenuItem";
            resources.ApplyResources(this.showMetadataToolStripMenuItem, "showMetadataToolStripMenuItem");
            // 
            // addToSelectionsToolStripMenuItem
            // 
            this.addToSelectionsToolStripMenuItem.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.cart;
            this.addToSelectionsToolStripMenuItem.Name = "addToSelectionsToolStripMenuItem";
            resources.ApplyResources(this.addToSelectionsToolStripMenuItem, "addToSelectionsToolStripMenuItem");
            // 
            // listAndThumbnailsProgressPanel
            // 
            this.listAndThumbnailsProgressPanel.Controls.Add(this.listAndThumbnailsProgressLabel);
            this.listAndThumbnailsProgressPanel.Controls.Add(this.listAndThumbnailsProgressBar);
            resources.ApplyResources(this.listAndThumbnailsProgressPanel, "listAndThumbnailsProgressPanel");
            this.listAndThumbnailsProgressPanel.Name = "listAndThumbnailsProgressPanel";
            // 
            // listAndThumbnailsProgressLabel
            // 
            resources.ApplyResources(this.listAndThumbnailsProgressLabel, "listAndThumbnailsProgressLabel");
            this.listAndThumbnailsProgressLabel.Name = "listAndThumbnailsProgressLabel";
            // 
            // listAndThumbnailsProgressBar
            // 
            resources.ApplyResources(this.listAndThumbnailsProgressBar, "listAndThumbnailsProgressBar");
            this.listAndThumbnailsProgressBar.MarqueeAnimationSpeed = 50;
            this.listAndThumbnailsProgressBar.Name = "listAndThumbnailsProgressBar";
            this.listAndThumbnailsProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // listAndThumbnailsErrorLabel
            // 
            resources.ApplyResources(this.listAndThumbnailsErrorLabel, "listAndThumbnailsErrorLabel");
            this.listAndThumbnailsErrorLabel.Name = "listAndThumbnailsErrorLabel";
            // 
            // treeViewProgressPanel
            // 
            this.treeViewProgressPanel.Controls.Add(this.treeViewProgressLabel);
            this.treeViewProgressPanel.Controls.Add(this.treeViewProgressBar);
            resources.ApplyResources(this.treeViewProgressPanel, "treeViewProgressPanel");
            this.treeViewProgressPanel.Name = "treeViewProgressPanel";
            // 
            // treeViewProgressBar
            // 
            resources.ApplyResources(this.treeViewProgressBar, "treeViewProgressBar");
            this.treeViewProgressBar.MarqueeAnimationSpeed = 50;
            this.treeViewProgressBar.Name = "treeViewProgressBar";
            this.treeViewProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // treeViewErrorLabel
            // 
            resources.ApplyResources(this.treeViewErrorLabel, "treeViewErrorLabel");
            this.treeViewErrorLabel.Name = "treeViewErrorLabel";
            // 
            // resultsLabel
            // 
            resources.ApplyResources(this.resultsLabel, "resultsLabel");
            this.resultsLabel.Name = "resultsLabel";
            // 
            // serverNameLabelCover
            // 
            this.serverNameLabelCover.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.serverNameLabelCover, "serverNameLabelCover");
            this.serverNameLabelCover.Name = "serverNameLabelCover";
            // 
            // serverNameLabel
            // 
            resources.ApplyResources(this.serverNameLabel, "serverNameLabel");
            this.serverNameLabel.ForeColor = System.Drawing.Color.MediumBlue;
            this.serverNameLabel.Name = "serverNameLabel";
            // 
            // metadataProgressPanel
            //             
            this.metadataProgressPanel.Controls.Add(this.metadataErrorLabel);
            this.metadataProgressPanel.Controls.Add(this.metadataProgressLabel);
            this.metadataProgressPanel.Controls.Add(this.metadataProgressBar);
            resources.ApplyResources(this.metadataProgressPanel, "metadataProgressPanel");
            this.metadataProgressPanel.Name = "metadataProgressPanel";
            // 
            // metadataErrorLabel
            // 
            resources.ApplyResources(this.metadataErrorLabel, "metadataErrorLabel");
            this.metadataErrorLabel.Name = "metadataErrorLabel";
            // 
            // metadataProgressLabel
            // 
            resources.ApplyResources(this.metadataProgressLabel, "metadataProgressLabel");
            this.metadataProgressLabel.Name = "metadataProgressLabel";
            // 
            // metadataProgressBar
            // 
            resources.ApplyResources(this.metadataProgressBar, "metadataProgressBar");
            this.metadataProgressBar.MarqueeAnimationSpeed = 50;
            this.metadataProgressBar.Name = "metadataProgressBar";
            this.metadataProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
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
            this.splitContainer.Panel1.Controls.Add(this.rightPictureBox);
            this.splitContainer.Panel1.Controls.Add(this.previewMapToggler);
            this.splitContainer.Panel1.Controls.Add(this.rightPanel);
            this.splitContainer.Panel1.Controls.Add(this.treeViewProgressPanel);
            this.splitContainer.Panel1.Controls.Add(this.listAndThumbnailsProgressPanel);
            this.splitContainer.Panel1.Controls.Add(this.bottomRightCornerPictureBox);
            this.splitContainer.Panel1.Controls.Add(this.bottomPictureBox);
            this.splitContainer.Panel1.Controls.Add(this.bottomLeftCornerPictureBox);
            this.splitContainer.Panel1.Controls.Add(this.tabNotAvailableLabel2);
            this.splitContainer.Panel1.Controls.Add(this.tabNotAvailableLabel1);
            this.splitContainer.Panel1.Controls.Add(this.listAndThumbnailsErrorLabel);
            this.splitContainer.Panel1.Controls.Add(this.treeViewErrorLabel);
            this.splitContainer.Panel1.Controls.Add(this.metadataToggler);
            this.splitContainer.Panel1.Controls.Add(this.bottomPanel);
            this.splitContainer.Panel1.Controls.Add(this.topLeftCornerPictureBox);
            this.splitContainer.Panel1.Controls.Add(this.topRightCornerPictureBox);
            this.splitContainer.Panel1.Controls.Add(this.serverManagementToolStrip);
            this.splitContainer.Panel1.Controls.Add(this.viewTabsCover);
            this.splitContainer.Panel1.Controls.Add(this.viewTabs);
            this.splitContainer.Panel1.Controls.Add(this.treeTabCover);
            this.splitContainer.Panel1.Controls.Add(this.resultsLabel);
            this.splitContainer.Panel1.Controls.Add(this.serverNameLabelCover);
            this.splitContainer.Panel1.Controls.Add(this.serverNameLabel);
            this.splitContainer.Panel1.Controls.Add(this.imagePagingControl);
            this.splitContainer.Panel1.Controls.Add(this.webPagingControl);
            this.splitContainer.Panel1.Controls.Add(this.dapPagingControl);
            this.splitContainer.Panel1.Controls.Add(this.desktopPagingControl);
            this.splitContainer.Panel1.Controls.Add(this.listTabCover);
            this.splitContainer.Panel1.Controls.Add(this.thumbnailsTabCover);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer.Panel2.Controls.Add(this.previewMap);
            this.splitContainer.TabStop = false;
            // 
            // rightPictureBox
            // 
            this.rightPictureBox.BackgroundImage = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.right_rail;
            resources.ApplyResources(this.rightPictureBox, "rightPictureBox");
            this.rightPictureBox.Name = "rightPictureBox";
            this.rightPictureBox.TabStop = false;
            // 
            // previewMapToggler
            // 
            this.previewMapToggler.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.previewMapToggler.Checked = false;
            this.previewMapToggler.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.preview_map_extender;
            resources.ApplyResources(this.previewMapToggler, "previewMapToggler");
            this.previewMapToggler.Name = "previewMapToggler";
            this.previewMapToggler.TabStop = false;
            // 
            // rightPanel
            // 
            resources.ApplyResources(this.rightPanel, "rightPanel");
            this.rightPanel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.rightPanel.Name = "rightPanel";
            // 
            // bottomRightCornerPictureBox
            // 
            this.bottomRightCornerPictureBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.bottomRightCornerPictureBox.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.bottom_right_corner;
            resources.ApplyResources(this.bottomRightCornerPictureBox, "bottomRightCornerPictureBox");
            this.bottomRightCornerPictureBox.Name = "bottomRightCornerPictureBox";
            this.bottomRightCornerPictureBox.TabStop = false;
            // 
            // bottomPictureBox
            // 
            this.bottomPictureBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.bottomPictureBox.BackgroundImage = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.bottom_rail;
            resources.ApplyResources(this.bottomPictureBox, "bottomPictureBox");
            this.bottomPictureBox.Name = "bottomPictureBox";
            this.bottomPictureBox.TabStop = false;
            // 
            // bottomLeftCornerPictureBox
            // 
            this.bottomLeftCornerPictureBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.bottomLeftCornerPictureBox.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.bottom_left_corner;
            resources.ApplyResources(this.bottomLeftCornerPictureBox, "bottomLeftCornerPictureBox");
            this.bottomLeftCornerPictureBox.Name = "bottomLeftCornerPictureBox";
            this.bottomLeftCornerPictureBox.TabStop = false;
            // 
            // tabNotAvailableLabel2
            // 
            resources.ApplyResources(this.tabNotAvailableLabel2, "tabNotAvailableLabel2");
            this.tabNotAvailableLabel2.Name = "tabNotAvailableLabel2";
            // 
            // tabNotAvailableLabel1
            // 
            resources.ApplyResources(this.tabNotAvailableLabel1, "tabNotAvailableLabel1");
            this.tabNotAvailableLabel1.Name = "tabNotAvailableLabel1";
            // 
            // metadataToggler
            // 
            this.metadataToggler.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.metadataToggler.Checked = false;
            this.metadataToggler.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.metadata_extender;
            resources.ApplyResources(this.metadataToggler, "metadataToggler");
            this.metadataToggler.Name = "metadataToggler";
            this.metadataToggler.TabStop = false;
            // 
            // bottomPanel
            // 
            resources.ApplyResources(this.bottomPanel, "bottomPanel");
            this.bottomPanel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.bottomPanel.Name = "bottomPanel";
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
            // serverManagementToolStrip
            // 
            resources.ApplyResources(this.serverManagementToolStrip, "serverManagementToolStrip");
            this.serverManagementToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.serverManagementToolStrip.Items.AddRange(new ToolStripItem[] {
            this.tbiDapServerManagement,
            this.tsbWebServerManagement,
            this.tsbDesktopServerManagement,
            this.tsbImageServerManagement,
            this.tsbArcIMSImageServerManagement});
            this.serverManagementToolStrip.Name = "serverManagementToolStrip";
            this.serverManagementToolStrip.ShowItemToolTips = false;
            // 
            // tbiDapServerManagement
            // 
            resources.ApplyResources(this.tbiDapServerManagement, "tbiDapServerManagement");
            this.tbiDapServerManagement.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbiDapServerManagement.DropDownItems.AddRange(new ToolStripItem[] { this.tsiDapServerManagementSeperator, this.tsiAddNewDAPServer });
            this.tbiDapServerManagement.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_DAP;
            this.tbiDapServerManagement.Name = "tbiDapServerManagement";
            this.tbiDapServerManagement.ButtonClick += new System.EventHandler(this.tbiDapServerManagement_ButtonClick);
            this.tbiDapServerManagement.DropDownOpening += new System.EventHandler(this.tbiDapServerManagement_DropDownOpening);
            // 
            // tsiDapServerManagementSeperator
            // 
            this.tsiDapServerManagementSeperator.Name = "tsiDapServerManagementSeperator";
            resources.ApplyResources(this.tsiDapServerManagementSeperator, "tsiDapServerManagementSeperator");
            // 
            // tsiAddNewDAPServer
            // 
            this.tsiAddNewDAPServer.Name = "tsiAddNewDAPServer";
            resources.ApplyResources(this.tsiAddNewDAPServer, "tsiAddNewDAPServer");
            this.tsiAddNewDAPServer.Click += new System.EventHandler(this.addNewDapServerMenuItem_Click);
            // 
            // tsbWebServerManagement
            // 
            resources.ApplyResources(this.tsbWebServerManagement, "tsbWebServerManagement");
            this.tsbWebServerManagement.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbWebServerManagement.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_Web;
            this.tsbWebServerManagement.Name = "tsbWebServerManagement";
            this.tsbWebServerManagement.Click += new System.EventHandler(this.tsbWebServerManagement_ButtonClick);
            // 
            // tsbDesktopServerManagement
            // 
            resources.ApplyResources(this.tsbDesktopServerManagement, "tsbDesktopServerManagement");
            this.tsbDesktopServerManagement.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbDesktopServerManagement.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_Desktop;
            this.tsbDesktopServerManagement.Name = "tsbDesktopServerManagement";
            this.tsbDesktopServerManagement.Click += new System.EventHandler(this.tsbDesktopServerManagement_ButtonClick);
            // 
            // tsbImageServerManagement
            // 
            resources.ApplyResources(this.tsbImageServerManagement, "tsbImageServerManagement");
            this.tsbImageServerManagement.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbImageServerManagement.DropDownItems.AddRange(new ToolStripItem[] { this.tsmImageServerSeperator1, this.tsmAddNewWMSImageServer });
            this.tsbImageServerManagement.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_WMS;
            this.tsbImageServerManagement.Name = "tsbImageServerManagement";
            this.tsbImageServerManagement.ButtonClick += new System.EventHandler(this.tsbImageServerManagement_ButtonClick);
            this.tsbImageServerManagement.DropDownOpening += new System.EventHandler(this.tsbImageServerManagement_DropDownOpening);
            // 
            // tsmImageServerSeperator1
            // 
            this.tsmImageServerSeperator1.Name = "tsmImageServerSeperator1";
            resources.ApplyResources(this.tsmImageServerSeperator1, "tsmImageServerSeperator1");
            // 
            // tsmAddNewWMSImageServer
            // 
            this.tsmAddNewWMSImageServer.Name = "tsmAddNewWMSImageServer";
            resources.ApplyResources(this.tsmAddNewWMSImageServer, "tsmAddNewWMSImageServer");
            this.tsmAddNewWMSImageServer.Click += new System.EventHandler(this.tsmAddNewWMSImageServer_Click);
            // 
            // tsbArcIMSImageServerManagement
            // 
            resources.ApplyResources(this.tsbArcIMSImageServerManagement, "tsbArcIMSImageServerManagement");
            this.tsbArcIMSImageServerManagement.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbArcIMSImageServerManagement.DropDownItems.AddRange(new ToolStripItem[] { this.tsmArcIMSServerSeparator1, this.toolStripMenuItem1 });
            this.tsbArcIMSImageServerManagement.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_ArcIMS;
            this.tsbArcIMSImageServerManagement.Name = "tsbArcIMSImageServerManagement";
            this.tsbArcIMSImageServerManagement.ButtonClick += new System.EventHandler(this.tsbArcIMSImageServerManagement_ButtonClick);
            this.tsbArcIMSImageServerManagement.DropDownOpening += new System.EventHandler(this.tsbArcIMSImageServerManagement_DropDownOpening);
            // 
            // tsmArcIMSServerSeparator1
            // 
            this.tsmArcIMSServerSeparator1.Name = "tsmArcIMSServerSeparator1";
            resources.ApplyResources(this.tsmArcIMSServerSeparator1, "tsmArcIMSServerSeparator1");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Click += new System.EventHandler(this.tsmAddNewArcIMSImageServer_Click);
            // 
            // viewTabsCover
            // 
            this.viewTabsCover.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.viewTabsCover, "viewTabsCover");
            this.viewTabsCover.Name = "viewTabsCover";
            // 
            // viewTabs
            // 
            this.viewTabs.Controls.Add(this.treeTab);
            this.viewTabs.Controls.Add(this.listTab);
            this.viewTabs.Controls.Add(this.thumbnailsTab);
            resources.ApplyResources(this.viewTabs, "viewTabs");
            this.viewTabs.Name = "viewTabs";
            this.viewTabs.SelectedIndex = 0;
            this.viewTabs.TabStop = false;
            this.viewTabs.SelectedIndexChanged += new System.EventHandler(this.viewTabs_SelectedIndexChanged);
            // 
            // treeTab
            // 
            this.treeTab.BackColor = System.Drawing.Color.Transparent;
            this.treeTab.Controls.Add(this.treeView);
            resources.ApplyResources(this.treeTab, "treeTab");
            this.treeTab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.treeTab.Name = "treeTab";
            this.treeTab.UseVisualStyleBackColor = true;            
            // 
            // treeView
            // 
            resources.ApplyResources(this.treeView, "treeView");
            this.treeView.BorderStyle = BorderStyle.None;
            this.treeView.CheckBoxes = true;
            this.treeView.HideSelection = false;
            this.treeView.Name = "treeView";
            this.treeView.TabStop = false;            
            this.treeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterCheck);
            this.treeView.AfterCollapse += new TreeViewEventHandler(this.treeView_AfterCollapse);
            this.treeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseUp);
            this.treeView.AfterSelect += new TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.MouseMove += new MouseEventHandler(this.treeView_MouseMove);
            this.treeView.AfterExpand += new TreeViewEventHandler(this.treeView_AfterExpand);
            this.treeView.MouseLeave += new System.EventHandler(this.treeView_MouseLeave);
            // 
            // listTab
            // 
            this.listTab.Controls.Add(this.listView);
            resources.ApplyResources(this.listTab, "listTab");
            this.listTab.Name = "listTab";
            this.listTab.UseVisualStyleBackColor = true;            
            // 
            // listView
            // 
            resources.ApplyResources(this.listView, "listView");
            this.listView.BorderStyle = BorderStyle.None;
            this.listView.CheckBoxes = true;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.titleColumn,
            this.columnHeader2});
            this.listView.FullRowSelect = true;
            this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView.HideSelection = false;
            this.listView.Name = "listView";
            this.listView.TabStop = false;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            this.listView.ItemCheck += new ItemCheckEventHandler(this.listView_ItemCheck);
            this.listView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView_MouseUp);
            this.listView.MouseMove += new MouseEventHandler(this.listView_MouseMove);
            this.listView.MouseLeave += new System.EventHandler(this.listView_MouseLeave);
            // 
            // titleColumn
            // 
            resources.ApplyResources(this.titleColumn, "titleColumn");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // thumbnailsTab
            // 
            this.thumbnailsTab.Controls.Add(this.thumbnailsView);
            resources.ApplyResources(this.thumbnailsTab, "thumbnailsTab");
            this.thumbnailsTab.Name = "thumbnailsTab";
            this.thumbnailsTab.UseVisualStyleBackColor = true;            
            // 
            // thumbnailsView
            // 
            resources.ApplyResources(this.thumbnailsView, "thumbnailsView");
            this.thumbnailsView.BorderStyle = BorderStyle.None;
            this.thumbnailsView.CheckBoxes = true;
            this.thumbnailsView.HideSelection = false;
            this.thumbnailsView.Name = "thumbnailsView";
            this.thumbnailsView.TabStop = false;
            this.thumbnailsView.UseCompatibleStateImageBehavior = false;
            this.thumbnailsView.SelectedIndexChanged += new System.EventHandler(this.thumbnailsView_SelectedIndexChanged);
            this.thumbnailsView.ItemCheck += new ItemCheckEventHandler(this.thumbnailsView_ItemCheck);
            this.thumbnailsView.MouseUp += new MouseEventHandler(this.thumbnailsView_MouseUp);
            // 
            // treeTabCover
            // 
            this.treeTabCover.BackColor = System.Drawing.SystemColors.Window;            
            this.treeTabCover.Controls.Add(this.treeTabCoverLabel);
            this.treeTabCover.Controls.Add(this.treeTabCoverLabelUnderneath);
            resources.ApplyResources(this.treeTabCover, "treeTabCover");
            this.treeTabCover.Name = "treeTabCover";
            // 
            // treeTabCoverLabel
            // 
            resources.ApplyResources(this.treeTabCoverLabel, "treeTabCoverLabel");
            this.treeTabCoverLabel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.treeTabCoverLabel.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.treeTabCoverLabel.Name = "treeTabCoverLabel";
            //
            // treeTabCoverLabelUnderneath
            // 
            resources.ApplyResources(this.treeTabCoverLabelUnderneath, "treeTabCoverLabelUnderneath");
            this.treeTabCoverLabelUnderneath.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.treeTabCoverLabelUnderneath.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.treeTabCoverLabelUnderneath.Name = "treeTabCoverLabelUnderneath";
            // 
            // imagePagingControl
            //
            this.imagePagingControl.BackColor = System.Drawing.SystemColors.Window;
            this.imagePagingControl.BuddyResultsPageControl = null;
            resources.ApplyResources(this.imagePagingControl, "imagePagingControl");
            this.imagePagingControl.Name = "imagePagingControl";
            // 
            // webPagingControl
            //
            this.webPagingControl.BackColor = System.Drawing.SystemColors.Window;
            this.webPagingControl.BuddyResultsPageControl = null;
            resources.ApplyResources(this.webPagingControl, "webPagingControl");
            this.webPagingControl.Name = "webPagingControl";
            // 
            // dapPagingControl
            //
            this.dapPagingControl.BackColor = System.Drawing.SystemColors.Window;
            this.dapPagingControl.BuddyResultsPageControl = null;
            resources.ApplyResources(this.dapPagingControl, "dapPagingControl");
            this.dapPagingControl.Name = "dapPagingControl";
            // 
            // desktopPagingControl
            //
            this.desktopPagingControl.BackColor = System.Drawing.SystemColors.Window;
            this.desktopPagingControl.BuddyResultsPageControl = null;
            resources.ApplyResources(this.desktopPagingControl, "desktopPagingControl");
            this.desktopPagingControl.Name = "desktopPagingControl";
            // 
            // listTabCover
            // 
            this.listTabCover.BackColor = System.Drawing.SystemColors.Window;
            this.listTabCover.Controls.Add(this.listTabCoverLabel);
            this.listTabCover.Controls.Add(this.listTabCoverLabelUnderneath);
            resources.ApplyResources(this.listTabCover, "listTabCover");
            this.listTabCover.Name = "listTabCover";
            // 
            // listTabCoverLabel
            // 
            resources.ApplyResources(this.listTabCoverLabel, "listTabCoverLabel");
            this.listTabCoverLabel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.listTabCoverLabel.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.listTabCoverLabel.Name = "listTabCoverLabel";
            // 
            // listTabCoverLabelUnderneath
            // 
            resources.ApplyResources(this.listTabCoverLabelUnderneath, "listTabCoverLabelUnderneath");
            this.listTabCoverLabelUnderneath.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.listTabCoverLabelUnderneath.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.listTabCoverLabelUnderneath.Name = "listTabCoverLabelUnderneath";
            // 
            // thumbnailsTabCover
            // 
            this.thumbnailsTabCover.BackColor = System.Drawing.SystemColors.Window;
            this.thumbnailsTabCover.Controls.Add(this.thumbnailsTabCoverLabel);
            this.thumbnailsTabCover.Controls.Add(this.label2);
            resources.ApplyResources(this.thumbnailsTabCover, "thumbnailsTabCover");
            this.thumbnailsTabCover.Name = "thumbnailsTabCover";
            // 
            // thumbnailsTabCoverLabel
            // 
            resources.ApplyResources(this.thumbnailsTabCoverLabel, "thumbnailsTabCoverLabel");
            this.thumbnailsTabCoverLabel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.thumbnailsTabCoverLabel.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.thumbnailsTabCoverLabel.Name = "thumbnailsTabCoverLabel";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label2.Name = "label2";
            // 
            // previewMap
            // 
            this.previewMap.BackColor = System.Drawing.SystemColors.Window;
            this.previewMap.BuddyFindDataControl = null;
            this.previewMap.BuddyResultsPageControl = null;
            this.previewMap.ForeColor = SystemColors.ControlText;
            this.previewMap.LatestRefreshImagesWorkerThread = null;
            resources.ApplyResources(this.previewMap, "previewMap");
            this.previewMap.Name = "previewMap";
            this.previewMap.SearchDirty = true;
            // 
            // metadataLabel
            // 
            resources.ApplyResources(this.metadataLabel, "metadataLabel");
            this.metadataLabel.Name = "metadataLabel";
            // 
            // splitContainer2
            // 
            this.splitContainer2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer2.Panel2.Controls.Add(this.metadataLabel);
            this.splitContainer2.Panel2.Controls.Add(this.metadataWebBrowser);
            this.splitContainer2.Panel2.Controls.Add(this.metadataProgressPanel);
            this.splitContainer2.TabStop = false;
            // 
            // folderContextMenuStrip
            // 
            this.folderContextMenuStrip.Items.AddRange(new ToolStripItem[] {this.refreshFolderContents, this.addAllDisplayedDatasetsToCart});
            this.folderContextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.folderContextMenuStrip, "folderContextMenuStrip");
            // 
            // refreshFolderContents
            // 
            this.refreshFolderContents.Name = "refreshFolderContents";
            resources.ApplyResources(this.refreshFolderContents, "refreshFolderContents");
            this.refreshFolderContents.Click += new System.EventHandler(refreshFolderContents_Click);
            // 
            // addAllDisplayedDatasetsToCart
            // 
            this.addAllDisplayedDatasetsToCart.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.cart;
            this.addAllDisplayedDatasetsToCart.Name = "addAllDisplayedDatasetsToCart";
            resources.ApplyResources(this.addAllDisplayedDatasetsToCart, "addAllDisplayedDatasetsToCart");
            this.addAllDisplayedDatasetsToCart.Click += new System.EventHandler(addAllDisplayedDatasetsToCart_Click);
            // 
            // ResultsPageControl
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.splitContainer2);
            this.Name = "ResultsPageControl";
            resources.ApplyResources(this, "$this");
            this.datasetContextMenuStrip.ResumeLayout(false);
            this.listAndThumbnailsProgressPanel.ResumeLayout(false);
            this.listAndThumbnailsProgressPanel.PerformLayout();
            this.treeViewProgressPanel.ResumeLayout(false);
            this.treeViewProgressPanel.PerformLayout();
            this.metadataProgressPanel.ResumeLayout(false);
            this.metadataProgressPanel.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rightPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewMapToggler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomRightCornerPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomLeftCornerPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.metadataToggler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topLeftCornerPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topRightCornerPictureBox)).EndInit();
            this.serverManagementToolStrip.ResumeLayout(false);
            this.serverManagementToolStrip.PerformLayout();
            this.viewTabs.ResumeLayout(false);
            this.treeTab.ResumeLayout(false);
            this.listTab.ResumeLayout(false);
            this.thumbnailsTab.ResumeLayout(false);
            this.treeTabCover.ResumeLayout(false);
            this.treeTabCover.PerformLayout();
            this.listTabCover.ResumeLayout(false);
            this.listTabCover.PerformLayout();
            this.thumbnailsTabCover.ResumeLayout(false);
            this.thumbnailsTabCover.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.folderContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
