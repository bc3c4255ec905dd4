namespace Ixritra.Geochemistry.GUI
{
    partial class ImportODBCAssayDataGUI
    {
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
            Ixritra.GX.Controls.LabelControl labelControl4;
            Ixritra.GX.Controls.LabelControl labelControl1;
            Ixritra.GX.Controls.LabelControl labelControl3;
            System.Windows.Forms.Label nameLabel;
            Ixritra.GX.Controls.StringParameter Param_GFA_IMPORTODBC_ASSAYATTRIBUTEFILE = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter Param_GFA_IMPORTODBC_ASSAYTEMPLATE = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter Param_GFA_IMPORTODBC_ASSAYNAME = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter Param_LINK_IMPORTODBC_BATCHNAME = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter Param_LINK_IMPORTODBC_ANALYTICALMETHOD = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter Param_LINK_IMPORTODBC_LABID = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter Param_LINK_IMPORTODBC_SAMPLEPREP = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.LabelControl labelControl7;
            Ixritra.GX.Controls.LabelControl labelControl6;
            Ixritra.GX.Controls.LabelControl labelControl5;
            Ixritra.GX.Controls.LabelControl labelControl2;
            this.fecAssayAttributes = new Ixritra.GX.Controls.FileEditControl();
            this.fecTemplate = new Ixritra.GX.Controls.FileEditControl();
            this.txtName = new Ixritra.GX.Controls.EditStringControl();
            this.groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
            this.cbAssayAttributesFromSource = new System.Windows.Forms.CheckBox();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.cbSurvey = new Ixritra.GX.Controls.BetterComboBox();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.txtSamplePreparation = new Ixritra.GX.Controls.EditStringControl();
            this.txtAnalyticalMethod = new Ixritra.GX.Controls.EditStringControl();
            this.txtLabID = new Ixritra.GX.Controls.EditStringControl();
            this.txtBatchName = new Ixritra.GX.Controls.EditStringControl();
            labelControl4 = new Ixritra.GX.Controls.LabelControl();
            labelControl1 = new Ixritra.GX.Controls.LabelControl();
            labelControl3 = new Ixritra.GX.Controls.LabelControl();
            nameLabel = new System.Windows.Forms.Label();
            labelControl7 = new Ixritra.GX.Controls.LabelControl();
            labelControl6 = new Ixritra.GX.Controls.LabelControl();
            labelControl5 = new Ixritra.GX.Controls.LabelControl();
            labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl4
            // 
            labelControl4.BuddyControl = this.fecAssayAttributes;
            labelControl4.Location = new System.Drawing.Point(14, 110);
            labelControl4.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(130, 13);
            labelControl4.TabIndex = 81;
            labelControl4.Text = "Assay field attributes file:";
            // 
            // fecAssayAttributes
            // 
            this.fecAssayAttributes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fecAssayAttributes.BrowseListItems = null;
            this.fecAssayAttributes.BrowseQuery = "Select File(s)";
            this.fecAssayAttributes.ErrorProviderBuddy = null;
            this.fecAssayAttributes.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.No;
            this.fecAssayAttributes.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.csv};
            this.fecAssayAttributes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fecAssayAttributes.INIComponent = null;
            this.fecAssayAttributes.Location = new System.Drawing.Point(168, 107);
            this.fecAssayAttributes.Name = "fecAssayAttributes";
            this.fecAssayAttributes.Required = false;
            this.fecAssayAttributes.RequiredFileExtension = "";
            this.fecAssayAttributes.Size = new System.Drawing.Size(222, 21);
            this.fecAssayAttributes.TabIndex = 4;
            this.fecAssayAttributes.TextChanged += new System.EventHandler(this.fecAssayAttributes_TextChanged);
            // 
            // labelControl1
            // 
            labelControl1.BuddyControl = this.fecTemplate;
            labelControl1.Location = new System.Drawing.Point(14, 64);
            labelControl1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(88, 13);
            labelControl1.TabIndex = 80;
            labelControl1.Text = "Import template:";
            // 
            // fecTemplate
            // 
            this.fecTemplate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fecTemplate.BrowseListItems = null;
            this.fecTemplate.BrowseQuery = "Select File(s)";
            this.fecTemplate.ErrorProviderBuddy = null;
            this.fecTemplate.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.No;
            this.fecTemplate.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Open;
            this.fecTemplate.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        default(Ixritra.GX.Controls.Helpers.FileFilters)};
            this.fecTemplate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fecTemplate.INIComponent = null;
            this.fecTemplate.Location = new System.Drawing.Point(168, 61);
            this.fecTemplate.Name = "fecTemplate";
            this.fecTemplate.Required = false;
            this.fecTemplate.RequiredFileExtension = "";
            this.fecTemplate.Size = new System.Drawing.Size(223, 21);
            this.fecTemplate.TabIndex = 2;
            // 
            // labelControl3
            // 
            labelControl3.BuddyControl = this.txtName;
            labelControl3.Location = new System.Drawing.Point(14, 38);
            labelControl3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(78, 13);
            labelControl3.TabIndex = 79;
            labelControl3.Text = "Dataset name:";
            // 
            // txtName
            // 
            this.txtName.DefaultValue = "";
            this.txtName.ErrorProviderBuddy = null;
            this.txtName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtName.INIComponent = null;
            this.txtName.Location = new System.Drawing.Point(168, 35);
            this.txtName.MinimumSize = new System.Drawing.Size(220, 20);
            this.txtName.Name = "txtName";
            this.txtName.RealMinimumSize = new System.Drawing.Size(220, 20);
            this.txtName.Size = new System.Drawing.Size(222, 21);
            this.txtName.TabIndex = 1;
            this.txtName.UsePasswordChars = false;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // nameLabel
            // 
            nameLabel.AutoSize = true;
            nameLabel.Location = new System.Drawing.Point(14, 12);
            nameLabel.Name = "nameLabel";
            nameLabel.Size = new System.Drawing.Size(45, 13);
            nameLabel.TabIndex = 91;
            nameLabel.Text = "Survey:";
            // 
            // groupBoxControl1
            // 
            this.groupBoxControl1.Location = new System.Drawing.Point(17, 129);
            this.groupBoxControl1.Name = "groupBoxControl1";
            this.groupBoxControl1.SeparatorLook = true;
            this.groupBoxControl1.Size = new System.Drawing.Size(371, 15);
            this.groupBoxControl1.TabIndex = 82;
            this.groupBoxControl1.TabStop = false;
            this.groupBoxControl1.Text = "Batch Attributes";
            // 
            // cbAssayAttributesFromSource
            // 
            this.cbAssayAttributesFromSource.AutoSize = true;
            this.cbAssayAttributesFromSource.Checked = true;
            this.cbAssayAttributesFromSource.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAssayAttributesFromSource.Location = new System.Drawing.Point(168, 87);
            this.cbAssayAttributesFromSource.Name = "cbAssayAttributesFromSource";
            this.cbAssayAttributesFromSource.Size = new System.Drawing.Size(222, 17);
            this.cbAssayAttributesFromSource.TabIndex = 3;
            this.cbAssayAttributesFromSource.Text = "Import assay field attributes from source";
            this.cbAssayAttributesFromSource.UseVisualStyleBackColor = true;
            this.cbAssayAttributesFromSource.CheckedChanged += new System.EventHandler(this.cbAssayAttributes_CheckedChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Location = new System.Drawing.Point(0, 262);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(408, 47);
            this.panelControl1.TabIndex = 9;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(313, 12);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.btnCancel.MaximumSize = new System.Drawing.Size(10000, 23);
            this.btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Location = new System.Drawing.Point(234, 12);
            this.btnOK.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.btnOK.MaximumSize = new System.Drawing.Size(10000, 23);
            this.btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.Name = "btnOK";
            this.btnOK.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // cbSurvey
            // 
            this.cbSurvey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSurvey.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSurvey.Location = new System.Drawing.Point(168, 9);
            this.cbSurvey.Name = "cbSurvey";
            this.cbSurvey.Size = new System.Drawing.Size(222, 21);
            this.cbSurvey.TabIndex = 0;
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "GFA_ODBCASSAYGUI";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            // 
            // Param_GFA_IMPORTODBC_ASSAYATTRIBUTEFILE
            // 
            Param_GFA_IMPORTODBC_ASSAYATTRIBUTEFILE.BuddyControl = this.fecAssayAttributes;
            Param_GFA_IMPORTODBC_ASSAYATTRIBUTEFILE.DefaultValue = "";
            Param_GFA_IMPORTODBC_ASSAYATTRIBUTEFILE.HelpDescription = "(none)";
            Param_GFA_IMPORTODBC_ASSAYATTRIBUTEFILE.Name = "ASSAYATTRIBUTEFILE";
            // 
            // Param_GFA_IMPORTODBC_ASSAYTEMPLATE
            // 
            Param_GFA_IMPORTODBC_ASSAYTEMPLATE.BuddyControl = this.fecTemplate;
            Param_GFA_IMPORTODBC_ASSAYTEMPLATE.DefaultValue = "";
            Param_GFA_IMPORTODBC_ASSAYTEMPLATE.HelpDescription = "(none)";
            Param_GFA_IMPORTODBC_ASSAYTEMPLATE.Name = "TEMPLATE";
            // 
            // Param_GFA_IMPORTODBC_ASSAYNAME
            // 
            Param_GFA_IMPORTODBC_ASSAYNAME.BuddyControl = this.txtName;
            Param_GFA_IMPORTODBC_ASSAYNAME.DefaultValue = "";
            Param_GFA_IMPORTODBC_ASSAYNAME.HelpDescription = "(none)";
            Param_GFA_IMPORTODBC_ASSAYNAME.Name = "NAME";
            // 
            // Param_LINK_IMPORTODBC_BATCHNAME
            // 
            Param_LINK_IMPORTODBC_BATCHNAME.BuddyControl = this.txtBatchName;
            Param_LINK_IMPORTODBC_BATCHNAME.DefaultValue = "";
            Param_LINK_IMPORTODBC_BATCHNAME.HelpDescription = "(none)";
            Param_LINK_IMPORTODBC_BATCHNAME.Name = "BATCHNAME";
            // 
            // Param_LINK_IMPORTODBC_ANALYTICALMETHOD
            // 
            Param_LINK_IMPORTODBC_ANALYTICALMETHOD.BuddyControl = this.txtAnalyticalMethod;
            Param_LINK_IMPORTODBC_ANALYTICALMETHOD.DefaultValue = "";
            Param_LINK_IMPORTODBC_ANALYTICALMETHOD.HelpDescription = "(none)";
            Param_LINK_IMPORTODBC_ANALYTICALMETHOD.Name = "ANALYTICALMETHOD";
            // 
            // Param_LINK_IMPORTODBC_LABID
            // 
            Param_LINK_IMPORTODBC_LABID.BuddyControl = this.txtLabID;
            Param_LINK_IMPORTODBC_LABID.DefaultValue = "";
            Param_LINK_IMPORTODBC_LABID.HelpDescription = "(none)";
            Param_LINK_IMPORTODBC_LABID.Name = "LABID";
            // 
            // Param_LINK_IMPORTODBC_SAMPLEPREP
            // 
            Param_LINK_IMPORTODBC_SAMPLEPREP.BuddyControl = this.txtSamplePreparation;
            Param_LINK_IMPORTODBC_SAMPLEPREP.DefaultValue = "";
            Param_LINK_IMPORTODBC_SAMPLEPREP.HelpDescription = "(none)";
            Param_LINK_IMPORTODBC_SAMPLEPREP.Name = "SAMPLEPREP";
            // 
            // ini
            // 
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        Param_GFA_IMPORTODBC_ASSAYATTRIBUTEFILE,
        Param_GFA_IMPORTODBC_ASSAYTEMPLATE,
        Param_GFA_IMPORTODBC_ASSAYNAME,
        Param_LINK_IMPORTODBC_BATCHNAME,
        Param_LINK_IMPORTODBC_ANALYTICALMETHOD,
        Param_LINK_IMPORTODBC_LABID,
        Param_LINK_IMPORTODBC_SAMPLEPREP};
            // 
            // labelControl7
            // 
            labelControl7.BuddyControl = this.txtSamplePreparation;
            labelControl7.Location = new System.Drawing.Point(14, 233);
            labelControl7.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(104, 13);
            labelControl7.TabIndex = 103;
            labelControl7.Text = "Sample Preparation:";
            // 
            // txtSamplePreparation
            // 
            this.txtSamplePreparation.DefaultValue = "";
            this.txtSamplePreparation.ErrorProviderBuddy = null;
            this.txtSamplePreparation.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtSamplePreparation.INIComponent = null;
            this.txtSamplePreparation.Location = new System.Drawing.Point(168, 230);
            this.txtSamplePreparation.MinimumSize = new System.Drawing.Size(220, 20);
            this.txtSamplePreparation.Name = "txtSamplePreparation";
            this.txtSamplePreparation.RealMinimumSize = new System.Drawing.Size(220, 20);
            this.txtSamplePreparation.Required = false;
            this.txtSamplePreparation.Size = new System.Drawing.Size(220, 21);
            this.txtSamplePreparation.TabIndex = 102;
            this.txtSamplePreparation.UsePasswordChars = false;
            // 
            // labelControl6
            // 
            labelControl6.BuddyControl = this.txtAnalyticalMethod;
            labelControl6.Location = new System.Drawing.Point(14, 206);
            labelControl6.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(96, 13);
            labelControl6.TabIndex = 104;
            labelControl6.Text = "Analytical Method:";
            // 
            // txtAnalyticalMethod
            // 
            this.txtAnalyticalMethod.DefaultValue = "";
            this.txtAnalyticalMethod.ErrorProviderBuddy = null;
            this.txtAnalyticalMethod.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtAnalyticalMethod.INIComponent = null;
            this.txtAnalyticalMethod.Location = new System.Drawing.Point(168, 203);
            this.txtAnalyticalMethod.MinimumSize = new System.Drawing.Size(220, 20);
            this.txtAnalyticalMethod.Name = "txtAnalyticalMethod";
            this.txtAnalyticalMethod.RealMinimumSize = new System.Drawing.Size(220, 20);
            this.txtAnalyticalMethod.Required = false;
            this.txtAnalyticalMethod.Size = new System.Drawing.Size(220, 21);
            this.txtAnalyticalMethod.TabIndex = 101;
            this.txtAnalyticalMethod.UsePasswordChars = false;
            // 
            // labelControl5
            // 
            labelControl5.BuddyControl = this.txtLabID;
            labelControl5.Location = new System.Drawing.Point(14, 179);
            labelControl5.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(42, 13);
            labelControl5.TabIndex = 105;
            labelControl5.Text = "Lab ID:";
            // 
            // txtLabID
            // 
            this.txtLabID.DefaultValue = "";
            this.txtLabID.ErrorProviderBuddy = null;
            this.txtLabID.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtLabID.INIComponent = null;
            this.txtLabID.Location = new System.Drawing.Point(168, 176);
            this.txtLabID.MinimumSize = new System.Drawing.Size(220, 20);
            this.txtLabID.Name = "txtLabID";
            this.txtLabID.RealMinimumSize = new System.Drawing.Size(220, 20);
            this.txtLabID.Required = false;
            this.txtLabID.Size = new System.Drawing.Size(220, 21);
            this.txtLabID.TabIndex = 100;
            this.txtLabID.UsePasswordChars = false;
            // 
            // labelControl2
            // 
            labelControl2.BuddyControl = this.txtBatchName;
            labelControl2.Location = new System.Drawing.Point(14, 152);
            labelControl2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(38, 13);
            labelControl2.TabIndex = 106;
            labelControl2.Text = "Batch:";
            // 
            // txtBatchName
            // 
            this.txtBatchName.DefaultValue = "";
            this.txtBatchName.ErrorProviderBuddy = null;
            this.txtBatchName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtBatchName.INIComponent = null;
            this.txtBatchName.Location = new System.Drawing.Point(168, 149);
            this.txtBatchName.MinimumSize = new System.Drawing.Size(220, 20);
            this.txtBatchName.Name = "txtBatchName";
            this.txtBatchName.RealMinimumSize = new System.Drawing.Size(220, 20);
            this.txtBatchName.Required = false;
            this.txtBatchName.Size = new System.Drawing.Size(220, 21);
            this.txtBatchName.TabIndex = 99;
            this.txtBatchName.UsePasswordChars = false;
            // 
            // ImportODBCAssayDataGUI
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(406, 309);
            this.Controls.Add(labelControl7);
            this.Controls.Add(labelControl6);
            this.Controls.Add(labelControl5);
            this.Controls.Add(labelControl2);
            this.Controls.Add(this.txtSamplePreparation);
            this.Controls.Add(this.txtAnalyticalMethod);
            this.Controls.Add(this.txtLabID);
            this.Controls.Add(this.txtBatchName);
            this.Controls.Add(this.cbSurvey);
            this.Controls.Add(nameLabel);
            this.Controls.Add(this.groupBoxControl1);
            this.Controls.Add(this.fecAssayAttributes);
            this.Controls.Add(labelControl4);
            this.Controls.Add(this.cbAssayAttributesFromSource);
            this.Controls.Add(this.fecTemplate);
            this.Controls.Add(labelControl1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(labelControl3);
            this.Controls.Add(this.panelControl1);
            this.HelpTopicID = "geogxnet.gfa_import_odbc_assay";
            this.Name = "ImportODBCAssayDataGUI";
            this.Text = "Import Assay Data from ODBC";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Ixritra.GX.Controls.FileEditControl fecAssayAttributes;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControl1;
        private System.Windows.Forms.CheckBox cbAssayAttributesFromSource;
        private Ixritra.GX.Controls.FileEditControl fecTemplate;
        private Ixritra.GX.Controls.EditStringControl txtName;
        private Ixritra.GX.Controls.PanelControl panelControl1;
        public Ixritra.GX.Controls.ButtonControl btnCancel;
        public Ixritra.GX.Controls.ButtonControl btnOK;
        private Ixritra.GX.Controls.BetterComboBox cbSurvey;
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.EditStringControl txtSamplePreparation;
        private Ixritra.GX.Controls.EditStringControl txtAnalyticalMethod;
        private Ixritra.GX.Controls.EditStringControl txtLabID;
        private Ixritra.GX.Controls.EditStringControl txtBatchName;
    }
}
