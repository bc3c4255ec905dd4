using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using System;
namespace Ixritra.GX.CrookedSections
{
    partial class ExtractCrookedSectionTraceToGDB
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtractCrookedSectionTraceToGDB));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            this.dualChoiceRadioControlExtract = new Ixritra.GX.Controls.DualChoiceRadioControl();
            this.fileEditControlDB = new Ixritra.GX.Controls.FileEditControl();
            this.editStringControlLine = new Ixritra.GX.Controls.EditStringControl();
            this.comboBoxControlView = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControlDatabaseName = new Ixritra.GX.Controls.LabelControl();
            this.labelControlLine = new Ixritra.GX.Controls.LabelControl();
            this.labelView = new Ixritra.GX.Controls.LabelControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // dualChoiceRadioControlExtract
            // 
            resources.ApplyResources(this.dualChoiceRadioControlExtract, "dualChoiceRadioControlExtract");
            this.dualChoiceRadioControlExtract.ErrorProviderBuddy = null;
            this.dualChoiceRadioControlExtract.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FullHorizontalAnchorGrow;
            this.dualChoiceRadioControlExtract.MaximumSize = new System.Drawing.Size(0, 0);
            this.dualChoiceRadioControlExtract.MinimumSize = new System.Drawing.Size(0, 0);
            this.dualChoiceRadioControlExtract.Name = "dualChoiceRadioControlExtract";
            this.dualChoiceRadioControlExtract.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.dualChoiceRadioControlExtract.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.dualChoiceRadioControlExtract.CheckedChanged += new System.EventHandler(this.dualChoiceRadioControlExtract_CheckedChanged);
            // 
            // fileEditControlDB
            // 
            resources.ApplyResources(this.fileEditControlDB, "fileEditControlDB");
            this.fileEditControlDB.ErrorProviderBuddy = null;
            this.fileEditControlDB.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.fileEditControlDB.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.GDB_Files};
            this.fileEditControlDB.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FullHorizontalAnchorGrow;
            this.fileEditControlDB.Name = "fileEditControlDB";
            // 
            // editStringControlLine
            // 
            resources.ApplyResources(this.editStringControlLine, "editStringControlLine");
            this.editStringControlLine.DefaultValue = "";
            this.editStringControlLine.ErrorProviderBuddy = null;
            this.editStringControlLine.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FullHorizontalAnchorGrow;
            this.editStringControlLine.Name = "editStringControlLine";
            // 
            // comboBoxControlView
            // 
            resources.ApplyResources(this.comboBoxControlView, "comboBoxControlView");
            this.comboBoxControlView.DataSource = null;
            this.comboBoxControlView.DefaultValue = "";
            this.comboBoxControlView.ErrorProviderBuddy = null;
            this.comboBoxControlView.Force = true;
            this.comboBoxControlView.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FullHorizontalAnchorGrow;
            this.comboBoxControlView.Name = "comboBoxControlView";
            this.comboBoxControlView.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.comboBoxControlView.Required = true;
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
            this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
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
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // labelControlDatabaseName
            // 
            this.labelControlDatabaseName.BuddyControl = this.fileEditControlDB;
            resources.ApplyResources(this.labelControlDatabaseName, "labelControlDatabaseName");
            this.labelControlDatabaseName.Name = "labelControlDatabaseName";
            // 
            // labelControlLine
            // 
            resources.ApplyResources(this.labelControlLine, "labelControlLine");
            this.labelControlLine.BuddyControl = this.editStringControlLine;
            this.labelControlLine.Name = "labelControlLine";
            // 
            // labelView
            // 
            this.labelView.BuddyControl = this.comboBoxControlView;
            resources.ApplyResources(this.labelView, "labelView");
            this.labelView.Name = "labelView";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.dualChoiceRadioControlExtract;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "EXTRACT_CROOKED_TRACE_TO_GDB";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.dualChoiceRadioControlExtract;
            intParameter1.DefaultValue = 0;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "NEW";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1};
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.fileEditControlDB;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "DATABASE";
            stringParameter2.BuddyControl = this.editStringControlLine;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "LINE";
            stringParameter3.BuddyControl = this.comboBoxControlView;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "VIEW";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3};
            // 
            // ExtractCrookedSectionTraceToGDB
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.dualChoiceRadioControlExtract);
            this.Controls.Add(this.labelControlDatabaseName);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.fileEditControlDB);
            this.Controls.Add(this.comboBoxControlView);
            this.Controls.Add(this.labelView);
            this.Controls.Add(this.labelControlLine);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.editStringControlLine);
            this.HelpTopicID = "selrivan.Ixritra_GX_CrookedSections_ExtractCrookedSectionToGDB";
            this.Name = "ExtractCrookedSectionTraceToGDB";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private string currentDB = string.Empty;
        private string newDB = string.Empty;
        private string viewName = string.Empty;

        #endregion
        private GX.Controls.PanelControl m_panelButtons;
        private System.ComponentModel.IContainer components;

        private GX.Controls.ButtonControl m_btnOK;
        private GX.Controls.ButtonControl m_btnCancel;

        private LabelControl labelControlDatabaseName;
        private FileEditControl fileEditControlDB;

        private LabelControl labelControlLine;
        private EditStringControl editStringControlLine;

        private LabelControl labelView;
        private ComboBoxControl comboBoxControlView;

        private LabelControl labelControl1;
        private INI ini;
        private DualChoiceRadioControl dualChoiceRadioControlExtract;
    }
}
