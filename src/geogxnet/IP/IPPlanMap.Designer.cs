namespace Ixritra.GX.IP
{
    partial class IPPlanMap
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPPlanMap));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            this.mapName = new Ixritra.GX.Controls.FileEditControl();
            this.gridFile = new Ixritra.GX.Controls.FileEditControl();
            this.colorMethod = new Ixritra.GX.Controls.ComboBoxControl();
            this.colorZones = new Ixritra.GX.Controls.ColorZoneEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.templateLabel = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.databaseLabel = new Ixritra.GX.Controls.LabelControl();
            this.ipElectrodeTabControl = new System.Windows.Forms.TabControl();
            this.tabPageIP = new System.Windows.Forms.TabPage();
            this.zoneFileLabel = new Ixritra.GX.Controls.LabelControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.ipElectrodeTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // mapName
            // 
            resources.ApplyResources(this.mapName, "mapName");
            this.mapName.BrowseListItems = null;
            this.mapName.ErrorProviderBuddy = null;
            this.mapName.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.SAVE;
            this.mapName.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Maps};
            this.mapName.INIComponent = null;
            this.mapName.Name = "mapName";
            this.mapName.RequiredFileExtension = "";
            // 
            // gridFile
            // 
            resources.ApplyResources(this.gridFile, "gridFile");
            this.gridFile.BrowseListItems = null;
            this.gridFile.DisplayOverwritePromptgDuringValidation = Ixritra.GX.Controls.DisplayOverwritePromptDuringValidationEnum.NO;
            this.gridFile.ErrorProviderBuddy = null;
            this.gridFile.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.YES;
            this.gridFile.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Grid};
            this.gridFile.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.APPEAR_BELOW;
            this.gridFile.INIComponent = null;
            this.gridFile.Name = "gridFile";
            this.gridFile.Required = false;
            this.gridFile.RequiredFileExtension = "";
            // 
            // colorMethod
            // 
            resources.ApplyResources(this.colorMethod, "colorMethod");
            this.colorMethod.DataSource = null;
            this.colorMethod.DefaultValue = "";
            this.colorMethod.ErrorProviderBuddy = null;
            this.colorMethod.Force = true;
            this.colorMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.APPEAR_BELOW;
            this.colorMethod.INIComponent = null;
            this.colorMethod.Name = "colorMethod";
            this.colorMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.NAME;
            // 
            // colorZones
            // 
            resources.ApplyResources(this.colorZones, "colorZones");
            this.colorZones.Brightness = 0D;
            this.colorZones.ErrorProviderBuddy = null;
            this.colorZones.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.APPEAR_BELOW;
            this.colorZones.INIComponent = null;
            this.colorZones.Name = "colorZones";
            this.colorZones.Reversed = false;
            this.colorZones.ZoneFile = "";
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
            // templateLabel
            // 
            this.templateLabel.BuddyControl = this.gridFile;
            resources.ApplyResources(this.templateLabel, "templateLabel");
            this.templateLabel.Name = "templateLabel";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "IP_PLAN_MAP";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.mapName;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "MAP";
            stringParameter2.BuddyControl = this.gridFile;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "GRID";
            stringParameter3.BuddyControl = this.colorMethod;
            stringParameter3.DefaultValue = "0";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "METHOD";
            stringParameter4.BuddyControl = this.colorZones;
            stringParameter4.DefaultValue = "";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "COLOR";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4};
            // 
            // databaseLabel
            // 
            this.databaseLabel.BuddyControl = this.mapName;
            resources.ApplyResources(this.databaseLabel, "databaseLabel");
            this.databaseLabel.Name = "databaseLabel";
            // 
            // ipElectrodeTabControl
            // 
            resources.ApplyResources(this.ipElectrodeTabControl, "ipElectrodeTabControl");
            this.ipElectrodeTabControl.Controls.Add(this.tabPageIP);
            this.ipElectrodeTabControl.Name = "ipElectrodeTabControl";
            this.ipElectrodeTabControl.SelectedIndex = 0;
            // 
            // tabPageIP
            // 
            resources.ApplyResources(this.tabPageIP, "tabPageIP");
            this.tabPageIP.Name = "tabPageIP";
            this.tabPageIP.UseVisualStyleBackColor = true;
            // 
            // zoneFileLabel
            // 
            this.zoneFileLabel.BuddyControl = this.colorZones;
            resources.ApplyResources(this.zoneFileLabel, "zoneFileLabel");
            this.zoneFileLabel.Name = "zoneFileLabel";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.colorMethod;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // IPPlanMap
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.colorZones);
            this.Controls.Add(this.zoneFileLabel);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.colorMethod);
            this.Controls.Add(this.mapName);
            this.Controls.Add(this.ipElectrodeTabControl);
            this.Controls.Add(this.databaseLabel);
            this.Controls.Add(this.gridFile);
            this.Controls.Add(this.templateLabel);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "selrivan.Ixritra_GX_IP_Plan_Map";
            this.Name = "IPPlanMap";
            this.m_panelButtons.ResumeLayout(false);
            this.ipElectrodeTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.FileEditControl gridFile;
        private Ixritra.GX.Controls.LabelControl templateLabel;
        private Ixritra.GX.Controls.INI ini;
        private Controls.FileEditControl mapName;
        private Controls.LabelControl databaseLabel;
        private System.Windows.Forms.TabControl ipElectrodeTabControl;
        private System.Windows.Forms.TabPage tabPageIP;
        private Ixritra.GX.Controls.ColorZoneEditControl colorZones;
        private Ixritra.GX.Controls.LabelControl zoneFileLabel;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.ComboBoxControl colorMethod;
    }
}
