namespace Ixritra.GX {
	using System;
	using System.Windows.Forms;
	using Ixritra.GX.Controls;

	partial class ImportVulcanBlockModel {
		System.ComponentModel.IContainer components;

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportVulcanBlockModel));
			Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
			Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
			Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
			this.removeDefaultValuesCheckBox = new Ixritra.GX.Controls.CheckBoxControl();
			this.inputBlockModelFile = new Ixritra.GX.Controls.FileEditControl();
			this.outputVoxelPrefix = new Ixritra.GX.Controls.FileEditControl();
			this.rockCodeFileWidget = new Ixritra.GX.Controls.FileEditControl();
			this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
			this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
			this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
			this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
			this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
			this.groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.availableVariables = new Ixritra.GX.Controls.DragDropListBox();
			this.variablesToImport = new Ixritra.GX.Controls.DragDropListBox();
			this.selectionSpecifier = new Ixritra.GX.Controls.DragDropListBoxSelectionSpecifierControlEx();
			this.ini = new Ixritra.GX.Controls.INI(this.components);
			this.stringVariableComboBox = new Ixritra.GX.Controls.ComboBoxControl();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
			this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
			this.m_panelButtons.SuspendLayout();
			this.groupBoxControl1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// removeDefaultValuesCheckBox
			// 
			this.removeDefaultValuesCheckBox.ErrorProviderBuddy = null;
			this.removeDefaultValuesCheckBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ExpandWithParent;
			resources.ApplyResources(this.removeDefaultValuesCheckBox, "removeDefaultValuesCheckBox");
			this.removeDefaultValuesCheckBox.Name = "removeDefaultValuesCheckBox";
			this.removeDefaultValuesCheckBox.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.removeDefaultValuesCheckBox.RealMinimumSize = new System.Drawing.Size(0, 0);
			// 
			// inputBlockModelFile
			// 
			this.inputBlockModelFile.ErrorProviderBuddy = null;
			this.inputBlockModelFile.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.ixritra_input_blockmodel_file};
			resources.ApplyResources(this.inputBlockModelFile, "inputBlockModelFile");
			this.inputBlockModelFile.Name = "inputBlockModelFile";
			this.inputBlockModelFile.TextChanged += new System.EventHandler(this.inputBlockModelFile_TextChanged);
			// 
			// outputVoxelPrefix
			// 
			this.outputVoxelPrefix.DisplayOverwritePromptgDuringValidation = Ixritra.GX.Controls.DisplayOverwritePromptDuringValidationEnum.SuppressPrompt;
			this.outputVoxelPrefix.ErrorProviderBuddy = null;
			this.outputVoxelPrefix.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.False;
			this.outputVoxelPrefix.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
			this.outputVoxelPrefix.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.all_GX_voxel_files};
			resources.ApplyResources(this.outputVoxelPrefix, "outputVoxelPrefix");
			this.outputVoxelPrefix.Name = "outputVoxelPrefix";
			// 
			// rockCodeFileWidget
			// 
			this.rockCodeFileWidget.ErrorProviderBuddy = null;
			this.rockCodeFileWidget.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.True;
			this.rockCodeFileWidget.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.ixritra_isis_db_file};
			resources.ApplyResources(this.rockCodeFileWidget, "rockCodeFileWidget");
			this.rockCodeFileWidget.Name = "rockCodeFileWidget";
			this.rockCodeFileWidget.Required = false;
			// 
			// m_panelButtons
			// 
			this.m_panelButtons.Controls.Add(this.m_btnOK);
			this.m_panelButtons.Controls.Add(this.m_btnCancel);
			resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
			this.m_panelButtons.Name = "m_panelButtons";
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
			// labelControl1
			// 
			this.labelControl1.BuddyControl = this.inputBlockModelFile;
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// labelControl2
			// 
			this.labelControl2.BuddyControl = this.outputVoxelPrefix;
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// groupBoxControl1
			// 
			this.groupBoxControl1.Controls.Add(this.tableLayoutPanel1);
			this.groupBoxControl1.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ExpandWithParent;
			resources.ApplyResources(this.groupBoxControl1, "groupBoxControl1");
			this.groupBoxControl1.Name = "groupBoxControl1";
			this.groupBoxControl1.TabStop = false;
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.availableVariables, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.variablesToImport, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.selectionSpecifier, 1, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// availableVariables
			// 
			this.availableVariables.AllowDrop = true;
			this.availableVariables.AllowItemEditing = false;
			this.availableVariables.AllowReorder = false;
			resources.ApplyResources(this.availableVariables, "availableVariables");
			this.availableVariables.FormattingEnabled = true;
			this.availableVariables.IsDragDropCopySource = false;
			this.availableVariables.IsDragDropMoveSource = false;
			this.availableVariables.IsDragDropTarget = false;
			this.availableVariables.Name = "availableVariables";
			this.availableVariables.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			// 
			// variablesToImport
			// 
			this.variablesToImport.AllowDrop = true;
			this.variablesToImport.AllowItemEditing = false;
			this.variablesToImport.AllowReorder = false;
			resources.ApplyResources(this.variablesToImport, "variablesToImport");
			this.variablesToImport.FormattingEnabled = true;
			this.variablesToImport.IsDragDropCopySource = false;
			this.variablesToImport.IsDragDropMoveSource = false;
			this.variablesToImport.IsDragDropTarget = false;
			this.variablesToImport.Name = "variablesToImport";
			this.variablesToImport.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			// 
			// selectionSpecifier
			// 
			resources.ApplyResources(this.selectionSpecifier, "selectionSpecifier");
			this.selectionSpecifier.InputListBox = this.availableVariables;
			this.selectionSpecifier.Name = "selectionSpecifier";
			this.selectionSpecifier.OutputListBox = this.variablesToImport;
			// 
			// ini
			// 
			this.ini.ContainerControl = this;
			this.ini.GroupName = "IMPORTVULCANBMF";
			this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
			intParameter1.BuddyControl = null;
			intParameter1.DefaultValue = 0;
			intParameter1.HelpDescription = "(none)";
			intParameter1.Name = "DISPLAY_RESULTS";
			intParameter2.BuddyControl = this.removeDefaultValuesCheckBox;
			intParameter2.DefaultValue = 1;
			intParameter2.HelpDescription = "(none)";
			intParameter2.Name = "REMOVEDEFAULTVALUES";
			this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2};
			this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
			stringParameter1.BuddyControl = this.inputBlockModelFile;
			stringParameter1.DefaultValue = "";
			stringParameter1.HelpDescription = "(none)";
			stringParameter1.Name = "INPUT_BMF";
			stringParameter2.BuddyControl = this.outputVoxelPrefix;
			stringParameter2.DefaultValue = "";
			stringParameter2.HelpDescription = "(none)";
			stringParameter2.Name = "OUTPUT_VOXEL";
			stringParameter3.BuddyControl = this.rockCodeFileWidget;
			stringParameter3.DefaultValue = "";
			stringParameter3.HelpDescription = "(none)";
			stringParameter3.Name = "ROCK_CODE_FILE";
			this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3};
			// 
			// stringVariableComboBox
			// 
			resources.ApplyResources(this.stringVariableComboBox, "stringVariableComboBox");
			this.stringVariableComboBox.DataSource = null;
			this.stringVariableComboBox.DefaultValue = "";
			this.stringVariableComboBox.ErrorProviderBuddy = null;
			this.stringVariableComboBox.Force = true;
			this.stringVariableComboBox.Name = "stringVariableComboBox";
			this.stringVariableComboBox.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Value;
			// 
			// tabControl1
			// 
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBoxControl1);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.rockCodeFileWidget);
			this.tabPage2.Controls.Add(this.labelControl4);
			this.tabPage2.Controls.Add(this.stringVariableComboBox);
			this.tabPage2.Controls.Add(this.labelControl3);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// labelControl4
			// 
			this.labelControl4.BuddyControl = this.rockCodeFileWidget;
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			// 
			// labelControl3
			// 
			this.labelControl3.BuddyControl = this.stringVariableComboBox;
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// ImportVulcanBlockModel
			// 
			this.AcceptButton = this.m_btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btnCancel;
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.removeDefaultValuesCheckBox);
			this.Controls.Add(this.outputVoxelPrefix);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.inputBlockModelFile);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.m_panelButtons);
			this.HelpTopicID = "selrivan.import_vulcan_block_model_gx";
			this.Name = "ImportVulcanBlockModel";
			this.m_panelButtons.ResumeLayout(false);
			this.groupBoxControl1.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#region VS controls
		private PanelControl m_panelButtons;
		private ButtonControl m_btnOK;
		private ButtonControl m_btnCancel;
		private LabelControl labelControl1;
		private FileEditControl inputBlockModelFile;
		private LabelControl labelControl2;
		private FileEditControl outputVoxelPrefix;
		private GroupBoxControl groupBoxControl1;
		private TableLayoutPanel tableLayoutPanel1;
		private DragDropListBox availableVariables;
		private DragDropListBox variablesToImport;
		private DragDropListBoxSelectionSpecifierControlEx selectionSpecifier;
		private INI ini;
		private CheckBoxControl removeDefaultValuesCheckBox;
		private ComboBoxControl stringVariableComboBox;
		private FileEditControl rockCodeFileWidget;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private LabelControl labelControl4;
		private LabelControl labelControl3;
		#endregion
	}
}
