namespace Ixritra.GX.GridUtils
{
	partial class IDWGridding
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private Ixritra.GX.Controls.PanelControl m_panelButtons;
		private Ixritra.GX.Controls.ButtonControl m_btnOK;
		private Ixritra.GX.Controls.ButtonControl m_btnCancel;
		private Ixritra.GX.Controls.ComboBoxControl comboBoxControlChannel;
		private Ixritra.GX.Controls.LabelControl labelControlChannel;
		private Ixritra.GX.Controls.FileEditControl fileEditControlGrid;
		private Ixritra.GX.Controls.LabelControl labelControlGrid;
		private Ixritra.GX.Controls.EditRealControl editRealControlWeightingPower;
		private Ixritra.GX.Controls.LabelControl labelControlWeightingSlope;
		private Ixritra.GX.Controls.EditRealControl editRealControlWeightingSlope;
		private Ixritra.GX.Controls.LabelControl labelControlWeightingPower;
		private Ixritra.GX.Controls.LabelControl labelControlSearchRadius;
		private Ixritra.GX.Controls.EditRealControl editRealControlSearchRadius;
		private Ixritra.GX.Controls.LabelControl labelControlBlankingDistance;
		private Ixritra.GX.Controls.EditRealControl editRealControlBlankingDistance;
		private Ixritra.GX.Controls.EditRealControl editRealControlCellSize;
		private Ixritra.GX.Controls.LabelControl labelControlCellSize;
		private Ixritra.GX.Controls.LabelControl labelControlCellsToExtend;
		private Ixritra.GX.Controls.EditIntControl editIntControlCellsToExtend;
		private Ixritra.GX.Controls.EditRealControl editRealControlLogMinimum;
		private Ixritra.GX.Controls.ComboBoxControl comboBoxControlLogOption;
		private Ixritra.GX.Controls.LabelControl labelControlLogMinimum;
		private Ixritra.GX.Controls.LabelControl labelControlLogOption;
		private Ixritra.GX.Controls.INI ini;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IDWGridding));
			Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
			Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.RealParameter realParameter2 = new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.RealParameter realParameter3 = new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.RealParameter realParameter4 = new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.RealParameter realParameter5 = new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.RealParameter realParameter6 = new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
			this.editIntControlCellsToExtend = new Ixritra.GX.Controls.EditIntControl();
			this.editRealControlCellSize = new Ixritra.GX.Controls.EditRealControl();
			this.editRealControlWeightingPower = new Ixritra.GX.Controls.EditRealControl();
			this.editRealControlWeightingSlope = new Ixritra.GX.Controls.EditRealControl();
			this.editRealControlSearchRadius = new Ixritra.GX.Controls.EditRealControl();
			this.editRealControlBlankingDistance = new Ixritra.GX.Controls.EditRealControl();
			this.editRealControlLogMinimum = new Ixritra.GX.Controls.EditRealControl();
			this.fileEditControlGrid = new Ixritra.GX.Controls.FileEditControl();
			this.comboBoxControlChannel = new Ixritra.GX.Controls.ComboBoxControl();
			this.comboBoxControlLogOption = new Ixritra.GX.Controls.ComboBoxControl();
			this.labelControlChannel = new Ixritra.GX.Controls.LabelControl();
			this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
			this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
			this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
			this.labelControlGrid = new Ixritra.GX.Controls.LabelControl();
			this.labelControlWeightingSlope = new Ixritra.GX.Controls.LabelControl();
			this.labelControlWeightingPower = new Ixritra.GX.Controls.LabelControl();
			this.labelControlSearchRadius = new Ixritra.GX.Controls.LabelControl();
			this.labelControlBlankingDistance = new Ixritra.GX.Controls.LabelControl();
			this.labelControlCellSize = new Ixritra.GX.Controls.LabelControl();
			this.labelControlCellsToExtend = new Ixritra.GX.Controls.LabelControl();
			this.labelControlLogOption = new Ixritra.GX.Controls.LabelControl();
			this.labelControlLogMinimum = new Ixritra.GX.Controls.LabelControl();
			this.ini = new Ixritra.GX.Controls.INI(this.components);
			this.m_panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// editIntControlCellsToExtend
			// 
			resources.ApplyResources(this.editIntControlCellsToExtend, "editIntControlCellsToExtend");
			this.editIntControlCellsToExtend.DefaultValue = -2147483647;
			this.editIntControlCellsToExtend.ErrorProviderBuddy = null;
			this.editIntControlCellsToExtend.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowWithParent;
			this.editIntControlCellsToExtend.INIComponent = null;
			this.editIntControlCellsToExtend.MaximumLength = 32767;
			this.editIntControlCellsToExtend.MaximumValue = -2147483647;
			this.editIntControlCellsToExtend.MinimumValue = 0;
			this.editIntControlCellsToExtend.Name = "editIntControlCellsToExtend";
			this.editIntControlCellsToExtend.Required = false;
			this.editIntControlCellsToExtend.Value = -2147483647;
			// 
			// editRealControlCellSize
			// 
			resources.ApplyResources(this.editRealControlCellSize, "editRealControlCellSize");
			this.editRealControlCellSize.BitmapButton = true;
			this.editRealControlCellSize.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
			this.editRealControlCellSize.ErrorProviderBuddy = null;
			this.editRealControlCellSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowWithParent;
			this.editRealControlCellSize.INIComponent = null;
			this.editRealControlCellSize.MaximumLength = 32767;
			this.editRealControlCellSize.MinimumValue = 0D;
			this.editRealControlCellSize.MinimumValueInclusive = false;
			this.editRealControlCellSize.Name = "editRealControlCellSize";
			this.editRealControlCellSize.Required = false;
			this.editRealControlCellSize.Value = -1E+32D;
			this.editRealControlCellSize.BtnClick += new System.EventHandler(this.editRealControlCellSize_BtnClick);
			// 
			// editRealControlWeightingPower
			// 
			resources.ApplyResources(this.editRealControlWeightingPower, "editRealControlWeightingPower");
			this.editRealControlWeightingPower.ErrorProviderBuddy = null;
			this.editRealControlWeightingPower.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowWithParent;
			this.editRealControlWeightingPower.INIComponent = null;
			this.editRealControlWeightingPower.MaximumLength = 32767;
			this.editRealControlWeightingPower.MinimumValue = 0D;
			this.editRealControlWeightingPower.Name = "editRealControlWeightingPower";
			this.editRealControlWeightingPower.Value = 2D;
			// 
			// editRealControlWeightingSlope
			// 
			resources.ApplyResources(this.editRealControlWeightingSlope, "editRealControlWeightingSlope");
			this.editRealControlWeightingSlope.ErrorProviderBuddy = null;
			this.editRealControlWeightingSlope.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowWithParent;
			this.editRealControlWeightingSlope.INIComponent = null;
			this.editRealControlWeightingSlope.MaximumLength = 32767;
			this.editRealControlWeightingSlope.MinimumValue = 0D;
			this.editRealControlWeightingSlope.Name = "editRealControlWeightingSlope";
			this.editRealControlWeightingSlope.Value = 1D;
			// 
			// editRealControlSearchRadius
			// 
			resources.ApplyResources(this.editRealControlSearchRadius, "editRealControlSearchRadius");
			this.editRealControlSearchRadius.BitmapButton = true;
			this.editRealControlSearchRadius.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
			this.editRealControlSearchRadius.ErrorProviderBuddy = null;
			this.editRealControlSearchRadius.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowWithParent;
			this.editRealControlSearchRadius.INIComponent = null;
			this.editRealControlSearchRadius.MaximumLength = 32767;
			this.editRealControlSearchRadius.MinimumValue = 0D;
			this.editRealControlSearchRadius.MinimumValueInclusive = false;
			this.editRealControlSearchRadius.Name = "editRealControlSearchRadius";
			this.editRealControlSearchRadius.Required = false;
			this.editRealControlSearchRadius.Value = -1E+32D;
			this.editRealControlSearchRadius.BtnClick += new System.EventHandler(this.editRealControlSearchRadius_BtnClick);
			// 
			// editRealControlBlankingDistance
			// 
			resources.ApplyResources(this.editRealControlBlankingDistance, "editRealControlBlankingDistance");
			this.editRealControlBlankingDistance.BitmapButton = true;
			this.editRealControlBlankingDistance.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
			this.editRealControlBlankingDistance.ErrorProviderBuddy = null;
			this.editRealControlBlankingDistance.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowWithParent;
			this.editRealControlBlankingDistance.INIComponent = null;
			this.editRealControlBlankingDistance.MaximumLength = 32767;
			this.editRealControlBlankingDistance.MinimumValue = 0D;
			this.editRealControlBlankingDistance.MinimumValueInclusive = false;
			this.editRealControlBlankingDistance.Name = "editRealControlBlankingDistance";
			this.editRealControlBlankingDistance.Required = false;
			this.editRealControlBlankingDistance.Value = -1E+32D;
			this.editRealControlBlankingDistance.BtnClick += new System.EventHandler(this.editRealControlBlankingDistance_BtnClick);
			// 
			// editRealControlLogMinimum
			// 
			resources.ApplyResources(this.editRealControlLogMinimum, "editRealControlLogMinimum");
			this.editRealControlLogMinimum.ErrorProviderBuddy = null;
			this.editRealControlLogMinimum.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowWithParent;
			this.editRealControlLogMinimum.INIComponent = null;
			this.editRealControlLogMinimum.MaximumLength = 32767;
			this.editRealControlLogMinimum.MinimumValue = 0D;
			this.editRealControlLogMinimum.MinimumValueInclusive = false;
			this.editRealControlLogMinimum.Name = "editRealControlLogMinimum";
			this.editRealControlLogMinimum.Value = -1E+32D;
			// 
			// fileEditControlGrid
			// 
			resources.ApplyResources(this.fileEditControlGrid, "fileEditControlGrid");
			this.fileEditControlGrid.BrowseListItems = null;
			this.fileEditControlGrid.ErrorProviderBuddy = null;
			this.fileEditControlGrid.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.Yes;
			this.fileEditControlGrid.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
			this.fileEditControlGrid.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
				Ixritra.GX.Controls.Helpers.FileFilters.Grid};
			this.fileEditControlGrid.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowWithParent;
			this.fileEditControlGrid.INIComponent = null;
			this.fileEditControlGrid.Name = "fileEditControlGrid";
			this.fileEditControlGrid.RequiredFileExtension = "";
			// 
			// comboBoxControlChannel
			// 
			resources.ApplyResources(this.comboBoxControlChannel, "comboBoxControlChannel");
			this.comboBoxControlChannel.DataSource = null;
			this.comboBoxControlChannel.DefaultValue = "";
			this.comboBoxControlChannel.ErrorProviderBuddy = null;
			this.comboBoxControlChannel.Force = true;
			this.comboBoxControlChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowWithParent;
			this.comboBoxControlChannel.INIComponent = null;
			this.comboBoxControlChannel.Name = "comboBoxControlChannel";
			this.comboBoxControlChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			this.comboBoxControlChannel.Required = true;
			this.comboBoxControlChannel.SelectedValueChanged += new System.EventHandler(this.comboBoxControlChannel_SelectedValueChanged);
			// 
			// comboBoxControlLogOption
			// 
			resources.ApplyResources(this.comboBoxControlLogOption, "comboBoxControlLogOption");
			this.comboBoxControlLogOption.DataSource = null;
			this.comboBoxControlLogOption.DefaultValue = "";
			this.comboBoxControlLogOption.ErrorProviderBuddy = null;
			this.comboBoxControlLogOption.Force = true;
			this.comboBoxControlLogOption.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowWithParent;
			this.comboBoxControlLogOption.INIComponent = null;
			this.comboBoxControlLogOption.Name = "comboBoxControlLogOption";
			this.comboBoxControlLogOption.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
			// 
			// labelControlChannel
			// 
			this.labelControlChannel.BuddyControl = this.comboBoxControlChannel;
			resources.ApplyResources(this.labelControlChannel, "labelControlChannel");
			this.labelControlChannel.Name = "labelControlChannel";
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
			// labelControlGrid
			// 
			this.labelControlGrid.BuddyControl = this.fileEditControlGrid;
			resources.ApplyResources(this.labelControlGrid, "labelControlGrid");
			this.labelControlGrid.Name = "labelControlGrid";
			// 
			// labelControlWeightingSlope
			// 
			this.labelControlWeightingSlope.BuddyControl = this.editRealControlWeightingSlope;
			resources.ApplyResources(this.labelControlWeightingSlope, "labelControlWeightingSlope");
			this.labelControlWeightingSlope.Name = "labelControlWeightingSlope";
			// 
			// labelControlWeightingPower
			// 
			this.labelControlWeightingPower.BuddyControl = this.editRealControlWeightingPower;
			resources.ApplyResources(this.labelControlWeightingPower, "labelControlWeightingPower");
			this.labelControlWeightingPower.Name = "labelControlWeightingPower";
			// 
			// labelControlSearchRadius
			// 
			this.labelControlSearchRadius.BuddyControl = this.editRealControlSearchRadius;
			resources.ApplyResources(this.labelControlSearchRadius, "labelControlSearchRadius");
			this.labelControlSearchRadius.Name = "labelControlSearchRadius";
			// 
			// labelControlBlankingDistance
			// 
			this.labelControlBlankingDistance.BuddyControl = this.editRealControlBlankingDistance;
			resources.ApplyResources(this.labelControlBlankingDistance, "labelControlBlankingDistance");
			this.labelControlBlankingDistance.Name = "labelControlBlankingDistance";
			// 
			// labelControlCellSize
			// 
			this.labelControlCellSize.BuddyControl = this.editRealControlCellSize;
			resources.ApplyResources(this.labelControlCellSize, "labelControlCellSize");
			this.labelControlCellSize.Name = "labelControlCellSize";
			// 
			// labelControlCellsToExtend
			// 
			this.labelControlCellsToExtend.BuddyControl = this.editIntControlCellsToExtend;
			resources.ApplyResources(this.labelControlCellsToExtend, "labelControlCellsToExtend");
			this.labelControlCellsToExtend.Name = "labelControlCellsToExtend";
			// 
			// labelControlLogOption
			// 
			this.labelControlLogOption.BuddyControl = this.comboBoxControlLogOption;
			resources.ApplyResources(this.labelControlLogOption, "labelControlLogOption");
			this.labelControlLogOption.Name = "labelControlLogOption";
			// 
			// labelControlLogMinimum
			// 
			this.labelControlLogMinimum.BuddyControl = this.editRealControlLogMinimum;
			resources.ApplyResources(this.labelControlLogMinimum, "labelControlLogMinimum");
			this.labelControlLogMinimum.Name = "labelControlLogMinimum";
			// 
			// ini
			// 
			this.ini.ContainerControl = this;
			this.ini.GroupName = "IDW_GRIDDING";
			this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
			intParameter1.BuddyControl = this.editIntControlCellsToExtend;
			intParameter1.DefaultValue = 0;
			intParameter1.HelpDescription = "(none)";
			intParameter1.Name = "CELLS_TO_EXTEND";
			this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
				intParameter1};
			realParameter1.BuddyControl = this.editRealControlCellSize;
			realParameter1.DefaultValue = -1E+32D;
			realParameter1.HelpDescription = "(none)";
			realParameter1.Name = "CELL_SIZE";
			realParameter2.BuddyControl = this.editRealControlWeightingPower;
			realParameter2.DefaultValue = 2D;
			realParameter2.HelpDescription = "(none)";
			realParameter2.Name = "WEIGHT_POWER";
			realParameter3.BuddyControl = this.editRealControlWeightingSlope;
			realParameter3.DefaultValue = 1D;
			realParameter3.HelpDescription = "(none)";
			realParameter3.Name = "WEIGHT_SLOPE";
			realParameter4.BuddyControl = this.editRealControlSearchRadius;
			realParameter4.DefaultValue = -1E+32D;
			realParameter4.HelpDescription = "(none)";
			realParameter4.Name = "SEARCH_RADIUS";
			realParameter5.BuddyControl = this.editRealControlBlankingDistance;
			realParameter5.DefaultValue = -1E+32D;
			realParameter5.HelpDescription = "(none)";
			realParameter5.Name = "BLANKING_DISTANCE";
			realParameter6.BuddyControl = this.editRealControlLogMinimum;
			realParameter6.DefaultValue = 1D;
			realParameter6.HelpDescription = "(none)";
			realParameter6.Name = "LOG_MINIMUM";
			this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
				realParameter1,
				realParameter2,
				realParameter3,
				realParameter4,
				realParameter5,
				realParameter6};
			stringParameter1.BuddyControl = this.fileEditControlGrid;
			stringParameter1.DefaultValue = "";
			stringParameter1.HelpDescription = "(none)";
			stringParameter1.Name = "GRID";
			stringParameter2.BuddyControl = this.comboBoxControlChannel;
			stringParameter2.DefaultValue = "";
			stringParameter2.HelpDescription = "(none)";
			stringParameter2.Name = "CHANNEL";
			stringParameter3.BuddyControl = this.comboBoxControlLogOption;
			stringParameter3.DefaultValue = "0";
			stringParameter3.HelpDescription = "(none)";
			stringParameter3.Name = "LOG_OPTION";
			this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
				stringParameter1,
				stringParameter2,
				stringParameter3};
			// 
			// IDWGridding
			// 
			this.AcceptButton = this.m_btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btnCancel;
			this.Controls.Add(this.editRealControlLogMinimum);
			this.Controls.Add(this.comboBoxControlLogOption);
			this.Controls.Add(this.labelControlLogMinimum);
			this.Controls.Add(this.labelControlLogOption);
			this.Controls.Add(this.labelControlCellsToExtend);
			this.Controls.Add(this.editIntControlCellsToExtend);
			this.Controls.Add(this.labelControlChannel);
			this.Controls.Add(this.comboBoxControlChannel);
			this.Controls.Add(this.editRealControlCellSize);
			this.Controls.Add(this.labelControlCellSize);
			this.Controls.Add(this.labelControlBlankingDistance);
			this.Controls.Add(this.editRealControlBlankingDistance);
			this.Controls.Add(this.labelControlSearchRadius);
			this.Controls.Add(this.editRealControlSearchRadius);
			this.Controls.Add(this.editRealControlWeightingPower);
			this.Controls.Add(this.labelControlWeightingSlope);
			this.Controls.Add(this.labelControlWeightingPower);
			this.Controls.Add(this.editRealControlWeightingSlope);
			this.Controls.Add(this.labelControlGrid);
			this.Controls.Add(this.fileEditControlGrid);
			this.Controls.Add(this.m_panelButtons);
			this.HelpTopicID = "geogxnet.Ixritra_GX_GridUtils_IDWGridding";
			this.Name = "IDWGridding";
			this.m_panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
