namespace Ixritra.GX.VelocityDensityConversion
{
    partial class DensityVoxelToVelocity
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (ltb != null)
                ltb.Dispose();
            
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DensityVoxelToVelocity));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter3 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            this.chkDummies = new Ixritra.GX.Controls.CheckBoxControl();
            this.dualChoiceRadioVelocity = new Ixritra.GX.Controls.DualChoiceRadioControl();
            this.dualChoiceRadioDensity = new Ixritra.GX.Controls.DualChoiceRadioControl();
            this.fileEditControlInputVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.fileEditControlOutputVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.cboMethod = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.advancedButtonControl1 = new Ixritra.GX.Controls.AdvancedButtonControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.lblMethod = new Ixritra.GX.Controls.LabelControl();
            this.lblInputVoxel = new Ixritra.GX.Controls.LabelControl();
            this.lblOutputVoxel = new Ixritra.GX.Controls.LabelControl();
            this.groupBoxControl2 = new Ixritra.GX.Controls.GroupBoxControl();
            this.infoLabelMax = new Ixritra.GX.Controls.InfoLabel();
            this.infoLabelMin = new Ixritra.GX.Controls.InfoLabel();
            this.groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
            this.lblA5text = new Ixritra.GX.Controls.LabelControl();
            this.lblA4text = new Ixritra.GX.Controls.LabelControl();
            this.lblA3text = new Ixritra.GX.Controls.LabelControl();
            this.lblA2text = new Ixritra.GX.Controls.LabelControl();
            this.lblA1text = new Ixritra.GX.Controls.LabelControl();
            this.lblA0text = new Ixritra.GX.Controls.LabelControl();
            this.lblA5 = new Ixritra.GX.Controls.LabelControl();
            this.lblA4 = new Ixritra.GX.Controls.LabelControl();
            this.lblA3 = new Ixritra.GX.Controls.LabelControl();
            this.lblA2 = new Ixritra.GX.Controls.LabelControl();
            this.lblA1 = new Ixritra.GX.Controls.LabelControl();
            this.lblA0 = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.groupBoxControl2.SuspendLayout();
            this.groupBoxControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkDummies
            // 
            resources.ApplyResources(this.chkDummies, "chkDummies");
            this.chkDummies.Checked = true;
            this.chkDummies.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDummies.ErrorProviderBuddy = null;
            this.chkDummies.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DoNotGrow;
            this.chkDummies.Name = "chkDummies";
            this.chkDummies.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.chkDummies.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.chkDummies.CheckedChanged += new System.EventHandler(this.chkDummies_CheckedChanged);
            // 
            // dualChoiceRadioVelocity
            // 
            resources.ApplyResources(this.dualChoiceRadioVelocity, "dualChoiceRadioVelocity");
            this.dualChoiceRadioVelocity.ErrorProviderBuddy = null;
            this.dualChoiceRadioVelocity.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DoNotGrow;
            this.dualChoiceRadioVelocity.Name = "dualChoiceRadioVelocity";
            this.dualChoiceRadioVelocity.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.dualChoiceRadioVelocity.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.dualChoiceRadioVelocity.CheckedChanged += new System.EventHandler(this.dualChoiceRadioVelocity_CheckedChanged);
            // 
            // dualChoiceRadioDensity
            // 
            resources.ApplyResources(this.dualChoiceRadioDensity, "dualChoiceRadioDensity");
            this.dualChoiceRadioDensity.ErrorProviderBuddy = null;
            this.dualChoiceRadioDensity.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DoNotGrow;
            this.dualChoiceRadioDensity.Name = "dualChoiceRadioDensity";
            this.dualChoiceRadioDensity.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.dualChoiceRadioDensity.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.dualChoiceRadioDensity.CheckedChanged += new System.EventHandler(this.dualChoiceRadioDensity_CheckedChanged);
            // 
            // fileEditControlInputVoxel
            // 
            resources.ApplyResources(this.fileEditControlInputVoxel, "fileEditControlInputVoxel");
            this.fileEditControlInputVoxel.DisplayOverwritePromptgDuringValidation = Ixritra.GX.Controls.DisplayOverwritePromptDuringValidationEnum.UseDefault;
            this.fileEditControlInputVoxel.ErrorProviderBuddy = null;
            this.fileEditControlInputVoxel.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.True;
            this.fileEditControlInputVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.fileEditControlInputVoxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DoNotGrow;
            this.fileEditControlInputVoxel.Name = "fileEditControlInputVoxel";
            // 
            // fileEditControlOutputVoxel
            // 
            resources.ApplyResources(this.fileEditControlOutputVoxel, "fileEditControlOutputVoxel");
            this.fileEditControlOutputVoxel.ErrorProviderBuddy = null;
            this.fileEditControlOutputVoxel.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.True;
            this.fileEditControlOutputVoxel.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.False;
            this.fileEditControlOutputVoxel.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.fileEditControlOutputVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.fileEditControlOutputVoxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DoNotGrow;
            this.fileEditControlOutputVoxel.Name = "fileEditControlOutputVoxel";
            // 
            // cboMethod
            // 
            resources.ApplyResources(this.cboMethod, "cboMethod");
            this.cboMethod.DataSource = null;
            this.cboMethod.DefaultValue = "";
            this.cboMethod.ErrorProviderBuddy = null;
            this.cboMethod.Force = true;
            this.cboMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.DoNotGrow;
            this.cboMethod.Name = "cboMethod";
            this.cboMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.cboMethod.SelectionChangeCommitted += new System.EventHandler(this.cboMethod_SelectionChangeCommitted);
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.advancedButtonControl1);
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // advancedButtonControl1
            // 
            resources.ApplyResources(this.advancedButtonControl1, "advancedButtonControl1");
            this.advancedButtonControl1.Name = "advancedButtonControl1";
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
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.dualChoiceRadioDensity;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.dualChoiceRadioVelocity;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // lblMethod
            // 
            this.lblMethod.BuddyControl = this.cboMethod;
            resources.ApplyResources(this.lblMethod, "lblMethod");
            this.lblMethod.Name = "lblMethod";
            // 
            // lblInputVoxel
            // 
            this.lblInputVoxel.BuddyControl = this.fileEditControlInputVoxel;
            resources.ApplyResources(this.lblInputVoxel, "lblInputVoxel");
            this.lblInputVoxel.Name = "lblInputVoxel";
            // 
            // lblOutputVoxel
            // 
            this.lblOutputVoxel.BuddyControl = this.fileEditControlOutputVoxel;
            resources.ApplyResources(this.lblOutputVoxel, "lblOutputVoxel");
            this.lblOutputVoxel.Name = "lblOutputVoxel";
            // 
            // groupBoxControl2
            // 
            resources.ApplyResources(this.groupBoxControl2, "groupBoxControl2");
            this.groupBoxControl2.Controls.Add(this.infoLabelMax);
            this.groupBoxControl2.Controls.Add(this.infoLabelMin);
            this.groupBoxControl2.Name = "groupBoxControl2";
            this.groupBoxControl2.TabStop = false;
            // 
            // infoLabelMax
            // 
            resources.ApplyResources(this.infoLabelMax, "infoLabelMax");
            this.infoLabelMax.Name = "infoLabelMax";
            // 
            // infoLabelMin
            // 
            resources.ApplyResources(this.infoLabelMin, "infoLabelMin");
            this.infoLabelMin.Name = "infoLabelMin";
            // 
            // groupBoxControl1
            // 
            resources.ApplyResources(this.groupBoxControl1, "groupBoxControl1");
            this.groupBoxControl1.Controls.Add(this.lblA5text);
            this.groupBoxControl1.Controls.Add(this.lblA4text);
            this.groupBoxControl1.Controls.Add(this.lblA3text);
            this.groupBoxControl1.Controls.Add(this.lblA2text);
            this.groupBoxControl1.Controls.Add(this.lblA1text);
            this.groupBoxControl1.Controls.Add(this.lblA0text);
            this.groupBoxControl1.Controls.Add(this.lblA5);
            this.groupBoxControl1.Controls.Add(this.lblA4);
            this.groupBoxControl1.Controls.Add(this.lblA3);
            this.groupBoxControl1.Controls.Add(this.lblA2);
            this.groupBoxControl1.Controls.Add(this.lblA1);
            this.groupBoxControl1.Controls.Add(this.lblA0);
            this.groupBoxControl1.Name = "groupBoxControl1";
            this.groupBoxControl1.TabStop = false;
            // 
            // lblA5text
            // 
            resources.ApplyResources(this.lblA5text, "lblA5text");
            this.lblA5text.Name = "lblA5text";
            // 
            // lblA4text
            // 
            resources.ApplyResources(this.lblA4text, "lblA4text");
            this.lblA4text.Name = "lblA4text";
            // 
            // lblA3text
            // 
            resources.ApplyResources(this.lblA3text, "lblA3text");
            this.lblA3text.Name = "lblA3text";
            // 
            // lblA2text
            // 
            resources.ApplyResources(this.lblA2text, "lblA2text");
            this.lblA2text.Name = "lblA2text";
            // 
            // lblA1text
            // 
            resources.ApplyResources(this.lblA1text, "lblA1text");
            this.lblA1text.Name = "lblA1text";
            // 
            // lblA0text
            // 
            resources.ApplyResources(this.lblA0text, "lblA0text");
            this.lblA0text.Name = "lblA0text";
            // 
            // lblA5
            // 
            resources.ApplyResources(this.lblA5, "lblA5");
            this.lblA5.Name = "lblA5";
            // 
            // lblA4
            // 
            resources.ApplyResources(this.lblA4, "lblA4");
            this.lblA4.Name = "lblA4";
            // 
            // lblA3
            // 
            resources.ApplyResources(this.lblA3, "lblA3");
            this.lblA3.Name = "lblA3";
            // 
            // lblA2
            // 
            resources.ApplyResources(this.lblA2, "lblA2");
            this.lblA2.Name = "lblA2";
            // 
            // lblA1
            // 
            resources.ApplyResources(this.lblA1, "lblA1");
            this.lblA1.Name = "lblA1";
            // 
            // lblA0
            // 
            resources.ApplyResources(this.lblA0, "lblA0");
            this.lblA0.Name = "lblA0";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "VOXDEN2VEL";

            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.chkDummies;
            intParameter1.DefaultValue = 0;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "USE_DUMMIES";
            intParameter2.BuddyControl = this.dualChoiceRadioVelocity;
            intParameter2.DefaultValue = 0;
            intParameter2.HelpDescription = "(none)";
            intParameter2.Name = "VELOCITY_UNITS";
            intParameter3.BuddyControl = this.dualChoiceRadioDensity;
            intParameter3.DefaultValue = 0;
            intParameter3.HelpDescription = "(none)";
            intParameter3.Name = "DENSITY_UNITS";

            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2,
        intParameter3};
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.fileEditControlInputVoxel;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "INPUT_VOXEL";
            stringParameter2.BuddyControl = this.fileEditControlOutputVoxel;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "OUTPUT_VOXEL";
            stringParameter3.BuddyControl = this.cboMethod;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "METHOD";

            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3};
            // 
            // DensityVoxelToVelocity
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.fileEditControlOutputVoxel);
            this.Controls.Add(this.fileEditControlInputVoxel);
            this.Controls.Add(this.dualChoiceRadioDensity);
            this.Controls.Add(this.dualChoiceRadioVelocity);
            this.Controls.Add(this.groupBoxControl2);
            this.Controls.Add(this.groupBoxControl1);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.cboMethod);
            this.Controls.Add(this.chkDummies);
            this.Controls.Add(this.lblMethod);
            this.Controls.Add(this.lblInputVoxel);
            this.Controls.Add(this.lblOutputVoxel);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.voxel_density_to_velocity";
            this.Name = "DensityVoxelToVelocity";
            this.m_panelButtons.ResumeLayout(false);
            this.groupBoxControl2.ResumeLayout(false);
            this.groupBoxControl2.PerformLayout();
            this.groupBoxControl1.ResumeLayout(false);
            this.groupBoxControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.AdvancedButtonControl advancedButtonControl1;
        private Ixritra.GX.Controls.LabelControl labelControl3;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.ComboBoxControl cboMethod;
        private Ixritra.GX.Controls.CheckBoxControl chkDummies;
        private Ixritra.GX.Controls.LabelControl lblMethod;
        private Ixritra.GX.Controls.LabelControl lblInputVoxel;
        private Ixritra.GX.Controls.LabelControl lblOutputVoxel;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControl2;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControl1;
        private Ixritra.GX.Controls.LabelControl lblA5text;
        private Ixritra.GX.Controls.LabelControl lblA4text;
        private Ixritra.GX.Controls.LabelControl lblA3text;
        private Ixritra.GX.Controls.LabelControl lblA2text;
        private Ixritra.GX.Controls.LabelControl lblA1text;
        private Ixritra.GX.Controls.LabelControl lblA0text;
        private Ixritra.GX.Controls.LabelControl lblA5;
        private Ixritra.GX.Controls.LabelControl lblA4;
        private Ixritra.GX.Controls.LabelControl lblA3;
        private Ixritra.GX.Controls.LabelControl lblA2;
        private Ixritra.GX.Controls.LabelControl lblA1;
        private Ixritra.GX.Controls.LabelControl lblA0;
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.DualChoiceRadioControl dualChoiceRadioVelocity;
        private Ixritra.GX.Controls.DualChoiceRadioControl dualChoiceRadioDensity;
        private Ixritra.GX.Controls.InfoLabel infoLabelMax;
        private Ixritra.GX.Controls.InfoLabel infoLabelMin;
        private Ixritra.GX.Controls.FileEditControl fileEditControlInputVoxel;
        private Ixritra.GX.Controls.FileEditControl fileEditControlOutputVoxel;
    }
}
