using System;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.IP
{
    public partial class SetupIPDatabase
    {

    #region WINDOWS CONTROLS
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
		private Ixritra.GX.Controls.FileEditControl template;
		private Ixritra.GX.Controls.LabelControl templateLabel;
		private Ixritra.GX.Controls.RadioButtonControl timeDomain;
		private Ixritra.GX.Controls.RadioButtonControl frequencyDomain;
		private Ixritra.GX.Controls.LabelControl domainLabel;

		private Ixritra.GX.Controls.ComboBoxControl arrayType;
		private Ixritra.GX.Controls.ComboBoxControl ip;
		private Ixritra.GX.Controls.ComboBoxControl vp;
		private Ixritra.GX.Controls.ComboBoxControl sp;
		private Ixritra.GX.Controls.LabelControl ipLabel;
		private Ixritra.GX.Controls.LabelControl vpLabel;
		private Ixritra.GX.Controls.LabelControl spLabel;
		private Ixritra.GX.Controls.LabelControl arrayTypeLabel;
        private Ixritra.GX.Controls.ComboBoxControl current;
        private Ixritra.GX.Controls.LabelControl currentLabel;
		private Ixritra.GX.Controls.INI ini;
		private Ixritra.GX.Controls.GroupBoxControl currengroupBox;
		private Ixritra.GX.Controls.GroupBoxControl ipGroupBox;

		private Ixritra.GX.Controls.EditStringControl timeWindows;
		private Ixritra.GX.Controls.LabelControl timeWindowsLabel;
        private Ixritra.GX.Controls.ComboBoxControl phase;
		private Ixritra.GX.Controls.GroupBoxControl voltageGroupBox;
		private Ixritra.GX.Controls.RadioButtonControl milliVolts;
		private Ixritra.GX.Controls.RadioButtonControl volts;
		private Ixritra.GX.Controls.RadioButtonControl milliAmps;
		private Ixritra.GX.Controls.RadioButtonControl amps;
		private Ixritra.GX.Controls.GroupBoxControl databaseGroupBox;
		private Ixritra.GX.Controls.FileEditControl database;
		private Ixritra.GX.Controls.LabelControl databaseLabel;
        private Ixritra.GX.Controls.ButtonControl save;
        private Ixritra.GX.Controls.ButtonControl load;
		private Ixritra.GX.Controls.GroupBoxControl rxTxGroupBox;
		private Ixritra.GX.Controls.LabelControl nominalDirectionLabel;
		private Ixritra.GX.Controls.LabelControl phaseLabel;
		private Ixritra.GX.Controls.GroupBoxControl electrodesGroupBox;
		private Ixritra.GX.Controls.RadioButtonControl feet;
		private Ixritra.GX.Controls.RadioButtonControl meters;
		private Ixritra.GX.Controls.RadioButtonControl kilometers;
		private Ixritra.GX.Controls.LabelControl aSpacingLabel;
		private Ixritra.GX.Controls.EditRealControl aSpacing;
		private Ixritra.GX.Controls.LabelControl rx2Label;
		private Ixritra.GX.Controls.ComboBoxControl rx2;
		private Ixritra.GX.Controls.LabelControl rx1Label;
		private Ixritra.GX.Controls.ComboBoxControl rx1;
		private Ixritra.GX.Controls.LabelControl tx2Label;
		private Ixritra.GX.Controls.ComboBoxControl tx2;
		private Ixritra.GX.Controls.ComboBoxControl tx1;
		private Ixritra.GX.Controls.LabelControl tx1Label;
		private Ixritra.GX.Controls.LabelControl delayLabel;
		private Ixritra.GX.Controls.EditRealControl delay;
		private Ixritra.GX.Controls.LabelControl numberOfWindows;
		private Ixritra.GX.Controls.LabelControl numberOfWindowsLabel;
        private System.Windows.Forms.TabControl ipElectrodeTabControl;
        private System.Windows.Forms.TabPage tabPageIP;
        private Ixritra.GX.Controls.DualChoiceRadioControl nominalDirection;
    #endregion

        private System.ComponentModel.Container components = null;

        #region INITIALIZATION
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupIPDatabase));
			Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
			Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
			Ixritra.GX.Controls.IntParameter intParameter3 = new Ixritra.GX.Controls.IntParameter();
			Ixritra.GX.Controls.IntParameter intParameter4 = new Ixritra.GX.Controls.IntParameter();
			Ixritra.GX.Controls.IntParameter intParameter5 = new Ixritra.GX.Controls.IntParameter();
			Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter5 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter6 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter7 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter8 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter9 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter10 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter11 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter12 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter13 = new Ixritra.GX.Controls.StringParameter();
			this.meters = new Ixritra.GX.Controls.RadioButtonControl();
			this.timeDomain = new Ixritra.GX.Controls.RadioButtonControl();
			this.amps = new Ixritra.GX.Controls.RadioButtonControl();
			this.milliVolts = new Ixritra.GX.Controls.RadioButtonControl();
			this.template = new Ixritra.GX.Controls.FileEditControl();
			this.arrayType = new Ixritra.GX.Controls.ComboBoxControl();
			this.tx1 = new Ixritra.GX.Controls.ComboBoxControl();
			this.tx2 = new Ixritra.GX.Controls.ComboBoxControl();
			this.rx1 = new Ixritra.GX.Controls.ComboBoxControl();
			this.rx2 = new Ixritra.GX.Controls.ComboBoxControl();
			this.ip = new Ixritra.GX.Controls.ComboBoxControl();
			this.phase = new Ixritra.GX.Controls.ComboBoxControl();
			this.timeWindows = new Ixritra.GX.Controls.EditStringControl();
			this.current = new Ixritra.GX.Controls.ComboBoxControl();
			this.vp = new Ixritra.GX.Controls.ComboBoxControl();
			this.sp = new Ixritra.GX.Controls.ComboBoxControl();
			this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
			this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
			this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
			this.templateLabel = new Ixritra.GX.Controls.LabelControl();
			this.frequencyDomain = new Ixritra.GX.Controls.RadioButtonControl();
			this.domainLabel = new Ixritra.GX.Controls.LabelControl();
			this.ipLabel = new Ixritra.GX.Controls.LabelControl();
			this.vpLabel = new Ixritra.GX.Controls.LabelControl();
			this.spLabel = new Ixritra.GX.Controls.LabelControl();
			this.arrayTypeLabel = new Ixritra.GX.Controls.LabelControl();
			this.currentLabel = new Ixritra.GX.Controls.LabelControl();
			this.ini = new Ixritra.GX.Controls.INI(this.components);
			this.currengroupBox = new Ixritra.GX.Controls.GroupBoxControl();
			this.milliAmps = new Ixritra.GX.Controls.RadioButtonControl();
			this.voltageGroupBox = new Ixritra.GX.Controls.GroupBoxControl();
			this.volts = new Ixritra.GX.Controls.RadioButtonControl();
			this.ipGroupBox = new Ixritra.GX.Controls.GroupBoxControl();
			this.numberOfWindows = new Ixritra.GX.Controls.LabelControl();
			this.numberOfWindowsLabel = new Ixritra.GX.Controls.LabelControl();
			this.delayLabel = new Ixritra.GX.Controls.LabelControl();
			this.delay = new Ixritra.GX.Controls.EditRealControl();
			this.phaseLabel = new Ixritra.GX.Controls.LabelControl();
			this.timeWindowsLabel = new Ixritra.GX.Controls.LabelControl();
			this.rxTxGroupBox = new Ixritra.GX.Controls.GroupBoxControl();
			this.nominalDirection = new Ixritra.GX.Controls.DualChoiceRadioControl();
			this.nominalDirectionLabel = new Ixritra.GX.Controls.LabelControl();
			this.load = new Ixritra.GX.Controls.ButtonControl();
			this.save = new Ixritra.GX.Controls.ButtonControl();
			this.databaseGroupBox = new Ixritra.GX.Controls.GroupBoxControl();
			this.database = new Ixritra.GX.Controls.FileEditControl();
			this.databaseLabel = new Ixritra.GX.Controls.LabelControl();
			this.electrodesGroupBox = new Ixritra.GX.Controls.GroupBoxControl();
            this.ipElectrodeTabControl = new System.Windows.Forms.TabControl();
            this.tabPageIP = new System.Windows.Forms.TabPage();
			this.feet = new Ixritra.GX.Controls.RadioButtonControl();
			this.kilometers = new Ixritra.GX.Controls.RadioButtonControl();
			this.aSpacingLabel = new Ixritra.GX.Controls.LabelControl();
			this.aSpacing = new Ixritra.GX.Controls.EditRealControl();
			this.rx2Label = new Ixritra.GX.Controls.LabelControl();
			this.rx1Label = new Ixritra.GX.Controls.LabelControl();
			this.tx2Label = new Ixritra.GX.Controls.LabelControl();
			this.tx1Label = new Ixritra.GX.Controls.LabelControl();
			this.m_panelButtons.SuspendLayout();
			this.currengroupBox.SuspendLayout();
			this.voltageGroupBox.SuspendLayout();
			this.ipGroupBox.SuspendLayout();
			this.rxTxGroupBox.SuspendLayout();
			this.databaseGroupBox.SuspendLayout();
			this.electrodesGroupBox.SuspendLayout();
			this.ipElectrodeTabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// meters
			// 
			resources.ApplyResources(this.meters, "meters");
			this.meters.EnumValue = -2147483647;
			this.meters.ErrorProviderBuddy = null;
			this.meters.INIComponent = null;
			this.meters.Name = "meters";
			this.meters.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.meters.RealMinimumSize = new System.Drawing.Size(0, 0);
			// 
			// timeDomain
			// 
			resources.ApplyResources(this.timeDomain, "timeDomain");
			this.timeDomain.EnumValue = -2147483647;
			this.timeDomain.ErrorProviderBuddy = null;
			this.timeDomain.INIComponent = null;
			this.timeDomain.Name = "timeDomain";
			this.timeDomain.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.timeDomain.RealMinimumSize = new System.Drawing.Size(0, 0);
			this.timeDomain.CheckedChanged += new System.EventHandler(this.timeDomain_CheckedChanged);
			// 
			// amps
			// 
			resources.ApplyResources(this.amps, "amps");
			this.amps.Checked = true;
			this.amps.EnumValue = -2147483647;
			this.amps.ErrorProviderBuddy = null;
			this.amps.INIComponent = null;
			this.amps.Name = "amps";
			this.amps.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.amps.RealMinimumSize = new System.Drawing.Size(0, 0);
			// 
			// milliVolts
			// 
			resources.ApplyResources(this.milliVolts, "milliVolts");
			this.milliVolts.Checked = true;
			this.milliVolts.EnumValue = -2147483647;
			this.milliVolts.ErrorProviderBuddy = null;
			this.milliVolts.INIComponent = null;
			this.milliVolts.Name = "milliVolts";
			this.milliVolts.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.milliVolts.RealMinimumSize = new System.Drawing.Size(0, 0);
			// 
			// template
			// 
			resources.ApplyResources(this.template, "template");
			this.template.BrowseListItems = null;
			this.template.DisplayOverwritePromptgDuringValidation = Ixritra.GX.Controls.DisplayOverwritePromptDuringValidationEnum.None;
			this.template.ErrorProviderBuddy = null;
			this.template.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.None;
			this.template.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.None;
			this.template.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        ((Ixritra.GX.Controls.Helpers.FileFilters)(Ixritra.GX.Controls.Helpers.FileFilters.CustomFilter))};
			this.template.INIComponent = null;
			this.template.Name = "template";
			this.template.Required = false;
			this.template.RequiredFileExtension = "";
			this.template.Browsed += new System.EventHandler(this.template_Browsed);
			// 
			// arrayType
			// 
			resources.ApplyResources(this.arrayType, "arrayType");
			this.arrayType.DataSource = null;
			this.arrayType.DefaultValue = "";
			this.arrayType.ErrorProviderBuddy = null;
			this.arrayType.Force = true;
			this.arrayType.INIComponent = null;
			this.arrayType.Name = "arrayType";
			this.arrayType.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
			this.arrayType.Required = true;
			this.arrayType.SelectedValueChanged += new System.EventHandler(this.arrayType_SelectedValueChanged);
			// 
			// tx1
			// 
			resources.ApplyResources(this.tx1, "tx1");
			this.tx1.DataSource = null;
			this.tx1.DefaultValue = "";
			this.tx1.ErrorProviderBuddy = null;
			this.tx1.Force = true;
			this.tx1.INIComponent = null;
			this.tx1.Name = "tx1";
			this.tx1.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			this.tx1.Required = true;
			this.tx1.SelectedValueChanged += new System.EventHandler(this.tx1_SelectedValueChanged);
			// 
			// tx2
			// 
			resources.ApplyResources(this.tx2, "tx2");
			this.tx2.DataSource = null;
			this.tx2.DefaultValue = "";
			this.tx2.ErrorProviderBuddy = null;
			this.tx2.Force = true;
			this.tx2.INIComponent = null;
			this.tx2.Name = "tx2";
			this.tx2.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			this.tx2.Required = true;
			this.tx2.SelectedValueChanged += new System.EventHandler(this.tx2_SelectedValueChanged);
			// 
			// rx1
			// 
			resources.ApplyResources(this.rx1, "rx1");
			this.rx1.DataSource = null;
			this.rx1.DefaultValue = "";
			this.rx1.ErrorProviderBuddy = null;
			this.rx1.Force = true;
			this.rx1.INIComponent = null;
			this.rx1.Name = "rx1";
			this.rx1.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			this.rx1.Required = true;
			this.rx1.SelectedValueChanged += new System.EventHandler(this.rx1_SelectedValueChanged);
			// 
			// rx2
			// 
			resources.ApplyResources(this.rx2, "rx2");
			this.rx2.DataSource = null;
			this.rx2.DefaultValue = "";
			this.rx2.ErrorProviderBuddy = null;
			this.rx2.Force = true;
			this.rx2.INIComponent = null;
			this.rx2.Name = "rx2";
			this.rx2.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			this.rx2.Required = true;
			this.rx2.SelectedValueChanged += new System.EventHandler(this.rx2_SelectedValueChanged);
			// 
			// ip
			// 
			resources.ApplyResources(this.ip, "ip");
			this.ip.DataSource = null;
			this.ip.DefaultValue = "";
			this.ip.ErrorProviderBuddy = null;
			this.ip.Force = true;
			this.ip.INIComponent = null;
			this.ip.Name = "ip";
			this.ip.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			this.ip.Required = true;
			this.ip.SelectedValueChanged += new System.EventHandler(this.ip_SelectedValueChanged);
			// 
			// phase
			// 
			resources.ApplyResources(this.phase, "phase");
			this.phase.DataSource = null;
			this.phase.DefaultValue = "";
			this.phase.ErrorProviderBuddy = null;
			this.phase.Force = true;
			this.phase.INIComponent = null;
			this.phase.Name = "phase";
			this.phase.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			// 
			// timeWindows
			// 
			resources.ApplyResources(this.timeWindows, "timeWindows");
			this.timeWindows.BitmapButton = true;
			this.timeWindows.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
			this.timeWindows.DefaultValue = "";
			this.timeWindows.ErrorProviderBuddy = null;
			this.timeWindows.INIComponent = null;
			this.timeWindows.Name = "timeWindows";
			this.timeWindows.Required = false;
			this.timeWindows.UsePasswordChars = false;
			this.timeWindows.BtnClick += new System.EventHandler(this.timeWindows_BtnClick);
			// 
			// current
			// 
			resources.ApplyResources(this.current, "current");
			this.current.DataSource = null;
			this.current.DefaultValue = "";
			this.current.ErrorProviderBuddy = null;
			this.current.Force = true;
			this.current.INIComponent = null;
			this.current.Name = "current";
			this.current.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			this.current.Required = true;
			this.current.SelectedValueChanged += new System.EventHandler(this.current_SelectedValueChanged);
			// 
			// vp
			// 
			resources.ApplyResources(this.vp, "vp");
			this.vp.DataSource = null;
			this.vp.DefaultValue = "";
			this.vp.ErrorProviderBuddy = null;
			this.vp.Force = true;
			this.vp.INIComponent = null;
			this.vp.Name = "vp";
			this.vp.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			this.vp.Required = true;
			this.vp.SelectedValueChanged += new System.EventHandler(this.vp_SelectedValueChanged);
			// 
			// sp
			// 
			resources.ApplyResources(this.sp, "sp");
			this.sp.DataSource = null;
			this.sp.DefaultValue = "";
			this.sp.ErrorProviderBuddy = null;
			this.sp.Force = true;
			this.sp.INIComponent = null;
			this.sp.Name = "sp";
			this.sp.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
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
			// templateLabel
			// 
			this.templateLabel.BuddyControl = this.template;
			resources.ApplyResources(this.templateLabel, "templateLabel");
			this.templateLabel.Name = "templateLabel";
			// 
			// frequencyDomain
			// 
			resources.ApplyResources(this.frequencyDomain, "frequencyDomain");
			this.frequencyDomain.EnumValue = -2147483647;
			this.frequencyDomain.ErrorProviderBuddy = null;
			this.frequencyDomain.INIComponent = null;
			this.frequencyDomain.Name = "frequencyDomain";
			this.frequencyDomain.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.frequencyDomain.RealMinimumSize = new System.Drawing.Size(0, 0);
			this.frequencyDomain.CheckedChanged += new System.EventHandler(this.frequencyDomain_CheckedChanged);
			// 
			// domainLabel
			// 
			resources.ApplyResources(this.domainLabel, "domainLabel");
			this.domainLabel.Name = "domainLabel";
			// 
			// ipLabel
			// 
			this.ipLabel.BuddyControl = this.ip;
			resources.ApplyResources(this.ipLabel, "ipLabel");
			this.ipLabel.Name = "ipLabel";
			// 
			// vpLabel
			// 
			this.vpLabel.BuddyControl = this.vp;
			resources.ApplyResources(this.vpLabel, "vpLabel");
			this.vpLabel.Name = "vpLabel";
			// 
			// spLabel
			// 
			this.spLabel.BuddyControl = this.sp;
			resources.ApplyResources(this.spLabel, "spLabel");
			this.spLabel.Name = "spLabel";
			// 
			// arrayTypeLabel
			// 
			this.arrayTypeLabel.BuddyControl = this.arrayType;
			resources.ApplyResources(this.arrayTypeLabel, "arrayTypeLabel");
			this.arrayTypeLabel.Name = "arrayTypeLabel";
			// 
			// currentLabel
			// 
			this.currentLabel.BuddyControl = this.current;
			resources.ApplyResources(this.currentLabel, "currentLabel");
			this.currentLabel.Name = "currentLabel";
			// 
			// ini
			// 
			this.ini.ContainerControl = this;
			this.ini.GroupName = "SETUP_IP_DATABASE";
			this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
			intParameter1.BuddyControl = null;
			intParameter1.DefaultValue = 1;
			intParameter1.HelpDescription = "(none)";
			intParameter1.Name = "NOMINAL_DIRECTION";
			intParameter2.BuddyControl = this.meters;
			intParameter2.DefaultValue = -1;
			intParameter2.HelpDescription = "(none)";
			intParameter2.Name = "LINEAR_UNITS";
			intParameter3.BuddyControl = this.timeDomain;
			intParameter3.DefaultValue = 0;
			intParameter3.HelpDescription = "(none)";
			intParameter3.Name = "DOMAIN_TYPE";
			intParameter4.BuddyControl = this.amps;
			intParameter4.DefaultValue = 1;
			intParameter4.HelpDescription = "(none)";
			intParameter4.Name = "ORIGINAL_CURRENT_UNITS";
			intParameter5.BuddyControl = this.milliVolts;
			intParameter5.DefaultValue = 1;
			intParameter5.HelpDescription = "(none)";
			intParameter5.Name = "ORIGINAL_VOLTAGE_UNITS";
			this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2,
        intParameter3,
        intParameter4,
        intParameter5};
			this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
			stringParameter1.BuddyControl = null;
			stringParameter1.DefaultValue = "";
			stringParameter1.HelpDescription = "(none)";
			stringParameter1.Name = "DATABASE";
			stringParameter2.BuddyControl = this.template;
			stringParameter2.DefaultValue = "";
			stringParameter2.HelpDescription = "(none)";
			stringParameter2.Name = "TEMPLATE";
			stringParameter3.BuddyControl = this.arrayType;
			stringParameter3.DefaultValue = "";
			stringParameter3.HelpDescription = "(none)";
			stringParameter3.Name = "ARRAY_TYPE";
			stringParameter4.BuddyControl = this.tx1;
			stringParameter4.DefaultValue = "";
			stringParameter4.HelpDescription = "(none)";
			stringParameter4.Name = "TX1";
			stringParameter5.BuddyControl = this.tx2;
			stringParameter5.DefaultValue = "";
			stringParameter5.HelpDescription = "(none)";
			stringParameter5.Name = "TX2";
			stringParameter6.BuddyControl = this.rx1;
			stringParameter6.DefaultValue = "";
			stringParameter6.HelpDescription = "(none)";
			stringParameter6.Name = "RX1";
			stringParameter7.BuddyControl = this.rx2;
			stringParameter7.DefaultValue = "";
			stringParameter7.HelpDescription = "(none)";
			stringParameter7.Name = "RX2";
			stringParameter8.BuddyControl = this.ip;
			stringParameter8.DefaultValue = "";
			stringParameter8.HelpDescription = "(none)";
			stringParameter8.Name = "IP";
			stringParameter9.BuddyControl = this.phase;
			stringParameter9.DefaultValue = "";
			stringParameter9.HelpDescription = "(none)";
			stringParameter9.Name = "PHASE";
			stringParameter10.BuddyControl = this.timeWindows;
			stringParameter10.DefaultValue = "";
			stringParameter10.HelpDescription = "(none)";
			stringParameter10.Name = "WINDOWS";
			stringParameter11.BuddyControl = this.current;
			stringParameter11.DefaultValue = "";
			stringParameter11.HelpDescription = "(none)";
			stringParameter11.Name = "CURRENT";
			stringParameter12.BuddyControl = this.vp;
			stringParameter12.DefaultValue = "";
			stringParameter12.HelpDescription = "(none)";
			stringParameter12.Name = "VP";
			stringParameter13.BuddyControl = this.sp;
			stringParameter13.DefaultValue = "";
			stringParameter13.HelpDescription = "(none)";
			stringParameter13.Name = "SP";
			this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4,
        stringParameter5,
        stringParameter6,
        stringParameter7,
        stringParameter8,
        stringParameter9,
        stringParameter10,
        stringParameter11,
        stringParameter12,
        stringParameter13};
			// 
			// currengroupBox
			// 
			this.currengroupBox.Controls.Add(this.milliAmps);
			this.currengroupBox.Controls.Add(this.amps);
			this.currengroupBox.Controls.Add(this.current);
			this.currengroupBox.Controls.Add(this.currentLabel);
			resources.ApplyResources(this.currengroupBox, "currengroupBox");
			this.currengroupBox.Name = "currengroupBox";
			this.currengroupBox.TabStop = false;
			// 
			// milliAmps
			// 
			resources.ApplyResources(this.milliAmps, "milliAmps");
			this.milliAmps.EnumValue = -2147483647;
			this.milliAmps.ErrorProviderBuddy = null;
			this.milliAmps.INIComponent = null;
			this.milliAmps.Name = "milliAmps";
			this.milliAmps.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.milliAmps.RealMinimumSize = new System.Drawing.Size(0, 0);
			// 
			// voltageGroupBox
			// 
			this.voltageGroupBox.Controls.Add(this.milliVolts);
			this.voltageGroupBox.Controls.Add(this.volts);
			this.voltageGroupBox.Controls.Add(this.vpLabel);
			this.voltageGroupBox.Controls.Add(this.vp);
			this.voltageGroupBox.Controls.Add(this.spLabel);
			this.voltageGroupBox.Controls.Add(this.sp);
			resources.ApplyResources(this.voltageGroupBox, "voltageGroupBox");
			this.voltageGroupBox.Name = "voltageGroupBox";
			this.voltageGroupBox.TabStop = false;
			// 
			// volts
			// 
			resources.ApplyResources(this.volts, "volts");
			this.volts.EnumValue = -2147483647;
			this.volts.ErrorProviderBuddy = null;
			this.volts.INIComponent = null;
			this.volts.Name = "volts";
			this.volts.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.volts.RealMinimumSize = new System.Drawing.Size(0, 0);
			// 
			// ipGroupBox
			// 
			this.ipGroupBox.Controls.Add(this.numberOfWindows);
			this.ipGroupBox.Controls.Add(this.numberOfWindowsLabel);
			this.ipGroupBox.Controls.Add(this.delayLabel);
			this.ipGroupBox.Controls.Add(this.delay);
			this.ipGroupBox.Controls.Add(this.phaseLabel);
			this.ipGroupBox.Controls.Add(this.timeWindows);
			this.ipGroupBox.Controls.Add(this.timeWindowsLabel);
			this.ipGroupBox.Controls.Add(this.phase);
			this.ipGroupBox.Controls.Add(this.ipLabel);
			this.ipGroupBox.Controls.Add(this.ip);
			this.ipGroupBox.Controls.Add(this.domainLabel);
			this.ipGroupBox.Controls.Add(this.timeDomain);
			this.ipGroupBox.Controls.Add(this.frequencyDomain);
			resources.ApplyResources(this.ipGroupBox, "ipGroupBox");
			this.ipGroupBox.Name = "ipGroupBox";
			this.ipGroupBox.TabStop = false;
			// 
			// numberOfWindows
			// 
			resources.ApplyResources(this.numberOfWindows, "numberOfWindows");
			this.numberOfWindows.Name = "numberOfWindows";
			// 
			// numberOfWindowsLabel
			// 
			resources.ApplyResources(this.numberOfWindowsLabel, "numberOfWindowsLabel");
			this.numberOfWindowsLabel.Name = "numberOfWindowsLabel";
			// 
			// delayLabel
			// 
			this.delayLabel.BuddyControl = this.delay;
			resources.ApplyResources(this.delayLabel, "delayLabel");
			this.delayLabel.Name = "delayLabel";
			// 
			// delay
			// 
			this.delay.ErrorProviderBuddy = null;
			resources.ApplyResources(this.delay, "delay");
			this.delay.INIComponent = null;
			this.delay.MaximumLength = 32767;
			this.delay.Name = "delay";
			this.delay.Required = false;
			this.delay.Value = -1E+32D;
			// 
			// phaseLabel
			// 
			this.phaseLabel.BuddyControl = this.phase;
			resources.ApplyResources(this.phaseLabel, "phaseLabel");
			this.phaseLabel.Name = "phaseLabel";
			// 
			// timeWindowsLabel
			// 
			this.timeWindowsLabel.BuddyControl = this.timeWindows;
			resources.ApplyResources(this.timeWindowsLabel, "timeWindowsLabel");
			this.timeWindowsLabel.Name = "timeWindowsLabel";
			// 
			// rxTxGroupBox
			// 
			this.rxTxGroupBox.Controls.Add(this.nominalDirection);
			this.rxTxGroupBox.Controls.Add(this.nominalDirectionLabel);
			this.rxTxGroupBox.Controls.Add(this.arrayTypeLabel);
			this.rxTxGroupBox.Controls.Add(this.arrayType);
			resources.ApplyResources(this.rxTxGroupBox, "rxTxGroupBox");
			this.rxTxGroupBox.Name = "rxTxGroupBox";
			this.rxTxGroupBox.TabStop = false;
			// 
			// nominalDirection
			// 
			resources.ApplyResources(this.nominalDirection, "nominalDirection");
			this.nominalDirection.EqualColumnWidths = false;
			this.nominalDirection.ErrorProviderBuddy = null;
			this.nominalDirection.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.MostFamilyMembers;
			this.nominalDirection.INIComponent = null;
			this.nominalDirection.Name = "nominalDirection";
			this.nominalDirection.ReadOnly = false;
			this.nominalDirection.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.nominalDirection.RealMinimumSize = new System.Drawing.Size(0, 0);
			this.nominalDirection.CheckedChanged += new System.EventHandler(this.nominalDirection_CheckedChanged);
			// 
			// nominalDirectionLabel
			// 
			this.nominalDirectionLabel.BuddyControl = this.nominalDirection;
			resources.ApplyResources(this.nominalDirectionLabel, "nominalDirectionLabel");
			this.nominalDirectionLabel.Name = "nominalDirectionLabel";
			// 
			// load
			// 
			resources.ApplyResources(this.load, "load");
			this.load.BackColor = System.Drawing.SystemColors.Control;
			this.load.Name = "load";
			this.load.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.load.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.load.UseVisualStyleBackColor = true;
			this.load.Click += new System.EventHandler(this.load_Click);
			// 
			// save
			// 
			resources.ApplyResources(this.save, "save");
			this.save.BackColor = System.Drawing.SystemColors.Control;
			this.save.Name = "save";
			this.save.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.save.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.save.UseVisualStyleBackColor = true;
			this.save.Click += new System.EventHandler(this.save_Click);
			// 
			// databaseGroupBox
			// 
			this.databaseGroupBox.Controls.Add(this.database);
			this.databaseGroupBox.Controls.Add(this.databaseLabel);
			this.databaseGroupBox.Controls.Add(this.save);
			this.databaseGroupBox.Controls.Add(this.load);
			this.databaseGroupBox.Controls.Add(this.template);
			this.databaseGroupBox.Controls.Add(this.templateLabel);
			resources.ApplyResources(this.databaseGroupBox, "databaseGroupBox");
			this.databaseGroupBox.Name = "databaseGroupBox";
			this.databaseGroupBox.TabStop = false;
			// 
			// database
			// 
			resources.ApplyResources(this.database, "database");
			this.database.BrowseListItems = null;
			this.database.ErrorProviderBuddy = null;
			this.database.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        ((Ixritra.GX.Controls.Helpers.FileFilters)(Ixritra.GX.Controls.Helpers.FileFilters.IxritraDatabaseFilter))};
			this.database.INIComponent = null;
			this.database.Name = "database";
			this.database.RequiredFileExtension = "";
			this.database.Browsed += new System.EventHandler(this.database_FileTextChanged);
			this.database.FileTextChanged += new System.EventHandler(this.database_FileTextChanged);
			// 
			// databaseLabel
			// 
			this.databaseLabel.BuddyControl = this.database;
			resources.ApplyResources(this.databaseLabel, "databaseLabel");
			this.databaseLabel.Name = "databaseLabel";
			// 
			// electrodesGroupBox
			// 
			this.electrodesGroupBox.Controls.Add(this.ipElectrodeTabControl);
			this.electrodesGroupBox.Controls.Add(this.feet);
			this.electrodesGroupBox.Controls.Add(this.meters);
			this.electrodesGroupBox.Controls.Add(this.kilometers);
			this.electrodesGroupBox.Controls.Add(this.aSpacingLabel);
			this.electrodesGroupBox.Controls.Add(this.aSpacing);
			this.electrodesGroupBox.Controls.Add(this.rx2Label);
			this.electrodesGroupBox.Controls.Add(this.rx1Label);
			this.electrodesGroupBox.Controls.Add(this.tx2Label);
			this.electrodesGroupBox.Controls.Add(this.rx2);
			this.electrodesGroupBox.Controls.Add(this.rx1);
			this.electrodesGroupBox.Controls.Add(this.tx2);
			this.electrodesGroupBox.Controls.Add(this.tx1);
			this.electrodesGroupBox.Controls.Add(this.tx1Label);
			resources.ApplyResources(this.electrodesGroupBox, "electrodesGroupBox");
			this.electrodesGroupBox.Name = "electrodesGroupBox";
			this.electrodesGroupBox.TabStop = false;
			// 
			// ipElectrodeTabControl
			// 
			this.ipElectrodeTabControl.Controls.Add(this.tabPageIP);
			resources.ApplyResources(this.ipElectrodeTabControl, "ipElectrodeTabControl");
			this.ipElectrodeTabControl.Name = "ipElectrodeTabControl";
			this.ipElectrodeTabControl.SelectedIndex = 0;
			// 
			// tabPageIP
			// 
			resources.ApplyResources(this.tabPageIP, "tabPageIP");
			this.tabPageIP.Name = "tabPageIP";
			this.tabPageIP.UseVisualStyleBackColor = true;
			// 
			// feet
			// 
			resources.ApplyResources(this.feet, "feet");
			this.feet.EnumValue = -2147483647;
			this.feet.ErrorProviderBuddy = null;
			this.feet.INIComponent = null;
			this.feet.Name = "feet";
			this.feet.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.feet.RealMinimumSize = new System.Drawing.Size(0, 0);
			// 
			// kilometers
			// 
			resources.ApplyResources(this.kilometers, "kilometers");
			this.kilometers.EnumValue = -2147483647;
			this.kilometers.ErrorProviderBuddy = null;
			this.kilometers.INIComponent = null;
			this.kilometers.Name = "kilometers";
			this.kilometers.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.kilometers.RealMinimumSize = new System.Drawing.Size(0, 0);
			// 
			// aSpacingLabel
			// 
			this.aSpacingLabel.BuddyControl = this.aSpacing;
			resources.ApplyResources(this.aSpacingLabel, "aSpacingLabel");
			this.aSpacingLabel.Name = "aSpacingLabel";
			// 
			// aSpacing
			// 
			this.aSpacing.ErrorProviderBuddy = null;
			resources.ApplyResources(this.aSpacing, "aSpacing");
			this.aSpacing.INIComponent = null;
			this.aSpacing.MaximumLength = 32767;
			this.aSpacing.MinimumValue = 0D;
			this.aSpacing.MinimumValueInclusive = false;
			this.aSpacing.Name = "aSpacing";
			this.aSpacing.Value = -1E+32D;
			// 
			// rx2Label
			// 
			this.rx2Label.BuddyControl = this.rx2;
			resources.ApplyResources(this.rx2Label, "rx2Label");
			this.rx2Label.Name = "rx2Label";
			// 
			// rx1Label
			// 
			this.rx1Label.BuddyControl = this.rx1;
			resources.ApplyResources(this.rx1Label, "rx1Label");
			this.rx1Label.Name = "rx1Label";
			// 
			// tx2Label
			// 
			this.tx2Label.BuddyControl = this.tx2;
			resources.ApplyResources(this.tx2Label, "tx2Label");
			this.tx2Label.Name = "tx2Label";
			// 
			// tx1Label
			// 
			this.tx1Label.BuddyControl = this.tx1;
			resources.ApplyResources(this.tx1Label, "tx1Label");
			this.tx1Label.Name = "tx1Label";
			// 
			// SetupIPDatabase
			// 
			this.AcceptButton = this.m_btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btnCancel;
			this.Controls.Add(this.electrodesGroupBox);
			this.Controls.Add(this.databaseGroupBox);
			this.Controls.Add(this.rxTxGroupBox);
			this.Controls.Add(this.ipGroupBox);
			this.Controls.Add(this.voltageGroupBox);
			this.Controls.Add(this.currengroupBox);
			this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "selrivan.Ixritra_GX_IP_SetupIPDatabase";
			this.Name = "SetupIPDatabase";
			this.m_panelButtons.ResumeLayout(false);
			this.currengroupBox.ResumeLayout(false);
			this.currengroupBox.PerformLayout();
			this.voltageGroupBox.ResumeLayout(false);
			this.voltageGroupBox.PerformLayout();
			this.ipGroupBox.ResumeLayout(false);
			this.ipGroupBox.PerformLayout();
			this.rxTxGroupBox.ResumeLayout(false);
			this.rxTxGroupBox.PerformLayout();
			this.databaseGroupBox.ResumeLayout(false);
			this.databaseGroupBox.PerformLayout();
			this.electrodesGroupBox.ResumeLayout(false);
			this.electrodesGroupBox.PerformLayout();
			this.ipElectrodeTabControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
        #endregion
    } // class SetupIPDatabase
} // namespace
