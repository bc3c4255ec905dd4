namespace Ixritra.GX.Controls.Helpers
{
    partial class Explorer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Explorer));
            this.c_SplitContainer = new System.Windows.Forms.SplitContainer();
            this.c_ShellTreeCtrl = new Ixritra.MFC.WrappedControls.ShellTreeCtrl();
            this.c_ShellListCtrl = new Ixritra.MFC.WrappedControls.ShellListCtrl();
            this.c_NavigationBar = new System.Windows.Forms.ToolStrip();
            this.c_NavBackButton = new System.Windows.Forms.ToolStripSplitButton();
            this.c_NavForwardButton = new System.Windows.Forms.ToolStripSplitButton();
            this.c_NavUpButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.c_NavListView = new System.Windows.Forms.ToolStripDropDownButton();
            this.iconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.c_SplitContainer.Panel1.SuspendLayout();
            this.c_SplitContainer.Panel2.SuspendLayout();
            this.c_SplitContainer.SuspendLayout();
            this.c_NavigationBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // c_SplitContainer
            // 
            resources.ApplyResources(this.c_SplitContainer, "c_SplitContainer");
            this.c_SplitContainer.Name = "c_SplitContainer";
            // 
            // c_SplitContainer.Panel1
            // 
            this.c_SplitContainer.Panel1.Controls.Add(this.c_ShellTreeCtrl);
            // 
            // c_SplitContainer.Panel2
            // 
            this.c_SplitContainer.Panel2.Controls.Add(this.c_ShellListCtrl);
            // 
            // c_ShellTreeCtrl
            // 
            resources.ApplyResources(this.c_ShellTreeCtrl, "c_ShellTreeCtrl");
            this.c_ShellTreeCtrl.GeoDatabaseFilter = false;
            this.c_ShellTreeCtrl.Name = "c_ShellTreeCtrl";
            this.c_ShellTreeCtrl.RelatedList = this.c_ShellListCtrl;
            this.c_ShellTreeCtrl.SelectedPath = "M:\\a\\build\\utils\\language";
            // 
            // c_ShellListCtrl
            // 
            resources.ApplyResources(this.c_ShellListCtrl, "c_ShellListCtrl");
            this.c_ShellListCtrl.DrillHoleFilter = false;
            this.c_ShellListCtrl.GeoDatabaseFilter = false;
            this.c_ShellListCtrl.ListViewType = Ixritra.MFC.WrappedControls.ShellListCtrl.ViewType.List;
            this.c_ShellListCtrl.Name = "c_ShellListCtrl";
            this.c_ShellListCtrl.ShowOnlyFileGeodatabases = false;
            this.c_ShellListCtrl.FolderChanged += new Ixritra.MFC.WrappedControls.ShellListCtrl.FolderChangedHandler(this.c_ShellListCtrl_FolderChanged);
            this.c_ShellListCtrl.ItemSelected += new Ixritra.MFC.WrappedControls.ShellListCtrl.ItemSelectedHandler(this.c_ShellListCtrl_ItemSelected);
            this.c_ShellListCtrl.FileActivated += new Ixritra.MFC.WrappedControls.ShellListCtrl.FileActivatedHandler(this.c_ShellListCtrl_FileActivated);
            // 
            // c_NavigationBar
            // 
            this.c_NavigationBar.CanOverflow = false;
            this.c_NavigationBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.c_NavigationBar.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.c_NavigationBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.c_NavBackButton,
            this.c_NavForwardButton,
            this.c_NavUpButton,
            this.toolStripSeparator1,
            this.c_NavListView});
            this.c_NavigationBar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.c_NavigationBar, "c_NavigationBar");
            this.c_NavigationBar.Name = "c_NavigationBar";
            this.c_NavigationBar.Stretch = true;
            // 
            // c_NavBackButton
            // 
            this.c_NavBackButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.c_NavBackButton, "c_NavBackButton");
            this.c_NavBackButton.Image = global::Ixritra.GX.Controls.Properties.Resources.BrowserBack;
            this.c_NavBackButton.Name = "c_NavBackButton";
            this.c_NavBackButton.ButtonClick += new System.EventHandler(this.navBackForwardButton_ButtonClick);
            this.c_NavBackButton.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.navBackForwardButton_DropDownItemClicked);
            // 
            // c_NavForwardButton
            // 
            this.c_NavForwardButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.c_NavForwardButton, "c_NavForwardButton");
            this.c_NavForwardButton.Image = global::Ixritra.GX.Controls.Properties.Resources.BrowserForward;
            this.c_NavForwardButton.Name = "c_NavForwardButton";
            this.c_NavForwardButton.ButtonClick += new System.EventHandler(this.navBackForwardButton_ButtonClick);
            this.c_NavForwardButton.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.navBackForwardButton_DropDownItemClicked);
            // 
            // c_NavUpButton
            // 
            this.c_NavUpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.c_NavUpButton.Image = global::Ixritra.GX.Controls.Properties.Resources.BrowserUp;
            resources.ApplyResources(this.c_NavUpButton, "c_NavUpButton");
            this.c_NavUpButton.Name = "c_NavUpButton";
            this.c_NavUpButton.Click += new System.EventHandler(this.c_NavUpButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // c_NavListView
            // 
            this.c_NavListView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.c_NavListView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iconsToolStripMenuItem,
            this.listToolStripMenuItem,
            this.detailsToolStripMenuItem});
            this.c_NavListView.Image = global::Ixritra.GX.Controls.Properties.Resources.BrowserView;
            resources.ApplyResources(this.c_NavListView, "c_NavListView");
            this.c_NavListView.Name = "c_NavListView";
            // 
            // iconsToolStripMenuItem
            // 
            this.iconsToolStripMenuItem.Name = "iconsToolStripMenuItem";
            resources.ApplyResources(this.iconsToolStripMenuItem, "iconsToolStripMenuItem");
            this.iconsToolStripMenuItem.Click += new System.EventHandler(this.iconsToolStripMenuItem_Click);
            // 
            // listToolStripMenuItem
            // 
            this.listToolStripMenuItem.Name = "listToolStripMenuItem";
            resources.ApplyResources(this.listToolStripMenuItem, "listToolStripMenuItem");
            this.listToolStripMenuItem.Click += new System.EventHandler(this.listToolStripMenuItem_Click);
            // 
            // detailsToolStripMenuItem
            // 
            this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
            resources.ApplyResources(this.detailsToolStripMenuItem, "detailsToolStripMenuItem");
            this.detailsToolStripMenuItem.Click += new System.EventHandler(this.detailsToolStripMenuItem_Click);
            // 
            // Explorer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.c_SplitContainer);
            this.Controls.Add(this.c_NavigationBar);
            this.Name = "Explorer";
            this.c_SplitContainer.Panel1.ResumeLayout(false);
            this.c_SplitContainer.Panel2.ResumeLayout(false);
            this.c_SplitContainer.ResumeLayout(false);
            this.c_NavigationBar.ResumeLayout(false);
            this.c_NavigationBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.SplitContainer c_SplitContainer;
        private MFC.WrappedControls.ShellListCtrl c_ShellListCtrl;
        private MFC.WrappedControls.ShellTreeCtrl c_ShellTreeCtrl;
        private System.Windows.Forms.ToolStrip c_NavigationBar;
        private System.Windows.Forms.ToolStripSplitButton c_NavBackButton;
        private System.Windows.Forms.ToolStripSplitButton c_NavForwardButton;
        private System.Windows.Forms.ToolStripButton c_NavUpButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton c_NavListView;
        private System.Windows.Forms.ToolStripMenuItem iconsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem;
    }
}
