namespace Ixritra.GX.GetData.Extract
{
    partial class SectionGrid
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SectionGrid));
            this.lFileName = new System.Windows.Forms.Label();
            this.tbFilename = new System.Windows.Forms.TextBox();
            this.lDisplayOptions = new System.Windows.Forms.Label();
            this.cbDisplayOptions = new System.Windows.Forms.ComboBox();
            this.cbWindow = new System.Windows.Forms.ComboBox();
            this.lWindow = new System.Windows.Forms.Label();
            this.oResolution = new Ixritra.GX.GetData.Extract.Resolution();
            this.SuspendLayout();
            // 
            // lFileName
            // 
            resources.ApplyResources(this.lFileName, "lFileName");
            this.lFileName.Name = "lFileName";
            // 
            // tbFilename
            // 
            resources.ApplyResources(this.tbFilename, "tbFilename");
            this.tbFilename.Name = "tbFilename";
            this.tbFilename.Validating += new System.ComponentModel.CancelEventHandler(this.tbFilename_Validating);
            // 
            // lDisplayOptions
            // 
            resources.ApplyResources(this.lDisplayOptions, "lDisplayOptions");
            this.lDisplayOptions.Name = "lDisplayOptions";
            // 
            // cbDisplayOptions
            // 
            resources.ApplyResources(this.cbDisplayOptions, "cbDisplayOptions");
            this.cbDisplayOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDisplayOptions.FormattingEnabled = true;
            this.cbDisplayOptions.Items.AddRange(new object[] {
            resources.GetString("cbDisplayOptions.Items"),
            resources.GetString("cbDisplayOptions.Items1"),
            resources.GetString("cbDisplayOptions.Items2")});
            this.cbDisplayOptions.Name = "cbDisplayOptions";
            // 
            // cbWindow
            // 
            resources.ApplyResources(this.cbWindow, "cbWindow");
            this.cbWindow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWindow.FormattingEnabled = true;
            this.cbWindow.Name = "cbWindow";
            // 
            // lWindow
            // 
            resources.ApplyResources(this.lWindow, "lWindow");
            this.lWindow.Name = "lWindow";
            // 
            // oResolution
            // 
            resources.ApplyResources(this.oResolution, "oResolution");
            this.oResolution.Name = "oResolution";
            // 
            // SectionGrid
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbWindow);
            this.Controls.Add(this.lWindow);
            this.Controls.Add(this.cbDisplayOptions);
            this.Controls.Add(this.lDisplayOptions);
            this.Controls.Add(this.oResolution);
            this.Controls.Add(this.tbFilename);
            this.Controls.Add(this.lFileName);
            this.Name = "SectionGrid";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lFileName;
        private System.Windows.Forms.TextBox tbFilename;
        private Resolution oResolution;
        private System.Windows.Forms.Label lDisplayOptions;
        private System.Windows.Forms.ComboBox cbDisplayOptions;
        private System.Windows.Forms.ComboBox cbWindow;
        private System.Windows.Forms.Label lWindow;
    }
}
