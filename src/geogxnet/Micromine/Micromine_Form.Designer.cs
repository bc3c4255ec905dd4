namespace Ixritra.GX.Micromine
{
    partial class Micromine
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Micromine));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            this.radioButtonControl_PlanView = new Ixritra.GX.Controls.RadioButtonControl();
            this.radioButtonControl_CreateNewMap = new Ixritra.GX.Controls.RadioButtonControl();
            this.editReal_MapScale = new Ixritra.GX.Controls.EditRealControl();
            this.fileEdit_InputFile = new Ixritra.GX.Controls.FileEditControl();
            this.fileEdit_MapName = new Ixritra.GX.Controls.FileEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.label_InputFile = new Ixritra.GX.Controls.LabelControl();
            this.gbMapDetailsNewMap = new Ixritra.GX.Controls.GroupBoxControl();
            this.radioButtonControl_NSSectionView = new Ixritra.GX.Controls.RadioButtonControl();
            this.radioButtonControl_EWSectionView = new Ixritra.GX.Controls.RadioButtonControl();
            this.label_MapScale = new Ixritra.GX.Controls.LabelControl();
            this.label_MapName = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.radioButtonControl_UseCurrentMap = new Ixritra.GX.Controls.RadioButtonControl();
            this.m_panelButtons.SuspendLayout();
            this.gbMapDetailsNewMap.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonControl_PlanView
            // 
            resources.ApplyResources(this.radioButtonControl_PlanView, "radioButtonControl_PlanView");
            this.radioButtonControl_PlanView.Checked = true;
            this.radioButtonControl_PlanView.EnumValue = 0;
            this.radioButtonControl_PlanView.ErrorProviderBuddy = null;
            this.radioButtonControl_PlanView.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.radioButtonControl_PlanView.MaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_PlanView.MinimumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_PlanView.Name = "radioButtonControl_PlanView";
            this.radioButtonControl_PlanView.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_PlanView.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // radioButtonControl_CreateNewMap
            // 
            resources.ApplyResources(this.radioButtonControl_CreateNewMap, "radioButtonControl_CreateNewMap");
            this.radioButtonControl_CreateNewMap.Checked = true;
            this.radioButtonControl_CreateNewMap.EnumValue = 1;
            this.radioButtonControl_CreateNewMap.ErrorProviderBuddy = null;
            this.radioButtonControl_CreateNewMap.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.radioButtonControl_CreateNewMap.MaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_CreateNewMap.MinimumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_CreateNewMap.Name = "radioButtonControl_CreateNewMap";
            this.radioButtonControl_CreateNewMap.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_CreateNewMap.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_CreateNewMap.CheckedChanged += new System.EventHandler(this.NewOrCurrentMap_CheckedChanged);
            // 
            // editReal_MapScale
            // 
            resources.ApplyResources(this.editReal_MapScale, "editReal_MapScale");
            this.editReal_MapScale.ErrorProviderBuddy = null;
            this.editReal_MapScale.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Vertical;
            this.editReal_MapScale.MaximumLength = 32767;
            this.editReal_MapScale.Name = "editReal_MapScale";
            this.editReal_MapScale.Required = false;
            // 
            // fileEdit_InputFile
            // 
            resources.ApplyResources(this.fileEdit_InputFile, "fileEdit_InputFile");
            this.fileEdit_InputFile.ErrorProviderBuddy = null;
            this.fileEdit_InputFile.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Must;
            this.fileEdit_InputFile.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.All};
            this.fileEdit_InputFile.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Vertical;
            this.fileEdit_InputFile.Name = "fileEdit_InputFile";
            this.fileEdit_InputFile.TextChanged += new System.EventHandler(this.fileEdit_InputFile_TextChanged);
            // 
            // fileEdit_MapName
            // 
            resources.ApplyResources(this.fileEdit_MapName, "fileEdit_MapName");
            this.fileEdit_MapName.ErrorProviderBuddy = null;
            this.fileEdit_MapName.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.DoNotCare;
            this.fileEdit_MapName.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Maps};
            this.fileEdit_MapName.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Vertical;
            this.fileEdit_MapName.Name = "fileEdit_MapName";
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
            // label_InputFile
            // 
            this.label_InputFile.BuddyControl = this.fileEdit_InputFile;
            resources.ApplyResources(this.label_InputFile, "label_InputFile");
            this.label_InputFile.Name = "label_InputFile";
            // 
            // gbMapDetailsNewMap
            // 
            resources.ApplyResources(this.gbMapDetailsNewMap, "gbMapDetailsNewMap");
            this.gbMapDetailsNewMap.Controls.Add(this.radioButtonControl_NSSectionView);
            this.gbMapDetailsNewMap.Controls.Add(this.radioButtonControl_EWSectionView);
            this.gbMapDetailsNewMap.Controls.Add(this.radioButtonControl_PlanView);
            this.gbMapDetailsNewMap.Controls.Add(this.label_MapScale);
            this.gbMapDetailsNewMap.Controls.Add(this.editReal_MapScale);
            this.gbMapDetailsNewMap.Controls.Add(this.label_MapName);
            this.gbMapDetailsNewMap.Controls.Add(this.fileEdit_MapName);
            this.gbMapDetailsNewMap.Name = "gbMapDetailsNewMap";
            this.gbMapDetailsNewMap.TabStop = false;
            // 
            // radioButtonControl_NSSectionView
            // 
            resources.ApplyResources(this.radioButtonControl_NSSectionView, "radioButtonControl_NSSectionView");
            this.radioButtonControl_NSSectionView.EnumValue = 2;
            this.radioButtonControl_NSSectionView.ErrorProviderBuddy = null;
            this.radioButtonControl_NSSectionView.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.radioButtonControl_NSSectionView.MaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_NSSectionView.MinimumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_NSSectionView.Name = "radioButtonControl_NSSectionView";
            this.radioButtonControl_NSSectionView.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_NSSectionView.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // radioButtonControl_EWSectionView
            // 
            resources.ApplyResources(this.radioButtonControl_EWSectionView, "radioButtonControl_EWSectionView");
            this.radioButtonControl_EWSectionView.EnumValue = 1;
            this.radioButtonControl_EWSectionView.ErrorProviderBuddy = null;
            this.radioButtonControl_EWSectionView.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.radioButtonControl_EWSectionView.MaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_EWSectionView.MinimumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_EWSectionView.Name = "radioButtonControl_EWSectionView";
            this.radioButtonControl_EWSectionView.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_EWSectionView.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // label_MapScale
            // 
            this.label_MapScale.BuddyControl = this.editReal_MapScale;
            resources.ApplyResources(this.label_MapScale, "label_MapScale");
            this.label_MapScale.Name = "label_MapScale";
            // 
            // label_MapName
            // 
            this.label_MapName.BuddyControl = this.fileEdit_MapName;
            resources.ApplyResources(this.label_MapName, "label_MapName");
            this.label_MapName.Name = "label_MapName";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "MICROMINE";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.radioButtonControl_PlanView;
            intParameter1.DefaultValue = 0;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "NEWMAPDETAILSMODE";
            intParameter2.BuddyControl = this.radioButtonControl_CreateNewMap;
            intParameter2.DefaultValue = 1;
            intParameter2.HelpDescription = "(none)";
            intParameter2.Name = "NEWMAP";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2};
            realParameter1.BuddyControl = this.editReal_MapScale;
            realParameter1.DefaultValue = -1E+32;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "MAPSCALE";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1};
            stringParameter1.BuddyControl = this.fileEdit_InputFile;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "INPUTFILE";
            stringParameter2.BuddyControl = this.fileEdit_MapName;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "MAPNAME";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2};
            // 
            // radioButtonControl_UseCurrentMap
            // 
            resources.ApplyResources(this.radioButtonControl_UseCurrentMap, "radioButtonControl_UseCurrentMap");
            this.radioButtonControl_UseCurrentMap.EnumValue = 0;
            this.radioButtonControl_UseCurrentMap.ErrorProviderBuddy = null;
            this.radioButtonControl_UseCurrentMap.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.radioButtonControl_UseCurrentMap.MaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_UseCurrentMap.MinimumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_UseCurrentMap.Name = "radioButtonControl_UseCurrentMap";
            this.radioButtonControl_UseCurrentMap.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_UseCurrentMap.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // Micromine
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.radioButtonControl_UseCurrentMap);
            this.Controls.Add(this.radioButtonControl_CreateNewMap);
            this.Controls.Add(this.label_InputFile);
            this.Controls.Add(this.fileEdit_InputFile);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.gbMapDetailsNewMap);
            this.HelpTopicID = "selrivan.Ixritra_GX_MICROMINE_MICROMINE";
            this.Name = "Micromine";
            this.m_panelButtons.ResumeLayout(false);
            this.gbMapDetailsNewMap.ResumeLayout(false);
            this.gbMapDetailsNewMap.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.FileEditControl fileEdit_InputFile;
        private Ixritra.GX.Controls.LabelControl label_InputFile;
        private Ixritra.GX.Controls.GroupBoxControl gbMapDetailsNewMap;
        private Ixritra.GX.Controls.LabelControl label_MapName;
        private Ixritra.GX.Controls.FileEditControl fileEdit_MapName;
        private Ixritra.GX.Controls.LabelControl label_MapScale;
        private Ixritra.GX.Controls.EditRealControl editReal_MapScale;
        private Ixritra.GX.Controls.RadioButtonControl radioButtonControl_NSSectionView;
        private Ixritra.GX.Controls.RadioButtonControl radioButtonControl_EWSectionView;
        private Ixritra.GX.Controls.RadioButtonControl radioButtonControl_PlanView;
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.RadioButtonControl radioButtonControl_CreateNewMap;
        private Ixritra.GX.Controls.RadioButtonControl radioButtonControl_UseCurrentMap;
    }
}
