namespace Ixritra.GX.DrillHole
{
    partial class NewDrillHole
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewDrillHole));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter3 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter4 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter2 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter3 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter4 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter5 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter6 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter7 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter8 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter9 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            this.checkBoxControlExtractZFromGrid = new Ixritra.GX.Controls.CheckBoxControl();
            this.checkBoxControlCalculateCollar = new Ixritra.GX.Controls.CheckBoxControl();
            this.checkBoxControlCalculateDipAzimuth = new Ixritra.GX.Controls.CheckBoxControl();
            this.checkBoxControlCalculateTarget = new Ixritra.GX.Controls.CheckBoxControl();
            this.editRealControlAzimuth = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlDip = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlCollarLocationX = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlCollarLocationY = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlCollarLocationZ = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlEOHLocationX = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlEOHLocationY = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlEOHLocationZ = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlPlannedDepth = new Ixritra.GX.Controls.EditRealControl();
            this.comboBoxControlDrillHoles = new Ixritra.GX.Controls.ComboBoxControl();
            this.editStringControlDescription = new Ixritra.GX.Controls.EditStringControl();
            this.fileEditControlZfromDEM = new Ixritra.GX.Controls.FileEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.buttonControlInteractive = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControlDrillHoleName = new Ixritra.GX.Controls.LabelControl();
            this.labelControlDescription = new Ixritra.GX.Controls.LabelControl();
            this.groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.labelControlAzimuth = new Ixritra.GX.Controls.LabelControl();
            this.labelControlDip = new Ixritra.GX.Controls.LabelControl();
            this.labelControl6 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl5 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
            this.labelControlCollarLocation = new Ixritra.GX.Controls.LabelControl();
            this.groupBoxControl2 = new Ixritra.GX.Controls.GroupBoxControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl9 = new Ixritra.GX.Controls.LabelControl();
            this.labelControlPlannedDepth = new Ixritra.GX.Controls.LabelControl();
            this.labelControl10 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl11 = new Ixritra.GX.Controls.LabelControl();
            this.labelControlEOHLocation = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.editStringControlNewDrillHole = new Ixritra.GX.Controls.EditStringControl();
            this.m_panelButtons.SuspendLayout();
            this.groupBoxControl1.SuspendLayout();
            this.groupBoxControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxControlExtractZFromGrid
            // 
            resources.ApplyResources(this.checkBoxControlExtractZFromGrid, "checkBoxControlExtractZFromGrid");
            this.checkBoxControlExtractZFromGrid.ErrorProviderBuddy = null;
            this.checkBoxControlExtractZFromGrid.Name = "checkBoxControlExtractZFromGrid";
            this.checkBoxControlExtractZFromGrid.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlExtractZFromGrid.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlExtractZFromGrid.CheckedChanged += new System.EventHandler(this.checkBoxControlCollarZ_CheckedChanged);
            // 
            // checkBoxControlCalculateCollar
            // 
            resources.ApplyResources(this.checkBoxControlCalculateCollar, "checkBoxControlCalculateCollar");
            this.checkBoxControlCalculateCollar.ErrorProviderBuddy = null;
            this.checkBoxControlCalculateCollar.Name = "checkBoxControlCalculateCollar";
            this.checkBoxControlCalculateCollar.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlCalculateCollar.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlCalculateCollar.CheckedChanged += new System.EventHandler(this.checkBoxControlCalculateCollar_CheckedChanged);
            // 
            // checkBoxControlCalculateDipAzimuth
            // 
            resources.ApplyResources(this.checkBoxControlCalculateDipAzimuth, "checkBoxControlCalculateDipAzimuth");
            this.checkBoxControlCalculateDipAzimuth.ErrorProviderBuddy = null;
            this.checkBoxControlCalculateDipAzimuth.Name = "checkBoxControlCalculateDipAzimuth";
            this.checkBoxControlCalculateDipAzimuth.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlCalculateDipAzimuth.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlCalculateDipAzimuth.CheckedChanged += new System.EventHandler(this.checkBoxControlCalculateDipAzimuth_CheckedChanged);
            // 
            // checkBoxControlCalculateTarget
            // 
            resources.ApplyResources(this.checkBoxControlCalculateTarget, "checkBoxControlCalculateTarget");
            this.checkBoxControlCalculateTarget.ErrorProviderBuddy = null;
            this.checkBoxControlCalculateTarget.Name = "checkBoxControlCalculateTarget";
            this.checkBoxControlCalculateTarget.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlCalculateTarget.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlCalculateTarget.CheckedChanged += new System.EventHandler(this.checkBoxControlCalculateTarget_CheckedChanged);
            // 
            // editRealControlAzimuth
            // 
            this.editRealControlAzimuth.ErrorProviderBuddy = null;
            resources.ApplyResources(this.editRealControlAzimuth, "editRealControlAzimuth");
            this.editRealControlAzimuth.MaximumLength = 32767;
            this.editRealControlAzimuth.MaximumValue = 360D;
            this.editRealControlAzimuth.MaximumValueInclusive = false;
            this.editRealControlAzimuth.MinimumValue = 0D;
            this.editRealControlAzimuth.Name = "editRealControlAzimuth";
            this.editRealControlAzimuth.Value = -1E+32D;
            this.editRealControlAzimuth.ValueChanged += new System.EventHandler(this.DipOrAzimuthChanged);
            // 
            // editRealControlDip
            // 
            this.editRealControlDip.ErrorProviderBuddy = null;
            resources.ApplyResources(this.editRealControlDip, "editRealControlDip");
            this.editRealControlDip.MaximumLength = 32767;
            this.editRealControlDip.MaximumValue = 90D;
            this.editRealControlDip.MinimumValue = -90D;
            this.editRealControlDip.Name = "editRealControlDip";
            this.editRealControlDip.Value = -1E+32D;
            this.editRealControlDip.ValueChanged += new System.EventHandler(this.DipOrAzimuthChanged);
            // 
            // editRealControlCollarLocationX
            // 
            this.editRealControlCollarLocationX.ErrorProviderBuddy = null;
            resources.ApplyResources(this.editRealControlCollarLocationX, "editRealControlCollarLocationX");
            this.editRealControlCollarLocationX.MaximumLength = 32767;
            this.editRealControlCollarLocationX.Name = "editRealControlCollarLocationX";
            this.editRealControlCollarLocationX.Value = -1E+32D;
            this.editRealControlCollarLocationX.ValueChanged += new System.EventHandler(this.CollarLocationXY_TextChanged);
            // 
            // editRealControlCollarLocationY
            // 
            this.editRealControlCollarLocationY.ErrorProviderBuddy = null;
            resources.ApplyResources(this.editRealControlCollarLocationY, "editRealControlCollarLocationY");
            this.editRealControlCollarLocationY.MaximumLength = 32767;
            this.editRealControlCollarLocationY.Name = "editRealControlCollarLocationY";
            this.editRealControlCollarLocationY.Value = -1E+32D;
            this.editRealControlCollarLocationY.ValueChanged += new System.EventHandler(this.CollarLocationXY_TextChanged);
            // 
            // editRealControlCollarLocationZ
            // 
            this.editRealControlCollarLocationZ.ErrorProviderBuddy = null;
            resources.ApplyResources(this.editRealControlCollarLocationZ, "editRealControlCollarLocationZ");
            this.editRealControlCollarLocationZ.MaximumLength = 32767;
            this.editRealControlCollarLocationZ.Name = "editRealControlCollarLocationZ";
            this.editRealControlCollarLocationZ.Value = -1E+32D;
            this.editRealControlCollarLocationZ.ValueChanged += new System.EventHandler(this.CollarLocationZ_TextChanged);
            // 
            // editRealControlEOHLocationX
            // 
            resources.ApplyResources(this.editRealControlEOHLocationX, "editRealControlEOHLocationX");
            this.editRealControlEOHLocationX.ErrorProviderBuddy = null;
            this.editRealControlEOHLocationX.MaximumLength = 32767;
            this.editRealControlEOHLocationX.Name = "editRealControlEOHLocationX";
            this.editRealControlEOHLocationX.Value = -1E+32D;
            this.editRealControlEOHLocationX.ValueChanged += new System.EventHandler(this.TargetLocationChanged);
            // 
            // editRealControlEOHLocationY
            // 
            resources.ApplyResources(this.editRealControlEOHLocationY, "editRealControlEOHLocationY");
            this.editRealControlEOHLocationY.ErrorProviderBuddy = null;
            this.editRealControlEOHLocationY.MaximumLength = 32767;
            this.editRealControlEOHLocationY.Name = "editRealControlEOHLocationY";
            this.editRealControlEOHLocationY.Value = -1E+32D;
            this.editRealControlEOHLocationY.ValueChanged += new System.EventHandler(this.TargetLocationChanged);
            // 
            // editRealControlEOHLocationZ
            // 
            resources.ApplyResources(this.editRealControlEOHLocationZ, "editRealControlEOHLocationZ");
            this.editRealControlEOHLocationZ.ErrorProviderBuddy = null;
            this.editRealControlEOHLocationZ.MaximumLength = 32767;
            this.editRealControlEOHLocationZ.Name = "editRealControlEOHLocationZ";
            this.editRealControlEOHLocationZ.Value = -1E+32D;
            this.editRealControlEOHLocationZ.ValueChanged += new System.EventHandler(this.TargetLocationChanged);
            // 
            // editRealControlPlannedDepth
            // 
            this.editRealControlPlannedDepth.ErrorProviderBuddy = null;
            resources.ApplyResources(this.editRealControlPlannedDepth, "editRealControlPlannedDepth");
            this.editRealControlPlannedDepth.MaximumLength = 32767;
            this.editRealControlPlannedDepth.Name = "editRealControlPlannedDepth";
            this.editRealControlPlannedDepth.Value = -1E+32D;
            this.editRealControlPlannedDepth.ValueChanged += new System.EventHandler(this.TargetDepthChanged);
            // 
            // comboBoxControlDrillHoles
            // 
            this.comboBoxControlDrillHoles.DataSource = null;
            this.comboBoxControlDrillHoles.DefaultValue = "";
            this.comboBoxControlDrillHoles.ErrorProviderBuddy = null;
            resources.ApplyResources(this.comboBoxControlDrillHoles, "comboBoxControlDrillHoles");
            this.comboBoxControlDrillHoles.Force = true;
            this.comboBoxControlDrillHoles.Name = "comboBoxControlDrillHoles";
            this.comboBoxControlDrillHoles.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.comboBoxControlDrillHoles.Required = true;
            this.comboBoxControlDrillHoles.SelectedValueChanged += new System.EventHandler(this.comboBoxControlDrillHoles_SelectedValueChanged);
            // 
            // editStringControlDescription
            // 
            this.editStringControlDescription.DefaultValue = "";
            this.editStringControlDescription.ErrorProviderBuddy = null;
            resources.ApplyResources(this.editStringControlDescription, "editStringControlDescription");
            this.editStringControlDescription.Name = "editStringControlDescription";
            this.editStringControlDescription.UsePasswordChars = false;
            // 
            // fileEditControlZfromDEM
            // 
            resources.ApplyResources(this.fileEditControlZfromDEM, "fileEditControlZfromDEM");
            this.fileEditControlZfromDEM.ErrorProviderBuddy = null;
            this.fileEditControlZfromDEM.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Grid};
            this.fileEditControlZfromDEM.Name = "fileEditControlZfromDEM";
            this.fileEditControlZfromDEM.FileTextChanged += new System.EventHandler(this.fileEditControlZfromDEM_FileTextChanged);
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.buttonControlInteractive);
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // buttonControlInteractive
            // 
            this.buttonControlInteractive.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.buttonControlInteractive, "buttonControlInteractive");
            this.buttonControlInteractive.Name = "buttonControlInteractive";
            this.buttonControlInteractive.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.buttonControlInteractive.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.buttonControlInteractive.UseVisualStyleBackColor = true;
            this.buttonControlInteractive.Click += new System.EventHandler(this.buttonControlInteractive_Click);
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
            // labelControlDrillHoleName
            // 
            this.labelControlDrillHoleName.BuddyControl = this.comboBoxControlDrillHoles;
            resources.ApplyResources(this.labelControlDrillHoleName, "labelControlDrillHoleName");
            this.labelControlDrillHoleName.Name = "labelControlDrillHoleName";
            // 
            // labelControlDescription
            // 
            this.labelControlDescription.BuddyControl = this.editStringControlDescription;
            resources.ApplyResources(this.labelControlDescription, "labelControlDescription");
            this.labelControlDescription.Name = "labelControlDescription";
            // 
            // groupBoxControl1
            // 
            this.groupBoxControl1.Controls.Add(this.checkBoxControlCalculateDipAzimuth);
            this.groupBoxControl1.Controls.Add(this.labelControl1);
            this.groupBoxControl1.Controls.Add(this.checkBoxControlCalculateCollar);
            this.groupBoxControl1.Controls.Add(this.editRealControlAzimuth);
            this.groupBoxControl1.Controls.Add(this.editRealControlDip);
            this.groupBoxControl1.Controls.Add(this.labelControlAzimuth);
            this.groupBoxControl1.Controls.Add(this.labelControlDip);
            this.groupBoxControl1.Controls.Add(this.fileEditControlZfromDEM);
            this.groupBoxControl1.Controls.Add(this.checkBoxControlExtractZFromGrid);
            this.groupBoxControl1.Controls.Add(this.labelControl6);
            this.groupBoxControl1.Controls.Add(this.labelControl5);
            this.groupBoxControl1.Controls.Add(this.labelControl4);
            this.groupBoxControl1.Controls.Add(this.editRealControlCollarLocationZ);
            this.groupBoxControl1.Controls.Add(this.editRealControlCollarLocationY);
            this.groupBoxControl1.Controls.Add(this.editRealControlCollarLocationX);
            this.groupBoxControl1.Controls.Add(this.labelControlCollarLocation);
            resources.ApplyResources(this.groupBoxControl1, "groupBoxControl1");
            this.groupBoxControl1.Name = "groupBoxControl1";
            this.groupBoxControl1.TabStop = false;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControlAzimuth
            // 
            this.labelControlAzimuth.BuddyControl = this.editRealControlAzimuth;
            resources.ApplyResources(this.labelControlAzimuth, "labelControlAzimuth");
            this.labelControlAzimuth.Name = "labelControlAzimuth";
            // 
            // labelControlDip
            // 
            this.labelControlDip.BuddyControl = this.editRealControlDip;
            resources.ApplyResources(this.labelControlDip, "labelControlDip");
            this.labelControlDip.Name = "labelControlDip";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControlCollarLocation
            // 
            this.labelControlCollarLocation.BuddyControl = this.editRealControlCollarLocationX;
            resources.ApplyResources(this.labelControlCollarLocation, "labelControlCollarLocation");
            this.labelControlCollarLocation.Name = "labelControlCollarLocation";
            // 
            // groupBoxControl2
            // 
            this.groupBoxControl2.Controls.Add(this.labelControl2);
            this.groupBoxControl2.Controls.Add(this.checkBoxControlCalculateTarget);
            this.groupBoxControl2.Controls.Add(this.editRealControlPlannedDepth);
            this.groupBoxControl2.Controls.Add(this.labelControl9);
            this.groupBoxControl2.Controls.Add(this.labelControlPlannedDepth);
            this.groupBoxControl2.Controls.Add(this.labelControl10);
            this.groupBoxControl2.Controls.Add(this.labelControl11);
            this.groupBoxControl2.Controls.Add(this.editRealControlEOHLocationZ);
            this.groupBoxControl2.Controls.Add(this.editRealControlEOHLocationY);
            this.groupBoxControl2.Controls.Add(this.editRealControlEOHLocationX);
            this.groupBoxControl2.Controls.Add(this.labelControlEOHLocation);
            resources.ApplyResources(this.groupBoxControl2, "groupBoxControl2");
            this.groupBoxControl2.Name = "groupBoxControl2";
            this.groupBoxControl2.TabStop = false;
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControlPlannedDepth
            // 
            this.labelControlPlannedDepth.BuddyControl = this.editRealControlPlannedDepth;
            resources.ApplyResources(this.labelControlPlannedDepth, "labelControlPlannedDepth");
            this.labelControlPlannedDepth.Name = "labelControlPlannedDepth";
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // labelControlEOHLocation
            // 
            this.labelControlEOHLocation.BuddyControl = this.editRealControlEOHLocationX;
            resources.ApplyResources(this.labelControlEOHLocation, "labelControlEOHLocation");
            this.labelControlEOHLocation.Name = "labelControlEOHLocation";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "NEWDRILLHOLE";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.checkBoxControlExtractZFromGrid;
            intParameter1.DefaultValue = 0;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "USE_GRID";
            intParameter2.BuddyControl = this.checkBoxControlCalculateCollar;
            intParameter2.DefaultValue = 0;
            intParameter2.HelpDescription = "(none)";
            intParameter2.Name = "CALCULATE_COLLAR";
            intParameter3.BuddyControl = this.checkBoxControlCalculateDipAzimuth;
            intParameter3.DefaultValue = 0;
            intParameter3.HelpDescription = "(none)";
            intParameter3.Name = "CALCULATE_DIPAZIMUTH";
            intParameter4.BuddyControl = this.checkBoxControlCalculateTarget;
            intParameter4.DefaultValue = 1;
            intParameter4.HelpDescription = "(none)";
            intParameter4.Name = "CALCULATE_TARGET";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2,
        intParameter3,
        intParameter4};
            realParameter1.BuddyControl = this.editRealControlAzimuth;
            realParameter1.DefaultValue = 0D;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "AZIMUTH";
            realParameter2.BuddyControl = this.editRealControlDip;
            realParameter2.DefaultValue = -90D;
            realParameter2.HelpDescription = "(none)";
            realParameter2.Name = "DIP";
            realParameter3.BuddyControl = this.editRealControlCollarLocationX;
            realParameter3.DefaultValue = 0D;
            realParameter3.HelpDescription = "(none)";
            realParameter3.Name = "COLLAR_X";
            realParameter4.BuddyControl = this.editRealControlCollarLocationY;
            realParameter4.DefaultValue = 0D;
            realParameter4.HelpDescription = "(none)";
            realParameter4.Name = "COLLAR_Y";
            realParameter5.BuddyControl = this.editRealControlCollarLocationZ;
            realParameter5.DefaultValue = 0D;
            realParameter5.HelpDescription = "(none)";
            realParameter5.Name = "COLLAR_Z";
            realParameter6.BuddyControl = this.editRealControlEOHLocationX;
            realParameter6.DefaultValue = 0D;
            realParameter6.HelpDescription = "(none)";
            realParameter6.Name = "EOH_X";
            realParameter7.BuddyControl = this.editRealControlEOHLocationY;
            realParameter7.DefaultValue = 0D;
            realParameter7.HelpDescription = "(none)";
            realParameter7.Name = "EOH_Y";
            realParameter8.BuddyControl = this.editRealControlEOHLocationZ;
            realParameter8.DefaultValue = 0D;
            realParameter8.HelpDescription = "(none)";
            realParameter8.Name = "EOH_Z";
            realParameter9.BuddyControl = this.editRealControlPlannedDepth;
            realParameter9.DefaultValue = 0D;
            realParameter9.HelpDescription = "(none)";
            realParameter9.Name = "DEPTH";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1,
        realParameter2,
        realParameter3,
        realParameter4,
        realParameter5,
        realParameter6,
        realParameter7,
        realParameter8,
        realParameter9};
            stringParameter1.BuddyControl = this.comboBoxControlDrillHoles;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "NAME";
            stringParameter2.BuddyControl = this.editStringControlDescription;
            stringParameter2.DefaultValue = "Planned Hole";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "DESCRIPTION";
            stringParameter3.BuddyControl = this.fileEditControlZfromDEM;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "GRID";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3};
            // 
            // editStringControlNewDrillHole
            // 
            this.editStringControlNewDrillHole.DefaultValue = "";
            this.editStringControlNewDrillHole.ErrorProviderBuddy = null;
            resources.ApplyResources(this.editStringControlNewDrillHole, "editStringControlNewDrillHole");
            this.editStringControlNewDrillHole.Name = "editStringControlNewDrillHole";
            this.editStringControlNewDrillHole.UsePasswordChars = false;
            // 
            // NewDrillHole
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.editStringControlNewDrillHole);
            this.Controls.Add(this.comboBoxControlDrillHoles);
            this.Controls.Add(this.groupBoxControl2);
            this.Controls.Add(this.groupBoxControl1);
            this.Controls.Add(this.editStringControlDescription);
            this.Controls.Add(this.labelControlDescription);
            this.Controls.Add(this.labelControlDrillHoleName);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_DrillHole_DHNewDrillHole";
            this.Name = "NewDrillHole";
            this.m_panelButtons.ResumeLayout(false);
            this.groupBoxControl1.ResumeLayout(false);
            this.groupBoxControl1.PerformLayout();
            this.groupBoxControl2.ResumeLayout(false);
            this.groupBoxControl2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.LabelControl labelControlDescription;
        private Ixritra.GX.Controls.LabelControl labelControlDrillHoleName;
        private Ixritra.GX.Controls.EditStringControl editStringControlDescription;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControl1;
        private Ixritra.GX.Controls.LabelControl labelControl6;
        private Ixritra.GX.Controls.LabelControl labelControl5;
        private Ixritra.GX.Controls.LabelControl labelControl4;
        private Ixritra.GX.Controls.EditRealControl editRealControlCollarLocationZ;
        private Ixritra.GX.Controls.EditRealControl editRealControlCollarLocationY;
        private Ixritra.GX.Controls.EditRealControl editRealControlCollarLocationX;
        private Ixritra.GX.Controls.LabelControl labelControlCollarLocation;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControl2;
        private Ixritra.GX.Controls.EditRealControl editRealControlPlannedDepth;
        private Ixritra.GX.Controls.LabelControl labelControl9;
        private Ixritra.GX.Controls.LabelControl labelControlPlannedDepth;
        private Ixritra.GX.Controls.LabelControl labelControl10;
        private Ixritra.GX.Controls.LabelControl labelControl11;
        private Ixritra.GX.Controls.EditRealControl editRealControlEOHLocationZ;
        private Ixritra.GX.Controls.EditRealControl editRealControlEOHLocationY;
        private Ixritra.GX.Controls.EditRealControl editRealControlEOHLocationX;
        private Ixritra.GX.Controls.LabelControl labelControlEOHLocation;
        private Ixritra.GX.Controls.EditRealControl editRealControlAzimuth;
        private Ixritra.GX.Controls.EditRealControl editRealControlDip;
        private Ixritra.GX.Controls.LabelControl labelControlAzimuth;
        private Ixritra.GX.Controls.LabelControl labelControlDip;
        private Ixritra.GX.Controls.FileEditControl fileEditControlZfromDEM;
        private Ixritra.GX.Controls.CheckBoxControl checkBoxControlExtractZFromGrid;
        private Ixritra.GX.Controls.ButtonControl buttonControlInteractive;
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.ComboBoxControl comboBoxControlDrillHoles;
        private Ixritra.GX.Controls.CheckBoxControl checkBoxControlCalculateTarget;
        private Ixritra.GX.Controls.EditStringControl editStringControlNewDrillHole;
        private Ixritra.GX.Controls.CheckBoxControl checkBoxControlCalculateDipAzimuth;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.CheckBoxControl checkBoxControlCalculateCollar;
        private Ixritra.GX.Controls.LabelControl labelControl2;
    }
}
