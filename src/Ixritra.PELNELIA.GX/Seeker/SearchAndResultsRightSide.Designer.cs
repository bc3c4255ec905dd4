namespace Ixritra.PELNELIA.GX.Seeker
{
    partial class SearchAndResultsRightSide
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelTop;
        private Ixritra.GX.Controls.BetterComboBox betterComboBoxMapAndRegionSource;
        private Ixritra.GX.Controls.LabelControl lMapAnRegionSource;
        private System.Windows.Forms.TabControl rightSideTabControl;
        private System.Windows.Forms.TabPage tabPageMap;
        private System.Windows.Forms.TabPage tabPageAdvancedSearch;
        private System.Windows.Forms.TabPage tabPageMetadata;
        private System.Windows.Forms.RadioButton rbIntersetEntirelyWithin;
        private System.Windows.Forms.RadioButton rbIntersetOverlapping;
        private FindData.UtilityControls.StructuredQuery structuredQuery;
        private MapControl mapControl;
        private System.Windows.Forms.Panel panelMap;
        private System.Windows.Forms.WebBrowser metadataWebBrowser;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.ToolTip searchRightSideToolTip;
        private System.Windows.Forms.Label labelIncludeDatasets;
        private System.Windows.Forms.Label labelSMQ;
        private System.Windows.Forms.Panel panelSearchButton;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.Panel panelSearchFiles;
        private System.Windows.Forms.Button buttonSearchFileSave;
        private System.Windows.Forms.Button buttonSearchFileLoad;
        private System.Windows.Forms.ComboBox comboBoxSearchFiles;
        private System.Windows.Forms.Button buttonSearchFileBrowse;
        private System.Windows.Forms.Timer timerRefreshBrowserMap;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchAndResultsRightSide));
            this.panelTop = new System.Windows.Forms.Panel();
            this.betterComboBoxMapAndRegionSource = new Ixritra.GX.Controls.BetterComboBox();
            this.lMapAnRegionSource = new Ixritra.GX.Controls.LabelControl();
            this.rightSideTabControl = new System.Windows.Forms.TabControl();
            this.tabPageMap = new System.Windows.Forms.TabPage();
            this.panelMap = new System.Windows.Forms.Panel();
            this.mapControl = new Ixritra.PELNELIA.GX.Seeker.MapControl();
            this.tabPageAdvancedSearch = new System.Windows.Forms.TabPage();
            this.panelSearchFiles = new System.Windows.Forms.Panel();
            this.buttonSearchFileBrowse = new System.Windows.Forms.Button();
            this.comboBoxSearchFiles = new System.Windows.Forms.ComboBox();
            this.buttonSearchFileSave = new System.Windows.Forms.Button();
            this.buttonSearchFileLoad = new System.Windows.Forms.Button();
            this.panelSearchButton = new System.Windows.Forms.Panel();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.labelSMQ = new System.Windows.Forms.Label();
            this.rbIntersetEntirelyWithin = new System.Windows.Forms.RadioButton();
            this.labelIncludeDatasets = new System.Windows.Forms.Label();
            this.rbIntersetOverlapping = new System.Windows.Forms.RadioButton();
            this.structuredQuery = new Ixritra.PELNELIA.GX.Seeker.FindData.UtilityControls.StructuredQuery();
            this.tabPageMetadata = new System.Windows.Forms.TabPage();
            this.metadataWebBrowser = new System.Windows.Forms.WebBrowser();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.searchRightSideToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.timerRefreshBrowserMap = new System.Windows.Forms.Timer(this.components);
            this.panelTop.SuspendLayout();
            this.rightSideTabControl.SuspendLayout();
            this.tabPageMap.SuspendLayout();
            this.panelMap.SuspendLayout();
            this.tabPageAdvancedSearch.SuspendLayout();
            this.panelSearchFiles.SuspendLayout();
            this.panelSearchButton.SuspendLayout();
            this.tabPageMetadata.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Controls.Add(this.betterComboBoxMapAndRegionSource);
            this.panelTop.Controls.Add(this.lMapAnRegionSource);
            this.panelTop.MaximumSize = new System.Drawing.Size(11667, 32);
            this.panelTop.MinimumSize = new System.Drawing.Size(0, 32);
            this.panelTop.Name = "panelTop";
            // 
            // betterComboBoxMapAndRegionSource
            // 
            resources.ApplyResources(this.betterComboBoxMapAndRegionSource, "betterComboBoxMapAndRegionSource");
            this.betterComboBoxMapAndRegionSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.betterComboBoxMapAndRegionSource.FormattingEnabled = true;
            this.betterComboBoxMapAndRegionSource.Name = "betterComboBoxMapAndRegionSource";
            this.searchRightSideToolTip.SetToolTip(this.betterComboBoxMapAndRegionSource, resources.GetString("betterComboBoxMapAndRegionSource.ToolTip"));
            this.betterComboBoxMapAndRegionSource.SelectedIndexChanged += new System.EventHandler(this.betterComboBoxMapAndRegionSource_SelectedIndexChanged);
            // 
            // lMapAnRegionSource
            // 
            resources.ApplyResources(this.lMapAnRegionSource, "lMapAnRegionSource");
            this.lMapAnRegionSource.BuddyControl = this.betterComboBoxMapAndRegionSource;
            this.lMapAnRegionSource.Name = "lMapAnRegionSource";
            // 
            // rightSideTabControl
            // 
            resources.ApplyResources(this.rightSideTabControl, "rightSideTabControl");
            this.rightSideTabControl.Controls.Add(this.tabPageMap);
            this.rightSideTabControl.Controls.Add(this.tabPageAdvancedSearch);
            this.rightSideTabControl.Controls.Add(this.tabPageMetadata);
            this.rightSideTabControl.Name = "rightSideTabControl";
            this.rightSideTabControl.SelectedIndex = 0;
            // 
            // tabPageMap
            // 
            this.tabPageMap.Controls.Add(this.panelMap);
            resources.ApplyResources(this.tabPageMap, "tabPageMap");
            this.tabPageMap.Name = "tabPageMap";
            this.tabPageMap.UseVisualStyleBackColor = true;
            // 
            // panelMap
            // 
            this.panelMap.Controls.Add(this.mapControl);
            resources.ApplyResources(this.panelMap, "panelMap");
            this.panelMap.Name = "panelMap";
            // 
            // mapControl
            // 
            this.mapControl.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.mapControl, "mapControl");
            this.mapControl.Name = "mapControl";
            // 
            // tabPageAdvancedSearch
            // 
            this.tabPageAdvancedSearch.Controls.Add(this.panelSearchFiles);
            this.tabPageAdvancedSearch.Controls.Add(this.panelSearchButton);
            this.tabPageAdvancedSearch.Controls.Add(this.labelSMQ);
            this.tabPageAdvancedSearch.Controls.Add(this.rbIntersetEntirelyWithin);
            this.tabPageAdvancedSearch.Controls.Add(this.labelIncludeDatasets);
            this.tabPageAdvancedSearch.Controls.Add(this.rbIntersetOverlapping);
            this.tabPageAdvancedSearch.Controls.Add(this.structuredQuery);
            resources.ApplyResources(this.tabPageAdvancedSearch, "tabPageAdvancedSearch");
            this.tabPageAdvancedSearch.Name = "tabPageAdvancedSearch";
            this.tabPageAdvancedSearch.UseVisualStyleBackColor = true;
            // 
            // panelSearchFiles
            // 
            resources.ApplyResources(this.panelSearchFiles, "panelSearchFiles");
            this.panelSearchFiles.Controls.Add(this.buttonSearchFileBrowse);
            this.panelSearchFiles.Controls.Add(this.comboBoxSearchFiles);
            this.panelSearchFiles.Controls.Add(this.buttonSearchFileSave);
            this.panelSearchFiles.Controls.Add(this.buttonSearchFileLoad);
            this.panelSearchFiles.Name = "panelSearchFiles";
            // 
            // buttonSearchFileBrowse
            // 
            resources.ApplyResources(this.buttonSearchFileBrowse, "buttonSearchFileBrowse");
            this.buttonSearchFileBrowse.Name = "buttonSearchFileBrowse";
            this.buttonSearchFileBrowse.UseVisualStyleBackColor = true;
            this.buttonSearchFileBrowse.Click += new System.EventHandler(this.buttonSearchFileBrowse_Click);
            // 
            // comboBoxSearchFiles
            // 
            this.comboBoxSearchFiles.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSearchFiles, "comboBoxSearchFiles");
            this.comboBoxSearchFiles.Name = "comboBoxSearchFiles";
            this.comboBoxSearchFiles.SelectedValueChanged += new System.EventHandler(this.comboBoxSearchFiles_SelectedIndexChanged);
            this.comboBoxSearchFiles.TextChanged += new System.EventHandler(this.comboBoxSearchFiles_TextChanged);
            this.comboBoxSearchFiles.Enter += new System.EventHandler(this.comboBoxSearchFiles_Enter);
            this.comboBoxSearchFiles.Leave += new System.EventHandler(this.comboBoxSearchFiles_Leave);
            // 
            // buttonSearchFileSave
            // 
            resources.ApplyResources(this.buttonSearchFileSave, "buttonSearchFileSave");
            this.buttonSearchFileSave.Name = "buttonSearchFileSave";
            this.searchRightSideToolTip.SetToolTip(this.buttonSearchFileSave, resources.GetString("buttonSearchFileSave.ToolTip"));
            this.buttonSearchFileSave.UseVisualStyleBackColor = true;
            this.buttonSearchFileSave.Click += new System.EventHandler(this.buttonSearchFileSave_Click);
            // 
            // buttonSearchFileLoad
            // 
            resources.ApplyResources(this.buttonSearchFileLoad, "buttonSearchFileLoad");
            this.buttonSearchFileLoad.Name = "buttonSearchFileLoad";
            this.searchRightSideToolTip.SetToolTip(this.buttonSearchFileLoad, resources.GetString("buttonSearchFileLoad.ToolTip"));
            this.buttonSearchFileLoad.UseVisualStyleBackColor = true;
            this.buttonSearchFileLoad.Click += new System.EventHandler(this.buttonSearchFileLoad_Click);
            // 
            // panelSearchButton
            // 
            this.panelSearchButton.BackColor = System.Drawing.Color.LightGray;
            this.panelSearchButton.Controls.Add(this.buttonSearch);
            resources.ApplyResources(this.panelSearchButton, "panelSearchButton");
            this.panelSearchButton.Name = "panelSearchButton";
            // 
            // buttonSearch
            // 
            resources.ApplyResources(this.buttonSearch, "buttonSearch");
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // labelSMQ
            // 
            resources.ApplyResources(this.labelSMQ, "labelSMQ");
            this.labelSMQ.Name = "labelSMQ";
            // 
            // rbIntersetEntirelyWithin
            // 
            resources.ApplyResources(this.rbIntersetEntirelyWithin, "rbIntersetEntirelyWithin");
            this.rbIntersetEntirelyWithin.Name = "rbIntersetEntirelyWithin";
            this.rbIntersetEntirelyWithin.TabStop = true;
            this.rbIntersetEntirelyWithin.UseVisualStyleBackColor = true;
            // 
            // labelIncludeDatasets
            // 
            resources.ApplyResources(this.labelIncludeDatasets, "labelIncludeDatasets");
            this.labelIncludeDatasets.Name = "labelIncludeDatasets";
            // 
            // rbIntersetOverlapping
            // 
            resources.ApplyResources(this.rbIntersetOverlapping, "rbIntersetOverlapping");
            this.rbIntersetOverlapping.Checked = true;
            this.rbIntersetOverlapping.Name = "rbIntersetOverlapping";
            this.rbIntersetOverlapping.TabStop = true;
            this.rbIntersetOverlapping.UseVisualStyleBackColor = true;
            // 
            // structuredQuery
            // 
            resources.ApplyResources(this.structuredQuery, "structuredQuery");
            this.structuredQuery.Name = "structuredQuery";
            this.structuredQuery.QueryText = "";
            this.structuredQuery.ShowAdvancedSearch += new System.EventHandler(this.ShowAdvancedSearch);
            this.structuredQuery.HideAdvancedSearch += new System.EventHandler(this.HideAdvancedSearch);
            // 
            // tabPageMetadata
            // 
            this.tabPageMetadata.Controls.Add(this.metadataWebBrowser);
            resources.ApplyResources(this.tabPageMetadata, "tabPageMetadata");
            this.tabPageMetadata.Name = "tabPageMetadata";
            this.tabPageMetadata.UseVisualStyleBackColor = true;
            // 
            // metadataWebBrowser
            // 
            resources.ApplyResources(this.metadataWebBrowser, "metadataWebBrowser");
            this.metadataWebBrowser.Name = "metadataWebBrowser";
            this.metadataWebBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.CheckToDisplayWrongStylesheetMessage);
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // timerRefreshBrowserMap
            // 
            this.timerRefreshBrowserMap.Interval = 500;
            this.timerRefreshBrowserMap.Tick += new System.EventHandler(this.timerRefreshBrowserMap_Tick);
            // 
            // SearchAndResultsRightSide
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.rightSideTabControl);
            this.Name = "SearchAndResultsRightSide";
            this.Load += new System.EventHandler(this.SearchAndResultsRightSide_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.rightSideTabControl.ResumeLayout(false);
            this.tabPageMap.ResumeLayout(false);
            this.panelMap.ResumeLayout(false);
            this.tabPageAdvancedSearch.ResumeLayout(false);
            this.tabPageAdvancedSearch.PerformLayout();
            this.panelSearchFiles.ResumeLayout(false);
            this.panelSearchFiles.PerformLayout();
            this.panelSearchButton.ResumeLayout(false);
            this.panelSearchButton.PerformLayout();
            this.tabPageMetadata.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
