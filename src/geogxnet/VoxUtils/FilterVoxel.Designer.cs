using System;

namespace Ixritra.GX.VoxUtils
{
partial class FilterVoxel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterVoxel));
            Ixritra.GX.Controls.IntParameter intParameterNPASSES = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.StringParameter stringParameterINPUT = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameterOUTPUT = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameterFILE = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameterFILTER = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameterDUMMYHANDLING = new Ixritra.GX.Controls.StringParameter();

            this.editIntControlNumberOfPasses = new Ixritra.GX.Controls.EditIntControl();
            this.fileEditControlInputVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.fileEditControlOutputVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.fileEditControlFilterFile = new Ixritra.GX.Controls.FileEditControl();
            this.comboBoxControlFilters = new Ixritra.GX.Controls.ComboBoxControl();
            this.comboBoxControlDummyHandling = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl5 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl6 = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // editIntControlNumberOfPasses
            // 
            resources.ApplyResources(this.editIntControlNumberOfPasses, "editIntControlNumberOfPasses");
            this.editIntControlNumberOfPasses.DefaultValue = -2147483647;
            this.editIntControlNumberOfPasses.ErrorProviderBuddy = null;
            this.editIntControlNumberOfPasses.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorToRightSide;
            this.editIntControlNumberOfPasses.MaximumLength = 32767;
            this.editIntControlNumberOfPasses.MaximumValue = 10;
            this.editIntControlNumberOfPasses.MinimumValue = 1;
            this.editIntControlNumberOfPasses.Name = "editIntControlNumberOfPasses";
            // 
            // fileEditControlInputVoxel
            // 
            resources.ApplyResources(this.fileEditControlInputVoxel, "fileEditControlInputVoxel");
            this.fileEditControlInputVoxel.ErrorProviderBuddy = null;
            this.fileEditControlInputVoxel.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.MustExist;
            this.fileEditControlInputVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Voxel};
            this.fileEditControlInputVoxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorToRightSide;
            this.fileEditControlInputVoxel.Name = "fileEditControlInputVoxel";
            // 
            // fileEditControlOutputVoxel
            // 
            resources.ApplyResources(this.fileEditControlOutputVoxel, "fileEditControlOutputVoxel");
            this.fileEditControlOutputVoxel.ErrorProviderBuddy = null;
            this.fileEditControlOutputVoxel.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.MustBeWriteable;
            this.fileEditControlOutputVoxel.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.fileEditControlOutputVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Voxel};
            this.fileEditControlOutputVoxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorToRightSide;
            this.fileEditControlOutputVoxel.Name = "fileEditControlOutputVoxel";
            // 
            // fileEditControlFilterFile
            // 
            resources.ApplyResources(this.fileEditControlFilterFile, "fileEditControlFilterFile");
            this.fileEditControlFilterFile.ErrorProviderBuddy = null;
            this.fileEditControlFilterFile.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.MustExist;
            this.fileEditControlFilterFile.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.All};
            this.fileEditControlFilterFile.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorToRightSide;
            this.fileEditControlFilterFile.Name = "fileEditControlFilterFile";
            this.fileEditControlFilterFile.Required = false;
            // 
            // comboBoxControlFilters
            // 
            resources.ApplyResources(this.comboBoxControlFilters, "comboBoxControlFilters");
            this.comboBoxControlFilters.DataSource = null;
            this.comboBoxControlFilters.DefaultValue = "";
            this.comboBoxControlFilters.ErrorProviderBuddy = null;
            this.comboBoxControlFilters.Force = true;
            this.comboBoxControlFilters.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorToRightSide;
            this.comboBoxControlFilters.Name = "comboBoxControlFilters";
            this.comboBoxControlFilters.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.strB;
            this.comboBoxControlFilters.Required = true;
            this.comboBoxControlFilters.SelectedValueChanged += new System.EventHandler(this.comboBoxControlFilters_SelectedValueChanged);
            // 
            // comboBoxControlDummyHandling
            // 
            resources.ApplyResources(this.comboBoxControlDummyHandling, "comboBoxControlDummyHandling");
            this.comboBoxControlDummyHandling.DataSource = null;
            this.comboBoxControlDummyHandling.DefaultValue = "";
            this.comboBoxControlDummyHandling.ErrorProviderBuddy = null;
            this.comboBoxControlDummyHandling.Force = true;
            this.comboBoxControlDummyHandling.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorToRightSide;
            this.comboBoxControlDummyHandling.Name = "comboBoxControlDummyHandling";
            this.comboBoxControlDummyHandling.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.strB;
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
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "FILTERVOXEL";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameterNPASSES.BuddyControl = this.editIntControlNumberOfPasses;
            intParameterNPASSES.DefaultValue = 1;
            intParameterNPASSES.HelpDescription = "(none)";
            intParameterNPASSES.Name = "NPASSES";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameterNPASSES};
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameterINPUT.BuddyControl = this.fileEditControlInputVoxel;
            stringParameterINPUT.DefaultValue = "";
            stringParameterINPUT.HelpDescription = "(none)";
            stringParameterINPUT.Name = "INPUT";
            stringParameterOUTPUT.BuddyControl = this.fileEditControlOutputVoxel;
            stringParameterOUTPUT.DefaultValue = "";
            stringParameterOUTPUT.HelpDescription = "(none)";
            stringParameterOUTPUT.Name = "OUTPUT";
            stringParameterFILE.BuddyControl = this.fileEditControlFilterFile;
            stringParameterFILE.DefaultValue = "";
            stringParameterFILE.HelpDescription = "(none)";
            stringParameterFILE.Name = "FILE";
            stringParameterFILTER.BuddyControl = this.comboBoxControlFilters;
            stringParameterFILTER.DefaultValue = "1";
            stringParameterFILTER.HelpDescription = "(none)";
            stringParameterFILTER.Name = "FILTER";
            stringParameterDUMMYHANDLING.BuddyControl = this.comboBoxControlDummyHandling;
            stringParameterDUMMYHANDLING.DefaultValue = "1";
            stringParameterDUMMYHANDLING.HelpDescription = "(none)";
            stringParameterDUMMYHANDLING.Name = "DUMMYHANDLING";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameterINPUT,
        stringParameterOUTPUT,
        stringParameterFILE,
        stringParameterFILTER,
        stringParameterDUMMYHANDLING};
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.fileEditControlOutputVoxel;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.fileEditControlInputVoxel;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl5
            // 
            this.labelControl5.BuddyControl = this.comboBoxControlFilters;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.fileEditControlFilterFile;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl4
            // 
            this.labelControl4.BuddyControl = this.editIntControlNumberOfPasses;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl6
            // 
            this.labelControl6.BuddyControl = this.comboBoxControlDummyHandling;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // FilterVoxel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.m_btnOK;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.comboBoxControlDummyHandling);
            this.Controls.Add(this.editIntControlNumberOfPasses);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.fileEditControlFilterFile);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.comboBoxControlFilters);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.fileEditControlOutputVoxel);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.fileEditControlInputVoxel);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "selrivan.ixritra_gx_voxutils_filtervoxel";
            this.Name = "FilterVoxel";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

	}

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.FileEditControl fileEditControlOutputVoxel;
        private Ixritra.GX.Controls.LabelControl labelControl3;
        private Ixritra.GX.Controls.FileEditControl fileEditControlInputVoxel;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.EditIntControl editIntControlNumberOfPasses;
        private Ixritra.GX.Controls.LabelControl labelControl4;
        private Ixritra.GX.Controls.FileEditControl fileEditControlFilterFile;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.ComboBoxControl comboBoxControlFilters;
        private Ixritra.GX.Controls.LabelControl labelControl5;
        private Ixritra.GX.Controls.LabelControl labelControl6;
        private Ixritra.GX.Controls.ComboBoxControl comboBoxControlDummyHandling;
    }
}
