namespace Ixritra.GX.VoxUtils
{
    partial class ConvertGDBToVectorVoxel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ixritra.GX.VoxUtils.ConvertGDBToVectorVoxel));
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter2 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter5 = new Ixritra.GX.Controls.StringParameter();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
            this.typeControl = new Ixritra.GX.Controls.ComboBoxControl();
            this.zChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.yChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.xChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.editRealControlDec = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlInc = new Ixritra.GX.Controls.EditRealControl();
            this.labelControlDec = new Ixritra.GX.Controls.LabelControl();
            this.labelControlInc = new Ixritra.GX.Controls.LabelControl();
            this.labelControlZ = new Ixritra.GX.Controls.LabelControl();
            this.labelControlY = new Ixritra.GX.Controls.LabelControl();
            this.labelControlX = new Ixritra.GX.Controls.LabelControl();
            this.outputVectorVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.labelControlVoxel1 = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.groupBoxControl1.SuspendLayout();
            this.SuspendLayout();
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
            // groupBoxControl1
            // 
            resources.ApplyResources(this.groupBoxControl1, "groupBoxControl1");
            this.groupBoxControl1.Controls.Add(this.typeControl);
            this.groupBoxControl1.Controls.Add(this.zChannel);
            this.groupBoxControl1.Controls.Add(this.yChannel);
            this.groupBoxControl1.Controls.Add(this.xChannel);
            this.groupBoxControl1.Controls.Add(this.labelControl1);
            this.groupBoxControl1.Controls.Add(this.editRealControlDec);
            this.groupBoxControl1.Controls.Add(this.editRealControlInc);
            this.groupBoxControl1.Controls.Add(this.labelControlDec);
            this.groupBoxControl1.Controls.Add(this.labelControlInc);
            this.groupBoxControl1.Controls.Add(this.labelControlZ);
            this.groupBoxControl1.Controls.Add(this.labelControlY);
            this.groupBoxControl1.Controls.Add(this.labelControlX);
            this.groupBoxControl1.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorSelf;
            this.groupBoxControl1.Name = "groupBoxControl1";
            this.groupBoxControl1.TabStop = false;
            // 
            // typeControl
            // 
            resources.ApplyResources(this.typeControl, "typeControl");
            this.typeControl.DataSource = null;
            this.typeControl.DefaultValue = "";
            this.typeControl.ErrorProviderBuddy = null;
            this.typeControl.Force = true;
            this.typeControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorSelf;
            this.typeControl.INIComponent = null;
            this.typeControl.Name = "typeControl";
            this.typeControl.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.typeControl.SelectedValueChanged += new System.EventHandler(this.typeControl_SelectedValueChanged);
            // 
            // zChannel
            // 
            resources.ApplyResources(this.zChannel, "zChannel");
            this.zChannel.DataSource = null;
            this.zChannel.DefaultValue = "";
            this.zChannel.ErrorProviderBuddy = null;
            this.zChannel.Force = true;
            this.zChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorSelf;
            this.zChannel.INIComponent = null;
            this.zChannel.Name = "zChannel";
            this.zChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.NameOnly;
            this.zChannel.Required = true;
            // 
            // yChannel
            // 
            resources.ApplyResources(this.yChannel, "yChannel");
            this.yChannel.DataSource = null;
            this.yChannel.DefaultValue = "";
            this.yChannel.ErrorProviderBuddy = null;
            this.yChannel.Force = true;
            this.yChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorSelf;
            this.yChannel.INIComponent = null;
            this.yChannel.Name = "yChannel";
            this.yChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.NameOnly;
            this.yChannel.Required = true;
            // 
            // xChannel
            // 
            resources.ApplyResources(this.xChannel, "xChannel");
            this.xChannel.DataSource = null;
            this.xChannel.DefaultValue = "";
            this.xChannel.ErrorProviderBuddy = null;
            this.xChannel.Force = true;
            this.xChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorSelf;
            this.xChannel.INIComponent = null;
            this.xChannel.Name = "xChannel";
            this.xChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.NameOnly;
            this.xChannel.Required = true;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // editRealControlDec
            // 
            resources.ApplyResources(this.editRealControlDec, "editRealControlDec");
            this.editRealControlDec.ErrorProviderBuddy = null;
            this.editRealControlDec.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorSelf;
            this.editRealControlDec.INIComponent = null;
            this.editRealControlDec.MaximumLength = 32767;
            this.editRealControlDec.MaximumValue = 180;
            this.editRealControlDec.MinimumValue = -180;
            this.editRealControlDec.Name = "editRealControlDec";
            this.editRealControlDec.Value = -1E+32D;
            // 
            // editRealControlInc
            // 
            resources.ApplyResources(this.editRealControlInc, "editRealControlInc");
            this.editRealControlInc.ErrorProviderBuddy = null;
            this.editRealControlInc.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorSelf;
            this.editRealControlInc.INIComponent = null;
            this.editRealControlInc.MaximumLength = 32767;
            this.editRealControlInc.MaximumValue = 90;
            this.editRealControlInc.MinimumValue = -90;
            this.editRealControlInc.Name = "editRealControlInc";
            this.editRealControlInc.Value = -1E+32D;
            // 
            // labelControlDec
            // 
            this.labelControlDec.BuddyControl = this.editRealControlDec;
            resources.ApplyResources(this.labelControlDec, "labelControlDec");
            this.labelControlDec.Name = "labelControlDec";
            // 
            // labelControlInc
            // 
            this.labelControlInc.BuddyControl = this.editRealControlInc;
            resources.ApplyResources(this.labelControlInc, "labelControlInc");
            this.labelControlInc.Name = "labelControlInc";
            // 
            // labelControlZ
            // 
            this.labelControlZ.BuddyControl = this.zChannel;
            resources.ApplyResources(this.labelControlZ, "labelControlZ");
            this.labelControlZ.Name = "labelControlZ";
            // 
            // labelControlY
            // 
            this.labelControlY.BuddyControl = this.yChannel;
            resources.ApplyResources(this.labelControlY, "labelControlY");
            this.labelControlY.Name = "labelControlY";
            // 
            // labelControlX
            // 
            this.labelControlX.BuddyControl = this.xChannel;
            resources.ApplyResources(this.labelControlX, "labelControlX");
            this.labelControlX.Name = "labelControlX";
            // 
            // outputVectorVoxel
            // 
            resources.ApplyResources(this.outputVectorVoxel, "outputVectorVoxel");
            this.outputVectorVoxel.BrowseListItems = null;
            this.outputVectorVoxel.ErrorProviderBuddy = this.outputVectorVoxel;
            this.outputVectorVoxel.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.True;
            this.outputVectorVoxel.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.False;
            this.outputVectorVoxel.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.outputVectorVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.ixritra_vectorvoxel};
            this.outputVectorVoxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorSelf;
            this.outputVectorVoxel.INIComponent = null;
            this.outputVectorVoxel.Name = "outputVectorVoxel";
            this.outputVectorVoxel.RequiredFileExtension = "";
            // 
            // labelControlVoxel1
            // 
            this.labelControlVoxel1.BuddyControl = this.outputVectorVoxel;
            resources.ApplyResources(this.labelControlVoxel1, "labelControlVoxel1");
            this.labelControlVoxel1.Name = "labelControlVoxel1";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "IMPDBVECVOX";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            realParameter1.BuddyControl = this.editRealControlInc;
            realParameter1.DefaultValue = 0D;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "INC";
            realParameter2.BuddyControl = this.editRealControlDec;
            realParameter2.DefaultValue = 0D;
            realParameter2.HelpDescription = "(none)";
            realParameter2.Name = "DEC";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1,
        realParameter2};
            stringParameter1.BuddyControl = this.outputVectorVoxel;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "OUTPUTVECTORVOXEL";
            stringParameter2.BuddyControl = this.xChannel;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "XCHANNEL";
            stringParameter3.BuddyControl = this.yChannel;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "YCHANNEL";
            stringParameter4.BuddyControl = this.zChannel;
            stringParameter4.DefaultValue = "";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "ZCHANNEL";
            stringParameter5.BuddyControl = this.typeControl;
            stringParameter5.DefaultValue = "0";
            stringParameter5.HelpDescription = "(none)";
            stringParameter5.Name = "CHANNELS";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4,
        stringParameter5};
            // 
            // ConvertGDBToVectorVoxel
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.outputVectorVoxel);
            this.Controls.Add(this.labelControlVoxel1);
            this.Controls.Add(this.groupBoxControl1);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.convert_gdb_to_vectorvoxel";
            this.Name = "ConvertGDBToVectorVoxel";
            this.m_panelButtons.ResumeLayout(false);
            this.groupBoxControl1.ResumeLayout(false);
            this.groupBoxControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControl1;
        private Ixritra.GX.Controls.LabelControl labelControlZ;
        private Ixritra.GX.Controls.LabelControl labelControlY;
        private Ixritra.GX.Controls.LabelControl labelControlX;
        private Ixritra.GX.Controls.FileEditControl outputVectorVoxel;
        private Ixritra.GX.Controls.LabelControl labelControlVoxel1;
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.EditRealControl editRealControlDec;
        private Ixritra.GX.Controls.EditRealControl editRealControlInc;
        private Ixritra.GX.Controls.LabelControl labelControlDec;
        private Ixritra.GX.Controls.LabelControl labelControlInc;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.ComboBoxControl zChannel;
        private Ixritra.GX.Controls.ComboBoxControl yChannel;
        private Ixritra.GX.Controls.ComboBoxControl xChannel;
        private Ixritra.GX.Controls.ComboBoxControl typeControl;

    }
}
