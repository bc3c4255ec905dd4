namespace Ixritra.GX.GridUtils
{
    [Ixritra.GX.Controls.Helpers.Translation("core", "GX/Grid")]
    public partial class KrigridAdvancedOptions : Ixritra.GX.Controls.BaseForm
    {
        private const string Power = "1";
        private const string Spherical = "2";
        private const string Gaussian = "3";
        private const string Exponential = "4";
        private const string UserDefined = "0";

        private bool exportToControlFile = false;
        private string controlFileName = string.Empty;
        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.ComboBoxControl logOption;
        private Ixritra.GX.Controls.EditRealControl logMinimum;
        private Ixritra.GX.Controls.LabelControl labelControlLogOption;
        private Ixritra.GX.Controls.LabelControl labelControlLogMinimum;
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.ButtonControl btnReset;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.LabelControl labelControl8;
        private Ixritra.GX.Controls.LabelControl labelControl7;
        private Ixritra.GX.Controls.LabelControl labelControl6;
        private Ixritra.GX.Controls.LabelControl labelControl9;
        private Ixritra.GX.Controls.EditRealControl rangeOrSlope;
        private Ixritra.GX.Controls.EditRealControl power;
        private Ixritra.GX.Controls.EditRealControl blankingDistance;
        private Ixritra.GX.Controls.EditRealControl lowPassDesamplingFactor;
        private Ixritra.GX.Controls.EditStringControl xyRange;
        private Ixritra.GX.Controls.LabelControl labelControl11;
        private Ixritra.GX.Controls.LabelControl labelControl3;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.FileEditControl outputVariogram;
        private Ixritra.GX.Controls.FileEditControl inputVariogram;
        private Ixritra.GX.Controls.FileEditControl errorGrid;
        private Ixritra.GX.Controls.LabelControl labelControl5;
        private Ixritra.GX.Controls.ComboBoxControl variogramModel;
        private Ixritra.GX.Controls.LabelControl labelControl4;
        private Ixritra.GX.Controls.ComboBoxControl removeTrend;
        private Ixritra.GX.Controls.EditRealControl strikeWeight;
        private Ixritra.GX.Controls.EditRealControl strike;
        private Ixritra.GX.Controls.LabelControl labelControl13;
        private Ixritra.GX.Controls.LabelControl labelControl14;
        private Ixritra.GX.Controls.EditRealControl sill;
        private Ixritra.GX.Controls.EditRealControl nugget;
        private Ixritra.GX.Controls.LabelControl labelControl10;
        private Ixritra.GX.Controls.LabelControl labelControl12;
        private double dataRange = -1e32;
        private double cellSize = -1e32;

        /// <summary>
        /// Design-time constructor
        /// </summary>
        public KrigridAdvancedOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Run-time constructor
        /// </summary>
        /// <param name="pGeo">GX reference</param>
        public KrigridAdvancedOptions(System.IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KrigridAdvancedOptions));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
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
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter5 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter6 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter7 = new Ixritra.GX.Controls.StringParameter();
            this.logMinimum = new Ixritra.GX.Controls.EditRealControl();
            this.lowPassDesamplingFactor = new Ixritra.GX.Controls.EditRealControl();
            this.blankingDistance = new Ixritra.GX.Controls.EditRealControl();
            this.power = new Ixritra.GX.Controls.EditRealControl();
            this.rangeOrSlope = new Ixritra.GX.Controls.EditRealControl();
            this.nugget = new Ixritra.GX.Controls.EditRealControl();
            this.sill = new Ixritra.GX.Controls.EditRealControl();
            this.strike = new Ixritra.GX.Controls.EditRealControl();
            this.strikeWeight = new Ixritra.GX.Controls.EditRealControl();
            this.errorGrid = new Ixritra.GX.Controls.FileEditControl();
            this.inputVariogram = new Ixritra.GX.Controls.FileEditControl();
            this.outputVariogram = new Ixritra.GX.Controls.FileEditControl();
            this.xyRange = new Ixritra.GX.Controls.EditStringControl();
            this.logOption = new Ixritra.GX.Controls.ComboBoxControl();
            this.removeTrend = new Ixritra.GX.Controls.ComboBoxControl();
            this.variogramModel = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.btnReset = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControlLogOption = new Ixritra.GX.Controls.LabelControl();
            this.labelControlLogMinimum = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl6 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl7 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl8 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl9 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl11 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl5 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl10 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl12 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl13 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl14 = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // logMinimum
            // 
            resources.ApplyResources(this.logMinimum, "logMinimum");
            this.logMinimum.ErrorProviderBuddy = null;
            this.logMinimum.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.HorizontalAnchor;
            this.logMinimum.INIComponent = null;
            this.logMinimum.MaximumLength = 32767;
            this.logMinimum.MinimumValue = 0D;
            this.logMinimum.MinimumValueInclusive = false;
            this.logMinimum.Name = "logMinimum";
            this.logMinimum.Required = false;
            this.logMinimum.Value = -1E+32;
            // 
            // lowPassDesamplingFactor
            // 
            resources.ApplyResources(this.lowPassDesamplingFactor, "lowPassDesamplingFactor");
            this.lowPassDesamplingFactor.ErrorProviderBuddy = null;
            this.lowPassDesamplingFactor.INIComponent = null;
            this.lowPassDesamplingFactor.MaximumLength = 32767;
            this.lowPassDesamplingFactor.MinimumValue = 1D;
            this.lowPassDesamplingFactor.Name = "lowPassDesamplingFactor";
            this.lowPassDesamplingFactor.Required = false;
            this.lowPassDesamplingFactor.Value = -1E+32;
            // 
            // blankingDistance
            // 
            resources.ApplyResources(this.blankingDistance, "blankingDistance");
            this.blankingDistance.ErrorProviderBuddy = null;
            this.blankingDistance.INIComponent = null;
            this.blankingDistance.MaximumLength = 32767;
            this.blankingDistance.MinimumValue = 0D;
            this.blankingDistance.MinimumValueInclusive = false;
            this.blankingDistance.Name = "blankingDistance";
            this.blankingDistance.Required = false;
            this.blankingDistance.Value = -1E+32;
            // 
            // power
            // 
            resources.ApplyResources(this.power, "power");
            this.power.ErrorProviderBuddy = null;
            this.power.INIComponent = null;
            this.power.MaximumLength = 32767;
            this.power.MaximumValue = 3D;
            this.power.MinimumValue = 0D;
            this.power.MinimumValueInclusive = false;
            this.power.Name = "power";
            this.power.Required = false;
            this.power.Value = -1E+32;
            // 
            // rangeOrSlope
            // 
            resources.ApplyResources(this.rangeOrSlope, "rangeOrSlope");
            this.rangeOrSlope.ErrorProviderBuddy = null;
            this.rangeOrSlope.INIComponent = null;
            this.rangeOrSlope.MaximumLength = 32767;
            this.rangeOrSlope.Name = "rangeOrSlope";
            this.rangeOrSlope.Required = false;
            this.rangeOrSlope.Value = -1E+32;
            // 
            // nugget
            // 
            resources.ApplyResources(this.nugget, "nugget");
            this.nugget.ErrorProviderBuddy = null;
            this.nugget.INIComponent = null;
            this.nugget.MaximumLength = 32767;
            this.nugget.Name = "nugget";
            this.nugget.Required = false;
            this.nugget.Value = -1E+32;
            // 
            // sill
            // 
            resources.ApplyResources(this.sill, "sill");
            this.sill.ErrorProviderBuddy = null;
            this.sill.INIComponent = null;
            this.sill.MaximumLength = 32767;
            this.sill.MinimumValue = 0D;
            this.sill.MinimumValueInclusive = false;
            this.sill.Name = "sill";
            this.sill.Required = false;
            this.sill.Value = -1E+32;
            // 
            // strike
            // 
            resources.ApplyResources(this.strike, "strike");
            this.strike.ErrorProviderBuddy = null;
            this.strike.INIComponent = null;
            this.strike.MaximumLength = 32767;
            this.strike.MaximumValue = 360D;
            this.strike.MinimumValue = 0D;
            this.strike.Name = "strike";
            this.strike.Required = false;
            this.strike.Value = -1E+32;
            // 
            // strikeWeight
            // 
            resources.ApplyResources(this.strikeWeight, "strikeWeight");
            this.strikeWeight.ErrorProviderBuddy = null;
            this.strikeWeight.INIComponent = null;
            this.strikeWeight.MaximumLength = 32767;
            this.strikeWeight.MaximumValue = 1D;
            this.strikeWeight.MinimumValue = 0D;
            this.strikeWeight.Name = "strikeWeight";
            this.strikeWeight.Required = false;
            this.strikeWeight.Value = -1E+32;
            // 
            // errorGrid
            // 
            resources.ApplyResources(this.errorGrid, "errorGrid");
            this.errorGrid.BrowseListItems = null;
            this.errorGrid.ErrorProviderBuddy = null;
            this.errorGrid.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.errorGrid.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.all};
            this.errorGrid.INIComponent = null;
            this.errorGrid.Name = "errorGrid";
            this.errorGrid.Required = false;
            this.errorGrid.RequiredFileExtension = "";
            // 
            // inputVariogram
            // 
            resources.ApplyResources(this.inputVariogram, "inputVariogram");
            this.inputVariogram.BrowseListItems = null;
            this.inputVariogram.ErrorProviderBuddy = null;
            this.inputVariogram.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.gridInfo};
            this.inputVariogram.INIComponent = null;
            this.inputVariogram.Name = "inputVariogram";
            this.inputVariogram.Required = false;
            this.inputVariogram.RequiredFileExtension = "";
            // 
            // outputVariogram
            // 
            resources.ApplyResources(this.outputVariogram, "outputVariogram");
            this.outputVariogram.BrowseListItems = null;
            this.outputVariogram.ErrorProviderBuddy = null;
            this.outputVariogram.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.gridInfo};
            this.outputVariogram.INIComponent = null;
            this.outputVariogram.Name = "outputVariogram";
            this.outputVariogram.Required = false;
            this.outputVariogram.RequiredFileExtension = "";
            // 
            // xyRange
            // 
            resources.ApplyResources(this.xyRange, "xyRange");
            this.xyRange.DefaultValue = "";
            this.xyRange.ErrorProviderBuddy = null;
            this.xyRange.INIComponent = null;
            this.xyRange.Name = "xyRange";
            this.xyRange.Required = false;
            this.xyRange.UsePasswordChars = false;
            // 
            // logOption
            // 
            resources.ApplyResources(this.logOption, "logOption");
            this.logOption.DataSource = null;
            this.logOption.DefaultValue = "";
            this.logOption.ErrorProviderBuddy = null;
            this.logOption.Force = true;
            this.logOption.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.HorizontalAnchor;
            this.logOption.INIComponent = null;
            this.logOption.Name = "logOption";
            this.logOption.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.ItemNameAliases;
            this.logOption.SelectedValueChanged += new System.EventHandler(this.logOption_SelectedValueChanged);
            // 
            // removeTrend
            // 
            resources.ApplyResources(this.removeTrend, "removeTrend");
            this.removeTrend.DataSource = null;
            this.removeTrend.DefaultValue = "";
            this.removeTrend.ErrorProviderBuddy = null;
            this.removeTrend.Force = true;
            this.removeTrend.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.HorizontalAnchor;
            this.removeTrend.INIComponent = null;
            this.removeTrend.Name = "removeTrend";
            this.removeTrend.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.ItemNameAliases;
            // 
            // variogramModel
            // 
            resources.ApplyResources(this.variogramModel, "variogramModel");
            this.variogramModel.DataSource = null;
            this.variogramModel.DefaultValue = "";
            this.variogramModel.ErrorProviderBuddy = null;
            this.variogramModel.Force = true;
            this.variogramModel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.HorizontalAnchor;
            this.variogramModel.INIComponent = null;
            this.variogramModel.Name = "variogramModel";
            this.variogramModel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.ItemNameAliases;
            this.variogramModel.SelectedValueChanged += new System.EventHandler(this.variogramModel_SelectedValueChanged);
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.btnReset);
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // btnReset
            // 
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.BackColor = System.Drawing.SystemColors.Control;
            this.btnReset.Name = "btnReset";
            this.btnReset.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnReset.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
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
            // labelControlLogOption
            // 
            this.labelControlLogOption.BuddyControl = this.logOption;
            resources.ApplyResources(this.labelControlLogOption, "labelControlLogOption");
            this.labelControlLogOption.Name = "labelControlLogOption";
            // 
            // labelControlLogMinimum
            // 
            this.labelControlLogMinimum.BuddyControl = this.logMinimum;
            resources.ApplyResources(this.labelControlLogMinimum, "labelControlLogMinimum");
            this.labelControlLogMinimum.Name = "labelControlLogMinimum";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "KRIGRID";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = null;
            intParameter1.DefaultValue = 1;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "NEX";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1};
            realParameter1.BuddyControl = this.logMinimum;
            realParameter1.DefaultValue = 1D;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "LOGMIN";
            realParameter2.BuddyControl = this.lowPassDesamplingFactor;
            realParameter2.DefaultValue = -1E+32;
            realParameter2.HelpDescription = "(none)";
            realParameter2.Name = "DSF";
            realParameter3.BuddyControl = this.blankingDistance;
            realParameter3.DefaultValue = -1E+32;
            realParameter3.HelpDescription = "(none)";
            realParameter3.Name = "BKD";
            realParameter4.BuddyControl = this.power;
            realParameter4.DefaultValue = 1D;
            realParameter4.HelpDescription = "(none)";
            realParameter4.Name = "POWER";
            realParameter5.BuddyControl = this.rangeOrSlope;
            realParameter5.DefaultValue = -1E+32;
            realParameter5.HelpDescription = "(none)";
            realParameter5.Name = "RS";
            realParameter6.BuddyControl = this.nugget;
            realParameter6.DefaultValue = 0D;
            realParameter6.HelpDescription = "(none)";
            realParameter6.Name = "NUG";
            realParameter7.BuddyControl = this.sill;
            realParameter7.DefaultValue = -1E+32;
            realParameter7.HelpDescription = "(none)";
            realParameter7.Name = "SILL";
            realParameter8.BuddyControl = this.strike;
            realParameter8.DefaultValue = -1E+32;
            realParameter8.HelpDescription = "(none)";
            realParameter8.Name = "STRIKE";
            realParameter9.BuddyControl = this.strikeWeight;
            realParameter9.DefaultValue = 1D;
            realParameter9.HelpDescription = "(none)";
            realParameter9.Name = "STRIKEWT";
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
            stringParameter1.BuddyControl = this.errorGrid;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "ERR";
            stringParameter2.BuddyControl = this.inputVariogram;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "INVAR";
            stringParameter3.BuddyControl = this.outputVariogram;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "OUTVAR";
            stringParameter4.BuddyControl = this.xyRange;
            stringParameter4.DefaultValue = "";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "XY";
            stringParameter5.BuddyControl = this.logOption;
            stringParameter5.DefaultValue = "0";
            stringParameter5.HelpDescription = "(none)";
            stringParameter5.Name = "LOGOPT";
            stringParameter6.BuddyControl = this.removeTrend;
            stringParameter6.DefaultValue = "0";
            stringParameter6.HelpDescription = "(none)";
            stringParameter6.Name = "RT";
            stringParameter7.BuddyControl = this.variogramModel;
            stringParameter7.DefaultValue = "2";
            stringParameter7.HelpDescription = "(none)";
            stringParameter7.Name = "MODEL";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4,
        stringParameter5,
        stringParameter6,
        stringParameter7};
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.xyRange;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl6
            // 
            this.labelControl6.BuddyControl = this.lowPassDesamplingFactor;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl7
            // 
            this.labelControl7.BuddyControl = this.blankingDistance;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl8
            // 
            this.labelControl8.BuddyControl = this.power;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl9
            // 
            this.labelControl9.BuddyControl = this.rangeOrSlope;
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // labelControl4
            // 
            this.labelControl4.BuddyControl = this.removeTrend;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            this.labelControl5.BuddyControl = this.variogramModel;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl10
            // 
            this.labelControl10.BuddyControl = this.sill;
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl12
            // 
            this.labelControl12.BuddyControl = this.nugget;
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // labelControl13
            // 
            this.labelControl13.BuddyControl = this.strikeWeight;
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // labelControl14
            // 
            this.labelControl14.BuddyControl = this.strike;
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // KrigridAdvancedOptions
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.strikeWeight);
            this.Controls.Add(this.strike);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.sill);
            this.Controls.Add(this.nugget);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.variogramModel);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.removeTrend);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.outputVariogram);
            this.Controls.Add(this.inputVariogram);
            this.Controls.Add(this.errorGrid);
            this.Controls.Add(this.rangeOrSlope);
            this.Controls.Add(this.power);
            this.Controls.Add(this.blankingDistance);
            this.Controls.Add(this.lowPassDesamplingFactor);
            this.Controls.Add(this.xyRange);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControlLogMinimum);
            this.Controls.Add(this.labelControlLogOption);
            this.Controls.Add(this.logMinimum);
            this.Controls.Add(this.logOption);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.ixritra_gx_grid_krigrid_advancedoptions";
            this.Name = "KrigridAdvancedOptions";
            this.m_panelButtons.ResumeLayout(false);
            this.m_panelButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
