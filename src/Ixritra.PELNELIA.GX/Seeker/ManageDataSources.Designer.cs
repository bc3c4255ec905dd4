using System.Windows.Forms;
using Ixritra.GX.Controls;

namespace Ixritra.PELNELIA.GX.Seeker
{
    partial class ManageDataSources
    {
        private enum ServerAction
        {
            Delete,
            Disable
        }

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageDataSources));
            this.labelControlDAPServer = new Ixritra.GX.Controls.LabelControl();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.buttonControlOK = new Ixritra.GX.Controls.ButtonControl();
            this.buttonControlCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControlWMSServer = new Ixritra.GX.Controls.LabelControl();
            this.listViewControlWMSServer = new System.Windows.Forms.ListView();
            this.WMSName = new System.Windows.Forms.ColumnHeader();
            this.WMSUrl = new System.Windows.Forms.ColumnHeader();
            this.copyMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listViewControlDAPServer = new System.Windows.Forms.ListView();
            this.DAPName = new System.Windows.Forms.ColumnHeader();
            this.DAPUrl = new System.Windows.Forms.ColumnHeader();
            this.buttonDeleteWMS = new System.Windows.Forms.Button();
            this.buttonEditWMS = new System.Windows.Forms.Button();
            this.buttonAddWMS = new System.Windows.Forms.Button();
            this.buttonDeleteDAP = new System.Windows.Forms.Button();
            this.buttonEditDAP = new System.Windows.Forms.Button();
            this.buttonAddDAP = new System.Windows.Forms.Button();
            this.manageDataSourcesToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelControl1.SuspendLayout();
            this.copyMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControlDAPServer
            // 
            resources.ApplyResources(this.labelControlDAPServer, "labelControlDAPServer");
            this.labelControlDAPServer.Name = "labelControlDAPServer";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.buttonControlOK);
            this.panelControl1.Controls.Add(this.buttonControlCancel);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // buttonControlOK
            // 
            resources.ApplyResources(this.buttonControlOK, "buttonControlOK");
            this.buttonControlOK.BackColor = System.Drawing.SystemColors.Control;
            this.buttonControlOK.Name = "buttonControlOK";
            this.buttonControlOK.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.buttonControlOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.buttonControlOK.UseVisualStyleBackColor = true;
            this.buttonControlOK.Click += new System.EventHandler(this.buttonControlOK_Click);
            // 
            // buttonControlCancel
            // 
            resources.ApplyResources(this.buttonControlCancel, "buttonControlCancel");
            this.buttonControlCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonControlCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonControlCancel.Name = "buttonControlCancel";
            this.buttonControlCancel.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.buttonControlCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.buttonControlCancel.UseVisualStyleBackColor = true;
            // 
            // labelControlWMSServer
            // 
            resources.ApplyResources(this.labelControlWMSServer, "labelControlWMSServer");
            this.labelControlWMSServer.Name = "labelControlWMSServer";
            // 
            // listViewControlWMSServer
            // 
            resources.ApplyResources(this.listViewControlWMSServer, "listViewControlWMSServer");
            this.listViewControlWMSServer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.WMSName,
            this.WMSUrl});
            this.listViewControlWMSServer.ContextMenuStrip = this.copyMenu;
            this.listViewControlWMSServer.FullRowSelect = true;
            this.listViewControlWMSServer.HideSelection = false;
            this.listViewControlWMSServer.MultiSelect = false;
            this.listViewControlWMSServer.Name = "listViewControlWMSServer";
            this.listViewControlWMSServer.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewControlWMSServer.UseCompatibleStateImageBehavior = false;
            this.listViewControlWMSServer.View = System.Windows.Forms.View.Details;
            this.listViewControlWMSServer.SelectedIndexChanged += new System.EventHandler(this.listViewControlWMSServer_SelectedIndexChanged);
            this.listViewControlWMSServer.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listViewControl_KeyUp);
            // 
            // WMSName
            // 
            resources.ApplyResources(this.WMSName, "WMSName");
            // 
            // WMSUrl
            // 
            resources.ApplyResources(this.WMSUrl, "WMSUrl");
            // 
            // copyMenu
            // 
            this.copyMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem});
            this.copyMenu.Name = "copyMenu";
            resources.ApplyResources(this.copyMenu, "copyMenu");
            this.copyMenu.Opening += new System.ComponentModel.CancelEventHandler(this.copyMenu_Opening);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // listViewControlDAPServer
            // 
            resources.ApplyResources(this.listViewControlDAPServer, "listViewControlDAPServer");
            this.listViewControlDAPServer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.DAPName,
            this.DAPUrl});
            this.listViewControlDAPServer.ContextMenuStrip = this.copyMenu;
            this.listViewControlDAPServer.FullRowSelect = true;
            this.listViewControlDAPServer.HideSelection = false;
            this.listViewControlDAPServer.MultiSelect = false;
            this.listViewControlDAPServer.Name = "listViewControlDAPServer";
            this.listViewControlDAPServer.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewControlDAPServer.UseCompatibleStateImageBehavior = false;
            this.listViewControlDAPServer.View = System.Windows.Forms.View.Details;
            this.listViewControlDAPServer.SelectedIndexChanged += new System.EventHandler(this.listViewControlDAPServer_SelectedIndexChanged);
            this.listViewControlDAPServer.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listViewControl_KeyUp);
            // 
            // DAPName
            // 
            resources.ApplyResources(this.DAPName, "DAPName");
            // 
            // DAPUrl
            // 
            resources.ApplyResources(this.DAPUrl, "DAPUrl");
            // 
            // buttonDeleteWMS
            // 
            resources.ApplyResources(this.buttonDeleteWMS, "buttonDeleteWMS");
            this.buttonDeleteWMS.FlatAppearance.BorderSize = 0;
            this.buttonDeleteWMS.Name = "buttonDeleteWMS";
            this.buttonDeleteWMS.TabStop = false;
            this.buttonDeleteWMS.Click += new System.EventHandler(this.buttonDeleteWMS_Click);
            // 
            // buttonEditWMS
            // 
            resources.ApplyResources(this.buttonEditWMS, "buttonEditWMS");
            this.buttonEditWMS.FlatAppearance.BorderSize = 0;
            this.buttonEditWMS.Name = "buttonEditWMS";
            this.buttonEditWMS.TabStop = false;
            this.buttonEditWMS.Click += new System.EventHandler(this.buttonEditWMS_Click);
            // 
            // buttonAddWMS
            // 
            resources.ApplyResources(this.buttonAddWMS, "buttonAddWMS");
            this.buttonAddWMS.FlatAppearance.BorderSize = 0;
            this.buttonAddWMS.Name = "buttonAddWMS";
            this.buttonAddWMS.TabStop = false;
            this.buttonAddWMS.Click += new System.EventHandler(this.buttonAddWMS_Click);
            // 
            // buttonDeleteDAP
            // 
            resources.ApplyResources(this.buttonDeleteDAP, "buttonDeleteDAP");
            this.buttonDeleteDAP.FlatAppearance.BorderSize = 0;
            this.buttonDeleteDAP.Name = "buttonDeleteDAP";
            this.buttonDeleteDAP.TabStop = false;
            this.buttonDeleteDAP.Click += new System.EventHandler(this.buttonDeleteDAP_Click);
            // 
            // buttonEditDAP
            // 
            resources.ApplyResources(this.buttonEditDAP, "buttonEditDAP");
            this.buttonEditDAP.FlatAppearance.BorderSize = 0;
            this.buttonEditDAP.Name = "buttonEditDAP";
            this.buttonEditDAP.TabStop = false;
            this.buttonEditDAP.Click += new System.EventHandler(this.buttonEditDAP_Click);
            // 
            // buttonAddDAP
            // 
            resources.ApplyResources(this.buttonAddDAP, "buttonAddDAP");
            this.buttonAddDAP.FlatAppearance.BorderSize = 0;
            this.buttonAddDAP.Name = "buttonAddDAP";
            this.buttonAddDAP.TabStop = false;
            this.buttonAddDAP.Click += new System.EventHandler(this.buttonAddDAP_Click);
            // 
            // ManageDataSources
            // 
            this.AcceptButton = this.buttonControlOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonControlCancel;
            this.Controls.Add(this.listViewControlDAPServer);
            this.Controls.Add(this.listViewControlWMSServer);
            this.Controls.Add(this.buttonDeleteWMS);
            this.Controls.Add(this.buttonEditWMS);
            this.Controls.Add(this.buttonAddWMS);
            this.Controls.Add(this.labelControlWMSServer);
            this.Controls.Add(this.buttonDeleteDAP);
            this.Controls.Add(this.buttonEditDAP);
            this.Controls.Add(this.buttonAddDAP);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.labelControlDAPServer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageDataSources";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Resize += new System.EventHandler(this.ManageDataSources_Resize);
            this.panelControl1.ResumeLayout(false);
            this.copyMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView contextListView;
        private System.ComponentModel.IContainer components;
        private LabelControl labelControlDAPServer;
        private PanelControl panelControl1;
        private ButtonControl buttonControlOK;
        private ButtonControl buttonControlCancel;
        private Button buttonAddDAP;
        private Button buttonEditDAP;
        private Button buttonDeleteDAP;
        private Button buttonDeleteWMS;
        private Button buttonEditWMS;
        private Button buttonAddWMS;
        private LabelControl labelControlWMSServer;
        private ListView listViewControlWMSServer;
        private ListView listViewControlDAPServer;
        private ColumnHeader WMSName;
        private ColumnHeader WMSUrl;
        private ColumnHeader DAPName;
        private ColumnHeader DAPUrl;
        private ContextMenuStrip copyMenu;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolTip manageDataSourcesToolTip;
    }
}
