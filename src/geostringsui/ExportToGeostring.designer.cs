namespace GeostringsUI {
    partial class ExportToGeostring {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (ExportToGeostring));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter ();
            this.fileBox = new Ixritra.GX.Controls.FileEditControl ();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl ();
            this.okButton = new Ixritra.GX.Controls.ButtonControl ();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl ();
            this.fileLabel = new Ixritra.GX.Controls.LabelControl ();
            this.ini = new Ixritra.GX.Controls.INI (this.components);

            this.m_panelButtons.SuspendLayout ();
            this.SuspendLayout ();
            // 
            // fileBox
            // 
            resources.ApplyResources(this.fileBox, "fileBox");
            this.fileBox.ErrorProviderBuddy = null;
            this.fileBox.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.None;
            this.fileBox.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.fileBox.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Geostring};
            this.fileBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightDockFill;
            this.fileBox.Name = "fileBox";
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add (this.okButton);
            this.m_panelButtons.Controls.Add (this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.BackColor = System.Drawing.SystemColors.Control;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightDockFill;
            this.okButton.MaximumSize = new System.Drawing.Size (1000, 23);
            this.okButton.MinimumSize = new System.Drawing.Size (20, 23);
            this.okButton.Name = "okButton";
            this.okButton.RealMaximumSize = new System.Drawing.Size (1000, 23);
            this.okButton.RealMinimumSize = new System.Drawing.Size (20, 23);
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightDockFill;
            this.m_btnCancel.MaximumSize = new System.Drawing.Size (1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size (20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size (1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size (20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // fileLabel
            // 
            this.fileLabel.BuddyControl = this.fileBox;
            resources.ApplyResources(this.fileLabel, "fileLabel");
            this.fileLabel.Name = "fileLabel";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "GEOSTRINGS_EXPORTTOGEOSTRINGFILE";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.fileBox;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "FILENAME";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1};
            // 
            // ExportToGeostring
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add (this.fileBox);
            this.Controls.Add (this.fileLabel);
            this.Controls.Add (this.m_panelButtons);
            this.HelpTopicID = "GeostringsUI.ixritra_gx_wireframe_exporttogeostring";
            this.Name = "ExportToGeostring";
            this.m_panelButtons.ResumeLayout (false);
            this.ResumeLayout (false);
            this.PerformLayout ();
        }

        #endregion

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl okButton;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.LabelControl fileLabel;
        private Ixritra.GX.Controls.FileEditControl fileBox;
        private Ixritra.GX.Controls.INI ini;
    }
}
