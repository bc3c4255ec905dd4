using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Ixritra.GX.Controls;

namespace Ixritra.GX.VoxUtils
{
    public partial class VoxelGrid
    {
        private System.ComponentModel.IContainer components = null;
        private FileEditControl m_FileEdit_OutputVoxelFile;
        private LabelControl m_Label_DataToGrid;
        private ComboBoxControl m_ComboBox_DataToGrid;
        private LabelControl m_Label_CellSizeXY;
        private ButtonControl btnCancel;
        private ButtonControl btnOK;
        private EditRealControl m_EditReal_CellSizeXY;
        private LabelControl m_Label_OutputVoxelFile;
        private ToolTip m_ToolTip;
        /// <summary>
        /// The selection change handler moves the strike/dip controls between tabPage1 and
        /// tabPage2.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage1;
        private EditRealControl m_EditReal_MaxRadius;
        private EditRealControl m_EditReal_BlankDistance;
        private EditIntControl m_EditInt_MaxPoints;
        private EditIntControl m_EditInt_MinPoints;
        private LabelControl m_Label_MaxPoints;
        private LabelControl m_Label_MinPoints;
        private LabelControl m_Label_MaxRadius;
        private LabelControl m_Label_BlankDistance;
        private TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox1;
        private EditRealControl m_EditReal_DipPlaneWeight;
        private LabelControl m_Label_DipPlaneWeight;
        private EditRealControl m_EditReal_StrikeWeight;
        private LabelControl m_Label_StrikeWeight;
        private EditRealControl m_EditReal_Plunge;
        private LabelControl m_Label_Plunge;
        private EditRealControl m_EditReal_Dip;
        private LabelControl m_Label_Dip;
        private EditRealControl m_EditReal_Strike;
        private LabelControl m_Label_Strike;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private EditRealControl m_EditReal_CellSizeZ;
        private LabelControl m_Label_CellSizeZ;
        
        private EditRealControl m_EditReal_Range;
        private EditRealControl m_EditReal_Power;
        private EditRealControl m_EditReal_Nugget;
        private LabelControl m_Label_Nugget;
        private EditRealControl m_EditReal_Slope;
        private LabelControl m_Label_Slope;
        private LabelControl m_Label_Range;
        private LabelControl m_Label_Power;
        private LabelControl m_Label_Sill;
        private EditRealControl m_EditReal_Sill;
        /// <summary>
        /// Item values are numeric model codes; the stored MODEL default "2" is Spherical.
        /// </summary>
        private ComboBoxControl m_ComboBox_VgmModel;
        private LabelControl m_Label_VgmModel;
        
        private PanelControl panelAdvanced;
        private AdvancedButtonControl btnAdvanced;
        private ButtonControl btnViewVgm;
        /// <summary>
        /// This persists the controls under GRIDVOX using the parameter names below;
        /// ClearINIDefaultsIfDatabaseHasChanged clears this group.
        /// </summary>
        private INI ini;
        private ComboBoxControl logOptionComboBox;
        private EditRealControl logMinimumEditControl;
        private LabelControl labelControl1;
        private System.Windows.Forms.GroupBox groupBox4;
        private LabelControl labelControl2;

        /// <summary>
        /// The strike/dip controls start on tabPage1 at their lower positions, which the tab switch
        /// handler assumes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoxelGrid));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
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
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            this.m_EditInt_MinPoints = new Ixritra.GX.Controls.EditIntControl();
            this.m_EditInt_MaxPoints = new Ixritra.GX.Controls.EditIntControl();
            this.m_EditReal_CellSizeXY = new Ixritra.GX.Controls.EditRealControl();
            this.m_EditReal_MaxRadius = new Ixritra.GX.Controls.EditRealControl();
            this.m_EditReal_BlankDistance = new Ixritra.GX.Controls.EditRealControl();
            this.m_EditReal_DipPlaneWeight = new Ixritra.GX.Controls.EditRealControl();
            this.m_EditReal_StrikeWeight = new Ixritra.GX.Controls.EditRealControl();
            this.m_EditReal_Plunge = new Ixritra.GX.Controls.EditRealControl();
            this.m_EditReal_Dip = new Ixritra.GX.Controls.EditRealControl();
            this.m_EditReal_Strike = new Ixritra.GX.Controls.EditRealControl();
            this.m_EditReal_CellSizeZ = new Ixritra.GX.Controls.EditRealControl();
            this.m_EditReal_Slope = new Ixritra.GX.Controls.EditRealControl();
            this.m_EditReal_Range = new Ixritra.GX.Controls.EditRealControl();
            this.m_EditReal_Power = new Ixritra.GX.Controls.EditRealControl();
            this.m_EditReal_Sill = new Ixritra.GX.Controls.EditRealControl();
            this.logMinimumEditControl = new Ixritra.GX.Controls.EditRealControl();
            this.m_FileEdit_OutputVoxelFile = new Ixritra.GX.Controls.FileEditControl();
            this.m_ComboBox_DataToGrid = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_ComboBox_VgmModel = new Ixritra.GX.Controls.ComboBoxControl();
            this.logOptionComboBox = new Ixritra.GX.Controls.ComboBoxControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_Label_OutputVoxelFile = new Ixritra.GX.Controls.LabelControl();
            this.m_Label_CellSizeXY = new Ixritra.GX.Controls.LabelControl();
            this.m_Label_DataToGrid = new Ixritra.GX.Controls.LabelControl();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_Label_MaxPoints = new Ixritra.GX.Controls.LabelControl();
            this.m_Label_MinPoints = new Ixritra.GX.Controls.LabelControl();
            this.m_Label_MaxRadius = new Ixritra.GX.Controls.LabelControl();
            this.m_Label_BlankDistance = new Ixritra.GX.Controls.LabelControl();
            this.m_Label_DipPlaneWeight = new Ixritra.GX.Controls.LabelControl();
            this.m_Label_StrikeWeight = new Ixritra.GX.Controls.LabelControl();
            this.m_Label_Plunge = new Ixritra.GX.Controls.LabelControl();
            this.m_Label_Dip = new Ixritra.GX.Controls.LabelControl();
            this.m_Label_Strike = new Ixritra.GX.Controls.LabelControl();
            this.m_Label_CellSizeZ = new Ixritra.GX.Controls.LabelControl();
            this.m_Label_Slope = new Ixritra.GX.Controls.LabelControl();
            this.m_Label_Range = new Ixritra.GX.Controls.LabelControl();
            this.m_Label_Power = new Ixritra.GX.Controls.LabelControl();
            this.m_Label_Sill = new Ixritra.GX.Controls.LabelControl();
            this.m_Label_VgmModel = new Ixritra.GX.Controls.LabelControl();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.m_EditReal_Nugget = new Ixritra.GX.Controls.EditRealControl();
            this.m_Label_Nugget = new Ixritra.GX.Controls.LabelControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnViewVgm = new Ixritra.GX.Controls.ButtonControl();
            this.panelAdvanced = new Ixritra.GX.Controls.PanelControl();
            this.btnAdvanced = new Ixritra.GX.Controls.AdvancedButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panelAdvanced.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_EditInt_MinPoints
            // 
            resources.ApplyResources(this.m_EditInt_MinPoints, "m_EditInt_MinPoints");
            this.m_EditInt_MinPoints.DefaultValue = 16;
            this.m_EditInt_MinPoints.ErrorProviderBuddy = null;
            this.m_EditInt_MinPoints.GrowthAnchorFamilyBehaviour = ((Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)(Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorParent));
            this.m_EditInt_MinPoints.MaximumLength = 32767;
            this.m_EditInt_MinPoints.MaximumValue = -2147483647;
            this.m_EditInt_MinPoints.MinimumValue = 0;
            this.m_EditInt_MinPoints.MinimumValueInclusive = false;
            this.m_EditInt_MinPoints.Name = "m_EditInt_MinPoints";
            this.m_EditInt_MinPoints.Required = false;
            // 
            // m_EditInt_MaxPoints
            // 
            resources.ApplyResources(this.m_EditInt_MaxPoints, "m_EditInt_MaxPoints");
            this.m_EditInt_MaxPoints.DefaultValue = 32;
            this.m_EditInt_MaxPoints.ErrorProviderBuddy = null;
            this.m_EditInt_MaxPoints.GrowthAnchorFamilyBehaviour = ((Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)(Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorParent));
            this.m_EditInt_MaxPoints.MaximumLength = 32767;
            this.m_EditInt_MaxPoints.MaximumValue = -2147483647;
            this.m_EditInt_MaxPoints.MinimumValue = 0;
            this.m_EditInt_MaxPoints.MinimumValueInclusive = false;
            this.m_EditInt_MaxPoints.Name = "m_EditInt_MaxPoints";
            this.m_EditInt_MaxPoints.Required = false;
            // 
            // m_EditReal_CellSizeXY
            // 
            resources.ApplyResources(this.m_EditReal_CellSizeXY, "m_EditReal_CellSizeXY");
            this.m_EditReal_CellSizeXY.BitmapButton = true;
            this.m_EditReal_CellSizeXY.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.m_EditReal_CellSizeXY.DefaultValue = -1E+32D;
            this.m_EditReal_CellSizeXY.ErrorProviderBuddy = null;
            this.m_EditReal_CellSizeXY.GrowthAnchorFamilyBehaviour = ((Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)(Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorParent));
            this.m_EditReal_CellSizeXY.MaximumLength = 32767;
            this.m_EditReal_CellSizeXY.MaximumValue = -1E+32D;
            this.m_EditReal_CellSizeXY.MinimumValue = 0D;
            this.m_EditReal_CellSizeXY.MinimumValueInclusive = false;
            this.m_EditReal_CellSizeXY.Name = "m_EditReal_CellSizeXY";
            this.m_EditReal_CellSizeXY.Required = false;
            this.m_EditReal_CellSizeXY.BtnClick += new System.EventHandler(this.m_EditReal_CellSizeXY_OnClick);
            this.m_EditReal_CellSizeXY.Leave += new System.EventHandler(this.m_EditReal_CellSizeXY_Leave);
            // 
            // m_EditReal_MaxRadius
            // 
            resources.ApplyResources(this.m_EditReal_MaxRadius, "m_EditReal_MaxRadius");
            this.m_EditReal_MaxRadius.DefaultValue = 16D;
            this.m_EditReal_MaxRadius.ErrorProviderBuddy = null;
            this.m_EditReal_MaxRadius.GrowthAnchorFamilyBehaviour = ((Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)(Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorParent));
            this.m_EditReal_MaxRadius.MaximumLength = 32767;
            this.m_EditReal_MaxRadius.MaximumValue = -1E+32D;
            this.m_EditReal_MaxRadius.MinimumValue = 0D;
            this.m_EditReal_MaxRadius.MinimumValueInclusive = false;
            this.m_EditReal_MaxRadius.Name = "m_EditReal_MaxRadius";
            this.m_EditReal_MaxRadius.Required = false;
            // 
            // m_EditReal_BlankDistance
            // 
            resources.ApplyResources(this.m_EditReal_BlankDistance, "m_EditReal_BlankDistance");
            this.m_EditReal_BlankDistance.DefaultValue = 4D;
            this.m_EditReal_BlankDistance.ErrorProviderBuddy = null;
            this.m_EditReal_BlankDistance.GrowthAnchorFamilyBehaviour = ((Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)(Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorParent));
            this.m_EditReal_BlankDistance.MaximumLength = 32767;
            this.m_EditReal_BlankDistance.MaximumValue = -1E+32D;
            this.m_EditReal_BlankDistance.MinimumValue = 0D;
            this.m_EditReal_BlankDistance.MinimumValueInclusive = false;
            this.m_EditReal_BlankDistance.Name = "m_EditReal_BlankDistance";
            this.m_EditReal_BlankDistance.Required = false;
            // 
            // m_EditReal_DipPlaneWeight
            // 
            resources.ApplyResources(this.m_EditReal_DipPlaneWeight, "m_EditReal_DipPlaneWeight");
            this.m_EditReal_DipPlaneWeight.DefaultValue = 1D;
            this.m_EditReal_DipPlaneWeight.ErrorProviderBuddy = null;
            this.m_EditReal_DipPlaneWeight.GrowthAnchorFamilyBehaviour = ((Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)(Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorParent));
            this.m_EditReal_DipPlaneWeight.MaximumLength = 32767;
            this.m_EditReal_DipPlaneWeight.MaximumValue = -1E+32D;
            this.m_EditReal_DipPlaneWeight.MinimumValue = 0D;
            this.m_EditReal_DipPlaneWeight.MinimumValueInclusive = false;
            this.m_EditReal_DipPlaneWeight.Name = "m_EditReal_DipPlaneWeight";
            this.m_EditReal_DipPlaneWeight.Required = false;
            // 
            // m_EditReal_StrikeWeight
            // 
            resources.ApplyResources(this.m_EditReal_StrikeWeight, "m_EditReal_StrikeWeight");
            this.m_EditReal_StrikeWeight.DefaultValue = 1D;
            this.m_EditReal_StrikeWeight.ErrorProviderBuddy = null;
            this.m_EditReal_StrikeWeight.GrowthAnchorFamilyBehaviour = ((Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)(Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorParent));
            this.m_EditReal_StrikeWeight.MaximumLength = 32767;
            this.m_EditReal_StrikeWeight.MaximumValue = -1E+32D;
            this.m_EditReal_StrikeWeight.MinimumValue = 0D;
            this.m_EditReal_StrikeWeight.MinimumValueInclusive = false;
            this.m_EditReal_StrikeWeight.Name = "m_EditReal_StrikeWeight";
            this.m_EditReal_StrikeWeight.Required = false;
            // 
            // m_EditReal_Plunge
            // 
            resources.ApplyResources(this.m_EditReal_Plunge, "m_EditReal_Plunge");
            this.m_EditReal_Plunge.DefaultValue = 0D;
            this.m_EditReal_Plunge.ErrorProviderBuddy = null;
            this.m_EditReal_Plunge.GrowthAnchorFamilyBehaviour = ((Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)(Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorParent));
            this.m_EditReal_Plunge.MaximumLength = 32767;
            this.m_EditReal_Plunge.MaximumValue = 90D;
            this.m_EditReal_Plunge.MinimumValue = -90D;
            this.m_EditReal_Plunge.Name = "m_EditReal_Plunge";
            this.m_EditReal_Plunge.Required = false;
            // 
            // m_EditReal_Dip
            // 
            resources.ApplyResources(this.m_EditReal_Dip, "m_EditReal_Dip");
            this.m_EditReal_Dip.DefaultValue = 90D;
            this.m_EditReal_Dip.ErrorProviderBuddy = null;
            this.m_EditReal_Dip.GrowthAnchorFamilyBehaviour = ((Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)(Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorParent));
            this.m_EditReal_Dip.MaximumLength = 32767;
            this.m_EditReal_Dip.MaximumValue = 180D;
            this.m_EditReal_Dip.MinimumValue = 0D;
            this.m_EditReal_Dip.Name = "m_EditReal_Dip";
            this.m_EditReal_Dip.Required = false;
            // 
            // m_EditReal_Strike
            // 
            resources.ApplyResources(this.m_EditReal_Strike, "m_EditReal_Strike");
            this.m_EditReal_Strike.DefaultValue = 0D;
            this.m_EditReal_Strike.ErrorProviderBuddy = null;
            this.m_EditReal_Strike.GrowthAnchorFamilyBehaviour = ((Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)(Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorParent));
            this.m_EditReal_Strike.MaximumLength = 32767;
            this.m_EditReal_Strike.MaximumValue = 360D;
            this.m_EditReal_Strike.MinimumValue = 0D;
            this.m_EditReal_Strike.Name = "m_EditReal_Strike";
            this.m_EditReal_Strike.Required = false;
            // 
            // m_EditReal_CellSizeZ
            // 
            resources.ApplyResources(this.m_EditReal_CellSizeZ, "m_EditReal_CellSizeZ");
            this.m_EditReal_CellSizeZ.DefaultValue = -1E+32D;
            this.m_EditReal_CellSizeZ.ErrorProviderBuddy = null;
            this.m_EditReal_CellSizeZ.GrowthAnchorFamilyBehaviour = ((Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)(Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorParent));
            this.m_EditReal_CellSizeZ.MaximumLength = 32767;
            this.m_EditReal_CellSizeZ.MaximumValue = -1E+32D;
            this.m_EditReal_CellSizeZ.MinimumValue = 0D;
            this.m_EditReal_CellSizeZ.MinimumValueInclusive = false;
            this.m_EditReal_CellSizeZ.Name = "m_EditReal_CellSizeZ";
            this.m_EditReal_CellSizeZ.Required = false;
            // 
            // m_EditReal_Slope
            // 
            resources.ApplyResources(this.m_EditReal_Slope, "m_EditReal_Slope");
            this.m_EditReal_Slope.DefaultValue = -1E+32D;
            this.m_EditReal_Slope.ErrorProviderBuddy = null;
            this.m_EditReal_Slope.GrowthAnchorFamilyBehaviour = ((Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)(Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorParent));
            this.m_EditReal_Slope.MaximumLength = 32767;
            this.m_EditReal_Slope.MaximumValue = -1E+32D;
            this.m_EditReal_Slope.MinimumValue = 0D;
            this.m_EditReal_Slope.MinimumValueInclusive = false;
            this.m_EditReal_Slope.Name = "m_EditReal_Slope";
            this.m_EditReal_Slope.Required = false;
            // 
            // m_EditReal_Range
            // 
            resources.ApplyResources(this.m_EditReal_Range, "m_EditReal_Range");
            this.m_EditReal_Range.DefaultValue = -1E+32D;
            this.m_EditReal_Range.ErrorProviderBuddy = null;
            this.m_EditReal_Range.GrowthAnchorFamilyBehaviour = ((Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)(Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorParent));
            this.m_EditReal_Range.MaximumLength = 32767;
            this.m_EditReal_Range.MaximumValue = -1E+32D;
            this.m_EditReal_Range.MinimumValue = 0D;
            this.m_EditReal_Range.MinimumValueInclusive = false;
            this.m_EditReal_Range.Name = "m_EditReal_Range";
            this.m_EditReal_Range.Required = false;
            // 
            // m_EditReal_Power
            // 
            resources.ApplyResources(this.m_EditReal_Power, "m_EditReal_Power");
            this.m_EditReal_Power.DefaultValue = -1E+32D;
            this.m_EditReal_Power.ErrorProviderBuddy = null;
            this.m_EditReal_Power.GrowthAnchorFamilyBehaviour = ((Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)(Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorParent));
            this.m_EditReal_Power.MaximumLength = 32767;
            this.m_EditReal_Power.MaximumValue = -1E+32D;
            this.m_EditReal_Power.MinimumValue = 0D;
            this.m_EditReal_Power.MinimumValueInclusive = false;
            this.m_EditReal_Power.Name = "m_EditReal_Power";
            this.m_EditReal_Power.Required = false;

            // 
            // m_EditReal_Sill
            // 
            resources.ApplyResources(this.m_EditReal_Sill, "m_EditReal_Sill");
            this.m_EditReal_Sill.DefaultValue = -1E+32D;
            this.m_EditReal_Sill.ErrorProviderBuddy = null;
            this.m_EditReal_Sill.GrowthAnchorFamilyBehaviour = ((Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)(Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorParent));
            this.m_EditReal_Sill.MaximumLength = 32767;
            this.m_EditReal_Sill.MaximumValue = -1E+32D;
            this.m_EditReal_Sill.MinimumValue = 0D;
            this.m_EditReal_Sill.MinimumValueInclusive = false;
            this.m_EditReal_Sill.Name = "m_EditReal_Sill";
            this.m_EditReal_Sill.Required = false;
            // 
            // logMinimumEditControl
            // 
            resources.ApplyResources(this.logMinimumEditControl, "logMinimumEditControl");
            this.logMinimumEditControl.DefaultValue = 0D;
            this.logMinimumEditControl.ErrorProviderBuddy = null;
            this.logMinimumEditControl.GrowthAnchorFamilyBehaviour = ((Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)(Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorParent));
            this.logMinimumEditControl.MaximumLength = 32767;
            this.logMinimumEditControl.MaximumValue = -1E+32D;
            this.logMinimumEditControl.MinimumValue = 0D;
            this.logMinimumEditControl.MinimumValueInclusive = false;
            this.logMinimumEditControl.Name = "logMinimumEditControl";
            // 
            // m_FileEdit_OutputVoxelFile
            // 
            resources.ApplyResources(this.m_FileEdit_OutputVoxelFile, "m_FileEdit_OutputVoxelFile");
            this.m_FileEdit_OutputVoxelFile.ErrorProviderBuddy = null;
            this.m_FileEdit_OutputVoxelFile.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.m_FileEdit_OutputVoxelFile.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Voxel_Files};
            this.m_FileEdit_OutputVoxelFile.GrowthAnchorFamilyBehaviour = ((Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)(Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorParent));
            this.m_FileEdit_OutputVoxelFile.Name = "m_FileEdit_OutputVoxelFile";
            // 
            // m_ComboBox_DataToGrid
            // 
            resources.ApplyResources(this.m_ComboBox_DataToGrid, "m_ComboBox_DataToGrid");
            this.m_ComboBox_DataToGrid.DataSource = null;
            this.m_ComboBox_DataToGrid.DefaultValue = "";
            this.m_ComboBox_DataToGrid.ErrorProviderBuddy = null;
            this.m_ComboBox_DataToGrid.Force = true;
            this.m_ComboBox_DataToGrid.GrowthAnchorFamilyBehaviour = ((Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)(Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorParent));
            this.m_ComboBox_DataToGrid.Name = "m_ComboBox_DataToGrid";
            this.m_ComboBox_DataToGrid.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.UsesItemName;
            this.m_ComboBox_DataToGrid.Required = true;
            this.m_ComboBox_DataToGrid.SelectedValueChanged += new System.EventHandler(this.m_ComboBox_DataToGrid_SelectedValueChanged);
            // 
            // m_ComboBox_VgmModel
            // 
            resources.ApplyResources(this.m_ComboBox_VgmModel, "m_ComboBox_VgmModel");
            this.m_ComboBox_VgmModel.DataSource = null;
            this.m_ComboBox_VgmModel.DefaultValue = "Spherical";
            this.m_ComboBox_VgmModel.ErrorProviderBuddy = null;
            this.m_ComboBox_VgmModel.Force = true;
            this.m_ComboBox_VgmModel.GrowthAnchorFamilyBehaviour = ((Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)(Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorParent));
            this.m_ComboBox_VgmModel.Name = "m_ComboBox_VgmModel";
            this.m_ComboBox_VgmModel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.UsesItemName;
            this.m_ComboBox_VgmModel.Required = true;
            this.m_ComboBox_VgmModel.SelectedValueChanged += new System.EventHandler(this.m_ComboBox_VgmModel_SelectedValueChanged);
            // 
            // logOptionComboBox
            // 
            resources.ApplyResources(this.logOptionComboBox, "logOptionComboBox");
            this.logOptionComboBox.DataSource = null;
            this.logOptionComboBox.DefaultValue = "linear";
            this.logOptionComboBox.ErrorProviderBuddy = null;
            this.logOptionComboBox.Force = true;
            this.logOptionComboBox.GrowthAnchorFamilyBehaviour = ((Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)(Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorParent));
            this.logOptionComboBox.Name = "logOptionComboBox";
            this.logOptionComboBox.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.UsesItemName;
            this.logOptionComboBox.Required = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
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
            this.btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.Name = "btnOK";
            this.btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // m_Label_OutputVoxelFile
            // 
            this.m_Label_OutputVoxelFile.BuddyControl = this.m_FileEdit_OutputVoxelFile;
            resources.ApplyResources(this.m_Label_OutputVoxelFile, "m_Label_OutputVoxelFile");
            this.m_Label_OutputVoxelFile.Name = "m_Label_OutputVoxelFile";
            this.m_ToolTip.SetToolTip(this.m_Label_OutputVoxelFile, resources.GetString("m_Label_OutputVoxelFile.ToolTip"));
            // 
            // m_Label_CellSizeXY
            // 
            this.m_Label_CellSizeXY.BuddyControl = this.m_EditReal_CellSizeXY;
            resources.ApplyResources(this.m_Label_CellSizeXY, "m_Label_CellSizeXY");
            this.m_Label_CellSizeXY.Name = "m_Label_CellSizeXY";
            this.m_ToolTip.SetToolTip(this.m_Label_CellSizeXY, resources.GetString("m_Label_CellSizeXY.ToolTip"));
            // 
            // m_Label_DataToGrid
            // 
            this.m_Label_DataToGrid.BuddyControl = this.m_ComboBox_DataToGrid;
            resources.ApplyResources(this.m_Label_DataToGrid, "m_Label_DataToGrid");
            this.m_Label_DataToGrid.Name = "m_Label_DataToGrid";
            this.m_ToolTip.SetToolTip(this.m_Label_DataToGrid, resources.GetString("m_Label_DataToGrid.ToolTip"));
            // 
            // m_Label_MaxPoints
            // 
            this.m_Label_MaxPoints.BuddyControl = this.m_EditInt_MaxPoints;
            resources.ApplyResources(this.m_Label_MaxPoints, "m_Label_MaxPoints");
            this.m_Label_MaxPoints.Name = "m_Label_MaxPoints";
            this.m_ToolTip.SetToolTip(this.m_Label_MaxPoints, resources.GetString("m_Label_MaxPoints.ToolTip"));
            // 
            // m_Label_MinPoints
            // 
            this.m_Label_MinPoints.BuddyControl = this.m_EditInt_MinPoints;
            resources.ApplyResources(this.m_Label_MinPoints, "m_Label_MinPoints");
            this.m_Label_MinPoints.Name = "m_Label_MinPoints";
            this.m_ToolTip.SetToolTip(this.m_Label_MinPoints, resources.GetString("m_Label_MinPoints.ToolTip"));
            // 
            // m_Label_MaxRadius
            // 
            this.m_Label_MaxRadius.BuddyControl = this.m_EditReal_MaxRadius;
            resources.ApplyResources(this.m_Label_MaxRadius, "m_Label_MaxRadius");
            this.m_Label_MaxRadius.Name = "m_Label_MaxRadius";
            this.m_ToolTip.SetToolTip(this.m_Label_MaxRadius, resources.GetString("m_Label_MaxRadius.ToolTip"));
            // 
            // m_Label_BlankDistance
            // 
            this.m_Label_BlankDistance.BuddyControl = this.m_EditReal_BlankDistance;
            resources.ApplyResources(this.m_Label_BlankDistance, "m_Label_BlankDistance");
            this.m_Label_BlankDistance.Name = "m_Label_BlankDistance";
            this.m_ToolTip.SetToolTip(this.m_Label_BlankDistance, resources.GetString("m_Label_BlankDistance.ToolTip"));
            // 
            // m_Label_DipPlaneWeight
            // 
            this.m_Label_DipPlaneWeight.BuddyControl = this.m_EditReal_DipPlaneWeight;
            resources.ApplyResources(this.m_Label_DipPlaneWeight, "m_Label_DipPlaneWeight");
            this.m_Label_DipPlaneWeight.Name = "m_Label_DipPlaneWeight";
            this.m_ToolTip.SetToolTip(this.m_Label_DipPlaneWeight, resources.GetString("m_Label_DipPlaneWeight.ToolTip"));
            // 
            // m_Label_StrikeWeight
            // 
            this.m_Label_StrikeWeight.BuddyControl = this.m_EditReal_StrikeWeight;
            resources.ApplyResources(this.m_Label_StrikeWeight, "m_Label_StrikeWeight");
            this.m_Label_StrikeWeight.Name = "m_Label_StrikeWeight";
            this.m_ToolTip.SetToolTip(this.m_Label_StrikeWeight, resources.GetString("m_Label_StrikeWeight.ToolTip"));
            // 
            // m_Label_Plunge
            // 
            this.m_Label_Plunge.BuddyControl = this.m_EditReal_Plunge;
            resources.ApplyResources(this.m_Label_Plunge, "m_Label_Plunge");
            this.m_Label_Plunge.Name = "m_Label_Plunge";
            this.m_ToolTip.SetToolTip(this.m_Label_Plunge, resources.GetString("m_Label_Plunge.ToolTip"));
            // 
            // m_Label_Dip
            // 
            this.m_Label_Dip.BuddyControl = this.m_EditReal_Dip;
            resources.ApplyResources(this.m_Label_Dip, "m_Label_Dip");
            this.m_Label_Dip.Name = "m_Label_Dip";
            this.m_ToolTip.SetToolTip(this.m_Label_Dip, resources.GetString("m_Label_Dip.ToolTip"));
            // 
            // m_Label_Strike
            // 
            this.m_Label_Strike.BuddyControl = this.m_EditReal_Strike;
            resources.ApplyResources(this.m_Label_Strike, "m_Label_Strike");
            this.m_Label_Strike.Name = "m_Label_Strike";
            this.m_ToolTip.SetToolTip(this.m_Label_Strike, resources.GetString("m_Label_Strike.ToolTip"));
            // 
            // m_Label_CellSizeZ
            // 
            this.m_Label_CellSizeZ.BuddyControl = this.m_EditReal_CellSizeZ;
            resources.ApplyResources(this.m_Label_CellSizeZ, "m_Label_CellSizeZ");
            this.m_Label_CellSizeZ.Name = "m_Label_CellSizeZ";
            this.m_ToolTip.SetToolTip(this.m_Label_CellSizeZ, resources.GetString("m_Label_CellSizeZ.ToolTip"));
            // 
            // m_Label_Slope
            // 
            this.m_Label_Slope.BuddyControl = this.m_EditReal_Slope;
            resources.ApplyResources(this.m_Label_Slope, "m_Label_Slope");
            this.m_Label_Slope.Name = "m_Label_Slope";
            this.m_ToolTip.SetToolTip(this.m_Label_Slope, resources.GetString("m_Label_Slope.ToolTip"));
            // 
            // m_Label_Range
            // 
            this.m_Label_Range.BuddyControl = this.m_EditReal_Range;
            resources.ApplyResources(this.m_Label_Range, "m_Label_Range");
            this.m_Label_Range.Name = "m_Label_Range";
            this.m_ToolTip.SetToolTip(this.m_Label_Range, resources.GetString("m_Label_Range.ToolTip"));
            // 
            // m_Label_Power
            // 
            this.m_Label_Power.BuddyControl = this.m_EditReal_Power;
            resources.ApplyResources(this.m_Label_Power, "m_Label_Power");
            this.m_Label_Power.Name = "m_Label_Power";
            this.m_ToolTip.SetToolTip(this.m_Label_Power, resources.GetString("m_Label_Power.ToolTip"));
            // 
            // m_Label_Sill
            // 
            this.m_Label_Sill.BuddyControl = this.m_EditReal_Sill;
            resources.ApplyResources(this.m_Label_Sill, "m_Label_Sill");
            this.m_Label_Sill.Name = "m_Label_Sill";
            this.m_ToolTip.SetToolTip(this.m_Label_Sill, resources.GetString("m_Label_Sill.ToolTip"));
            // 
            // m_Label_VgmModel
            // 
            this.m_Label_VgmModel.BuddyControl = this.m_ComboBox_VgmModel;
            resources.ApplyResources(this.m_Label_VgmModel, "m_Label_VgmModel");
            this.m_Label_VgmModel.Name = "m_Label_VgmModel";
            this.m_ToolTip.SetToolTip(this.m_Label_VgmModel, resources.GetString("m_Label_VgmModel.ToolTip"));
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.labelControl2);
            this.tabPage1.Controls.Add(this.logOptionComboBox);
            this.tabPage1.Controls.Add(this.logMinimumEditControl);
            this.tabPage1.Controls.Add(this.labelControl1);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.m_EditReal_CellSizeZ);
            this.tabPage1.Controls.Add(this.m_Label_CellSizeZ);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.m_EditReal_DipPlaneWeight);
            this.tabPage1.Controls.Add(this.m_Label_DipPlaneWeight);
            this.tabPage1.Controls.Add(this.m_EditReal_StrikeWeight);
            this.tabPage1.Controls.Add(this.m_Label_StrikeWeight);
            this.tabPage1.Controls.Add(this.m_EditReal_Plunge);
            this.tabPage1.Controls.Add(this.m_Label_Plunge);
            this.tabPage1.Controls.Add(this.m_EditReal_Dip);
            this.tabPage1.Controls.Add(this.m_Label_Dip);
            this.tabPage1.Controls.Add(this.m_EditReal_Strike);
            this.tabPage1.Controls.Add(this.m_Label_Strike);
            this.tabPage1.Controls.Add(this.m_EditReal_MaxRadius);
            this.tabPage1.Controls.Add(this.m_EditReal_BlankDistance);
            this.tabPage1.Controls.Add(this.m_EditInt_MaxPoints);
            this.tabPage1.Controls.Add(this.m_EditInt_MinPoints);
            this.tabPage1.Controls.Add(this.m_Label_MaxPoints);
            this.tabPage1.Controls.Add(this.m_Label_MinPoints);
            this.tabPage1.Controls.Add(this.m_Label_MaxRadius);
            this.tabPage1.Controls.Add(this.m_Label_BlankDistance);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.m_Label_Sill);
            this.tabPage2.Controls.Add(this.m_EditReal_Nugget);
            this.tabPage2.Controls.Add(this.m_Label_Nugget);
            this.tabPage2.Controls.Add(this.m_Label_Range);
            this.tabPage2.Controls.Add(this.m_Label_Power);
            this.tabPage2.Controls.Add(this.m_ComboBox_VgmModel);
            this.tabPage2.Controls.Add(this.m_Label_VgmModel);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.btnViewVgm);
            this.tabPage2.Controls.Add(this.m_Label_Slope);
            this.tabPage2.Controls.Add(this.m_EditReal_Range);
            this.tabPage2.Controls.Add(this.m_EditReal_Sill);
            this.tabPage2.Controls.Add(this.m_EditReal_Slope);
            this.tabPage2.Controls.Add(this.m_EditReal_Power);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // m_EditReal_Nugget
            // 
            resources.ApplyResources(this.m_EditReal_Nugget, "m_EditReal_Nugget");
            this.m_EditReal_Nugget.DefaultValue = 0D;
            this.m_EditReal_Nugget.ErrorProviderBuddy = null;
            this.m_EditReal_Nugget.GrowthAnchorFamilyBehaviour = ((Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)(Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorParent));
            this.m_EditReal_Nugget.MaximumLength = 32767;
            this.m_EditReal_Nugget.MaximumValue = -1E+32D;
            this.m_EditReal_Nugget.MinimumValue = 0D;
            this.m_EditReal_Nugget.Name = "m_EditReal_Nugget";
            this.m_EditReal_Nugget.Required = false;
            // 
            // m_Label_Nugget
            // 
            this.m_Label_Nugget.BuddyControl = this.m_EditReal_Nugget;
            resources.ApplyResources(this.m_Label_Nugget, "m_Label_Nugget");
            this.m_Label_Nugget.Name = "m_Label_Nugget";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // btnViewVgm
            // 
            resources.ApplyResources(this.btnViewVgm, "btnViewVgm");
            this.btnViewVgm.BackColor = System.Drawing.SystemColors.Control;
            this.btnViewVgm.MaximumSize = new System.Drawing.Size(1000, 23);
            this.btnViewVgm.MinimumSize = new System.Drawing.Size(20, 23);
            this.btnViewVgm.Name = "btnViewVgm";
            this.btnViewVgm.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnViewVgm.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnViewVgm.UseVisualStyleBackColor = true;
            this.btnViewVgm.Click += new System.EventHandler(this.btnViewVgm_Click);
            // 
            // panelAdvanced
            // 
            resources.ApplyResources(this.panelAdvanced, "panelAdvanced");
            this.panelAdvanced.Controls.Add(this.btnAdvanced);
            this.panelAdvanced.Controls.Add(this.btnCancel);
            this.panelAdvanced.Controls.Add(this.btnOK);
            this.panelAdvanced.Name = "panelAdvanced";
            // 
            // btnAdvanced
            // 
            resources.ApplyResources(this.btnAdvanced, "btnAdvanced");
            this.btnAdvanced.MaximumSize = new System.Drawing.Size(76, 23);
            this.btnAdvanced.MinimumSize = new System.Drawing.Size(76, 23);
            this.btnAdvanced.Name = "btnAdvanced";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "GRIDVOX";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[] {
        };
            intParameter1.BuddyControl = this.m_EditInt_MinPoints;
            intParameter1.DefaultValue = 16;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "MINPOINTS";
            intParameter2.BuddyControl = this.m_EditInt_MaxPoints;
            intParameter2.DefaultValue = 32;
            intParameter2.HelpDescription = "(none)";
            intParameter2.Name = "MAXPOINTS";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2};
            realParameter1.BuddyControl = this.m_EditReal_CellSizeXY;
            realParameter1.DefaultValue = -1E+32D;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "CELLSIZE";
            realParameter2.BuddyControl = this.m_EditReal_MaxRadius;
            realParameter2.DefaultValue = 16D;
            realParameter2.HelpDescription = "(none)";
            realParameter2.Name = "MAXRADIUS";
            realParameter3.BuddyControl = this.m_EditReal_BlankDistance;
            realParameter3.DefaultValue = 4D;
            realParameter3.HelpDescription = "(none)";
            realParameter3.Name = "BLANKDISTANCE";
            realParameter4.BuddyControl = this.m_EditReal_DipPlaneWeight;
            realParameter4.DefaultValue = 1D;
            realParameter4.HelpDescription = "(none)";
            realParameter4.Name = "DIPWEIGHT";
            realParameter5.BuddyControl = this.m_EditReal_StrikeWeight;
            realParameter5.DefaultValue = 1D;
            realParameter5.HelpDescription = "(none)";
            realParameter5.Name = "STRIKEWEIGHT";
            realParameter6.BuddyControl = this.m_EditReal_Plunge;
            realParameter6.DefaultValue = 0D;
            realParameter6.HelpDescription = "(none)";
            realParameter6.Name = "PLUNGE";
            realParameter7.BuddyControl = this.m_EditReal_Dip;
            realParameter7.DefaultValue = 90D;
            realParameter7.HelpDescription = "(none)";
            realParameter7.Name = "DIP";
            realParameter8.BuddyControl = this.m_EditReal_Strike;
            realParameter8.DefaultValue = 0D;
            realParameter8.HelpDescription = "(none)";
            realParameter8.Name = "STRIKE";
            realParameter9.BuddyControl = this.m_EditReal_CellSizeZ;
            realParameter9.DefaultValue = -1E+32D;
            realParameter9.HelpDescription = "(none)";
            realParameter9.Name = "CELLSIZEZ";
            realParameter10.BuddyControl = this.m_EditReal_Slope;
            realParameter10.DefaultValue = -1E+32D;
            realParameter10.HelpDescription = "(none)";
            realParameter10.Name = "SLOPE";
            realParameter11.BuddyControl = this.m_EditReal_Range;
            realParameter11.DefaultValue = -1E+32D;
            realParameter11.HelpDescription = "(none)";
            realParameter11.Name = "RANGE";
            realParameter12.BuddyControl = this.m_EditReal_Power;
            realParameter12.DefaultValue = -1E+32D;
            realParameter12.HelpDescription = "(none)";
            realParameter12.Name = "POWER";
            realParameter13.BuddyControl = this.m_EditReal_Sill;
            realParameter13.DefaultValue = -1E+32D;
            realParameter13.HelpDescription = "(none)";
            realParameter13.Name = "SILL";
            realParameter14.BuddyControl = this.logMinimumEditControl;
            realParameter14.DefaultValue = 1D;
            realParameter14.HelpDescription = "(none)";
            realParameter14.Name = "LOG_MIN";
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
        realParameter14};
            stringParameter1.BuddyControl = this.m_FileEdit_OutputVoxelFile;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "VOX";
            stringParameter2.BuddyControl = this.m_ComboBox_DataToGrid;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "CHAN";
            stringParameter3.BuddyControl = this.m_ComboBox_VgmModel;
            stringParameter3.DefaultValue = "2";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "MODEL";
            stringParameter4.BuddyControl = this.logOptionComboBox;
            stringParameter4.DefaultValue = "0";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "LOG_OPTION";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4};
            // 
            // VoxelGrid
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panelAdvanced);
            this.Controls.Add(this.m_Label_OutputVoxelFile);
            this.Controls.Add(this.m_EditReal_CellSizeXY);
            this.Controls.Add(this.m_Label_CellSizeXY);
            this.Controls.Add(this.m_ComboBox_DataToGrid);
            this.Controls.Add(this.m_Label_DataToGrid);
            this.Controls.Add(this.m_FileEdit_OutputVoxelFile);
            this.HelpTopicID = "selrivan.Ixritra_GX_VoxUtils_VoxelKriging";
            this.Name = "VoxelGrid";
            this.ShowIcon = false;
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panelAdvanced.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
