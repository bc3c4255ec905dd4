namespace Ixritra.GX.DrillHole
{
    partial class GeologyTopBottomSurface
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeologyTopBottomSurface));
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter2 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter5 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter6 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter7 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.RealParameter realParameter3 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter4 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter5 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter6 = new Ixritra.GX.Controls.RealParameter();
            this.m_editRealControl_NCRadius = new Ixritra.GX.Controls.EditRealControl();
            this.m_editRealControl_CS = new Ixritra.GX.Controls.EditRealControl();
            this.m_fileEditControl_Grid = new Ixritra.GX.Controls.FileEditControl();
            this.m_comboBoxControl_Surface = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_comboBoxControl_Chan = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_comboBoxControl_Geology = new Ixritra.GX.Controls.ComboBoxControl();
            this.colourTable = new Ixritra.GX.Controls.ColorZoneEditControl();
            this.m_comboBoxControl_GriddingMethod = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_comboBoxControl_Layer = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_editRealControl_SRD = new Ixritra.GX.Controls.EditRealControl();
            this.m_editRealControl_Tension = new Ixritra.GX.Controls.EditRealControl();
            this.m_editRealControl_BKD = new Ixritra.GX.Controls.EditRealControl();
            this.m_editRealControl_Gap = new Ixritra.GX.Controls.EditRealControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnAdvanced = new Ixritra.GX.Controls.AdvancedButtonControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.m_labelControl_Grid = new Ixritra.GX.Controls.LabelControl();
            this.m_labelControl_Surface = new Ixritra.GX.Controls.LabelControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.m_labelControl_Chan = new Ixritra.GX.Controls.LabelControl();
            this.m_labelControl_Geology = new Ixritra.GX.Controls.LabelControl();
            this.m_label_NCRadius = new Ixritra.GX.Controls.LabelControl();
            this.m_labelControl_ColorTable = new Ixritra.GX.Controls.LabelControl();
            this.m_labelControl_GriddingMethod = new Ixritra.GX.Controls.LabelControl();
            this.m_label_Gap = new Ixritra.GX.Controls.LabelControl();
            this.m_groupBoxControlGriddingOptions = new Ixritra.GX.Controls.GroupBoxControl();
            this.m_labelControl_Tension = new Ixritra.GX.Controls.LabelControl();
            this.m_labelControl_SRD = new Ixritra.GX.Controls.LabelControl();
            this.m_labelControl_BKD = new Ixritra.GX.Controls.LabelControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.iniGeoSurface = new Ixritra.GX.Controls.INI(this.components);
            this.iniLithoVoxel = new Ixritra.GX.Controls.INI(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_panelButtons.SuspendLayout();
            this.m_groupBoxControlGriddingOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_editRealControl_NCRadius
            // 
            resources.ApplyResources(this.m_editRealControl_NCRadius, "m_editRealControl_NCRadius");
            this.m_editRealControl_NCRadius.ErrorProviderBuddy = null;
            this.m_editRealControl_NCRadius.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAnchorConstant;
            this.m_editRealControl_NCRadius.MaximumLength = 32767;
            this.m_editRealControl_NCRadius.MaximumValueInclusive = false;
            this.m_editRealControl_NCRadius.MinimumValue = 0D;
            this.m_editRealControl_NCRadius.Name = "m_editRealControl_NCRadius";
            this.m_editRealControl_NCRadius.Required = false;
            this.m_editRealControl_NCRadius.Value = -1E+32D;
            // 
            // m_editRealControl_CS
            // 
            resources.ApplyResources(this.m_editRealControl_CS, "m_editRealControl_CS");
            this.m_editRealControl_CS.BitmapButton = true;
            this.m_editRealControl_CS.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.m_editRealControl_CS.ErrorProviderBuddy = null;
            this.m_editRealControl_CS.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAnchorConstant;
            this.m_editRealControl_CS.MaximumLength = 32767;
            this.m_editRealControl_CS.MinimumValue = 0D;
            this.m_editRealControl_CS.MinimumValueInclusive = false;
            this.m_editRealControl_CS.Name = "m_editRealControl_CS";
            this.m_editRealControl_CS.Required = false;
            this.m_editRealControl_CS.Value = -1E+32D;
            this.m_editRealControl_CS.BtnClick += new System.EventHandler(this.AutoCellSize);
            // 
            // m_fileEditControl_Grid
            // 
            resources.ApplyResources(this.m_fileEditControl_Grid, "m_fileEditControl_Grid");
            this.m_fileEditControl_Grid.ErrorProviderBuddy = null;
            this.m_fileEditControl_Grid.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.m_fileEditControl_Grid.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.All};
            this.m_fileEditControl_Grid.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAnchorConstant;
            this.m_fileEditControl_Grid.Name = "m_fileEditControl_Grid";
            // 
            // m_comboBoxControl_Surface
            // 
            resources.ApplyResources(this.m_comboBoxControl_Surface, "m_comboBoxControl_Surface");
            this.m_comboBoxControl_Surface.DataSource = null;
            this.m_comboBoxControl_Surface.DefaultValue = "top";
            this.m_comboBoxControl_Surface.ErrorProviderBuddy = null;
            this.m_comboBoxControl_Surface.Force = true;
            this.m_comboBoxControl_Surface.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAnchorConstant;
            this.m_comboBoxControl_Surface.Name = "m_comboBoxControl_Surface";
            this.m_comboBoxControl_Surface.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.m_comboBoxControl_Surface.SelectedValueChanged += new System.EventHandler(this.m_comboBoxControl_Surface_SelectedValueChanged);
            // 
            // m_comboBoxControl_Chan
            // 
            resources.ApplyResources(this.m_comboBoxControl_Chan, "m_comboBoxControl_Chan");
            this.m_comboBoxControl_Chan.DataSource = null;
            this.m_comboBoxControl_Chan.DefaultValue = "";
            this.m_comboBoxControl_Chan.ErrorProviderBuddy = null;
            this.m_comboBoxControl_Chan.Force = true;
            this.m_comboBoxControl_Chan.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAnchorConstant;
            this.m_comboBoxControl_Chan.Name = "m_comboBoxControl_Chan";
            this.m_comboBoxControl_Chan.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.m_comboBoxControl_Chan.Required = true;
            this.m_comboBoxControl_Chan.SelectedValueChanged += new System.EventHandler(this.m_comboBoxControl_Chan_SelectedValueChanged);
            // 
            // m_comboBoxControl_Geology
            // 
            resources.ApplyResources(this.m_comboBoxControl_Geology, "m_comboBoxControl_Geology");
            this.m_comboBoxControl_Geology.DataSource = null;
            this.m_comboBoxControl_Geology.DefaultValue = "";
            this.m_comboBoxControl_Geology.ErrorProviderBuddy = null;
            this.m_comboBoxControl_Geology.Force = true;
            this.m_comboBoxControl_Geology.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAnchorConstant;
            this.m_comboBoxControl_Geology.Name = "m_comboBoxControl_Geology";
            this.m_comboBoxControl_Geology.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.m_comboBoxControl_Geology.Required = true;
            this.m_comboBoxControl_Geology.SelectedValueChanged += new System.EventHandler(this.m_comboBoxControl_Geology_SelectedValueChanged);
            // 
            // colourTable
            // 
            this.colourTable.Brightness = 0D;
            this.colourTable.ErrorProviderBuddy = null;
            resources.ApplyResources(this.colourTable, "colourTable");
            this.colourTable.Name = "colourTable";
            this.colourTable.Reversed = false;
            this.colourTable.ToolTipControl = this.toolTip;
            this.colourTable.ZoneFile = "";
            // 
            // m_comboBoxControl_GriddingMethod
            // 
            resources.ApplyResources(this.m_comboBoxControl_GriddingMethod, "m_comboBoxControl_GriddingMethod");
            this.m_comboBoxControl_GriddingMethod.DataSource = null;
            this.m_comboBoxControl_GriddingMethod.DefaultValue = "minimum curvature";
            this.m_comboBoxControl_GriddingMethod.ErrorProviderBuddy = null;
            this.m_comboBoxControl_GriddingMethod.Force = true;
            this.m_comboBoxControl_GriddingMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAnchorConstant;
            this.m_comboBoxControl_GriddingMethod.Name = "m_comboBoxControl_GriddingMethod";
            this.m_comboBoxControl_GriddingMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.m_comboBoxControl_GriddingMethod.SelectedValueChanged += new System.EventHandler(this.m_comboBoxControl_GriddingMethod_SelectedValueChanged);
            // 
            // m_comboBoxControl_Layer
            // 
            resources.ApplyResources(this.m_comboBoxControl_Layer, "m_comboBoxControl_Layer");
            this.m_comboBoxControl_Layer.DataSource = null;
            this.m_comboBoxControl_Layer.DefaultValue = "first layer";
            this.m_comboBoxControl_Layer.ErrorProviderBuddy = null;
            this.m_comboBoxControl_Layer.Force = true;
            this.m_comboBoxControl_Layer.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAnchorConstant;
            this.m_comboBoxControl_Layer.Name = "m_comboBoxControl_Layer";
            this.m_comboBoxControl_Layer.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.m_comboBoxControl_Layer.SelectedValueChanged += new System.EventHandler(this.m_comboBoxControl_Layer_SelectedValueChanged);
            // 
            // m_editRealControl_SRD
            // 
            resources.ApplyResources(this.m_editRealControl_SRD, "m_editRealControl_SRD");
            this.m_editRealControl_SRD.ErrorProviderBuddy = null;
            this.m_editRealControl_SRD.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAnchorConstant;
            this.m_editRealControl_SRD.MaximumLength = 32767;
            this.m_editRealControl_SRD.MaximumValueInclusive = false;
            this.m_editRealControl_SRD.MinimumValue = 0D;
            this.m_editRealControl_SRD.Name = "m_editRealControl_SRD";
            this.m_editRealControl_SRD.Required = false;
            this.m_editRealControl_SRD.Value = -1E+32D;
            // 
            // m_editRealControl_Tension
            // 
            resources.ApplyResources(this.m_editRealControl_Tension, "m_editRealControl_Tension");
            this.m_editRealControl_Tension.DefaultValue = 0D;
            this.m_editRealControl_Tension.ErrorProviderBuddy = null;
            this.m_editRealControl_Tension.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAnchorConstant;
            this.m_editRealControl_Tension.MaximumLength = 32767;
            this.m_editRealControl_Tension.MaximumValue = 1D;
            this.m_editRealControl_Tension.MinimumValue = 0D;
            this.m_editRealControl_Tension.Name = "m_editRealControl_Tension";
            this.m_editRealControl_Tension.Required = false;
            this.m_editRealControl_Tension.Value = 0D;
            // 
            // m_editRealControl_BKD
            // 
            resources.ApplyResources(this.m_editRealControl_BKD, "m_editRealControl_BKD");
            this.m_editRealControl_BKD.ErrorProviderBuddy = null;
            this.m_editRealControl_BKD.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAnchorConstant;
            this.m_editRealControl_BKD.MaximumLength = 32767;
            this.m_editRealControl_BKD.Name = "m_editRealControl_BKD";
            this.m_editRealControl_BKD.Required = false;
            this.m_editRealControl_BKD.Value = -1E+32D;
            // 
            // m_editRealControl_Gap
            // 
            resources.ApplyResources(this.m_editRealControl_Gap, "m_editRealControl_Gap");
            this.m_editRealControl_Gap.ErrorProviderBuddy = null;
            this.m_editRealControl_Gap.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAnchorConstant;
            this.m_editRealControl_Gap.MaximumLength = 32767;
            this.m_editRealControl_Gap.MinimumValue = 0D;
            this.m_editRealControl_Gap.MinimumValueInclusive = false;
            this.m_editRealControl_Gap.Name = "m_editRealControl_Gap";
            this.m_editRealControl_Gap.Required = false;
            this.m_editRealControl_Gap.Value = -1E+32D;
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.m_btnAdvanced);
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // m_btnAdvanced
            // 
            resources.ApplyResources(this.m_btnAdvanced, "m_btnAdvanced");
            this.m_btnAdvanced.Name = "m_btnAdvanced";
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
            // m_labelControl_Grid
            // 
            this.m_labelControl_Grid.BuddyControl = this.m_fileEditControl_Grid;
            resources.ApplyResources(this.m_labelControl_Grid, "m_labelControl_Grid");
            this.m_labelControl_Grid.Name = "m_labelControl_Grid";
            // 
            // m_labelControl_Surface
            // 
            this.m_labelControl_Surface.BuddyControl = this.m_comboBoxControl_Surface;
            resources.ApplyResources(this.m_labelControl_Surface, "m_labelControl_Surface");
            this.m_labelControl_Surface.Name = "m_labelControl_Surface";
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.m_editRealControl_CS;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // m_labelControl_Chan
            // 
            this.m_labelControl_Chan.BuddyControl = this.m_comboBoxControl_Chan;
            resources.ApplyResources(this.m_labelControl_Chan, "m_labelControl_Chan");
            this.m_labelControl_Chan.Name = "m_labelControl_Chan";
            // 
            // m_labelControl_Geology
            // 
            this.m_labelControl_Geology.BuddyControl = this.m_comboBoxControl_Geology;
            resources.ApplyResources(this.m_labelControl_Geology, "m_labelControl_Geology");
            this.m_labelControl_Geology.Name = "m_labelControl_Geology";
            // 
            // m_label_NCRadius
            // 
            this.m_label_NCRadius.BuddyControl = this.m_editRealControl_NCRadius;
            resources.ApplyResources(this.m_label_NCRadius, "m_label_NCRadius");
            this.m_label_NCRadius.Name = "m_label_NCRadius";
            // 
            // m_labelControl_ColorTable
            // 
            this.m_labelControl_ColorTable.BuddyControl = this.colourTable;
            resources.ApplyResources(this.m_labelControl_ColorTable, "m_labelControl_ColorTable");
            this.m_labelControl_ColorTable.Name = "m_labelControl_ColorTable";
            // 
            // m_labelControl_GriddingMethod
            // 
            this.m_labelControl_GriddingMethod.BuddyControl = this.m_comboBoxControl_GriddingMethod;
            resources.ApplyResources(this.m_labelControl_GriddingMethod, "m_labelControl_GriddingMethod");
            this.m_labelControl_GriddingMethod.Name = "m_labelControl_GriddingMethod";
            // 
            // m_label_Gap
            // 
            this.m_label_Gap.BuddyControl = this.m_editRealControl_Gap;
            resources.ApplyResources(this.m_label_Gap, "m_label_Gap");
            this.m_label_Gap.Name = "m_label_Gap";
            // 
            // m_groupBoxControlGriddingOptions
            // 
            resources.ApplyResources(this.m_groupBoxControlGriddingOptions, "m_groupBoxControlGriddingOptions");
            this.m_groupBoxControlGriddingOptions.Controls.Add(this.m_editRealControl_Tension);
            this.m_groupBoxControlGriddingOptions.Controls.Add(this.m_labelControl_Tension);
            this.m_groupBoxControlGriddingOptions.Controls.Add(this.m_editRealControl_SRD);
            this.m_groupBoxControlGriddingOptions.Controls.Add(this.m_labelControl_SRD);
            this.m_groupBoxControlGriddingOptions.Controls.Add(this.m_labelControl_BKD);
            this.m_groupBoxControlGriddingOptions.Controls.Add(this.m_editRealControl_BKD);
            this.m_groupBoxControlGriddingOptions.Name = "m_groupBoxControlGriddingOptions";
            this.m_groupBoxControlGriddingOptions.TabStop = false;
            // 
            // m_labelControl_Tension
            // 
            this.m_labelControl_Tension.BuddyControl = this.m_editRealControl_Tension;
            resources.ApplyResources(this.m_labelControl_Tension, "m_labelControl_Tension");
            this.m_labelControl_Tension.Name = "m_labelControl_Tension";
            // 
            // m_labelControl_SRD
            // 
            this.m_labelControl_SRD.BuddyControl = this.m_editRealControl_SRD;
            resources.ApplyResources(this.m_labelControl_SRD, "m_labelControl_SRD");
            this.m_labelControl_SRD.Name = "m_labelControl_SRD";
            // 
            // m_labelControl_BKD
            // 
            this.m_labelControl_BKD.BuddyControl = this.m_editRealControl_BKD;
            resources.ApplyResources(this.m_labelControl_BKD, "m_labelControl_BKD");
            this.m_labelControl_BKD.Name = "m_labelControl_BKD";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // iniGeoSurface
            // 
            this.iniGeoSurface.ContainerControl = this;
            this.iniGeoSurface.GroupName = "DHGEOSURFACE";
            this.iniGeoSurface.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.iniGeoSurface.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            realParameter1.BuddyControl = this.m_editRealControl_NCRadius;
            realParameter1.DefaultValue = -1E+32D;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "NONCONTACT_RADIUS";
            realParameter2.BuddyControl = this.m_editRealControl_CS;
            realParameter2.DefaultValue = -1E+32D;
            realParameter2.HelpDescription = "(none)";
            realParameter2.Name = "CELLSIZE";
            this.iniGeoSurface.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1,
        realParameter2};
            stringParameter1.BuddyControl = this.m_fileEditControl_Grid;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "GRID";
            stringParameter2.BuddyControl = this.m_comboBoxControl_Surface;
            stringParameter2.DefaultValue = "0";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "SURFACE";
            stringParameter3.BuddyControl = this.m_comboBoxControl_Chan;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "CHAN";
            stringParameter4.BuddyControl = this.m_comboBoxControl_Geology;
            stringParameter4.DefaultValue = "";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "GEOLOGY";
            stringParameter5.BuddyControl = this.colourTable;
            stringParameter5.DefaultValue = "";
            stringParameter5.HelpDescription = "(none)";
            stringParameter5.Name = "TABLE";
            stringParameter6.BuddyControl = this.m_comboBoxControl_GriddingMethod;
            stringParameter6.DefaultValue = "0";
            stringParameter6.HelpDescription = "(none)";
            stringParameter6.Name = "GRIDDING_METHOD";
            stringParameter7.BuddyControl = this.m_comboBoxControl_Layer;
            stringParameter7.DefaultValue = "0";
            stringParameter7.HelpDescription = "(none)";
            stringParameter7.Name = "LAYER";
            this.iniGeoSurface.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4,
        stringParameter5,
        stringParameter6,
        stringParameter7};
            // 
            // iniLithoVoxel
            // 
            this.iniLithoVoxel.ContainerControl = this;
            this.iniLithoVoxel.GroupName = "GROUPNAME";
            this.iniLithoVoxel.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.iniLithoVoxel.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            realParameter3.BuddyControl = this.m_editRealControl_SRD;
            realParameter3.DefaultValue = -1E+32D;
            realParameter3.HelpDescription = "(none)";
            realParameter3.Name = "SRD";
            realParameter4.BuddyControl = this.m_editRealControl_Tension;
            realParameter4.DefaultValue = 0D;
            realParameter4.HelpDescription = "(none)";
            realParameter4.Name = "TENS";
            realParameter5.BuddyControl = this.m_editRealControl_BKD;
            realParameter5.DefaultValue = -1E+32D;
            realParameter5.HelpDescription = "(none)";
            realParameter5.Name = "BKD";
            realParameter6.BuddyControl = this.m_editRealControl_Gap;
            realParameter6.DefaultValue = -1E+32D;
            realParameter6.HelpDescription = "(none)";
            realParameter6.Name = "COMPOSITING_GAP";
            this.iniLithoVoxel.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter3,
        realParameter4,
        realParameter5,
        realParameter6};
            this.iniLithoVoxel.StringParameters = new Ixritra.GX.Controls.StringParameter[0];
            // 
            // GeologyTopBottomSurface
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.colourTable);
            this.Controls.Add(this.m_groupBoxControlGriddingOptions);
            this.Controls.Add(this.m_comboBoxControl_Layer);
            this.Controls.Add(this.m_editRealControl_CS);
            this.Controls.Add(this.m_editRealControl_Gap);
            this.Controls.Add(this.m_label_Gap);
            this.Controls.Add(this.m_labelControl_GriddingMethod);
            this.Controls.Add(this.m_comboBoxControl_GriddingMethod);
            this.Controls.Add(this.m_labelControl_ColorTable);
            this.Controls.Add(this.m_label_NCRadius);
            this.Controls.Add(this.m_editRealControl_NCRadius);
            this.Controls.Add(this.m_labelControl_Geology);
            this.Controls.Add(this.m_comboBoxControl_Geology);
            this.Controls.Add(this.m_labelControl_Chan);
            this.Controls.Add(this.m_comboBoxControl_Chan);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.m_labelControl_Surface);
            this.Controls.Add(this.m_comboBoxControl_Surface);
            this.Controls.Add(this.m_labelControl_Grid);
            this.Controls.Add(this.m_fileEditControl_Grid);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.labelControl1);
            this.HelpTopicID = "geogxnet.Ixritra_GX_DrillHole_GeologyTopBottomSurface";
            this.Name = "GeologyTopBottomSurface";
            this.m_panelButtons.ResumeLayout(false);
            this.m_groupBoxControlGriddingOptions.ResumeLayout(false);
            this.m_groupBoxControlGriddingOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ixritra.Desktop.GXNet.CDH m_hDH = null;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.AdvancedButtonControl m_btnAdvanced;
        private Ixritra.GX.Controls.FileEditControl m_fileEditControl_Grid;
        private Ixritra.GX.Controls.ComboBoxControl m_comboBoxControl_Surface;
        private Ixritra.GX.Controls.LabelControl m_labelControl_Surface;
        private Ixritra.GX.Controls.LabelControl labelControl3;
        private Ixritra.GX.Controls.ComboBoxControl m_comboBoxControl_Chan;
        private Ixritra.GX.Controls.LabelControl m_labelControl_Chan;
        private Ixritra.GX.Controls.LabelControl m_labelControl_Geology;
        private Ixritra.GX.Controls.ComboBoxControl m_comboBoxControl_Geology;
        private Ixritra.GX.Controls.LabelControl m_labelControl_Grid;
        private Ixritra.GX.Controls.LabelControl m_label_NCRadius;
        private Ixritra.GX.Controls.EditRealControl m_editRealControl_NCRadius;
        private Ixritra.GX.Controls.LabelControl m_labelControl_ColorTable;
        private Ixritra.GX.Controls.ColorZoneEditControl colourTable;
        private Ixritra.GX.Controls.LabelControl m_labelControl_GriddingMethod;
        private Ixritra.GX.Controls.ComboBoxControl m_comboBoxControl_GriddingMethod;
        private Ixritra.GX.Controls.EditRealControl m_editRealControl_Gap;
        private Ixritra.GX.Controls.LabelControl m_label_Gap;
        private Ixritra.GX.Controls.EditRealControl m_editRealControl_CS;
        private Ixritra.GX.Controls.GroupBoxControl m_groupBoxControlGriddingOptions;
        private Ixritra.GX.Controls.EditRealControl m_editRealControl_Tension;
        private Ixritra.GX.Controls.LabelControl m_labelControl_Tension;
        private Ixritra.GX.Controls.EditRealControl m_editRealControl_SRD;
        private Ixritra.GX.Controls.LabelControl m_labelControl_SRD;
        private Ixritra.GX.Controls.LabelControl m_labelControl_BKD;
        private Ixritra.GX.Controls.EditRealControl m_editRealControl_BKD;
        private Ixritra.GX.Controls.ComboBoxControl m_comboBoxControl_Layer;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.INI iniGeoSurface;
        private Ixritra.GX.Controls.INI iniLithoVoxel;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
