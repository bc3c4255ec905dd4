namespace Ixritra.GX.GridUtils
{
    using System.ComponentModel;
    using GeoEngine.Core.GXNet;
    using Ixritra.GX.Controls;

    public partial class MinimumCurvatureAdvancedOptions
    {
        private bool exportToControlFile;

        private IContainer components = null;

        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private ComboBoxControl logOption;
        private EditRealControl logMinimum;
        private EditRealControl editRealControlBlankingDistance;
        private EditRealControl editRealControlTolerance;
        private EditRealControl editRealControlPassTolerance;
        private EditIntControl editIntControlMaxIterations;
        private ComboBoxControl comboBoxControlStartingCoarseGrid;
        private EditRealControl editRealControlStartingSearchRadius;
        private EditRealControl editRealControlInternalTension;
        private EditIntControl editIntControlCellsToExtendBeyondData;
        private ComboBoxControl comboBoxControlWeightingPower;
        private EditRealControl editRealControlWeightingSlope;
        private LabelControl labelControlLogOption;
        private LabelControl labelControlLogMinimum;
        private LabelControl labelControlBlankingDistance;
        private LabelControl labelControlTolerance;
        private LabelControl labelControlPassTolerance;
        private LabelControl labelControlMaxIteration;
        private LabelControl labelControlStartingCoarseGrid;
        private LabelControl labelControl9;
        private LabelControl labelControlInternalTension;
        private LabelControl labelControlCellsToExtend;
        private LabelControl labelControlWeightingPower;
        private LabelControl labelControlWeightingSlope;
        private INI ini;
        private ButtonControl btnReset;
        private EditStringControl xyRange;
        private LabelControl labelControl1;
        private string controlFileName = string.Empty;
        private double dataRange = CORE.rDUMMY;
        private double cellSize = CORE.rDUMMY;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MinimumCurvatureAdvancedOptions));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter2 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter3 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter4 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter5 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter6 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter7 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            this.editIntControlMaxIterations = new Ixritra.GX.Controls.EditIntControl();
            this.editIntControlCellsToExtendBeyondData = new Ixritra.GX.Controls.EditIntControl();
            this.logMinimum = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlBlankingDistance = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlTolerance = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlPassTolerance = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlStartingSearchRadius = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlInternalTension = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlWeightingSlope = new Ixritra.GX.Controls.EditRealControl();
            this.logOption = new Ixritra.GX.Controls.ComboBoxControl();
            this.comboBoxControlStartingCoarseGrid = new Ixritra.GX.Controls.ComboBoxControl();
            this.comboBoxControlWeightingPower = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.btnReset = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControlLogOption = new Ixritra.GX.Controls.LabelControl();
            this.labelControlLogMinimum = new Ixritra.GX.Controls.LabelControl();
            this.labelControlBlankingDistance = new Ixritra.GX.Controls.LabelControl();
            this.labelControlTolerance = new Ixritra.GX.Controls.LabelControl();
            this.labelControlPassTolerance = new Ixritra.GX.Controls.LabelControl();
            this.labelControlMaxIteration = new Ixritra.GX.Controls.LabelControl();
            this.labelControlStartingCoarseGrid = new Ixritra.GX.Controls.LabelControl();
            this.labelControl9 = new Ixritra.GX.Controls.LabelControl();
            this.labelControlInternalTension = new Ixritra.GX.Controls.LabelControl();
            this.labelControlCellsToExtend = new Ixritra.GX.Controls.LabelControl();
            this.labelControlWeightingPower = new Ixritra.GX.Controls.LabelControl();
            this.labelControlWeightingSlope = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.xyRange = new Ixritra.GX.Controls.EditStringControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // editIntControlMaxIterations
            // 
            resources.ApplyResources(this.editIntControlMaxIterations, "editIntControlMaxIterations");
            this.editIntControlMaxIterations.DefaultValue = -2147483647;
            this.editIntControlMaxIterations.ErrorProviderBuddy = null;
            this.editIntControlMaxIterations.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.editIntControlMaxIterations.INIComponent = null;
            this.editIntControlMaxIterations.MaximumLength = 32767;
            this.editIntControlMaxIterations.MaximumValue = -2147483647;
            this.editIntControlMaxIterations.MinimumValue = 1;
            this.editIntControlMaxIterations.Name = "editIntControlMaxIterations";
            this.editIntControlMaxIterations.Value = -2147483647;
            // 
            // editIntControlCellsToExtendBeyondData
            // 
            resources.ApplyResources(this.editIntControlCellsToExtendBeyondData, "editIntControlCellsToExtendBeyondData");
            this.editIntControlCellsToExtendBeyondData.DefaultValue = -2147483647;
            this.editIntControlCellsToExtendBeyondData.ErrorProviderBuddy = null;
            this.editIntControlCellsToExtendBeyondData.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.editIntControlCellsToExtendBeyondData.INIComponent = null;
            this.editIntControlCellsToExtendBeyondData.MaximumLength = 32767;
            this.editIntControlCellsToExtendBeyondData.MaximumValue = -2147483647;
            this.editIntControlCellsToExtendBeyondData.MinimumValue = 0;
            this.editIntControlCellsToExtendBeyondData.Name = "editIntControlCellsToExtendBeyondData";
            this.editIntControlCellsToExtendBeyondData.Required = false;
            this.editIntControlCellsToExtendBeyondData.Value = -2147483647;
            // 
            // logMinimum
            // 
            resources.ApplyResources(this.logMinimum, "logMinimum");
            this.logMinimum.ErrorProviderBuddy = null;
            this.logMinimum.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.logMinimum.INIComponent = null;
            this.logMinimum.MaximumLength = 32767;
            this.logMinimum.MinimumValue = 0D;
            this.logMinimum.MinimumValueInclusive = false;
            this.logMinimum.Name = "logMinimum";
            this.logMinimum.Required = false;
            this.logMinimum.Value = -1E+32D;
            // 
            // editRealControlBlankingDistance
            // 
            resources.ApplyResources(this.editRealControlBlankingDistance, "editRealControlBlankingDistance");
            this.editRealControlBlankingDistance.ErrorProviderBuddy = null;
            this.editRealControlBlankingDistance.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.editRealControlBlankingDistance.INIComponent = null;
            this.editRealControlBlankingDistance.MaximumLength = 32767;
            this.editRealControlBlankingDistance.MinimumValue = 0D;
            this.editRealControlBlankingDistance.MinimumValueInclusive = false;
            this.editRealControlBlankingDistance.Name = "editRealControlBlankingDistance";
            this.editRealControlBlankingDistance.Required = false;
            this.editRealControlBlankingDistance.Value = -1E+32D;
            // 
            // editRealControlTolerance
            // 
            resources.ApplyResources(this.editRealControlTolerance, "editRealControlTolerance");
            this.editRealControlTolerance.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.editRealControlTolerance.ErrorProviderBuddy = null;
            this.editRealControlTolerance.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.editRealControlTolerance.INIComponent = null;
            this.editRealControlTolerance.MaximumLength = 32767;
            this.editRealControlTolerance.MinimumValue = 0D;
            this.editRealControlTolerance.MinimumValueInclusive = false;
            this.editRealControlTolerance.Name = "editRealControlTolerance";
            this.editRealControlTolerance.Required = false;
            this.editRealControlTolerance.Value = -1E+32D;
            this.editRealControlTolerance.BtnClick += new System.EventHandler(this.editRealControlTolerance_BtnClick);
            // 
            // editRealControlPassTolerance
            // 
            resources.ApplyResources(this.editRealControlPassTolerance, "editRealControlPassTolerance");
            this.editRealControlPassTolerance.ErrorProviderBuddy = null;
            this.editRealControlPassTolerance.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.editRealControlPassTolerance.INIComponent = null;
            this.editRealControlPassTolerance.MaximumLength = 32767;
            this.editRealControlPassTolerance.MaximumValue = 100D;
            this.editRealControlPassTolerance.MinimumValue = 0D;
            this.editRealControlPassTolerance.MinimumValueInclusive = false;
            this.editRealControlPassTolerance.Name = "editRealControlPassTolerance";
            this.editRealControlPassTolerance.Value = -1E+32D;
            // 
            // editRealControlStartingSearchRadius
            // 
            resources.ApplyResources(this.editRealControlStartingSearchRadius, "editRealControlStartingSearchRadius");
            this.editRealControlStartingSearchRadius.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.editRealControlStartingSearchRadius.ErrorProviderBuddy = null;
            this.editRealControlStartingSearchRadius.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.editRealControlStartingSearchRadius.INIComponent = null;
            this.editRealControlStartingSearchRadius.MaximumLength = 32767;
            this.editRealControlStartingSearchRadius.MinimumValue = 0D;
            this.editRealControlStartingSearchRadius.MinimumValueInclusive = false;
            this.editRealControlStartingSearchRadius.Name = "editRealControlStartingSearchRadius";
            this.editRealControlStartingSearchRadius.Required = false;
            this.editRealControlStartingSearchRadius.Value = -1E+32D;
            this.editRealControlStartingSearchRadius.BtnClick += new System.EventHandler(this.editRealControlStartingSearchRadius_BtnClick);
            // 
            // editRealControlInternalTension
            // 
            resources.ApplyResources(this.editRealControlInternalTension, "editRealControlInternalTension");
            this.editRealControlInternalTension.ErrorProviderBuddy = null;
            this.editRealControlInternalTension.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.editRealControlInternalTension.INIComponent = null;
            this.editRealControlInternalTension.MaximumLength = 32767;
            this.editRealControlInternalTension.MaximumValue = 1D;
            this.editRealControlInternalTension.MinimumValue = 0D;
            this.editRealControlInternalTension.Name = "editRealControlInternalTension";
            this.editRealControlInternalTension.Value = -1E+32D;
            // 
            // editRealControlWeightingSlope
            // 
            resources.ApplyResources(this.editRealControlWeightingSlope, "editRealControlWeightingSlope");
            this.editRealControlWeightingSlope.ErrorProviderBuddy = null;
            this.editRealControlWeightingSlope.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.editRealControlWeightingSlope.INIComponent = null;
            this.editRealControlWeightingSlope.MaximumLength = 32767;
            this.editRealControlWeightingSlope.MinimumValue = 0D;
            this.editRealControlWeightingSlope.Name = "editRealControlWeightingSlope";
            this.editRealControlWeightingSlope.Value = -1E+32D;
            // 
            // logOption
            // 
            this.logOption.DataSource = null;
            this.logOption.DefaultValue = "";
            resources.ApplyResources(this.logOption, "logOption");
            this.logOption.ErrorProviderBuddy = null;
            this.logOption.Force = true;
            this.logOption.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.logOption.INIComponent = null;
            this.logOption.Name = "logOption";
            this.logOption.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.logOption.SelectedValueChanged += new System.EventHandler(this.logOption_SelectedValueChanged);
            // 
            // comboBoxControlStartingCoarseGrid
            // 
            this.comboBoxControlStartingCoarseGrid.DataSource = null;
            this.comboBoxControlStartingCoarseGrid.DefaultValue = "";
            resources.ApplyResources(this.comboBoxControlStartingCoarseGrid, "comboBoxControlStartingCoarseGrid");
            this.comboBoxControlStartingCoarseGrid.ErrorProviderBuddy = null;
            this.comboBoxControlStartingCoarseGrid.Force = true;
            this.comboBoxControlStartingCoarseGrid.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.comboBoxControlStartingCoarseGrid.INIComponent = null;
            this.comboBoxControlStartingCoarseGrid.Name = "comboBoxControlStartingCoarseGrid";
            this.comboBoxControlStartingCoarseGrid.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Symbol;
            this.comboBoxControlStartingCoarseGrid.Required = true;
            // 
            // comboBoxControlWeightingPower
            // 
            this.comboBoxControlWeightingPower.DataSource = null;
            this.comboBoxControlWeightingPower.DefaultValue = "";
            resources.ApplyResources(this.comboBoxControlWeightingPower, "comboBoxControlWeightingPower");
            this.comboBoxControlWeightingPower.ErrorProviderBuddy = null;
            this.comboBoxControlWeightingPower.Force = true;
            this.comboBoxControlWeightingPower.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Left;
            this.comboBoxControlWeightingPower.INIComponent = null;
            this.comboBoxControlWeightingPower.Name = "comboBoxControlWeightingPower";
            this.comboBoxControlWeightingPower.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Symbol;
            this.comboBoxControlWeightingPower.Required = true;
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
            this.btnReset.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.Name = "btnReset";
            this.btnReset.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnReset.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // m_btnOK
            // 
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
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
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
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
            // labelControlBlankingDistance
            // 
            this.labelControlBlankingDistance.BuddyControl = this.editRealControlBlankingDistance;
            resources.ApplyResources(this.labelControlBlankingDistance, "labelControlBlankingDistance");
            this.labelControlBlankingDistance.Name = "labelControlBlankingDistance";
            // 
            // labelControlTolerance
            // 
            this.labelControlTolerance.BuddyControl = this.editRealControlTolerance;
            resources.ApplyResources(this.labelControlTolerance, "labelControlTolerance");
            this.labelControlTolerance.Name = "labelControlTolerance";
            // 
            // labelControlPassTolerance
            // 
            this.labelControlPassTolerance.BuddyControl = this.editRealControlPassTolerance;
            resources.ApplyResources(this.labelControlPassTolerance, "labelControlPassTolerance");
            this.labelControlPassTolerance.Name = "labelControlPassTolerance";
            // 
            // labelControlMaxIteration
            // 
            this.labelControlMaxIteration.BuddyControl = this.editIntControlMaxIterations;
            resources.ApplyResources(this.labelControlMaxIteration, "labelControlMaxIteration");
            this.labelControlMaxIteration.Name = "labelControlMaxIteration";
            // 
            // labelControlStartingCoarseGrid
            // 
            this.labelControlStartingCoarseGrid.BuddyControl = this.comboBoxControlStartingCoarseGrid;
            resources.ApplyResources(this.labelControlStartingCoarseGrid, "labelControlStartingCoarseGrid");
            this.labelControlStartingCoarseGrid.Name = "labelControlStartingCoarseGrid";
            // 
            // labelControl9
            // 
            this.labelControl9.BuddyControl = this.editRealControlStartingSearchRadius;
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControlInternalTension
            // 
            this.labelControlInternalTension.BuddyControl = this.editRealControlInternalTension;
            resources.ApplyResources(this.labelControlInternalTension, "labelControlInternalTension");
            this.labelControlInternalTension.Name = "labelControlInternalTension";
            // 
            // labelControlCellsToExtend
            // 
            this.labelControlCellsToExtend.BuddyControl = this.editIntControlCellsToExtendBeyondData;
            resources.ApplyResources(this.labelControlCellsToExtend, "labelControlCellsToExtend");
            this.labelControlCellsToExtend.Name = "labelControlCellsToExtend";
            // 
            // labelControlWeightingPower
            // 
            this.labelControlWeightingPower.BuddyControl = this.comboBoxControlWeightingPower;
            resources.ApplyResources(this.labelControlWeightingPower, "labelControlWeightingPower");
            this.labelControlWeightingPower.Name = "labelControlWeightingPower";
            // 
            // labelControlWeightingSlope
            // 
            this.labelControlWeightingSlope.BuddyControl = this.editRealControlWeightingSlope;
            resources.ApplyResources(this.labelControlWeightingSlope, "labelControlWeightingSlope");
            this.labelControlWeightingSlope.Name = "labelControlWeightingSlope";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "MINIMUM_CURVATURE";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.editIntControlMaxIterations;
            intParameter1.DefaultValue = 100;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "ITRMAX";
            intParameter2.BuddyControl = this.editIntControlCellsToExtendBeyondData;
            intParameter2.DefaultValue = -2147483647;
            intParameter2.HelpDescription = "(none)";
            intParameter2.Name = "EDGCLP";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2};
            realParameter1.BuddyControl = this.logMinimum;
            realParameter1.DefaultValue = 1D;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "LOGMIN";
            realParameter2.BuddyControl = this.editRealControlBlankingDistance;
            realParameter2.DefaultValue = -1E+32D;
            realParameter2.HelpDescription = "(none)";
            realParameter2.Name = "BKD";
            realParameter3.BuddyControl = this.editRealControlTolerance;
            realParameter3.DefaultValue = -1E+32D;
            realParameter3.HelpDescription = "(none)";
            realParameter3.Name = "TOL";
            realParameter4.BuddyControl = this.editRealControlPassTolerance;
            realParameter4.DefaultValue = 99D;
            realParameter4.HelpDescription = "(none)";
            realParameter4.Name = "PASTOL";
            realParameter5.BuddyControl = this.editRealControlStartingSearchRadius;
            realParameter5.DefaultValue = -1E+32D;
            realParameter5.HelpDescription = "(none)";
            realParameter5.Name = "SRD";
            realParameter6.BuddyControl = this.editRealControlInternalTension;
            realParameter6.DefaultValue = 0D;
            realParameter6.HelpDescription = "(none)";
            realParameter6.Name = "TENS";
            realParameter7.BuddyControl = this.editRealControlWeightingSlope;
            realParameter7.DefaultValue = 0D;
            realParameter7.HelpDescription = "(none)";
            realParameter7.Name = "WTSLP";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1,
        realParameter2,
        realParameter3,
        realParameter4,
        realParameter5,
        realParameter6,
        realParameter7};
            stringParameter1.BuddyControl = this.logOption;
            stringParameter1.DefaultValue = "0";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "LOGOPT";
            stringParameter2.BuddyControl = this.comboBoxControlStartingCoarseGrid;
            stringParameter2.DefaultValue = "16";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "ICGR";
            stringParameter3.BuddyControl = this.comboBoxControlWeightingPower;
            stringParameter3.DefaultValue = "2";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "IWT";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3};
            // 
            // xyRange
            // 
            this.xyRange.DefaultValue = "";
            resources.ApplyResources(this.xyRange, "xyRange");
            this.xyRange.ErrorProviderBuddy = null;
            this.xyRange.INIComponent = null;
            this.xyRange.Name = "xyRange";
            this.xyRange.Required = false;
            this.xyRange.UsePasswordChars = false;
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.xyRange;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // MinimumCurvatureAdvancedOptions
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.xyRange);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControlWeightingSlope);
            this.Controls.Add(this.labelControlWeightingPower);
            this.Controls.Add(this.labelControlCellsToExtend);
            this.Controls.Add(this.labelControlInternalTension);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControlStartingCoarseGrid);
            this.Controls.Add(this.labelControlMaxIteration);
            this.Controls.Add(this.labelControlPassTolerance);
            this.Controls.Add(this.labelControlTolerance);
            this.Controls.Add(this.labelControlBlankingDistance);
            this.Controls.Add(this.labelControlLogMinimum);
            this.Controls.Add(this.labelControlLogOption);
            this.Controls.Add(this.editRealControlWeightingSlope);
            this.Controls.Add(this.comboBoxControlWeightingPower);
            this.Controls.Add(this.editIntControlCellsToExtendBeyondData);
            this.Controls.Add(this.editRealControlInternalTension);
            this.Controls.Add(this.editRealControlStartingSearchRadius);
            this.Controls.Add(this.comboBoxControlStartingCoarseGrid);
            this.Controls.Add(this.editIntControlMaxIterations);
            this.Controls.Add(this.editRealControlPassTolerance);
            this.Controls.Add(this.editRealControlTolerance);
            this.Controls.Add(this.editRealControlBlankingDistance);
            this.Controls.Add(this.logMinimum);
            this.Controls.Add(this.logOption);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.ixritra_gx_grid_rangrid_advancedoptions";
            this.Name = "MinimumCurvatureAdvancedOptions";
            this.m_panelButtons.ResumeLayout(false);
            this.m_panelButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
