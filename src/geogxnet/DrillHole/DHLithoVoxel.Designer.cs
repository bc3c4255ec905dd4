namespace Ixritra.GX.DrillHole
{
    partial class DHLithoVoxel
    {
        private System.ComponentModel.IContainer components;

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.AdvancedButtonControl m_btnAdvanced;
        private Ixritra.GX.Controls.FileEditControl m_fileEditControl_Voxel;
        private Ixritra.GX.Controls.ComboBoxControl m_comboBoxControl_Chan;
        private Ixritra.GX.Controls.LabelControl m_labelControl_Chan;
        private Ixritra.GX.Controls.LabelControl m_labelControl_Voxel;
        private Ixritra.GX.Controls.LabelControl m_label_NCRadius;
        private Ixritra.GX.Controls.EditRealControl m_editRealControl_NCRadius;
        private Ixritra.GX.Controls.LabelControl m_labelControl_GriddingMethod;
        private Ixritra.GX.Controls.ComboBoxControl m_comboBoxControl_GriddingMethod;
        private Ixritra.GX.Controls.LabelControl m_labelControlRockCodeFile;
        private Ixritra.GX.Controls.FileEditControl m_fileEditControlRockCodeFile;
        private Ixritra.GX.Controls.EditRealControl m_EditReal_CellSizeXY;
        private Ixritra.GX.Controls.LabelControl m_Label_CellSizeXY;
        private Ixritra.GX.Controls.LabelControl m_label_Gap;
        private Ixritra.GX.Controls.EditRealControl m_editRealControl_Gap;
        private Ixritra.GX.Controls.EditRealControl m_editRealControl_BKD;
        private Ixritra.GX.Controls.LabelControl m_labelControl_BKD;
        private Ixritra.GX.Controls.LabelControl m_labelControl_SRD;
        private Ixritra.GX.Controls.EditRealControl m_editRealControl_SRD;
        private Ixritra.GX.Controls.LabelControl m_labelControl_Tension;
        private Ixritra.GX.Controls.EditRealControl m_editRealControl_Tension;
        private Ixritra.GX.Controls.GroupBoxControl m_groupBoxControlGriddingOptions;
        private Ixritra.GX.Controls.CheckBoxControl m_checkBoxControl_RetainGrids;
        private Ixritra.GX.Controls.INI ini;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container(); 
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DHLithoVoxel)); 
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter(); 
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter(); 
            Ixritra.GX.Controls.RealParameter realParameter2 = new Ixritra.GX.Controls.RealParameter(); 
            Ixritra.GX.Controls.RealParameter realParameter3 = new Ixritra.GX.Controls.RealParameter(); 
            Ixritra.GX.Controls.RealParameter realParameter4 = new Ixritra.GX.Controls.RealParameter(); 
            Ixritra.GX.Controls.RealParameter realParameter5 = new Ixritra.GX.Controls.RealParameter(); 
            Ixritra.GX.Controls.RealParameter realParameter6 = new Ixritra.GX.Controls.RealParameter(); 
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            this.m_checkBoxControl_RetainGrids = new Ixritra.GX.Controls.CheckBoxControl();
            this.m_editRealControl_Gap = new Ixritra.GX.Controls.EditRealControl();
            this.m_EditReal_CellSizeXY = new Ixritra.GX.Controls.EditRealControl();
            this.m_editRealControl_Tension = new Ixritra.GX.Controls.EditRealControl();
            this.m_editRealControl_SRD = new Ixritra.GX.Controls.EditRealControl();
            this.m_editRealControl_BKD = new Ixritra.GX.Controls.EditRealControl();
            this.m_editRealControl_NCRadius = new Ixritra.GX.Controls.EditRealControl();
            this.m_fileEditControlRockCodeFile = new Ixritra.GX.Controls.FileEditControl();
            this.m_comboBoxControl_Chan = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_comboBoxControl_GriddingMethod = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_fileEditControl_Voxel = new Ixritra.GX.Controls.FileEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnAdvanced = new Ixritra.GX.Controls.AdvancedButtonControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.m_labelControl_Voxel = new Ixritra.GX.Controls.LabelControl();
            this.m_labelControl_Chan = new Ixritra.GX.Controls.LabelControl();
            this.m_label_NCRadius = new Ixritra.GX.Controls.LabelControl();
            this.m_labelControl_GriddingMethod = new Ixritra.GX.Controls.LabelControl();
            this.m_labelControlRockCodeFile = new Ixritra.GX.Controls.LabelControl();
            this.m_Label_CellSizeXY = new Ixritra.GX.Controls.LabelControl();
            this.m_label_Gap = new Ixritra.GX.Controls.LabelControl();
            this.m_groupBoxControlGriddingOptions = new Ixritra.GX.Controls.GroupBoxControl();
            this.m_labelControl_Tension = new Ixritra.GX.Controls.LabelControl();
            this.m_labelControl_SRD = new Ixritra.GX.Controls.LabelControl();
            this.m_labelControl_BKD = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.m_groupBoxControlGriddingOptions.SuspendLayout();
            this.SuspendLayout();
            //
            // m_checkBoxControl_RetainGrids
            //
            resources.ApplyResources(this.m_checkBoxControl_RetainGrids, "m_checkBoxControl_RetainGrids");
            this.m_checkBoxControl_RetainGrids.ErrorProviderBuddy = null;
            this.m_checkBoxControl_RetainGrids.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowChildAndAnchorHome;
            this.m_checkBoxControl_RetainGrids.MaximumSize = new System.Drawing.Size(0, 0);
            this.m_checkBoxControl_RetainGrids.MinimumSize = new System.Drawing.Size(0, 0);
            this.m_checkBoxControl_RetainGrids.Name = "m_checkBoxControl_RetainGrids";
            this.m_checkBoxControl_RetainGrids.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.m_checkBoxControl_RetainGrids.RealMinimumSize = new System.Drawing.Size(0, 0);
            //
            // m_editRealControl_Gap
            //
            resources.ApplyResources(this.m_editRealControl_Gap, "m_editRealControl_Gap");
            this.m_editRealControl_Gap.ButtonImage = null;
            this.m_editRealControl_Gap.DefaultValue = -1E+32;
            this.m_editRealControl_Gap.ErrorProviderBuddy = null;
            this.m_editRealControl_Gap.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowChildAndAnchorHome;
            this.m_editRealControl_Gap.MaximumLength = 32767;
            this.m_editRealControl_Gap.MaximumValue = -1E+32;
            this.m_editRealControl_Gap.MinimumValue = 0;
            this.m_editRealControl_Gap.MinimumValueInclusive = false;
            this.m_editRealControl_Gap.Name = "m_editRealControl_Gap";
            this.m_editRealControl_Gap.Required = false;
            //
            // m_EditReal_CellSizeXY
            //
            resources.ApplyResources(this.m_EditReal_CellSizeXY, "m_EditReal_CellSizeXY");
            this.m_EditReal_CellSizeXY.BitmapButton = true;
            this.m_EditReal_CellSizeXY.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.m_EditReal_CellSizeXY.DefaultValue = -1E+32;
            this.m_EditReal_CellSizeXY.ErrorProviderBuddy = null;
            this.m_EditReal_CellSizeXY.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowChildAndAnchorHome;
            this.m_EditReal_CellSizeXY.MaximumLength = 32767;
            this.m_EditReal_CellSizeXY.MaximumValue = -1E+32;
            this.m_EditReal_CellSizeXY.MaximumValueInclusive = false;
            this.m_EditReal_CellSizeXY.MinimumValue = 0;
            this.m_EditReal_CellSizeXY.MinimumValueInclusive = false;
            this.m_EditReal_CellSizeXY.Name = "m_EditReal_CellSizeXY";
            this.m_EditReal_CellSizeXY.Required = false;
            this.m_EditReal_CellSizeXY.BtnClick += new System.EventHandler(this.AutoCellSize);
            //
            // m_editRealControl_Tension
            //
            resources.ApplyResources(this.m_editRealControl_Tension, "m_editRealControl_Tension");
            this.m_editRealControl_Tension.ButtonImage = null;
            this.m_editRealControl_Tension.DefaultValue = 0D;
            this.m_editRealControl_Tension.ErrorProviderBuddy = null;
            this.m_editRealControl_Tension.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowChildAndAnchorHome;
            this.m_editRealControl_Tension.MaximumLength = 32767;
            this.m_editRealControl_Tension.MaximumValue = 1;
            this.m_editRealControl_Tension.MinimumValue = 0;
            this.m_editRealControl_Tension.Name = "m_editRealControl_Tension";
            this.m_editRealControl_Tension.Required = false;
            //
            // m_editRealControl_SRD
            //
            resources.ApplyResources(this.m_editRealControl_SRD, "m_editRealControl_SRD");
            this.m_editRealControl_SRD.ButtonImage = null;
            this.m_editRealControl_SRD.DefaultValue = -1E+32;
            this.m_editRealControl_SRD.ErrorProviderBuddy = null;
            this.m_editRealControl_SRD.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowChildAndAnchorHome;
            this.m_editRealControl_SRD.MaximumLength = 32767;
            this.m_editRealControl_SRD.MaximumValue = -1E+32;
            this.m_editRealControl_SRD.MaximumValueInclusive = false;
            this.m_editRealControl_SRD.MinimumValue = 0;
            this.m_editRealControl_SRD.Name = "m_editRealControl_SRD";
            this.m_editRealControl_SRD.Required = false;
            //
            // m_editRealControl_BKD
            //
            resources.ApplyResources(this.m_editRealControl_BKD, "m_editRealControl_BKD");
            this.m_editRealControl_BKD.ButtonImage = null;
            this.m_editRealControl_BKD.DefaultValue = -1E+32;
            this.m_editRealControl_BKD.ErrorProviderBuddy = null;
            this.m_editRealControl_BKD.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowChildAndAnchorHome;
            this.m_editRealControl_BKD.MaximumLength = 32767;
            this.m_editRealControl_BKD.MaximumValue = -1E+32;
            this.m_editRealControl_BKD.MinimumValue = -1E+32;
            this.m_editRealControl_BKD.Name = "m_editRealControl_BKD";
            this.m_editRealControl_BKD.Required = false;
            //
            // m_editRealControl_NCRadius
            //
            resources.ApplyResources(this.m_editRealControl_NCRadius, "m_editRealControl_NCRadius");
            this.m_editRealControl_NCRadius.ButtonImage = null;
            this.m_editRealControl_NCRadius.DefaultValue = -1E+32;
            this.m_editRealControl_NCRadius.ErrorProviderBuddy = null;
            this.m_editRealControl_NCRadius.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowChildAndAnchorHome;
            this.m_editRealControl_NCRadius.MaximumLength = 32767;
            this.m_editRealControl_NCRadius.MaximumValue = -1E+32;
            this.m_editRealControl_NCRadius.MaximumValueInclusive = false;
            this.m_editRealControl_NCRadius.MinimumValue = 0;
            this.m_editRealControl_NCRadius.Name = "m_editRealControl_NCRadius";
            this.m_editRealControl_NCRadius.Required = false;
            //
            // m_fileEditControlRockCodeFile
            //
            resources.ApplyResources(this.m_fileEditControlRockCodeFile, "m_fileEditControlRockCodeFile");
            this.m_fileEditControlRockCodeFile.ErrorProviderBuddy = null;
            this.m_fileEditControlRockCodeFile.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Yes;
            this.m_fileEditControlRockCodeFile.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Comma_Separated_Value_CSV};
            this.m_fileEditControlRockCodeFile.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowChildAndAnchorHome;
            this.m_fileEditControlRockCodeFile.Name = "m_fileEditControlRockCodeFile";
            //
            // m_comboBoxControl_Chan
            //
            resources.ApplyResources(this.m_comboBoxControl_Chan, "m_comboBoxControl_Chan");
            this.m_comboBoxControl_Chan.DataSource = null;
            this.m_comboBoxControl_Chan.DefaultValue = "";
            this.m_comboBoxControl_Chan.ErrorProviderBuddy = null;
            this.m_comboBoxControl_Chan.Force = true;
            this.m_comboBoxControl_Chan.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowChildAndAnchorHome;
            this.m_comboBoxControl_Chan.Name = "m_comboBoxControl_Chan";
            this.m_comboBoxControl_Chan.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.m_comboBoxControl_Chan.Required = true;
            this.m_comboBoxControl_Chan.SelectedValueChanged += new System.EventHandler(this.m_comboBoxControl_Chan_SelectedValueChanged);
            //
            // m_comboBoxControl_GriddingMethod
            //
            resources.ApplyResources(this.m_comboBoxControl_GriddingMethod, "m_comboBoxControl_GriddingMethod");
            this.m_comboBoxControl_GriddingMethod.DataSource = null;
            this.m_comboBoxControl_GriddingMethod.DefaultValue = "minimum curvature";
            this.m_comboBoxControl_GriddingMethod.ErrorProviderBuddy = null;
            this.m_comboBoxControl_GriddingMethod.Force = true;
            this.m_comboBoxControl_GriddingMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowChildAndAnchorHome;
            this.m_comboBoxControl_GriddingMethod.Name = "m_comboBoxControl_GriddingMethod";
            this.m_comboBoxControl_GriddingMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.m_comboBoxControl_GriddingMethod.SelectedValueChanged += new System.EventHandler(this.m_comboBoxControl_GriddingMethod_SelectedValueChanged);
            //
            // m_fileEditControl_Voxel
            //
            resources.ApplyResources(this.m_fileEditControl_Voxel, "m_fileEditControl_Voxel");
            this.m_fileEditControl_Voxel.ErrorProviderBuddy = null;
            this.m_fileEditControl_Voxel.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.m_fileEditControl_Voxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Voxel};
            this.m_fileEditControl_Voxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowChildAndAnchorHome;
            this.m_fileEditControl_Voxel.Name = "m_fileEditControl_Voxel";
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
            this.m_btnAdvanced.MaximumSize = new System.Drawing.Size(76, 23);
            this.m_btnAdvanced.MinimumSize = new System.Drawing.Size(76, 23);
            this.m_btnAdvanced.Name = "m_btnAdvanced";
            //
            // m_btnOK
            //
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.BuddyControl = null;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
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
            this.m_btnCancel.BuddyControl = null;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            //
            // m_labelControl_Voxel
            //
            this.m_labelControl_Voxel.BuddyControl = this.m_fileEditControl_Voxel;
            resources.ApplyResources(this.m_labelControl_Voxel, "m_labelControl_Voxel");
            this.m_labelControl_Voxel.Name = "m_labelControl_Voxel";
            //
            // m_labelControl_Chan
            //
            this.m_labelControl_Chan.BuddyControl = this.m_comboBoxControl_Chan;
            resources.ApplyResources(this.m_labelControl_Chan, "m_labelControl_Chan");
            this.m_labelControl_Chan.Name = "m_labelControl_Chan";
            //
            // m_label_NCRadius
            //
            this.m_label_NCRadius.BuddyControl = this.m_editRealControl_NCRadius;
            resources.ApplyResources(this.m_label_NCRadius, "m_label_NCRadius");
            this.m_label_NCRadius.Name = "m_label_NCRadius";
            //
            // m_labelControl_GriddingMethod
            //
            this.m_labelControl_GriddingMethod.BuddyControl = this.m_comboBoxControl_GriddingMethod;
            resources.ApplyResources(this.m_labelControl_GriddingMethod, "m_labelControl_GriddingMethod");
            this.m_labelControl_GriddingMethod.Name = "m_labelControl_GriddingMethod";
            //
            // m_labelControlRockCodeFile
            //
            this.m_labelControlRockCodeFile.BuddyControl = this.m_fileEditControlRockCodeFile;
            resources.ApplyResources(this.m_labelControlRockCodeFile, "m_labelControlRockCodeFile");
            this.m_labelControlRockCodeFile.Name = "m_labelControlRockCodeFile";
            //
            // m_Label_CellSizeXY
            //
            this.m_Label_CellSizeXY.BuddyControl = this.m_EditReal_CellSizeXY;
            resources.ApplyResources(this.m_Label_CellSizeXY, "m_Label_CellSizeXY");
            this.m_Label_CellSizeXY.Name = "m_Label_CellSizeXY";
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
            // ini
            //
            this.ini.ContainerControl = this;
            this.ini.GroupName = "DHLITHOVOXEL";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[] {};
            intParameter1.BuddyControl = this.m_checkBoxControl_RetainGrids;
            intParameter1.DefaultValue = 0;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "RETAIN_GRIDS";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1};
            realParameter1.BuddyControl = this.m_editRealControl_Gap;
            realParameter1.DefaultValue = -1E+32;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "COMPOSITING_GAP";
            realParameter2.BuddyControl = this.m_EditReal_CellSizeXY;
            realParameter2.DefaultValue = -1E+32;
            realParameter2.HelpDescription = "(none)";
            realParameter2.Name = "CELLSIZE";
            realParameter3.BuddyControl = this.m_editRealControl_Tension;
            realParameter3.DefaultValue = 0D;
            realParameter3.HelpDescription = "(none)";
            realParameter3.Name = "TENS";
            realParameter4.BuddyControl = this.m_editRealControl_SRD;
            realParameter4.DefaultValue = -1E+32;
            realParameter4.HelpDescription = "(none)";
            realParameter4.Name = "SRD";
            realParameter5.BuddyControl = this.m_editRealControl_BKD;
            realParameter5.DefaultValue = -1E+32;
            realParameter5.HelpDescription = "(none)";
            realParameter5.Name = "BKD";
            realParameter6.BuddyControl = this.m_editRealControl_NCRadius;
            realParameter6.DefaultValue = -1E+32;
            realParameter6.HelpDescription = "(none)";
            realParameter6.Name = "NONCONTACT_RADIUS";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1,
        realParameter2,
        realParameter3,
        realParameter4,
        realParameter5,
        realParameter6};
            stringParameter1.BuddyControl = this.m_fileEditControlRockCodeFile;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "ROCK_CODE_FILE";
            stringParameter2.BuddyControl = this.m_comboBoxControl_Chan;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "CHAN";
            stringParameter3.BuddyControl = this.m_comboBoxControl_GriddingMethod;
            stringParameter3.DefaultValue = "0";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "GRIDDING_METHOD";
            stringParameter4.BuddyControl = this.m_fileEditControl_Voxel;
            stringParameter4.DefaultValue = "";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "VOXEL";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4};
            //
            // DHLithoVoxel
            //
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.m_groupBoxControlGriddingOptions);
            this.Controls.Add(this.m_checkBoxControl_RetainGrids);
            this.Controls.Add(this.m_editRealControl_Gap);
            this.Controls.Add(this.m_label_Gap);
            this.Controls.Add(this.m_EditReal_CellSizeXY);
            this.Controls.Add(this.m_Label_CellSizeXY);
            this.Controls.Add(this.m_labelControlRockCodeFile);
            this.Controls.Add(this.m_fileEditControlRockCodeFile);
            this.Controls.Add(this.m_labelControl_GriddingMethod);
            this.Controls.Add(this.m_comboBoxControl_GriddingMethod);
            this.Controls.Add(this.m_label_NCRadius);
            this.Controls.Add(this.m_editRealControl_NCRadius);
            this.Controls.Add(this.m_labelControl_Chan);
            this.Controls.Add(this.m_comboBoxControl_Chan);
            this.Controls.Add(this.m_labelControl_Voxel);
            this.Controls.Add(this.m_fileEditControl_Voxel);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "selrivan.Ixritra_GX_DrillHole_DHLithoVoxel";
            this.Name = "DHLithoVoxel";
            this.m_panelButtons.ResumeLayout(false);
            this.m_groupBoxControlGriddingOptions.ResumeLayout(false);
            this.m_groupBoxControlGriddingOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
