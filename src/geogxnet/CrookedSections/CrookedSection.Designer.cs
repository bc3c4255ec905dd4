using System;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;

using System.ComponentModel;
using Ixritra.DotNetTools;
using Ixritra.GX.Controls;
using Ixritra.GX;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.CrookedSections
{
    public partial class CrookedSection : BaseForm
    {
        /// <summary>
        /// Builds the dialog; each ini parameter binds a control to a saved setting by name under
        /// group SECTION or CDI.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrookedSection));
            Ixritra.GX.Controls.GSColorParameter gsColorParameter1 = new Ixritra.GX.Controls.GSColorParameter();
            Ixritra.GX.Controls.GSColorParameter gsColorParameter2 = new Ixritra.GX.Controls.GSColorParameter();
            Ixritra.GX.Controls.GSColorParameter gsColorParameter3 = new Ixritra.GX.Controls.GSColorParameter();
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter3 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter4 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter5 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter6 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter7 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter2 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter3 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter4 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter5 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter6 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter7 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter8 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter9 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter10 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter11 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter12 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter13 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter14 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter15 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter16 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter17 = new Ixritra.GX.Controls.RealParameter();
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
            Ixritra.GX.Controls.IntParameter intParameter8 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.StringParameter stringParameter12 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter13 = new Ixritra.GX.Controls.StringParameter();
            this.sectionsSource = new Ixritra.GX.Controls.DualChoiceRadioControl();
            this.sectionsPerMap = new Ixritra.GX.Controls.EditIntControl();
            this.reverse = new Ixritra.GX.Controls.CheckBoxControl();
            this.pixelView = new Ixritra.GX.Controls.CheckBoxControl();
            this.brightnessValue = new Ixritra.GX.Controls.EditIntControl();
            this.plotTopOfSection = new Ixritra.GX.Controls.CheckBoxControl();
            this.plotLocationSymbols = new Ixritra.GX.Controls.CheckBoxControl();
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
            this.dataArray = new Ixritra.GX.Controls.ComboBoxControl();
            this.comboBoxControlDisplayMethod = new Ixritra.GX.Controls.ComboBoxControl();
            this.prefix = new Ixritra.GX.Controls.EditStringControl();
            this.lineSelectionControl = new Ixritra.GX.Controls.ComboBoxControl();
            this.zoneFile = new Ixritra.GX.Controls.ColorZoneEditControl();
            this.brightnessTrackBar = new Ixritra.GX.Controls.TrackBar();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.colorMethod = new Ixritra.GX.Controls.ComboBoxControl();
            this.surroundsControl = new Ixritra.GX.Controls.ComboBoxControl();
            this.gridFilesControl = new Ixritra.GX.Controls.FileEditControl();
            this.alignment = new Ixritra.GX.Controls.ComboBoxControl();
            this.topographyControl = new Ixritra.GX.Controls.ComboBoxControl();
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
            this.alignmentLabel = new Ixritra.GX.Controls.LabelControl();
            this.topElevationLabel = new Ixritra.GX.Controls.LabelControl();
            this.bottomElevationLabel = new Ixritra.GX.Controls.LabelControl();
            this.endHorizontalExtentLabel = new Ixritra.GX.Controls.LabelControl();
            this.startHorizontalExtentLabel = new Ixritra.GX.Controls.LabelControl();
            this.displayTab = new System.Windows.Forms.TabPage();
            this.brightnessLabel = new Ixritra.GX.Controls.LabelControl();
            this.zoneFileLabel = new Ixritra.GX.Controls.LabelControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.gridTab = new System.Windows.Forms.TabPage();
            this.advancedGriddingOptionsButton = new Ixritra.GX.Controls.ButtonControl();
            this.labelControlCellSizeZ = new Ixritra.GX.Controls.LabelControl();
            this.labelControlCellSizeX = new Ixritra.GX.Controls.LabelControl();
            this.mapLayoutTab = new System.Windows.Forms.TabPage();
            this.topMarginLabel = new Ixritra.GX.Controls.LabelControl();
            this.spaceBetweenSectionsLabel = new Ixritra.GX.Controls.LabelControl();
            this.leftMarginLabel = new Ixritra.GX.Controls.LabelControl();
            this.bottomMarginLabel = new Ixritra.GX.Controls.LabelControl();
            this.rightMarginLabel = new Ixritra.GX.Controls.LabelControl();
            this.widthLabel = new Ixritra.GX.Controls.LabelControl();
            this.heightLabel = new Ixritra.GX.Controls.LabelControl();
            this.profileTab = new System.Windows.Forms.TabPage();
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
            this.sourceLabel = new Ixritra.GX.Controls.LabelControl();
            this.surroundsLabel = new Ixritra.GX.Controls.LabelControl();
            this.gridFilesLabel = new Ixritra.GX.Controls.LabelControl();
            this.sectionsPerMapLabel = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.iniCDI = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.extentsTab.SuspendLayout();
            this.displayTab.SuspendLayout();
            this.gridTab.SuspendLayout();
            this.mapLayoutTab.SuspendLayout();
            this.profileTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // sectionsSource
            // 
            resources.ApplyResources(this.sectionsSource, "sectionsSource");
            this.sectionsSource.EqualColumnWidths = false;
            this.sectionsSource.ErrorProviderBuddy = null;
            this.sectionsSource.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.sectionsSource.INIComponent = null;
            this.sectionsSource.Name = "sectionsSource";
            this.sectionsSource.ReadOnly = false;
            this.sectionsSource.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.sectionsSource.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.sectionsSource.CheckedChanged += new System.EventHandler(sectionsSource_CheckedChanged);
            // 
            // sectionsPerMap
            // 
            resources.ApplyResources(this.sectionsPerMap, "sectionsPerMap");
            this.sectionsPerMap.DefaultValue = -2147483647;
            this.sectionsPerMap.ErrorProviderBuddy = null;
            this.sectionsPerMap.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.sectionsPerMap.INIComponent = null;
            this.sectionsPerMap.MaximumLength = 32767;
            this.sectionsPerMap.MaximumValue = -2147483647;
            this.sectionsPerMap.MinimumValue = 1;
            this.sectionsPerMap.Name = "sectionsPerMap";
            this.sectionsPerMap.Required = false;
            this.sectionsPerMap.Value = -2147483647;
            this.sectionsPerMap.ValueChanged += new System.EventHandler(sectionsPerMap_ValueChanged);
            // 
            // reverse
            // 
            resources.ApplyResources(this.reverse, "reverse");
            this.reverse.ErrorProviderBuddy = null;
            this.reverse.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.reverse.INIComponent = null;
            this.reverse.Name = "reverse";
            this.reverse.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.reverse.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // pixelView
            // 
            resources.ApplyResources(this.pixelView, "pixelView");
            this.pixelView.ErrorProviderBuddy = null;
            this.pixelView.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.pixelView.INIComponent = null;
            this.pixelView.Name = "pixelView";
            this.pixelView.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.pixelView.RealMinimumSize = new System.Drawing.Size(0, 0);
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
            // 
            // plotTopOfSection
            // 
            resources.ApplyResources(this.plotTopOfSection, "plotTopOfSection");
            this.plotTopOfSection.ErrorProviderBuddy = null;
            this.plotTopOfSection.INIComponent = null;
            this.plotTopOfSection.Name = "plotTopOfSection";
            this.plotTopOfSection.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.plotTopOfSection.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.plotTopOfSection.CheckedChanged += new System.EventHandler(plotTopOfSection_CheckedChanged);
            // 
            // plotLocationSymbols
            // 
            resources.ApplyResources(this.plotLocationSymbols, "plotLocationSymbols");
            this.plotLocationSymbols.ErrorProviderBuddy = null;
            this.plotLocationSymbols.INIComponent = null;
            this.plotLocationSymbols.Name = "plotLocationSymbols";
            this.plotLocationSymbols.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.plotLocationSymbols.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.plotLocationSymbols.CheckedChanged += new System.EventHandler(plotLocationSymbols_CheckedChanged);
            // 
            // horizontalScaleControl
            // 
            resources.ApplyResources(this.horizontalScaleControl, "horizontalScaleControl");
            this.horizontalScaleControl.BitmapButton = true;
            this.horizontalScaleControl.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.horizontalScaleControl.ErrorProviderBuddy = null;
            this.horizontalScaleControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.horizontalScaleControl.INIComponent = null;
            this.horizontalScaleControl.MaximumLength = 32767;
            this.horizontalScaleControl.MinimumValue = 0D;
            this.horizontalScaleControl.MinimumValueInclusive = false;
            this.horizontalScaleControl.Name = "horizontalScaleControl";
            this.horizontalScaleControl.Value = -1E+32D;
            this.horizontalScaleControl.BtnClick += new System.EventHandler(this.editRealControlHorizontalScale_BtnClick);
            this.horizontalScaleControl.TextBoxLeave += new System.EventHandler(this.editRealControlHorizontalScale_Leave);
            // 
            // verticalExaggerationControl
            // 
            resources.ApplyResources(this.verticalExaggerationControl, "verticalExaggerationControl");
            this.verticalExaggerationControl.BitmapButton = true;
            this.verticalExaggerationControl.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.verticalExaggerationControl.ErrorProviderBuddy = null;
            this.verticalExaggerationControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.verticalExaggerationControl.INIComponent = null;
            this.verticalExaggerationControl.MaximumLength = 32767;
            this.verticalExaggerationControl.MaximumValueInclusive = false;
            this.verticalExaggerationControl.MinimumValue = 0D;
            this.verticalExaggerationControl.MinimumValueInclusive = false;
            this.verticalExaggerationControl.Name = "verticalExaggerationControl";
            this.verticalExaggerationControl.Required = false;
            this.verticalExaggerationControl.Value = -1E+32D;
            this.verticalExaggerationControl.BtnClick += new System.EventHandler(this.editRealControlVerticalExaggeration_BtnClick);
            this.verticalExaggerationControl.TextBoxLeave += new System.EventHandler(this.editRealControlVerticalExaggeration_Leave);
            // 
            // startHorizontalExtent
            // 
            resources.ApplyResources(this.startHorizontalExtent, "startHorizontalExtent");
            this.startHorizontalExtent.BitmapButton = true;
            this.startHorizontalExtent.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.startHorizontalExtent.ErrorProviderBuddy = null;
            this.startHorizontalExtent.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.startHorizontalExtent.INIComponent = null;
            this.startHorizontalExtent.MaximumLength = 32767;
            this.startHorizontalExtent.Name = "startHorizontalExtent";
            this.startHorizontalExtent.Required = false;
            this.startHorizontalExtent.Value = -1E+32D;
            this.startHorizontalExtent.BtnClick += new System.EventHandler(this.startHorizontalExtent_BtnClick);
            // 
            // endHorizontalExtent
            // 
            resources.ApplyResources(this.endHorizontalExtent, "endHorizontalExtent");
            this.endHorizontalExtent.BitmapButton = true;
            this.endHorizontalExtent.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.endHorizontalExtent.ErrorProviderBuddy = null;
            this.endHorizontalExtent.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.endHorizontalExtent.INIComponent = null;
            this.endHorizontalExtent.MaximumLength = 32767;
            this.endHorizontalExtent.Name = "endHorizontalExtent";
            this.endHorizontalExtent.Required = false;
            this.endHorizontalExtent.Value = -1E+32D;
            this.endHorizontalExtent.BtnClick += new System.EventHandler(this.endHorizontalExtent_BtnClick);
            // 
            // topElevationControl
            // 
            resources.ApplyResources(this.topElevationControl, "topElevationControl");
            this.topElevationControl.BitmapButton = true;
            this.topElevationControl.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.topElevationControl.ErrorProviderBuddy = null;
            this.topElevationControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.topElevationControl.INIComponent = null;
            this.topElevationControl.MaximumLength = 32767;
            this.topElevationControl.Name = "topElevationControl";
            this.topElevationControl.Required = false;
            this.topElevationControl.Value = -1E+32D;
            this.topElevationControl.BtnClick += new System.EventHandler(this.topElevationControl_BtnClick);
            // 
            // bottomElevationControl
            // 
            resources.ApplyResources(this.bottomElevationControl, "bottomElevationControl");
            this.bottomElevationControl.BitmapButton = true;
            this.bottomElevationControl.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.bottomElevationControl.ErrorProviderBuddy = null;
            this.bottomElevationControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.bottomElevationControl.INIComponent = null;
            this.bottomElevationControl.MaximumLength = 32767;
            this.bottomElevationControl.Name = "bottomElevationControl";
            this.bottomElevationControl.Required = false;
            this.bottomElevationControl.Value = -1E+32D;
            this.bottomElevationControl.BtnClick += new System.EventHandler(this.bottomElevationControl_BtnClick);
            // 
            // editRealControlCellSizeX
            // 
            resources.ApplyResources(this.editRealControlCellSizeX, "editRealControlCellSizeX");
            this.editRealControlCellSizeX.BitmapButton = true;
            this.editRealControlCellSizeX.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.editRealControlCellSizeX.ErrorProviderBuddy = null;
            this.editRealControlCellSizeX.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.editRealControlCellSizeX.INIComponent = null;
            this.editRealControlCellSizeX.MaximumLength = 32767;
            this.editRealControlCellSizeX.Name = "editRealControlCellSizeX";
            this.editRealControlCellSizeX.Required = false;
            this.editRealControlCellSizeX.Value = -1E+32D;
            this.editRealControlCellSizeX.BtnClick += new System.EventHandler(this.editRealControlCellSizeX_BtnClick);
            this.editRealControlCellSizeX.Leave += new System.EventHandler(this.editRealControlCellSizeX_Leave);
            // 
            // editRealControlCellSizeZ
            // 
            resources.ApplyResources(this.editRealControlCellSizeZ, "editRealControlCellSizeZ");
            this.editRealControlCellSizeZ.BitmapButton = true;
            this.editRealControlCellSizeZ.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.editRealControlCellSizeZ.ErrorProviderBuddy = null;
            this.editRealControlCellSizeZ.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.editRealControlCellSizeZ.INIComponent = null;
            this.editRealControlCellSizeZ.MaximumLength = 32767;
            this.editRealControlCellSizeZ.Name = "editRealControlCellSizeZ";
            this.editRealControlCellSizeZ.Required = false;
            this.editRealControlCellSizeZ.Value = -1E+32D;
            this.editRealControlCellSizeZ.BtnClick += new System.EventHandler(this.editRealControlCellSizeZ_BtnClick);
            // 
            // widthControl
            // 
            resources.ApplyResources(this.widthControl, "widthControl");
            this.widthControl.ErrorProviderBuddy = null;
            this.widthControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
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
            this.heightControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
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
            this.topMarginControl.DefaultValue = 4D;
            this.topMarginControl.ErrorProviderBuddy = null;
            this.topMarginControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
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
            this.bottomMarginControl.DefaultValue = 2D;
            this.bottomMarginControl.ErrorProviderBuddy = null;
            this.bottomMarginControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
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
            this.leftMarginControl.DefaultValue = 2D;
            this.leftMarginControl.ErrorProviderBuddy = null;
            this.leftMarginControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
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
            this.rightMarginControl.DefaultValue = 2D;
            this.rightMarginControl.ErrorProviderBuddy = null;
            this.rightMarginControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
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
            this.spaceBetweenSections.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.spaceBetweenSections.INIComponent = null;
            this.spaceBetweenSections.MaximumLength = 32767;
            this.spaceBetweenSections.MinimumValue = 0D;
            this.spaceBetweenSections.MinimumValueInclusive = false;
            this.spaceBetweenSections.Name = "spaceBetweenSections";
            this.spaceBetweenSections.Required = false;
            this.spaceBetweenSections.Value = -1E+32D;
            // 
            // dataArray
            // 
            resources.ApplyResources(this.dataArray, "dataArray");
            this.dataArray.DataSource = null;
            this.dataArray.DefaultValue = "";
            this.dataArray.ErrorProviderBuddy = null;
            this.dataArray.Force = true;
            this.dataArray.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.dataArray.INIComponent = null;
            this.dataArray.Name = "dataArray";
            this.dataArray.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.ListItem;
            this.dataArray.Required = true;
            this.dataArray.SelectedValueChanged += new System.EventHandler(this.dataArray_SelectedValueChanged);
            // 
            // comboBoxControlDisplayMethod
            // 
            resources.ApplyResources(this.comboBoxControlDisplayMethod, "comboBoxControlDisplayMethod");
            this.comboBoxControlDisplayMethod.DataSource = null;
            this.comboBoxControlDisplayMethod.DefaultValue = "";
            this.comboBoxControlDisplayMethod.ErrorProviderBuddy = null;
            this.comboBoxControlDisplayMethod.Force = true;
            this.comboBoxControlDisplayMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.comboBoxControlDisplayMethod.INIComponent = null;
            this.comboBoxControlDisplayMethod.Name = "comboBoxControlDisplayMethod";
            this.comboBoxControlDisplayMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.comboBoxControlDisplayMethod.Required = true;
            this.comboBoxControlDisplayMethod.SelectedValueChanged += new System.EventHandler(this.comboBoxControlDisplayMethod_SelectedValueChanged);
            // 
            // prefix
            // 
            resources.ApplyResources(this.prefix, "prefix");
            this.prefix.DefaultValue = "";
            this.prefix.ErrorProviderBuddy = null;
            this.prefix.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.prefix.INIComponent = null;
            this.prefix.MaximumLength = 1023;
            this.prefix.Name = "prefix";
            this.prefix.Required = false;
            this.prefix.UsePasswordChars = false;
            // 
            // lineSelectionControl
            // 
            resources.ApplyResources(this.lineSelectionControl, "lineSelectionControl");
            this.lineSelectionControl.DataSource = null;
            this.lineSelectionControl.DefaultValue = "Selected lines";
            this.lineSelectionControl.ErrorProviderBuddy = null;
            this.lineSelectionControl.Force = true;
            this.lineSelectionControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorTopLeftRight;
            this.lineSelectionControl.INIComponent = null;
            this.lineSelectionControl.Name = "lineSelectionControl";
            this.lineSelectionControl.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.lineSelectionControl.Required = true;
            this.lineSelectionControl.SelectedValueChanged += new System.EventHandler(this.lineSelection_SelectedValueChanged);
            // 
            // zoneFile
            // 
            resources.ApplyResources(this.zoneFile, "zoneFile");
            this.zoneFile.Brightness = 0D;
            this.zoneFile.BrightnessIntEdit = this.brightnessValue;
            this.zoneFile.BrightnessTrackBar = this.brightnessTrackBar;
            this.zoneFile.ErrorProviderBuddy = null;
            this.zoneFile.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.zoneFile.INIComponent = null;
            this.zoneFile.Name = "zoneFile";
            this.zoneFile.ReverseCheckbox = this.reverse;
            this.zoneFile.Reversed = false;
            this.zoneFile.ToolTipControl = this.toolTip;
            this.zoneFile.ZoneFile = "";
            // 
            // brightnessTrackBar
            // 
            this.brightnessTrackBar.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            resources.ApplyResources(this.brightnessTrackBar, "brightnessTrackBar");
            this.brightnessTrackBar.Maximum = 100;
            this.brightnessTrackBar.Minimum = -100;
            this.brightnessTrackBar.Name = "brightnessTrackBar";
            this.brightnessTrackBar.Value = 0;
            // 
            // colorMethod
            // 
            resources.ApplyResources(this.colorMethod, "colorMethod");
            this.colorMethod.DataSource = null;
            this.colorMethod.DefaultValue = "";
            this.colorMethod.ErrorProviderBuddy = null;
            this.colorMethod.Force = true;
            this.colorMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.colorMethod.INIComponent = null;
            this.colorMethod.Name = "colorMethod";
            this.colorMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            // 
            // surroundsControl
            // 
            resources.ApplyResources(this.surroundsControl, "surroundsControl");
            this.surroundsControl.DataSource = null;
            this.surroundsControl.DefaultValue = "";
            this.surroundsControl.ErrorProviderBuddy = null;
            this.surroundsControl.Force = true;
            this.surroundsControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.surroundsControl.INIComponent = null;
            this.surroundsControl.Name = "surroundsControl";
            this.surroundsControl.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.surroundsControl.Required = true;
            // 
            // gridFilesControl
            // 
            resources.ApplyResources(this.gridFilesControl, "gridFilesControl");
            this.gridFilesControl.BrowseListItems = null;
            this.gridFilesControl.ErrorProviderBuddy = null;
            this.gridFilesControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.All};
            this.gridFilesControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.gridFilesControl.INIComponent = null;
            this.gridFilesControl.MultipleFiles = true;
            this.gridFilesControl.Name = "gridFilesControl";
            this.gridFilesControl.RequiredFileExtension = "";
            this.gridFilesControl.Browsed += new System.EventHandler(this.gridFilesControl_FileTextChanged);
            this.gridFilesControl.FileTextChanged += new System.EventHandler(this.gridFilesControl_FileTextChanged);
            // 
            // alignment
            // 
            resources.ApplyResources(this.alignment, "alignment");
            this.alignment.DataSource = null;
            this.alignment.DefaultValue = "";
            this.alignment.ErrorProviderBuddy = null;
            this.alignment.Force = true;
            this.alignment.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.alignment.INIComponent = null;
            this.alignment.Name = "alignment";
            this.alignment.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            // 
            // topographyControl
            // 
            resources.ApplyResources(this.topographyControl, "topographyControl");
            this.topographyControl.DataSource = null;
            this.topographyControl.DefaultValue = "";
            this.topographyControl.ErrorProviderBuddy = null;
            this.topographyControl.Force = true;
            this.topographyControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.topographyControl.INIComponent = null;
            this.topographyControl.Name = "topographyControl";
            this.topographyControl.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            // 
            // useNegativeDepthsDown
            // 
            resources.ApplyResources(this.useNegativeDepthsDown, "useNegativeDepthsDown");
            this.useNegativeDepthsDown.ErrorProviderBuddy = null;
            this.useNegativeDepthsDown.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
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
            this.depthArray.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.depthArray.INIComponent = null;
            this.depthArray.Name = "depthArray";
            this.depthArray.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.ListItem;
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
            this.elevationControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.elevationControl.INIComponent = null;
            this.elevationControl.Name = "elevationControl";
            this.elevationControl.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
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
            this.dataArrayLabel.BuddyControl = this.dataArray;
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
            this.mapPrefixLabel.BuddyControl = this.prefix;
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
            this.extentsTab.Controls.Add(this.alignment);
            this.extentsTab.Controls.Add(this.alignmentLabel);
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
            // alignmentLabel
            // 
            this.alignmentLabel.BuddyControl = this.alignment;
            resources.ApplyResources(this.alignmentLabel, "alignmentLabel");
            this.alignmentLabel.Name = "alignmentLabel";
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
            this.advancedGriddingOptionsButton.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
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
            this.mapLayoutTab.Controls.Add(this.topMarginLabel);
            this.mapLayoutTab.Controls.Add(this.topMarginControl);
            this.mapLayoutTab.Controls.Add(this.spaceBetweenSections);
            this.mapLayoutTab.Controls.Add(this.spaceBetweenSectionsLabel);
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
            // topMarginLabel
            // 
            this.topMarginLabel.BuddyControl = this.topMarginControl;
            resources.ApplyResources(this.topMarginLabel, "topMarginLabel");
            this.topMarginLabel.Name = "topMarginLabel";
            // 
            // spaceBetweenSectionsLabel
            // 
            this.spaceBetweenSectionsLabel.BuddyControl = this.spaceBetweenSections;
            resources.ApplyResources(this.spaceBetweenSectionsLabel, "spaceBetweenSectionsLabel");
            this.spaceBetweenSectionsLabel.Name = "spaceBetweenSectionsLabel";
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
            // symbolFillColour
            // 
            resources.ApplyResources(this.symbolFillColour, "symbolFillColour");
            this.symbolFillColour.BackColor = System.Drawing.Color.Transparent;
            this.symbolFillColour.DefaultValue = System.Drawing.SystemColors.Control;
            this.symbolFillColour.ErrorProviderBuddy = null;
            this.symbolFillColour.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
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
            this.symbolEdgeColour.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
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
            this.symbolSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.symbolSize.INIComponent = null;
            this.symbolSize.MaximumLength = 32767;
            this.symbolSize.MinimumValue = 0D;
            this.symbolSize.MinimumValueInclusive = false;
            this.symbolSize.Name = "symbolSize";
            this.symbolSize.Value = -1E+32D;
            // 
            // lineColour
            // 
            resources.ApplyResources(this.lineColour, "lineColour");
            this.lineColour.DefaultValue = System.Drawing.SystemColors.Control;
            this.lineColour.ErrorProviderBuddy = null;
            this.lineColour.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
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
            this.lineThickness.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorBoth;
            this.lineThickness.INIComponent = null;
            this.lineThickness.MaximumLength = 32767;
            this.lineThickness.MinimumValue = 0D;
            this.lineThickness.MinimumValueInclusive = false;
            this.lineThickness.Name = "lineThickness";
            this.lineThickness.Value = -1E+32D;
            // 
            // topographyLabel
            // 
            this.topographyLabel.BuddyControl = this.topographyControl;
            resources.ApplyResources(this.topographyLabel, "topographyLabel");
            this.topographyLabel.Name = "topographyLabel";
            // 
            // sourceLabel
            // 
            this.sourceLabel.BuddyControl = this.sectionsSource;
            resources.ApplyResources(this.sourceLabel, "sourceLabel");
            this.sourceLabel.Name = "sourceLabel";
            // 
            // surroundsLabel
            // 
            this.surroundsLabel.BuddyControl = this.surroundsControl;
            resources.ApplyResources(this.surroundsLabel, "surroundsLabel");
            this.surroundsLabel.Name = "surroundsLabel";
            // 
            // gridFilesLabel
            // 
            this.gridFilesLabel.BuddyControl = this.gridFilesControl;
            resources.ApplyResources(this.gridFilesLabel, "gridFilesLabel");
            this.gridFilesLabel.Name = "gridFilesLabel";
            // 
            // sectionsPerMapLabel
            // 
            this.sectionsPerMapLabel.BuddyControl = this.sectionsPerMap;
            resources.ApplyResources(this.sectionsPerMapLabel, "sectionsPerMapLabel");
            this.sectionsPerMapLabel.ForceRequired = true;
            this.sectionsPerMapLabel.Name = "sectionsPerMapLabel";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "SECTION";
            gsColorParameter1.BuddyControl = this.lineColour;
            gsColorParameter1.DefaultValue = System.Drawing.Color.Black;
            gsColorParameter1.HelpDescription = "(none)";
            gsColorParameter1.Name = "TOP_PROFILE_LINE_COLOUR";
            gsColorParameter2.BuddyControl = this.symbolEdgeColour;
            gsColorParameter2.DefaultValue = System.Drawing.Color.Black;
            gsColorParameter2.HelpDescription = "(none)";
            gsColorParameter2.Name = "LOCATION_SYMBOL_EDGE_COLOUR";
            gsColorParameter3.BuddyControl = this.symbolFillColour;
            gsColorParameter3.DefaultValue = System.Drawing.Color.Transparent;
            gsColorParameter3.HelpDescription = "(none)";
            gsColorParameter3.Name = "LOCATION_SYMBOL_FILL_COLOUR";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[] {
        gsColorParameter1,
        gsColorParameter2,
        gsColorParameter3};
            intParameter1.BuddyControl = this.sectionsSource;
            intParameter1.DefaultValue = 0;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "DATA_SOURCE";
            intParameter2.BuddyControl = this.sectionsPerMap;
            intParameter2.DefaultValue = 1;
            intParameter2.HelpDescription = "(none)";
            intParameter2.Name = "SECTIONS_IN_MAP";
            intParameter3.BuddyControl = this.reverse;
            intParameter3.DefaultValue = 0;
            intParameter3.HelpDescription = "(none)";
            intParameter3.Name = "REVERSED";
            intParameter4.BuddyControl = this.pixelView;
            intParameter4.DefaultValue = 0;
            intParameter4.HelpDescription = "(none)";
            intParameter4.Name = "PIXEL";
            intParameter5.BuddyControl = this.brightnessValue;
            intParameter5.DefaultValue = 0;
            intParameter5.HelpDescription = "(none)";
            intParameter5.Name = "BRIGHTNESS";
            intParameter6.BuddyControl = this.plotTopOfSection;
            intParameter6.DefaultValue = 0;
            intParameter6.HelpDescription = "(none)";
            intParameter6.Name = "PLOT_TOP_PROFILE";
            intParameter7.BuddyControl = this.plotLocationSymbols;
            intParameter7.DefaultValue = 0;
            intParameter7.HelpDescription = "(none)";
            intParameter7.Name = "PLOT_LOCATION_SYMBOLS";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2,
        intParameter3,
        intParameter4,
        intParameter5,
        intParameter6,
        intParameter7};
            realParameter1.BuddyControl = this.horizontalScaleControl;
            realParameter1.DefaultValue = -1E+32D;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "SCALE";
            realParameter2.BuddyControl = this.verticalExaggerationControl;
            realParameter2.DefaultValue = 1D;
            realParameter2.HelpDescription = "(none)";
            realParameter2.Name = "VERTICAL_EXAG";
            realParameter3.BuddyControl = this.startHorizontalExtent;
            realParameter3.DefaultValue = -1E+32D;
            realParameter3.HelpDescription = "(none)";
            realParameter3.Name = "WINDOW_START";
            realParameter4.BuddyControl = this.endHorizontalExtent;
            realParameter4.DefaultValue = -1E+32D;
            realParameter4.HelpDescription = "(none)";
            realParameter4.Name = "WINDOW_END";
            realParameter5.BuddyControl = this.topElevationControl;
            realParameter5.DefaultValue = -1E+32D;
            realParameter5.HelpDescription = "(none)";
            realParameter5.Name = "TOP_ELEVATION";
            realParameter6.BuddyControl = this.bottomElevationControl;
            realParameter6.DefaultValue = -1E+32D;
            realParameter6.HelpDescription = "(none)";
            realParameter6.Name = "BOTTOM_ELEVATION";
            realParameter7.BuddyControl = this.editRealControlCellSizeX;
            realParameter7.DefaultValue = -1E+32D;
            realParameter7.HelpDescription = "(none)";
            realParameter7.Name = "CELLSIZE_X";
            realParameter8.BuddyControl = this.editRealControlCellSizeZ;
            realParameter8.DefaultValue = -1E+32D;
            realParameter8.HelpDescription = "(none)";
            realParameter8.Name = "CELLSIZE_Z";
            realParameter9.BuddyControl = this.widthControl;
            realParameter9.DefaultValue = -1E+32D;
            realParameter9.HelpDescription = "(none)";
            realParameter9.Name = "WIDTH_CM";
            realParameter10.BuddyControl = this.heightControl;
            realParameter10.DefaultValue = -1E+32D;
            realParameter10.HelpDescription = "(none)";
            realParameter10.Name = "HEIGHT_CM";
            realParameter11.BuddyControl = this.topMarginControl;
            realParameter11.DefaultValue = 4D;
            realParameter11.HelpDescription = "(none)";
            realParameter11.Name = "TOP_MARGIN_CM";
            realParameter12.BuddyControl = this.bottomMarginControl;
            realParameter12.DefaultValue = 2D;
            realParameter12.HelpDescription = "(none)";
            realParameter12.Name = "BOTTOM_MARGIN_CM";
            realParameter13.BuddyControl = this.leftMarginControl;
            realParameter13.DefaultValue = 2D;
            realParameter13.HelpDescription = "(none)";
            realParameter13.Name = "LEFT_MARGIN_CM";
            realParameter14.BuddyControl = this.rightMarginControl;
            realParameter14.DefaultValue = 2D;
            realParameter14.HelpDescription = "(none)";
            realParameter14.Name = "RIGHT_MARGIN_CM";
            realParameter15.BuddyControl = this.spaceBetweenSections;
            realParameter15.DefaultValue = 2D;
            realParameter15.HelpDescription = "(none)";
            realParameter15.Name = "MARGIN_BETWEEN_SECTIONS_CM";
            realParameter16.BuddyControl = this.lineThickness;
            realParameter16.DefaultValue = 0.5D;
            realParameter16.HelpDescription = "(none)";
            realParameter16.Name = "TOP_PROFILE_LINE_THICKNESS";
            realParameter17.BuddyControl = this.symbolSize;
            realParameter17.DefaultValue = 1D;
            realParameter17.HelpDescription = "(none)";
            realParameter17.Name = "LOCATION_SYMBOL_SIZE";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1,
        realParameter2,
        realParameter3,
        realParameter4,
        realParameter5,
        realParameter6,
        realParameter7,
        realParameter8,
        realParameter9,
        realParameter10,
        realParameter11,
        realParameter12,
        realParameter13,
        realParameter14,
        realParameter15,
        realParameter16,
        realParameter17};
            stringParameter1.BuddyControl = this.dataArray;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "DATA";
            stringParameter2.BuddyControl = this.comboBoxControlDisplayMethod;
            stringParameter2.DefaultValue = "MINCURV_GRIDDING";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "DISPLAY_METHOD";
            stringParameter3.BuddyControl = null;
            stringParameter3.DefaultValue = "landscape letter";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "TEMPLATE";
            stringParameter4.BuddyControl = this.prefix;
            stringParameter4.DefaultValue = "";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "PREFIX";
            stringParameter5.BuddyControl = this.lineSelectionControl;
            stringParameter5.DefaultValue = "S";
            stringParameter5.HelpDescription = "(none)";
            stringParameter5.Name = "LINES";
            stringParameter6.BuddyControl = this.zoneFile;
            stringParameter6.DefaultValue = "";
            stringParameter6.HelpDescription = "(none)";
            stringParameter6.Name = "TABLE";
            stringParameter7.BuddyControl = this.colorMethod;
            stringParameter7.DefaultValue = "3";
            stringParameter7.HelpDescription = "(none)";
            stringParameter7.Name = "METHOD";
            stringParameter8.BuddyControl = this.surroundsControl;
            stringParameter8.DefaultValue = "1";
            stringParameter8.HelpDescription = "(none)";
            stringParameter8.Name = "SURROUNDS";
            stringParameter9.BuddyControl = this.gridFilesControl;
            stringParameter9.DefaultValue = "";
            stringParameter9.HelpDescription = "(none)";
            stringParameter9.Name = "GRIDS";
            stringParameter10.BuddyControl = this.alignment;
            stringParameter10.DefaultValue = "0";
            stringParameter10.HelpDescription = "(none)";
            stringParameter10.Name = "ALIGNMENT";
            stringParameter11.BuddyControl = this.topographyControl;
            stringParameter11.DefaultValue = "";
            stringParameter11.HelpDescription = "(none)";
            stringParameter11.Name = "TOPOGRAPHY";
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
        stringParameter11};
            // 
            // iniCDI
            // 
            this.iniCDI.ContainerControl = this;
            this.iniCDI.GroupName = "CDI";
            this.iniCDI.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter8.BuddyControl = this.useNegativeDepthsDown;
            intParameter8.DefaultValue = 0;
            intParameter8.HelpDescription = "(none)";
            intParameter8.Name = "NEGATIVE_DEPTHS_DOWN";
            this.iniCDI.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter8};
            this.iniCDI.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter12.BuddyControl = this.depthArray;
            stringParameter12.DefaultValue = "Depth";
            stringParameter12.HelpDescription = "(none)";
            stringParameter12.Name = "DEPTH_ARRAY_CHAN";
            stringParameter13.BuddyControl = this.elevationControl;
            stringParameter13.DefaultValue = "Elevation";
            stringParameter13.HelpDescription = "(none)";
            stringParameter13.Name = "ELEVATION_CHAN";
            this.iniCDI.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter12,
        stringParameter13};
            // 
            // CrookedSection
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.sectionsPerMap);
            this.Controls.Add(this.sectionsSource);
            this.Controls.Add(this.sectionsPerMapLabel);
            this.Controls.Add(this.gridFilesLabel);
            this.Controls.Add(this.gridFilesControl);
            this.Controls.Add(this.surroundsLabel);
            this.Controls.Add(this.surroundsControl);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.sourceLabel);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.lineSelectionControl);
            this.Controls.Add(this.verticalExaggerationLabel);
            this.Controls.Add(this.horizontalScaleLabel);
            this.Controls.Add(this.mapPrefixLabel);
            this.Controls.Add(this.lineSelectionLabel);
            this.Controls.Add(this.useNegativeDepthsDown);
            this.Controls.Add(this.prefix);
            this.Controls.Add(this.verticalExaggerationControl);
            this.Controls.Add(this.horizontalScaleControl);
            this.Controls.Add(this.depthArray);
            this.Controls.Add(this.dataArray);
            this.Controls.Add(this.elevationLabel);
            this.Controls.Add(this.depthArrayLabel);
            this.Controls.Add(this.dataArrayLabel);
            this.Controls.Add(this.elevationControl);
            this.HelpTopicID = "selrivan.Ixritra_GX_CrookedSections_CrookedSection";
            this.Name = "CrookedSection";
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
    }
}
