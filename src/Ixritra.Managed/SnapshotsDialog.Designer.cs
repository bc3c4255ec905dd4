namespace Ixritra.Managed
{
	partial class SnapshotsDialog
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		private void InitializeComponent ()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (SnapshotsDialog));
			this.btOpen = new System.Windows.Forms.Button ();
			this.btRename = new System.Windows.Forms.Button ();
			this.btDelete = new System.Windows.Forms.Button ();
			this.lbSnapshots = new System.Windows.Forms.ListBox ();
			this.panelControl1 = new Ixritra.GX.Controls.PanelControl ();
			this.btOK = new Ixritra.GX.Controls.ButtonControl ();
			this.btCancel = new System.Windows.Forms.Button ();
			this.btMoveUp = new Ixritra.GX.Controls.ButtonControl ();
			this.btMoveDown = new Ixritra.GX.Controls.ButtonControl ();
			this.labelControl1 = new Ixritra.GX.Controls.LabelControl ();
			this.panelControl1.SuspendLayout ();
			this.SuspendLayout ();
			// 
			// btOpen
			// 
			resources.ApplyResources (this.btOpen, "btOpen");
			this.btOpen.Name = "btOpen";
			this.btOpen.UseVisualStyleBackColor = true;
			this.btOpen.Click += new System.EventHandler (this.btOpen_Click);
			// 
			// btRename
			// 
			resources.ApplyResources (this.btRename, "btRename");
			this.btRename.Name = "btRename";
			this.btRename.UseVisualStyleBackColor = true;
			this.btRename.Click += new System.EventHandler (this.btRename_Click);
			// 
			// btDelete
			// 
			resources.ApplyResources (this.btDelete, "btDelete");
			this.btDelete.Name = "btDelete";
			this.btDelete.UseVisualStyleBackColor = true;
			this.btDelete.Click += new System.EventHandler (this.btDelete_Click);
			// 
			// lbSnapshots
			// 
			resources.ApplyResources (this.lbSnapshots, "lbSnapshots");
			this.lbSnapshots.Name = "lbSnapshots";
			this.lbSnapshots.SelectedIndexChanged += new System.EventHandler (this.lbSnapshots_SelectedIndexChanged);
			this.lbSnapshots.DoubleClick += new System.EventHandler (this.lbSnapshots_DoubleClick);
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add (this.btOK);
			this.panelControl1.Controls.Add (this.btCancel);
			resources.ApplyResources (this.panelControl1, "panelControl1");
			this.panelControl1.Name = "panelControl1";
			// 
			// btOK
			// 
			this.btOK.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources (this.btOK, "btOK");
			this.btOK.MaximumSize = new System.Drawing.Size (10000, 23);
			this.btOK.MinimumSize = new System.Drawing.Size (20, 23);
			this.btOK.Name = "btOK";
			this.btOK.RealMaximumSize = new System.Drawing.Size (10000, 23);
			this.btOK.RealMinimumSize = new System.Drawing.Size (20, 23);
			this.btOK.UseVisualStyleBackColor = true;
			this.btOK.Click += new System.EventHandler (this.btOK_Click);
			// 
			// btCancel
			// 
			resources.ApplyResources (this.btCancel, "btCancel");
			this.btCancel.Name = "btCancel";
			this.btCancel.UseVisualStyleBackColor = true;
			this.btCancel.Click += new System.EventHandler (this.btCancel_Click_1);
			// 
			// btMoveUp
			// 
			this.btMoveUp.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources (this.btMoveUp, "btMoveUp");
			this.btMoveUp.MaximumSize = new System.Drawing.Size (10000, 23);
			this.btMoveUp.MinimumSize = new System.Drawing.Size (20, 23);
			this.btMoveUp.Name = "btMoveUp";
			this.btMoveUp.RealMaximumSize = new System.Drawing.Size (10000, 23);
			this.btMoveUp.RealMinimumSize = new System.Drawing.Size (20, 23);
			this.btMoveUp.UseVisualStyleBackColor = true;
			this.btMoveUp.Click += new System.EventHandler (this.btMoveUp_Click);
			// 
			// btMoveDown
			// 
			this.btMoveDown.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources (this.btMoveDown, "btMoveDown");
			this.btMoveDown.MaximumSize = new System.Drawing.Size (10000, 23);
			this.btMoveDown.MinimumSize = new System.Drawing.Size (20, 23);
			this.btMoveDown.Name = "btMoveDown";
			this.btMoveDown.RealMaximumSize = new System.Drawing.Size (10000, 23);
			this.btMoveDown.RealMinimumSize = new System.Drawing.Size (20, 23);
			this.btMoveDown.UseVisualStyleBackColor = true;
			this.btMoveDown.Click += new System.EventHandler (this.btMoveDown_Click);
			// 
			// labelControl1
			// 
			resources.ApplyResources (this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// SnapshotsDialog
			// 
			resources.ApplyResources (this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add (this.labelControl1);
			this.Controls.Add (this.btMoveDown);
			this.Controls.Add (this.btMoveUp);
			this.Controls.Add (this.panelControl1);
			this.Controls.Add (this.lbSnapshots);
			this.Controls.Add (this.btDelete);
			this.Controls.Add (this.btRename);
			this.Controls.Add (this.btOpen);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SnapshotsDialog";
			this.ShowInTaskbar = false;
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler (this.SnapshotsDialog_HelpButtonClicked);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler (this.SnapshotsDialog_FormClosed);
			this.Load += new System.EventHandler (this.Snapshots_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler (this.SnapshotsDialog_HelpRequested);
			this.panelControl1.ResumeLayout (false);
			this.ResumeLayout (false);
			this.PerformLayout ();
		}

		private System.Windows.Forms.Button btOpen;
		private System.Windows.Forms.Button btRename;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.ListBox lbSnapshots;
		private Ixritra.GX.Controls.PanelControl panelControl1;
		private Ixritra.GX.Controls.ButtonControl btOK;
		private System.Windows.Forms.Button btCancel;
		private Ixritra.GX.Controls.ButtonControl btMoveUp;
		private Ixritra.GX.Controls.ButtonControl btMoveDown;
		private Ixritra.GX.Controls.LabelControl labelControl1;
	}
}
