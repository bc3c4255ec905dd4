namespace GeostringsUI
{
    partial class InterpretationsTable
    {
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InterpretationsTable));
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.sectionTable = new System.Windows.Forms.DataGridView();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mapColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orientationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.referenceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.azimuthColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.swingColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.deleteButton = new Ixritra.GX.Controls.ButtonControl();
            this.findButton = new Ixritra.GX.Controls.ButtonControl();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sectionTable)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Name = "panelControl1";
            // 
            // sectionTable
            // 
            this.sectionTable.AllowUserToAddRows = false;
            this.sectionTable.AllowUserToDeleteRows = false;
            this.sectionTable.AllowUserToOrderColumns = true;
            this.sectionTable.AllowUserToResizeRows = false;
            resources.ApplyResources(this.sectionTable, "sectionTable");
            this.sectionTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.sectionTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.sectionTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn,
            this.mapColumn,
            this.orientationColumn,
            this.referenceColumn,
            this.azimuthColumn,
            this.swingColumn});
            this.sectionTable.ContextMenuStrip = this.contextMenuStrip;
            this.sectionTable.MultiSelect = false;
            this.sectionTable.Name = "sectionTable";
            this.sectionTable.ReadOnly = true;
            this.sectionTable.RowHeadersVisible = false;
            this.sectionTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.sectionTable.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.sectionTable_CellDoubleClick);
            this.sectionTable.SelectionChanged += new System.EventHandler(this.sectionTable_SelectionChanged);
            // 
            // nameColumn
            // 
            this.nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.nameColumn, "nameColumn");
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.ReadOnly = true;
            // 
            // mapColumn
            // 
            resources.ApplyResources(this.mapColumn, "mapColumn");
            this.mapColumn.Name = "mapColumn";
            this.mapColumn.ReadOnly = true;
            // 
            // orientationColumn
            // 
            this.orientationColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.orientationColumn, "orientationColumn");
            this.orientationColumn.Name = "orientationColumn";
            this.orientationColumn.ReadOnly = true;
            // 
            // referenceColumn
            // 
            this.referenceColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.referenceColumn, "referenceColumn");
            this.referenceColumn.Name = "referenceColumn";
            this.referenceColumn.ReadOnly = true;
            // 
            // azimuthColumn
            // 
            this.azimuthColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.azimuthColumn, "azimuthColumn");
            this.azimuthColumn.Name = "azimuthColumn";
            this.azimuthColumn.ReadOnly = true;
            // 
            // swingColumn
            // 
            this.swingColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.swingColumn, "swingColumn");
            this.swingColumn.Name = "swingColumn";
            this.swingColumn.ReadOnly = true;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.findToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = global::GeostringsUI.Properties.Resources.@remove;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.Image = global::GeostringsUI.Properties.Resources.folder_find;
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            resources.ApplyResources(this.findToolStripMenuItem, "findToolStripMenuItem");
            this.findToolStripMenuItem.Click += new System.EventHandler(this.findToolStripMenuItem_Click);
            // 
            // deleteButton
            // 
            resources.ApplyResources(this.deleteButton, "deleteButton");
            this.deleteButton.BackColor = System.Drawing.SystemColors.Control;
            this.deleteButton.Image = global::GeostringsUI.Properties.Resources.@remove;
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.RealMaximumSize = new System.Drawing.Size(10000, 24);
            this.deleteButton.RealMinimumSize = new System.Drawing.Size(24, 24);
            this.toolTip.SetToolTip(this.deleteButton, resources.GetString("deleteButton.ToolTip"));
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // findButton
            // 
            resources.ApplyResources(this.findButton, "findButton");
            this.findButton.BackColor = System.Drawing.SystemColors.Control;
            this.findButton.Image = global::GeostringsUI.Properties.Resources.folder_find;
            this.findButton.Name = "findButton";
            this.findButton.RealMaximumSize = new System.Drawing.Size(10000, 24);
            this.findButton.RealMinimumSize = new System.Drawing.Size(24, 24);
            this.toolTip.SetToolTip(this.findButton, resources.GetString("findButton.ToolTip"));
            this.findButton.UseVisualStyleBackColor = true;
            this.findButton.Click += new System.EventHandler(this.findButton_Click);
            // 
            // InterpretationsTable
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sectionTable);
            this.Controls.Add(this.findButton);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.HelpTopicID = "GeostringsUI.GEOSTRING_TABLE";
            this.Name = "InterpretationsTable";
            this.ShowIcon = false;
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sectionTable)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Ixritra.GX.Controls.ButtonControl btnOK;
        private Ixritra.GX.Controls.PanelControl panelControl1;
        private System.Windows.Forms.DataGridView sectionTable;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem findToolStripMenuItem;
        private Ixritra.GX.Controls.ButtonControl deleteButton;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private Ixritra.GX.Controls.ButtonControl findButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mapColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn orientationColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn referenceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn azimuthColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn swingColumn;
    }
}
