namespace Ixritra.GX.VoxUtils
{
    partial class VoxelToGrids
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoxelToGrids));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter3 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter5 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter6 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter7 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter8 = new Ixritra.GX.Controls.StringParameter();
            this.editIntControlNGrids = new Ixritra.GX.Controls.EditIntControl();
            this.editIntControlStartIndex = new Ixritra.GX.Controls.EditIntControl();
            this.editIntControlIndexInc = new Ixritra.GX.Controls.EditIntControl();
            this.m_EditCellSize = new Ixritra.GX.Controls.EditRealControl();
            this.m_cmbEditInterp = new Ixritra.GX.Controls.ComboBoxControl();
            this.editStringControlNamePrefix = new Ixritra.GX.Controls.EditStringControl();
            this.m_FEditVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.m_cmbEditDisplayOption = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_cmbMethod = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_FETable = new Ixritra.GX.Controls.ColorZoneEditControl();
            this.m_cmbGridDirection = new Ixritra.GX.Controls.ComboBoxControl();
            this.ouputFolderEditControl = new Ixritra.GX.Controls.FolderEditControl();
            this.m_lblVoxel = new Ixritra.GX.Controls.LabelControl();
            this.m_lblGrid = new Ixritra.GX.Controls.LabelControl();
            this.m_lblCellSize = new Ixritra.GX.Controls.LabelControl();
            this.m_lblInterp = new Ixritra.GX.Controls.LabelControl();
            this.m_lblDisplay = new Ixritra.GX.Controls.LabelControl();
            this.m_lblTable = new Ixritra.GX.Controls.LabelControl();
            this.m_lblMethod = new Ixritra.GX.Controls.LabelControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.btnOk = new Ixritra.GX.Controls.ButtonControl();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.m_lblGridDirection = new Ixritra.GX.Controls.LabelControl();
            this.translateLabelOutputDir = new Ixritra.GX.Controls.LabelControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // editIntControlNGrids
            // 
            resources.ApplyResources(this.editIntControlNGrids, "editIntControlNGrids");
            this.editIntControlNGrids.DefaultValue = -2147483647;
            this.editIntControlNGrids.DoValidation = true;
            this.editIntControlNGrids.ErrorProviderBuddy = null;
            this.editIntControlNGrids.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftHandEdge;
            this.editIntControlNGrids.MaximumLength = 32767;
            this.editIntControlNGrids.MaximumValue = -2147483647;
            this.editIntControlNGrids.MinimumValue = 1;
            this.editIntControlNGrids.Name = "editIntControlNGrids";
            this.editIntControlNGrids.Required = false;
            this.editIntControlNGrids.Value = -2147483647;
            // 
            // editIntControlStartIndex
            // 
            resources.ApplyResources(this.editIntControlStartIndex, "editIntControlStartIndex");
            this.editIntControlStartIndex.DefaultValue = -2147483647;
            this.editIntControlStartIndex.DoValidation = true;
            this.editIntControlStartIndex.ErrorProviderBuddy = null;
            this.editIntControlStartIndex.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftHandEdge;
            this.editIntControlStartIndex.MaximumLength = 32767;
            this.editIntControlStartIndex.MaximumValue = -2147483647;
            this.editIntControlStartIndex.MinimumValue = 0;
            this.editIntControlStartIndex.Name = "editIntControlStartIndex";
            this.editIntControlStartIndex.Required = false;
            this.editIntControlStartIndex.Value = -2147483647;
            // 
            // editIntControlIndexInc
            // 
            resources.ApplyResources(this.editIntControlIndexInc, "editIntControlIndexInc");
            this.editIntControlIndexInc.DefaultValue = -2147483647;
            this.editIntControlIndexInc.DoValidation = true;
            this.editIntControlIndexInc.ErrorProviderBuddy = null;
            this.editIntControlIndexInc.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftHandEdge;
            this.editIntControlIndexInc.MaximumLength = 32767;
            this.editIntControlIndexInc.MaximumValue = -2147483647;
            this.editIntControlIndexInc.MinimumValue = 1;
            this.editIntControlIndexInc.Name = "editIntControlIndexInc";
            this.editIntControlIndexInc.Required = false;
            this.editIntControlIndexInc.Value = -2147483647;
            // 
            // m_EditCellSize
            // 
            resources.ApplyResources(this.m_EditCellSize, "m_EditCellSize");
            this.m_EditCellSize.DoValidation = true;
            this.m_EditCellSize.ErrorProviderBuddy = null;
            this.m_EditCellSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftHandEdge;
            this.m_EditCellSize.MaximumLength = 32767;
            this.m_EditCellSize.MinimumValue = 0.1;
            this.m_EditCellSize.Name = "m_EditCellSize";
            this.m_EditCellSize.Required = false;
            this.m_EditCellSize.Value = -1E+32;
            // 
            // m_cmbEditInterp
            // 
            resources.ApplyResources(this.m_cmbEditInterp, "m_cmbEditInterp");
            this.m_cmbEditInterp.DataSource = ((string)(null));
            this.m_cmbEditInterp.DefaultValue = "Linear";
            this.m_cmbEditInterp.DoValidation = true;
            this.m_cmbEditInterp.ErrorProviderBuddy = null;
            this.m_cmbEditInterp.Force = true;
            this.m_cmbEditInterp.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftHandEdge;
            this.m_cmbEditInterp.Name = "m_cmbEditInterp";
            this.m_cmbEditInterp.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            // 
            // editStringControlNamePrefix
            // 
            resources.ApplyResources(this.editStringControlNamePrefix, "editStringControlNamePrefix");
            this.editStringControlNamePrefix.DefaultValue = "";
            this.editStringControlNamePrefix.DoValidation = true;
            this.editStringControlNamePrefix.ErrorProviderBuddy = null;
            this.editStringControlNamePrefix.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftHandEdge;
            this.editStringControlNamePrefix.Name = "editStringControlNamePrefix";
            this.editStringControlNamePrefix.UsePasswordChars = false;
            // 
            // m_FEditVoxel
            // 
            resources.ApplyResources(this.m_FEditVoxel, "m_FEditVoxel");
            this.m_FEditVoxel.DoValidation = true;
            this.m_FEditVoxel.ErrorProviderBuddy = null;
            this.m_FEditVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.IxritraVoxel,
        Ixritra.GX.Controls.Helpers.FileFilters.Ixritra};
            this.m_FEditVoxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftHandEdge;
            this.m_FEditVoxel.Name = "m_FEditVoxel";
            // 
            // m_cmbEditDisplayOption
            // 
            resources.ApplyResources(this.m_cmbEditDisplayOption, "m_cmbEditDisplayOption");
            this.m_cmbEditDisplayOption.DataSource = ((string)(null));
            this.m_cmbEditDisplayOption.DefaultValue = "Current map";
            this.m_cmbEditDisplayOption.DoValidation = true;
            this.m_cmbEditDisplayOption.ErrorProviderBuddy = null;
            this.m_cmbEditDisplayOption.Force = true;
            this.m_cmbEditDisplayOption.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftHandEdge;
            this.m_cmbEditDisplayOption.Name = "m_cmbEditDisplayOption";
            this.m_cmbEditDisplayOption.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.m_cmbEditDisplayOption.SelectedValueChanged += new System.EventHandler(this.m_cmbEditDisplayOption_SelectedValueChanged);
            // 
            // m_cmbMethod
            // 
            resources.ApplyResources(this.m_cmbMethod, "m_cmbMethod");
            this.m_cmbMethod.DataSource = ((string)(null));
            this.m_cmbMethod.DefaultValue = "";
            this.m_cmbMethod.DoValidation = true;
            this.m_cmbMethod.ErrorProviderBuddy = null;
            this.m_cmbMethod.Force = true;
            this.m_cmbMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftHandEdge;
            this.m_cmbMethod.Name = "m_cmbMethod";
            this.m_cmbMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            // 
            // m_FETable
            // 
            this.m_FETable.Brightness = 0;
            this.m_FETable.DoValidation = true;
            this.m_FETable.ErrorProviderBuddy = null;
            resources.ApplyResources(this.m_FETable, "m_FETable");
            this.m_FETable.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftHandEdge;
            this.m_FETable.Name = "m_FETable";
            this.m_FETable.Reversed = false;
            this.m_FETable.ToolTipControl = this.toolTip;
            this.m_FETable.ZoneFile = "";
            // 
            // m_cmbGridDirection
            // 
            resources.ApplyResources(this.m_cmbGridDirection, "m_cmbGridDirection");
            this.m_cmbGridDirection.DataSource = ((string)(null));
            this.m_cmbGridDirection.DefaultValue = "Linear";
            this.m_cmbGridDirection.DoValidation = true;
            this.m_cmbGridDirection.ErrorProviderBuddy = null;
            this.m_cmbGridDirection.Force = true;
            this.m_cmbGridDirection.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftHandEdge;
            this.m_cmbGridDirection.Name = "m_cmbGridDirection";
            this.m_cmbGridDirection.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.m_cmbGridDirection.Required = true;
            // 
            // ouputFolderEditControl
            // 
            resources.ApplyResources(this.ouputFolderEditControl, "ouputFolderEditControl");
            this.ouputFolderEditControl.DoValidation = true;
            this.ouputFolderEditControl.ErrorProviderBuddy = null;
            this.ouputFolderEditControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftHandEdge;
            this.ouputFolderEditControl.Name = "ouputFolderEditControl";
            this.ouputFolderEditControl.Value = "";
            // 
            // m_lblVoxel
            // 
            this.m_lblVoxel.BuddyControl = this.m_FEditVoxel;
            resources.ApplyResources(this.m_lblVoxel, "m_lblVoxel");
            this.m_lblVoxel.Name = "m_lblVoxel";
            // 
            // m_lblGrid
            // 
            this.m_lblGrid.BuddyControl = this.editStringControlNamePrefix;
            resources.ApplyResources(this.m_lblGrid, "m_lblGrid");
            this.m_lblGrid.Name = "m_lblGrid";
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
            // m_lblDisplay
            // 
            this.m_lblDisplay.BuddyControl = this.m_cmbEditDisplayOption;
            resources.ApplyResources(this.m_lblDisplay, "m_lblDisplay");
            this.m_lblDisplay.Name = "m_lblDisplay";
            // 
            // m_lblTable
            // 
            this.m_lblTable.BuddyControl = this.m_FETable;
            resources.ApplyResources(this.m_lblTable, "m_lblTable");
            this.m_lblTable.Name = "m_lblTable";
            // 
            // m_lblMethod
            // 
            this.m_lblMethod.BuddyControl = this.m_cmbMethod;
            resources.ApplyResources(this.m_lblMethod, "m_lblMethod");
            this.m_lblMethod.Name = "m_lblMethod";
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
            // m_lblGridDirection
            // 
            this.m_lblGridDirection.BuddyControl = this.m_cmbGridDirection;
            resources.ApplyResources(this.m_lblGridDirection, "m_lblGridDirection");
            this.m_lblGridDirection.Name = "m_lblGridDirection";
            // 
            // translateLabelOutputDir
            // 
            this.translateLabelOutputDir.BuddyControl = this.ouputFolderEditControl;
            resources.ApplyResources(this.translateLabelOutputDir, "translateLabelOutputDir");
            this.translateLabelOutputDir.Name = "translateLabelOutputDir";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.editIntControlStartIndex;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.editIntControlIndexInc;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.editIntControlNGrids;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "VOXEL_TO_GRIDS";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.editIntControlNGrids;
            intParameter1.DefaultValue = -2147483647;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "NGRIDS";
            intParameter2.BuddyControl = this.editIntControlStartIndex;
            intParameter2.DefaultValue = 0;
            intParameter2.HelpDescription = "(none)";
            intParameter2.Name = "STARTINDEX";
            intParameter3.BuddyControl = this.editIntControlIndexInc;
            intParameter3.DefaultValue = 1;
            intParameter3.HelpDescription = "(none)";
            intParameter3.Name = "INDEXINC";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2,
        intParameter3};
            realParameter1.BuddyControl = this.m_EditCellSize;
            realParameter1.DefaultValue = -1E+32;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "CELLSIZE";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1};
            stringParameter1.BuddyControl = this.m_cmbEditInterp;
            stringParameter1.DefaultValue = "L";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "INTERP";
            stringParameter2.BuddyControl = this.editStringControlNamePrefix;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "GRID";
            stringParameter3.BuddyControl = this.m_FEditVoxel;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "VOXEL";
            stringParameter4.BuddyControl = this.m_cmbEditDisplayOption;
            stringParameter4.DefaultValue = "X";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "DISPLAY";
            stringParameter5.BuddyControl = this.m_cmbMethod;
            stringParameter5.DefaultValue = "0";
            stringParameter5.HelpDescription = "(none)";
            stringParameter5.Name = "COLOUR_METHOD";
            stringParameter6.BuddyControl = this.m_FETable;
            stringParameter6.DefaultValue = "";
            stringParameter6.HelpDescription = "(none)";
            stringParameter6.Name = "COLOUR_TABLE";
            stringParameter7.BuddyControl = this.m_cmbGridDirection;
            stringParameter7.DefaultValue = "";
            stringParameter7.HelpDescription = "(none)";
            stringParameter7.Name = "DIRECTION";
            stringParameter8.BuddyControl = this.ouputFolderEditControl;
            stringParameter8.DefaultValue = "";
            stringParameter8.HelpDescription = "(none)";
            stringParameter8.Name = "OUTPUT_DIR";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4,
        stringParameter5,
        stringParameter6,
        stringParameter7,
        stringParameter8};
            // 
            // VoxelToGrids
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_FETable);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.editIntControlNGrids);
            this.Controls.Add(this.editIntControlIndexInc);
            this.Controls.Add(this.editIntControlStartIndex);
            this.Controls.Add(this.editStringControlNamePrefix);
            this.Controls.Add(this.ouputFolderEditControl);
            this.Controls.Add(this.translateLabelOutputDir);
            this.Controls.Add(this.m_lblGridDirection);
            this.Controls.Add(this.m_cmbGridDirection);
            this.Controls.Add(this.m_lblTable);
            this.Controls.Add(this.m_lblMethod);
            this.Controls.Add(this.m_cmbMethod);
            this.Controls.Add(this.m_cmbEditDisplayOption);
            this.Controls.Add(this.m_lblDisplay);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.m_lblInterp);
            this.Controls.Add(this.m_lblCellSize);
            this.Controls.Add(this.m_lblGrid);
            this.Controls.Add(this.m_lblVoxel);
            this.Controls.Add(this.m_EditCellSize);
            this.Controls.Add(this.m_cmbEditInterp);
            this.Controls.Add(this.m_FEditVoxel);
            this.HelpTopicID = "selrivan.Ixritra_GX_VoxUtils_voxel2grids";
            this.Name = "VoxelToGrids";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ixritra.GX.Controls.LabelControl m_lblVoxel;
        private Ixritra.GX.Controls.FileEditControl m_FEditVoxel;
        private Ixritra.GX.Controls.LabelControl m_lblGrid;
        private Ixritra.GX.Controls.LabelControl m_lblMethod;
        private Ixritra.GX.Controls.ComboBoxControl m_cmbMethod;
        private Ixritra.GX.Controls.ComboBoxControl m_cmbEditInterp;
        private Ixritra.GX.Controls.ComboBoxControl m_cmbEditDisplayOption;
        private Ixritra.GX.Controls.LabelControl m_lblDisplay;
        private Ixritra.GX.Controls.LabelControl m_lblTable;
        private Ixritra.GX.Controls.EditRealControl m_EditCellSize;
        private Ixritra.GX.Controls.LabelControl m_lblCellSize;
        private Ixritra.GX.Controls.LabelControl m_lblInterp;
        private Ixritra.GX.Controls.ButtonControl btnCancel;
        private Ixritra.GX.Controls.ButtonControl btnOk;
        private Ixritra.GX.Controls.PanelControl panelControl1;
        private Ixritra.GX.Controls.LabelControl m_lblGridDirection;
        private Ixritra.GX.Controls.ComboBoxControl m_cmbGridDirection;
        private Ixritra.GX.Controls.FolderEditControl ouputFolderEditControl;
        private Ixritra.GX.Controls.LabelControl translateLabelOutputDir;
        private Ixritra.GX.Controls.EditStringControl editStringControlNamePrefix;
        private Ixritra.GX.Controls.LabelControl labelControl3;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.EditIntControl editIntControlNGrids;
        private Ixritra.GX.Controls.EditIntControl editIntControlIndexInc;
        private Ixritra.GX.Controls.EditIntControl editIntControlStartIndex;
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.ColorZoneEditControl m_FETable;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
