namespace Ixritra.GX.Database {
	partial class DisplayVectors3D {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
				if (edb != null && edb.iIsLocked() == 1)
					edb.UnLock();
				if (db != null) db.Dispose();
				if (VVx != null) VVx.Dispose();
				if (VVy != null) VVy.Dispose();
				if (VVz != null) VVz.Dispose();
				if (VVvx != null) VVvx.Dispose();
				if (VVvy != null) VVvy.Dispose();
				if (VVvz != null) VVvz.Dispose();
				if (VVa != null) VVa.Dispose();
				if (stats != null) stats.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Forms Designer", "10.0.0.0")]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayVectors3D));
			this.largestVectorLength = new Ixritra.GX.Controls.EditRealControl();
			this.maxBaseSizeControl = new Ixritra.GX.Controls.EditRealControl();
			this.editReal_MinCutoff = new Ixritra.GX.Controls.EditRealControl();
			this.editReal_HeightBaseRatio = new Ixritra.GX.Controls.EditRealControl();
			this.colours = new Ixritra.GX.Controls.ColorZoneEditControl();
			this.comboBox_ColourMethod = new Ixritra.GX.Controls.ComboBoxControl();
			this.xComponent = new Ixritra.GX.Controls.ComboBoxControl();
			this.yComponent = new Ixritra.GX.Controls.ComboBoxControl();
			this.zComponent = new Ixritra.GX.Controls.ComboBoxControl();
			this.maskChannel = new Ixritra.GX.Controls.ComboBoxControl();
			this.xLabel = new Ixritra.GX.Controls.LabelControl();
			this.yLabel = new Ixritra.GX.Controls.LabelControl();
			this.zLabel = new Ixritra.GX.Controls.LabelControl();
			this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
			this.advancedButtonControl1 = new Ixritra.GX.Controls.AdvancedButtonControl();
			this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
			this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
			this.labelControlGeosurface = new Ixritra.GX.Controls.LabelControl();
			this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
			this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
			this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
			this.labelControl5 = new Ixritra.GX.Controls.LabelControl();
			this.ini = new Ixritra.GX.Controls.INI(this.components);
			this.maskLabel = new Ixritra.GX.Controls.LabelControl();
			this.m_panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// largestVectorLength
			// 
			this.largestVectorLength.BitmapButton = true;
			this.largestVectorLength.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
			this.largestVectorLength.DoValidation = true;
			this.largestVectorLength.ErrorProviderBuddy = null;
			resources.ApplyResources(this.largestVectorLength, "largestVectorLength");
			this.largestVectorLength.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowContractWidth;
			this.largestVectorLength.MaximumLength = 32767;
			this.largestVectorLength.MinimumValue = 0D;
			this.largestVectorLength.MinimumValueInclusive = false;
			this.largestVectorLength.Name = "largestVectorLength";
			this.largestVectorLength.Required = false;
			this.largestVectorLength.Value = -1E+032;
			this.largestVectorLength.BtnClick += new System.EventHandler(this.largestVectorLength_BtnClick);
			// 
			// maxBaseSizeControl
			// 
			this.maxBaseSizeControl.DoValidation = true;
			this.maxBaseSizeControl.ErrorProviderBuddy = null;
			resources.ApplyResources(this.maxBaseSizeControl, "maxBaseSizeControl");
			this.maxBaseSizeControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowContractWidth;
			this.maxBaseSizeControl.MaximumLength = 32767;
			this.maxBaseSizeControl.MaximumValue = 2D;
			this.maxBaseSizeControl.MinimumValue = 0.1D;
			this.maxBaseSizeControl.Name = "maxBaseSizeControl";
			this.maxBaseSizeControl.Required = false;
			this.maxBaseSizeControl.Value = -1E+032;
			// 
			// editReal_MinCutoff
			// 
			this.editReal_MinCutoff.BitmapButton = true;
			this.editReal_MinCutoff.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
			this.editReal_MinCutoff.DoValidation = true;
			this.editReal_MinCutoff.ErrorProviderBuddy = null;
			resources.ApplyResources(this.editReal_MinCutoff, "editReal_MinCutoff");
			this.editReal_MinCutoff.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowContractWidth;
			this.editReal_MinCutoff.MaximumLength = 32767;
			this.editReal_MinCutoff.MinimumValue = 0D;
			this.editReal_MinCutoff.Name = "editReal_MinCutoff";
			this.editReal_MinCutoff.Required = false;
			this.editReal_MinCutoff.Value = -1E+032;
			this.editReal_MinCutoff.BtnClick += new System.EventHandler(this.editReal_MinCutoff_BtnClick);
			// 
			// editReal_HeightBaseRatio
			// 
			this.editReal_HeightBaseRatio.DoValidation = true;
			this.editReal_HeightBaseRatio.ErrorProviderBuddy = null;
			resources.ApplyResources(this.editReal_HeightBaseRatio, "editReal_HeightBaseRatio");
			this.editReal_HeightBaseRatio.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowContractWidth;
			this.editReal_HeightBaseRatio.MaximumLength = 32767;
			this.editReal_HeightBaseRatio.MaximumValue = 10D;
			this.editReal_HeightBaseRatio.MinimumValue = 0.5D;
			this.editReal_HeightBaseRatio.Name = "editReal_HeightBaseRatio";
			this.editReal_HeightBaseRatio.Required = false;
			this.editReal_HeightBaseRatio.Value = -1E+032;
			// 
			// colours
			// 
			this.colours.Brightness = 0D;
			this.colours.DoValidation = true;
			this.colours.ErrorProviderBuddy = null;
			resources.ApplyResources(this.colours, "colours");
			this.colours.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowContractWidth;
			this.colours.Name = "colours";
			this.colours.Reversed = false;
			this.colours.ToolTipControl = this.toolTip;
			this.colours.ZoneFile = "";
			// 
			// comboBox_ColourMethod
			// 
			this.comboBox_ColourMethod.DataSource = null;
			this.comboBox_ColourMethod.DefaultValue = "";
			this.comboBox_ColourMethod.DoValidation = true;
			this.comboBox_ColourMethod.ErrorProviderBuddy = null;
			resources.ApplyResources(this.comboBox_ColourMethod, "comboBox_ColourMethod");
			this.comboBox_ColourMethod.Force = true;
			this.comboBox_ColourMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowContractWidth;
			this.comboBox_ColourMethod.Name = "comboBox_ColourMethod";
			this.comboBox_ColourMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			// 
			// xComponent
			// 
			this.xComponent.DataSource = null;
			this.xComponent.DefaultValue = "";
			this.xComponent.DoValidation = true;
			this.xComponent.ErrorProviderBuddy = null;
			resources.ApplyResources(this.xComponent, "xComponent");
			this.xComponent.Force = true;
			this.xComponent.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowContractWidth;
			this.xComponent.Name = "xComponent";
			this.xComponent.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			this.xComponent.Required = true;
			this.xComponent.SelectedValueChanged += new System.EventHandler(this.xComponent_SelectedValueChanged);
			// 
			// yComponent
			// 
			this.yComponent.DataSource = null;
			this.yComponent.DefaultValue = "";
			this.yComponent.DoValidation = true;
			this.yComponent.ErrorProviderBuddy = null;
			resources.ApplyResources(this.yComponent, "yComponent");
			this.yComponent.Force = true;
			this.yComponent.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowContractWidth;
			this.yComponent.Name = "yComponent";
			this.yComponent.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			this.yComponent.Required = true;
			this.yComponent.SelectedValueChanged += new System.EventHandler(this.yComponent_SelectedValueChanged);
			// 
			// zComponent
			// 
			this.zComponent.DataSource = null;
			this.zComponent.DefaultValue = "";
			this.zComponent.DoValidation = true;
			this.zComponent.ErrorProviderBuddy = null;
			resources.ApplyResources(this.zComponent, "zComponent");
			this.zComponent.Force = true;
			this.zComponent.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowContractWidth;
			this.zComponent.Name = "zComponent";
			this.zComponent.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			this.zComponent.Required = true;
			this.zComponent.SelectedValueChanged += new System.EventHandler(this.zComponent_SelectedValueChanged);
			// 
			// maskChannel
			// 
			this.maskChannel.DataSource = null;
			this.maskChannel.DefaultValue = "";
			this.maskChannel.DoValidation = true;
			this.maskChannel.ErrorProviderBuddy = null;
			resources.ApplyResources(this.maskChannel, "maskChannel");
			this.maskChannel.Force = true;
			this.maskChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowContractWidth;
			this.maskChannel.Name = "maskChannel";
			this.maskChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			// 
			// xLabel
			// 
			this.xLabel.BuddyControl = this.xComponent;
			resources.ApplyResources(this.xLabel, "xLabel");
			this.xLabel.Name = "xLabel";
			// 
			// yLabel
			// 
			this.yLabel.BuddyControl = this.yComponent;
			resources.ApplyResources(this.yLabel, "yLabel");
			this.yLabel.Name = "yLabel";
			// 
			// zLabel
			// 
			this.zLabel.BuddyControl = this.zComponent;
			resources.ApplyResources(this.zLabel, "zLabel");
			this.zLabel.Name = "zLabel";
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
			// labelControl1
			// 
			this.labelControl1.BuddyControl = this.largestVectorLength;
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
			this.labelControl4.BuddyControl = this.maxBaseSizeControl;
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
			this.ini.GroupName = "DISPLAYVECTORS3D";
			this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
			this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
			Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
			realParameter1.BuddyControl = this.largestVectorLength;
			realParameter1.DefaultValue = -1E+032;
			realParameter1.HelpDescription = "(none)";
			realParameter1.Name = "MAXLENGTH";
			Ixritra.GX.Controls.RealParameter realParameter2 = new Ixritra.GX.Controls.RealParameter();
			realParameter2.BuddyControl = this.maxBaseSizeControl;
			realParameter2.DefaultValue = -1E+032;
			realParameter2.HelpDescription = "(none)";
			realParameter2.Name = "MAXBASESIZE";
			Ixritra.GX.Controls.RealParameter realParameter3 = new Ixritra.GX.Controls.RealParameter();
			realParameter3.BuddyControl = this.editReal_MinCutoff;
			realParameter3.DefaultValue = 0D;
			realParameter3.HelpDescription = "(none)";
			realParameter3.Name = "MINCUTOFF";
			Ixritra.GX.Controls.RealParameter realParameter4 = new Ixritra.GX.Controls.RealParameter();
			realParameter4.BuddyControl = this.editReal_HeightBaseRatio;
			realParameter4.DefaultValue = 4D;
			realParameter4.HelpDescription = "(none)";
			realParameter4.Name = "HEIGHTBASERATIO";
			this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1,
        realParameter2,
        realParameter3,
        realParameter4};
			Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
			stringParameter1.BuddyControl = null;
			stringParameter1.DefaultValue = "";
			stringParameter1.HelpDescription = "(none)";
			stringParameter1.Name = "VECTORVOXEL";
			Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
			stringParameter2.BuddyControl = this.colours;
			stringParameter2.DefaultValue = "";
			stringParameter2.HelpDescription = "(none)";
			stringParameter2.Name = "COLOURTABLE";
			Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
			stringParameter3.BuddyControl = this.comboBox_ColourMethod;
			stringParameter3.DefaultValue = "Linear";
			stringParameter3.HelpDescription = "(none)";
			stringParameter3.Name = "COLOURMETHOD";
			Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
			stringParameter4.BuddyControl = this.xComponent;
			stringParameter4.DefaultValue = "";
			stringParameter4.HelpDescription = "(none)";
			stringParameter4.Name = "XCOMPONENT";
			Ixritra.GX.Controls.StringParameter stringParameter5 = new Ixritra.GX.Controls.StringParameter();
			stringParameter5.BuddyControl = this.yComponent;
			stringParameter5.DefaultValue = "";
			stringParameter5.HelpDescription = "(none)";
			stringParameter5.Name = "YCOMPONENT";
			Ixritra.GX.Controls.StringParameter stringParameter6 = new Ixritra.GX.Controls.StringParameter();
			stringParameter6.BuddyControl = this.zComponent;
			stringParameter6.DefaultValue = "";
			stringParameter6.HelpDescription = "(none)";
			stringParameter6.Name = "ZCOMPONENT";
			Ixritra.GX.Controls.StringParameter stringParameter7 = new Ixritra.GX.Controls.StringParameter();
			stringParameter7.BuddyControl = this.maskChannel;
			stringParameter7.DefaultValue = "";
			stringParameter7.HelpDescription = "(none)";
			stringParameter7.Name = "MASK_CHANNEL";
			this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4,
        stringParameter5,
        stringParameter6,
        stringParameter7};
			// 
			// maskLabel
			// 
			this.maskLabel.BuddyControl = this.maskChannel;
			resources.ApplyResources(this.maskLabel, "maskLabel");
			this.maskLabel.Name = "maskLabel";
			// 
			// DisplayVectors3D
			// 
			this.AcceptButton = this.m_btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btnCancel;
			this.Controls.Add(this.colours);
			this.Controls.Add(this.maskLabel);
			this.Controls.Add(this.maskChannel);
			this.Controls.Add(this.zLabel);
			this.Controls.Add(this.zComponent);
			this.Controls.Add(this.yLabel);
			this.Controls.Add(this.yComponent);
			this.Controls.Add(this.xLabel);
			this.Controls.Add(this.xComponent);
			this.Controls.Add(this.editReal_MinCutoff);
			this.Controls.Add(this.labelControl5);
			this.Controls.Add(this.editReal_HeightBaseRatio);
			this.Controls.Add(this.labelControl3);
			this.Controls.Add(this.maxBaseSizeControl);
			this.Controls.Add(this.labelControl4);
			this.Controls.Add(this.largestVectorLength);
			this.Controls.Add(this.comboBox_ColourMethod);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.labelControlGeosurface);
			this.Controls.Add(this.m_panelButtons);
			this.HelpTopicID = "geogxnet.ixritra_gx_database_displayvectors3d";
			this.Name = "DisplayVectors3D";
			this.m_panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private Controls.PanelControl m_panelButtons;
		private Controls.ButtonControl m_btnOK;
		private Controls.ButtonControl m_btnCancel;
		private Controls.AdvancedButtonControl advancedButtonControl1;
		private Controls.LabelControl labelControlGeosurface;
		private Controls.LabelControl zLabel;
		private Controls.ComboBoxControl zComponent;
		private Controls.LabelControl yLabel;
		private Controls.ComboBoxControl yComponent;
		private Controls.LabelControl xLabel;
		private Controls.ComboBoxControl xComponent;
		private Controls.LabelControl labelControl1;
		private System.Windows.Forms.ToolTip toolTip;
		private Controls.ComboBoxControl comboBox_ColourMethod;
		private Controls.LabelControl labelControl2;
		private Controls.EditRealControl largestVectorLength;
		private Controls.EditRealControl editReal_MinCutoff;
		private Controls.LabelControl labelControl5;
		private Controls.EditRealControl editReal_HeightBaseRatio;
		private Controls.LabelControl labelControl3;
		private Controls.EditRealControl maxBaseSizeControl;
		private Controls.LabelControl labelControl4;
		private Controls.INI ini;
		private Controls.LabelControl maskLabel;
		private Controls.ComboBoxControl maskChannel;
		private Controls.ColorZoneEditControl colours;
	}
}
