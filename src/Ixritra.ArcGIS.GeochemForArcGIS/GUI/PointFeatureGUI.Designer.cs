namespace Ixritra.Geochemistry.GUI
{
	partial class PointFeatureGUI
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
			this.components = new System.ComponentModel.Container();
			Ixritra.GX.Controls.LabelControl labelControl3 = new Ixritra.GX.Controls.LabelControl();
			this.txtName = new Ixritra.GX.Controls.EditStringControl();
			this.rbSelected = new System.Windows.Forms.RadioButton();
			this.rbAll = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
			this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
			this.btnOK = new Ixritra.GX.Controls.ButtonControl();
			this.cbDataset = new Ixritra.GX.Controls.ComboBoxControl();
			this.ini = new Ixritra.GX.Controls.INI(this.components);
			System.Windows.Forms.Label lblDataset = new System.Windows.Forms.Label();
			this.panelControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelControl3
			// 
			labelControl3.BuddyControl = this.txtName;
			labelControl3.Location = new System.Drawing.Point(14, 41);
			labelControl3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			labelControl3.Name = "labelControl3";
			labelControl3.Size = new System.Drawing.Size(104, 13);
			labelControl3.TabIndex = 48;
			labelControl3.Text = "Feature class name:";
			// 
			// txtName
			// 
			this.txtName.DefaultValue = "";
			this.txtName.ErrorProviderBuddy = null;
			this.txtName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.txtName.Location = new System.Drawing.Point(123, 38);
			this.txtName.MinimumSize = new System.Drawing.Size(220, 20);
			this.txtName.Name = "txtName";
			this.txtName.RealMinimumSize = new System.Drawing.Size(220, 20);
			this.txtName.Size = new System.Drawing.Size(220, 21);
			this.txtName.TabIndex = 1;
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblDataset
			// 
			lblDataset.AutoSize = true;
			lblDataset.Location = new System.Drawing.Point(14, 12);
			lblDataset.Name = "lblDataset";
			lblDataset.Size = new System.Drawing.Size(87, 13);
			lblDataset.TabIndex = 77;
			lblDataset.Text = "Merged dataset:";
			// 
			// rbSelected
			// 
			this.rbSelected.AutoSize = true;
			this.rbSelected.Location = new System.Drawing.Point(123, 89);
			this.rbSelected.Name = "rbSelected";
			this.rbSelected.Size = new System.Drawing.Size(66, 17);
			this.rbSelected.TabIndex = 3;
			this.rbSelected.Text = "Selected";
			this.rbSelected.UseVisualStyleBackColor = true;
			// 
			// rbAll
			// 
			this.rbAll.AutoSize = true;
			this.rbAll.Checked = true;
			this.rbAll.Location = new System.Drawing.Point(123, 66);
			this.rbAll.Name = "rbAll";
			this.rbAll.Size = new System.Drawing.Size(36, 17);
			this.rbAll.TabIndex = 2;
			this.rbAll.TabStop = true;
			this.rbAll.Text = "All";
			this.rbAll.UseVisualStyleBackColor = true;
			this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(14, 68);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 13);
			this.label2.TabIndex = 26;
			this.label2.Text = "Selection:";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(270, 12);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
			this.btnCancel.MaximumSize = new System.Drawing.Size(10000, 23);
			this.btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// panelControl1
			// 
			this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelControl1.Controls.Add(this.btnCancel);
			this.panelControl1.Controls.Add(this.btnOK);
			this.panelControl1.Location = new System.Drawing.Point(-3, 115);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(365, 47);
			this.panelControl1.TabIndex = 4;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Location = new System.Drawing.Point(191, 12);
			this.btnOK.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
			this.btnOK.MaximumSize = new System.Drawing.Size(10000, 23);
			this.btnOK.MinimumSize = new System.Drawing.Size(20, 23);
			this.btnOK.Name = "btnOK";
			this.btnOK.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// cbDataset
			// 
			this.cbDataset.DataSource = null;
			this.cbDataset.DefaultValue = "";
			this.cbDataset.ErrorProviderBuddy = null;
			this.cbDataset.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.cbDataset.Force = false;
			this.cbDataset.Location = new System.Drawing.Point(124, 10);
			this.cbDataset.Name = "cbDataset";
			this.cbDataset.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			this.cbDataset.Size = new System.Drawing.Size(218, 21);
			this.cbDataset.TabIndex = 0;
			this.cbDataset.SelectedValueChanged += new System.EventHandler(this.cbDataset_SelectedValueChanged);
			// 
			// ini
			// 
			this.ini.ContainerControl = this;
			this.ini.GroupName = "GFA_POINTFEATUREGUI";
			this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
			this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
			this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
			this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[0];
			// 
			// PointFeatureGUI
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(359, 158);
			this.Controls.Add(this.cbDataset);
			this.Controls.Add(lblDataset);
			this.Controls.Add(this.txtName);
			this.Controls.Add(labelControl3);
			this.Controls.Add(this.rbSelected);
			this.Controls.Add(this.rbAll);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.panelControl1);
			this.HelpTopicID = "geogxnet.gfa_create_featureclass";
			this.MaximumSize = new System.Drawing.Size(365, 190);
			this.MinimumSize = new System.Drawing.Size(365, 190);
			this.Name = "PointFeatureGUI";
			this.ShowIcon = false;
			this.Text = "Create Point Feature Class";
			this.panelControl1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.RadioButton rbSelected;
		private System.Windows.Forms.RadioButton rbAll;
		private System.Windows.Forms.Label label2;
		public Ixritra.GX.Controls.ButtonControl btnCancel;
		private Ixritra.GX.Controls.PanelControl panelControl1;
		public Ixritra.GX.Controls.ButtonControl btnOK;
		private Ixritra.GX.Controls.EditStringControl txtName;
		private Ixritra.GX.Controls.ComboBoxControl cbDataset;
		private Ixritra.GX.Controls.INI ini;
	}
}
