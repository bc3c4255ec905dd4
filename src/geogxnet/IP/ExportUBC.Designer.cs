using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml.Schema;

namespace Ixritra.GX.IP
{
    public partial class ExportUBC : Ixritra.GX.Controls.BaseForm
    {
        #region auto-gen

        /// <summary>
        /// Designer-built layout; persisted settings live in the ini group IP_EXPORT_UBC.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportUBC));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter5 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter6 = new Ixritra.GX.Controls.StringParameter();
            this.m_cbWriteControlFiles = new Ixritra.GX.Controls.CheckBoxControl();
            this.separateDirectories = new Ixritra.GX.Controls.CheckBoxControl();
            this.m_cmbType = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_cmbVoltageChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_cmbLines = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_cmbCurrentChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_cmbIPChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_DirOutput = new Ixritra.GX.Controls.FolderEditControl();
            this.iterations_IP_V3 = new Ixritra.GX.Controls.EditIntControl();
            this.iterationRestart_IP_V3 = new Ixritra.GX.Controls.EditIntControl();
            this.iterations_RES_V5 = new Ixritra.GX.Controls.EditIntControl();
            this.chiFactor_IP_V3 = new Ixritra.GX.Controls.EditRealControl();
            this.chiFactor_RES_V5 = new Ixritra.GX.Controls.EditRealControl();
            this.referenceConductivityValue_RES_V5 = new Ixritra.GX.Controls.EditRealControl();
            this.errorChannel_IP_V3 = new Ixritra.GX.Controls.ComboBoxControl();
            this.weightFile_IP_V3 = new Ixritra.GX.Controls.FileEditControl();
            this.referenceModelFile_IP_V3 = new Ixritra.GX.Controls.FileEditControl();
            this.alphasValue_IP_V3 = new Ixritra.GX.Controls.EditStringControl();
            this.meshFile_IP_V3 = new Ixritra.GX.Controls.FileEditControl();
            this.initialModelFile_IP_V3 = new Ixritra.GX.Controls.FileEditControl();
            this.conductivityFile_IP_V3 = new Ixritra.GX.Controls.FileEditControl();
            this.errorChannel_RES_V5 = new Ixritra.GX.Controls.ComboBoxControl();
            this.weightFile_RES_V5 = new Ixritra.GX.Controls.FileEditControl();
            this.alphasValue_RES_V5 = new Ixritra.GX.Controls.EditStringControl();
            this.lblType = new Ixritra.GX.Controls.LabelControl();
            this.m_lblVoltageChannel = new Ixritra.GX.Controls.LabelControl();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelAdvanced = new Ixritra.GX.Controls.PanelControl();
            this.m_btnAdvanced = new Ixritra.GX.Controls.AdvancedButtonControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.lblLines = new Ixritra.GX.Controls.LabelControl();
            this.formatLabel = new Ixritra.GX.Controls.LabelControl();
            this.m_lblCurrentChannel = new Ixritra.GX.Controls.LabelControl();
            this.m_lblIPChannel = new Ixritra.GX.Controls.LabelControl();
            this.tabPageIP_V3 = new System.Windows.Forms.TabPage();
            this.otherIPLabel_IP_V3 = new System.Windows.Forms.Label();
            this.errorChannelLabel_IP_V3 = new Ixritra.GX.Controls.LabelControl();
            this.lblTitleIPControl = new System.Windows.Forms.Label();
            this.weightsFileLabel_IP_V3 = new Ixritra.GX.Controls.LabelControl();
            this.alphasLabel_IP_V3 = new Ixritra.GX.Controls.LabelControl();
            this.referenceModelFileLabel_IP_V3 = new Ixritra.GX.Controls.LabelControl();
            this.meshFileLabel_IP_V3 = new Ixritra.GX.Controls.LabelControl();
            this.chiFactorLabel_IP_V3 = new Ixritra.GX.Controls.LabelControl();
            this.initialModelFileLabel_IP_V3 = new Ixritra.GX.Controls.LabelControl();
            this.iterationRestartLabel_IP_V3 = new Ixritra.GX.Controls.LabelControl();
            this.iterationsLabel_IP_V3 = new Ixritra.GX.Controls.LabelControl();
            this.conductivityFileLabel_IP_V3 = new Ixritra.GX.Controls.LabelControl();
            this.tabPageRES_V5 = new System.Windows.Forms.TabPage();
            this.meshGroupBox_RES_V5 = new Ixritra.GX.Controls.GroupBoxControl();
            this.meshDefaultRadioButton_RES_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.meshFile_RES_V5 = new Ixritra.GX.Controls.FileEditControl();
            this.meshValueRadioButton_RES_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.meshFileRadioButton_RES_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.meshValue_RES_V5 = new Ixritra.GX.Controls.EditStringControl();
            this.initialModelGroupBox_RES = new Ixritra.GX.Controls.GroupBoxControl();
            this.initialModelDefaultRadioButton_RES_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.initialModelFile_RES_V5 = new Ixritra.GX.Controls.FileEditControl();
            this.initialModelValueRadioButton_RES_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.initialModelValue_RES_V5 = new Ixritra.GX.Controls.EditRealControl();
            this.initialModelFileRadioButton_RES_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.referenceConductivityGroupBox_RES_V5 = new Ixritra.GX.Controls.GroupBoxControl();
            this.referenceConductivityDefaultRadioButton_RES_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.referenceConductivityFile_RES_V5 = new Ixritra.GX.Controls.FileEditControl();
            this.referenceConductivityValueRadioButton_RES_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.referenceConductivityFileRadioButton_RES_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.alphasGroupBox_RES_V5 = new Ixritra.GX.Controls.GroupBoxControl();
            this.alphasDefaultRadioButton_RES_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.alphasFile_RES_V5 = new Ixritra.GX.Controls.FileEditControl();
            this.alphasValueRadioButton_RES_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.alphasFileRadioButton_RES_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.otherRESlabel_RES_V5 = new System.Windows.Forms.Label();
            this.errorChannelLabel_RES_V5 = new Ixritra.GX.Controls.LabelControl();
            this.lblTitleRESControl = new System.Windows.Forms.Label();
            this.iterationsLabel_RES_V5 = new Ixritra.GX.Controls.LabelControl();
            this.chiFactorLabel_RES_V5 = new Ixritra.GX.Controls.LabelControl();
            this.weightsFileLabel_RES_V5 = new Ixritra.GX.Controls.LabelControl();
            this.m_TabRES = new System.Windows.Forms.TabControl();
            this.tabPageRES_V3 = new System.Windows.Forms.TabPage();
            this.referenceConductivity_RES_V3 = new Ixritra.GX.Controls.EditRealControl();
            this.otherIPLabel_RES_V3 = new System.Windows.Forms.Label();
            this.errorChannelLabel_RES_V3 = new Ixritra.GX.Controls.LabelControl();
            this.errorChannel_RES_V3 = new Ixritra.GX.Controls.ComboBoxControl();
            this.DCINV2DLabel_RES_V3 = new System.Windows.Forms.Label();
            this.weightFileLabel_RES_V3 = new Ixritra.GX.Controls.LabelControl();
            this.weightFile_RES_V3 = new Ixritra.GX.Controls.FileEditControl();
            this.alphasLabel_RES_V3 = new Ixritra.GX.Controls.LabelControl();
            this.alphasValue_RES_V3 = new Ixritra.GX.Controls.EditStringControl();
            this.referenceModelFileLabel_RES_V3 = new Ixritra.GX.Controls.LabelControl();
            this.meshFile_RES_V3 = new Ixritra.GX.Controls.FileEditControl();
            this.meshFileLabel_RES_V3 = new Ixritra.GX.Controls.LabelControl();
            this.iterations_RES_V3 = new Ixritra.GX.Controls.EditIntControl();
            this.initialModelFile_RES_V3 = new Ixritra.GX.Controls.FileEditControl();
            this.chiFactorLabel_RES_V3 = new Ixritra.GX.Controls.LabelControl();
            this.chiFactor_RES_V3 = new Ixritra.GX.Controls.EditRealControl();
            this.initialModelFileLabel_RES_V3 = new Ixritra.GX.Controls.LabelControl();
            this.iterationRestartLabel_RES_V3 = new Ixritra.GX.Controls.LabelControl();
            this.iterationRestart_RES_V3 = new Ixritra.GX.Controls.EditIntControl();
            this.iterationsLabel_RES_V3 = new Ixritra.GX.Controls.LabelControl();
            this.tabPageIP_V5 = new System.Windows.Forms.TabPage();
            this.conductivityGroupBox = new Ixritra.GX.Controls.GroupBoxControl();
            this.conductivityDefaultRadioButton_IP_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.conductivityFile_IP_V5 = new Ixritra.GX.Controls.FileEditControl();
            this.conductivityValue_IP_V5 = new Ixritra.GX.Controls.EditRealControl();
            this.conductivityValueRadioButton_IP_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.conductivityFileRadioButton_IP_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.meshGroupBox_IP_V5 = new Ixritra.GX.Controls.GroupBoxControl();
            this.meshDefaultRadioButton_IP_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.meshFile_IP_V5 = new Ixritra.GX.Controls.FileEditControl();
            this.meshValueRadioButton_IP_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.meshFileRadioButton_IP_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.meshValue_IP_V5 = new Ixritra.GX.Controls.EditStringControl();
            this.initialModelGroupBox_IP_V5 = new Ixritra.GX.Controls.GroupBoxControl();
            this.initialModelDefaultRadioButton_IP_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.initialModelFile_IP_V5 = new Ixritra.GX.Controls.FileEditControl();
            this.initialModelValueRadioButton_IP_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.initialModelValue_IP_V5 = new Ixritra.GX.Controls.EditRealControl();
            this.initialModelFileRadioButton_IP_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.referenceConductivityGroupBox_IP_V5 = new Ixritra.GX.Controls.GroupBoxControl();
            this.referenceConductivityDefaultRadioButton_IP_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.referenceConductivityFile_IP_V5 = new Ixritra.GX.Controls.FileEditControl();
            this.referenceConductivityValueRadioButton_IP_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.referenceConductivityValue_IP_V5 = new Ixritra.GX.Controls.EditRealControl();
            this.referenceConductivityFileRadioButton_IP_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.alphasGroupBox_IP_V5 = new Ixritra.GX.Controls.GroupBoxControl();
            this.alphasDefaultRadioButton_IP_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.alphasFile_IP_V5 = new Ixritra.GX.Controls.FileEditControl();
            this.alphasValueRadioButton_IP_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.alphasFileRadioButton_IP_V5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.alphasValue_IP_V5 = new Ixritra.GX.Controls.EditStringControl();
            this.otherRESLabel_IP_V5 = new System.Windows.Forms.Label();
            this.errorChannel_IP_V5 = new Ixritra.GX.Controls.ComboBoxControl();
            this.errorChannelLabel_IP_V5 = new Ixritra.GX.Controls.LabelControl();
            this.weightFileLabel_IP_V5 = new Ixritra.GX.Controls.LabelControl();
            this.weightFile_IP_V5 = new Ixritra.GX.Controls.FileEditControl();
            this.IPINV2Dlabel_IP_V5 = new System.Windows.Forms.Label();
            this.iterations_IP_V5 = new Ixritra.GX.Controls.EditIntControl();
            this.chiFactorLabel_IP_V5 = new Ixritra.GX.Controls.LabelControl();
            this.chiFactor_IP_V5 = new Ixritra.GX.Controls.EditRealControl();
            this.iterationsLabel_IP_V5 = new Ixritra.GX.Controls.LabelControl();
            this.lblDirOutput = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.version3 = new Ixritra.GX.Controls.RadioButtonControl();
            this.version5 = new Ixritra.GX.Controls.RadioButtonControl();
            this.panelAdvanced.SuspendLayout();
            this.tabPageIP_V3.SuspendLayout();
            this.tabPageRES_V5.SuspendLayout();
            this.meshGroupBox_RES_V5.SuspendLayout();
            this.initialModelGroupBox_RES.SuspendLayout();
            this.referenceConductivityGroupBox_RES_V5.SuspendLayout();
            this.alphasGroupBox_RES_V5.SuspendLayout();
            this.m_TabRES.SuspendLayout();
            this.tabPageRES_V3.SuspendLayout();
            this.tabPageIP_V5.SuspendLayout();
            this.conductivityGroupBox.SuspendLayout();
            this.meshGroupBox_IP_V5.SuspendLayout();
            this.initialModelGroupBox_IP_V5.SuspendLayout();
            this.referenceConductivityGroupBox_IP_V5.SuspendLayout();
            this.alphasGroupBox_IP_V5.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cbWriteControlFiles
            // 
            resources.ApplyResources(this.m_cbWriteControlFiles, "m_cbWriteControlFiles");
            this.m_cbWriteControlFiles.ErrorProviderBuddy = null;
            this.m_cbWriteControlFiles.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.m_cbWriteControlFiles.INIComponent = null;
            this.m_cbWriteControlFiles.Name = "m_cbWriteControlFiles";
            this.m_cbWriteControlFiles.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.m_cbWriteControlFiles.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // separateDirectories
            // 
            resources.ApplyResources(this.separateDirectories, "separateDirectories");
            this.separateDirectories.ErrorProviderBuddy = null;
            this.separateDirectories.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.separateDirectories.INIComponent = null;
            this.separateDirectories.Name = "separateDirectories";
            this.separateDirectories.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.separateDirectories.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.separateDirectories.CheckedChanged += new System.EventHandler(this.separateDirectories_CheckedChanged);
            // 
            // m_cmbType
            // 
            resources.ApplyResources(this.m_cmbType, "m_cmbType");
            this.m_cmbType.DataSource = null;
            this.m_cmbType.DefaultValue = "RES";
            this.m_cmbType.ErrorProviderBuddy = null;
            this.m_cmbType.Force = true;
            this.m_cmbType.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.m_cmbType.INIComponent = null;
            this.m_cmbType.Name = "m_cmbType";
            this.m_cmbType.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.By_Value;
            this.m_cmbType.Required = true;
            this.m_cmbType.SelectedValueChanged += new System.EventHandler(this.m_cmbType_SelectedValueChanged);
            // 
            // m_cmbVoltageChannel
            // 
            resources.ApplyResources(this.m_cmbVoltageChannel, "m_cmbVoltageChannel");
            this.m_cmbVoltageChannel.DataSource = null;
            this.m_cmbVoltageChannel.DefaultValue = "Vp";
            this.m_cmbVoltageChannel.ErrorProviderBuddy = null;
            this.m_cmbVoltageChannel.Force = true;
            this.m_cmbVoltageChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.m_cmbVoltageChannel.INIComponent = null;
            this.m_cmbVoltageChannel.Name = "m_cmbVoltageChannel";
            this.m_cmbVoltageChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.By_Name;
            this.m_cmbVoltageChannel.Required = true;
            // 
            // m_cmbLines
            // 
            resources.ApplyResources(this.m_cmbLines, "m_cmbLines");
            this.m_cmbLines.DataSource = null;
            this.m_cmbLines.DefaultValue = "Selected lines";
            this.m_cmbLines.ErrorProviderBuddy = null;
            this.m_cmbLines.Force = true;
            this.m_cmbLines.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.m_cmbLines.INIComponent = null;
            this.m_cmbLines.Name = "m_cmbLines";
            this.m_cmbLines.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.By_Value;
            this.m_cmbLines.Required = true;
            // 
            // m_cmbCurrentChannel
            // 
            resources.ApplyResources(this.m_cmbCurrentChannel, "m_cmbCurrentChannel");
            this.m_cmbCurrentChannel.DataSource = null;
            this.m_cmbCurrentChannel.DefaultValue = "I";
            this.m_cmbCurrentChannel.ErrorProviderBuddy = null;
            this.m_cmbCurrentChannel.Force = true;
            this.m_cmbCurrentChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.m_cmbCurrentChannel.INIComponent = null;
            this.m_cmbCurrentChannel.Name = "m_cmbCurrentChannel";
            this.m_cmbCurrentChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.By_Name;
            this.m_cmbCurrentChannel.Required = true;
            // 
            // m_cmbIPChannel
            // 
            resources.ApplyResources(this.m_cmbIPChannel, "m_cmbIPChannel");
            this.m_cmbIPChannel.DataSource = null;
            this.m_cmbIPChannel.DefaultValue = "IP";
            this.m_cmbIPChannel.ErrorProviderBuddy = null;
            this.m_cmbIPChannel.Force = true;
            this.m_cmbIPChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.m_cmbIPChannel.INIComponent = null;
            this.m_cmbIPChannel.Name = "m_cmbIPChannel";
            this.m_cmbIPChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.By_Name;
            this.m_cmbIPChannel.Required = true;
            // 
            // m_DirOutput
            // 
            resources.ApplyResources(this.m_DirOutput, "m_DirOutput");
            this.m_DirOutput.ErrorProviderBuddy = null;
            this.m_DirOutput.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.m_DirOutput.INIComponent = null;
            this.m_DirOutput.Name = "m_DirOutput";
            this.m_DirOutput.Value = "";
            // 
            // iterations_IP_V3
            // 
            resources.ApplyResources(this.iterations_IP_V3, "iterations_IP_V3");
            this.iterations_IP_V3.DefaultValue = 30;
            this.iterations_IP_V3.ErrorProviderBuddy = null;
            this.iterations_IP_V3.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.iterations_IP_V3.INIComponent = null;
            this.iterations_IP_V3.MaximumLength = 32767;
            this.iterations_IP_V3.MaximumValue = -2147483647;
            this.iterations_IP_V3.MinimumValue = 1;
            this.iterations_IP_V3.Name = "iterations_IP_V3";
            this.iterations_IP_V3.Value = 30;
            // 
            // iterationRestart_IP_V3
            // 
            resources.ApplyResources(this.iterationRestart_IP_V3, "iterationRestart_IP_V3");
            this.iterationRestart_IP_V3.DefaultValue = 0;
            this.iterationRestart_IP_V3.ErrorProviderBuddy = null;
            this.iterationRestart_IP_V3.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.iterationRestart_IP_V3.INIComponent = null;
            this.iterationRestart_IP_V3.MaximumLength = 32767;
            this.iterationRestart_IP_V3.MaximumValue = -2147483647;
            this.iterationRestart_IP_V3.MinimumValue = 0;
            this.iterationRestart_IP_V3.Name = "iterationRestart_IP_V3";
            this.iterationRestart_IP_V3.Value = 0;
            // 
            // iterations_RES_V5
            // 
            resources.ApplyResources(this.iterations_RES_V5, "iterations_RES_V5");
            this.iterations_RES_V5.DefaultValue = 30;
            this.iterations_RES_V5.ErrorProviderBuddy = null;
            this.iterations_RES_V5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.iterations_RES_V5.INIComponent = null;
            this.iterations_RES_V5.MaximumLength = 32767;
            this.iterations_RES_V5.MaximumValue = -2147483647;
            this.iterations_RES_V5.MinimumValue = 1;
            this.iterations_RES_V5.Name = "iterations_RES_V5";
            this.iterations_RES_V5.Value = 30;
            // 
            // chiFactor_IP_V3
            // 
            resources.ApplyResources(this.chiFactor_IP_V3, "chiFactor_IP_V3");
            this.chiFactor_IP_V3.DefaultValue = 1;
            this.chiFactor_IP_V3.ErrorProviderBuddy = null;
            this.chiFactor_IP_V3.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.chiFactor_IP_V3.INIComponent = null;
            this.chiFactor_IP_V3.MaximumLength = 32767;
            this.chiFactor_IP_V3.MinimumValue = 0;
            this.chiFactor_IP_V3.MinimumValueInclusive = false;
            this.chiFactor_IP_V3.Name = "chiFactor_IP_V3";
            this.chiFactor_IP_V3.Value = 1;
            // 
            // chiFactor_RES_V5
            // 
            resources.ApplyResources(this.chiFactor_RES_V5, "chiFactor_RES_V5");
            this.chiFactor_RES_V5.DefaultValue = 1;
            this.chiFactor_RES_V5.ErrorProviderBuddy = null;
            this.chiFactor_RES_V5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.chiFactor_RES_V5.INIComponent = null;
            this.chiFactor_RES_V5.MaximumLength = 32767;
            this.chiFactor_RES_V5.MinimumValue = 0;
            this.chiFactor_RES_V5.MinimumValueInclusive = false;
            this.chiFactor_RES_V5.Name = "chiFactor_RES_V5";
            this.chiFactor_RES_V5.Value = 1;
            // 
            // referenceConductivityValue_RES_V5
            // 
            resources.ApplyResources(this.referenceConductivityValue_RES_V5, "referenceConductivityValue_RES_V5");
            this.referenceConductivityValue_RES_V5.ErrorProviderBuddy = null;
            this.referenceConductivityValue_RES_V5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.referenceConductivityValue_RES_V5.INIComponent = null;
            this.referenceConductivityValue_RES_V5.MaximumLength = 32767;
            this.referenceConductivityValue_RES_V5.MinimumValue = 0;
            this.referenceConductivityValue_RES_V5.MinimumValueInclusive = false;
            this.referenceConductivityValue_RES_V5.Name = "referenceConductivityValue_RES_V5";
            this.referenceConductivityValue_RES_V5.Required = false;
            this.referenceConductivityValue_RES_V5.Value = -1E+32;
            // 
            // errorChannel_IP_V3
            // 
            resources.ApplyResources(this.errorChannel_IP_V3, "errorChannel_IP_V3");
            this.errorChannel_IP_V3.DataSource = null;
            this.errorChannel_IP_V3.DefaultValue = "";
            this.errorChannel_IP_V3.ErrorProviderBuddy = null;
            this.errorChannel_IP_V3.Force = true;
            this.errorChannel_IP_V3.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.errorChannel_IP_V3.INIComponent = null;
            this.errorChannel_IP_V3.Name = "errorChannel_IP_V3";
            this.errorChannel_IP_V3.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.By_Name;
            // 
            // weightFile_IP_V3
            // 
            resources.ApplyResources(this.weightFile_IP_V3, "weightFile_IP_V3");
            this.weightFile_IP_V3.BrowseListItems = null;
            this.weightFile_IP_V3.ErrorProviderBuddy = null;
            this.weightFile_IP_V3.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.weightFile_IP_V3.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.weightFile_IP_V3.INIComponent = null;
            this.weightFile_IP_V3.Name = "weightFile_IP_V3";
            this.weightFile_IP_V3.Required = false;
            this.weightFile_IP_V3.RequiredFileExtension = "";
            // 
            // referenceModelFile_IP_V3
            // 
            resources.ApplyResources(this.referenceModelFile_IP_V3, "referenceModelFile_IP_V3");
            this.referenceModelFile_IP_V3.BrowseListItems = null;
            this.referenceModelFile_IP_V3.ErrorProviderBuddy = null;
            this.referenceModelFile_IP_V3.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.referenceModelFile_IP_V3.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.referenceModelFile_IP_V3.INIComponent = null;
            this.referenceModelFile_IP_V3.Name = "referenceModelFile_IP_V3";
            this.referenceModelFile_IP_V3.Required = false;
            this.referenceModelFile_IP_V3.RequiredFileExtension = "";
            // 
            // alphasValue_IP_V3
            // 
            resources.ApplyResources(this.alphasValue_IP_V3, "alphasValue_IP_V3");
            this.alphasValue_IP_V3.DefaultValue = "1.e-5 1 1";
            this.alphasValue_IP_V3.ErrorProviderBuddy = null;
            this.alphasValue_IP_V3.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.alphasValue_IP_V3.INIComponent = null;
            this.alphasValue_IP_V3.Name = "alphasValue_IP_V3";
            this.alphasValue_IP_V3.UsePasswordChars = false;
            // 
            // meshFile_IP_V3
            // 
            resources.ApplyResources(this.meshFile_IP_V3, "meshFile_IP_V3");
            this.meshFile_IP_V3.BrowseListItems = null;
            this.meshFile_IP_V3.CausesValidation = false;
            this.meshFile_IP_V3.DefaultValue = "dcinv2d.msh";
            this.meshFile_IP_V3.ErrorProviderBuddy = null;
            this.meshFile_IP_V3.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.File;
            this.meshFile_IP_V3.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.meshFile_IP_V3.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.meshFile_IP_V3.INIComponent = null;
            this.meshFile_IP_V3.Name = "meshFile_IP_V3";
            this.meshFile_IP_V3.RequiredFileExtension = "";
            // 
            // initialModelFile_IP_V3
            // 
            resources.ApplyResources(this.initialModelFile_IP_V3, "initialModelFile_IP_V3");
            this.initialModelFile_IP_V3.BrowseListItems = null;
            this.initialModelFile_IP_V3.ErrorProviderBuddy = null;
            this.initialModelFile_IP_V3.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.initialModelFile_IP_V3.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.initialModelFile_IP_V3.INIComponent = null;
            this.initialModelFile_IP_V3.Name = "initialModelFile_IP_V3";
            this.initialModelFile_IP_V3.Required = false;
            this.initialModelFile_IP_V3.RequiredFileExtension = "";
            // 
            // conductivityFile_IP_V3
            // 
            resources.ApplyResources(this.conductivityFile_IP_V3, "conductivityFile_IP_V3");
            this.conductivityFile_IP_V3.BrowseListItems = null;
            this.conductivityFile_IP_V3.CausesValidation = false;
            this.conductivityFile_IP_V3.DefaultValue = "dcinv2d.con";
            this.conductivityFile_IP_V3.ErrorProviderBuddy = null;
            this.conductivityFile_IP_V3.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.File;
            this.conductivityFile_IP_V3.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.conductivityFile_IP_V3.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.conductivityFile_IP_V3.INIComponent = null;
            this.conductivityFile_IP_V3.Name = "conductivityFile_IP_V3";
            this.conductivityFile_IP_V3.Required = false;
            this.conductivityFile_IP_V3.RequiredFileExtension = "";
            // 
            // errorChannel_RES_V5
            // 
            resources.ApplyResources(this.errorChannel_RES_V5, "errorChannel_RES_V5");
            this.errorChannel_RES_V5.DataSource = null;
            this.errorChannel_RES_V5.DefaultValue = "";
            this.errorChannel_RES_V5.ErrorProviderBuddy = null;
            this.errorChannel_RES_V5.Force = true;
            this.errorChannel_RES_V5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.errorChannel_RES_V5.INIComponent = null;
            this.errorChannel_RES_V5.Name = "errorChannel_RES_V5";
            this.errorChannel_RES_V5.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.By_Name;
            // 
            // weightFile_RES_V5
            // 
            resources.ApplyResources(this.weightFile_RES_V5, "weightFile_RES_V5");
            this.weightFile_RES_V5.BrowseListItems = null;
            this.weightFile_RES_V5.ErrorProviderBuddy = null;
            this.weightFile_RES_V5.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.weightFile_RES_V5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.weightFile_RES_V5.INIComponent = null;
            this.weightFile_RES_V5.Name = "weightFile_RES_V5";
            this.weightFile_RES_V5.Required = false;
            this.weightFile_RES_V5.RequiredFileExtension = "";
            // 
            // alphasValue_RES_V5
            // 
            resources.ApplyResources(this.alphasValue_RES_V5, "alphasValue_RES_V5");
            this.alphasValue_RES_V5.DefaultValue = "1.e-5 1 1";
            this.alphasValue_RES_V5.ErrorProviderBuddy = null;
            this.alphasValue_RES_V5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.alphasValue_RES_V5.INIComponent = null;
            this.alphasValue_RES_V5.Name = "alphasValue_RES_V5";
            this.alphasValue_RES_V5.Required = false;
            this.alphasValue_RES_V5.UsePasswordChars = false;
            // 
            // lblType
            // 
            this.lblType.BuddyControl = this.m_cmbType;
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Name = "lblType";
            this.m_ToolTip.SetToolTip(this.lblType, resources.GetString("lblType.ToolTip"));
            // 
            // m_lblVoltageChannel
            // 
            this.m_lblVoltageChannel.BuddyControl = this.m_cmbVoltageChannel;
            resources.ApplyResources(this.m_lblVoltageChannel, "m_lblVoltageChannel");
            this.m_lblVoltageChannel.Name = "m_lblVoltageChannel";
            // 
            // panelAdvanced
            // 
            resources.ApplyResources(this.panelAdvanced, "panelAdvanced");
            this.panelAdvanced.Controls.Add(this.m_btnAdvanced);
            this.panelAdvanced.Controls.Add(this.btnCancel);
            this.panelAdvanced.Controls.Add(this.btnOK);
            this.panelAdvanced.Name = "panelAdvanced";
            this.m_ToolTip.SetToolTip(this.panelAdvanced, resources.GetString("panelAdvanced.ToolTip"));
            // 
            // m_btnAdvanced
            // 
            resources.ApplyResources(this.m_btnAdvanced, "m_btnAdvanced");
            this.m_btnAdvanced.Name = "m_btnAdvanced";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblLines
            // 
            this.lblLines.BuddyControl = this.m_cmbLines;
            resources.ApplyResources(this.lblLines, "lblLines");
            this.lblLines.Name = "lblLines";
            this.m_ToolTip.SetToolTip(this.lblLines, resources.GetString("lblLines.ToolTip"));
            // 
            // formatLabel
            // 
            resources.ApplyResources(this.formatLabel, "formatLabel");
            this.formatLabel.Name = "formatLabel";
            this.m_ToolTip.SetToolTip(this.formatLabel, resources.GetString("formatLabel.ToolTip"));
            // 
            // m_lblCurrentChannel
            // 
            this.m_lblCurrentChannel.BuddyControl = this.m_cmbCurrentChannel;
            resources.ApplyResources(this.m_lblCurrentChannel, "m_lblCurrentChannel");
            this.m_lblCurrentChannel.Name = "m_lblCurrentChannel";
            // 
            // m_lblIPChannel
            // 
            this.m_lblIPChannel.BuddyControl = this.m_cmbIPChannel;
            resources.ApplyResources(this.m_lblIPChannel, "m_lblIPChannel");
            this.m_lblIPChannel.Name = "m_lblIPChannel";
            // 
            // tabPageIP_V3
            // 
            this.tabPageIP_V3.Controls.Add(this.otherIPLabel_IP_V3);
            this.tabPageIP_V3.Controls.Add(this.errorChannelLabel_IP_V3);
            this.tabPageIP_V3.Controls.Add(this.errorChannel_IP_V3);
            this.tabPageIP_V3.Controls.Add(this.lblTitleIPControl);
            this.tabPageIP_V3.Controls.Add(this.weightsFileLabel_IP_V3);
            this.tabPageIP_V3.Controls.Add(this.referenceModelFile_IP_V3);
            this.tabPageIP_V3.Controls.Add(this.alphasLabel_IP_V3);
            this.tabPageIP_V3.Controls.Add(this.referenceModelFileLabel_IP_V3);
            this.tabPageIP_V3.Controls.Add(this.alphasValue_IP_V3);
            this.tabPageIP_V3.Controls.Add(this.weightFile_IP_V3);
            this.tabPageIP_V3.Controls.Add(this.meshFile_IP_V3);
            this.tabPageIP_V3.Controls.Add(this.meshFileLabel_IP_V3);
            this.tabPageIP_V3.Controls.Add(this.iterations_IP_V3);
            this.tabPageIP_V3.Controls.Add(this.initialModelFile_IP_V3);
            this.tabPageIP_V3.Controls.Add(this.chiFactorLabel_IP_V3);
            this.tabPageIP_V3.Controls.Add(this.initialModelFileLabel_IP_V3);
            this.tabPageIP_V3.Controls.Add(this.iterationRestartLabel_IP_V3);
            this.tabPageIP_V3.Controls.Add(this.iterationsLabel_IP_V3);
            this.tabPageIP_V3.Controls.Add(this.chiFactor_IP_V3);
            this.tabPageIP_V3.Controls.Add(this.iterationRestart_IP_V3);
            this.tabPageIP_V3.Controls.Add(this.conductivityFile_IP_V3);
            this.tabPageIP_V3.Controls.Add(this.conductivityFileLabel_IP_V3);
            resources.ApplyResources(this.tabPageIP_V3, "tabPageIP_V3");
            this.tabPageIP_V3.Name = "tabPageIP_V3";
            this.tabPageIP_V3.UseVisualStyleBackColor = true;
            // 
            // otherIPLabel_IP_V3
            // 
            resources.ApplyResources(this.otherIPLabel_IP_V3, "otherIPLabel_IP_V3");
            this.otherIPLabel_IP_V3.Name = "otherIPLabel_IP_V3";
            // 
            // errorChannelLabel_IP_V3
            // 
            this.errorChannelLabel_IP_V3.BuddyControl = this.errorChannel_IP_V3;
            resources.ApplyResources(this.errorChannelLabel_IP_V3, "errorChannelLabel_IP_V3");
            this.errorChannelLabel_IP_V3.Name = "errorChannelLabel_IP_V3";
            // 
            // lblTitleIPControl
            // 
            resources.ApplyResources(this.lblTitleIPControl, "lblTitleIPControl");
            this.lblTitleIPControl.Name = "lblTitleIPControl";
            // 
            // weightsFileLabel_IP_V3
            // 
            this.weightsFileLabel_IP_V3.BuddyControl = this.weightFile_IP_V3;
            resources.ApplyResources(this.weightsFileLabel_IP_V3, "weightsFileLabel_IP_V3");
            this.weightsFileLabel_IP_V3.Name = "weightsFileLabel_IP_V3";
            // 
            // alphasLabel_IP_V3
            // 
            this.alphasLabel_IP_V3.BuddyControl = this.alphasValue_IP_V3;
            resources.ApplyResources(this.alphasLabel_IP_V3, "alphasLabel_IP_V3");
            this.alphasLabel_IP_V3.Name = "alphasLabel_IP_V3";
            // 
            // referenceModelFileLabel_IP_V3
            // 
            this.referenceModelFileLabel_IP_V3.BuddyControl = this.referenceModelFile_IP_V3;
            resources.ApplyResources(this.referenceModelFileLabel_IP_V3, "referenceModelFileLabel_IP_V3");
            this.referenceModelFileLabel_IP_V3.Name = "referenceModelFileLabel_IP_V3";
            // 
            // meshFileLabel_IP_V3
            // 
            this.meshFileLabel_IP_V3.BuddyControl = this.meshFile_IP_V3;
            resources.ApplyResources(this.meshFileLabel_IP_V3, "meshFileLabel_IP_V3");
            this.meshFileLabel_IP_V3.Name = "meshFileLabel_IP_V3";
            // 
            // chiFactorLabel_IP_V3
            // 
            this.chiFactorLabel_IP_V3.BuddyControl = this.chiFactor_IP_V3;
            resources.ApplyResources(this.chiFactorLabel_IP_V3, "chiFactorLabel_IP_V3");
            this.chiFactorLabel_IP_V3.Name = "chiFactorLabel_IP_V3";
            // 
            // initialModelFileLabel_IP_V3
            // 
            this.initialModelFileLabel_IP_V3.BuddyControl = this.initialModelFile_IP_V3;
            resources.ApplyResources(this.initialModelFileLabel_IP_V3, "initialModelFileLabel_IP_V3");
            this.initialModelFileLabel_IP_V3.Name = "initialModelFileLabel_IP_V3";
            // 
            // iterationRestartLabel_IP_V3
            // 
            this.iterationRestartLabel_IP_V3.BuddyControl = this.iterationRestart_IP_V3;
            resources.ApplyResources(this.iterationRestartLabel_IP_V3, "iterationRestartLabel_IP_V3");
            this.iterationRestartLabel_IP_V3.Name = "iterationRestartLabel_IP_V3";
            // 
            // iterationsLabel_IP_V3
            // 
            this.iterationsLabel_IP_V3.BuddyControl = this.iterations_IP_V3;
            resources.ApplyResources(this.iterationsLabel_IP_V3, "iterationsLabel_IP_V3");
            this.iterationsLabel_IP_V3.Name = "iterationsLabel_IP_V3";
            // 
            // conductivityFileLabel_IP_V3
            // 
            this.conductivityFileLabel_IP_V3.BuddyControl = this.conductivityFile_IP_V3;
            resources.ApplyResources(this.conductivityFileLabel_IP_V3, "conductivityFileLabel_IP_V3");
            this.conductivityFileLabel_IP_V3.Name = "conductivityFileLabel_IP_V3";
            // 
            // tabPageRES_V5
            // 
            this.tabPageRES_V5.Controls.Add(this.meshGroupBox_RES_V5);
            this.tabPageRES_V5.Controls.Add(this.initialModelGroupBox_RES);
            this.tabPageRES_V5.Controls.Add(this.referenceConductivityGroupBox_RES_V5);
            this.tabPageRES_V5.Controls.Add(this.alphasGroupBox_RES_V5);
            this.tabPageRES_V5.Controls.Add(this.otherRESlabel_RES_V5);
            this.tabPageRES_V5.Controls.Add(this.errorChannel_RES_V5);
            this.tabPageRES_V5.Controls.Add(this.errorChannelLabel_RES_V5);
            this.tabPageRES_V5.Controls.Add(this.lblTitleRESControl);
            this.tabPageRES_V5.Controls.Add(this.iterations_RES_V5);
            this.tabPageRES_V5.Controls.Add(this.chiFactor_RES_V5);
            this.tabPageRES_V5.Controls.Add(this.iterationsLabel_RES_V5);
            this.tabPageRES_V5.Controls.Add(this.chiFactorLabel_RES_V5);
            this.tabPageRES_V5.Controls.Add(this.weightsFileLabel_RES_V5);
            this.tabPageRES_V5.Controls.Add(this.weightFile_RES_V5);
            resources.ApplyResources(this.tabPageRES_V5, "tabPageRES_V5");
            this.tabPageRES_V5.Name = "tabPageRES_V5";
            this.tabPageRES_V5.UseVisualStyleBackColor = true;
            // 
            // meshGroupBox_RES_V5
            // 
            resources.ApplyResources(this.meshGroupBox_RES_V5, "meshGroupBox_RES_V5");
            this.meshGroupBox_RES_V5.Controls.Add(this.meshDefaultRadioButton_RES_V5);
            this.meshGroupBox_RES_V5.Controls.Add(this.meshFile_RES_V5);
            this.meshGroupBox_RES_V5.Controls.Add(this.meshValueRadioButton_RES_V5);
            this.meshGroupBox_RES_V5.Controls.Add(this.meshFileRadioButton_RES_V5);
            this.meshGroupBox_RES_V5.Controls.Add(this.meshValue_RES_V5);
            this.meshGroupBox_RES_V5.Name = "meshGroupBox_RES_V5";
            this.meshGroupBox_RES_V5.SeparatorLook = true;
            this.meshGroupBox_RES_V5.TabStop = false;
            // 
            // meshDefaultRadioButton_RES_V5
            // 
            resources.ApplyResources(this.meshDefaultRadioButton_RES_V5, "meshDefaultRadioButton_RES_V5");
            this.meshDefaultRadioButton_RES_V5.EnumValue = 0;
            this.meshDefaultRadioButton_RES_V5.ErrorProviderBuddy = null;
            this.meshDefaultRadioButton_RES_V5.INIComponent = null;
            this.meshDefaultRadioButton_RES_V5.Name = "meshDefaultRadioButton_RES_V5";
            this.meshDefaultRadioButton_RES_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.meshDefaultRadioButton_RES_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.meshDefaultRadioButton_RES_V5.Click += new System.EventHandler(this.meshDefaultRadioButton_RES_V5_Click);
            // 
            // meshFile_RES_V5
            // 
            resources.ApplyResources(this.meshFile_RES_V5, "meshFile_RES_V5");
            this.meshFile_RES_V5.BrowseListItems = null;
            this.meshFile_RES_V5.ErrorProviderBuddy = null;
            this.meshFile_RES_V5.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.meshFile_RES_V5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.meshFile_RES_V5.INIComponent = null;
            this.meshFile_RES_V5.Name = "meshFile_RES_V5";
            this.meshFile_RES_V5.RequiredFileExtension = "";
            // 
            // meshValueRadioButton_RES_V5
            // 
            resources.ApplyResources(this.meshValueRadioButton_RES_V5, "meshValueRadioButton_RES_V5");
            this.meshValueRadioButton_RES_V5.EnumValue = 2;
            this.meshValueRadioButton_RES_V5.ErrorProviderBuddy = null;
            this.meshValueRadioButton_RES_V5.INIComponent = null;
            this.meshValueRadioButton_RES_V5.Name = "meshValueRadioButton_RES_V5";
            this.meshValueRadioButton_RES_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.meshValueRadioButton_RES_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.meshValueRadioButton_RES_V5.Click += new System.EventHandler(this.meshValueRadioButton_RES_V5_Click);
            // 
            // meshFileRadioButton_RES_V5
            // 
            resources.ApplyResources(this.meshFileRadioButton_RES_V5, "meshFileRadioButton_RES_V5");
            this.meshFileRadioButton_RES_V5.EnumValue = 1;
            this.meshFileRadioButton_RES_V5.ErrorProviderBuddy = null;
            this.meshFileRadioButton_RES_V5.INIComponent = null;
            this.meshFileRadioButton_RES_V5.Name = "meshFileRadioButton_RES_V5";
            this.meshFileRadioButton_RES_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.meshFileRadioButton_RES_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.meshFileRadioButton_RES_V5.Click += new System.EventHandler(this.meshFileRadioButton_RES_V5_Click);
            // 
            // meshValue_RES_V5
            // 
            resources.ApplyResources(this.meshValue_RES_V5, "meshValue_RES_V5");
            this.meshValue_RES_V5.DefaultValue = "1.e-5 1 1";
            this.meshValue_RES_V5.ErrorProviderBuddy = null;
            this.meshValue_RES_V5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.meshValue_RES_V5.INIComponent = null;
            this.meshValue_RES_V5.Name = "meshValue_RES_V5";
            this.meshValue_RES_V5.UsePasswordChars = false;
            // 
            // initialModelGroupBox_RES
            // 
            resources.ApplyResources(this.initialModelGroupBox_RES, "initialModelGroupBox_RES");
            this.initialModelGroupBox_RES.Controls.Add(this.initialModelDefaultRadioButton_RES_V5);
            this.initialModelGroupBox_RES.Controls.Add(this.initialModelFile_RES_V5);
            this.initialModelGroupBox_RES.Controls.Add(this.initialModelValueRadioButton_RES_V5);
            this.initialModelGroupBox_RES.Controls.Add(this.initialModelValue_RES_V5);
            this.initialModelGroupBox_RES.Controls.Add(this.initialModelFileRadioButton_RES_V5);
            this.initialModelGroupBox_RES.Name = "initialModelGroupBox_RES";
            this.initialModelGroupBox_RES.SeparatorLook = true;
            this.initialModelGroupBox_RES.TabStop = false;
            // 
            // initialModelDefaultRadioButton_RES_V5
            // 
            resources.ApplyResources(this.initialModelDefaultRadioButton_RES_V5, "initialModelDefaultRadioButton_RES_V5");
            this.initialModelDefaultRadioButton_RES_V5.EnumValue = 0;
            this.initialModelDefaultRadioButton_RES_V5.ErrorProviderBuddy = null;
            this.initialModelDefaultRadioButton_RES_V5.INIComponent = null;
            this.initialModelDefaultRadioButton_RES_V5.Name = "initialModelDefaultRadioButton_RES_V5";
            this.initialModelDefaultRadioButton_RES_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.initialModelDefaultRadioButton_RES_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.initialModelDefaultRadioButton_RES_V5.Click += new System.EventHandler(this.initialModelDefaultRadioButton_RES_V5_Click);
            // 
            // initialModelFile_RES_V5
            // 
            resources.ApplyResources(this.initialModelFile_RES_V5, "initialModelFile_RES_V5");
            this.initialModelFile_RES_V5.BrowseListItems = null;
            this.initialModelFile_RES_V5.ErrorProviderBuddy = null;
            this.initialModelFile_RES_V5.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.initialModelFile_RES_V5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.initialModelFile_RES_V5.INIComponent = null;
            this.initialModelFile_RES_V5.Name = "initialModelFile_RES_V5";
            this.initialModelFile_RES_V5.RequiredFileExtension = "";
            // 
            // initialModelValueRadioButton_RES_V5
            // 
            resources.ApplyResources(this.initialModelValueRadioButton_RES_V5, "initialModelValueRadioButton_RES_V5");
            this.initialModelValueRadioButton_RES_V5.EnumValue = 2;
            this.initialModelValueRadioButton_RES_V5.ErrorProviderBuddy = null;
            this.initialModelValueRadioButton_RES_V5.INIComponent = null;
            this.initialModelValueRadioButton_RES_V5.Name = "initialModelValueRadioButton_RES_V5";
            this.initialModelValueRadioButton_RES_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.initialModelValueRadioButton_RES_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.initialModelValueRadioButton_RES_V5.Click += new System.EventHandler(this.initialModelValueRadioButton_RES_V5_Click);
            // 
            // initialModelValue_RES_V5
            // 
            resources.ApplyResources(this.initialModelValue_RES_V5, "initialModelValue_RES_V5");
            this.initialModelValue_RES_V5.ErrorProviderBuddy = null;
            this.initialModelValue_RES_V5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.initialModelValue_RES_V5.INIComponent = null;
            this.initialModelValue_RES_V5.MaximumLength = 32767;
            this.initialModelValue_RES_V5.MinimumValue = 0;
            this.initialModelValue_RES_V5.MinimumValueInclusive = false;
            this.initialModelValue_RES_V5.Name = "initialModelValue_RES_V5";
            this.initialModelValue_RES_V5.Required = false;
            this.initialModelValue_RES_V5.Value = -1E+32;
            // 
            // initialModelFileRadioButton_RES_V5
            // 
            resources.ApplyResources(this.initialModelFileRadioButton_RES_V5, "initialModelFileRadioButton_RES_V5");
            this.initialModelFileRadioButton_RES_V5.EnumValue = 1;
            this.initialModelFileRadioButton_RES_V5.ErrorProviderBuddy = null;
            this.initialModelFileRadioButton_RES_V5.INIComponent = null;
            this.initialModelFileRadioButton_RES_V5.Name = "initialModelFileRadioButton_RES_V5";
            this.initialModelFileRadioButton_RES_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.initialModelFileRadioButton_RES_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.initialModelFileRadioButton_RES_V5.Click += new System.EventHandler(this.initialModelFileRadioButton_RES_V5_Click);
            // 
            // referenceConductivityGroupBox_RES_V5
            // 
            resources.ApplyResources(this.referenceConductivityGroupBox_RES_V5, "referenceConductivityGroupBox_RES_V5");
            this.referenceConductivityGroupBox_RES_V5.Controls.Add(this.referenceConductivityDefaultRadioButton_RES_V5);
            this.referenceConductivityGroupBox_RES_V5.Controls.Add(this.referenceConductivityFile_RES_V5);
            this.referenceConductivityGroupBox_RES_V5.Controls.Add(this.referenceConductivityValueRadioButton_RES_V5);
            this.referenceConductivityGroupBox_RES_V5.Controls.Add(this.referenceConductivityValue_RES_V5);
            this.referenceConductivityGroupBox_RES_V5.Controls.Add(this.referenceConductivityFileRadioButton_RES_V5);
            this.referenceConductivityGroupBox_RES_V5.Name = "referenceConductivityGroupBox_RES_V5";
            this.referenceConductivityGroupBox_RES_V5.SeparatorLook = true;
            this.referenceConductivityGroupBox_RES_V5.TabStop = false;
            // 
            // referenceConductivityDefaultRadioButton_RES_V5
            // 
            resources.ApplyResources(this.referenceConductivityDefaultRadioButton_RES_V5, "referenceConductivityDefaultRadioButton_RES_V5");
            this.referenceConductivityDefaultRadioButton_RES_V5.EnumValue = 0;
            this.referenceConductivityDefaultRadioButton_RES_V5.ErrorProviderBuddy = null;
            this.referenceConductivityDefaultRadioButton_RES_V5.INIComponent = null;
            this.referenceConductivityDefaultRadioButton_RES_V5.Name = "referenceConductivityDefaultRadioButton_RES_V5";
            this.referenceConductivityDefaultRadioButton_RES_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.referenceConductivityDefaultRadioButton_RES_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.referenceConductivityDefaultRadioButton_RES_V5.Click += new System.EventHandler(this.referenceConductivityDefaultButton_RES_V5_Click);
            // 
            // referenceConductivityFile_RES_V5
            // 
            resources.ApplyResources(this.referenceConductivityFile_RES_V5, "referenceConductivityFile_RES_V5");
            this.referenceConductivityFile_RES_V5.BrowseListItems = null;
            this.referenceConductivityFile_RES_V5.ErrorProviderBuddy = null;
            this.referenceConductivityFile_RES_V5.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.referenceConductivityFile_RES_V5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.referenceConductivityFile_RES_V5.INIComponent = null;
            this.referenceConductivityFile_RES_V5.Name = "referenceConductivityFile_RES_V5";
            this.referenceConductivityFile_RES_V5.RequiredFileExtension = "";
            // 
            // referenceConductivityValueRadioButton_RES_V5
            // 
            resources.ApplyResources(this.referenceConductivityValueRadioButton_RES_V5, "referenceConductivityValueRadioButton_RES_V5");
            this.referenceConductivityValueRadioButton_RES_V5.EnumValue = 2;
            this.referenceConductivityValueRadioButton_RES_V5.ErrorProviderBuddy = null;
            this.referenceConductivityValueRadioButton_RES_V5.INIComponent = null;
            this.referenceConductivityValueRadioButton_RES_V5.Name = "referenceConductivityValueRadioButton_RES_V5";
            this.referenceConductivityValueRadioButton_RES_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.referenceConductivityValueRadioButton_RES_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.referenceConductivityValueRadioButton_RES_V5.Click += new System.EventHandler(this.referenceConductivityValueRadioButton_RES_V5_Click);
            // 
            // referenceConductivityFileRadioButton_RES_V5
            // 
            resources.ApplyResources(this.referenceConductivityFileRadioButton_RES_V5, "referenceConductivityFileRadioButton_RES_V5");
            this.referenceConductivityFileRadioButton_RES_V5.EnumValue = 1;
            this.referenceConductivityFileRadioButton_RES_V5.ErrorProviderBuddy = null;
            this.referenceConductivityFileRadioButton_RES_V5.INIComponent = null;
            this.referenceConductivityFileRadioButton_RES_V5.Name = "referenceConductivityFileRadioButton_RES_V5";
            this.referenceConductivityFileRadioButton_RES_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.referenceConductivityFileRadioButton_RES_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.referenceConductivityFileRadioButton_RES_V5.Click += new System.EventHandler(this.referenceConductivityFileRadioButton_RES_V5_Click);
            // 
            // alphasGroupBox_RES_V5
            // 
            resources.ApplyResources(this.alphasGroupBox_RES_V5, "alphasGroupBox_RES_V5");
            this.alphasGroupBox_RES_V5.Controls.Add(this.alphasDefaultRadioButton_RES_V5);
            this.alphasGroupBox_RES_V5.Controls.Add(this.alphasFile_RES_V5);
            this.alphasGroupBox_RES_V5.Controls.Add(this.alphasValueRadioButton_RES_V5);
            this.alphasGroupBox_RES_V5.Controls.Add(this.alphasFileRadioButton_RES_V5);
            this.alphasGroupBox_RES_V5.Controls.Add(this.alphasValue_RES_V5);
            this.alphasGroupBox_RES_V5.Name = "alphasGroupBox_RES_V5";
            this.alphasGroupBox_RES_V5.SeparatorLook = true;
            this.alphasGroupBox_RES_V5.TabStop = false;
            // 
            // alphasDefaultRadioButton_RES_V5
            // 
            resources.ApplyResources(this.alphasDefaultRadioButton_RES_V5, "alphasDefaultRadioButton_RES_V5");
            this.alphasDefaultRadioButton_RES_V5.EnumValue = 0;
            this.alphasDefaultRadioButton_RES_V5.ErrorProviderBuddy = null;
            this.alphasDefaultRadioButton_RES_V5.INIComponent = null;
            this.alphasDefaultRadioButton_RES_V5.Name = "alphasDefaultRadioButton_RES_V5";
            this.alphasDefaultRadioButton_RES_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.alphasDefaultRadioButton_RES_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.alphasDefaultRadioButton_RES_V5.Click += new System.EventHandler(this.alphasDefaultRadioButton_RES_V5_Click);
            // 
            // alphasFile_RES_V5
            // 
            resources.ApplyResources(this.alphasFile_RES_V5, "alphasFile_RES_V5");
            this.alphasFile_RES_V5.BrowseListItems = null;
            this.alphasFile_RES_V5.ErrorProviderBuddy = null;
            this.alphasFile_RES_V5.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.alphasFile_RES_V5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.alphasFile_RES_V5.INIComponent = null;
            this.alphasFile_RES_V5.Name = "alphasFile_RES_V5";
            this.alphasFile_RES_V5.RequiredFileExtension = "";
            // 
            // alphasValueRadioButton_RES_V5
            // 
            resources.ApplyResources(this.alphasValueRadioButton_RES_V5, "alphasValueRadioButton_RES_V5");
            this.alphasValueRadioButton_RES_V5.EnumValue = 2;
            this.alphasValueRadioButton_RES_V5.ErrorProviderBuddy = null;
            this.alphasValueRadioButton_RES_V5.INIComponent = null;
            this.alphasValueRadioButton_RES_V5.Name = "alphasValueRadioButton_RES_V5";
            this.alphasValueRadioButton_RES_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.alphasValueRadioButton_RES_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.alphasValueRadioButton_RES_V5.Click += new System.EventHandler(this.alphasValuesRadioButton_RES_V5_Click);
            // 
            // alphasFileRadioButton_RES_V5
            // 
            resources.ApplyResources(this.alphasFileRadioButton_RES_V5, "alphasFileRadioButton_RES_V5");
            this.alphasFileRadioButton_RES_V5.EnumValue = 1;
            this.alphasFileRadioButton_RES_V5.ErrorProviderBuddy = null;
            this.alphasFileRadioButton_RES_V5.INIComponent = null;
            this.alphasFileRadioButton_RES_V5.Name = "alphasFileRadioButton_RES_V5";
            this.alphasFileRadioButton_RES_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.alphasFileRadioButton_RES_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.alphasFileRadioButton_RES_V5.Click += new System.EventHandler(this.alphasFileRadioButton_RES_V5_Click);
            // 
            // otherRESlabel_RES_V5
            // 
            resources.ApplyResources(this.otherRESlabel_RES_V5, "otherRESlabel_RES_V5");
            this.otherRESlabel_RES_V5.Name = "otherRESlabel_RES_V5";
            // 
            // errorChannelLabel_RES_V5
            // 
            this.errorChannelLabel_RES_V5.BuddyControl = this.errorChannel_RES_V5;
            resources.ApplyResources(this.errorChannelLabel_RES_V5, "errorChannelLabel_RES_V5");
            this.errorChannelLabel_RES_V5.Name = "errorChannelLabel_RES_V5";
            // 
            // lblTitleRESControl
            // 
            resources.ApplyResources(this.lblTitleRESControl, "lblTitleRESControl");
            this.lblTitleRESControl.Name = "lblTitleRESControl";
            // 
            // iterationsLabel_RES_V5
            // 
            this.iterationsLabel_RES_V5.BuddyControl = this.iterations_RES_V5;
            resources.ApplyResources(this.iterationsLabel_RES_V5, "iterationsLabel_RES_V5");
            this.iterationsLabel_RES_V5.Name = "iterationsLabel_RES_V5";
            // 
            // chiFactorLabel_RES_V5
            // 
            this.chiFactorLabel_RES_V5.BuddyControl = this.chiFactor_RES_V5;
            resources.ApplyResources(this.chiFactorLabel_RES_V5, "chiFactorLabel_RES_V5");
            this.chiFactorLabel_RES_V5.Name = "chiFactorLabel_RES_V5";
            // 
            // weightsFileLabel_RES_V5
            // 
            this.weightsFileLabel_RES_V5.BuddyControl = this.weightFile_RES_V5;
            resources.ApplyResources(this.weightsFileLabel_RES_V5, "weightsFileLabel_RES_V5");
            this.weightsFileLabel_RES_V5.Name = "weightsFileLabel_RES_V5";
            // 
            // m_TabRES
            // 
            resources.ApplyResources(this.m_TabRES, "m_TabRES");
            this.m_TabRES.Controls.Add(this.tabPageRES_V3);
            this.m_TabRES.Controls.Add(this.tabPageIP_V3);
            this.m_TabRES.Controls.Add(this.tabPageRES_V5);
            this.m_TabRES.Controls.Add(this.tabPageIP_V5);
            this.m_TabRES.Name = "m_TabRES";
            this.m_TabRES.SelectedIndex = 0;
            // 
            // tabPageRES_V3
            // 
            this.tabPageRES_V3.Controls.Add(this.referenceConductivity_RES_V3);
            this.tabPageRES_V3.Controls.Add(this.otherIPLabel_RES_V3);
            this.tabPageRES_V3.Controls.Add(this.errorChannelLabel_RES_V3);
            this.tabPageRES_V3.Controls.Add(this.errorChannel_RES_V3);
            this.tabPageRES_V3.Controls.Add(this.DCINV2DLabel_RES_V3);
            this.tabPageRES_V3.Controls.Add(this.weightFileLabel_RES_V3);
            this.tabPageRES_V3.Controls.Add(this.alphasLabel_RES_V3);
            this.tabPageRES_V3.Controls.Add(this.referenceModelFileLabel_RES_V3);
            this.tabPageRES_V3.Controls.Add(this.alphasValue_RES_V3);
            this.tabPageRES_V3.Controls.Add(this.weightFile_RES_V3);
            this.tabPageRES_V3.Controls.Add(this.meshFile_RES_V3);
            this.tabPageRES_V3.Controls.Add(this.meshFileLabel_RES_V3);
            this.tabPageRES_V3.Controls.Add(this.iterations_RES_V3);
            this.tabPageRES_V3.Controls.Add(this.initialModelFile_RES_V3);
            this.tabPageRES_V3.Controls.Add(this.chiFactorLabel_RES_V3);
            this.tabPageRES_V3.Controls.Add(this.initialModelFileLabel_RES_V3);
            this.tabPageRES_V3.Controls.Add(this.iterationRestartLabel_RES_V3);
            this.tabPageRES_V3.Controls.Add(this.iterationsLabel_RES_V3);
            this.tabPageRES_V3.Controls.Add(this.chiFactor_RES_V3);
            this.tabPageRES_V3.Controls.Add(this.iterationRestart_RES_V3);
            resources.ApplyResources(this.tabPageRES_V3, "tabPageRES_V3");
            this.tabPageRES_V3.Name = "tabPageRES_V3";
            this.tabPageRES_V3.UseVisualStyleBackColor = true;
            // 
            // referenceConductivity_RES_V3
            // 
            resources.ApplyResources(this.referenceConductivity_RES_V3, "referenceConductivity_RES_V3");
            this.referenceConductivity_RES_V3.ErrorProviderBuddy = null;
            this.referenceConductivity_RES_V3.INIComponent = null;
            this.referenceConductivity_RES_V3.MaximumLength = 32767;
            this.referenceConductivity_RES_V3.MinimumValue = 0;
            this.referenceConductivity_RES_V3.MinimumValueInclusive = false;
            this.referenceConductivity_RES_V3.Name = "referenceConductivity_RES_V3";
            this.referenceConductivity_RES_V3.Required = false;
            this.referenceConductivity_RES_V3.Value = -1E+32;
            // 
            // otherIPLabel_RES_V3
            // 
            resources.ApplyResources(this.otherIPLabel_RES_V3, "otherIPLabel_RES_V3");
            this.otherIPLabel_RES_V3.Name = "otherIPLabel_RES_V3";
            // 
            // errorChannelLabel_RES_V3
            // 
            this.errorChannelLabel_RES_V3.BuddyControl = this.errorChannel_RES_V3;
            resources.ApplyResources(this.errorChannelLabel_RES_V3, "errorChannelLabel_RES_V3");
            this.errorChannelLabel_RES_V3.Name = "errorChannelLabel_RES_V3";
            // 
            // errorChannel_RES_V3
            // 
            resources.ApplyResources(this.errorChannel_RES_V3, "errorChannel_RES_V3");
            this.errorChannel_RES_V3.DataSource = null;
            this.errorChannel_RES_V3.DefaultValue = "";
            this.errorChannel_RES_V3.ErrorProviderBuddy = null;
            this.errorChannel_RES_V3.Force = true;
            this.errorChannel_RES_V3.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.errorChannel_RES_V3.INIComponent = null;
            this.errorChannel_RES_V3.Name = "errorChannel_RES_V3";
            this.errorChannel_RES_V3.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.By_Name;
            // 
            // DCINV2DLabel_RES_V3
            // 
            resources.ApplyResources(this.DCINV2DLabel_RES_V3, "DCINV2DLabel_RES_V3");
            this.DCINV2DLabel_RES_V3.Name = "DCINV2DLabel_RES_V3";
            // 
            // weightFileLabel_RES_V3
            // 
            this.weightFileLabel_RES_V3.BuddyControl = this.weightFile_RES_V3;
            resources.ApplyResources(this.weightFileLabel_RES_V3, "weightFileLabel_RES_V3");
            this.weightFileLabel_RES_V3.Name = "weightFileLabel_RES_V3";
            // 
            // weightFile_RES_V3
            // 
            resources.ApplyResources(this.weightFile_RES_V3, "weightFile_RES_V3");
            this.weightFile_RES_V3.BrowseListItems = null;
            this.weightFile_RES_V3.ErrorProviderBuddy = null;
            this.weightFile_RES_V3.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.weightFile_RES_V3.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.weightFile_RES_V3.INIComponent = null;
            this.weightFile_RES_V3.Name = "weightFile_RES_V3";
            this.weightFile_RES_V3.Required = false;
            this.weightFile_RES_V3.RequiredFileExtension = "";
            // 
            // alphasLabel_RES_V3
            // 
            this.alphasLabel_RES_V3.BuddyControl = this.alphasValue_RES_V3;
            resources.ApplyResources(this.alphasLabel_RES_V3, "alphasLabel_RES_V3");
            this.alphasLabel_RES_V3.Name = "alphasLabel_RES_V3";
            // 
            // alphasValue_RES_V3
            // 
            resources.ApplyResources(this.alphasValue_RES_V3, "alphasValue_RES_V3");
            this.alphasValue_RES_V3.DefaultValue = "1.e-5 1 1";
            this.alphasValue_RES_V3.ErrorProviderBuddy = null;
            this.alphasValue_RES_V3.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.alphasValue_RES_V3.INIComponent = null;
            this.alphasValue_RES_V3.Name = "alphasValue_RES_V3";
            this.alphasValue_RES_V3.UsePasswordChars = false;
            // 
            // referenceModelFileLabel_RES_V3
            // 
            this.referenceModelFileLabel_RES_V3.BuddyControl = this.referenceConductivity_RES_V3;
            resources.ApplyResources(this.referenceModelFileLabel_RES_V3, "referenceModelFileLabel_RES_V3");
            this.referenceModelFileLabel_RES_V3.Name = "referenceModelFileLabel_RES_V3";
            // 
            // meshFile_RES_V3
            // 
            resources.ApplyResources(this.meshFile_RES_V3, "meshFile_RES_V3");
            this.meshFile_RES_V3.BrowseListItems = null;
            this.meshFile_RES_V3.CausesValidation = false;
            this.meshFile_RES_V3.DefaultValue = "dcinv2d.msh";
            this.meshFile_RES_V3.ErrorProviderBuddy = null;
            this.meshFile_RES_V3.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.File;
            this.meshFile_RES_V3.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.meshFile_RES_V3.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.meshFile_RES_V3.INIComponent = null;
            this.meshFile_RES_V3.Name = "meshFile_RES_V3";
            this.meshFile_RES_V3.Required = false;
            this.meshFile_RES_V3.RequiredFileExtension = "";
            // 
            // meshFileLabel_RES_V3
            // 
            this.meshFileLabel_RES_V3.BuddyControl = this.meshFile_RES_V3;
            resources.ApplyResources(this.meshFileLabel_RES_V3, "meshFileLabel_RES_V3");
            this.meshFileLabel_RES_V3.Name = "meshFileLabel_RES_V3";
            // 
            // iterations_RES_V3
            // 
            resources.ApplyResources(this.iterations_RES_V3, "iterations_RES_V3");
            this.iterations_RES_V3.DefaultValue = 30;
            this.iterations_RES_V3.ErrorProviderBuddy = null;
            this.iterations_RES_V3.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.iterations_RES_V3.INIComponent = null;
            this.iterations_RES_V3.MaximumLength = 32767;
            this.iterations_RES_V3.MaximumValue = -2147483647;
            this.iterations_RES_V3.MinimumValue = 1;
            this.iterations_RES_V3.Name = "iterations_RES_V3";
            this.iterations_RES_V3.Value = 30;
            // 
            // initialModelFile_RES_V3
            // 
            resources.ApplyResources(this.initialModelFile_RES_V3, "initialModelFile_RES_V3");
            this.initialModelFile_RES_V3.BrowseListItems = null;
            this.initialModelFile_RES_V3.ErrorProviderBuddy = null;
            this.initialModelFile_RES_V3.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.initialModelFile_RES_V3.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.initialModelFile_RES_V3.INIComponent = null;
            this.initialModelFile_RES_V3.Name = "initialModelFile_RES_V3";
            this.initialModelFile_RES_V3.Required = false;
            this.initialModelFile_RES_V3.RequiredFileExtension = "";
            // 
            // chiFactorLabel_RES_V3
            // 
            this.chiFactorLabel_RES_V3.BuddyControl = this.chiFactor_RES_V3;
            resources.ApplyResources(this.chiFactorLabel_RES_V3, "chiFactorLabel_RES_V3");
            this.chiFactorLabel_RES_V3.Name = "chiFactorLabel_RES_V3";
            // 
            // chiFactor_RES_V3
            // 
            resources.ApplyResources(this.chiFactor_RES_V3, "chiFactor_RES_V3");
            this.chiFactor_RES_V3.DefaultValue = 1;
            this.chiFactor_RES_V3.ErrorProviderBuddy = null;
            this.chiFactor_RES_V3.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.chiFactor_RES_V3.INIComponent = null;
            this.chiFactor_RES_V3.MaximumLength = 32767;
            this.chiFactor_RES_V3.MinimumValue = 0;
            this.chiFactor_RES_V3.MinimumValueInclusive = false;
            this.chiFactor_RES_V3.Name = "chiFactor_RES_V3";
            this.chiFactor_RES_V3.Value = 1;
            // 
            // initialModelFileLabel_RES_V3
            // 
            this.initialModelFileLabel_RES_V3.BuddyControl = this.initialModelFile_RES_V3;
            resources.ApplyResources(this.initialModelFileLabel_RES_V3, "initialModelFileLabel_RES_V3");
            this.initialModelFileLabel_RES_V3.Name = "initialModelFileLabel_RES_V3";
            // 
            // iterationRestartLabel_RES_V3
            // 
            this.iterationRestartLabel_RES_V3.BuddyControl = this.iterationRestart_RES_V3;
            resources.ApplyResources(this.iterationRestartLabel_RES_V3, "iterationRestartLabel_RES_V3");
            this.iterationRestartLabel_RES_V3.Name = "iterationRestartLabel_RES_V3";
            // 
            // iterationRestart_RES_V3
            // 
            resources.ApplyResources(this.iterationRestart_RES_V3, "iterationRestart_RES_V3");
            this.iterationRestart_RES_V3.DefaultValue = 0;
            this.iterationRestart_RES_V3.ErrorProviderBuddy = null;
            this.iterationRestart_RES_V3.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.iterationRestart_RES_V3.INIComponent = null;
            this.iterationRestart_RES_V3.MaximumLength = 32767;
            this.iterationRestart_RES_V3.MaximumValue = -2147483647;
            this.iterationRestart_RES_V3.MinimumValue = 0;
            this.iterationRestart_RES_V3.Name = "iterationRestart_RES_V3";
            this.iterationRestart_RES_V3.Value = 0;
            // 
            // iterationsLabel_RES_V3
            // 
            this.iterationsLabel_RES_V3.BuddyControl = this.iterations_RES_V3;
            resources.ApplyResources(this.iterationsLabel_RES_V3, "iterationsLabel_RES_V3");
            this.iterationsLabel_RES_V3.Name = "iterationsLabel_RES_V3";
            // 
            // tabPageIP_V5
            // 
            this.tabPageIP_V5.Controls.Add(this.conductivityGroupBox);
            this.tabPageIP_V5.Controls.Add(this.meshGroupBox_IP_V5);
            this.tabPageIP_V5.Controls.Add(this.initialModelGroupBox_IP_V5);
            this.tabPageIP_V5.Controls.Add(this.referenceConductivityGroupBox_IP_V5);
            this.tabPageIP_V5.Controls.Add(this.alphasGroupBox_IP_V5);
            this.tabPageIP_V5.Controls.Add(this.otherRESLabel_IP_V5);
            this.tabPageIP_V5.Controls.Add(this.errorChannel_IP_V5);
            this.tabPageIP_V5.Controls.Add(this.errorChannelLabel_IP_V5);
            this.tabPageIP_V5.Controls.Add(this.weightFileLabel_IP_V5);
            this.tabPageIP_V5.Controls.Add(this.weightFile_IP_V5);
            this.tabPageIP_V5.Controls.Add(this.IPINV2Dlabel_IP_V5);
            this.tabPageIP_V5.Controls.Add(this.iterations_IP_V5);
            this.tabPageIP_V5.Controls.Add(this.chiFactorLabel_IP_V5);
            this.tabPageIP_V5.Controls.Add(this.iterationsLabel_IP_V5);
            this.tabPageIP_V5.Controls.Add(this.chiFactor_IP_V5);
            resources.ApplyResources(this.tabPageIP_V5, "tabPageIP_V5");
            this.tabPageIP_V5.Name = "tabPageIP_V5";
            this.tabPageIP_V5.UseVisualStyleBackColor = true;
            // 
            // conductivityGroupBox
            // 
            resources.ApplyResources(this.conductivityGroupBox, "conductivityGroupBox");
            this.conductivityGroupBox.Controls.Add(this.conductivityDefaultRadioButton_IP_V5);
            this.conductivityGroupBox.Controls.Add(this.conductivityFile_IP_V5);
            this.conductivityGroupBox.Controls.Add(this.conductivityValue_IP_V5);
            this.conductivityGroupBox.Controls.Add(this.conductivityValueRadioButton_IP_V5);
            this.conductivityGroupBox.Controls.Add(this.conductivityFileRadioButton_IP_V5);
            this.conductivityGroupBox.Name = "conductivityGroupBox";
            this.conductivityGroupBox.SeparatorLook = true;
            this.conductivityGroupBox.TabStop = false;
            // 
            // conductivityDefaultRadioButton_IP_V5
            // 
            resources.ApplyResources(this.conductivityDefaultRadioButton_IP_V5, "conductivityDefaultRadioButton_IP_V5");
            this.conductivityDefaultRadioButton_IP_V5.EnumValue = -1;
            this.conductivityDefaultRadioButton_IP_V5.ErrorProviderBuddy = null;
            this.conductivityDefaultRadioButton_IP_V5.INIComponent = null;
            this.conductivityDefaultRadioButton_IP_V5.Name = "conductivityDefaultRadioButton_IP_V5";
            this.conductivityDefaultRadioButton_IP_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.conductivityDefaultRadioButton_IP_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.conductivityDefaultRadioButton_IP_V5.Click += new System.EventHandler(this.conductivityDefaultRadioButton_IP_V5_Click);
            // 
            // conductivityFile_IP_V5
            // 
            resources.ApplyResources(this.conductivityFile_IP_V5, "conductivityFile_IP_V5");
            this.conductivityFile_IP_V5.BrowseListItems = null;
            this.conductivityFile_IP_V5.ErrorProviderBuddy = null;
            this.conductivityFile_IP_V5.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.File;
            this.conductivityFile_IP_V5.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.conductivityFile_IP_V5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.conductivityFile_IP_V5.INIComponent = null;
            this.conductivityFile_IP_V5.Name = "conductivityFile_IP_V5";
            this.conductivityFile_IP_V5.RequiredFileExtension = "";
            // 
            // conductivityValue_IP_V5
            // 
            resources.ApplyResources(this.conductivityValue_IP_V5, "conductivityValue_IP_V5");
            this.conductivityValue_IP_V5.ErrorProviderBuddy = null;
            this.conductivityValue_IP_V5.INIComponent = null;
            this.conductivityValue_IP_V5.MaximumLength = 32767;
            this.conductivityValue_IP_V5.MinimumValue = 0;
            this.conductivityValue_IP_V5.MinimumValueInclusive = false;
            this.conductivityValue_IP_V5.Name = "conductivityValue_IP_V5";
            this.conductivityValue_IP_V5.Value = -1E+32;
            // 
            // conductivityValueRadioButton_IP_V5
            // 
            resources.ApplyResources(this.conductivityValueRadioButton_IP_V5, "conductivityValueRadioButton_IP_V5");
            this.conductivityValueRadioButton_IP_V5.EnumValue = 2;
            this.conductivityValueRadioButton_IP_V5.ErrorProviderBuddy = null;
            this.conductivityValueRadioButton_IP_V5.INIComponent = null;
            this.conductivityValueRadioButton_IP_V5.Name = "conductivityValueRadioButton_IP_V5";
            this.conductivityValueRadioButton_IP_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.conductivityValueRadioButton_IP_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.conductivityValueRadioButton_IP_V5.Click += new System.EventHandler(this.conductivityValueRadioButton_IP_V5_Click);
            // 
            // conductivityFileRadioButton_IP_V5
            // 
            resources.ApplyResources(this.conductivityFileRadioButton_IP_V5, "conductivityFileRadioButton_IP_V5");
            this.conductivityFileRadioButton_IP_V5.EnumValue = 1;
            this.conductivityFileRadioButton_IP_V5.ErrorProviderBuddy = null;
            this.conductivityFileRadioButton_IP_V5.INIComponent = null;
            this.conductivityFileRadioButton_IP_V5.Name = "conductivityFileRadioButton_IP_V5";
            this.conductivityFileRadioButton_IP_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.conductivityFileRadioButton_IP_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.conductivityFileRadioButton_IP_V5.Click += new System.EventHandler(this.conductivityFileRadioButton_IP_V5_Click);
            // 
            // meshGroupBox_IP_V5
            // 
            resources.ApplyResources(this.meshGroupBox_IP_V5, "meshGroupBox_IP_V5");
            this.meshGroupBox_IP_V5.Controls.Add(this.meshDefaultRadioButton_IP_V5);
            this.meshGroupBox_IP_V5.Controls.Add(this.meshFile_IP_V5);
            this.meshGroupBox_IP_V5.Controls.Add(this.meshValueRadioButton_IP_V5);
            this.meshGroupBox_IP_V5.Controls.Add(this.meshFileRadioButton_IP_V5);
            this.meshGroupBox_IP_V5.Controls.Add(this.meshValue_IP_V5);
            this.meshGroupBox_IP_V5.Name = "meshGroupBox_IP_V5";
            this.meshGroupBox_IP_V5.SeparatorLook = true;
            this.meshGroupBox_IP_V5.TabStop = false;
            // 
            // meshDefaultRadioButton_IP_V5
            // 
            resources.ApplyResources(this.meshDefaultRadioButton_IP_V5, "meshDefaultRadioButton_IP_V5");
            this.meshDefaultRadioButton_IP_V5.EnumValue = 0;
            this.meshDefaultRadioButton_IP_V5.ErrorProviderBuddy = null;
            this.meshDefaultRadioButton_IP_V5.INIComponent = null;
            this.meshDefaultRadioButton_IP_V5.Name = "meshDefaultRadioButton_IP_V5";
            this.meshDefaultRadioButton_IP_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.meshDefaultRadioButton_IP_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.meshDefaultRadioButton_IP_V5.Click += new System.EventHandler(this.meshDefaultRadioButton_IP_V5_Click);
            // 
            // meshFile_IP_V5
            // 
            resources.ApplyResources(this.meshFile_IP_V5, "meshFile_IP_V5");
            this.meshFile_IP_V5.BrowseListItems = null;
            this.meshFile_IP_V5.ErrorProviderBuddy = null;
            this.meshFile_IP_V5.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.File;
            this.meshFile_IP_V5.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.meshFile_IP_V5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.meshFile_IP_V5.INIComponent = null;
            this.meshFile_IP_V5.Name = "meshFile_IP_V5";
            this.meshFile_IP_V5.RequiredFileExtension = "";
            // 
            // meshValueRadioButton_IP_V5
            // 
            resources.ApplyResources(this.meshValueRadioButton_IP_V5, "meshValueRadioButton_IP_V5");
            this.meshValueRadioButton_IP_V5.EnumValue = 2;
            this.meshValueRadioButton_IP_V5.ErrorProviderBuddy = null;
            this.meshValueRadioButton_IP_V5.INIComponent = null;
            this.meshValueRadioButton_IP_V5.Name = "meshValueRadioButton_IP_V5";
            this.meshValueRadioButton_IP_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.meshValueRadioButton_IP_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.meshValueRadioButton_IP_V5.Click += new System.EventHandler(this.meshValueRadioButton_IP_V5_Click);
            // 
            // meshFileRadioButton_IP_V5
            // 
            resources.ApplyResources(this.meshFileRadioButton_IP_V5, "meshFileRadioButton_IP_V5");
            this.meshFileRadioButton_IP_V5.EnumValue = 1;
            this.meshFileRadioButton_IP_V5.ErrorProviderBuddy = null;
            this.meshFileRadioButton_IP_V5.INIComponent = null;
            this.meshFileRadioButton_IP_V5.Name = "meshFileRadioButton_IP_V5";
            this.meshFileRadioButton_IP_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.meshFileRadioButton_IP_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.meshFileRadioButton_IP_V5.Click += new System.EventHandler(this.meshFileRadioButton_IP_V5_Click);
            // 
            // meshValue_IP_V5
            // 
            resources.ApplyResources(this.meshValue_IP_V5, "meshValue_IP_V5");
            this.meshValue_IP_V5.DefaultValue = "1.e-5 1 1";
            this.meshValue_IP_V5.ErrorProviderBuddy = null;
            this.meshValue_IP_V5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.meshValue_IP_V5.INIComponent = null;
            this.meshValue_IP_V5.Name = "meshValue_IP_V5";
            this.meshValue_IP_V5.UsePasswordChars = false;
            // 
            // initialModelGroupBox_IP_V5
            // 
            resources.ApplyResources(this.initialModelGroupBox_IP_V5, "initialModelGroupBox_IP_V5");
            this.initialModelGroupBox_IP_V5.Controls.Add(this.initialModelDefaultRadioButton_IP_V5);
            this.initialModelGroupBox_IP_V5.Controls.Add(this.initialModelFile_IP_V5);
            this.initialModelGroupBox_IP_V5.Controls.Add(this.initialModelValueRadioButton_IP_V5);
            this.initialModelGroupBox_IP_V5.Controls.Add(this.initialModelValue_IP_V5);
            this.initialModelGroupBox_IP_V5.Controls.Add(this.initialModelFileRadioButton_IP_V5);
            this.initialModelGroupBox_IP_V5.Name = "initialModelGroupBox_IP_V5";
            this.initialModelGroupBox_IP_V5.SeparatorLook = true;
            this.initialModelGroupBox_IP_V5.TabStop = false;
            // 
            // initialModelDefaultRadioButton_IP_V5
            // 
            resources.ApplyResources(this.initialModelDefaultRadioButton_IP_V5, "initialModelDefaultRadioButton_IP_V5");
            this.initialModelDefaultRadioButton_IP_V5.EnumValue = 0;
            this.initialModelDefaultRadioButton_IP_V5.ErrorProviderBuddy = null;
            this.initialModelDefaultRadioButton_IP_V5.INIComponent = null;
            this.initialModelDefaultRadioButton_IP_V5.Name = "initialModelDefaultRadioButton_IP_V5";
            this.initialModelDefaultRadioButton_IP_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.initialModelDefaultRadioButton_IP_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.initialModelDefaultRadioButton_IP_V5.Click += new System.EventHandler(this.initialModelDefaultRadioButton_IP_V5_Click);
            // 
            // initialModelFile_IP_V5
            // 
            resources.ApplyResources(this.initialModelFile_IP_V5, "initialModelFile_IP_V5");
            this.initialModelFile_IP_V5.BrowseListItems = null;
            this.initialModelFile_IP_V5.ErrorProviderBuddy = null;
            this.initialModelFile_IP_V5.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.initialModelFile_IP_V5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.initialModelFile_IP_V5.INIComponent = null;
            this.initialModelFile_IP_V5.Name = "initialModelFile_IP_V5";
            this.initialModelFile_IP_V5.RequiredFileExtension = "";
            // 
            // initialModelValueRadioButton_IP_V5
            // 
            resources.ApplyResources(this.initialModelValueRadioButton_IP_V5, "initialModelValueRadioButton_IP_V5");
            this.initialModelValueRadioButton_IP_V5.EnumValue = 2;
            this.initialModelValueRadioButton_IP_V5.ErrorProviderBuddy = null;
            this.initialModelValueRadioButton_IP_V5.INIComponent = null;
            this.initialModelValueRadioButton_IP_V5.Name = "initialModelValueRadioButton_IP_V5";
            this.initialModelValueRadioButton_IP_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.initialModelValueRadioButton_IP_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.initialModelValueRadioButton_IP_V5.Click += new System.EventHandler(this.initialModelValueRadioButton_IP_V5_Click);
            // 
            // initialModelValue_IP_V5
            // 
            resources.ApplyResources(this.initialModelValue_IP_V5, "initialModelValue_IP_V5");
            this.initialModelValue_IP_V5.ErrorProviderBuddy = null;
            this.initialModelValue_IP_V5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.initialModelValue_IP_V5.INIComponent = null;
            this.initialModelValue_IP_V5.MaximumLength = 32767;
            this.initialModelValue_IP_V5.MinimumValue = 0;
            this.initialModelValue_IP_V5.MinimumValueInclusive = false;
            this.initialModelValue_IP_V5.Name = "initialModelValue_IP_V5";
            this.initialModelValue_IP_V5.Required = false;
            this.initialModelValue_IP_V5.Value = -1E+32;
            // 
            // initialModelFileRadioButton_IP_V5
            // 
            resources.ApplyResources(this.initialModelFileRadioButton_IP_V5, "initialModelFileRadioButton_IP_V5");
            this.initialModelFileRadioButton_IP_V5.EnumValue = 1;
            this.initialModelFileRadioButton_IP_V5.ErrorProviderBuddy = null;
            this.initialModelFileRadioButton_IP_V5.INIComponent = null;
            this.initialModelFileRadioButton_IP_V5.Name = "initialModelFileRadioButton_IP_V5";
            this.initialModelFileRadioButton_IP_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.initialModelFileRadioButton_IP_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.initialModelFileRadioButton_IP_V5.Click += new System.EventHandler(this.initialModelFileRadioButton_IP_V5_Click);
            // 
            // referenceConductivityGroupBox_IP_V5
            // 
            resources.ApplyResources(this.referenceConductivityGroupBox_IP_V5, "referenceConductivityGroupBox_IP_V5");
            this.referenceConductivityGroupBox_IP_V5.Controls.Add(this.referenceConductivityDefaultRadioButton_IP_V5);
            this.referenceConductivityGroupBox_IP_V5.Controls.Add(this.referenceConductivityFile_IP_V5);
            this.referenceConductivityGroupBox_IP_V5.Controls.Add(this.referenceConductivityValueRadioButton_IP_V5);
            this.referenceConductivityGroupBox_IP_V5.Controls.Add(this.referenceConductivityValue_IP_V5);
            this.referenceConductivityGroupBox_IP_V5.Controls.Add(this.referenceConductivityFileRadioButton_IP_V5);
            this.referenceConductivityGroupBox_IP_V5.Name = "referenceConductivityGroupBox_IP_V5";
            this.referenceConductivityGroupBox_IP_V5.SeparatorLook = true;
            this.referenceConductivityGroupBox_IP_V5.TabStop = false;
            // 
            // referenceConductivityDefaultRadioButton_IP_V5
            // 
            resources.ApplyResources(this.referenceConductivityDefaultRadioButton_IP_V5, "referenceConductivityDefaultRadioButton_IP_V5");
            this.referenceConductivityDefaultRadioButton_IP_V5.EnumValue = 0;
            this.referenceConductivityDefaultRadioButton_IP_V5.ErrorProviderBuddy = null;
            this.referenceConductivityDefaultRadioButton_IP_V5.INIComponent = null;
            this.referenceConductivityDefaultRadioButton_IP_V5.Name = "referenceConductivityDefaultRadioButton_IP_V5";
            this.referenceConductivityDefaultRadioButton_IP_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.referenceConductivityDefaultRadioButton_IP_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.referenceConductivityDefaultRadioButton_IP_V5.Click += new System.EventHandler(this.referenceConductivityDefaultRadioButton_IP_V5_Click);
            // 
            // referenceConductivityFile_IP_V5
            // 
            resources.ApplyResources(this.referenceConductivityFile_IP_V5, "referenceConductivityFile_IP_V5");
            this.referenceConductivityFile_IP_V5.BrowseListItems = null;
            this.referenceConductivityFile_IP_V5.ErrorProviderBuddy = null;
            this.referenceConductivityFile_IP_V5.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.referenceConductivityFile_IP_V5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.referenceConductivityFile_IP_V5.INIComponent = null;
            this.referenceConductivityFile_IP_V5.Name = "referenceConductivityFile_IP_V5";
            this.referenceConductivityFile_IP_V5.RequiredFileExtension = "";
            // 
            // referenceConductivityValueRadioButton_IP_V5
            // 
            resources.ApplyResources(this.referenceConductivityValueRadioButton_IP_V5, "referenceConductivityValueRadioButton_IP_V5");
            this.referenceConductivityValueRadioButton_IP_V5.EnumValue = 2;
            this.referenceConductivityValueRadioButton_IP_V5.ErrorProviderBuddy = null;
            this.referenceConductivityValueRadioButton_IP_V5.INIComponent = null;
            this.referenceConductivityValueRadioButton_IP_V5.Name = "referenceConductivityValueRadioButton_IP_V5";
            this.referenceConductivityValueRadioButton_IP_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.referenceConductivityValueRadioButton_IP_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.referenceConductivityValueRadioButton_IP_V5.Click += new System.EventHandler(this.referenceConductivityValueRadioButton_IP_V5_Click);
            // 
            // referenceConductivityValue_IP_V5
            // 
            resources.ApplyResources(this.referenceConductivityValue_IP_V5, "referenceConductivityValue_IP_V5");
            this.referenceConductivityValue_IP_V5.ErrorProviderBuddy = null;
            this.referenceConductivityValue_IP_V5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.referenceConductivityValue_IP_V5.INIComponent = null;
            this.referenceConductivityValue_IP_V5.MaximumLength = 32767;
            this.referenceConductivityValue_IP_V5.MinimumValue = 0;
            this.referenceConductivityValue_IP_V5.MinimumValueInclusive = false;
            this.referenceConductivityValue_IP_V5.Name = "referenceConductivityValue_IP_V5";
            this.referenceConductivityValue_IP_V5.Required = false;
            this.referenceConductivityValue_IP_V5.Value = -1E+32;
            // 
            // referenceConductivityFileRadioButton_IP_V5
            // 
            resources.ApplyResources(this.referenceConductivityFileRadioButton_IP_V5, "referenceConductivityFileRadioButton_IP_V5");
            this.referenceConductivityFileRadioButton_IP_V5.EnumValue = 1;
            this.referenceConductivityFileRadioButton_IP_V5.ErrorProviderBuddy = null;
            this.referenceConductivityFileRadioButton_IP_V5.INIComponent = null;
            this.referenceConductivityFileRadioButton_IP_V5.Name = "referenceConductivityFileRadioButton_IP_V5";
            this.referenceConductivityFileRadioButton_IP_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.referenceConductivityFileRadioButton_IP_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.referenceConductivityFileRadioButton_IP_V5.Click += new System.EventHandler(this.referenceConductivityFileRadioButton_IP_V5_Click);
            // 
            // alphasGroupBox_IP_V5
            // 
            resources.ApplyResources(this.alphasGroupBox_IP_V5, "alphasGroupBox_IP_V5");
            this.alphasGroupBox_IP_V5.Controls.Add(this.alphasDefaultRadioButton_IP_V5);
            this.alphasGroupBox_IP_V5.Controls.Add(this.alphasFile_IP_V5);
            this.alphasGroupBox_IP_V5.Controls.Add(this.alphasValueRadioButton_IP_V5);
            this.alphasGroupBox_IP_V5.Controls.Add(this.alphasFileRadioButton_IP_V5);
            this.alphasGroupBox_IP_V5.Controls.Add(this.alphasValue_IP_V5);
            this.alphasGroupBox_IP_V5.Name = "alphasGroupBox_IP_V5";
            this.alphasGroupBox_IP_V5.SeparatorLook = true;
            this.alphasGroupBox_IP_V5.TabStop = false;
            // 
            // alphasDefaultRadioButton_IP_V5
            // 
            resources.ApplyResources(this.alphasDefaultRadioButton_IP_V5, "alphasDefaultRadioButton_IP_V5");
            this.alphasDefaultRadioButton_IP_V5.EnumValue = 0;
            this.alphasDefaultRadioButton_IP_V5.ErrorProviderBuddy = null;
            this.alphasDefaultRadioButton_IP_V5.INIComponent = null;
            this.alphasDefaultRadioButton_IP_V5.Name = "alphasDefaultRadioButton_IP_V5";
            this.alphasDefaultRadioButton_IP_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.alphasDefaultRadioButton_IP_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.alphasDefaultRadioButton_IP_V5.Click += new System.EventHandler(this.alphasDefaultRadioButton_IP_V5_Click);
            // 
            // alphasFile_IP_V5
            // 
            resources.ApplyResources(this.alphasFile_IP_V5, "alphasFile_IP_V5");
            this.alphasFile_IP_V5.BrowseListItems = null;
            this.alphasFile_IP_V5.ErrorProviderBuddy = null;
            this.alphasFile_IP_V5.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.alphasFile_IP_V5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.alphasFile_IP_V5.INIComponent = null;
            this.alphasFile_IP_V5.Name = "alphasFile_IP_V5";
            this.alphasFile_IP_V5.Required = false;
            this.alphasFile_IP_V5.RequiredFileExtension = "";
            // 
            // alphasValueRadioButton_IP_V5
            // 
            resources.ApplyResources(this.alphasValueRadioButton_IP_V5, "alphasValueRadioButton_IP_V5");
            this.alphasValueRadioButton_IP_V5.EnumValue = 2;
            this.alphasValueRadioButton_IP_V5.ErrorProviderBuddy = null;
            this.alphasValueRadioButton_IP_V5.INIComponent = null;
            this.alphasValueRadioButton_IP_V5.Name = "alphasValueRadioButton_IP_V5";
            this.alphasValueRadioButton_IP_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.alphasValueRadioButton_IP_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.alphasValueRadioButton_IP_V5.Click += new System.EventHandler(this.alphasValuesRadioButton_IP_V5_Click);
            // 
            // alphasFileRadioButton_IP_V5
            // 
            resources.ApplyResources(this.alphasFileRadioButton_IP_V5, "alphasFileRadioButton_IP_V5");
            this.alphasFileRadioButton_IP_V5.EnumValue = 1;
            this.alphasFileRadioButton_IP_V5.ErrorProviderBuddy = null;
            this.alphasFileRadioButton_IP_V5.INIComponent = null;
            this.alphasFileRadioButton_IP_V5.Name = "alphasFileRadioButton_IP_V5";
            this.alphasFileRadioButton_IP_V5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.alphasFileRadioButton_IP_V5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.alphasFileRadioButton_IP_V5.Click += new System.EventHandler(this.alphasFileRadioButton_IP_V5_Click);
            // 
            // alphasValue_IP_V5
            // 
            resources.ApplyResources(this.alphasValue_IP_V5, "alphasValue_IP_V5");
            this.alphasValue_IP_V5.DefaultValue = "1.e-5 1 1";
            this.alphasValue_IP_V5.ErrorProviderBuddy = null;
            this.alphasValue_IP_V5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.alphasValue_IP_V5.INIComponent = null;
            this.alphasValue_IP_V5.Name = "alphasValue_IP_V5";
            this.alphasValue_IP_V5.Required = false;
            this.alphasValue_IP_V5.UsePasswordChars = false;
            // 
            // otherRESLabel_IP_V5
            // 
            resources.ApplyResources(this.otherRESLabel_IP_V5, "otherRESLabel_IP_V5");
            this.otherRESLabel_IP_V5.Name = "otherRESLabel_IP_V5";
            // 
            // errorChannel_IP_V5
            // 
            resources.ApplyResources(this.errorChannel_IP_V5, "errorChannel_IP_V5");
            this.errorChannel_IP_V5.DataSource = null;
            this.errorChannel_IP_V5.DefaultValue = "";
            this.errorChannel_IP_V5.ErrorProviderBuddy = null;
            this.errorChannel_IP_V5.Force = true;
            this.errorChannel_IP_V5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.errorChannel_IP_V5.INIComponent = null;
            this.errorChannel_IP_V5.Name = "errorChannel_IP_V5";
            this.errorChannel_IP_V5.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.By_Name;
            // 
            // errorChannelLabel_IP_V5
            // 
            this.errorChannelLabel_IP_V5.BuddyControl = this.errorChannel_IP_V5;
            resources.ApplyResources(this.errorChannelLabel_IP_V5, "errorChannelLabel_IP_V5");
            this.errorChannelLabel_IP_V5.Name = "errorChannelLabel_IP_V5";
            // 
            // weightFileLabel_IP_V5
            // 
            this.weightFileLabel_IP_V5.BuddyControl = this.weightFile_IP_V5;
            resources.ApplyResources(this.weightFileLabel_IP_V5, "weightFileLabel_IP_V5");
            this.weightFileLabel_IP_V5.Name = "weightFileLabel_IP_V5";
            // 
            // weightFile_IP_V5
            // 
            resources.ApplyResources(this.weightFile_IP_V5, "weightFile_IP_V5");
            this.weightFile_IP_V5.BrowseListItems = null;
            this.weightFile_IP_V5.ErrorProviderBuddy = null;
            this.weightFile_IP_V5.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.weightFile_IP_V5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.weightFile_IP_V5.INIComponent = null;
            this.weightFile_IP_V5.Name = "weightFile_IP_V5";
            this.weightFile_IP_V5.Required = false;
            this.weightFile_IP_V5.RequiredFileExtension = "";
            // 
            // IPINV2Dlabel_IP_V5
            // 
            resources.ApplyResources(this.IPINV2Dlabel_IP_V5, "IPINV2Dlabel_IP_V5");
            this.IPINV2Dlabel_IP_V5.Name = "IPINV2Dlabel_IP_V5";
            // 
            // iterations_IP_V5
            // 
            resources.ApplyResources(this.iterations_IP_V5, "iterations_IP_V5");
            this.iterations_IP_V5.DefaultValue = 30;
            this.iterations_IP_V5.ErrorProviderBuddy = null;
            this.iterations_IP_V5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.iterations_IP_V5.INIComponent = null;
            this.iterations_IP_V5.MaximumLength = 32767;
            this.iterations_IP_V5.MaximumValue = -2147483647;
            this.iterations_IP_V5.MinimumValue = 1;
            this.iterations_IP_V5.Name = "iterations_IP_V5";
            this.iterations_IP_V5.Value = 30;
            // 
            // chiFactorLabel_IP_V5
            // 
            this.chiFactorLabel_IP_V5.BuddyControl = this.chiFactor_IP_V5;
            resources.ApplyResources(this.chiFactorLabel_IP_V5, "chiFactorLabel_IP_V5");
            this.chiFactorLabel_IP_V5.Name = "chiFactorLabel_IP_V5";
            // 
            // chiFactor_IP_V5
            // 
            resources.ApplyResources(this.chiFactor_IP_V5, "chiFactor_IP_V5");
            this.chiFactor_IP_V5.DefaultValue = 1;
            this.chiFactor_IP_V5.ErrorProviderBuddy = null;
            this.chiFactor_IP_V5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.chiFactor_IP_V5.INIComponent = null;
            this.chiFactor_IP_V5.MaximumLength = 32767;
            this.chiFactor_IP_V5.MinimumValue = 0;
            this.chiFactor_IP_V5.MinimumValueInclusive = false;
            this.chiFactor_IP_V5.Name = "chiFactor_IP_V5";
            this.chiFactor_IP_V5.Value = 1;
            // 
            // iterationsLabel_IP_V5
            // 
            this.iterationsLabel_IP_V5.BuddyControl = this.iterations_IP_V5;
            resources.ApplyResources(this.iterationsLabel_IP_V5, "iterationsLabel_IP_V5");
            this.iterationsLabel_IP_V5.Name = "iterationsLabel_IP_V5";
            // 
            // lblDirOutput
            // 
            this.lblDirOutput.BuddyControl = this.m_DirOutput;
            resources.ApplyResources(this.lblDirOutput, "lblDirOutput");
            this.lblDirOutput.Name = "lblDirOutput";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "IP_EXPORT_UBC";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.m_cbWriteControlFiles;
            intParameter1.DefaultValue = 0;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "CONTROL_FILE";
            intParameter2.BuddyControl = this.separateDirectories;
            intParameter2.DefaultValue = 1;
            intParameter2.HelpDescription = "(none)";
            intParameter2.Name = "SEPARATE_DIRECTORIES";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2};
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.m_cmbType;
            stringParameter1.DefaultValue = "RES";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "TYPE";
            stringParameter2.BuddyControl = this.m_cmbVoltageChannel;
            stringParameter2.DefaultValue = "Vp";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "VOLTAGE_CHAN";
            stringParameter3.BuddyControl = this.m_cmbLines;
            stringParameter3.DefaultValue = "S";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "LINES";
            stringParameter4.BuddyControl = this.m_cmbCurrentChannel;
            stringParameter4.DefaultValue = "I";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "CURRENT_CHAN";
            stringParameter5.BuddyControl = this.m_cmbIPChannel;
            stringParameter5.DefaultValue = "IP_AVG";
            stringParameter5.HelpDescription = "(none)";
            stringParameter5.Name = "IP_CHAN";
            stringParameter6.BuddyControl = this.m_DirOutput;
            stringParameter6.DefaultValue = "";
            stringParameter6.HelpDescription = "(none)";
            stringParameter6.Name = "DIRECTORY";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4,
        stringParameter5,
        stringParameter6};
            // 
            // version3
            // 
            resources.ApplyResources(this.version3, "version3");
            this.version3.Checked = true;
            this.version3.EnumValue = -2147483647;
            this.version3.ErrorProviderBuddy = null;
            this.version3.INIComponent = null;
            this.version3.Name = "version3";
            this.version3.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.version3.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.version3.Click += new System.EventHandler(this.version3_Click);
            // 
            // version5
            // 
            resources.ApplyResources(this.version5, "version5");
            this.version5.EnumValue = -2147483647;
            this.version5.ErrorProviderBuddy = null;
            this.version5.INIComponent = null;
            this.version5.Name = "version5";
            this.version5.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.version5.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.version5.Click += new System.EventHandler(this.version5_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.separateDirectories);
            this.Controls.Add(this.version5);
            this.Controls.Add(this.version3);
            this.Controls.Add(this.formatLabel);
            this.Controls.Add(this.m_cbWriteControlFiles);
            this.Controls.Add(this.m_cmbIPChannel);
            this.Controls.Add(this.m_lblIPChannel);
            this.Controls.Add(this.m_cmbCurrentChannel);
            this.Controls.Add(this.m_lblCurrentChannel);
            this.Controls.Add(this.lblDirOutput);
            this.Controls.Add(this.m_DirOutput);
            this.Controls.Add(this.lblLines);
            this.Controls.Add(this.m_TabRES);
            this.Controls.Add(this.m_cmbLines);
            this.Controls.Add(this.panelAdvanced);
            this.Controls.Add(this.m_cmbType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.m_cmbVoltageChannel);
            this.Controls.Add(this.m_lblVoltageChannel);
            this.HelpTopicID = "selrivan.Ixritra_GX_IP_ExportUBC";
            this.Name = "ExportUBC";
            this.ShowIcon = false;
            this.panelAdvanced.ResumeLayout(false);
            this.tabPageIP_V3.ResumeLayout(false);
            this.tabPageIP_V3.PerformLayout();
            this.tabPageRES_V5.ResumeLayout(false);
            this.tabPageRES_V5.PerformLayout();
            this.meshGroupBox_RES_V5.ResumeLayout(false);
            this.meshGroupBox_RES_V5.PerformLayout();
            this.initialModelGroupBox_RES.ResumeLayout(false);
            this.initialModelGroupBox_RES.PerformLayout();
            this.referenceConductivityGroupBox_RES_V5.ResumeLayout(false);
            this.referenceConductivityGroupBox_RES_V5.PerformLayout();
            this.alphasGroupBox_RES_V5.ResumeLayout(false);
            this.alphasGroupBox_RES_V5.PerformLayout();
            this.m_TabRES.ResumeLayout(false);
            this.tabPageRES_V3.ResumeLayout(false);
            this.tabPageRES_V3.PerformLayout();
            this.tabPageIP_V5.ResumeLayout(false);
            this.tabPageIP_V5.PerformLayout();
            this.conductivityGroupBox.ResumeLayout(false);
            this.conductivityGroupBox.PerformLayout();
            this.meshGroupBox_IP_V5.ResumeLayout(false);
            this.meshGroupBox_IP_V5.PerformLayout();
            this.initialModelGroupBox_IP_V5.ResumeLayout(false);
            this.initialModelGroupBox_IP_V5.PerformLayout();
            this.referenceConductivityGroupBox_IP_V5.ResumeLayout(false);
            this.referenceConductivityGroupBox_IP_V5.PerformLayout();
            this.alphasGroupBox_IP_V5.ResumeLayout(false);
            this.alphasGroupBox_IP_V5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }// end of InitializeComponent
        #endregion

    }
}
