namespace Ixritra.GX.DBUtilities
{
	partial class ImportDAARC500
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportDAARC500));
            this.editIntControlDTotFieldChannels = new Ixritra.GX.Controls.EditIntControl();
            this.editIntControlDGradients = new Ixritra.GX.Controls.EditIntControl();
            this.checkBoxControlMag = new Ixritra.GX.Controls.CheckBoxControl();
            this.checkBoxControlAnalog = new Ixritra.GX.Controls.CheckBoxControl();
            this.checkBoxControlS1 = new Ixritra.GX.Controls.CheckBoxControl();
            this.checkBoxControlS2 = new Ixritra.GX.Controls.CheckBoxControl();
            this.checkBoxControlS3 = new Ixritra.GX.Controls.CheckBoxControl();
            this.checkBoxControlS4 = new Ixritra.GX.Controls.CheckBoxControl();
            this.checkBoxControlS5 = new Ixritra.GX.Controls.CheckBoxControl();
            this.checkBoxControlS6 = new Ixritra.GX.Controls.CheckBoxControl();
            this.checkBoxControlS7 = new Ixritra.GX.Controls.CheckBoxControl();
            this.checkBoxControlS8 = new Ixritra.GX.Controls.CheckBoxControl();
            this.checkBoxControlEthernetGR820 = new Ixritra.GX.Controls.CheckBoxControl();
            this.checkBoxControlMergeAnalog = new Ixritra.GX.Controls.CheckBoxControl();
            this.checkBoxControlMergeSerial = new Ixritra.GX.Controls.CheckBoxControl();
            this.checkBoxControlMergeEthernet = new Ixritra.GX.Controls.CheckBoxControl();
            this.fileEditControlData = new Ixritra.GX.Controls.FileEditControl();
            this.comboBoxControlS1 = new Ixritra.GX.Controls.ComboBoxControl();
            this.comboBoxControlS2 = new Ixritra.GX.Controls.ComboBoxControl();
            this.comboBoxControlS3 = new Ixritra.GX.Controls.ComboBoxControl();
            this.comboBoxControlS4 = new Ixritra.GX.Controls.ComboBoxControl();
            this.comboBoxControlS5 = new Ixritra.GX.Controls.ComboBoxControl();
            this.comboBoxControlS6 = new Ixritra.GX.Controls.ComboBoxControl();
            this.comboBoxControlS7 = new Ixritra.GX.Controls.ComboBoxControl();
            this.comboBoxControlS8 = new Ixritra.GX.Controls.ComboBoxControl();
            this.comboBoxControlTGR820Channels = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
            this.dualChoiceRadioControl2 = new Ixritra.GX.Controls.DualChoiceRadioControl();
            this.labelControlDFilename = new Ixritra.GX.Controls.LabelControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.groupBoxControlD = new Ixritra.GX.Controls.GroupBoxControl();
            this.labelControlDTotField = new Ixritra.GX.Controls.LabelControl();
            this.labelControlDGradientChannels = new Ixritra.GX.Controls.LabelControl();
            this.groupBoxControlA = new Ixritra.GX.Controls.GroupBoxControl();
            this.dualChoiceRadioControl1 = new Ixritra.GX.Controls.DualChoiceRadioControl();
            this.groupBoxControlS = new Ixritra.GX.Controls.GroupBoxControl();
            this.labelDataType = new Ixritra.GX.Controls.LabelControl();
            this.labelChannel = new Ixritra.GX.Controls.LabelControl();
            this.groupBoxControlT = new Ixritra.GX.Controls.GroupBoxControl();
            this.m_panelButtons.SuspendLayout();
            this.groupBoxControl1.SuspendLayout();
            this.groupBoxControlD.SuspendLayout();
            this.groupBoxControlA.SuspendLayout();
            this.groupBoxControlS.SuspendLayout();
            this.groupBoxControlT.SuspendLayout();
            this.SuspendLayout();
            // 
            // editIntControlDTotFieldChannels
            // 
            this.editIntControlDTotFieldChannels.DefaultValue = -2147483647;
            this.editIntControlDTotFieldChannels.ErrorProviderBuddy = null;
            resources.ApplyResources(this.editIntControlDTotFieldChannels, "editIntControlDTotFieldChannels");
            this.editIntControlDTotFieldChannels.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FamilySize;
            this.editIntControlDTotFieldChannels.MaximumLength = ((short)(32767));
            this.editIntControlDTotFieldChannels.MaximumValue = 4;
            this.editIntControlDTotFieldChannels.MinimumValue = 1;
            this.editIntControlDTotFieldChannels.Name = "editIntControlDTotFieldChannels";
            // 
            // editIntControlDGradients
            // 
            this.editIntControlDGradients.DefaultValue = -2147483647;
            this.editIntControlDGradients.ErrorProviderBuddy = null;
            resources.ApplyResources(this.editIntControlDGradients, "editIntControlDGradients");
            this.editIntControlDGradients.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FamilySize;
            this.editIntControlDGradients.MaximumLength = ((short)(32767));
            this.editIntControlDGradients.MaximumValue = -2147483647;
            this.editIntControlDGradients.MinimumValue = 0;
            this.editIntControlDGradients.Name = "editIntControlDGradients";
            // 
            // checkBoxControlMag
            // 
            resources.ApplyResources(this.checkBoxControlMag, "checkBoxControlMag");
            this.checkBoxControlMag.ErrorProviderBuddy = null;
            this.checkBoxControlMag.MaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlMag.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlMag.Name = "checkBoxControlMag";
            this.checkBoxControlMag.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlMag.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlMag.CheckedChanged += new System.EventHandler(this.checkBoxControlMag_CheckedChanged);
            // 
            // checkBoxControlAnalog
            // 
            resources.ApplyResources(this.checkBoxControlAnalog, "checkBoxControlAnalog");
            this.checkBoxControlAnalog.ErrorProviderBuddy = null;
            this.checkBoxControlAnalog.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FamilyLocation;
            this.checkBoxControlAnalog.MaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlAnalog.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlAnalog.Name = "checkBoxControlAnalog";
            this.checkBoxControlAnalog.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlAnalog.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlAnalog.CheckedChanged += new System.EventHandler(this.checkBoxControlAnalog_CheckedChanged);
            // 
            // checkBoxControlS1
            // 
            resources.ApplyResources(this.checkBoxControlS1, "checkBoxControlS1");
            this.checkBoxControlS1.ErrorProviderBuddy = null;
            this.checkBoxControlS1.MaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlS1.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlS1.Name = "checkBoxControlS1";
            this.checkBoxControlS1.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlS1.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // checkBoxControlS2
            // 
            resources.ApplyResources(this.checkBoxControlS2, "checkBoxControlS2");
            this.checkBoxControlS2.ErrorProviderBuddy = null;
            this.checkBoxControlS2.MaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlS2.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlS2.Name = "checkBoxControlS2";
            this.checkBoxControlS2.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlS2.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // checkBoxControlS3
            // 
            resources.ApplyResources(this.checkBoxControlS3, "checkBoxControlS3");
            this.checkBoxControlS3.ErrorProviderBuddy = null;
            this.checkBoxControlS3.MaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlS3.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlS3.Name = "checkBoxControlS3";
            this.checkBoxControlS3.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlS3.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // checkBoxControlS4
            // 
            resources.ApplyResources(this.checkBoxControlS4, "checkBoxControlS4");
            this.checkBoxControlS4.ErrorProviderBuddy = null;
            this.checkBoxControlS4.MaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlS4.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlS4.Name = "checkBoxControlS4";
            this.checkBoxControlS4.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlS4.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // checkBoxControlS5
            // 
            resources.ApplyResources(this.checkBoxControlS5, "checkBoxControlS5");
            this.checkBoxControlS5.ErrorProviderBuddy = null;
            this.checkBoxControlS5.MaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlS5.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlS5.Name = "checkBoxControlS5";
            this.checkBoxControlS5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlS5.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // checkBoxControlS6
            // 
            resources.ApplyResources(this.checkBoxControlS6, "checkBoxControlS6");
            this.checkBoxControlS6.ErrorProviderBuddy = null;
            this.checkBoxControlS6.MaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlS6.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlS6.Name = "checkBoxControlS6";
            this.checkBoxControlS6.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlS6.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // checkBoxControlS7
            // 
            resources.ApplyResources(this.checkBoxControlS7, "checkBoxControlS7");
            this.checkBoxControlS7.ErrorProviderBuddy = null;
            this.checkBoxControlS7.MaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlS7.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlS7.Name = "checkBoxControlS7";
            this.checkBoxControlS7.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlS7.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // checkBoxControlS8
            // 
            resources.ApplyResources(this.checkBoxControlS8, "checkBoxControlS8");
            this.checkBoxControlS8.ErrorProviderBuddy = null;
            this.checkBoxControlS8.MaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlS8.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlS8.Name = "checkBoxControlS8";
            this.checkBoxControlS8.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlS8.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // checkBoxControlEthernetGR820
            // 
            resources.ApplyResources(this.checkBoxControlEthernetGR820, "checkBoxControlEthernetGR820");
            this.checkBoxControlEthernetGR820.ErrorProviderBuddy = null;
            this.checkBoxControlEthernetGR820.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FamilyLocation;
            this.checkBoxControlEthernetGR820.MaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlEthernetGR820.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlEthernetGR820.Name = "checkBoxControlEthernetGR820";
            this.checkBoxControlEthernetGR820.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlEthernetGR820.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlEthernetGR820.CheckedChanged += new System.EventHandler(this.checkBoxControlEthernetGR820_CheckedChanged);
            // 
            // checkBoxControlMergeAnalog
            // 
            resources.ApplyResources(this.checkBoxControlMergeAnalog, "checkBoxControlMergeAnalog");
            this.checkBoxControlMergeAnalog.ErrorProviderBuddy = null;
            this.checkBoxControlMergeAnalog.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FamilyLocation;
            this.checkBoxControlMergeAnalog.MaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlMergeAnalog.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlMergeAnalog.Name = "checkBoxControlMergeAnalog";
            this.checkBoxControlMergeAnalog.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlMergeAnalog.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // checkBoxControlMergeSerial
            // 
            resources.ApplyResources(this.checkBoxControlMergeSerial, "checkBoxControlMergeSerial");
            this.checkBoxControlMergeSerial.ErrorProviderBuddy = null;
            this.checkBoxControlMergeSerial.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FamilyLocation;
            this.checkBoxControlMergeSerial.MaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlMergeSerial.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlMergeSerial.Name = "checkBoxControlMergeSerial";
            this.checkBoxControlMergeSerial.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlMergeSerial.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // checkBoxControlMergeEthernet
            // 
            resources.ApplyResources(this.checkBoxControlMergeEthernet, "checkBoxControlMergeEthernet");
            this.checkBoxControlMergeEthernet.ErrorProviderBuddy = null;
            this.checkBoxControlMergeEthernet.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FamilyLocation;
            this.checkBoxControlMergeEthernet.MaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlMergeEthernet.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlMergeEthernet.Name = "checkBoxControlMergeEthernet";
            this.checkBoxControlMergeEthernet.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlMergeEthernet.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // fileEditControlData
            // 
            resources.ApplyResources(this.fileEditControlData, "fileEditControlData");
            this.fileEditControlData.ErrorProviderBuddy = null;
            this.fileEditControlData.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        ((Ixritra.GX.Controls.Helpers.FileFilters)(92))};
            this.fileEditControlData.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FamilySize;
            this.fileEditControlData.Name = "fileEditControlData";
            this.fileEditControlData.FileTextChanged += new System.EventHandler(this.fileEditControlD_FileTextChanged);
            // 
            // comboBoxControlS1
            // 
            this.comboBoxControlS1.DataSource = null;
            this.comboBoxControlS1.DefaultValue = "";
            this.comboBoxControlS1.ErrorProviderBuddy = null;
            resources.ApplyResources(this.comboBoxControlS1, "comboBoxControlS1");
            this.comboBoxControlS1.Force = true;
            this.comboBoxControlS1.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FamilyLocation;
            this.comboBoxControlS1.Name = "comboBoxControlS1";
            this.comboBoxControlS1.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.comboBoxControlS1.Required = true;
            // 
            // comboBoxControlS2
            // 
            this.comboBoxControlS2.DataSource = null;
            this.comboBoxControlS2.DefaultValue = "";
            this.comboBoxControlS2.ErrorProviderBuddy = null;
            resources.ApplyResources(this.comboBoxControlS2, "comboBoxControlS2");
            this.comboBoxControlS2.Force = true;
            this.comboBoxControlS2.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FamilyLocation;
            this.comboBoxControlS2.Name = "comboBoxControlS2";
            this.comboBoxControlS2.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.comboBoxControlS2.Required = true;
            // 
            // comboBoxControlS3
            // 
            this.comboBoxControlS3.DataSource = null;
            this.comboBoxControlS3.DefaultValue = "";
            this.comboBoxControlS3.ErrorProviderBuddy = null;
            resources.ApplyResources(this.comboBoxControlS3, "comboBoxControlS3");
            this.comboBoxControlS3.Force = true;
            this.comboBoxControlS3.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FamilyLocation;
            this.comboBoxControlS3.Name = "comboBoxControlS3";
            this.comboBoxControlS3.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.comboBoxControlS3.Required = true;
            // 
            // comboBoxControlS4
            // 
            this.comboBoxControlS4.DataSource = null;
            this.comboBoxControlS4.DefaultValue = "";
            this.comboBoxControlS4.ErrorProviderBuddy = null;
            resources.ApplyResources(this.comboBoxControlS4, "comboBoxControlS4");
            this.comboBoxControlS4.Force = true;
            this.comboBoxControlS4.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FamilyLocation;
            this.comboBoxControlS4.Name = "comboBoxControlS4";
            this.comboBoxControlS4.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.comboBoxControlS4.Required = true;
            // 
            // comboBoxControlS5
            // 
            this.comboBoxControlS5.DataSource = null;
            this.comboBoxControlS5.DefaultValue = "";
            this.comboBoxControlS5.ErrorProviderBuddy = null;
            resources.ApplyResources(this.comboBoxControlS5, "comboBoxControlS5");
            this.comboBoxControlS5.Force = true;
            this.comboBoxControlS5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FamilyLocation;
            this.comboBoxControlS5.Name = "comboBoxControlS5";
            this.comboBoxControlS5.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.comboBoxControlS5.Required = true;
            // 
            // comboBoxControlS6
            // 
            this.comboBoxControlS6.DataSource = null;
            this.comboBoxControlS6.DefaultValue = "";
            this.comboBoxControlS6.ErrorProviderBuddy = null;
            resources.ApplyResources(this.comboBoxControlS6, "comboBoxControlS6");
            this.comboBoxControlS6.Force = true;
            this.comboBoxControlS6.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FamilyLocation;
            this.comboBoxControlS6.Name = "comboBoxControlS6";
            this.comboBoxControlS6.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.comboBoxControlS6.Required = true;
            // 
            // comboBoxControlS7
            // 
            this.comboBoxControlS7.DataSource = null;
            this.comboBoxControlS7.DefaultValue = "";
            this.comboBoxControlS7.ErrorProviderBuddy = null;
            resources.ApplyResources(this.comboBoxControlS7, "comboBoxControlS7");
            this.comboBoxControlS7.Force = true;
            this.comboBoxControlS7.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FamilyLocation;
            this.comboBoxControlS7.Name = "comboBoxControlS7";
            this.comboBoxControlS7.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.comboBoxControlS7.Required = true;
            // 
            // comboBoxControlS8
            // 
            this.comboBoxControlS8.DataSource = null;
            this.comboBoxControlS8.DefaultValue = "";
            this.comboBoxControlS8.ErrorProviderBuddy = null;
            resources.ApplyResources(this.comboBoxControlS8, "comboBoxControlS8");
            this.comboBoxControlS8.Force = true;
            this.comboBoxControlS8.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FamilyLocation;
            this.comboBoxControlS8.Name = "comboBoxControlS8";
            this.comboBoxControlS8.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.comboBoxControlS8.Required = true;
            // 
            // comboBoxControlTGR820Channels
            // 
            this.comboBoxControlTGR820Channels.DataSource = null;
            this.comboBoxControlTGR820Channels.DefaultValue = "";
            this.comboBoxControlTGR820Channels.ErrorProviderBuddy = null;
            resources.ApplyResources(this.comboBoxControlTGR820Channels, "comboBoxControlTGR820Channels");
            this.comboBoxControlTGR820Channels.Force = true;
            this.comboBoxControlTGR820Channels.Name = "comboBoxControlTGR820Channels";
            this.comboBoxControlTGR820Channels.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Value;
            this.comboBoxControlTGR820Channels.Required = true;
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
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "RMS_DAARC500";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            global::Ixritra.GX.Controls.IntParameter iP = new global::Ixritra.GX.Controls.IntParameter();
            iP.BuddyControl = this.editIntControlDTotFieldChannels;
            iP.DefaultValue = 3;
            iP.HelpDescription = "(none)";
            iP.Name = "TOT_FIELD_CHANS";
            global::Ixritra.GX.Controls.IntParameter iP2 = new global::Ixritra.GX.Controls.IntParameter();
            iP2.BuddyControl = this.editIntControlDGradients;
            iP2.DefaultValue = 0;
            iP2.HelpDescription = "(none)";
            iP2.Name = "GRADIENT_CHANS";
            global::Ixritra.GX.Controls.IntParameter iP3 = new global::Ixritra.GX.Controls.IntParameter();
            iP3.BuddyControl = null;
            iP3.DefaultValue = 0;
            iP3.HelpDescription = "(none)";
            iP3.Name = "ANALOG_CHANS";
            global::Ixritra.GX.Controls.IntParameter iP4 = new global::Ixritra.GX.Controls.IntParameter();
            iP4.BuddyControl = null;
            iP4.DefaultValue = 1;
            iP4.HelpDescription = "(none)";
            iP4.Name = "DB";
            global::Ixritra.GX.Controls.IntParameter iP5 = new global::Ixritra.GX.Controls.IntParameter();
            iP5.BuddyControl = this.checkBoxControlMag;
            iP5.DefaultValue = 1;
            iP5.HelpDescription = "(none)";
            iP5.Name = "IMPORT_MAG";
            global::Ixritra.GX.Controls.IntParameter iP6 = new global::Ixritra.GX.Controls.IntParameter();
            iP6.BuddyControl = this.checkBoxControlAnalog;
            iP6.DefaultValue = 1;
            iP6.HelpDescription = "(none)";
            iP6.Name = "IMPORT_ANALOG";
            global::Ixritra.GX.Controls.IntParameter iP7 = new global::Ixritra.GX.Controls.IntParameter();
            iP7.BuddyControl = this.checkBoxControlS1;
            iP7.DefaultValue = 1;
            iP7.HelpDescription = "(none)";
            iP7.Name = "IMPORT_S1";
            global::Ixritra.GX.Controls.IntParameter iP8 = new global::Ixritra.GX.Controls.IntParameter();
            iP8.BuddyControl = this.checkBoxControlS2;
            iP8.DefaultValue = 1;
            iP8.HelpDescription = "(none)";
            iP8.Name = "IMPORT_S2";
            global::Ixritra.GX.Controls.IntParameter iP9 = new global::Ixritra.GX.Controls.IntParameter();
            iP9.BuddyControl = this.checkBoxControlS3;
            iP9.DefaultValue = 1;
            iP9.HelpDescription = "(none)";
            iP9.Name = "IMPORT_S3";
            global::Ixritra.GX.Controls.IntParameter iP10 = new global::Ixritra.GX.Controls.IntParameter();
            iP10.BuddyControl = this.checkBoxControlS4;
            iP10.DefaultValue = 1;
            iP10.HelpDescription = "(none)";
            iP10.Name = "IMPORT_S4";
            global::Ixritra.GX.Controls.IntParameter iP11 = new global::Ixritra.GX.Controls.IntParameter();
            iP11.BuddyControl = this.checkBoxControlS5;
            iP11.DefaultValue = 1;
            iP11.HelpDescription = "(none)";
            iP11.Name = "IMPORT_S5";
            global::Ixritra.GX.Controls.IntParameter iP12 = new global::Ixritra.GX.Controls.IntParameter();
            iP12.BuddyControl = this.checkBoxControlS6;
            iP12.DefaultValue = 1;
            iP12.HelpDescription = "(none)";
            iP12.Name = "IMPORT_S6";
            global::Ixritra.GX.Controls.IntParameter iP13 = new global::Ixritra.GX.Controls.IntParameter();
            iP13.BuddyControl = this.checkBoxControlS7;
            iP13.DefaultValue = 1;
            iP13.HelpDescription = "(none)";
            iP13.Name = "IMPORT_S7";
            global::Ixritra.GX.Controls.IntParameter iP14 = new global::Ixritra.GX.Controls.IntParameter();
            iP14.BuddyControl = this.checkBoxControlS8;
            iP14.DefaultValue = 1;
            iP14.HelpDescription = "(none)";
            iP14.Name = "IMPORT_S8";
            global::Ixritra.GX.Controls.IntParameter iP15 = new global::Ixritra.GX.Controls.IntParameter();
            iP15.BuddyControl = this.checkBoxControlEthernetGR820;
            iP15.DefaultValue = 1;
            iP15.HelpDescription = "(none)";
            iP15.Name = "IMPORT_ETHERNET_SPEC";
            global::Ixritra.GX.Controls.IntParameter iP16 = new global::Ixritra.GX.Controls.IntParameter();
            iP16.BuddyControl = this.checkBoxControlMergeAnalog;
            iP16.DefaultValue = 1;
            iP16.HelpDescription = "(none)";
            iP16.Name = "MERGE_ANALOG";
            global::Ixritra.GX.Controls.IntParameter iP17 = new global::Ixritra.GX.Controls.IntParameter();
            iP17.BuddyControl = this.checkBoxControlMergeSerial;
            iP17.DefaultValue = 1;
            iP17.HelpDescription = "(none)";
            iP17.Name = "MERGE_SERIAL";
            global::Ixritra.GX.Controls.IntParameter iP18 = new global::Ixritra.GX.Controls.IntParameter();
            iP18.BuddyControl = this.checkBoxControlMergeEthernet;
            iP18.DefaultValue = 0;
            iP18.HelpDescription = "(none)";
            iP18.Name = "MERGE_ETHERNET";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        iP,
        iP2,
        iP3,
        iP4,
        iP5,
        iP6,
        iP7,
        iP8,
        iP9,
        iP10,
        iP11,
        iP12,
        iP13,
        iP14,
        iP15,
        iP16,
        iP17,
        iP18};
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            global::Ixritra.GX.Controls.StringParameter sP = new global::Ixritra.GX.Controls.StringParameter();
            sP.BuddyControl = this.fileEditControlData;
            sP.DefaultValue = "";
            sP.HelpDescription = "(none)";
            sP.Name = "FILE";
            global::Ixritra.GX.Controls.StringParameter sP2 = new global::Ixritra.GX.Controls.StringParameter();
            sP2.BuddyControl = this.comboBoxControlS1;
            sP2.DefaultValue = "0";
            sP2.HelpDescription = "(none)";
            sP2.Name = "S1_TYPE";
            global::Ixritra.GX.Controls.StringParameter sP3 = new global::Ixritra.GX.Controls.StringParameter();
            sP3.BuddyControl = this.comboBoxControlS2;
            sP3.DefaultValue = "0";
            sP3.HelpDescription = "(none)";
            sP3.Name = "S2_TYPE";
            global::Ixritra.GX.Controls.StringParameter sP4 = new global::Ixritra.GX.Controls.StringParameter();
            sP4.BuddyControl = this.comboBoxControlS3;
            sP4.DefaultValue = "0";
            sP4.HelpDescription = "(none)";
            sP4.Name = "S3_TYPE";
            global::Ixritra.GX.Controls.StringParameter sP5 = new global::Ixritra.GX.Controls.StringParameter();
            sP5.BuddyControl = this.comboBoxControlS4;
            sP5.DefaultValue = "0";
            sP5.HelpDescription = "(none)";
            sP5.Name = "S4_TYPE";
            global::Ixritra.GX.Controls.StringParameter sP6 = new global::Ixritra.GX.Controls.StringParameter();
            sP6.BuddyControl = this.comboBoxControlS5;
            sP6.DefaultValue = "0";
            sP6.HelpDescription = "(none)";
            sP6.Name = "S5_TYPE";
            global::Ixritra.GX.Controls.StringParameter sP7 = new global::Ixritra.GX.Controls.StringParameter();
            sP7.BuddyControl = this.comboBoxControlS6;
            sP7.DefaultValue = "0";
            sP7.HelpDescription = "(none)";
            sP7.Name = "S6_TYPE";
            global::Ixritra.GX.Controls.StringParameter sP8 = new global::Ixritra.GX.Controls.StringParameter();
            sP8.BuddyControl = this.comboBoxControlS7;
            sP8.DefaultValue = "0";
            sP8.HelpDescription = "(none)";
            sP8.Name = "S7_TYPE";
            global::Ixritra.GX.Controls.StringParameter sP9 = new global::Ixritra.GX.Controls.StringParameter();
            sP9.BuddyControl = this.comboBoxControlS8;
            sP9.DefaultValue = "0";
            sP9.HelpDescription = "(none)";
            sP9.Name = "S8_TYPE";
            global::Ixritra.GX.Controls.StringParameter sP10 = new global::Ixritra.GX.Controls.StringParameter();
            sP10.BuddyControl = this.comboBoxControlTGR820Channels;
            sP10.DefaultValue = "256-Down, 256-Up";
            sP10.HelpDescription = "(none)";
            sP10.Name = "TGR820_SPEC_TYPE";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        sP,
        sP2,
        sP3,
        sP4,
        sP5,
        sP6,
        sP7,
        sP8,
        sP9,
        sP10};
            // 
            // groupBoxControl1
            // 
            resources.ApplyResources(this.groupBoxControl1, "groupBoxControl1");
            this.groupBoxControl1.Controls.Add(this.fileEditControlData);
            this.groupBoxControl1.Controls.Add(this.dualChoiceRadioControl2);
            this.groupBoxControl1.Controls.Add(this.labelControlDFilename);
            this.groupBoxControl1.Controls.Add(this.labelControl3);
            this.groupBoxControl1.Name = "groupBoxControl1";
            this.groupBoxControl1.TabStop = false;
            // 
            // dualChoiceRadioControl2
            // 
            this.dualChoiceRadioControl2.EnumValue1 = ((short)(1));
            this.dualChoiceRadioControl2.EnumValue2 = ((short)(0));
            this.dualChoiceRadioControl2.ErrorProviderBuddy = null;
            resources.ApplyResources(this.dualChoiceRadioControl2, "dualChoiceRadioControl2");
            this.dualChoiceRadioControl2.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FamilySize;
            this.dualChoiceRadioControl2.MaximumSize = new System.Drawing.Size(0, 0);
            this.dualChoiceRadioControl2.MinimumSize = new System.Drawing.Size(0, 0);
            this.dualChoiceRadioControl2.Name = "dualChoiceRadioControl2";
            this.dualChoiceRadioControl2.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.dualChoiceRadioControl2.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // labelControlDFilename
            // 
            this.labelControlDFilename.BuddyControl = this.fileEditControlData;
            resources.ApplyResources(this.labelControlDFilename, "labelControlDFilename");
            this.labelControlDFilename.Name = "labelControlDFilename";
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.dualChoiceRadioControl2;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // groupBoxControlD
            // 
            resources.ApplyResources(this.groupBoxControlD, "groupBoxControlD");
            this.groupBoxControlD.Controls.Add(this.checkBoxControlMag);
            this.groupBoxControlD.Controls.Add(this.labelControlDTotField);
            this.groupBoxControlD.Controls.Add(this.labelControlDGradientChannels);
            this.groupBoxControlD.Controls.Add(this.editIntControlDTotFieldChannels);
            this.groupBoxControlD.Controls.Add(this.editIntControlDGradients);
            this.groupBoxControlD.Name = "groupBoxControlD";
            this.groupBoxControlD.TabStop = false;
            // 
            // labelControlDTotField
            // 
            this.labelControlDTotField.BuddyControl = this.editIntControlDTotFieldChannels;
            resources.ApplyResources(this.labelControlDTotField, "labelControlDTotField");
            this.labelControlDTotField.Name = "labelControlDTotField";
            // 
            // labelControlDGradientChannels
            // 
            this.labelControlDGradientChannels.BuddyControl = this.editIntControlDGradients;
            resources.ApplyResources(this.labelControlDGradientChannels, "labelControlDGradientChannels");
            this.labelControlDGradientChannels.Name = "labelControlDGradientChannels";
            // 
            // groupBoxControlA
            // 
            resources.ApplyResources(this.groupBoxControlA, "groupBoxControlA");
            this.groupBoxControlA.Controls.Add(this.dualChoiceRadioControl1);
            this.groupBoxControlA.Controls.Add(this.checkBoxControlMergeAnalog);
            this.groupBoxControlA.Controls.Add(this.checkBoxControlAnalog);
            this.groupBoxControlA.Name = "groupBoxControlA";
            this.groupBoxControlA.TabStop = false;
            // 
            // dualChoiceRadioControl1
            // 
            this.dualChoiceRadioControl1.ErrorProviderBuddy = null;
            resources.ApplyResources(this.dualChoiceRadioControl1, "dualChoiceRadioControl1");
            this.dualChoiceRadioControl1.MaximumSize = new System.Drawing.Size(0, 0);
            this.dualChoiceRadioControl1.MinimumSize = new System.Drawing.Size(0, 0);
            this.dualChoiceRadioControl1.Name = "dualChoiceRadioControl1";
            this.dualChoiceRadioControl1.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.dualChoiceRadioControl1.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // groupBoxControlS
            // 
            resources.ApplyResources(this.groupBoxControlS, "groupBoxControlS");
            this.groupBoxControlS.Controls.Add(this.labelDataType);
            this.groupBoxControlS.Controls.Add(this.labelChannel);
            this.groupBoxControlS.Controls.Add(this.checkBoxControlMergeSerial);
            this.groupBoxControlS.Controls.Add(this.comboBoxControlS8);
            this.groupBoxControlS.Controls.Add(this.checkBoxControlS8);
            this.groupBoxControlS.Controls.Add(this.checkBoxControlS7);
            this.groupBoxControlS.Controls.Add(this.comboBoxControlS7);
            this.groupBoxControlS.Controls.Add(this.comboBoxControlS6);
            this.groupBoxControlS.Controls.Add(this.checkBoxControlS6);
            this.groupBoxControlS.Controls.Add(this.comboBoxControlS5);
            this.groupBoxControlS.Controls.Add(this.checkBoxControlS5);
            this.groupBoxControlS.Controls.Add(this.checkBoxControlS4);
            this.groupBoxControlS.Controls.Add(this.comboBoxControlS4);
            this.groupBoxControlS.Controls.Add(this.comboBoxControlS3);
            this.groupBoxControlS.Controls.Add(this.checkBoxControlS3);
            this.groupBoxControlS.Controls.Add(this.comboBoxControlS2);
            this.groupBoxControlS.Controls.Add(this.checkBoxControlS2);
            this.groupBoxControlS.Controls.Add(this.checkBoxControlS1);
            this.groupBoxControlS.Controls.Add(this.comboBoxControlS1);
            this.groupBoxControlS.Name = "groupBoxControlS";
            this.groupBoxControlS.TabStop = false;
            // 
            // labelDataType
            // 
            resources.ApplyResources(this.labelDataType, "labelDataType");
            this.labelDataType.Name = "labelDataType";
            // 
            // labelChannel
            // 
            this.labelChannel.BuddyControl = this.labelDataType;
            resources.ApplyResources(this.labelChannel, "labelChannel");
            this.labelChannel.Name = "labelChannel";
            // 
            // groupBoxControlT
            // 
            resources.ApplyResources(this.groupBoxControlT, "groupBoxControlT");
            this.groupBoxControlT.Controls.Add(this.checkBoxControlMergeEthernet);
            this.groupBoxControlT.Controls.Add(this.comboBoxControlTGR820Channels);
            this.groupBoxControlT.Controls.Add(this.checkBoxControlEthernetGR820);
            this.groupBoxControlT.Name = "groupBoxControlT";
            this.groupBoxControlT.TabStop = false;
            // 
            // ImportDAARC500
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.groupBoxControl1);
            this.Controls.Add(this.groupBoxControlD);
            this.Controls.Add(this.groupBoxControlA);
            this.Controls.Add(this.groupBoxControlS);
            this.Controls.Add(this.groupBoxControlT);
            this.HelpTopicID = "geogxnet.Ixritra_GX_DBUtilities_ImportDAARC500";
            this.Name = "ImportDAARC500";
            this.m_panelButtons.ResumeLayout(false);
            this.groupBoxControl1.ResumeLayout(false);
            this.groupBoxControl1.PerformLayout();
            this.groupBoxControlD.ResumeLayout(false);
            this.groupBoxControlD.PerformLayout();
            this.groupBoxControlA.ResumeLayout(false);
            this.groupBoxControlA.PerformLayout();
            this.groupBoxControlS.ResumeLayout(false);
            this.groupBoxControlS.PerformLayout();
            this.groupBoxControlT.ResumeLayout(false);
            this.groupBoxControlT.PerformLayout();
            this.ResumeLayout(false);
        }

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
		private Ixritra.GX.Controls.ButtonControl m_btnOK;
		private Ixritra.GX.Controls.ButtonControl m_btnCancel;
		/// <summary>
		/// Persists the dialog settings under the RMS_DAARC500 group; the stored combo values are
		/// numeric type codes that Execute parses.
		/// </summary>
		private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControl1;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControlD;
        private Ixritra.GX.Controls.FileEditControl fileEditControlData;
        private Ixritra.GX.Controls.DualChoiceRadioControl dualChoiceRadioControl2;
        private Ixritra.GX.Controls.LabelControl labelControlDFilename;
        private Ixritra.GX.Controls.LabelControl labelControl3;
        private Ixritra.GX.Controls.CheckBoxControl checkBoxControlMag;
        private Ixritra.GX.Controls.LabelControl labelControlDTotField;
        private Ixritra.GX.Controls.EditIntControl editIntControlDTotFieldChannels;
        /// <summary>
        /// Maximum-value and default settings come from the designer; the INI defaults below supply
        /// the starting values.
        /// </summary>
        private Ixritra.GX.Controls.LabelControl labelControlDGradientChannels;
        private Ixritra.GX.Controls.EditIntControl editIntControlDGradients;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControlA;
        private Ixritra.GX.Controls.DualChoiceRadioControl dualChoiceRadioControl1;
        private Ixritra.GX.Controls.CheckBoxControl checkBoxControlMergeAnalog;
        private Ixritra.GX.Controls.CheckBoxControl checkBoxControlAnalog;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControlS;
        private Ixritra.GX.Controls.LabelControl labelDataType;
        private Ixritra.GX.Controls.LabelControl labelChannel;
        private Ixritra.GX.Controls.CheckBoxControl checkBoxControlMergeSerial;
        private Ixritra.GX.Controls.ComboBoxControl comboBoxControlS8;
        private Ixritra.GX.Controls.CheckBoxControl checkBoxControlS8;
        private Ixritra.GX.Controls.CheckBoxControl checkBoxControlS7;
        private Ixritra.GX.Controls.ComboBoxControl comboBoxControlS7;
        private Ixritra.GX.Controls.ComboBoxControl comboBoxControlS6;
        private Ixritra.GX.Controls.CheckBoxControl checkBoxControlS6;
        private Ixritra.GX.Controls.ComboBoxControl comboBoxControlS5;
        private Ixritra.GX.Controls.CheckBoxControl checkBoxControlS5;
        private Ixritra.GX.Controls.CheckBoxControl checkBoxControlS4;
        private Ixritra.GX.Controls.ComboBoxControl comboBoxControlS4;
        private Ixritra.GX.Controls.ComboBoxControl comboBoxControlS3;
        private Ixritra.GX.Controls.CheckBoxControl checkBoxControlS3;
        private Ixritra.GX.Controls.ComboBoxControl comboBoxControlS2;
        private Ixritra.GX.Controls.CheckBoxControl checkBoxControlS2;
        private Ixritra.GX.Controls.CheckBoxControl checkBoxControlS1;
        private Ixritra.GX.Controls.ComboBoxControl comboBoxControlS1;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControlT;
        private Ixritra.GX.Controls.CheckBoxControl checkBoxControlMergeEthernet;
        private Ixritra.GX.Controls.ComboBoxControl comboBoxControlTGR820Channels;
        private Ixritra.GX.Controls.CheckBoxControl checkBoxControlEthernetGR820;
		#endregion
    }
}
