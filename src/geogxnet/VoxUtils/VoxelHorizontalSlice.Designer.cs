namespace Ixritra.GX.VoxUtils
{
    partial class VoxelHorizontalSlice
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoxelHorizontalSlice));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter2 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter3 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter5 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter6 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter7 = new Ixritra.GX.Controls.StringParameter();
            this.numberOfSurfaces = new Ixritra.GX.Controls.EditIntControl();
            this.constantElevation = new Ixritra.GX.Controls.RadioButtonControl();
            this.elevationIncrement = new Ixritra.GX.Controls.EditRealControl();
            this.startElevation = new Ixritra.GX.Controls.EditRealControl();
            this.m_EditCellSize = new Ixritra.GX.Controls.EditRealControl();
            this.m_cmbEditInterp = new Ixritra.GX.Controls.ComboBoxControl();
            this.outputFile = new Ixritra.GX.Controls.FileEditControl();
            this.inputVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.m_cmbEditDisplayOption = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_cmbMethod = new Ixritra.GX.Controls.ComboBoxControl();
            this.zoneFile = new Ixritra.GX.Controls.ColorZoneEditControl();
            this.referenceSurfaceGrid = new Ixritra.GX.Controls.FileEditControl();
            this.m_lblVoxel = new Ixritra.GX.Controls.LabelControl();
            this.m_lblGrid = new Ixritra.GX.Controls.LabelControl();
            this.startElevationLabel = new Ixritra.GX.Controls.LabelControl();
            this.elevationIncrementLabel = new Ixritra.GX.Controls.LabelControl();
            this.numberOfSurfacesLabel = new Ixritra.GX.Controls.LabelControl();
            this.m_lblCellSize = new Ixritra.GX.Controls.LabelControl();
            this.m_lblInterp = new Ixritra.GX.Controls.LabelControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.btnOk = new Ixritra.GX.Controls.ButtonControl();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.referenceSurface = new Ixritra.GX.Controls.RadioButtonControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.displayLabel = new Ixritra.GX.Controls.LabelControl();
            this.displayMethodLabel = new Ixritra.GX.Controls.LabelControl();
            this.zoneFileLabel = new Ixritra.GX.Controls.LabelControl();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // numberOfSurfaces
            // 
            resources.ApplyResources(this.numberOfSurfaces, "numberOfSurfaces");
            this.numberOfSurfaces.DefaultValue = -2147483647;
            this.numberOfSurfaces.DoValidation = true;
            this.numberOfSurfaces.ErrorProviderBuddy = null;
            this.numberOfSurfaces.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Create;
            this.numberOfSurfaces.MaximumLength = 32767;
            this.numberOfSurfaces.MaximumValue = 100;
            this.numberOfSurfaces.MinimumValue = 0;
            this.numberOfSurfaces.Name = "numberOfSurfaces";
            this.numberOfSurfaces.Required = false;
            this.numberOfSurfaces.Value = -2147483647;
            // 
            // constantElevation
            // 
            resources.ApplyResources(this.constantElevation, "constantElevation");
            this.constantElevation.Checked = true;
            this.constantElevation.DoValidation = true;
            this.constantElevation.EnumValue = 0;
            this.constantElevation.ErrorProviderBuddy = null;
            this.constantElevation.Name = "constantElevation";
            this.constantElevation.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.constantElevation.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.constantElevation.CheckedChanged += new System.EventHandler(this.constantElevation_CheckedChanged);
            // 
            // elevationIncrement
            // 
            resources.ApplyResources(this.elevationIncrement, "elevationIncrement");
            this.elevationIncrement.DoValidation = true;
            this.elevationIncrement.ErrorProviderBuddy = null;
            this.elevationIncrement.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Create;
            this.elevationIncrement.MaximumLength = 32767;
            this.elevationIncrement.MaximumValue = 100000D;
            this.elevationIncrement.MinimumValue = -100000D;
            this.elevationIncrement.Name = "elevationIncrement";
            this.elevationIncrement.Required = false;
            this.elevationIncrement.Value = -1E+32;
            // 
            // startElevation
            // 
            resources.ApplyResources(this.startElevation, "startElevation");
            this.startElevation.DoValidation = true;
            this.startElevation.ErrorProviderBuddy = null;
            this.startElevation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Create;
            this.startElevation.MaximumLength = 32767;
            this.startElevation.Name = "startElevation";
            this.startElevation.Required = false;
            this.startElevation.Value = -1E+32;
            // 
            // m_EditCellSize
            // 
            resources.ApplyResources(this.m_EditCellSize, "m_EditCellSize");
            this.m_EditCellSize.DoValidation = true;
            this.m_EditCellSize.ErrorProviderBuddy = null;
            this.m_EditCellSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Create;
            this.m_EditCellSize.MaximumLength = 32767;
            this.m_EditCellSize.MinimumValue = 0.1D;
            this.m_EditCellSize.Name = "m_EditCellSize";
            this.m_EditCellSize.Required = false;
            this.m_EditCellSize.Value = -1E+32;
            // 
            // m_cmbEditInterp
            // 
            resources.ApplyResources(this.m_cmbEditInterp, "m_cmbEditInterp");
            this.m_cmbEditInterp.DataSource = null;
            this.m_cmbEditInterp.DefaultValue = "Linear";
            this.m_cmbEditInterp.DoValidation = true;
            this.m_cmbEditInterp.ErrorProviderBuddy = null;
            this.m_cmbEditInterp.Force = true;
            this.m_cmbEditInterp.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Create;
            this.m_cmbEditInterp.Name = "m_cmbEditInterp";
            this.m_cmbEditInterp.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            // 
            // outputFile
            // 
            resources.ApplyResources(this.outputFile, "outputFile");
            this.outputFile.DoValidation = true;
            this.outputFile.ErrorProviderBuddy = null;
            this.outputFile.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.outputFile.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        ((Ixritra.GX.Controls.Helpers.FileFilters)(-1))};
            this.outputFile.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Create;
            this.outputFile.Name = "outputFile";
            // 
            // inputVoxel
            // 
            resources.ApplyResources(this.inputVoxel, "inputVoxel");
            this.inputVoxel.DoValidation = true;
            this.inputVoxel.ErrorProviderBuddy = null;
            this.inputVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.GV4File,
        Ixritra.GX.Controls.Helpers.FileFilters.GVFile};
            this.inputVoxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Create;
            this.inputVoxel.Name = "inputVoxel";
            this.inputVoxel.FileTextChanged += new System.EventHandler(this.inputVoxel_FileTextChanged);
            // 
            // m_cmbEditDisplayOption
            // 
            this.m_cmbEditDisplayOption.DataSource = null;
            this.m_cmbEditDisplayOption.DefaultValue = "";
            this.m_cmbEditDisplayOption.DoValidation = true;
            this.m_cmbEditDisplayOption.ErrorProviderBuddy = null;
            resources.ApplyResources(this.m_cmbEditDisplayOption, "m_cmbEditDisplayOption");
            this.m_cmbEditDisplayOption.Force = true;
            this.m_cmbEditDisplayOption.Name = "m_cmbEditDisplayOption";
            this.m_cmbEditDisplayOption.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.m_cmbEditDisplayOption.Required = true;
            this.m_cmbEditDisplayOption.SelectedValueChanged += new System.EventHandler(this.m_cmbEditDisplayOption_SelectedValueChanged);
            // 
            // m_cmbMethod
            // 
            this.m_cmbMethod.DataSource = null;
            this.m_cmbMethod.DefaultValue = "";
            this.m_cmbMethod.DoValidation = true;
            this.m_cmbMethod.ErrorProviderBuddy = null;
            resources.ApplyResources(this.m_cmbMethod, "m_cmbMethod");
            this.m_cmbMethod.Force = true;
            this.m_cmbMethod.Name = "m_cmbMethod";
            this.m_cmbMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.m_cmbMethod.Required = true;
            // 
            // zoneFile
            // 
            this.zoneFile.Brightness = 0;
            this.zoneFile.DoValidation = true;
            this.zoneFile.ErrorProviderBuddy = null;
            resources.ApplyResources(this.zoneFile, "zoneFile");
            this.zoneFile.Name = "zoneFile";
            this.zoneFile.Reversed = false;
            this.zoneFile.ToolTipControl = this.toolTip;
            this.zoneFile.ZoneFile = "";
            // 
            // referenceSurfaceGrid
            // 
            resources.ApplyResources(this.referenceSurfaceGrid, "referenceSurfaceGrid");
            this.referenceSurfaceGrid.DoValidation = true;
            this.referenceSurfaceGrid.ErrorProviderBuddy = null;
            this.referenceSurfaceGrid.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        ((Ixritra.GX.Controls.Helpers.FileFilters)(-1))};
            this.referenceSurfaceGrid.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Create;
            this.referenceSurfaceGrid.Name = "referenceSurfaceGrid";
            // 
            // m_lblVoxel
            // 
            this.m_lblVoxel.BuddyControl = this.inputVoxel;
            resources.ApplyResources(this.m_lblVoxel, "m_lblVoxel");
            this.m_lblVoxel.Name = "m_lblVoxel";
            // 
            // m_lblGrid
            // 
            this.m_lblGrid.BuddyControl = this.outputFile;
            resources.ApplyResources(this.m_lblGrid, "m_lblGrid");
            this.m_lblGrid.Name = "m_lblGrid";
            // 
            // startElevationLabel
            // 
            this.startElevationLabel.BuddyControl = this.startElevation;
            resources.ApplyResources(this.startElevationLabel, "startElevationLabel");
            this.startElevationLabel.Name = "startElevationLabel";
            // 
            // elevationIncrementLabel
            // 
            this.elevationIncrementLabel.BuddyControl = this.elevationIncrement;
            resources.ApplyResources(this.elevationIncrementLabel, "elevationIncrementLabel");
            this.elevationIncrementLabel.Name = "elevationIncrementLabel";
            // 
            // numberOfSurfacesLabel
            // 
            this.numberOfSurfacesLabel.BuddyControl = this.numberOfSurfaces;
            resources.ApplyResources(this.numberOfSurfacesLabel, "numberOfSurfacesLabel");
            this.numberOfSurfacesLabel.Name = "numberOfSurfacesLabel";
            // 
            // m_lblCellSize
            // 
            this.m_lblCellSize.BuddyControl = this.m_EditCellSize;
            resources.ApplyResources(this.m_lblCellSize, "m_lblCellSize");
            this.m_lblCellSize.Name = "m_lblCellSize";
            // 
            // m_lblInterp
            // 
            this.m_lblInterp.BuddyControl = this.m_cmbEditInterp;
            resources.ApplyResources(this.m_lblInterp, "m_lblInterp");
            this.m_lblInterp.Name = "m_lblInterp";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackColor = System.Drawing.SystemColors.Control;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnOk.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.btnOk);
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Name = "panelControl1";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "VOXHORIZONTALSLICE";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.numberOfSurfaces;
            intParameter1.DefaultValue = -2147483647;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "NGRIDS";
            intParameter2.BuddyControl = this.constantElevation;
            intParameter2.DefaultValue = 0;
            intParameter2.HelpDescription = "(none)";
            intParameter2.Name = "SURFACE_TYPE";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2};
            realParameter1.BuddyControl = this.elevationIncrement;
            realParameter1.DefaultValue = -1E+32;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "ELEV_INC";
            realParameter2.BuddyControl = this.startElevation;
            realParameter2.DefaultValue = -1E+32;
            realParameter2.HelpDescription = "(none)";
            realParameter2.Name = "START_ELEV";
            realParameter3.BuddyControl = this.m_EditCellSize;
            realParameter3.DefaultValue = -1E+32;
            realParameter3.HelpDescription = "(none)";
            realParameter3.Name = "CELLSIZE";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1,
        realParameter2,
        realParameter3};
            stringParameter1.BuddyControl = this.m_cmbEditInterp;
            stringParameter1.DefaultValue = "L";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "INTERP";
            stringParameter2.BuddyControl = this.outputFile;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "GRID";
            stringParameter3.BuddyControl = this.inputVoxel;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "VOXEL";
            stringParameter4.BuddyControl = this.m_cmbEditDisplayOption;
            stringParameter4.DefaultValue = "C";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "DISPLAY";
            stringParameter5.BuddyControl = this.m_cmbMethod;
            stringParameter5.DefaultValue = "0";
            stringParameter5.HelpDescription = "(none)";
            stringParameter5.Name = "COLOUR_METHOD";
            stringParameter6.BuddyControl = this.zoneFile;
            stringParameter6.DefaultValue = "";
            stringParameter6.HelpDescription = "(none)";
            stringParameter6.Name = "COLOUR_TABLE";
            stringParameter7.BuddyControl = this.referenceSurfaceGrid;
            stringParameter7.DefaultValue = "";
            stringParameter7.HelpDescription = "(none)";
            stringParameter7.Name = "REFERENCE_SURFACE_GRID";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4,
        stringParameter5,
        stringParameter6,
        stringParameter7};
            // 
            // referenceSurface
            // 
            resources.ApplyResources(this.referenceSurface, "referenceSurface");
            this.referenceSurface.DoValidation = true;
            this.referenceSurface.EnumValue = 1;
            this.referenceSurface.ErrorProviderBuddy = null;
            this.referenceSurface.Name = "referenceSurface";
            this.referenceSurface.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.referenceSurface.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.referenceSurfaceGrid;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // displayLabel
            // 
            this.displayLabel.BuddyControl = this.m_cmbEditDisplayOption;
            resources.ApplyResources(this.displayLabel, "displayLabel");
            this.displayLabel.Name = "displayLabel";
            // 
            // displayMethodLabel
            // 
            this.displayMethodLabel.BuddyControl = this.m_cmbMethod;
            resources.ApplyResources(this.displayMethodLabel, "displayMethodLabel");
            this.displayMethodLabel.Name = "displayMethodLabel";
            // 
            // zoneFileLabel
            // 
            this.zoneFileLabel.BuddyControl = this.zoneFile;
            resources.ApplyResources(this.zoneFileLabel, "zoneFileLabel");
            this.zoneFileLabel.Name = "zoneFileLabel";
            // 
            // VoxelHorizontalSlice
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.zoneFileLabel);
            this.Controls.Add(this.zoneFile);
            this.Controls.Add(this.displayMethodLabel);
            this.Controls.Add(this.m_cmbMethod);
            this.Controls.Add(this.displayLabel);
            this.Controls.Add(this.m_cmbEditDisplayOption);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.referenceSurfaceGrid);
            this.Controls.Add(this.referenceSurface);
            this.Controls.Add(this.constantElevation);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.m_lblInterp);
            this.Controls.Add(this.m_lblCellSize);
            this.Controls.Add(this.numberOfSurfacesLabel);
            this.Controls.Add(this.elevationIncrementLabel);
            this.Controls.Add(this.startElevationLabel);
            this.Controls.Add(this.m_lblGrid);
            this.Controls.Add(this.m_lblVoxel);
            this.Controls.Add(this.numberOfSurfaces);
            this.Controls.Add(this.elevationIncrement);
            this.Controls.Add(this.startElevation);
            this.Controls.Add(this.m_EditCellSize);
            this.Controls.Add(this.m_cmbEditInterp);
            this.Controls.Add(this.outputFile);
            this.Controls.Add(this.inputVoxel);
            this.HelpTopicID = "selrivan.Ixritra_GX_VoxUtils_HorizontalSliceGrids";
            this.Name = "VoxelHorizontalSlice";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
