namespace Ixritra.GX.DrillHole {
    partial class MultipleSectionTracePlot {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultipleSectionTracePlot));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            this.selection = new Ixritra.GX.Controls.ComboBoxControl();
            this.maps = new Ixritra.GX.Controls.FileEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.selectionLabel = new Ixritra.GX.Controls.LabelControl();
            this.mapsLabel = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.editPropertiesButton = new Ixritra.GX.Controls.ButtonControl();
            this.numberOfSectionsLabel = new Ixritra.GX.Controls.LabelControl();
            this.numberOfSections = new Ixritra.GX.Controls.EditIntControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // selection
            // 
            resources.ApplyResources(this.selection, "selection");
            this.selection.DataSource = null;
            this.selection.DefaultValue = "";
            this.selection.ErrorProviderBuddy = null;
            this.selection.Force = true;
            this.selection.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LimitToLeftAnchor;
            this.selection.INIComponent = null;
            this.selection.Name = "selection";
            this.selection.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.ListName;
            this.selection.SelectedValueChanged += new System.EventHandler(this.selection_SelectedValueChanged);
            // 
            // maps
            // 
            resources.ApplyResources(this.maps, "maps");
            this.maps.BrowseListItems = null;
            this.maps.ErrorProviderBuddy = null;
            this.maps.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.DoNotVerify;
            this.maps.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Open;
            this.maps.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.All};
            this.maps.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LimitToLeftAnchor;
            this.maps.INIComponent = null;
            this.maps.MultipleFiles = true;
            this.maps.Name = "maps";
            this.maps.RequiredFileExtension = "";
            this.maps.Browsed += new System.EventHandler(this.maps_Browsed);
            this.maps.FileTextChanged += new System.EventHandler(this.maps_Browsed);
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
            // selectionLabel
            // 
            resources.ApplyResources(this.selectionLabel, "selectionLabel");
            this.selectionLabel.BuddyControl = this.selection;
            this.selectionLabel.Name = "selectionLabel";
            // 
            // mapsLabel
            // 
            resources.ApplyResources(this.mapsLabel, "mapsLabel");
            this.mapsLabel.BuddyControl = this.maps;
            this.mapsLabel.Name = "mapsLabel";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "DHMULTISECTIONTRACE";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.selection;
            stringParameter1.DefaultValue = "O";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "SELECTION";
            stringParameter2.BuddyControl = this.maps;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "MAPS";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2};
            // 
            // editPropertiesButton
            // 
            resources.ApplyResources(this.editPropertiesButton, "editPropertiesButton");
            this.editPropertiesButton.BackColor = System.Drawing.SystemColors.Control;
            this.editPropertiesButton.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LimitToLeftAnchor;
            this.editPropertiesButton.Name = "editPropertiesButton";
            this.editPropertiesButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.editPropertiesButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.editPropertiesButton.UseVisualStyleBackColor = true;
            this.editPropertiesButton.Click += new System.EventHandler(this.editPropertiesButton_Click);
            // 
            // numberOfSectionsLabel
            // 
            resources.ApplyResources(this.numberOfSectionsLabel, "numberOfSectionsLabel");
            this.numberOfSectionsLabel.BuddyControl = this.numberOfSections;
            this.numberOfSectionsLabel.Name = "numberOfSectionsLabel";
            // 
            // numberOfSections
            // 
            this.numberOfSections.DefaultValue = -2147483647;
            this.numberOfSections.ErrorProviderBuddy = null;
            resources.ApplyResources(this.numberOfSections, "numberOfSections");
            this.numberOfSections.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LimitToLeftAnchor;
            this.numberOfSections.INIComponent = null;
            this.numberOfSections.MaximumLength = 32767;
            this.numberOfSections.MaximumValue = -2147483647;
            this.numberOfSections.MinimumValue = -2147483647;
            this.numberOfSections.Name = "numberOfSections";
            this.numberOfSections.ReadOnly = true;
            this.numberOfSections.Required = false;
            this.numberOfSections.Value = -2147483647;
            // 
            // MultipleSectionTracePlot
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.numberOfSections);
            this.Controls.Add(this.numberOfSectionsLabel);
            this.Controls.Add(this.editPropertiesButton);
            this.Controls.Add(this.selection);
            this.Controls.Add(this.mapsLabel);
            this.Controls.Add(this.maps);
            this.Controls.Add(this.selectionLabel);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_DrillHole_MultipleDatabaseSectionPlot";
            this.Name = "MultipleSectionTracePlot";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.LabelControl selectionLabel;
        private Ixritra.GX.Controls.FileEditControl maps;
        private Ixritra.GX.Controls.LabelControl mapsLabel;
        private Ixritra.GX.Controls.INI ini;

        private Ixritra.GX.Controls.ComboBoxControl selection;
        private Ixritra.GX.Controls.ButtonControl editPropertiesButton;
        private Ixritra.GX.Controls.EditIntControl numberOfSections;
        private Ixritra.GX.Controls.LabelControl numberOfSectionsLabel;
    }


}
