namespace Ixritra.GX.Controls.Helpers
{
    partial class SurfaceBrowse
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SurfaceBrowse));
			Ixritra.GX.Controls.StringParameter fileParameter = new Ixritra.GX.Controls.StringParameter();
			this.fileBox = new Ixritra.GX.Controls.FileEditControl();
			this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
			this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
			this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
			this.ini = new Ixritra.GX.Controls.INI(this.components);
			this.fileLabel = new Ixritra.GX.Controls.LabelControl();
			this.surfaceLabel = new Ixritra.GX.Controls.LabelControl();
			this.surfaceBox = new Ixritra.GX.Controls.ComboBoxControl();
			this.m_panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// fileBox
			// 
			resources.ApplyResources(this.fileBox, "fileBox");
			this.fileBox.ErrorProviderBuddy = null;
			this.fileBox.FileMustExist = FileMustExistEnum.Yes;
			this.fileBox.Filters = new FileFilters[] {
        FileFilters.GEOSURFACE};
			this.fileBox.Name = "fileBox";
			this.fileBox.Browsed += new System.EventHandler(this.fileBox_Browsed);
			// 
			// m_panelButtons
			// 
			resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
			this.m_panelButtons.Controls.Add(this.m_btnOK);
			this.m_panelButtons.Controls.Add(this.m_btnCancel);
			this.m_panelButtons.Name = "m_panelButtons";
			// 
			// m_btnOK
			// 
			resources.ApplyResources(this.m_btnOK, "m_btnOK");
			this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnOK.Name = "m_btnOK";
			this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
			this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.m_btnOK.UseVisualStyleBackColor = true;
			this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
			// 
			// m_btnCancel
			// 
			resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
			this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
			this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.m_btnCancel.UseVisualStyleBackColor = true;
			// 
			// ini
			// 
			this.ini.ContainerControl = this;
			this.ini.GroupName = "SURFACEBROWSE";
			this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
			this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
			this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
			fileParameter.BuddyControl = this.fileBox;
			fileParameter.DefaultValue = "";
			fileParameter.HelpDescription = "(none)";
			fileParameter.Name = "FILE";
			this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        fileParameter};
			// 
			// fileLabel
			// 
			this.fileLabel.BuddyControl = this.fileBox;
			resources.ApplyResources(this.fileLabel, "fileLabel");
			this.fileLabel.Name = "fileLabel";
			// 
			// surfaceLabel
			// 
			this.surfaceLabel.BuddyControl = this.surfaceBox;
			resources.ApplyResources(this.surfaceLabel, "surfaceLabel");
			this.surfaceLabel.Name = "surfaceLabel";
			// 
			// surfaceBox
			// 
			this.surfaceBox.DataSource = null;
			this.surfaceBox.DefaultValue = "";
			this.surfaceBox.ErrorProviderBuddy = null;
			resources.ApplyResources(this.surfaceBox, "surfaceBox");
			this.surfaceBox.Force = true;
			this.surfaceBox.Name = "surfaceBox";
			this.surfaceBox.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			// 
			// SurfaceBrowse
			// 
			this.AcceptButton = this.m_btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btnCancel;
			this.Controls.Add(this.surfaceBox);
			this.Controls.Add(this.surfaceLabel);
			this.Controls.Add(this.fileLabel);
			this.Controls.Add(this.fileBox);
			this.Controls.Add(this.m_panelButtons);
			this.HelpTopicID = "geogxnet.Ixritra_GX_SurfaceBrowse";
			this.Name = "SurfaceBrowse";
			this.m_panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
        #endregion

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.LabelControl fileLabel;
        private Ixritra.GX.Controls.FileEditControl fileBox;
        private Ixritra.GX.Controls.ComboBoxControl surfaceBox;
        private Ixritra.GX.Controls.LabelControl surfaceLabel;
    }
}
