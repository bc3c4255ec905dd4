namespace Ixritra.Geochemistry.GUI
{
    partial class ImportASCIISurveyDataGUI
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
            Ixritra.GX.Controls.LabelControl labelControl2;
            Ixritra.GX.Controls.LabelControl labelControl1;
            Ixritra.GX.Controls.LabelControl labelControl3;
            System.Windows.Forms.Label nameLabel;
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.fecSource = new Ixritra.GX.Controls.FileEditControl();
            labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.fecTemplate = new Ixritra.GX.Controls.FileEditControl();
            labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.txtName = new Ixritra.GX.Controls.EditStringControl();
            nameLabel = new System.Windows.Forms.Label();
            this.cbSurvey = new Ixritra.GX.Controls.BetterComboBox();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Location = new System.Drawing.Point(-2, 111);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(370, 47);
            this.panelControl1.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(275, 12);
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
            this.btnOK.Location = new System.Drawing.Point(196, 12);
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
            // labelControl2
            // 
            labelControl2.BuddyControl = this.fecSource;
            labelControl2.Location = new System.Drawing.Point(14, 38);
            labelControl2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(87, 13);
            labelControl2.TabIndex = 31;
            labelControl2.Text = "Source filename:";
            // 
            // fecSource
            // 
            this.fecSource.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fecSource.ErrorProviderBuddy = null;
            this.fecSource.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.AllFiles};
            this.fecSource.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fecSource.Location = new System.Drawing.Point(124, 35);
            this.fecSource.Name = "fecSource";
            this.fecSource.Size = new System.Drawing.Size(220, 21);
            this.fecSource.TabIndex = 1;
            this.fecSource.FileTextChanged += new System.EventHandler(this.fecSource_FileTextChanged);
            // 
            // labelControl1
            // 
            labelControl1.BuddyControl = this.fecTemplate;
            labelControl1.Location = new System.Drawing.Point(14, 90);
            labelControl1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(88, 13);
            labelControl1.TabIndex = 37;
            labelControl1.Text = "Import template:";
            // 
            // fecTemplate
            // 
            this.fecTemplate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fecTemplate.ErrorProviderBuddy = null;
            this.fecTemplate.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.False;
            this.fecTemplate.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.SampleFileTemplateFiles};
            this.fecTemplate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fecTemplate.Location = new System.Drawing.Point(124, 87);
            this.fecTemplate.Name = "fecTemplate";
            this.fecTemplate.Required = false;
            this.fecTemplate.Size = new System.Drawing.Size(220, 21);
            this.fecTemplate.TabIndex = 3;
            // 
            // labelControl3
            // 
            labelControl3.BuddyControl = this.txtName;
            labelControl3.Location = new System.Drawing.Point(14, 64);
            labelControl3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(78, 13);
            labelControl3.TabIndex = 36;
            labelControl3.Text = "Dataset name:";
            // 
            // txtName
            // 
            this.txtName.DefaultValue = "Locations";
            this.txtName.ErrorProviderBuddy = null;
            this.txtName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtName.Location = new System.Drawing.Point(124, 61);
            this.txtName.MinimumSize = new System.Drawing.Size(220, 20);
            this.txtName.Name = "txtName";
            this.txtName.RealMinimumSize = new System.Drawing.Size(220, 20);
            this.txtName.Size = new System.Drawing.Size(220, 21);
            this.txtName.TabIndex = 2;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // nameLabel
            // 
            nameLabel.AutoSize = true;
            nameLabel.Location = new System.Drawing.Point(17, 12);
            nameLabel.Name = "nameLabel";
            nameLabel.Size = new System.Drawing.Size(45, 13);
            nameLabel.TabIndex = 71;
            nameLabel.Text = "Survey:";
            // 
            // cbSurvey
            // 
            this.cbSurvey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSurvey.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSurvey.Location = new System.Drawing.Point(124, 9);
            this.cbSurvey.Name = "cbSurvey";
            this.cbSurvey.Size = new System.Drawing.Size(219, 21);
            this.cbSurvey.TabIndex = 0;
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "GFA_ASCIISURVEYGUI";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.fecSource;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "SOURCE";
            stringParameter2.BuddyControl = this.fecTemplate;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "TEMPLATE";
            stringParameter3.BuddyControl = this.txtName;
            stringParameter3.DefaultValue = "Locations";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "NAME";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3};
            // 
            // ImportASCIISurveyDataGUI
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(364, 158);
            this.Controls.Add(this.cbSurvey);
            this.Controls.Add(nameLabel);
            this.Controls.Add(this.fecTemplate);
            this.Controls.Add(labelControl1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(labelControl3);
            this.Controls.Add(this.fecSource);
            this.Controls.Add(labelControl2);
            this.Controls.Add(this.panelControl1);
            this.HelpTopicID = "geogxnet.gfa_import_ascii_survey";
            this.Name = "ImportASCIISurveyDataGUI";
            this.ShowIcon = false;
            this.Text = "Import Location Data from ASCII File";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ixritra.GX.Controls.PanelControl panelControl1;
        public Ixritra.GX.Controls.ButtonControl btnCancel;
        public Ixritra.GX.Controls.ButtonControl btnOK;
        public Ixritra.GX.Controls.FileEditControl fecSource;
        private Ixritra.GX.Controls.FileEditControl fecTemplate;
        private Ixritra.GX.Controls.EditStringControl txtName;
        private Ixritra.GX.Controls.BetterComboBox cbSurvey;
        private Ixritra.GX.Controls.INI ini;
    }
}
