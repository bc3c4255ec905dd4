namespace Ixritra.GX.Database
	{
		partial class InterpolateChannel
		{
			/// <summary>
			/// Required designer variable.
			/// </summary>
			private System.ComponentModel.IContainer components = null;

			#region Windows Form Designer generated code

			/// <summary>
			/// Required method for Designer support - do not modify
			/// the contents of this method with the code editor.
			/// </summary>
			private void InitializeComponent()
			{
				this.components = new System.ComponentModel.Container();
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InterpolateChannel));
				Ixritra.GX.Controls.IntParameter gAP_Parameter = new Ixritra.GX.Controls.IntParameter();
				Ixritra.GX.Controls.IntParameter eXTENDParameter = new Ixritra.GX.Controls.IntParameter();
				Ixritra.GX.Controls.StringParameter iNParameter = new Ixritra.GX.Controls.StringParameter();
				Ixritra.GX.Controls.StringParameter oUTParameter = new Ixritra.GX.Controls.StringParameter();
				Ixritra.GX.Controls.StringParameter mETHODParameter = new Ixritra.GX.Controls.StringParameter();
				Ixritra.GX.Controls.StringParameter eDGEParameter = new Ixritra.GX.Controls.StringParameter();
				this.interpolationGap = new Ixritra.GX.Controls.EditIntControl();
				this.extrapolationItems = new Ixritra.GX.Controls.EditIntControl();
				this.inputChannel = new Ixritra.GX.Controls.ComboBoxControl();
				this.interpolatedChannel = new Ixritra.GX.Controls.ComboBoxControl();
				this.interpolationMethod = new Ixritra.GX.Controls.ComboBoxControl();
				this.extrapolationMethod = new Ixritra.GX.Controls.ComboBoxControl();
				this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
				this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
				this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
				this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
				this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
				this.interpMethodLabel = new Ixritra.GX.Controls.LabelControl();
				this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
				this.extrapolationMethodLabel = new Ixritra.GX.Controls.LabelControl();
				this.itemsToExtendLabel = new Ixritra.GX.Controls.LabelControl();
				this.ini = new Ixritra.GX.Controls.INI(this.components);
				this.m_panelButtons.SuspendLayout();
				this.SuspendLayout();
				// 
				// interpolationGap
				// 
				this.interpolationGap.DefaultValue = -2147483647;
				this.interpolationGap.ErrorProviderBuddy = null;
				resources.ApplyResources(this.interpolationGap, "interpolationGap");
				this.interpolationGap.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowChildControl;
				this.interpolationGap.MaximumLength = 32767;
				this.interpolationGap.MaximumValue = -2147483647;
				this.interpolationGap.MinimumValue = 2;
				this.interpolationGap.Name = "interpolationGap";
				this.interpolationGap.Required = false;
				this.interpolationGap.Value = -2147483647;
				this.interpolationGap.ValueChanged += new System.EventHandler(this.interpolationGap_ValueChanged);
				// 
				// extrapolationItems
				// 
				this.extrapolationItems.DefaultValue = -2147483647;
				this.extrapolationItems.ErrorProviderBuddy = null;
				resources.ApplyResources(this.extrapolationItems, "extrapolationItems");
				this.extrapolationItems.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowChildControl;
				this.extrapolationItems.MaximumLength = 32767;
				this.extrapolationItems.MaximumValue = -2147483647;
				this.extrapolationItems.MinimumValue = 1;
				this.extrapolationItems.Name = "extrapolationItems";
				this.extrapolationItems.Required = false;
				this.extrapolationItems.Value = -2147483647;
				// 
				// inputChannel
				// 
				this.inputChannel.DataSource = null;
				this.inputChannel.DefaultValue = "";
				this.inputChannel.ErrorProviderBuddy = null;
				resources.ApplyResources(this.inputChannel, "inputChannel");
				this.inputChannel.Force = true;
				this.inputChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowChildControl;
				this.inputChannel.Name = "inputChannel";
				this.inputChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
				this.inputChannel.Required = true;
				// 
				// interpolatedChannel
				// 
				this.interpolatedChannel.DataSource = null;
				this.interpolatedChannel.DefaultValue = "";
				this.interpolatedChannel.ErrorProviderBuddy = null;
				resources.ApplyResources(this.interpolatedChannel, "interpolatedChannel");
				this.interpolatedChannel.Force = false;
				this.interpolatedChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowChildControl;
				this.interpolatedChannel.Name = "interpolatedChannel";
				this.interpolatedChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
				this.interpolatedChannel.Required = true;
				// 
				// interpolationMethod
				// 
				this.interpolationMethod.DataSource = null;
				this.interpolationMethod.DefaultValue = "";
				this.interpolationMethod.ErrorProviderBuddy = null;
				resources.ApplyResources(this.interpolationMethod, "interpolationMethod");
				this.interpolationMethod.Force = true;
				this.interpolationMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowChildControl;
				this.interpolationMethod.Name = "interpolationMethod";
				this.interpolationMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Value;
				this.interpolationMethod.Required = true;
				this.interpolationMethod.SelectedValueChanged += new System.EventHandler(this.interpolationMethod_SelectedValueChanged);
				// 
				// extrapolationMethod
				// 
				this.extrapolationMethod.DataSource = null;
				this.extrapolationMethod.DefaultValue = "";
				this.extrapolationMethod.ErrorProviderBuddy = null;
				resources.ApplyResources(this.extrapolationMethod, "extrapolationMethod");
				this.extrapolationMethod.Force = true;
				this.extrapolationMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowChildControl;
				this.extrapolationMethod.Name = "extrapolationMethod";
				this.extrapolationMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Value;
				this.extrapolationMethod.Required = true;
				this.extrapolationMethod.SelectedValueChanged += new System.EventHandler(this.extrapolationMethod_SelectedValueChanged);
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
				// labelControl1
				// 
				this.labelControl1.BuddyControl = this.inputChannel;
				resources.ApplyResources(this.labelControl1, "labelControl1");
				this.labelControl1.Name = "labelControl1";
				// 
				// labelControl2
				// 
				this.labelControl2.BuddyControl = this.interpolatedChannel;
				resources.ApplyResources(this.labelControl2, "labelControl2");
				this.labelControl2.Name = "labelControl2";
				// 
				// interpMethodLabel
				// 
				this.interpMethodLabel.BuddyControl = this.interpolationMethod;
				resources.ApplyResources(this.interpMethodLabel, "interpMethodLabel");
				this.interpMethodLabel.Name = "interpMethodLabel";
				// 
				// labelControl3
				// 
				this.labelControl3.BuddyControl = this.interpolationGap;
				resources.ApplyResources(this.labelControl3, "labelControl3");
				this.labelControl3.Name = "labelControl3";
				// 
				// extrapolationMethodLabel
				// 
				this.extrapolationMethodLabel.BuddyControl = this.extrapolationMethod;
				resources.ApplyResources(this.extrapolationMethodLabel, "extrapolationMethodLabel");
				this.extrapolationMethodLabel.Name = "extrapolationMethodLabel";
				// 
				// itemsToExtendLabel
				// 
				this.itemsToExtendLabel.BuddyControl = this.extrapolationItems;
				resources.ApplyResources(this.itemsToExtendLabel, "itemsToExtendLabel");
				this.itemsToExtendLabel.Name = "itemsToExtendLabel";
				// 
				// ini
				// 
				this.ini.ContainerControl = this;
				this.ini.GroupName = "INTERP";
				this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
				gAP_Parameter.BuddyControl = this.interpolationGap;
				gAP_Parameter.DefaultValue = -2147483647;
				gAP_Parameter.HelpDescription = "(none)";
				gAP_Parameter.Name = "GAP";
				eXTENDParameter.BuddyControl = this.extrapolationItems;
				eXTENDParameter.DefaultValue = 1;
				eXTENDParameter.HelpDescription = "(none)";
				eXTENDParameter.Name = "EXTEND";
				this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        gAP_Parameter,
        eXTENDParameter};
				this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
				iNParameter.BuddyControl = this.inputChannel;
				iNParameter.DefaultValue = "";
				iNParameter.HelpDescription = "(none)";
				iNParameter.Name = "IN";
				oUTParameter.BuddyControl = this.interpolatedChannel;
				oUTParameter.DefaultValue = "";
				oUTParameter.HelpDescription = "(none)";
				oUTParameter.Name = "OUT";
				mETHODParameter.BuddyControl = this.interpolationMethod;
				mETHODParameter.DefaultValue = "Linear";
				mETHODParameter.HelpDescription = "(none)";
				mETHODParameter.Name = "METHOD";
				eDGEParameter.BuddyControl = this.extrapolationMethod;
				eDGEParameter.DefaultValue = "0";
				eDGEParameter.HelpDescription = "(none)";
				eDGEParameter.Name = "EDGE";
				this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        iNParameter,
        oUTParameter,
        mETHODParameter,
        eDGEParameter};
				// 
				// InterpolateChannel
				// 
				this.AcceptButton = this.m_btnOK;
				resources.ApplyResources(this, "$this");
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.CancelButton = this.m_btnCancel;
				this.Controls.Add(this.itemsToExtendLabel);
				this.Controls.Add(this.extrapolationMethodLabel);
				this.Controls.Add(this.labelControl3);
				this.Controls.Add(this.interpMethodLabel);
				this.Controls.Add(this.extrapolationItems);
				this.Controls.Add(this.interpolationGap);
				this.Controls.Add(this.extrapolationMethod);
				this.Controls.Add(this.interpolationMethod);
				this.Controls.Add(this.interpolatedChannel);
				this.Controls.Add(this.labelControl2);
				this.Controls.Add(this.inputChannel);
				this.Controls.Add(this.labelControl1);
				this.Controls.Add(this.m_panelButtons);
				this.HelpTopicID = "geogxnet.ixritra_gx_database_interpolatechannel";
				this.Name = "InterpolateChannel";
				this.m_panelButtons.ResumeLayout(false);
				this.ResumeLayout(false);
				this.PerformLayout();

			}

			#endregion

			private Ixritra.GX.Controls.PanelControl m_panelButtons;
			private Ixritra.GX.Controls.ButtonControl m_btnOK;
			private Ixritra.GX.Controls.ButtonControl m_btnCancel;
			private Ixritra.GX.Controls.ComboBoxControl inputChannel;
			private Ixritra.GX.Controls.LabelControl labelControl1;
			private Ixritra.GX.Controls.ComboBoxControl interpolatedChannel;
			private Ixritra.GX.Controls.LabelControl labelControl2;
			private Ixritra.GX.Controls.LabelControl itemsToExtendLabel;
			private Ixritra.GX.Controls.EditIntControl extrapolationItems;
			private Ixritra.GX.Controls.LabelControl extrapolationMethodLabel;
			private Ixritra.GX.Controls.ComboBoxControl extrapolationMethod;
			private Ixritra.GX.Controls.LabelControl labelControl3;
			private Ixritra.GX.Controls.EditIntControl interpolationGap;
			private Ixritra.GX.Controls.LabelControl interpMethodLabel;
			private Ixritra.GX.Controls.ComboBoxControl interpolationMethod;
			private Ixritra.GX.Controls.INI ini;
		}
	}
