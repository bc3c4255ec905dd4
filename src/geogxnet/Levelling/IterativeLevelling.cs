/*
 * Runs an iterative levelling of one channel against intersection miss-ties and collects its
 * settings through a dialog whose values persist in three INI groups: ITERATIVE_LEVELLING, XLEVEL
 * and STATLEV. Run shows the dialog when the session is interactive; otherwise it refreshes the
 * controls from stored settings. After OK or a non-interactive refresh, Execute copies the input
 * channel to the output channel and builds or updates an intersection database. It then repeats
 * statlev.gx and xlevel.gx on tie and line types, measuring the miss-tie standard deviation each
 * pass. The user's INTERSCT and XLEVEL settings are saved by GetGXParams before any are
 * overwritten, and are restored by SetGXParams in Execute's finally block together with the
 * interactivity flag.
 */
using System;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using System.IO;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Levelling
{
	/// <summary>
	/// Dialog that levels a channel by repeated tie line and line corrections from intersection miss-ties.
    /// </summary>
    [Translation("core", "GX/Leveling")]
    public class IterativeLevelling : BaseForm
    {
        #region Fields
        /// <summary>
        /// Snapshot of the caller's INTERSCT settings (this field and the six after it) plus XLEVEL
        /// REF and ERROR. GetGXParams fills them and SetGXParams writes them back after Execute.
        /// </summary>
        private string m_sInX;
        private string m_sInY;
        private string m_sInZ;
        private string m_sTol;
        private string m_sLines;
        private string m_sOld;
        private string m_sNew;
        private string m_sError;
        private string m_sRef;
        #endregion

        #region Methods

        /// <summary>
        /// Parameterless constructor used by the forms designer.
        /// </summary>
        public IterativeLevelling () 
            : base()
        {
			// Required for Windows Form Designer support
			InitializeComponent();
		}

        /// <summary>
        /// Passes the native handle to BaseForm before building the designer controls.
        /// </summary>
        public IterativeLevelling(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only designer-owned components are released here, and only on an explicit dispose;
			// the base class handles the rest.
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.AdvancedButtonControl advancedButtonControl1;
        private Ixritra.GX.Controls.ComboBoxControl m_comboBoxControlInputChannel;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.ComboBoxControl m_comboBoxControlOutputChannel;
        private Ixritra.GX.Controls.FileEditControl m_fileEditControlTable;
        private Ixritra.GX.Controls.LabelControl labelControl3;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.LabelControl labelControl_Iterations;
        private Ixritra.GX.Controls.EditRealControl m_editRealControlMaxGradient;
        private Ixritra.GX.Controls.LabelControl labelControl5;
        private Ixritra.GX.Controls.ComboBoxControl m_comboBoxControlCrossLevelChan;
        private Ixritra.GX.Controls.LabelControl labelControl6;
        private Ixritra.GX.Controls.LabelControl labelControl7;
        private Ixritra.GX.Controls.ComboBoxControl m_comboBoxControlDifferenceChan;
        private Ixritra.GX.Controls.LabelControl labelControl8;
        private Ixritra.GX.Controls.ComboBoxControl m_comboBoxControlCrossGradientChan;
        private Ixritra.GX.Controls.EditIntControl m_editIntControlTrendOrder;
        private Ixritra.GX.Controls.LabelControl labelControl9;
        private Ixritra.GX.Controls.CheckBoxControl m_checkBoxControlPause;
        private Ixritra.GX.Controls.ComboBoxControl m_comboBoxControlTrendChan;
        private Ixritra.GX.Controls.LabelControl labelControl10;
        private Ixritra.GX.Controls.ComboBoxControl m_comboBoxControlIterations;
        private Ixritra.GX.Controls.INI iniIterativeLevelling;
        private Ixritra.GX.Controls.INI iniXLevel;
        private Ixritra.GX.Controls.INI iniStatLev;

        /// <summary>
        /// Each INI component binds named parameters in its group to a buddy control. That is how
        /// ITERATIVE_LEVELLING, XLEVEL and STATLEV values load into and save from the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IterativeLevelling));
            Ixritra.GX.Controls.IntParameter intParameterUserInterrupt = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.StringParameter stringParameterInputChannel = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameterOutputChannel = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameterIterations = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameterTable = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.RealParameter realParameterMaxGradient = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameterLevel = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameterError = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameterCross = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.IntParameter intParameterTrend = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.StringParameter stringParameterOutTrend = new Ixritra.GX.Controls.StringParameter();
            this.m_checkBoxControlPause = new Ixritra.GX.Controls.CheckBoxControl();
            this.m_comboBoxControlInputChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_comboBoxControlOutputChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_comboBoxControlIterations = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_fileEditControlTable = new Ixritra.GX.Controls.FileEditControl();
            this.m_editRealControlMaxGradient = new Ixritra.GX.Controls.EditRealControl();
            this.m_comboBoxControlCrossLevelChan = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_comboBoxControlDifferenceChan = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_comboBoxControlCrossGradientChan = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_editIntControlTrendOrder = new Ixritra.GX.Controls.EditIntControl();
            this.m_comboBoxControlTrendChan = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.advancedButtonControl1 = new Ixritra.GX.Controls.AdvancedButtonControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl_Iterations = new Ixritra.GX.Controls.LabelControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl5 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl6 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl7 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl8 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl9 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl10 = new Ixritra.GX.Controls.LabelControl();
            this.iniIterativeLevelling = new Ixritra.GX.Controls.INI(this.components);
            this.iniXLevel = new Ixritra.GX.Controls.INI(this.components);
            this.iniStatLev = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_checkBoxControlPause
            // 
            resources.ApplyResources(this.m_checkBoxControlPause, "m_checkBoxControlPause");
            this.m_checkBoxControlPause.Checked = true;
            this.m_checkBoxControlPause.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxControlPause.ErrorProviderBuddy = null;
            this.m_checkBoxControlPause.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.m_checkBoxControlPause.MaximumSize = new System.Drawing.Size(0, 0);
            this.m_checkBoxControlPause.MinimumSize = new System.Drawing.Size(0, 0);
            this.m_checkBoxControlPause.Name = "m_checkBoxControlPause";
            this.m_checkBoxControlPause.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.m_checkBoxControlPause.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // m_comboBoxControlInputChannel
            // 
            resources.ApplyResources(this.m_comboBoxControlInputChannel, "m_comboBoxControlInputChannel");
            this.m_comboBoxControlInputChannel.DataSource = null;
            this.m_comboBoxControlInputChannel.DefaultValue = "";
            this.m_comboBoxControlInputChannel.ErrorProviderBuddy = null;
            this.m_comboBoxControlInputChannel.Force = true;
            this.m_comboBoxControlInputChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.m_comboBoxControlInputChannel.Name = "m_comboBoxControlInputChannel";
            this.m_comboBoxControlInputChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.m_comboBoxControlInputChannel.Required = true;
            // 
            // m_comboBoxControlOutputChannel
            // 
            resources.ApplyResources(this.m_comboBoxControlOutputChannel, "m_comboBoxControlOutputChannel");
            this.m_comboBoxControlOutputChannel.DataSource = null;
            this.m_comboBoxControlOutputChannel.DefaultValue = "";
            this.m_comboBoxControlOutputChannel.ErrorProviderBuddy = null;
            this.m_comboBoxControlOutputChannel.Force = false;
            this.m_comboBoxControlOutputChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.m_comboBoxControlOutputChannel.Name = "m_comboBoxControlOutputChannel";
            this.m_comboBoxControlOutputChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.m_comboBoxControlOutputChannel.Required = true;
            // 
            // m_comboBoxControlIterations
            // 
            resources.ApplyResources(this.m_comboBoxControlIterations, "m_comboBoxControlIterations");
            this.m_comboBoxControlIterations.DataSource = null;
            this.m_comboBoxControlIterations.DefaultValue = "1";
            this.m_comboBoxControlIterations.ErrorProviderBuddy = null;
            this.m_comboBoxControlIterations.Force = true;
            this.m_comboBoxControlIterations.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.m_comboBoxControlIterations.Name = "m_comboBoxControlIterations";
            this.m_comboBoxControlIterations.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            // 
            // m_fileEditControlTable
            // 
            resources.ApplyResources(this.m_fileEditControlTable, "m_fileEditControlTable");
            this.m_fileEditControlTable.DefaultValue = "Intersection.gdb";
            this.m_fileEditControlTable.ErrorProviderBuddy = null;
            this.m_fileEditControlTable.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.No;
            this.m_fileEditControlTable.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
                Ixritra.GX.Controls.Helpers.FileFilters.Gdb,
                Ixritra.GX.Controls.Helpers.FileFilters.Tbl};
            this.m_fileEditControlTable.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.m_fileEditControlTable.Name = "m_fileEditControlTable";
            // 
            // m_editRealControlMaxGradient
            // 
            resources.ApplyResources(this.m_editRealControlMaxGradient, "m_editRealControlMaxGradient");
            this.m_editRealControlMaxGradient.DefaultValue = -1E+32D;
            this.m_editRealControlMaxGradient.ErrorProviderBuddy = null;
            this.m_editRealControlMaxGradient.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.m_editRealControlMaxGradient.MaximumLength = 32767;
            this.m_editRealControlMaxGradient.MaximumValue = -1E+32D;
            this.m_editRealControlMaxGradient.MinimumValue = 0D;
            this.m_editRealControlMaxGradient.Name = "m_editRealControlMaxGradient";
            this.m_editRealControlMaxGradient.Required = false;
            // 
            // m_comboBoxControlCrossLevelChan
            // 
            resources.ApplyResources(this.m_comboBoxControlCrossLevelChan, "m_comboBoxControlCrossLevelChan");
            this.m_comboBoxControlCrossLevelChan.DataSource = null;
            this.m_comboBoxControlCrossLevelChan.DefaultValue = "CROSS_LEVEL";
            this.m_comboBoxControlCrossLevelChan.ErrorProviderBuddy = null;
            this.m_comboBoxControlCrossLevelChan.Force = false;
            this.m_comboBoxControlCrossLevelChan.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.m_comboBoxControlCrossLevelChan.Name = "m_comboBoxControlCrossLevelChan";
            this.m_comboBoxControlCrossLevelChan.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            // 
            // m_comboBoxControlDifferenceChan
            // 
            resources.ApplyResources(this.m_comboBoxControlDifferenceChan, "m_comboBoxControlDifferenceChan");
            this.m_comboBoxControlDifferenceChan.DataSource = null;
            this.m_comboBoxControlDifferenceChan.DefaultValue = "CROSS_DIFF";
            this.m_comboBoxControlDifferenceChan.ErrorProviderBuddy = null;
            this.m_comboBoxControlDifferenceChan.Force = false;
            this.m_comboBoxControlDifferenceChan.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.m_comboBoxControlDifferenceChan.Name = "m_comboBoxControlDifferenceChan";
            this.m_comboBoxControlDifferenceChan.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.m_comboBoxControlDifferenceChan.Required = true;
            // 
            // m_comboBoxControlCrossGradientChan
            // 
            resources.ApplyResources(this.m_comboBoxControlCrossGradientChan, "m_comboBoxControlCrossGradientChan");
            this.m_comboBoxControlCrossGradientChan.DataSource = null;
            this.m_comboBoxControlCrossGradientChan.DefaultValue = "CROSS_GRAD";
            this.m_comboBoxControlCrossGradientChan.ErrorProviderBuddy = null;
            this.m_comboBoxControlCrossGradientChan.Force = false;
            this.m_comboBoxControlCrossGradientChan.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.m_comboBoxControlCrossGradientChan.Name = "m_comboBoxControlCrossGradientChan";
            this.m_comboBoxControlCrossGradientChan.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            // 
            // m_editIntControlTrendOrder
            // 
            resources.ApplyResources(this.m_editIntControlTrendOrder, "m_editIntControlTrendOrder");
            this.m_editIntControlTrendOrder.DefaultValue = 0;
            this.m_editIntControlTrendOrder.ErrorProviderBuddy = null;
            this.m_editIntControlTrendOrder.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.m_editIntControlTrendOrder.MaximumLength = 32767;
            this.m_editIntControlTrendOrder.MaximumValue = 3;
            this.m_editIntControlTrendOrder.MinimumValue = 0;
            this.m_editIntControlTrendOrder.Name = "m_editIntControlTrendOrder";
            // 
            // m_comboBoxControlTrendChan
            // 
            resources.ApplyResources(this.m_comboBoxControlTrendChan, "m_comboBoxControlTrendChan");
            this.m_comboBoxControlTrendChan.DataSource = null;
            this.m_comboBoxControlTrendChan.DefaultValue = "";
            this.m_comboBoxControlTrendChan.ErrorProviderBuddy = null;
            this.m_comboBoxControlTrendChan.Force = false;
            this.m_comboBoxControlTrendChan.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.m_comboBoxControlTrendChan.Name = "m_comboBoxControlTrendChan";
            this.m_comboBoxControlTrendChan.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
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
            this.advancedButtonControl1.MaximumSize = new System.Drawing.Size(76, 23);
            this.advancedButtonControl1.MinimumSize = new System.Drawing.Size(76, 23);
            this.advancedButtonControl1.Name = "advancedButtonControl1";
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
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.m_comboBoxControlInputChannel;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.m_comboBoxControlOutputChannel;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl_Iterations
            // 
            this.labelControl_Iterations.BuddyControl = this.m_comboBoxControlIterations;
            resources.ApplyResources(this.labelControl_Iterations, "labelControl_Iterations");
            this.labelControl_Iterations.Name = "labelControl_Iterations";
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.m_fileEditControlTable;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl5
            // 
            this.labelControl5.BuddyControl = this.m_editRealControlMaxGradient;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            this.labelControl6.BuddyControl = this.m_comboBoxControlCrossLevelChan;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl7
            // 
            this.labelControl7.BuddyControl = this.m_comboBoxControlDifferenceChan;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl8
            // 
            this.labelControl8.BuddyControl = this.m_comboBoxControlCrossGradientChan;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl9
            // 
            this.labelControl9.BuddyControl = this.m_editIntControlTrendOrder;
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl10
            // 
            this.labelControl10.BuddyControl = this.m_comboBoxControlTrendChan;
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // iniIterativeLevelling
            // 
            this.iniIterativeLevelling.ContainerControl = this;
            this.iniIterativeLevelling.GroupName = "ITERATIVE_LEVELLING";
            this.iniIterativeLevelling.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameterUserInterrupt.BuddyControl = this.m_checkBoxControlPause;
            intParameterUserInterrupt.DefaultValue = 1;
            intParameterUserInterrupt.HelpDescription = "(none)";
            intParameterUserInterrupt.Name = "USER_INTERRUPT";
            this.iniIterativeLevelling.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
                intParameterUserInterrupt};
            this.iniIterativeLevelling.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameterInputChannel.BuddyControl = this.m_comboBoxControlInputChannel;
            stringParameterInputChannel.DefaultValue = "";
            stringParameterInputChannel.HelpDescription = "(none)";
            stringParameterInputChannel.Name = "INPUT_CHANNEL";
            stringParameterOutputChannel.BuddyControl = this.m_comboBoxControlOutputChannel;
            stringParameterOutputChannel.DefaultValue = "";
            stringParameterOutputChannel.HelpDescription = "(none)";
            stringParameterOutputChannel.Name = "OUTPUT_CHANNEL";
            stringParameterIterations.BuddyControl = this.m_comboBoxControlIterations;
            stringParameterIterations.DefaultValue = "1";
            stringParameterIterations.HelpDescription = "(none)";
            stringParameterIterations.Name = "ITERATIONS";
            stringParameterTable.BuddyControl = this.m_fileEditControlTable;
            stringParameterTable.DefaultValue = "Intersection.gdb";
            stringParameterTable.HelpDescription = "(none)";
            stringParameterTable.Name = "TABLE";
            this.iniIterativeLevelling.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
                stringParameterInputChannel,
                stringParameterOutputChannel,
                stringParameterIterations,
                stringParameterTable};
            // 
            // iniXLevel
            // 
            this.iniXLevel.ContainerControl = this;
            this.iniXLevel.GroupName = "XLEVEL";
            this.iniXLevel.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.iniXLevel.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            realParameterMaxGradient.BuddyControl = this.m_editRealControlMaxGradient;
            realParameterMaxGradient.DefaultValue = -1E+32D;
            realParameterMaxGradient.HelpDescription = "(none)";
            realParameterMaxGradient.Name = "MAXGRADIENT";
            this.iniXLevel.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
                realParameterMaxGradient};
            stringParameterLevel.BuddyControl = this.m_comboBoxControlCrossLevelChan;
            stringParameterLevel.DefaultValue = "CROSS_LEVEL";
            stringParameterLevel.HelpDescription = "(none)";
            stringParameterLevel.Name = "LEVEL";
            stringParameterError.BuddyControl = this.m_comboBoxControlDifferenceChan;
            stringParameterError.DefaultValue = "CROSS_DIFF";
            stringParameterError.HelpDescription = "(none)";
            stringParameterError.Name = "ERROR";
            stringParameterCross.BuddyControl = this.m_comboBoxControlCrossGradientChan;
            stringParameterCross.DefaultValue = "CROSS_GRAD";
            stringParameterCross.HelpDescription = "(none)";
            stringParameterCross.Name = "CROSS";
            this.iniXLevel.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
                stringParameterLevel,
                stringParameterError,
                stringParameterCross};
            // 
            // iniStatLev
            // 
            this.iniStatLev.ContainerControl = this;
            this.iniStatLev.GroupName = "STATLEV";
            this.iniStatLev.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameterTrend.BuddyControl = this.m_editIntControlTrendOrder;
            intParameterTrend.DefaultValue = 0;
            intParameterTrend.HelpDescription = "(none)";
            intParameterTrend.Name = "TREND";
            this.iniStatLev.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
                intParameterTrend};
            this.iniStatLev.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameterOutTrend.BuddyControl = this.m_comboBoxControlTrendChan;
            stringParameterOutTrend.DefaultValue = "";
            stringParameterOutTrend.HelpDescription = "(none)";
            stringParameterOutTrend.Name = "OUTTR";
            this.iniStatLev.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
                stringParameterOutTrend};
            // 
            // IterativeLevelling
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.m_comboBoxControlIterations);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.m_comboBoxControlTrendChan);
            this.Controls.Add(this.m_checkBoxControlPause);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.m_editIntControlTrendOrder);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.m_comboBoxControlCrossGradientChan);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.m_comboBoxControlDifferenceChan);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.m_comboBoxControlCrossLevelChan);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.m_editRealControlMaxGradient);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.m_fileEditControlTable);
            this.Controls.Add(this.labelControl_Iterations);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.m_comboBoxControlOutputChannel);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.m_comboBoxControlInputChannel);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "selrivan.Ixritra_GX_Levelling_IterativeLevelling";
            this.Name = "IterativeLevelling";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion

		/// <summary>
		/// Fills every channel combo from the database's channel list and the iteration combo with
		/// 0 to 5. When the current database records a "Levelling.Database" setting, that database
		/// is loaded instead, and the current one becomes the intersection table.
		/// </summary>
		protected override void InitializeForm()
		{
            StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();
            // if the current database names a master database, load that one and use the current database as the table
            CEDB cedb = null;
            CDB db = null;
            try
            {
                cedb = CEDB.Current();
                db = cedb.Lock();
                string sDatabase = string.Empty;
                // An empty result means no link is recorded, so the current database supplies the
                // channel lists.
                db.GetRegSymbSetting(-1, "Levelling.Database", ref sDatabase);
                if (sDatabase.Length > 0)
                {
                    string sPath = string.Empty;
                    {
                        // The current database is unlocked before its name is read and before
                        // another database is loaded. After this block, cedb and db both refer to
                        // the linked database.
                        cedb.UnLock();
                        cedb.IGetName(ref sPath);
                        cedb = CEDB.Load(sDatabase);
                        db = cedb.Lock();
                        m_fileEditControlTable.SetFilePath(sPath);
                    }
                }
                // One list serves all six channel combos, so each offers the same channels.
                CLST clstLineChannels = CLST.Create(128);
                db.ChanLST(clstLineChannels);

                m_comboBoxControlInputChannel.Init(clstLineChannels, 0);
                m_comboBoxControlOutputChannel.Init(clstLineChannels, 0);
                m_comboBoxControlDifferenceChan.Init(clstLineChannels, 0);
                m_comboBoxControlCrossGradientChan.Init(clstLineChannels, 0);
                m_comboBoxControlCrossLevelChan.Init(clstLineChannels, 0);
                m_comboBoxControlTrendChan.Init(clstLineChannels, 0);

                // Offers iteration counts 0 to 5. Because every entry is a plain integer, the
                // int.Parse in Execute always succeeds on a selection from this list.
                CLST lstIterations = CLST.Create(10);
                lstIterations.AddItem("0","0");
                lstIterations.AddItem("1", "1");
                lstIterations.AddItem("2", "2");
                lstIterations.AddItem("3", "3");
                lstIterations.AddItem("4", "4");
                lstIterations.AddItem("5", "5");

                m_comboBoxControlIterations.Init(lstIterations, 0);
            }
            finally
            {
                // A non-null db means a lock is still held on whichever database cedb refers to by
                // now.
                if (db != null)
                    cedb.UnLock();
                // Pairs with StartGrowFormDuringTranslation even when an exception interrupts
                // setup.
                EndGrowFormDuringTranslation();
            }

        }

        /// <summary>
        /// The result is exactly the base class result; there is no further check here.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bIsGood = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bIsGood = false;
            }
            return bIsGood;
        }

		/// <summary>
		/// Entry point reached through the GX attribute. Execute runs only when the result stays
		/// OK, that is after OK in the dialog or after a silent refresh in non-interactive mode.
		/// </summary>
		[CGXAttribute("")]
		public void Run()
        {

            DialogResult dlgRet = DialogResult.OK;

            try
            {
                InitializeForm();
                if (CSYS.iInteractive() != 0)
                {
                    dlgRet = ShowDialog();
                }
                else
                {
                    // Without a dialog, the controls take their values from the stored INI groups
                    // so that Execute reads the same settings a user would have seen.
                    iniIterativeLevelling.RefreshControls();
                    iniXLevel.RefreshControls();
                    iniStatLev.RefreshControls();

                }
            }
            catch (ApplicationException appEx)
            {
                // An ApplicationException with an empty message is treated as a quiet cancel; any
                // message is passed to Abort.
                if (appEx.Message.Length > 0)
                    CSYS.Abort(appEx.Message);
                else
                    dlgRet = DialogResult.Cancel;
            }
            catch (Exception gxEx)
            {
                // Any other setup failure is wrapped into a GX failure message and aborts.
                CSYS.Abort(CreateGXFailureMessage(gxEx.Message));
            }

            if (dlgRet == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception gxEx)
                {
                    // An empty message is not reported.
                    if (gxEx.Message.Length > 0)
                        CSYS.Abort(gxEx.Message);
                }
            }
        }

        /// <summary>
        /// Performs the levelling using the control values. Every child GX failure calls
        /// CSYS.Cancel, and the finally block still restores saved parameters, progress and
        /// interactivity.
        /// </summary>
        private void Execute()
        {
            CEDB cedb = null;
            CDB db = null;
            string strMessages = string.Empty;
            // Validation here runs without the error provider because the dialog may never have
            // been shown.
            if (!bValidateDialog(ref strMessages, false))
            {
                CSYS.Abort(strMessages);
            }
            int iInteractive = CSYS.iInteractive();

            try 
            {
                // local varaibles based on variables from the dialog
		        string strInC	= m_comboBoxControlInputChannel.strGetName();		// Input channel 
		        string strOut = m_comboBoxControlOutputChannel.strGetName();		// Output channel
		        string strDiff = m_comboBoxControlDifferenceChan.strGetName();		// Differance Channel
		        string strCLev = m_comboBoxControlCrossLevelChan.strGetName();		// Cross-line level
		        string strCGra	= m_comboBoxControlCrossGradientChan.strGetName();	// Cross-line gradient
				string strTemp = TranslateForm._n("TempLev");		// Tempory channel for storing intermediate results
				string strTError = TranslateForm._n("TempErr");		// Tempory error channel
		        string strInX = string.Empty;
		        string strInY = string.Empty;
		        string strCurDB	= string.Empty;  
		        string strMTable;
				int iIters;										// No. of iterations to do
				bool bTellIters;										// Display each iteration

                    // With 0 iterations the loop is skipped, but the initial and final xlevel runs
                    // still happen.
                    iIters	= int.Parse(m_comboBoxControlIterations.strGetName());
                    bTellIters = (m_checkBoxControlPause.CheckState == CheckState.Checked);
                
                    // Store a GX interactivity setting to restore later
                    // Leveling GX's will run in a non-interactive mode in this class
                    cedb = CEDB.Current();
                    cedb.IGetName(ref strCurDB);
                    iInteractive = CSYS.iInteractive();

                    // Must run before any INTERSCT or XLEVEL value is set below, or SetGXParams
                    // would restore this class's values instead of the user's.
                    GetGXParams();  // store GX parameters

                   // Get the correct X and Y channels to calculate intersections from.
		            db = cedb.Lock();
		            db.IGetXYZChan( 0, ref strInX );
                    db.IGetXYZChan(1, ref strInY );

                    // iExistChan returns 0 for a missing channel; both the X and Y channels are
                    // needed to compute intersections.
                    if (db.iExistChan( strInX ) == 0|| db.iExistChan(strInY) == 0 )
                    {
			            CSYS.Abort(_("Current X and Y channels must be defined." ));
                    }

                    // Unlock EDB ready for GX's to run
                    cedb.UnLock(); 
                    // Cleared so the finally block does not unlock a second time.
                    db = null;

                    CSYS.Progress(1);
                    CSYS.ProgName(_("Iterative Levelling"), 2);
                    // Child GX's run without prompts from this point on.
                    CSYS.SetInteractive(0); // deactivate interactivity for contained GX's 

                    // *******************************************
                    //                                 GX Running: copy.gx
                    // *******************************************

                    // Duplicate the input channel to an output channel.
                    // Duplication to preserve input data, the operations GX's used in the iterative levelling process all write over input data.
                    CSYS.SetString("COPY", "FROM", strInC);
                    CSYS.SetString("COPY", "TO", strOut);
                    // Any nonzero return from iRunGX is treated as failure and cancels the whole
                    // run; this rule repeats for each GX below.
                    if (CSYS.iRunGX("copy.gx") != 0)
                    {
                        CSYS.Cancel();
                    }

                    // *******************************************
                    //                                GX Running: intersct.gx
                    // *******************************************

                    // Calculate Intersctions for Line and Tie or get Miss-Tie table from user.
                    string strMaster = m_fileEditControlTable.strFilePath();
                    // A .tbl master is converted into a database named after the file without its
                    // folder. For example, "Survey.tbl" becomes "Survey_Intersection.gdb". If that
                    // database is already loaded, it is unloaded for the conversion and reloaded
                    // afterwards.
                    if (Path.GetExtension(strMaster).Equals(".tbl", StringComparison.OrdinalIgnoreCase))
                    {
                        strMTable = string.Format("{0}_Intersection.gdb", Path.GetFileNameWithoutExtension(strMaster));
                        bool bExists = (CEDB.iLoaded(strMTable) == 1);
                        if (bExists)
                        {
                            CEDB.UnLoad(strMTable);
                        }
                        CDU.IntersectTBLtoGDB(strMaster, strMTable);
                        CDB dbIntersect = CDB.Open(strMTable, "SUPER", "");
                        // Records the levelled database's name in the new intersection database so
                        // InitializeForm can follow the link back later.
                        dbIntersect.SetRegSymbSetting(-1, "Levelling.Database", strCurDB);
                        dbIntersect.Dispose();
                        if (bExists)
                        {
                        	// Open the newly created database
                        	CEDB.Load(strMTable);
                        	// Loading can change the current database, so the original is made
                        	// current again.
                        	cedb.MakeCurrent(); // but the current database must stay the same - set it
    					}
                        // Stores the converted database as the TABLE setting, replacing the .tbl
                        // path.
                        CSYS.SetString("ITERATIVE_LEVELLING", "TABLE", strMTable);
                    }
                    else
                    {
                        strMTable = strMaster;
                    }

                    // intersection table might not exist as TBL Master does not exist...
                    // or Intersection database might not exist if ChannelBundle does not exist...
			        if (CSYS.iFileExist( strMTable) == 0)
			        {
				        IntersctNewGX(strInX,strInY,strInC,strMTable);
                    }
                    else
                    {
				        // update existing intersection db
				        UpdateIntersectionDB(cedb,strInX,strInC,strMTable);
                    }
               
                    // *******************************************
                    //                                 GX Running: xlevel.gx
                    // *******************************************
                    // Calculate Miss-Tie values from Miss-Tie table
                    CSYS.SetInt("XLEVEL", "SUSPEND_PARAM_SETTING" ,1);
                    // First pass: miss-ties of tie lines against the output channel go to a
                    // temporary error channel, and no level or gradient channel is written.
                    CSYS.SetString("XLEVEL", "INTERSECT", strMTable);
		            CSYS.SetString("XLEVEL", "REF", strOut);
		            CSYS.SetString("XLEVEL", "TYPE", "Tie");
		            CSYS.SetString("XLEVEL", "ERROR", strTError);
		            CSYS.SetString("XLEVEL", "LEVEL", "");
		            CSYS.SetString("XLEVEL", "CROSS", "");
		            if (CSYS.iRunGX("xlevel.gx") != 0)
		            {
                        CSYS.Cancel();
                    }

                    // output miss-tie channel unwanted. Tempory channel (in non-specified CHANNEL_BUNDLE) should be deleted after use  ref #1127681
                    cedb.UnLoadChan(strTError);
                    // *******************************************
                    //                              Miss-Tie error statistics (Do here just incase program is not interactive)
                    // *******************************************
                    double djunk = dCalculateErrorStdDev(cedb, strTError, (int)EnumGXLineType.TIE_LINE);
                    string strVarName = _("Standard Deviation of Miss-Ties");
                    string strVarValue = string.Format(_("Initial: {0}"), Math.Round(djunk, 4));
                    // The intermediate message appears only when the pause box is checked and the
                    // session was interactive at the start.
                    if (bTellIters && iInteractive == 1)
                    {
                        CSYS.DisplayMessage(strVarName, strVarValue);
                    }
                    // *******************************************
                    //                                 GX REPEATED Running: statlev.gx
                    //                           and then xlevel.gx, twice over
                    // *******************************************
                      
                    // Run iterative proceedure for the miss-tie error correction
                    CSYS.SetInteractive(0);
                    // Each pass copies the output to the temporary channel and levels tie lines
                    // from it into the output. It refreshes intersections, recomputes miss-ties
                    // for lines, and levels lines. It then refreshes intersections again and
                    // recomputes tie miss-ties for the statistics.
                    for (int i = 0; i < iIters; i++)
                    {
			            CSYS.SetString("COPY", "FROM", strOut);
			            CSYS.SetString("COPY", "TO", strTemp);
			            if (CSYS.iRunGX("copy.gx") != 0) 
			            {
                            CSYS.Cancel();
                        }

                        CSYS.SetString("STATLEV", "IN", strTemp);
                        CSYS.SetString("STATLEV", "OUT", strOut);
				        CSYS.SetString("STATLEV", "TYPE", "Tie");
				        CSYS.SetString("STATLEV", "ERROR", strTError);

				        if (CSYS.iRunGX("statlev.gx")!= 0 )
				        {
                            CSYS.Cancel();
                        }

                        //Update the intersection DB from new Line Input channel
                        UpdateIntersectionDB(cedb, strInX, strOut, strMTable);

                        CSYS.SetInt("XLEVEL", "SUSPEND_PARAM_SETTING" ,1);
                        CSYS.SetString("XLEVEL", "INTERSECT", strMTable);
				        CSYS.SetString("XLEVEL", "REF", strTemp);
				        CSYS.SetString("XLEVEL", "TYPE", "Line");
				        CSYS.SetString("XLEVEL", "ERROR", strTError);
				        CSYS.SetString("XLEVEL", "LEVEL", "");
				        CSYS.SetString("XLEVEL", "CROSS", "");
				        if (CSYS.iRunGX("xlevel.gx") != 0)
				        {
                            CSYS.Cancel();	
                        }
                        cedb.UnLoadChan(strTError);


                        CSYS.SetString("STATLEV", "IN", strTemp);
                        CSYS.SetString("STATLEV", "OUT", strOut);
				        CSYS.SetString("STATLEV", "TYPE", "Line");
				        CSYS.SetString("STATLEV", "ERROR", strTError);

                        if (CSYS.iRunGX("statlev.gx") != 0)
				        {
                            CSYS.Cancel();	
                        }

				        //Update the intersection DB from new Line Input channel
                        UpdateIntersectionDB(cedb,strInX,strOut,strMTable);

                        // SUSPEND_PARAM_SETTING is reset before each xlevel run, as in the earlier
                        // calls.
                        CSYS.SetInt("XLEVEL", "SUSPEND_PARAM_SETTING" ,1);//Suspends override of currenct GX param settings
                        CSYS.SetString("XLEVEL", "INTERSECT", strMTable);
				        CSYS.SetString("XLEVEL", "REF", strTemp);
				        CSYS.SetString("XLEVEL", "TYPE", "Tie");
				        CSYS.SetString("XLEVEL", "ERROR", strTError);
				        CSYS.SetString("XLEVEL", "LEVEL", "");
				        CSYS.SetString("XLEVEL", "CROSS", "");
				        if (CSYS.iRunGX("xlevel.gx") != 0)
				        {
                            CSYS.Cancel();	
                        }
                        cedb.UnLoadChan(strTError);

                        // *******************************************
                        //                                             Miss-Tie error statistics
                        // *******************************************
                        djunk = dCalculateErrorStdDev(cedb, strTError, (int)EnumGXLineType.TIE_LINE);
                        // Passes are reported 1-based. After two passes the report reads, for
                        // example, "Initial: 3.2", then "1 : 2.1", then "2 : 1.4" on separate
                        // lines.
                        int j = i + 1;
                        strVarValue = string.Format(TranslateForm._n("{0}\r\n{1} : {2}"), strVarValue, j, Math.Round(djunk, 4));
                        // don't ask user if final iteration
                        if (bTellIters && iInteractive == 1 && (i < (iIters - 1)))
                        {
                            CSYS.Progress(0);
                            strMessages = string.Format(_("{0}\r\n\r\nDo another iteration?"), strVarValue);
                            // A zero answer ends the loop early; the final xlevel run below still
                            // happens.
                            if (CSYS.iDisplayQuestion(strVarName, strMessages) == 0)
                            {
                                break;
                            }
                            CSYS.Progress(1);
                        }
                    }

                    // *******************************************
                    //                              Error and Level Channels are loaded to CDB
                    // *******************************************
                    // do one last xlevel run with final settings, save output this time
                    CSYS.ProgName(_("Loading final miss-tie values"), 1);
		            // The last run writes the user-chosen difference, level and gradient channels
		            // against the final output.
		            CSYS.SetInt("XLEVEL", "SUSPEND_PARAM_SETTING" ,1);
                    CSYS.SetString("XLEVEL", "INTERSECT", strMTable);
                    CSYS.SetString("XLEVEL", "REF", strOut);
		            CSYS.SetString("XLEVEL", "TYPE", "Tie");
		            CSYS.SetString("XLEVEL", "ERROR", strDiff);
		            CSYS.SetString("XLEVEL", "LEVEL", strCLev);
                    CSYS.SetString("XLEVEL", "CROSS", strCGra);

                    if (CSYS.iRunGX("xlevel.gx") != 0)
                    {
                        CSYS.Cancel();
                    }
                    // Interactivity is restored here on the success path. If a GX cancels before
                    // this line, the finally block restores it.
                    CSYS.SetInteractive(iInteractive);

                    // kill temp and error channels
                    db = cedb.Lock();
                    // FindChan returns -1 for a missing channel. A write lock is taken before each
                    // delete.
                    int iChan = db.FindChan(strTemp);
                    if (iChan != -1)
                    {
                        db.LockSymb(iChan, (int)EnumChanLock.WRITE_LOCK, (int)EnumLocking.LOCK_ALWAYS);
                        db.DeleteSymb(iChan);
                    }
                    iChan = db.FindChan(strTError);
                    if (iChan != -1)
                    {
                        db.LockSymb(iChan, (int)EnumChanLock.WRITE_LOCK, (int)EnumLocking.LOCK_ALWAYS);
                        db.DeleteSymb(iChan);
                    }
                    cedb.UnLock(); 
                    db = null;

                    // Only the difference and output channels are loaded for display; the level
                    // and gradient channels are not.
                    cedb.LoadChan(strDiff);
                    cedb.LoadChan(strOut);

                    // The full per-pass report is shown at the end, without the pause-box
                    // condition.
                    CSYS.DisplayMessage(strVarName, strVarValue);
                }
                finally
                {
                    // Runs on success and on cancel, so parameters and interactivity are restored
                    // either way.
                    CSYS.Progress(0);
                    // cleanup
                    if (db != null)
                        cedb.UnLock();
                    SetGXParams();
                    CSYS.SetInteractive(iInteractive);
                }
        }

        /// <summary>
        /// Reads the nine settings that Execute overwrites and later restores. Values Execute sets
        /// under COPY, STATLEV and other XLEVEL keys are not captured.
        /// </summary>
        private void GetGXParams()
        {
            CSYS.GtString("INTERSCT", "INX", ref m_sInX);
            CSYS.GtString("INTERSCT", "INY", ref m_sInY);
            CSYS.GtString("INTERSCT", "INZ", ref m_sInZ);
            CSYS.GtString("INTERSCT", "TOL", ref m_sTol);
            CSYS.GtString("INTERSCT", "LINES", ref m_sLines);
            CSYS.GtString("INTERSCT", "OLDTABLE", ref m_sOld);
            CSYS.GtString("INTERSCT", "TABLE", ref m_sNew);
            CSYS.GtString("XLEVEL", "REF", ref m_sRef);
            CSYS.GtString("XLEVEL", "ERROR", ref m_sError);

        }
        private void SetGXParams()
        {
            CSYS.SetString("INTERSCT", "INX", m_sInX);
            CSYS.SetString("INTERSCT", "INY", m_sInY);
            CSYS.SetString("INTERSCT", "INZ", m_sInZ);
            CSYS.SetString("INTERSCT", "TOL", m_sTol);
            CSYS.SetString("INTERSCT", "LINES", m_sLines);
            CSYS.SetString("INTERSCT", "OLDTABLE", m_sOld);
            CSYS.SetString("INTERSCT", "TABLE", m_sNew);
		    CSYS.SetString("XLEVEL", "REF",  m_sRef);
		    CSYS.SetString("XLEVEL", "ERROR",  m_sError);

        }

        /// <summary>
        /// Builds a new intersection database from tie lines with tolerance "0" and no old table to
        /// merge.
        /// </summary>
        private static void IntersctNewGX(string strXChan, string strYChan, string strInputChan, string strIntDB)
        {
            CSYS.SetString("INTERSCT", "INX", strXChan);
            CSYS.SetString("INTERSCT", "INY", strYChan);
            CSYS.SetString("INTERSCT", "INZ", strInputChan);
            CSYS.SetString("INTERSCT", "TOL", "0");
            CSYS.SetString("INTERSCT", "LINES", "Tie");
            CSYS.SetString("INTERSCT", "OLDTABLE", "");
            CSYS.SetString("INTERSCT", "TABLE", strIntDB);
            if (CSYS.iRunGX("Intersct.gx") != 0)
            {
                CSYS.Cancel();
            }
        }

        /// <summary>
        /// Refreshes stored intersection values from the given channel. If the intersection
        /// database is loaded, it is locked through the loaded instance; otherwise it is opened
        /// directly and disposed afterwards. The levelled database is made current again at the
        /// end.
        /// </summary>
        private static void UpdateIntersectionDB(CEDB hEDB, string strXChan, string strInputChan, string strIntDB)
        {
            CEDB intEDB = null;
            CDB intDB;
            bool lEDB = false;
		    CDB db  = hEDB.Lock();
		    if (CEDB.iLoaded( strIntDB ) == 1) 
		    {
			    intEDB = CEDB.Load( strIntDB );
			    intDB = intEDB.Lock();
			    lEDB = true;
		    }
		    else 
		    {
			    intDB = CDB.Open( strIntDB, "SUPER", "" );
		    }

		    int iXChan = db.FindChan( strXChan );
		    int iCurZChan = db.FindChan( strInputChan );
		    // Both channels are read-locked, waiting if necessary, for the duration of the update.
		    db.LockSymb( iXChan, (int) EnumChanLock.READ_LOCK, (int) EnumLocking.DB_WAIT );
		    db.LockSymb( iCurZChan, (int) EnumChanLock.READ_LOCK, (int) EnumLocking.DB_WAIT );
                 CDU.UpdateIntersectDB(db, iXChan, iCurZChan, intDB);
		    db.UnLockSymb( iXChan);
		    db.UnLockSymb( iCurZChan );

            string strMasterDB = string.Empty;
            // The name read with selector 0 is what gets stored as the back link to the levelled
            // database.
            db.IGetName(0,ref strMasterDB);

            intDB.SetRegSymbSetting( -1, "Levelling.Database", strMasterDB );
            // Committed before release so the updated values and the link persist.
            intDB.Commit();

            if (lEDB) 
		    {
			    intEDB.UnLock();
		    }
		    else 
		    {
			    intDB.Dispose();
		    }
		    hEDB.UnLock();
		    // Loading the intersection database can change the current one, so the levelled
		    // database is made current again.
		    hEDB.MakeCurrent(); // but the current database must stay the same - set it
        }
        /// <summary>
        /// Returns the standard deviation of absolute values of one channel. Only selected lines of
        /// the given line type contribute to the count.
        /// </summary>
        private double dCalculateErrorStdDev(CEDB hEDB, string strChan, int iLineType)
        {
            double djunk;
            CDB db = null;
            try
            {
                CST cst = CST.Create();
                CVV vv = CVV.CreateExt( (int)EnumDataType.GS_DOUBLE, 0);
                CSYS.ProgName(_("Calculating channel statistics"), 0);
                db = hEDB.Lock();
                int iChan = db.FindChan(strChan);

                db.LockSymb(iChan, (int)EnumChanLock.READ_LOCK, (int)EnumLocking.LOCK_ALWAYS);
                int iCount = 0;
                int iLine = db.FirstSelLine();
                int iMax = db.iCountSelLines();

                while (db.iIsLineValid(iLine) == 1)
                {
                    // Progress runs from 0 up to the count of selected lines, including lines of
                    // other types.
                    CSYS.ProgUpdateL(iCount++, iMax);
                    db.LockSymb(iLine, (int)EnumChanLock.READ_LOCK, (int)EnumLocking.LOCK_ALWAYS);

                    if (db.iLineType(iLine) == iLineType)
                    {
                        db.GetChanVV(iLine, iChan, vv);
                        // Absolute values are taken so positive and negative miss-ties add to the
                        // spread alike.
                        vv.Abs();
                        cst.DataVV(vv);
                    }
                    db.UnLockSymb( iLine );
                    iLine = db.NextSelLine(iLine);
                }
                db.UnLockSymb(iChan);
                djunk = cst.rGetInfo( (int)EnumStatistics.STAT_STD_DEV );
            }
            finally
            {
                // The lock is released even if a read fails.
                if (db!=null) hEDB.UnLock();
            }

            return djunk;
        }
		#endregion

        #region Event Handlers

        /// <summary>
        /// Keeps the dialog open when validation fails. On success, writes all three INI groups to
        /// disk before the dialog closes with OK.
        /// </summary>
        private void m_btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    // Setting DialogResult to None cancels the close that the OK button would
                    // otherwise trigger.
                    this.DialogResult = DialogResult.None;
                    return;
                }
                iniIterativeLevelling.SyncDiskToMatchCurrentControls();
                iniXLevel.SyncDiskToMatchCurrentControls();
                iniStatLev.SyncDiskToMatchCurrentControls();
            }
            catch (Exception gxEx)
            {
                if (gxEx.Message.Length > 0)
                    MessageBox.Show(gxEx.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The pending GX error is cleared so the dialog can keep being used, and the
                // dialog stays open.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }
        #endregion
    }
}
