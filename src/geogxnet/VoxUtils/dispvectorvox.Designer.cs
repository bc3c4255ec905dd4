using System;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.VoxUtils {
    partial class DispVectorVox {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DispVectorVox));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter2 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter3 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter4 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            this.scaleToAmplitude = new Ixritra.GX.Controls.CheckBoxControl();
            this.editReal_VectorScale = new Ixritra.GX.Controls.EditRealControl();
            this.editReal_BaseCellRatio = new Ixritra.GX.Controls.EditRealControl();
            this.editReal_MinCutoff = new Ixritra.GX.Controls.EditRealControl();
            this.editReal_HeightBaseRatio = new Ixritra.GX.Controls.EditRealControl();
            this.fileEdit_VectorVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.colours = new Ixritra.GX.Controls.ColorZoneEditControl();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.comboBox_ColourMethod = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.advancedButtonControl1 = new Ixritra.GX.Controls.AdvancedButtonControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControlGeosurface = new Ixritra.GX.Controls.LabelControl();
            this.labelControlVoxel = new Ixritra.GX.Controls.LabelControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl5 = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // scaleToAmplitude
            // 
            resources.ApplyResources(this.scaleToAmplitude, "scaleToAmplitude");
            this.scaleToAmplitude.Checked = true;
            this.scaleToAmplitude.CheckState = System.Windows.Forms.CheckState.Checked;
            this.scaleToAmplitude.ErrorProviderBuddy = null;
            this.scaleToAmplitude.Name = "scaleToAmplitude";
            this.scaleToAmplitude.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.scaleToAmplitude.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // editReal_VectorScale
            // 
            this.editReal_VectorScale.ErrorProviderBuddy = null;
            resources.ApplyResources(this.editReal_VectorScale, "editReal_VectorScale");
            this.editReal_VectorScale.MaximumLength = 32767;
            this.editReal_VectorScale.MaximumValue = 10;
            this.editReal_VectorScale.MinimumValue = 0;
            this.editReal_VectorScale.MinimumValueInclusive = false;
            this.editReal_VectorScale.Name = "editReal_VectorScale";
            this.editReal_VectorScale.Required = false;
            this.editReal_VectorScale.Value = -1E+32;
            // 
            // editReal_BaseCellRatio
            // 
            this.editReal_BaseCellRatio.ErrorProviderBuddy = null;
            resources.ApplyResources(this.editReal_BaseCellRatio, "editReal_BaseCellRatio");
            this.editReal_BaseCellRatio.MaximumLength = 32767;
            this.editReal_BaseCellRatio.MaximumValue = 2;
            this.editReal_BaseCellRatio.MinimumValue = 0.1;
            this.editReal_BaseCellRatio.Name = "editReal_BaseCellRatio";
            this.editReal_BaseCellRatio.Required = false;
            this.editReal_BaseCellRatio.Value = -1E+32;
            // 
            // editReal_MinCutoff
            // 
            this.editReal_MinCutoff.ErrorProviderBuddy = null;
            resources.ApplyResources(this.editReal_MinCutoff, "editReal_MinCutoff");
            this.editReal_MinCutoff.MaximumLength = 32767;
            this.editReal_MinCutoff.MinimumValue = 0;
            this.editReal_MinCutoff.Name = "editReal_MinCutoff";
            this.editReal_MinCutoff.Required = false;
            this.editReal_MinCutoff.Value = -1E+32;
            // 
            // editReal_HeightBaseRatio
            // 
            this.editReal_HeightBaseRatio.ErrorProviderBuddy = null;
            resources.ApplyResources(this.editReal_HeightBaseRatio, "editReal_HeightBaseRatio");
            this.editReal_HeightBaseRatio.MaximumLength = 32767;
            this.editReal_HeightBaseRatio.MaximumValue = 10;
            this.editReal_HeightBaseRatio.MinimumValue = 0.5;
            this.editReal_HeightBaseRatio.Name = "editReal_HeightBaseRatio";
            this.editReal_HeightBaseRatio.Required = false;
            this.editReal_HeightBaseRatio.Value = -1E+32;
            // 
            // fileEdit_VectorVoxel
            // 
            resources.ApplyResources(this.fileEdit_VectorVoxel, "fileEdit_VectorVoxel");
            this.fileEdit_VectorVoxel.BrowseListItems = null;
            this.fileEdit_VectorVoxel.ErrorProviderBuddy = null;
            this.fileEdit_VectorVoxel.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.True;
            this.fileEdit_VectorVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Vox};
            this.fileEdit_VectorVoxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorLeftTop;
            this.fileEdit_VectorVoxel.Name = "fileEdit_VectorVoxel";
            this.fileEdit_VectorVoxel.RequiredFileExtension = "";
            this.fileEdit_VectorVoxel.FileTextChanged += new System.EventHandler(this.m_FileEdit_Voxel_FileTextChanged);
            // 
            // colours
            // 
            this.colours.Brightness = 0;
            this.colours.ErrorProviderBuddy = null;
            resources.ApplyResources(this.colours, "colours");
            this.colours.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorLeftTop;
            this.colours.Name = "colours";
            this.colours.Reversed = false;
            this.colours.ToolTipControl = this.toolTip;
            this.colours.ZoneFile = "";
            // 
            // comboBox_ColourMethod
            // 
            this.comboBox_ColourMethod.DataSource = null;
            this.comboBox_ColourMethod.DefaultValue = "";
            this.comboBox_ColourMethod.ErrorProviderBuddy = null;
            resources.ApplyResources(this.comboBox_ColourMethod, "comboBox_ColourMethod");
            this.comboBox_ColourMethod.Force = true;
            this.comboBox_ColourMethod.Name = "comboBox_ColourMethod";
            this.comboBox_ColourMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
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
            this.advancedButtonControl1.Name = "advancedButtonControl1";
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
            // labelControlGeosurface
            // 
            this.labelControlGeosurface.BuddyControl = this.colours;
            resources.ApplyResources(this.labelControlGeosurface, "labelControlGeosurface");
            this.labelControlGeosurface.Name = "labelControlGeosurface";
            // 
            // labelControlVoxel
            // 
            this.labelControlVoxel.BuddyControl = this.fileEdit_VectorVoxel;
            resources.ApplyResources(this.labelControlVoxel, "labelControlVoxel");
            this.labelControlVoxel.Name = "labelControlVoxel";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.editReal_VectorScale;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.comboBox_ColourMethod;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl4
            // 
            this.labelControl4.BuddyControl = this.editReal_BaseCellRatio;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.editReal_HeightBaseRatio;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl5
            // 
            this.labelControl5.BuddyControl = this.editReal_MinCutoff;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "DISPVECTORVOX";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.scaleToAmplitude;
            intParameter1.DefaultValue = 1;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "SCALETOAMPLITUDE";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1};
            realParameter1.BuddyControl = this.editReal_VectorScale;
            realParameter1.DefaultValue = 1D;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "VECTORSCALE";
            realParameter2.BuddyControl = this.editReal_BaseCellRatio;
            realParameter2.DefaultValue = 1D;
            realParameter2.HelpDescription = "(none)";
            realParameter2.Name = "BASECELLRATIO";
            realParameter3.BuddyControl = this.editReal_MinCutoff;
            realParameter3.DefaultValue = 0D;
            realParameter3.HelpDescription = "(none)";
            realParameter3.Name = "MINCUTOFF";
            realParameter4.BuddyControl = this.editReal_HeightBaseRatio;
            realParameter4.DefaultValue = 4D;
            realParameter4.HelpDescription = "(none)";
            realParameter4.Name = "HEIGHTBASERATIO";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1,
        realParameter2,
        realParameter3,
        realParameter4};
            stringParameter1.BuddyControl = this.fileEdit_VectorVoxel;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "VECTORVOXEL";
            stringParameter2.BuddyControl = this.colours;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "COLOURTABLE";
            stringParameter3.BuddyControl = this.comboBox_ColourMethod;
            stringParameter3.DefaultValue = "Linear";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "COLOURMETHOD";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3};
            // 
            // DispVectorVox
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.scaleToAmplitude);
            this.Controls.Add(this.colours);
            this.Controls.Add(this.editReal_MinCutoff);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.editReal_HeightBaseRatio);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.editReal_BaseCellRatio);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.editReal_VectorScale);
            this.Controls.Add(this.comboBox_ColourMethod);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControlVoxel);
            this.Controls.Add(this.fileEdit_VectorVoxel);
            this.Controls.Add(this.labelControlGeosurface);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "selrivan.ixritra_gx_voxutils_vectorvoxel";
            this.Name = "DispVectorVox";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.AdvancedButtonControl advancedButtonControl1;
        private Ixritra.GX.Controls.LabelControl labelControlGeosurface;
        private Ixritra.GX.Controls.LabelControl labelControlVoxel;
        private Ixritra.GX.Controls.FileEditControl fileEdit_VectorVoxel;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private System.Windows.Forms.ToolTip toolTip;
        private Ixritra.GX.Controls.ComboBoxControl comboBox_ColourMethod;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.EditRealControl editReal_VectorScale;
        private Ixritra.GX.Controls.EditRealControl editReal_MinCutoff;
        private Ixritra.GX.Controls.LabelControl labelControl5;
        private Ixritra.GX.Controls.EditRealControl editReal_HeightBaseRatio;
        private Ixritra.GX.Controls.LabelControl labelControl3;
        private Ixritra.GX.Controls.EditRealControl editReal_BaseCellRatio;
        private Ixritra.GX.Controls.LabelControl labelControl4;
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.ColorZoneEditControl colours;
        private Ixritra.GX.Controls.CheckBoxControl scaleToAmplitude;

    }
}
