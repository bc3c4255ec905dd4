using Ixritra.PELNELIA.GX.Seeker.FindData;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.PELNELIA.GX.Seeker
{
    partial class ResultsControl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsControl));
            this.treeView = new System.Windows.Forms.TreeView();
            this.contextMenuTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listView = new System.Windows.Forms.ListView();
            this.titleColumn = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.buttonSwitchView = new System.Windows.Forms.Button();
            this.betterComboBoxDataSources = new Ixritra.GX.Controls.BetterComboBox();
            this.labelControlDataSource = new Ixritra.GX.Controls.LabelControl();
            this.panelDataSource = new System.Windows.Forms.Panel();
            this.labelSearchInfo = new System.Windows.Forms.Label();
            this.workingIndicator = new WorkingIndicator();
            this.panelTreeView = new System.Windows.Forms.Panel();
            this.splitContainerListView = new System.Windows.Forms.SplitContainer();
            this.labelTotalNumber = new System.Windows.Forms.Label();
            this.resultsControlTooltip = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuTreeView.SuspendLayout();
            this.panelDataSource.SuspendLayout();
            this.panelTreeView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerListView)).BeginInit();
            this.splitContainerListView.Panel1.SuspendLayout();
            this.splitContainerListView.Panel2.SuspendLayout();
            this.splitContainerListView.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeView.CheckBoxes = true;
            resources.ApplyResources(this.treeView, "treeView");
            this.treeView.HideSelection = false;
            this.treeView.Name = "treeView";
            this.treeView.TabStop = false;
            // 
            // contextMenuTreeView
            // 
            this.contextMenuTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem});
            this.contextMenuTreeView.Name = "contextMenuTreeView";
            resources.ApplyResources(this.contextMenuTreeView, "contextMenuTreeView");
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            resources.ApplyResources(this.refreshToolStripMenuItem, "refreshToolStripMenuItem");
            // 
            // listView
            // 
            this.listView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView.CheckBoxes = true;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.titleColumn,
            this.columnHeader2});
            resources.ApplyResources(this.listView, "listView");
            this.listView.FullRowSelect = true;
            this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView.HideSelection = false;
            this.listView.Name = "listView";
            this.listView.TabStop = false;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // titleColumn
            // 
            resources.ApplyResources(this.titleColumn, "titleColumn");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // buttonSwitchView
            // 
            resources.ApplyResources(this.buttonSwitchView, "buttonSwitchView");
            this.buttonSwitchView.FlatAppearance.BorderSize = 0;
            this.buttonSwitchView.Image = global::Ixritra.PELNELIA.GX.Properties.Resources.listview;
            this.buttonSwitchView.Name = "buttonSwitchView";
            this.buttonSwitchView.TabStop = false;
            this.resultsControlTooltip.SetToolTip(this.buttonSwitchView, resources.GetString("buttonSwitchView.ToolTip"));
            this.buttonSwitchView.Click += new System.EventHandler(this.buttonSwitchView_Click);
            // 
            // betterComboBoxDataSources
            // 
            resources.ApplyResources(this.betterComboBoxDataSources, "betterComboBoxDataSources");
            this.betterComboBoxDataSources.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.betterComboBoxDataSources.FormattingEnabled = true;
            this.betterComboBoxDataSources.Name = "betterComboBoxDataSources";
            this.betterComboBoxDataSources.SelectedIndexChanged += new System.EventHandler(this.betterComboBoxDataSources_SelectedIndexChanged);
            // 
            // labelControlDataSource
            // 
            resources.ApplyResources(this.labelControlDataSource, "labelControlDataSource");
            this.labelControlDataSource.Name = "labelControlDataSource";
            // 
            // panelDataSource
            // 
            this.panelDataSource.BackColor = System.Drawing.Color.White;
            this.panelDataSource.Controls.Add(this.labelSearchInfo);
            this.panelDataSource.Controls.Add(this.workingIndicator);
            this.panelDataSource.Controls.Add(this.betterComboBoxDataSources);
            this.panelDataSource.Controls.Add(this.labelControlDataSource);
            this.panelDataSource.Controls.Add(this.buttonSwitchView);
            resources.ApplyResources(this.panelDataSource, "panelDataSource");
            this.panelDataSource.Name = "panelDataSource";
            // 
            // labelSearchInfo
            // 
            resources.ApplyResources(this.labelSearchInfo, "labelSearchInfo");
            this.labelSearchInfo.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelSearchInfo.Name = "labelSearchInfo";
            // 
            // workingIndicator
            // 
            resources.ApplyResources(this.workingIndicator, "workingIndicator");
            this.workingIndicator.BackColor = System.Drawing.Color.Transparent;
            this.workingIndicator.ForeColor = System.Drawing.Color.Transparent;
            this.workingIndicator.Name = "workingIndicator";
            this.workingIndicator.TabStop = false;
            // 
            // panelTreeView
            // 
            this.panelTreeView.Controls.Add(this.treeView);
            resources.ApplyResources(this.panelTreeView, "panelTreeView");
            this.panelTreeView.Name = "panelTreeView";
            // 
            // splitContainerListView
            // 
            resources.ApplyResources(this.splitContainerListView, "splitContainerListView");
            this.splitContainerListView.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerListView.Name = "splitContainerListView";
            // 
            // splitContainerListView.Panel1
            // 
            this.splitContainerListView.Panel1.Controls.Add(this.listView);
            // 
            // splitContainerListView.Panel2
            // 
            this.splitContainerListView.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainerListView.Panel2.Controls.Add(this.labelTotalNumber);
            // 
            // labelTotalNumber
            // 
            resources.ApplyResources(this.labelTotalNumber, "labelTotalNumber");
            this.labelTotalNumber.Name = "labelTotalNumber";
            // 
            // ResultsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.splitContainerListView);
            this.Controls.Add(this.panelTreeView);
            this.Controls.Add(this.panelDataSource);
            this.MinimumSize = new System.Drawing.Size(256, 280);
            this.Name = "ResultsControl";
            this.Load += new System.EventHandler(this.ResultsControl_Load);
            this.contextMenuTreeView.ResumeLayout(false);
            this.panelDataSource.ResumeLayout(false);
            this.panelDataSource.PerformLayout();
            this.panelTreeView.ResumeLayout(false);
            this.splitContainerListView.Panel1.ResumeLayout(false);
            this.splitContainerListView.Panel2.ResumeLayout(false);
            this.splitContainerListView.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerListView)).EndInit();
            this.splitContainerListView.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        protected System.Windows.Forms.TreeView treeView;
        protected System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader titleColumn;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private Ixritra.GX.Controls.BetterComboBox betterComboBoxDataSources;
        private Ixritra.GX.Controls.LabelControl labelControlDataSource;
        private System.Windows.Forms.ContextMenuStrip contextMenuTreeView;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.Button buttonSwitchView;
        private System.Windows.Forms.Panel panelDataSource;
        private System.Windows.Forms.Panel panelTreeView;
        private System.Windows.Forms.SplitContainer splitContainerListView;
        private System.Windows.Forms.ToolTip resultsControlTooltip;
        private WorkingIndicator workingIndicator;
        private System.Windows.Forms.Label labelTotalNumber;
        private System.Windows.Forms.Label labelSearchInfo;
    }
}
