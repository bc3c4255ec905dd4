namespace Ixritra.GX.IP
{
    partial class ImportUBC2D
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
            Ixritra.GX.Controls.LabelControl m_labelControlTrimXLeft;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportUBC2D));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter3 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter4 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter2 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter5 = new Ixritra.GX.Controls.StringParameter();
            this.m_editIntControlTrimLeft = new Ixritra.GX.Controls.EditIntControl();
            this.m_editIntControlTrimRight = new Ixritra.GX.Controls.EditIntControl();
            this.m_checkBoxControlRES = new Ixritra.GX.Controls.CheckBoxControl();
            this.m_editIntControlTrimZ = new Ixritra.GX.Controls.EditIntControl();
            this.m_editRealControlCellSizeX = new Ixritra.GX.Controls.EditRealControl();
            this.m_editRealControlCellSizeZ = new Ixritra.GX.Controls.EditRealControl();
            this.m_fileEditControlCON = new Ixritra.GX.Controls.FileEditControl();
            this.m_fileEditControlCHG = new Ixritra.GX.Controls.FileEditControl();
            this.m_fileEditControlMesh = new Ixritra.GX.Controls.FileEditControl();
            this.m_editStringControlPrefix = new Ixritra.GX.Controls.EditStringControl();
            this.m_fileEditControlTopo = new Ixritra.GX.Controls.FileEditControl();
            this.m_labelControlCON = new Ixritra.GX.Controls.LabelControl();
            this.m_labelControlCHG = new Ixritra.GX.Controls.LabelControl();
            this.m_labelControlMesh = new Ixritra.GX.Controls.LabelControl();
            this.m_labelControlCellX = new Ixritra.GX.Controls.LabelControl();
            this.m_labelControlCellZ = new Ixritra.GX.Controls.LabelControl();
            this.m_labelControlTrimZ = new Ixritra.GX.Controls.LabelControl();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.advancedButtonControl1 = new Ixritra.GX.Controls.AdvancedButtonControl();
            this.m_bButtonOK = new Ixritra.GX.Controls.ButtonControl();
            this.buttonControl2 = new Ixritra.GX.Controls.ButtonControl();
            this.m_labelControlTrimRight = new Ixritra.GX.Controls.LabelControl();
            this.m_buttonControlCalculate = new Ixritra.GX.Controls.ButtonControl();
            this.m_labelControlTopo = new Ixritra.GX.Controls.LabelControl();
            this.m_labelControlPrefix = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            m_labelControlTrimXLeft = new Ixritra.GX.Controls.LabelControl();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelControlTrimXLeft
            // 
            m_labelControlTrimXLeft.BuddyControl = this.m_editIntControlTrimLeft;
            resources.ApplyResources(m_labelControlTrimXLeft, "m_labelControlTrimXLeft");
            m_labelControlTrimXLeft.Name = "m_labelControlTrimXLeft";
            // 
            // m_editIntControlTrimLeft
            // 
            resources.ApplyResources(this.m_editIntControlTrimLeft, "m_editIntControlTrimLeft");
            this.m_editIntControlTrimLeft.DefaultValue = -2147483647;
            this.m_editIntControlTrimLeft.ErrorProviderBuddy = null;
            this.m_editIntControlTrimLeft.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchor;
            this.m_editIntControlTrimLeft.MaximumLength = 32767;
            this.m_editIntControlTrimLeft.MaximumValue = -2147483647;
            this.m_editIntControlTrimLeft.MinimumValue = 0;
            this.m_editIntControlTrimLeft.Name = "m_editIntControlTrimLeft";
            this.m_editIntControlTrimLeft.Required = false;
            // 
            // m_editIntControlTrimRight
            // 
            resources.ApplyResources(this.m_editIntControlTrimRight, "m_editIntControlTrimRight");
            this.m_editIntControlTrimRight.DefaultValue = -2147483647;
            this.m_editIntControlTrimRight.ErrorProviderBuddy = null;
            this.m_editIntControlTrimRight.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchor;
            this.m_editIntControlTrimRight.MaximumLength = 32767;
            this.m_editIntControlTrimRight.MaximumValue = -2147483647;
            this.m_editIntControlTrimRight.MinimumValue = 0;
            this.m_editIntControlTrimRight.Name = "m_editIntControlTrimRight";
            this.m_editIntControlTrimRight.Required = false;
            // 
            // m_checkBoxControlRES
            // 
            resources.ApplyResources(this.m_checkBoxControlRES, "m_checkBoxControlRES");
            this.m_checkBoxControlRES.ErrorProviderBuddy = null;
            this.m_checkBoxControlRES.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchor;
            this.m_checkBoxControlRES.MaximumSize = new System.Drawing.Size(0, 0);
            this.m_checkBoxControlRES.MinimumSize = new System.Drawing.Size(0, 0);
            this.m_checkBoxControlRES.Name = "m_checkBoxControlRES";
            this.m_checkBoxControlRES.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.m_checkBoxControlRES.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // m_editIntControlTrimZ
            // 
            resources.ApplyResources(this.m_editIntControlTrimZ, "m_editIntControlTrimZ");
            this.m_editIntControlTrimZ.DefaultValue = -2147483647;
            this.m_editIntControlTrimZ.ErrorProviderBuddy = null;
            this.m_editIntControlTrimZ.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchor;
            this.m_editIntControlTrimZ.MaximumLength = 32767;
            this.m_editIntControlTrimZ.MaximumValue = -2147483647;
            this.m_editIntControlTrimZ.MinimumValue = 0;
            this.m_editIntControlTrimZ.Name = "m_editIntControlTrimZ";
            this.m_editIntControlTrimZ.Required = false;
            // 
            // m_editRealControlCellSizeX
            // 
            resources.ApplyResources(this.m_editRealControlCellSizeX, "m_editRealControlCellSizeX");
            this.m_editRealControlCellSizeX.DefaultValue = -1E+32D;
            this.m_editRealControlCellSizeX.ErrorProviderBuddy = null;
            this.m_editRealControlCellSizeX.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchor;
            this.m_editRealControlCellSizeX.MaximumLength = 32767;
            this.m_editRealControlCellSizeX.MaximumValue = -1E+32D;
            this.m_editRealControlCellSizeX.MinimumValue = 0D;
            this.m_editRealControlCellSizeX.MinimumValueInclusive = false;
            this.m_editRealControlCellSizeX.Name = "m_editRealControlCellSizeX";
            this.m_editRealControlCellSizeX.Required = false;
            // 
            // m_editRealControlCellSizeZ
            // 
            resources.ApplyResources(this.m_editRealControlCellSizeZ, "m_editRealControlCellSizeZ");
            this.m_editRealControlCellSizeZ.DefaultValue = -1E+32D;
            this.m_editRealControlCellSizeZ.ErrorProviderBuddy = null;
            this.m_editRealControlCellSizeZ.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchor;
            this.m_editRealControlCellSizeZ.MaximumLength = 32767;
            this.m_editRealControlCellSizeZ.MaximumValue = -1E+32D;
            this.m_editRealControlCellSizeZ.MinimumValue = 0D;
            this.m_editRealControlCellSizeZ.MinimumValueInclusive = false;
            this.m_editRealControlCellSizeZ.Name = "m_editRealControlCellSizeZ";
            this.m_editRealControlCellSizeZ.Required = false;
            // 
            // m_fileEditControlCON
            // 
            resources.ApplyResources(this.m_fileEditControlCON, "m_fileEditControlCON");
            this.m_fileEditControlCON.ErrorProviderBuddy = null;
            this.m_fileEditControlCON.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.UBC2DConductivity,
        Ixritra.GX.Controls.Helpers.FileFilters.AllFiles};
            this.m_fileEditControlCON.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchor;
            this.m_fileEditControlCON.Name = "m_fileEditControlCON";
            this.m_fileEditControlCON.Required = false;
            // 
            // m_fileEditControlCHG
            // 
            resources.ApplyResources(this.m_fileEditControlCHG, "m_fileEditControlCHG");
            this.m_fileEditControlCHG.ErrorProviderBuddy = null;
            this.m_fileEditControlCHG.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.UBC2DChargeability,
        Ixritra.GX.Controls.Helpers.FileFilters.AllFiles};
            this.m_fileEditControlCHG.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchor;
            this.m_fileEditControlCHG.Name = "m_fileEditControlCHG";
            this.m_fileEditControlCHG.Required = false;
            // 
            // m_fileEditControlMesh
            // 
            resources.ApplyResources(this.m_fileEditControlMesh, "m_fileEditControlMesh");
            this.m_fileEditControlMesh.ErrorProviderBuddy = null;
            this.m_fileEditControlMesh.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.MustExist;
            this.m_fileEditControlMesh.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.UBC2DMesh,
        Ixritra.GX.Controls.Helpers.FileFilters.UBCMesh,
        Ixritra.GX.Controls.Helpers.FileFilters.AllFiles};
            this.m_fileEditControlMesh.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchor;
            this.m_fileEditControlMesh.Name = "m_fileEditControlMesh";
            this.m_fileEditControlMesh.FileTextChanged += new System.EventHandler(this.m_fileEditControlMesh_FileTextChanged);
            // 
            // m_editStringControlPrefix
            // 
            resources.ApplyResources(this.m_editStringControlPrefix, "m_editStringControlPrefix");
            this.m_editStringControlPrefix.DefaultValue = "";
            this.m_editStringControlPrefix.ErrorProviderBuddy = null;
            this.m_editStringControlPrefix.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchor;
            this.m_editStringControlPrefix.Name = "m_editStringControlPrefix";
            this.m_editStringControlPrefix.Required = false;
            this.m_editStringControlPrefix.TextChanged += new System.EventHandler(this.m_editStringControlPrefix_TextChanged);
            // 
            // m_fileEditControlTopo
            // 
            resources.ApplyResources(this.m_fileEditControlTopo, "m_fileEditControlTopo");
            this.m_fileEditControlTopo.ErrorProviderBuddy = null;
            this.m_fileEditControlTopo.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.MustExist;
            this.m_fileEditControlTopo.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.UBC2DTopography,
        Ixritra.GX.Controls.Helpers.FileFilters.UBCTopography,
        Ixritra.GX.Controls.Helpers.FileFilters.AllFiles};
            this.m_fileEditControlTopo.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchor;
            this.m_fileEditControlTopo.Name = "m_fileEditControlTopo";
            // 
            // m_labelControlCON
            // 
            this.m_labelControlCON.BuddyControl = this.m_fileEditControlCON;
            resources.ApplyResources(this.m_labelControlCON, "m_labelControlCON");
            this.m_labelControlCON.Name = "m_labelControlCON";
            // 
            // m_labelControlCHG
            // 
            this.m_labelControlCHG.BuddyControl = this.m_fileEditControlCHG;
            resources.ApplyResources(this.m_labelControlCHG, "m_labelControlCHG");
            this.m_labelControlCHG.Name = "m_labelControlCHG";
            // 
            // m_labelControlMesh
            // 
            this.m_labelControlMesh.BuddyControl = this.m_fileEditControlMesh;
            resources.ApplyResources(this.m_labelControlMesh, "m_labelControlMesh");
            this.m_labelControlMesh.Name = "m_labelControlMesh";
            // 
            // m_labelControlCellX
            // 
            this.m_labelControlCellX.BuddyControl = this.m_editRealControlCellSizeX;
            resources.ApplyResources(this.m_labelControlCellX, "m_labelControlCellX");
            this.m_labelControlCellX.Name = "m_labelControlCellX";
            // 
            // m_labelControlCellZ
            // 
            this.m_labelControlCellZ.BuddyControl = this.m_editRealControlCellSizeZ;
            resources.ApplyResources(this.m_labelControlCellZ, "m_labelControlCellZ");
            this.m_labelControlCellZ.Name = "m_labelControlCellZ";
            // 
            // m_labelControlTrimZ
            // 
            this.m_labelControlTrimZ.BuddyControl = this.m_editIntControlTrimZ;
            resources.ApplyResources(this.m_labelControlTrimZ, "m_labelControlTrimZ");
            this.m_labelControlTrimZ.Name = "m_labelControlTrimZ";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.advancedButtonControl1);
            this.panelControl1.Controls.Add(this.m_bButtonOK);
            this.panelControl1.Controls.Add(this.buttonControl2);
            this.panelControl1.Name = "panelControl1";
            // 
            // advancedButtonControl1
            // 
            resources.ApplyResources(this.advancedButtonControl1, "advancedButtonControl1");
            this.advancedButtonControl1.MaximumSize = new System.Drawing.Size(76, 23);
            this.advancedButtonControl1.MinimumSize = new System.Drawing.Size(76, 23);
            this.advancedButtonControl1.Name = "advancedButtonControl1";
            // 
            // m_bButtonOK
            // 
            resources.ApplyResources(this.m_bButtonOK, "m_bButtonOK");
            this.m_bButtonOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_bButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_bButtonOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_bButtonOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_bButtonOK.Name = "m_bButtonOK";
            this.m_bButtonOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_bButtonOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_bButtonOK.UseVisualStyleBackColor = true;
            this.m_bButtonOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // buttonControl2
            // 
            resources.ApplyResources(this.buttonControl2, "buttonControl2");
            this.buttonControl2.BackColor = System.Drawing.SystemColors.Control;
            this.buttonControl2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonControl2.MaximumSize = new System.Drawing.Size(1000, 23);
            this.buttonControl2.MinimumSize = new System.Drawing.Size(20, 23);
            this.buttonControl2.Name = "buttonControl2";
            this.buttonControl2.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.buttonControl2.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.buttonControl2.UseVisualStyleBackColor = true;
            // 
            // m_labelControlTrimRight
            // 
            this.m_labelControlTrimRight.BuddyControl = this.m_editIntControlTrimRight;
            resources.ApplyResources(this.m_labelControlTrimRight, "m_labelControlTrimRight");
            this.m_labelControlTrimRight.Name = "m_labelControlTrimRight";
            // 
            // m_buttonControlCalculate
            // 
            resources.ApplyResources(this.m_buttonControlCalculate, "m_buttonControlCalculate");
            this.m_buttonControlCalculate.BackColor = System.Drawing.SystemColors.Control;
            this.m_buttonControlCalculate.MaximumSize = new System.Drawing.Size(10000, 23);
            this.m_buttonControlCalculate.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_buttonControlCalculate.Name = "m_buttonControlCalculate";
            this.m_buttonControlCalculate.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.m_buttonControlCalculate.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_buttonControlCalculate.UseVisualStyleBackColor = true;
            this.m_buttonControlCalculate.Click += new System.EventHandler(this.m_buttonControlCalculate_Click);
            // 
            // m_labelControlTopo
            // 
            this.m_labelControlTopo.BuddyControl = this.m_fileEditControlTopo;
            resources.ApplyResources(this.m_labelControlTopo, "m_labelControlTopo");
            this.m_labelControlTopo.Name = "m_labelControlTopo";
            // 
            // m_labelControlPrefix
            // 
            this.m_labelControlPrefix.BuddyControl = this.m_editStringControlPrefix;
            resources.ApplyResources(this.m_labelControlPrefix, "m_labelControlPrefix");
            this.m_labelControlPrefix.Name = "m_labelControlPrefix";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "IP_IMPORTUBC2D";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.m_editIntControlTrimLeft;
            intParameter1.DefaultValue = -2147483647;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "TRIM_LEFT";
            intParameter2.BuddyControl = this.m_editIntControlTrimRight;
            intParameter2.DefaultValue = -2147483647;
            intParameter2.HelpDescription = "(none)";
            intParameter2.Name = "TRIM_RIGHT";
            intParameter3.BuddyControl = this.m_checkBoxControlRES;
            intParameter3.DefaultValue = 0;
            intParameter3.HelpDescription = "(none)";
            intParameter3.Name = "RES";
            intParameter4.BuddyControl = this.m_editIntControlTrimZ;
            intParameter4.DefaultValue = -2147483647;
            intParameter4.HelpDescription = "(none)";
            intParameter4.Name = "TRIM_BOTTOM";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2,
        intParameter3,
        intParameter4};
            realParameter1.BuddyControl = this.m_editRealControlCellSizeX;
            realParameter1.DefaultValue = -1E+32D;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "CELLX";
            realParameter2.BuddyControl = this.m_editRealControlCellSizeZ;
            realParameter2.DefaultValue = -1E+32D;
            realParameter2.HelpDescription = "(none)";
            realParameter2.Name = "CELLZ";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1,
        realParameter2};
            stringParameter1.BuddyControl = this.m_fileEditControlCON;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "CON";
            stringParameter2.BuddyControl = this.m_fileEditControlCHG;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "CHG";
            stringParameter3.BuddyControl = this.m_fileEditControlMesh;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "MESH";
            stringParameter4.BuddyControl = this.m_editStringControlPrefix;
            stringParameter4.DefaultValue = "";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "PREFIX";
            stringParameter5.BuddyControl = this.m_fileEditControlTopo;
            stringParameter5.DefaultValue = "";
            stringParameter5.HelpDescription = "(none)";
            stringParameter5.Name = "TOPO";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4,
        stringParameter5};
            // 
            // ImportUBC2D
            // 
            this.AcceptButton = this.m_bButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_labelControlPrefix);
            this.Controls.Add(this.m_editStringControlPrefix);
            this.Controls.Add(this.m_labelControlTopo);
            this.Controls.Add(this.m_fileEditControlTopo);
            this.Controls.Add(this.m_buttonControlCalculate);
            this.Controls.Add(this.m_labelControlTrimRight);
            this.Controls.Add(this.m_editIntControlTrimRight);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.m_labelControlTrimZ);
            this.Controls.Add(m_labelControlTrimXLeft);
            this.Controls.Add(this.m_labelControlCellZ);
            this.Controls.Add(this.m_labelControlCellX);
            this.Controls.Add(this.m_labelControlMesh);
            this.Controls.Add(this.m_labelControlCHG);
            this.Controls.Add(this.m_labelControlCON);
            this.Controls.Add(this.m_fileEditControlMesh);
            this.Controls.Add(this.m_editRealControlCellSizeZ);
            this.Controls.Add(this.m_editRealControlCellSizeX);
            this.Controls.Add(this.m_editIntControlTrimZ);
            this.Controls.Add(this.m_editIntControlTrimLeft);
            this.Controls.Add(this.m_fileEditControlCHG);
            this.Controls.Add(this.m_checkBoxControlRES);
            this.Controls.Add(this.m_fileEditControlCON);
            this.HelpTopicID = "geogxnet.Ixritra_GX_IP_ImportUBC2D";
            this.Name = "ImportUBC2D";
            this.Load += new System.EventHandler(this.ImportUBC2D_Load);
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ixritra.GX.Controls.CheckBoxControl m_checkBoxControlRES;
        private Ixritra.GX.Controls.EditIntControl m_editIntControlTrimLeft;
        private Ixritra.GX.Controls.EditRealControl m_editRealControlCellSizeX;
        private Ixritra.GX.Controls.EditRealControl m_editRealControlCellSizeZ;
        private Ixritra.GX.Controls.LabelControl m_labelControlCON;
        private Ixritra.GX.Controls.LabelControl m_labelControlCHG;
        private Ixritra.GX.Controls.LabelControl m_labelControlMesh;
        private Ixritra.GX.Controls.LabelControl m_labelControlCellX;
        private Ixritra.GX.Controls.LabelControl m_labelControlCellZ;
        private Ixritra.GX.Controls.LabelControl m_labelControlTrimZ;
        private Ixritra.GX.Controls.FileEditControl m_fileEditControlCON;
        private Ixritra.GX.Controls.FileEditControl m_fileEditControlCHG;
        private Ixritra.GX.Controls.FileEditControl m_fileEditControlMesh;
        private Ixritra.GX.Controls.EditIntControl m_editIntControlTrimZ;
        private Ixritra.GX.Controls.PanelControl panelControl1;
        private Ixritra.GX.Controls.AdvancedButtonControl advancedButtonControl1;
        private Ixritra.GX.Controls.ButtonControl m_bButtonOK;
        private Ixritra.GX.Controls.ButtonControl buttonControl2;
        private Ixritra.GX.Controls.LabelControl m_labelControlTrimRight;
        private Ixritra.GX.Controls.EditIntControl m_editIntControlTrimRight;
        private Ixritra.GX.Controls.ButtonControl m_buttonControlCalculate;
        private Ixritra.GX.Controls.LabelControl m_labelControlTopo;
        private Ixritra.GX.Controls.FileEditControl m_fileEditControlTopo;
        private Ixritra.GX.Controls.EditStringControl m_editStringControlPrefix;
        private Ixritra.GX.Controls.LabelControl m_labelControlPrefix;
        private Ixritra.GX.Controls.INI ini;
    }
}
