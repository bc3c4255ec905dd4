namespace Ixritra.GX.CrookedSections
{
    using System;
    using System.Windows.Forms;
    using Ixritra.GX.Controls;
    using Ixritra.GX.Controls.Helpers;

    [Translation("core", "GX/CrookedSection")]
    public partial class MultiparameterSection : Ixritra.GX.Controls.BaseForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiparameterSection));
            Ixritra.GX.Controls.GSColorParameter gsColorParameter10 = new Ixritra.GX.Controls.GSColorParameter();
            Ixritra.GX.Controls.GSColorParameter gsColorParameter11 = new Ixritra.GX.Controls.GSColorParameter();
            Ixritra.GX.Controls.GSColorParameter gsColorParameter12 = new Ixritra.GX.Controls.GSColorParameter();
            Ixritra.GX.Controls.IntParameter intParameter7 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter8 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter9 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter10 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter11 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter12 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter13 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameter20 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter21 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter22 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter23 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter24 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter25 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter26 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter27 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter28 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter29 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter30 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter31 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter32 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter33 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter34 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter35 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter36 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter10 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter11 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter12 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter13 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter14 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter15 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter16 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter17 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter18 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter19 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.IntParameter intParameter14 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.StringParameter stringParameter20 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter21 = new Ixritra.GX.Controls.StringParameter();
            this.reverse = new Ixritra.GX.Controls.CheckBoxControl();
            this.pixelView = new Ixritra.GX.Controls.CheckBoxControl();
            this.brightnessValue = new Ixritra.GX.Controls.EditIntControl();
            this.horizontalScaleControl = new Ixritra.GX.Controls.EditRealControl();
            this.verticalExaggerationControl = new Ixritra.GX.Controls.EditRealControl();
            this.startHorizontalExtent = new Ixritra.GX.Controls.EditRealControl();
            this.endHorizontalExtent = new Ixritra.GX.Controls.EditRealControl();
            this.topElevationControl = new Ixritra.GX.Controls.EditRealControl();
            this.bottomElevationControl = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlCellSizeX = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlCellSizeZ = new Ixritra.GX.Controls.EditRealControl();
            this.widthControl = new Ixritra.GX.Controls.EditRealControl();
            this.heightControl = new Ixritra.GX.Controls.EditRealControl();
            this.topMarginControl = new Ixritra.GX.Controls.EditRealControl();
            this.bottomMarginControl = new Ixritra.GX.Controls.EditRealControl();
            this.leftMarginControl = new Ixritra.GX.Controls.EditRealControl();
            this.rightMarginControl = new Ixritra.GX.Controls.EditRealControl();
            this.spaceBetweenSections = new Ixritra.GX.Controls.EditRealControl();
            this.comboBoxControlDisplayMethod = new Ixritra.GX.Controls.ComboBoxControl();
            this.mapPrefix = new Ixritra.GX.Controls.EditStringControl();
            this.lineSelectionControl = new Ixritra.GX.Controls.ComboBoxControl();
            this.zoneFile = new Ixritra.GX.Controls.ColorZoneEditControl();
            this.brightnessTrackBar = new Ixritra.GX.Controls.TrackBar();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.colorMethod = new Ixritra.GX.Controls.ComboBoxControl();
            this.surroundsControl = new Ixritra.GX.Controls.ComboBoxControl();
            this.useNegativeDepthsDown = new Ixritra.GX.Controls.CheckBoxControl();
            this.depthArray = new Ixritra.GX.Controls.ComboBoxControl();
            this.elevationControl = new Ixritra.GX.Controls.ComboBoxControl();
            this.depthArrayLabel = new Ixritra.GX.Controls.LabelControl();
            this.dataArrayLabel = new Ixritra.GX.Controls.LabelControl();
            this.elevationLabel = new Ixritra.GX.Controls.LabelControl();
            this.labelControlDisplayMethod = new Ixritra.GX.Controls.LabelControl();
            this.verticalExaggerationLabel = new Ixritra.GX.Controls.LabelControl();
            this.horizontalScaleLabel = new Ixritra.GX.Controls.LabelControl();
            this.mapPrefixLabel = new Ixritra.GX.Controls.LabelControl();
            this.lineSelectionLabel = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnAdvanced = new Ixritra.GX.Controls.AdvancedButtonControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.extentsTab = new System.Windows.Forms.TabPage();
            this.topElevationLabel = new Ixritra.GX.Controls.LabelControl();
            this.bottomElevationLabel = new Ixritra.GX.Controls.LabelControl();
            this.endHorizontalExtentLabel = new Ixritra.GX.Controls.LabelControl();
            this.startHorizontalExtentLabel = new Ixritra.GX.Controls.LabelControl();
            this.displayTab = new System.Windows.Forms.TabPage();
            this.brightnessLabel = new Ixritra.GX.Controls.LabelControl();
            this.displayChannelLabel = new Ixritra.GX.Controls.LabelControl();
            this.displayChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.zoneFileLabel = new Ixritra.GX.Controls.LabelControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.gridTab = new System.Windows.Forms.TabPage();
            this.advancedGriddingOptionsButton = new Ixritra.GX.Controls.ButtonControl();
            this.labelControlCellSizeZ = new Ixritra.GX.Controls.LabelControl();
            this.labelControlCellSizeX = new Ixritra.GX.Controls.LabelControl();
            this.mapLayoutTab = new System.Windows.Forms.TabPage();
            this.spaceBetweenSectionsLabel = new Ixritra.GX.Controls.LabelControl();
            this.topMarginLabel = new Ixritra.GX.Controls.LabelControl();
            this.leftMarginLabel = new Ixritra.GX.Controls.LabelControl();
            this.bottomMarginLabel = new Ixritra.GX.Controls.LabelControl();
            this.rightMarginLabel = new Ixritra.GX.Controls.LabelControl();
            this.widthLabel = new Ixritra.GX.Controls.LabelControl();
            this.heightLabel = new Ixritra.GX.Controls.LabelControl();
            this.profileTab = new System.Windows.Forms.TabPage();
            this.surroundsLabel = new Ixritra.GX.Controls.LabelControl();
            this.notSelectedChannels = new ListBox();
            this.selectedChannels = new ListBox();
            this.addButton = new Button();
            this.removeButton = new Button();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.iniCDI = new Ixritra.GX.Controls.INI(this.components);
            this.symbolFillColour = new Ixritra.GX.Controls.ColorEditControl();
            this.symbolFillColourLabel = new Ixritra.GX.Controls.LabelControl();
            this.symbolEdgeColour = new Ixritra.GX.Controls.ColorEditControl();
            this.symbolEdgeColourLabel = new Ixritra.GX.Controls.LabelControl();
            this.symbolSizeLabel = new Ixritra.GX.Controls.LabelControl();
            this.symbolSize = new Ixritra.GX.Controls.EditRealControl();
            this.lineColour = new Ixritra.GX.Controls.ColorEditControl();
            this.lineColourLabel = new Ixritra.GX.Controls.LabelControl();
            this.lineThicknessLabel = new Ixritra.GX.Controls.LabelControl();
            this.lineThickness = new Ixritra.GX.Controls.EditRealControl();
            this.topographyLabel = new Ixritra.GX.Controls.LabelControl();
            this.topographyControl = new Ixritra.GX.Controls.ComboBoxControl();
            this.plotLocationSymbols = new Ixritra.GX.Controls.CheckBoxControl();
            this.plotTopOfSection = new Ixritra.GX.Controls.CheckBoxControl();
            this.m_panelButtons.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.extentsTab.SuspendLayout();
            this.displayTab.SuspendLayout();
            this.gridTab.SuspendLayout();
            this.mapLayoutTab.SuspendLayout();
            this.profileTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // reverse
            // 
            resources.ApplyResources(this.reverse, "reverse");
            this.reverse.ErrorProviderBuddy = null;
            this.reverse.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.reverse.INIComponent = null;
            this.reverse.Name = "reverse";
            this.reverse.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.reverse.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.reverse.CheckedChanged += new System.EventHandler(this.reverse_CheckedChanged);
            // 
            // pixelView
            // 
            resources.ApplyResources(this.pixelView, "pixelView");
            this.pixelView.ErrorProviderBuddy = null;
            this.pixelView.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.pixelView.INIComponent = null;
            this.pixelView.Name = "pixelView";
            this.pixelView.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.pixelView.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.pixelView.CheckedChanged += new System.EventHandler(this.pixelView_CheckedChanged);
            // 
            // brightnessValue
            // 
            resources.ApplyResources(this.brightnessValue, "brightnessValue");
            this.brightnessValue.DefaultValue = -2147483647;
            this.brightnessValue.ErrorProviderBuddy = null;
            this.brightnessValue.INIComponent = null;
            this.brightnessValue.MaximumLength = 32767;
            this.brightnessValue.MaximumValue = 100;
            this.brightnessValue.MinimumValue = -100;
            this.brightnessValue.Name = "brightnessValue";
            this.brightnessValue.Value = 0;
            this.brightnessValue.ValueChanged += new System.EventHandler(this.brightnessValue_ValueChanged);
            // 
            // horizontalScaleControl
            // 
            resources.ApplyResources(this.horizontalScaleControl, "horizontalScaleControl");
            this.horizontalScaleControl.BitmapButton = true;
            this.horizontalScaleControl.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.horizontalScaleControl.ErrorProviderBuddy = null;
            this.horizontalScaleControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.horizontalScaleControl.INIComponent = null;
            this.horizontalScaleControl.MaximumLength = 32767;
            this.horizontalScaleControl.MinimumValue = 0D;
            this.horizontalScaleControl.MinimumValueInclusive = false;
            this.horizontalScaleControl.Name = "horizontalScaleControl";
            this.horizontalScaleControl.Value = -1E+32;
            this.horizontalScaleControl.BtnClick += new System.EventHandler(this.editRealControlHorizontalScale_BtnClick);
            this.horizontalScaleControl.TextBoxLeave += new System.EventHandler(this.editRealControlHorizontalScale_Leave);
            // 
            // verticalExaggerationControl
            // 
            resources.ApplyResources(this.verticalExaggerationControl, "verticalExaggerationControl");
            this.verticalExaggerationControl.BitmapButton = true;
            this.verticalExaggerationControl.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.verticalExaggerationControl.ErrorProviderBuddy = null;
            this.verticalExaggerationControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.verticalExaggerationControl.INIComponent = null;
            this.verticalExaggerationControl.MaximumLength = 32767;
            this.verticalExaggerationControl.MaximumValueInclusive = false;
            this.verticalExaggerationControl.MinimumValue = 0D;
            this.verticalExaggerationControl.MinimumValueInclusive = false;
            this.verticalExaggerationControl.Name = "verticalExaggerationControl";
            this.verticalExaggerationControl.Required = false;
            this.verticalExaggerationControl.Value = -1E+32;
            this.verticalExaggerationControl.BtnClick += new System.EventHandler(this.editRealControlVerticalExaggeration_BtnClick);
            this.verticalExaggerationControl.TextBoxLeave += new System.EventHandler(this.editRealControlVerticalExaggeration_Leave);
            // 
            // startHorizontalExtent
            // 
            this.startHorizontalExtent.BitmapButton = true;
            this.startHorizontalExtent.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.startHorizontalExtent.ErrorProviderBuddy = null;
            resources.ApplyResources(this.startHorizontalExtent, "startHorizontalExtent");
            this.startHorizontalExtent.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.startHorizontalExtent.INIComponent = null;
            this.startHorizontalExtent.MaximumLength = 32767;
            this.startHorizontalExtent.Name = "startHorizontalExtent";
            this.startHorizontalExtent.Required = false;
            this.startHorizontalExtent.Value = -1E+32;
            this.startHorizontalExtent.BtnClick += new System.EventHandler(this.startHorizontalExtent_BtnClick);
            // 
            // endHorizontalExtent
            // 
            this.endHorizontalExtent.BitmapButton = true;
            this.endHorizontalExtent.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.endHorizontalExtent.ErrorProviderBuddy = null;
            resources.ApplyResources(this.endHorizontalExtent, "endHorizontalExtent");
            this.endHorizontalExtent.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.endHorizontalExtent.INIComponent = null;
            this.endHorizontalExtent.MaximumLength = 32767;
            this.endHorizontalExtent.Name = "endHorizontalExtent";
            this.endHorizontalExtent.Required = false;
            this.endHorizontalExtent.Value = -1E+32;
            this.endHorizontalExtent.BtnClick += new System.EventHandler(this.endHorizontalExtent_BtnClick);
            // 
            // topElevationControl
            // 
            this.topElevationControl.BitmapButton = true;
            this.topElevationControl.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.topElevationControl.ErrorProviderBuddy = null;
            resources.ApplyResources(this.topElevationControl, "topElevationControl");
            this.topElevationControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.topElevationControl.INIComponent = null;
            this.topElevationControl.MaximumLength = 32767;
            this.topElevationControl.Name = "topElevationControl";
            this.topElevationControl.Required = false;
            this.topElevationControl.Value = -1E+32;
            this.topElevationControl.BtnClick += new System.EventHandler(this.topElevationControl_BtnClick);
            // 
            // bottomElevationControl
            // 
            this.bottomElevationControl.BitmapButton = true;
            this.bottomElevationControl.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.bottomElevationControl.ErrorProviderBuddy = null;
            resources.ApplyResources(this.bottomElevationControl, "bottomElevationControl");
            this.bottomElevationControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.bottomElevationControl.INIComponent = null;
            this.bottomElevationControl.MaximumLength = 32767;
            this.bottomElevationControl.Name = "bottomElevationControl";
            this.bottomElevationControl.Required = false;
            this.bottomElevationControl.Value = -1E+32;
            this.bottomElevationControl.BtnClick += new System.EventHandler(this.bottomElevationControl_BtnClick);
            // 
            // editRealControlCellSizeX
            // 
            resources.ApplyResources(this.editRealControlCellSizeX, "editRealControlCellSizeX");
            this.editRealControlCellSizeX.BitmapButton = true;
            this.editRealControlCellSizeX.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.editRealControlCellSizeX.ErrorProviderBuddy = null;
            this.editRealControlCellSizeX.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.editRealControlCellSizeX.INIComponent = null;
            this.editRealControlCellSizeX.MaximumLength = 32767;
            this.editRealControlCellSizeX.Name = "editRealControlCellSizeX";
            this.editRealControlCellSizeX.Required = false;
            this.editRealControlCellSizeX.Value = -1E+32;
            this.editRealControlCellSizeX.BtnClick += new System.EventHandler(this.editRealControlCellSizeX_BtnClick);
            this.editRealControlCellSizeX.Leave += new System.EventHandler(this.editRealControlCellSizeX_Leave);
            // 
            // editRealControlCellSizeZ
            // 
            resources.ApplyResources(this.editRealControlCellSizeZ, "editRealControlCellSizeZ");
            this.editRealControlCellSizeZ.BitmapButton = true;
            this.editRealControlCellSizeZ.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.editRealControlCellSizeZ.ErrorProviderBuddy = null;
            this.editRealControlCellSizeZ.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.editRealControlCellSizeZ.INIComponent = null;
            this.editRealControlCellSizeZ.MaximumLength = 32767;
            this.editRealControlCellSizeZ.Name = "editRealControlCellSizeZ";
            this.editRealControlCellSizeZ.Required = false;
            this.editRealControlCellSizeZ.Value = -1E+32;
            this.editRealControlCellSizeZ.BtnClick += new System.EventHandler(this.editRealControlCellSizeZ_BtnClick);
            // 
            // widthControl
            // 
            resources.ApplyResources(this.widthControl, "widthControl");
            this.widthControl.ErrorProviderBuddy = null;
            this.widthControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.widthControl.INIComponent = null;
            this.widthControl.MaximumLength = 32767;
            this.widthControl.MinimumValue = 0D;
            this.widthControl.Name = "widthControl";
            this.widthControl.Required = false;
            this.widthControl.Value = 1D;
            // 
            // heightControl
            // 
            resources.ApplyResources(this.heightControl, "heightControl");
            this.heightControl.ErrorProviderBuddy = null;
            this.heightControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.heightControl.INIComponent = null;
            this.heightControl.MaximumLength = 32767;
            this.heightControl.MinimumValue = 0D;
            this.heightControl.Name = "heightControl";
            this.heightControl.Required = false;
            this.heightControl.Value = 1D;
            // 
            // topMarginControl
            // 
            resources.ApplyResources(this.topMarginControl, "topMarginControl");
            this.topMarginControl.DefaultValue = ((double)(4D));
            this.topMarginControl.ErrorProviderBuddy = null;
            this.topMarginControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.topMarginControl.INIComponent = null;
            this.topMarginControl.MaximumLength = 32767;
            this.topMarginControl.MinimumValue = 0D;
            this.topMarginControl.MinimumValueInclusive = false;
            this.topMarginControl.Name = "topMarginControl";
            this.topMarginControl.Value = 1D;
            // 
            // bottomMarginControl
            // 
            resources.ApplyResources(this.bottomMarginControl, "bottomMarginControl");
            this.bottomMarginControl.DefaultValue = ((double)(2D));
            this.bottomMarginControl.ErrorProviderBuddy = null;
            this.bottomMarginControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.bottomMarginControl.INIComponent = null;
            this.bottomMarginControl.MaximumLength = 32767;
            this.bottomMarginControl.MinimumValue = 0D;
            this.bottomMarginControl.MinimumValueInclusive = false;
            this.bottomMarginControl.Name = "bottomMarginControl";
            this.bottomMarginControl.Value = 1D;
            // 
            // leftMarginControl
            // 
            resources.ApplyResources(this.leftMarginControl, "leftMarginControl");
            this.leftMarginControl.DefaultValue = ((double)(2D));
            this.leftMarginControl.ErrorProviderBuddy = null;
            this.leftMarginControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.leftMarginControl.INIComponent = null;
            this.leftMarginControl.MaximumLength = 32767;
            this.leftMarginControl.MinimumValue = 0D;
            this.leftMarginControl.MinimumValueInclusive = false;
            this.leftMarginControl.Name = "leftMarginControl";
            this.leftMarginControl.Value = 1D;
            // 
            // rightMarginControl
            // 
            resources.ApplyResources(this.rightMarginControl, "rightMarginControl");
            this.rightMarginControl.DefaultValue = ((double)(2D));
            this.rightMarginControl.ErrorProviderBuddy = null;
            this.rightMarginControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.rightMarginControl.INIComponent = null;
            this.rightMarginControl.MaximumLength = 32767;
            this.rightMarginControl.MinimumValue = 0D;
            this.rightMarginControl.MinimumValueInclusive = false;
            this.rightMarginControl.Name = "rightMarginControl";
            this.rightMarginControl.Value = 1D;
            // 
            // spaceBetweenSections
            // 
            resources.ApplyResources(this.spaceBetweenSections, "spaceBetweenSections");
            this.spaceBetweenSections.ErrorProviderBuddy = null;
            this.spaceBetweenSections.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.spaceBetweenSections.INIComponent = null;
            this.spaceBetweenSections.MaximumLength = 32767;
            this.spaceBetweenSections.MinimumValue = 0D;
            this.spaceBetweenSections.MinimumValueInclusive = false;
            this.spaceBetweenSections.Name = "spaceBetweenSections";
            this.spaceBetweenSections.Required = false;
            this.spaceBetweenSections.Value = -1E+32;
            // 
            // comboBoxControlDisplayMethod
            // 
            resources.ApplyResources(this.comboBoxControlDisplayMethod, "comboBoxControlDisplayMethod");
            this.comboBoxControlDisplayMethod.DataSource = null;
            this.comboBoxControlDisplayMethod.DefaultValue = "";
            this.comboBoxControlDisplayMethod.ErrorProviderBuddy = null;
            this.comboBoxControlDisplayMethod.Force = true;
            this.comboBoxControlDisplayMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.comboBoxControlDisplayMethod.INIComponent = null;
            this.comboBoxControlDisplayMethod.Name = "comboBoxControlDisplayMethod";
            this.comboBoxControlDisplayMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.comboBoxControlDisplayMethod.Required = true;
            this.comboBoxControlDisplayMethod.SelectedValueChanged += new System.EventHandler(this.comboBoxControlDisplayMethod_SelectedValueChanged);
            // 
            // mapPrefix
            // 
            resources.ApplyResources(this.mapPrefix, "mapPrefix");
            this.mapPrefix.DefaultValue = "";
            this.mapPrefix.ErrorProviderBuddy = null;
            this.mapPrefix.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.mapPrefix.INIComponent = null;
            this.mapPrefix.MaximumLength = 1023;
            this.mapPrefix.Name = "mapPrefix";
            this.mapPrefix.Required = false;
            this.mapPrefix.UsePasswordChars = false;
            // 
            // lineSelectionControl
            // 
            resources.ApplyResources(this.lineSelectionControl, "lineSelectionControl");
            this.lineSelectionControl.DataSource = null;
            this.lineSelectionControl.DefaultValue = "Selected lines";
            this.lineSelectionControl.ErrorProviderBuddy = null;
            this.lineSelectionControl.Force = true;
            this.lineSelectionControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomLeftRight;
            this.lineSelectionControl.INIComponent = null;
            this.lineSelectionControl.Name = "lineSelectionControl";
            this.lineSelectionControl.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.lineSelectionControl.Required = true;
            this.lineSelectionControl.SelectedValueChanged += new System.EventHandler(this.lineSelection_SelectedValueChanged);
            // 
            // zoneFile
            // 
            resources.ApplyResources(this.zoneFile, "zoneFile");
            this.zoneFile.Brightness = ((double)(0D));
            this.zoneFile.BrightnessIntEdit = this.brightnessValue;
            this.zoneFile.BrightnessTrackBar = this.brightnessTrackBar;
            this.zoneFile.ErrorProviderBuddy = null;
            this.zoneFile.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.zoneFile.INIComponent = null;
            this.zoneFile.Name = "zoneFile";
            this.zoneFile.ReverseCheckbox = this.reverse;
            this.zoneFile.Reversed = false;
            this.zoneFile.ToolTipControl = this.toolTip;
            this.zoneFile.ZoneFile = "";
            this.zoneFile.ColorZoneFileChanged += new System.EventHandler(this.zoneFile_ColorZoneFileChanged);
            // 
            // brightnessTrackBar
            // 
            this.brightnessTrackBar.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            resources.ApplyResources(this.brightnessTrackBar, "brightnessTrackBar");
            this.brightnessTrackBar.Maximum = 100;
            this.brightnessTrackBar.Minimum = -100;
            this.brightnessTrackBar.Name = "brightnessTrackBar";
            this.brightnessTrackBar.Value = 0;
            this.brightnessTrackBar.Scroll += new System.EventHandler(this.brightnessTrackBar_Scroll);
            // 
            // colorMethod
            // 
            resources.ApplyResources(this.colorMethod, "colorMethod");
            this.colorMethod.DataSource = null;
            this.colorMethod.DefaultValue = "";
            this.colorMethod.ErrorProviderBuddy = null;
            this.colorMethod.Force = true;
            this.colorMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.colorMethod.INIComponent = null;
            this.colorMethod.Name = "colorMethod";
            this.colorMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.colorMethod.SelectedValueChanged += new System.EventHandler(this.colorMethod_SelectedValueChanged);
            // 
            // surroundsControl
            // 
            resources.ApplyResources(this.surroundsControl, "surroundsControl");
            this.surroundsControl.DataSource = null;
            this.surroundsControl.DefaultValue = "";
            this.surroundsControl.ErrorProviderBuddy = null;
            this.surroundsControl.Force = true;
            this.surroundsControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.surroundsControl.INIComponent = null;
            this.surroundsControl.Name = "surroundsControl";
            this.surroundsControl.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.surroundsControl.Required = true;
            // 
            // useNegativeDepthsDown
            // 
            resources.ApplyResources(this.useNegativeDepthsDown, "useNegativeDepthsDown");
            this.useNegativeDepthsDown.ErrorProviderBuddy = null;
            this.useNegativeDepthsDown.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.useNegativeDepthsDown.INIComponent = null;
            this.useNegativeDepthsDown.Name = "useNegativeDepthsDown";
            this.useNegativeDepthsDown.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.useNegativeDepthsDown.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.useNegativeDepthsDown.CheckedChanged += new System.EventHandler(this.checkBoxControlDepthsSign_CheckedChanged);
            // 
            // depthArray
            // 
            resources.ApplyResources(this.depthArray, "depthArray");
            this.depthArray.DataSource = null;
            this.depthArray.DefaultValue = "Elevation";
            this.depthArray.ErrorProviderBuddy = null;
            this.depthArray.Force = true;
            this.depthArray.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.depthArray.INIComponent = null;
            this.depthArray.Name = "depthArray";
            this.depthArray.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.depthArray.Required = true;
            this.depthArray.SelectedValueChanged += new System.EventHandler(this.depthArray_SelectedValueChanged);
            // 
            // elevationControl
            // 
            resources.ApplyResources(this.elevationControl, "elevationControl");
            this.elevationControl.DataSource = null;
            this.elevationControl.DefaultValue = "";
            this.elevationControl.ErrorProviderBuddy = null;
            this.elevationControl.Force = true;
            this.elevationControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.elevationControl.INIComponent = null;
            this.elevationControl.Name = "elevationControl";
            this.elevationControl.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.elevationControl.SelectedValueChanged += new System.EventHandler(this.elevationControl_SelectedValueChanged);
            // 
            // depthArrayLabel
            // 
            this.depthArrayLabel.BuddyControl = this.depthArray;
            resources.ApplyResources(this.depthArrayLabel, "depthArrayLabel");
            this.depthArrayLabel.Name = "depthArrayLabel";
            // 
            // dataArrayLabel
            // 
            resources.ApplyResources(this.dataArrayLabel, "dataArrayLabel");
            this.dataArrayLabel.Name = "dataArrayLabel";
            // 
            // elevationLabel
            // 
            this.elevationLabel.BuddyControl = this.elevationControl;
            resources.ApplyResources(this.elevationLabel, "elevationLabel");
            this.elevationLabel.Name = "elevationLabel";
            // 
            // labelControlDisplayMethod
            // 
            this.labelControlDisplayMethod.BuddyControl = this.comboBoxControlDisplayMethod;
            resources.ApplyResources(this.labelControlDisplayMethod, "labelControlDisplayMethod");
            this.labelControlDisplayMethod.Name = "labelControlDisplayMethod";
            // 
            // verticalExaggerationLabel
            // 
            this.verticalExaggerationLabel.BuddyControl = this.verticalExaggerationControl;
            resources.ApplyResources(this.verticalExaggerationLabel, "verticalExaggerationLabel");
            this.verticalExaggerationLabel.Name = "verticalExaggerationLabel";
            // 
            // horizontalScaleLabel
            // 
            this.horizontalScaleLabel.BuddyControl = this.horizontalScaleControl;
            resources.ApplyResources(this.horizontalScaleLabel, "horizontalScaleLabel");
            this.horizontalScaleLabel.Name = "horizontalScaleLabel";
            // 
            // mapPrefixLabel
            // 
            this.mapPrefixLabel.BuddyControl = this.mapPrefix;
            resources.ApplyResources(this.mapPrefixLabel, "mapPrefixLabel");
            this.mapPrefixLabel.Name = "mapPrefixLabel";
            // 
            // lineSelectionLabel
            // 
            this.lineSelectionLabel.BuddyControl = this.lineSelectionControl;
            resources.ApplyResources(this.lineSelectionLabel, "lineSelectionLabel");
            this.lineSelectionLabel.Name = "lineSelectionLabel";
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.m_btnAdvanced);
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // m_btnAdvanced
            // 
            resources.ApplyResources(this.m_btnAdvanced, "m_btnAdvanced");
            this.m_btnAdvanced.Name = "m_btnAdvanced";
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
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.extentsTab);
            this.tabControl1.Controls.Add(this.displayTab);
            this.tabControl1.Controls.Add(this.gridTab);
            this.tabControl1.Controls.Add(this.mapLayoutTab);
            this.tabControl1.Controls.Add(this.profileTab);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // extentsTab
            // 
            this.extentsTab.Controls.Add(this.topElevationControl);
            this.extentsTab.Controls.Add(this.bottomElevationControl);
            this.extentsTab.Controls.Add(this.endHorizontalExtent);
            this.extentsTab.Controls.Add(this.startHorizontalExtent);
            this.extentsTab.Controls.Add(this.topElevationLabel);
            this.extentsTab.Controls.Add(this.bottomElevationLabel);
            this.extentsTab.Controls.Add(this.endHorizontalExtentLabel);
            this.extentsTab.Controls.Add(this.startHorizontalExtentLabel);
            resources.ApplyResources(this.extentsTab, "extentsTab");
            this.extentsTab.Name = "extentsTab";
            this.extentsTab.UseVisualStyleBackColor = true;
            // 
            // topElevationLabel
            // 
            this.topElevationLabel.BuddyControl = this.topElevationControl;
            resources.ApplyResources(this.topElevationLabel, "topElevationLabel");
            this.topElevationLabel.Name = "topElevationLabel";
            // 
            // bottomElevationLabel
            // 
            this.bottomElevationLabel.BuddyControl = this.bottomElevationControl;
            resources.ApplyResources(this.bottomElevationLabel, "bottomElevationLabel");
            this.bottomElevationLabel.Name = "bottomElevationLabel";
            // 
            // endHorizontalExtentLabel
            // 
            this.endHorizontalExtentLabel.BuddyControl = this.endHorizontalExtent;
            resources.ApplyResources(this.endHorizontalExtentLabel, "endHorizontalExtentLabel");
            this.endHorizontalExtentLabel.Name = "endHorizontalExtentLabel";
            // 
            // startHorizontalExtentLabel
            // 
            this.startHorizontalExtentLabel.BuddyControl = this.startHorizontalExtent;
            resources.ApplyResources(this.startHorizontalExtentLabel, "startHorizontalExtentLabel");
            this.startHorizontalExtentLabel.Name = "startHorizontalExtentLabel";
            // 
            // displayTab
            // 
            this.displayTab.Controls.Add(this.brightnessValue);
            this.displayTab.Controls.Add(this.pixelView);
            this.displayTab.Controls.Add(this.brightnessLabel);
            this.displayTab.Controls.Add(this.reverse);
            this.displayTab.Controls.Add(this.brightnessTrackBar);
            this.displayTab.Controls.Add(this.displayChannelLabel);
            this.displayTab.Controls.Add(this.displayChannel);
            this.displayTab.Controls.Add(this.zoneFile);
            this.displayTab.Controls.Add(this.zoneFileLabel);
            this.displayTab.Controls.Add(this.labelControl1);
            this.displayTab.Controls.Add(this.colorMethod);
            resources.ApplyResources(this.displayTab, "displayTab");
            this.displayTab.Name = "displayTab";
            this.displayTab.UseVisualStyleBackColor = true;
            // 
            // brightnessLabel
            // 
            this.brightnessLabel.BuddyControl = this.brightnessTrackBar;
            resources.ApplyResources(this.brightnessLabel, "brightnessLabel");
            this.brightnessLabel.Name = "brightnessLabel";
            // 
            // displayChannelLabel
            // 
            this.displayChannelLabel.BuddyControl = this.displayChannel;
            resources.ApplyResources(this.displayChannelLabel, "displayChannelLabel");
            this.displayChannelLabel.Name = "displayChannelLabel";
            // 
            // displayChannel
            // 
            this.displayChannel.DataSource = null;
            this.displayChannel.DefaultValue = "";
            this.displayChannel.ErrorProviderBuddy = null;
            resources.ApplyResources(this.displayChannel, "displayChannel");
            this.displayChannel.Force = false;
            this.displayChannel.INIComponent = null;
            this.displayChannel.Name = "displayChannel";
            this.displayChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.displayChannel.SelectedValueChanged += new System.EventHandler(this.displayChannel_SelectedValueChanged);
            // 
            // zoneFileLabel
            // 
            this.zoneFileLabel.BuddyControl = this.zoneFile;
            resources.ApplyResources(this.zoneFileLabel, "zoneFileLabel");
            this.zoneFileLabel.Name = "zoneFileLabel";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.colorMethod;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // gridTab
            // 
            this.gridTab.Controls.Add(this.advancedGriddingOptionsButton);
            this.gridTab.Controls.Add(this.editRealControlCellSizeX);
            this.gridTab.Controls.Add(this.labelControlCellSizeZ);
            this.gridTab.Controls.Add(this.labelControlCellSizeX);
            this.gridTab.Controls.Add(this.editRealControlCellSizeZ);
            this.gridTab.Controls.Add(this.comboBoxControlDisplayMethod);
            this.gridTab.Controls.Add(this.labelControlDisplayMethod);
            resources.ApplyResources(this.gridTab, "gridTab");
            this.gridTab.Name = "gridTab";
            this.gridTab.UseVisualStyleBackColor = true;
            // 
            // advancedGriddingOptionsButton
            // 
            resources.ApplyResources(this.advancedGriddingOptionsButton, "advancedGriddingOptionsButton");
            this.advancedGriddingOptionsButton.BackColor = System.Drawing.SystemColors.Control;
            this.advancedGriddingOptionsButton.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.advancedGriddingOptionsButton.Name = "advancedGriddingOptionsButton";
            this.advancedGriddingOptionsButton.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.advancedGriddingOptionsButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.advancedGriddingOptionsButton.UseVisualStyleBackColor = true;
            this.advancedGriddingOptionsButton.Click += new System.EventHandler(this.advancedGriddingOptionsButton_Click);
            // 
            // labelControlCellSizeZ
            // 
            this.labelControlCellSizeZ.BuddyControl = this.editRealControlCellSizeZ;
            resources.ApplyResources(this.labelControlCellSizeZ, "labelControlCellSizeZ");
            this.labelControlCellSizeZ.Name = "labelControlCellSizeZ";
            // 
            // labelControlCellSizeX
            // 
            this.labelControlCellSizeX.BuddyControl = this.editRealControlCellSizeX;
            resources.ApplyResources(this.labelControlCellSizeX, "labelControlCellSizeX");
            this.labelControlCellSizeX.Name = "labelControlCellSizeX";
            // 
            // mapLayoutTab
            // 
            this.mapLayoutTab.Controls.Add(this.spaceBetweenSections);
            this.mapLayoutTab.Controls.Add(this.spaceBetweenSectionsLabel);
            this.mapLayoutTab.Controls.Add(this.topMarginLabel);
            this.mapLayoutTab.Controls.Add(this.topMarginControl);
            this.mapLayoutTab.Controls.Add(this.leftMarginLabel);
            this.mapLayoutTab.Controls.Add(this.leftMarginControl);
            this.mapLayoutTab.Controls.Add(this.bottomMarginLabel);
            this.mapLayoutTab.Controls.Add(this.bottomMarginControl);
            this.mapLayoutTab.Controls.Add(this.rightMarginLabel);
            this.mapLayoutTab.Controls.Add(this.rightMarginControl);
            this.mapLayoutTab.Controls.Add(this.widthLabel);
            this.mapLayoutTab.Controls.Add(this.widthControl);
            this.mapLayoutTab.Controls.Add(this.heightLabel);
            this.mapLayoutTab.Controls.Add(this.heightControl);
            resources.ApplyResources(this.mapLayoutTab, "mapLayoutTab");
            this.mapLayoutTab.Name = "mapLayoutTab";
            this.mapLayoutTab.UseVisualStyleBackColor = true;
            // 
            // spaceBetweenSectionsLabel
            // 
            this.spaceBetweenSectionsLabel.BuddyControl = this.spaceBetweenSections;
            resources.ApplyResources(this.spaceBetweenSectionsLabel, "spaceBetweenSectionsLabel");
            this.spaceBetweenSectionsLabel.Name = "spaceBetweenSectionsLabel";
            // 
            // topMarginLabel
            // 
            this.topMarginLabel.BuddyControl = this.topMarginControl;
            resources.ApplyResources(this.topMarginLabel, "topMarginLabel");
            this.topMarginLabel.Name = "topMarginLabel";
            // 
            // leftMarginLabel
            // 
            this.leftMarginLabel.BuddyControl = this.leftMarginControl;
            resources.ApplyResources(this.leftMarginLabel, "leftMarginLabel");
            this.leftMarginLabel.Name = "leftMarginLabel";
            // 
            // bottomMarginLabel
            // 
            this.bottomMarginLabel.BuddyControl = this.bottomMarginControl;
            resources.ApplyResources(this.bottomMarginLabel, "bottomMarginLabel");
            this.bottomMarginLabel.Name = "bottomMarginLabel";
            // 
            // rightMarginLabel
            // 
            this.rightMarginLabel.BuddyControl = this.rightMarginControl;
            resources.ApplyResources(this.rightMarginLabel, "rightMarginLabel");
            this.rightMarginLabel.Name = "rightMarginLabel";
            // 
            // widthLabel
            // 
            this.widthLabel.BuddyControl = this.widthControl;
            resources.ApplyResources(this.widthLabel, "widthLabel");
            this.widthLabel.Name = "widthLabel";
            // 
            // heightLabel
            // 
            this.heightLabel.BuddyControl = this.heightControl;
            resources.ApplyResources(this.heightLabel, "heightLabel");
            this.heightLabel.Name = "heightLabel";
            // 
            // profileTab
            // 
            this.profileTab.Controls.Add(this.symbolFillColour);
            this.profileTab.Controls.Add(this.symbolFillColourLabel);
            this.profileTab.Controls.Add(this.symbolEdgeColour);
            this.profileTab.Controls.Add(this.symbolEdgeColourLabel);
            this.profileTab.Controls.Add(this.symbolSizeLabel);
            this.profileTab.Controls.Add(this.symbolSize);
            this.profileTab.Controls.Add(this.lineColour);
            this.profileTab.Controls.Add(this.lineColourLabel);
            this.profileTab.Controls.Add(this.lineThicknessLabel);
            this.profileTab.Controls.Add(this.lineThickness);
            this.profileTab.Controls.Add(this.topographyLabel);
            this.profileTab.Controls.Add(this.topographyControl);
            this.profileTab.Controls.Add(this.plotLocationSymbols);
            this.profileTab.Controls.Add(this.plotTopOfSection);
            resources.ApplyResources(this.profileTab, "profileTab");
            this.profileTab.Name = "profileTab";
            this.profileTab.UseVisualStyleBackColor = true;
            // 
            // surroundsLabel
            // 
            this.surroundsLabel.BuddyControl = this.surroundsControl;
            resources.ApplyResources(this.surroundsLabel, "surroundsLabel");
            this.surroundsLabel.Name = "surroundsLabel";
            // 
            // notSelectedChannels
            // 
            this.notSelectedChannels.FormattingEnabled = true;
            resources.ApplyResources(this.notSelectedChannels, "notSelectedChannels");
            this.notSelectedChannels.Name = "notSelectedChannels";
            this.notSelectedChannels.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            // 
            // selectedChannels
            // 
            this.selectedChannels.FormattingEnabled = true;
            resources.ApplyResources(this.selectedChannels, "selectedChannels");
            this.selectedChannels.Name = "selectedChannels";
            this.selectedChannels.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            // 
            // addButton
            // 
            resources.ApplyResources(this.addButton, "addButton");
            this.addButton.Name = "addButton";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.addButton_MouseClick);
            // 
            // removeButton
            // 
            resources.ApplyResources(this.removeButton, "removeButton");
            this.removeButton.Name = "removeButton";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.removeButton_MouseClick);
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "SECTION";

            gsColorParameter10.BuddyControl = this.lineColour;
            gsColorParameter10.DefaultValue = System.Drawing.Color.Black;
            gsColorParameter10.HelpDescription = "(none)";
            gsColorParameter10.Name = "TOP_PROFILE_LINE_COLOUR";
            gsColorParameter11.BuddyControl = this.symbolEdgeColour;
            gsColorParameter11.DefaultValue = System.Drawing.Color.Black;
            gsColorParameter11.HelpDescription = "(none)";
            gsColorParameter11.Name = "LOCATION_SYMBOL_EDGE_COLOUR";
            gsColorParameter12.BuddyControl = this.symbolFillColour;
            gsColorParameter12.DefaultValue = System.Drawing.Color.Transparent;
            gsColorParameter12.HelpDescription = "(none)";
            gsColorParameter12.Name = "LOCATION_SYMBOL_FILL_COLOUR";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[] {
            gsColorParameter10,
            gsColorParameter11,
            gsColorParameter12};
            intParameter7.BuddyControl = null;
            intParameter7.DefaultValue = 0;
            intParameter7.HelpDescription = "(none)";
            intParameter7.Name = "DATA_SOURCE";
            intParameter8.BuddyControl = null;
            intParameter8.DefaultValue = 0;
            intParameter8.HelpDescription = "(none)";
            intParameter8.Name = "SECTIONS_IN_MAP";
            intParameter9.BuddyControl = this.reverse;
            intParameter9.DefaultValue = 0;
            intParameter9.HelpDescription = "(none)";
            intParameter9.Name = "REVERSED";
            intParameter10.BuddyControl = this.pixelView;
            intParameter10.DefaultValue = 0;
            intParameter10.HelpDescription = "(none)";
            intParameter10.Name = "PIXEL";
            intParameter11.BuddyControl = this.brightnessValue;
            intParameter11.DefaultValue = 0;
            intParameter11.HelpDescription = "(none)";
            intParameter11.Name = "BRIGHTNESS";
            intParameter12.BuddyControl = this.plotTopOfSection;
            intParameter12.DefaultValue = 0;
            intParameter12.HelpDescription = "(none)";
            intParameter12.Name = "PLOT_TOP_PROFILE";
            intParameter13.BuddyControl = this.plotLocationSymbols;
            intParameter13.DefaultValue = 0;
            intParameter13.HelpDescription = "(none)";
            intParameter13.Name = "PLOT_LOCATION_SYMBOLS";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
            intParameter7,
            intParameter8,
            intParameter9,
            intParameter10,
            intParameter11,
            intParameter12,
            intParameter13};
            realParameter20.BuddyControl = this.horizontalScaleControl;
            realParameter20.DefaultValue = -1E+32;
            realParameter20.HelpDescription = "(none)";
            realParameter20.Name = "SCALE";
            realParameter21.BuddyControl = this.verticalExaggerationControl;
            realParameter21.DefaultValue = ((double)(1D));
            realParameter21.HelpDescription = "(none)";
            realParameter21.Name = "VERTICAL_EXAG";
            realParameter22.BuddyControl = this.startHorizontalExtent;
            realParameter22.DefaultValue = -1E+32;
            realParameter22.HelpDescription = "(none)";
            realParameter22.Name = "WINDOW_START";
            realParameter23.BuddyControl = this.endHorizontalExtent;
            realParameter23.DefaultValue = -1E+32;
            realParameter23.HelpDescription = "(none)";
            realParameter23.Name = "WINDOW_END";
            realParameter24.BuddyControl = this.topElevationControl;
            realParameter24.DefaultValue = -1E+32;
            realParameter24.HelpDescription = "(none)";
            realParameter24.Name = "TOP_ELEVATION";
            realParameter25.BuddyControl = this.bottomElevationControl;
            realParameter25.DefaultValue = -1E+32;
            realParameter25.HelpDescription = "(none)";
            realParameter25.Name = "BOTTOM_ELEVATION";
            realParameter26.BuddyControl = this.editRealControlCellSizeX;
            realParameter26.DefaultValue = -1E+32;
            realParameter26.HelpDescription = "(none)";
            realParameter26.Name = "CELLSIZE_X";
            realParameter27.BuddyControl = this.editRealControlCellSizeZ;
            realParameter27.DefaultValue = -1E+32;
            realParameter27.HelpDescription = "(none)";
            realParameter27.Name = "CELLSIZE_Z";
            realParameter28.BuddyControl = this.widthControl;
            realParameter28.DefaultValue = -1E+32;
            realParameter28.HelpDescription = "(none)";
            realParameter28.Name = "WIDTH_CM";
            realParameter29.BuddyControl = this.heightControl;
            realParameter29.DefaultValue = -1E+32;
            realParameter29.HelpDescription = "(none)";
            realParameter29.Name = "HEIGHT_CM";
            realParameter30.BuddyControl = this.topMarginControl;
            realParameter30.DefaultValue = ((double)(4D));
            realParameter30.HelpDescription = "(none)";
            realParameter30.Name = "TOP_MARGIN_CM";
            realParameter31.BuddyControl = this.bottomMarginControl;
            realParameter31.DefaultValue = ((double)(2D));
            realParameter31.HelpDescription = "(none)";
            realParameter31.Name = "BOTTOM_MARGIN_CM";
            realParameter32.BuddyControl = this.leftMarginControl;
            realParameter32.DefaultValue = ((double)(2D));
            realParameter32.HelpDescription = "(none)";
            realParameter32.Name = "LEFT_MARGIN_CM";
            realParameter33.BuddyControl = this.rightMarginControl;
            realParameter33.DefaultValue = ((double)(2D));
            realParameter33.HelpDescription = "(none)";
            realParameter33.Name = "RIGHT_MARGIN_CM";
            realParameter34.BuddyControl = this.spaceBetweenSections;
            realParameter34.DefaultValue = ((double)(2D));
            realParameter34.HelpDescription = "(none)";
            realParameter34.Name = "MARGIN_BETWEEN_SECTIONS_CM";
            realParameter35.BuddyControl = this.lineThickness;
            realParameter35.DefaultValue = ((double)(0.5D));
            realParameter35.HelpDescription = "(none)";
            realParameter35.Name = "TOP_PROFILE_LINE_THICKNESS";
            realParameter36.BuddyControl = this.symbolSize;
            realParameter36.DefaultValue = ((double)(1D));
            realParameter36.HelpDescription = "(none)";
            realParameter36.Name = "LOCATION_SYMBOL_SIZE";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
            realParameter20,
            realParameter21,
            realParameter22,
            realParameter23,
            realParameter24,
            realParameter25,
            realParameter26,
            realParameter27,
            realParameter28,
            realParameter29,
            realParameter30,
            realParameter31,
            realParameter32,
            realParameter33,
            realParameter34,
            realParameter35,
            realParameter36};
            stringParameter10.BuddyControl = null;
            stringParameter10.DefaultValue = "";
            stringParameter10.HelpDescription = "(none)";
            stringParameter10.Name = "DATA";
            stringParameter11.BuddyControl = this.comboBoxControlDisplayMethod;
            stringParameter11.DefaultValue = "MINCURV_GRIDDING";
            stringParameter11.HelpDescription = "(none)";
            stringParameter11.Name = "DISPLAY_METHOD";
            stringParameter12.BuddyControl = null;
            stringParameter12.DefaultValue = "landscape letter";
            stringParameter12.HelpDescription = "(none)";
            stringParameter12.Name = "TEMPLATE";
            stringParameter13.BuddyControl = this.mapPrefix;
            stringParameter13.DefaultValue = "";
            stringParameter13.HelpDescription = "(none)";
            stringParameter13.Name = "PREFIX";
            stringParameter14.BuddyControl = this.lineSelectionControl;
            stringParameter14.DefaultValue = "S";
            stringParameter14.HelpDescription = "(none)";
            stringParameter14.Name = "LINES";
            stringParameter15.BuddyControl = this.zoneFile;
            stringParameter15.DefaultValue = "";
            stringParameter15.HelpDescription = "(none)";
            stringParameter15.Name = "TABLE";
            stringParameter16.BuddyControl = this.colorMethod;
            stringParameter16.DefaultValue = "3";
            stringParameter16.HelpDescription = "(none)";
            stringParameter16.Name = "METHOD";
            stringParameter17.BuddyControl = this.surroundsControl;
            stringParameter17.DefaultValue = "1";
            stringParameter17.HelpDescription = "(none)";
            stringParameter17.Name = "SURROUNDS";
            stringParameter18.BuddyControl = null;
            stringParameter18.DefaultValue = "";
            stringParameter18.HelpDescription = "(none)";
            stringParameter18.Name = "GRIDS";
            stringParameter19.BuddyControl = this.topographyControl;
            stringParameter19.DefaultValue = "";
            stringParameter19.HelpDescription = "(none)";
            stringParameter19.Name = "TOPOGRAPHY";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
            stringParameter10,
            stringParameter11,
            stringParameter12,
            stringParameter13,
            stringParameter14,
            stringParameter15,
            stringParameter16,
            stringParameter17,
            stringParameter18,
            stringParameter19};
            // 
            // iniCDI
            // 
            this.iniCDI.ContainerControl = this;
            this.iniCDI.GroupName = "CDI";
            this.iniCDI.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter14.BuddyControl = this.useNegativeDepthsDown;
            intParameter14.DefaultValue = 0;
            intParameter14.HelpDescription = "(none)";
            intParameter14.Name = "NEGATIVE_DEPTHS_DOWN";
            this.iniCDI.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
            intParameter14};
            this.iniCDI.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter20.BuddyControl = this.depthArray;
            stringParameter20.DefaultValue = "Depth";
            stringParameter20.HelpDescription = "(none)";
            stringParameter20.Name = "DEPTH_ARRAY_CHAN";
            stringParameter21.BuddyControl = this.elevationControl;
            stringParameter21.DefaultValue = "Elevation";
            stringParameter21.HelpDescription = "(none)";
            stringParameter21.Name = "ELEVATION_CHAN";
            this.iniCDI.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
            stringParameter20,
            stringParameter21};
            // 
            // symbolFillColour
            // 
            resources.ApplyResources(this.symbolFillColour, "symbolFillColour");
            this.symbolFillColour.BackColor = System.Drawing.Color.Transparent;
            this.symbolFillColour.DefaultValue = System.Drawing.SystemColors.Control;
            this.symbolFillColour.ErrorProviderBuddy = null;
            this.symbolFillColour.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.symbolFillColour.INIComponent = null;
            this.symbolFillColour.Name = "symbolFillColour";
            // 
            // symbolFillColourLabel
            // 
            this.symbolFillColourLabel.BuddyControl = this.symbolFillColour;
            resources.ApplyResources(this.symbolFillColourLabel, "symbolFillColourLabel");
            this.symbolFillColourLabel.Name = "symbolFillColourLabel";
            // 
            // symbolEdgeColour
            // 
            resources.ApplyResources(this.symbolEdgeColour, "symbolEdgeColour");
            this.symbolEdgeColour.DefaultValue = System.Drawing.SystemColors.Control;
            this.symbolEdgeColour.ErrorProviderBuddy = null;
            this.symbolEdgeColour.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.symbolEdgeColour.INIComponent = null;
            this.symbolEdgeColour.Name = "symbolEdgeColour";
            // 
            // symbolEdgeColourLabel
            // 
            this.symbolEdgeColourLabel.BuddyControl = this.symbolEdgeColour;
            resources.ApplyResources(this.symbolEdgeColourLabel, "symbolEdgeColourLabel");
            this.symbolEdgeColourLabel.Name = "symbolEdgeColourLabel";
            // 
            // symbolSizeLabel
            // 
            this.symbolSizeLabel.BuddyControl = this.symbolSize;
            resources.ApplyResources(this.symbolSizeLabel, "symbolSizeLabel");
            this.symbolSizeLabel.Name = "symbolSizeLabel";
            // 
            // symbolSize
            // 
            resources.ApplyResources(this.symbolSize, "symbolSize");
            this.symbolSize.ErrorProviderBuddy = null;
            this.symbolSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.symbolSize.INIComponent = null;
            this.symbolSize.MaximumLength = 32767;
            this.symbolSize.MinimumValue = 0D;
            this.symbolSize.MinimumValueInclusive = false;
            this.symbolSize.Name = "symbolSize";
            this.symbolSize.Value = -1E+32;
            // 
            // lineColour
            // 
            resources.ApplyResources(this.lineColour, "lineColour");
            this.lineColour.DefaultValue = System.Drawing.SystemColors.Control;
            this.lineColour.ErrorProviderBuddy = null;
            this.lineColour.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.lineColour.INIComponent = null;
            this.lineColour.Name = "lineColour";
            // 
            // lineColourLabel
            // 
            this.lineColourLabel.BuddyControl = this.lineColour;
            resources.ApplyResources(this.lineColourLabel, "lineColourLabel");
            this.lineColourLabel.Name = "lineColourLabel";
            // 
            // lineThicknessLabel
            // 
            this.lineThicknessLabel.BuddyControl = this.lineThickness;
            resources.ApplyResources(this.lineThicknessLabel, "lineThicknessLabel");
            this.lineThicknessLabel.Name = "lineThicknessLabel";
            // 
            // lineThickness
            // 
            resources.ApplyResources(this.lineThickness, "lineThickness");
            this.lineThickness.ErrorProviderBuddy = null;
            this.lineThickness.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.lineThickness.INIComponent = null;
            this.lineThickness.MaximumLength = 32767;
            this.lineThickness.MinimumValue = 0D;
            this.lineThickness.MinimumValueInclusive = false;
            this.lineThickness.Name = "lineThickness";
            this.lineThickness.Value = -1E+32;
            // 
            // topographyLabel
            // 
            this.topographyLabel.BuddyControl = this.topographyControl;
            resources.ApplyResources(this.topographyLabel, "topographyLabel");
            this.topographyLabel.Name = "topographyLabel";
            // 
            // topographyControl
            // 
            resources.ApplyResources(this.topographyControl, "topographyControl");
            this.topographyControl.DataSource = null;
            this.topographyControl.DefaultValue = "";
            this.topographyControl.ErrorProviderBuddy = null;
            this.topographyControl.Force = true;
            this.topographyControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomRight;
            this.topographyControl.INIComponent = null;
            this.topographyControl.Name = "topographyControl";
            this.topographyControl.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            // 
            // plotLocationSymbols
            // 
            resources.ApplyResources(this.plotLocationSymbols, "plotLocationSymbols");
            this.plotLocationSymbols.ErrorProviderBuddy = null;
            this.plotLocationSymbols.INIComponent = null;
            this.plotLocationSymbols.Name = "plotLocationSymbols";
            this.plotLocationSymbols.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.plotLocationSymbols.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.plotLocationSymbols.CheckedChanged += new System.EventHandler(this.plotLocationSymbols_CheckedChanged);
            // 
            // plotTopOfSection
            // 
            resources.ApplyResources(this.plotTopOfSection, "plotTopOfSection");
            this.plotTopOfSection.ErrorProviderBuddy = null;
            this.plotTopOfSection.INIComponent = null;
            this.plotTopOfSection.Name = "plotTopOfSection";
            this.plotTopOfSection.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.plotTopOfSection.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.plotTopOfSection.CheckedChanged += new System.EventHandler(this.plotTopOfSection_CheckedChanged);
            // 
            // MultiparameterSection
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.selectedChannels);
            this.Controls.Add(this.notSelectedChannels);
            this.Controls.Add(this.surroundsLabel);
            this.Controls.Add(this.surroundsControl);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.lineSelectionControl);
            this.Controls.Add(this.verticalExaggerationLabel);
            this.Controls.Add(this.horizontalScaleLabel);
            this.Controls.Add(this.mapPrefixLabel);
            this.Controls.Add(this.lineSelectionLabel);
            this.Controls.Add(this.useNegativeDepthsDown);
            this.Controls.Add(this.mapPrefix);
            this.Controls.Add(this.verticalExaggerationControl);
            this.Controls.Add(this.horizontalScaleControl);
            this.Controls.Add(this.depthArray);
            this.Controls.Add(this.elevationLabel);
            this.Controls.Add(this.depthArrayLabel);
            this.Controls.Add(this.dataArrayLabel);
            this.Controls.Add(this.elevationControl);
            this.HelpTopicID = "geogxnet.Ixritra_GX_SectionTools_Multiparameter";
            this.Name = "MultiparameterSection";
            this.m_panelButtons.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.extentsTab.ResumeLayout(false);
            this.extentsTab.PerformLayout();
            this.displayTab.ResumeLayout(false);
            this.displayTab.PerformLayout();
            this.gridTab.ResumeLayout(false);
            this.gridTab.PerformLayout();
            this.mapLayoutTab.ResumeLayout(false);
            this.mapLayoutTab.PerformLayout();
            this.profileTab.ResumeLayout(false);
            this.profileTab.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
