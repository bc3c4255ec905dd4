namespace Ixritra.GX.Seeker
{
    partial class FindDataControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindDataControl));
            this.searchStateButton = new System.Windows.Forms.PictureBox();
            this.resultsStateButton = new System.Windows.Forms.PictureBox();
            this.getStateButton = new System.Windows.Forms.PictureBox();
            this.sidePanel = new System.Windows.Forms.Panel();
            this.searchPageControl = new SearchPageControl();
            this.resultsPageControl = new ResultsPageControl();
            this.getPageControl = new GetPageControl();
            ((System.ComponentModel.ISupportInitialize)(this.searchStateButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsStateButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.getStateButton)).BeginInit();
            this.SuspendLayout();
            // 
            // searchStateButton
            // 
            resources.ApplyResources(this.searchStateButton, "searchStateButton");
            this.searchStateButton.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.search_button_down;
            this.searchStateButton.Name = "searchStateButton";
            this.searchStateButton.TabStop = false;
            this.searchStateButton.Click += new System.EventHandler(this.searchStateButton_Click);
            // 
            // resultsStateButton
            // 
            this.resultsStateButton.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.results_button_up;
            resources.ApplyResources(this.resultsStateButton, "resultsStateButton");
            this.resultsStateButton.Name = "resultsStateButton";
            this.resultsStateButton.TabStop = false;
            this.resultsStateButton.Click += new System.EventHandler(this.resultsStateButton_Click);
            // 
            // getStateButton
            // 
            this.getStateButton.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.get_button_up;
            resources.ApplyResources(this.getStateButton, "getStateButton");
            this.getStateButton.Name = "getStateButton";
            this.getStateButton.TabStop = false;
            this.getStateButton.Click += new System.EventHandler(this.getStateButton_Click);
            // 
            // sidePanel
            // 
            resources.ApplyResources(this.sidePanel, "sidePanel");
            this.sidePanel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.sidePanel.Name = "sidePanel";
            // 
            // searchPageControl
            // 
            this.searchPageControl.BackColor = System.Drawing.SystemColors.Window;
            this.searchPageControl.BuddyFindDataControl = null;
            this.searchPageControl.BuddyResultsPageControl = null;
            this.searchPageControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.searchPageControl.LatestRefreshImagesWorkerThread = null;
            this.searchPageControl.Location = new System.Drawing.Point(59, 0);
            this.searchPageControl.Name = "searchPageControl";
            this.searchPageControl.SearchDirty = true;
            this.searchPageControl.Size = new System.Drawing.Size(357, 362);
            this.searchPageControl.TabIndex = 18;
            // 
            // resultsPageControl
            // 
            this.resultsPageControl.BackColor = System.Drawing.SystemColors.Window;
            this.resultsPageControl.BuddyFindDataControl = null;
            this.resultsPageControl.BuddySearchPageControl = null;
            this.resultsPageControl.DapSelectionsDirty = true;
            this.resultsPageControl.DesktopSelectionsDirty = true;
            this.resultsPageControl.ImageSelectionsDirty = true;
            this.resultsPageControl.Location = new System.Drawing.Point(59, 0);
            this.resultsPageControl.Name = "resultsPageControl";
            this.resultsPageControl.Size = new System.Drawing.Size(357, 362);
            this.resultsPageControl.TabIndex = 17;
            this.resultsPageControl.WebSelectionsDirty = true;
            // 
            // getPageControl
            // 
            this.getPageControl.BackColor = System.Drawing.SystemColors.Window;
            this.getPageControl.BuddyFindDataControl = null;
            this.getPageControl.BuddyResultsPageControl = null;
            this.getPageControl.BuddySearchPageControl = null;
            this.getPageControl.Location = new System.Drawing.Point(59, 0);
            this.getPageControl.Name = "getPageControl";
            this.getPageControl.Size = new System.Drawing.Size(357, 362);
            this.getPageControl.TabIndex = 16;
            // 
            // FindDataControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.searchPageControl);
            this.Controls.Add(this.resultsPageControl);
            this.Controls.Add(this.getPageControl);
            this.Controls.Add(this.getStateButton);
            this.Controls.Add(this.resultsStateButton);
            this.Controls.Add(this.searchStateButton);
            this.Controls.Add(this.sidePanel);
            this.Name = "FindDataControl";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.FindDataControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.searchStateButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsStateButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.getStateButton)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox searchStateButton;
        private System.Windows.Forms.PictureBox resultsStateButton;
        private System.Windows.Forms.PictureBox getStateButton;
        private System.Windows.Forms.Panel sidePanel;
        private GetPageControl getPageControl;
        private ResultsPageControl resultsPageControl;
        private SearchPageControl searchPageControl;
    }
}
