namespace Ixritra.GX.GridUtils
{
    partial class IDWGriddingAdvancedOptions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(IDWGriddingAdvancedOptions));
            Ixritra.GX.Controls.IntParameter intParameterITRMAX = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameterEDGCLP = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameterCELLS_TO_EXTEND = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameterWEIGHT_POWER = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameterWEIGHT_SLOPE = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameterSEARCH_RADIUS = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameterBLANKING_DISTANCE = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameterLOG_MINIMUM = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameterLOGOPT = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameterICGR = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameterIWT = new Ixritra.GX.Controls.StringParameter();
            this.cellsToExtend = new Ixritra.GX.Controls.EditIntControl();
            this.weightingPower = new Ixritra.GX.Controls.EditRealControl();
            this.weightingSlope = new Ixritra.GX.Controls.EditRealControl();
            this.searchRadius = new Ixritra.GX.Controls.EditRealControl();
            this.blankingDistance = new Ixritra.GX.Controls.EditRealControl();
            this.logMinimum = new Ixritra.GX.Controls.EditRealControl();
            this.logOption = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.btnReset = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControlWeightingPower = new Ixritra.GX.Controls.LabelControl();
            this.labelControlWeightingSlope = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI( this.components );
            this.labelControlBlankingDistance = new Ixritra.GX.Controls.LabelControl();
            this.labelControlSearchRadius = new Ixritra.GX.Controls.LabelControl();
            this.labelControlLogMinimum = new Ixritra.GX.Controls.LabelControl();
            this.labelControlLogOption = new Ixritra.GX.Controls.LabelControl();
            this.labelControlCellsToExtend = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // cellsToExtend
            // 
            resources.ApplyResources(this.cellsToExtend, "cellsToExtend");
            this.cellsToExtend.DefaultValue = -2147483647;
            this.cellsToExtend.ErrorProviderBuddy = null;
            this.cellsToExtend.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.cellsToExtend.INIComponent = null;
            this.cellsToExtend.MaximumLength = 32767;
            this.cellsToExtend.MaximumValue = -2147483647;
            this.cellsToExtend.MinimumValue = 0;
            this.cellsToExtend.Name = "cellsToExtend";
            this.cellsToExtend.Required = false;
            this.cellsToExtend.Value = -2147483647;
            // 
            // weightingPower
            // 
            resources.ApplyResources( this.weightingPower, "weightingPower" );
            this.weightingPower.ErrorProviderBuddy = null;
            this.weightingPower.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.weightingPower.INIComponent = null;
            this.weightingPower.MaximumLength = 32767;
            this.weightingPower.MinimumValue = 0D;
            this.weightingPower.Name = "weightingPower";
            this.weightingPower.Value = 2D;
            // 
            // weightingSlope
            // 
            resources.ApplyResources( this.weightingSlope, "weightingSlope" );
            this.weightingSlope.ErrorProviderBuddy = null;
            this.weightingSlope.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.weightingSlope.INIComponent = null;
            this.weightingSlope.MaximumLength = 32767;
            this.weightingSlope.MinimumValue = 0D;
            this.weightingSlope.Name = "weightingSlope";
            this.weightingSlope.Value = 1D;
            // 
            // searchRadius
            // 
            resources.ApplyResources( this.searchRadius, "searchRadius" );
            this.searchRadius.ErrorProviderBuddy = null;
            this.searchRadius.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.searchRadius.INIComponent = null;
            this.searchRadius.MaximumLength = 32767;
            this.searchRadius.MinimumValue = 0D;
            this.searchRadius.MinimumValueInclusive = false;
            this.searchRadius.Name = "searchRadius";
            this.searchRadius.Required = false;
            this.searchRadius.Value = -1E+32;
            // 
            // blankingDistance
            // 
            resources.ApplyResources( this.blankingDistance, "blankingDistance" );
            this.blankingDistance.ErrorProviderBuddy = null;
            this.blankingDistance.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.blankingDistance.INIComponent = null;
            this.blankingDistance.MaximumLength = 32767;
            this.blankingDistance.MinimumValue = 0D;
            this.blankingDistance.MinimumValueInclusive = false;
            this.blankingDistance.Name = "blankingDistance";
            this.blankingDistance.Required = false;
            this.blankingDistance.Value = -1E+32;
            // 
            // logMinimum
            // 
            resources.ApplyResources( this.logMinimum, "logMinimum" );
            this.logMinimum.ErrorProviderBuddy = null;
            this.logMinimum.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.logMinimum.INIComponent = null;
            this.logMinimum.MaximumLength = 32767;
            this.logMinimum.MinimumValue = 0D;
            this.logMinimum.MinimumValueInclusive = false;
            this.logMinimum.Name = "logMinimum";
            this.logMinimum.Value = -1E+32;
            // 
            // logOption
            // 
            resources.ApplyResources( this.logOption, "logOption" );
            this.logOption.DataSource = null;
            this.logOption.DefaultValue = "";
            this.logOption.ErrorProviderBuddy = null;
            this.logOption.Force = true;
            this.logOption.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.logOption.INIComponent = null;
            this.logOption.Name = "logOption";
            this.logOption.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.logOption.SelectedValueChanged += new System.EventHandler( this.logOption_SelectedValueChanged );
            // 
            // m_panelButtons
            // 
            resources.ApplyResources( this.m_panelButtons, "m_panelButtons" );
            this.m_panelButtons.Controls.Add( this.btnReset );
            this.m_panelButtons.Controls.Add( this.m_btnOK );
            this.m_panelButtons.Controls.Add( this.m_btnCancel );
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // btnReset
            // 
            resources.ApplyResources( this.btnReset, "btnReset" );
            this.btnReset.BackColor = System.Drawing.SystemColors.Control;
            this.btnReset.Name = "btnReset";
            this.btnReset.RealMaximumSize = new System.Drawing.Size( 1000, 23 );
            this.btnReset.RealMinimumSize = new System.Drawing.Size( 20, 23 );
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler( this.btnReset_Click );
            // 
            // m_btnOK
            // 
            resources.ApplyResources( this.m_btnOK, "m_btnOK" );
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new System.Drawing.Size( 1000, 23 );
            this.m_btnOK.RealMinimumSize = new System.Drawing.Size( 20, 23 );
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler( this.m_btnOK_Click );
            // 
            // m_btnCancel
            // 
            resources.ApplyResources( this.m_btnCancel, "m_btnCancel" );
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size( 1000, 23 );
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size( 20, 23 );
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // labelControlWeightingPower
            // 
            this.labelControlWeightingPower.BuddyControl = this.weightingPower;
            resources.ApplyResources( this.labelControlWeightingPower, "labelControlWeightingPower" );
            this.labelControlWeightingPower.Name = "labelControlWeightingPower";
            // 
            // labelControlWeightingSlope
            // 
            this.labelControlWeightingSlope.BuddyControl = this.weightingSlope;
            resources.ApplyResources( this.labelControlWeightingSlope, "labelControlWeightingSlope" );
            this.labelControlWeightingSlope.Name = "labelControlWeightingSlope";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "IDW_GRIDDING";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameterITRMAX.BuddyControl = null;
            intParameterITRMAX.DefaultValue = 100;
            intParameterITRMAX.HelpDescription = "(none)";
            intParameterITRMAX.Name = "ITRMAX";
            intParameterEDGCLP.BuddyControl = null;
            intParameterEDGCLP.DefaultValue = -2147483647;
            intParameterEDGCLP.HelpDescription = "(none)";
            intParameterEDGCLP.Name = "EDGCLP";
            intParameterCELLS_TO_EXTEND.BuddyControl = this.cellsToExtend;
            intParameterCELLS_TO_EXTEND.DefaultValue = 0;
            intParameterCELLS_TO_EXTEND.HelpDescription = "(none)";
            intParameterCELLS_TO_EXTEND.Name = "CELLS_TO_EXTEND";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameterITRMAX,
        intParameterEDGCLP,
        intParameterCELLS_TO_EXTEND};
            realParameterWEIGHT_POWER.BuddyControl = this.weightingPower;
            realParameterWEIGHT_POWER.DefaultValue = 2D;
            realParameterWEIGHT_POWER.HelpDescription = "(none)";
            realParameterWEIGHT_POWER.Name = "WEIGHT_POWER";
            realParameterWEIGHT_SLOPE.BuddyControl = this.weightingSlope;
            realParameterWEIGHT_SLOPE.DefaultValue = 1D;
            realParameterWEIGHT_SLOPE.HelpDescription = "(none)";
            realParameterWEIGHT_SLOPE.Name = "WEIGHT_SLOPE";
            realParameterSEARCH_RADIUS.BuddyControl = this.searchRadius;
            realParameterSEARCH_RADIUS.DefaultValue = -1E+32D;
            realParameterSEARCH_RADIUS.HelpDescription = "(none)";
            realParameterSEARCH_RADIUS.Name = "SEARCH_RADIUS";
            realParameterBLANKING_DISTANCE.BuddyControl = this.blankingDistance;
            realParameterBLANKING_DISTANCE.DefaultValue = -1E+32D;
            realParameterBLANKING_DISTANCE.HelpDescription = "(none)";
            realParameterBLANKING_DISTANCE.Name = "BLANKING_DISTANCE";
            realParameterLOG_MINIMUM.BuddyControl = this.logMinimum;
            realParameterLOG_MINIMUM.DefaultValue = 1D;
            realParameterLOG_MINIMUM.HelpDescription = "(none)";
            realParameterLOG_MINIMUM.Name = "LOG_MINIMUM";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameterWEIGHT_POWER,
        realParameterWEIGHT_SLOPE,
        realParameterSEARCH_RADIUS,
        realParameterBLANKING_DISTANCE,
        realParameterLOG_MINIMUM};
            stringParameterLOGOPT.BuddyControl = this.logOption;
            stringParameterLOGOPT.DefaultValue = "0";
            stringParameterLOGOPT.HelpDescription = "(none)";
            stringParameterLOGOPT.Name = "LOGOPT";
            stringParameterICGR.BuddyControl = null;
            stringParameterICGR.DefaultValue = "16";
            stringParameterICGR.HelpDescription = "(none)";
            stringParameterICGR.Name = "ICGR";
            stringParameterIWT.BuddyControl = null;
            stringParameterIWT.DefaultValue = "2";
            stringParameterIWT.HelpDescription = "(none)";
            stringParameterIWT.Name = "IWT";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameterLOGOPT,
        stringParameterICGR,
        stringParameterIWT};
            // 
            // labelControlBlankingDistance
            // 
            this.labelControlBlankingDistance.BuddyControl = this.blankingDistance;
            resources.ApplyResources( this.labelControlBlankingDistance, "labelControlBlankingDistance" );
            this.labelControlBlankingDistance.Name = "labelControlBlankingDistance";
            // 
            // labelControlSearchRadius
            // 
            this.labelControlSearchRadius.BuddyControl = this.searchRadius;
            resources.ApplyResources( this.labelControlSearchRadius, "labelControlSearchRadius" );
            this.labelControlSearchRadius.Name = "labelControlSearchRadius";
            // 
            // labelControlLogMinimum
            // 
            this.labelControlLogMinimum.BuddyControl = this.logMinimum;
            resources.ApplyResources( this.labelControlLogMinimum, "labelControlLogMinimum" );
            this.labelControlLogMinimum.Name = "labelControlLogMinimum";
            // 
            // labelControlLogOption
            // 
            this.labelControlLogOption.BuddyControl = this.logOption;
            resources.ApplyResources( this.labelControlLogOption, "labelControlLogOption" );
            this.labelControlLogOption.Name = "labelControlLogOption";
            // 
            // labelControlCellsToExtend
            // 
            this.labelControlCellsToExtend.BuddyControl = this.cellsToExtend;
            resources.ApplyResources( this.labelControlCellsToExtend, "labelControlCellsToExtend" );
            this.labelControlCellsToExtend.Name = "labelControlCellsToExtend";
            // 
            // IDWGriddingAdvancedOptions
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add( this.logMinimum );
            this.Controls.Add( this.logOption );
            this.Controls.Add( this.labelControlLogMinimum );
            this.Controls.Add( this.labelControlLogOption );
            this.Controls.Add( this.labelControlCellsToExtend );
            this.Controls.Add( this.cellsToExtend );
            this.Controls.Add( this.labelControlBlankingDistance );
            this.Controls.Add( this.blankingDistance );
            this.Controls.Add( this.labelControlSearchRadius );
            this.Controls.Add( this.searchRadius );
            this.Controls.Add( this.weightingPower );
            this.Controls.Add( this.labelControlWeightingSlope );
            this.Controls.Add( this.labelControlWeightingPower );
            this.Controls.Add( this.weightingSlope );
            this.Controls.Add( this.m_panelButtons );
            this.HelpTopicID = "selrivan.ixritra_gx_grid_idw_advancedoptions";
            this.Name = "IDWGriddingAdvancedOptions";
            this.m_panelButtons.ResumeLayout( false );
            this.m_panelButtons.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.EditRealControl weightingSlope;
        private Ixritra.GX.Controls.LabelControl labelControlWeightingPower;
        private Ixritra.GX.Controls.LabelControl labelControlWeightingSlope;
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.EditRealControl weightingPower;
        private Ixritra.GX.Controls.LabelControl labelControlBlankingDistance;
        private Ixritra.GX.Controls.EditRealControl blankingDistance;
        private Ixritra.GX.Controls.LabelControl labelControlSearchRadius;
        private Ixritra.GX.Controls.EditRealControl searchRadius;
        private Ixritra.GX.Controls.EditRealControl logMinimum;
        private Ixritra.GX.Controls.ComboBoxControl logOption;
        private Ixritra.GX.Controls.LabelControl labelControlLogMinimum;
        private Ixritra.GX.Controls.LabelControl labelControlLogOption;
        private Ixritra.GX.Controls.LabelControl labelControlCellsToExtend;
        private Ixritra.GX.Controls.EditIntControl cellsToExtend;
        private Ixritra.GX.Controls.ButtonControl btnReset;
    }
}
