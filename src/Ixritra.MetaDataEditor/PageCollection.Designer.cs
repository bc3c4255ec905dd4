namespace Ixritra.MetaDataEditor
{
    partial class PageCollection
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, <c>false</c>.</param>
        protected override void Dispose(bool disposing)
        {
            // components only holds non-control components added by the designer. The three pages
            // are child controls, so base.Dispose disposes them, not this branch.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.cpSingleDatasetData = new pSingleDatasetData();
            this.cpSingleDatasetGeneral = new pSingleDatasetGeneral();
            this.cpSingleDatasetLocation = new pSingleDatasetLocation();
            this.SuspendLayout();
            // 
            // pSingleDatasetData
            // 
            this.cpSingleDatasetData.AutoSize = true;
            this.cpSingleDatasetData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cpSingleDatasetData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cpSingleDatasetData.Location = new System.Drawing.Point(0, 0);
            this.cpSingleDatasetData.Name = "cpSingleDatasetData";
            this.cpSingleDatasetData.TabIndex = 0;
            this.cpSingleDatasetData.Visible = false;
            // 
            // cpSingleDatasetGeneral
            // 
            this.cpSingleDatasetGeneral.AutoSize = true;
            this.cpSingleDatasetGeneral.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cpSingleDatasetGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cpSingleDatasetGeneral.Location = new System.Drawing.Point(0, 0);
            this.cpSingleDatasetGeneral.Name = "cpSingleDatasetGeneral";
            this.cpSingleDatasetGeneral.TabIndex = 0;
            this.cpSingleDatasetGeneral.Visible = false;
            // 
            // cpSingleDatasetLocation
            // 
            this.cpSingleDatasetLocation.AutoSize = true;
            this.cpSingleDatasetLocation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cpSingleDatasetLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cpSingleDatasetLocation.Location = new System.Drawing.Point(0, 0);
            this.cpSingleDatasetLocation.Name = "cpSingleDatasetLocation";
            this.cpSingleDatasetLocation.TabIndex = 0;
            this.cpSingleDatasetLocation.Visible = false;
            // 
            // PageWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.cpSingleDatasetData);
            this.Controls.Add(this.cpSingleDatasetGeneral);
            this.Controls.Add(this.cpSingleDatasetLocation);
            this.Name = "PageWizard";
            this.Text = "";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
