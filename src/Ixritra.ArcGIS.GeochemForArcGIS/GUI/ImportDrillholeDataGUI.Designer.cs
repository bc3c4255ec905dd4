using System.Windows.Forms;

namespace Ixritra.Geochemistry.GUI
{
    partial class ImportDrillholeDataGUI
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
            Label nameLabel;
            Ixritra.GX.Controls.LabelControl labelControl3;
            
            Ixritra.GX.Controls.StringParameter stringParameterTEMPLATE = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameterNAME = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringBATCHNAME = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringLABID = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringANALYTICALMETHOD = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringSAMPLEPREP = new Ixritra.GX.Controls.StringParameter();
            this.txtName = new Ixritra.GX.Controls.EditStringControl();
            this.cbSurvey = new Ixritra.GX.Controls.BetterComboBox();
            nameLabel = new System.Windows.Forms.Label();
            labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.txtSamplePreparation = new Ixritra.GX.Controls.EditStringControl();
            this.txtAnalyticalMethod = new Ixritra.GX.Controls.EditStringControl();
            this.txtLabID = new Ixritra.GX.Controls.EditStringControl();
            this.txtBatchName = new Ixritra.GX.Controls.EditStringControl();
            Ixritra.GX.Controls.LabelControl labelControl7 = new Ixritra.GX.Controls.LabelControl();
            Ixritra.GX.Controls.LabelControl labelControl6 = new Ixritra.GX.Controls.LabelControl();
            Ixritra.GX.Controls.LabelControl labelControl5 = new Ixritra.GX.Controls.LabelControl();
            Ixritra.GX.Controls.LabelControl labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            nameLabel.AutoSize = true;
            nameLabel.Location = new System.Drawing.Point(13, 10);
            nameLabel.Name = "nameLabel";
            nameLabel.Size = new System.Drawing.Size(45, 13);
            nameLabel.TabIndex = 105;
            nameLabel.Text = "Survey:";
            // 
            // labelControl3
            // 
            labelControl3.BuddyControl = this.txtName;
            labelControl3.Location = new System.Drawing.Point(13, 37);
            labelControl3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(104, 13);
            labelControl3.TabIndex = 98;
            labelControl3.Text = "Feature class name:";
            // 
            // txtName
            // 
            this.txtName.DefaultValue = "S1 - Drillhole Samples";
            this.txtName.ErrorProviderBuddy = null;
            this.txtName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtName.INIComponent = null;
            this.txtName.Location = new System.Drawing.Point(165, 34);
            this.txtName.MinimumSize = new System.Drawing.Size(220, 20);
            this.txtName.Name = "txtName";
            this.txtName.RealMinimumSize = new System.Drawing.Size(220, 20);
            this.txtName.Size = new System.Drawing.Size(221, 21);
            this.txtName.TabIndex = 1;
            this.txtName.UsePasswordChars = false;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // cbSurvey
            // 
            this.cbSurvey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSurvey.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSurvey.Location = new System.Drawing.Point(165, 7);
            this.cbSurvey.Name = "cbSurvey";
            this.cbSurvey.Size = new System.Drawing.Size(220, 21);
            this.cbSurvey.TabIndex = 0;
            
            // 
            // groupBoxControl1
            // 
            this.groupBoxControl1.Location = new System.Drawing.Point(17, 56);
            this.groupBoxControl1.Name = "groupBoxControl1";
            this.groupBoxControl1.SeparatorLook = true;
            this.groupBoxControl1.Size = new System.Drawing.Size(368, 15);
            this.groupBoxControl1.TabIndex = 100;
            this.groupBoxControl1.TabStop = false;
            this.groupBoxControl1.Text = "Batch Attributes";
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Location = new System.Drawing.Point(-2, 191);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(402, 47);
            this.panelControl1.TabIndex = 6;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(307, 12);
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
            this.btnOK.Location = new System.Drawing.Point(228, 12);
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
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "GFA_ACQUIREGUI";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameterTEMPLATE.BuddyControl = null;
            stringParameterTEMPLATE.DefaultValue = "";
            stringParameterTEMPLATE.HelpDescription = "(none)";
            stringParameterTEMPLATE.Name = "TEMPLATE";
            stringParameterNAME.BuddyControl = this.txtName;
            stringParameterNAME.DefaultValue = "S1 - Drillhole Samples";
            stringParameterNAME.HelpDescription = "(none)";
            stringParameterNAME.Name = "NAME";
            stringBATCHNAME.BuddyControl = this.txtBatchName;
            stringBATCHNAME.DefaultValue = "";
            stringBATCHNAME.HelpDescription = "(none)";
            stringBATCHNAME.Name = "BATCHNAME";
            stringLABID.BuddyControl = this.txtLabID;
            stringLABID.DefaultValue = "";
            stringLABID.HelpDescription = "(none)";
            stringLABID.Name = "LABID";
            stringANALYTICALMETHOD.BuddyControl = this.txtAnalyticalMethod;
            stringANALYTICALMETHOD.DefaultValue = "";
            stringANALYTICALMETHOD.HelpDescription = "(none)";
            stringANALYTICALMETHOD.Name = "ANALYTICALMETHOD";
            stringSAMPLEPREP.BuddyControl = this.txtSamplePreparation;
            stringSAMPLEPREP.DefaultValue = "";
            stringSAMPLEPREP.HelpDescription = "(none)";
            stringSAMPLEPREP.Name = "SAMPLEPREP";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameterTEMPLATE,
        stringParameterNAME,
        stringBATCHNAME,
        stringLABID,
        stringANALYTICALMETHOD,
        stringSAMPLEPREP};
            // 
            // labelControl7
            // 
            labelControl7.BuddyControl = this.txtSamplePreparation;
            labelControl7.Location = new System.Drawing.Point(11, 160);
            labelControl7.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(104, 13);
            labelControl7.TabIndex = 115;
            labelControl7.Text = "Sample Preparation:";
            // 
            // txtSamplePreparation
            // 
            this.txtSamplePreparation.DefaultValue = "";
            this.txtSamplePreparation.ErrorProviderBuddy = null;
            this.txtSamplePreparation.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtSamplePreparation.INIComponent = null;
            this.txtSamplePreparation.Location = new System.Drawing.Point(165, 157);
            this.txtSamplePreparation.MinimumSize = new System.Drawing.Size(220, 20);
            this.txtSamplePreparation.Name = "txtSamplePreparation";
            this.txtSamplePreparation.RealMinimumSize = new System.Drawing.Size(220, 20);
            this.txtSamplePreparation.Required = false;
            this.txtSamplePreparation.Size = new System.Drawing.Size(220, 21);
            this.txtSamplePreparation.TabIndex = 114;
            this.txtSamplePreparation.UsePasswordChars = false;
            // 
            // labelControl6
            // 
            labelControl6.BuddyControl = this.txtAnalyticalMethod;
            labelControl6.Location = new System.Drawing.Point(11, 133);
            labelControl6.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(96, 13);
            labelControl6.TabIndex = 116;
            labelControl6.Text = "Analytical Method:";
            // 
            // txtAnalyticalMethod
            // 
            this.txtAnalyticalMethod.DefaultValue = "";
            this.txtAnalyticalMethod.ErrorProviderBuddy = null;
            this.txtAnalyticalMethod.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtAnalyticalMethod.INIComponent = null;
            this.txtAnalyticalMethod.Location = new System.Drawing.Point(165, 130);
            this.txtAnalyticalMethod.MinimumSize = new System.Drawing.Size(220, 20);
            this.txtAnalyticalMethod.Name = "txtAnalyticalMethod";
            this.txtAnalyticalMethod.RealMinimumSize = new System.Drawing.Size(220, 20);
            this.txtAnalyticalMethod.Required = false;
            this.txtAnalyticalMethod.Size = new System.Drawing.Size(220, 21);
            this.txtAnalyticalMethod.TabIndex = 113;
            this.txtAnalyticalMethod.UsePasswordChars = false;
            // 
            // labelControl5
            // 
            labelControl5.BuddyControl = this.txtLabID;
            labelControl5.Location = new System.Drawing.Point(11, 106);
            labelControl5.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(42, 13);
            labelControl5.TabIndex = 117;
            labelControl5.Text = "Lab ID:";
            // 
            // txtLabID
            // 
            this.txtLabID.DefaultValue = "";
            this.txtLabID.ErrorProviderBuddy = null;
            this.txtLabID.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtLabID.INIComponent = null;
            this.txtLabID.Location = new System.Drawing.Point(165, 103);
            this.txtLabID.MinimumSize = new System.Drawing.Size(220, 20);
            this.txtLabID.Name = "txtLabID";
            this.txtLabID.RealMinimumSize = new System.Drawing.Size(220, 20);
            this.txtLabID.Required = false;
            this.txtLabID.Size = new System.Drawing.Size(220, 21);
            this.txtLabID.TabIndex = 112;
            this.txtLabID.UsePasswordChars = false;
            // 
            // labelControl2
            // 
            labelControl2.BuddyControl = this.txtBatchName;
            labelControl2.Location = new System.Drawing.Point(11, 79);
            labelControl2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(38, 13);
            labelControl2.TabIndex = 118;
            labelControl2.Text = "Batch:";
            // 
            // txtBatchName
            // 
            this.txtBatchName.DefaultValue = "";
            this.txtBatchName.ErrorProviderBuddy = null;
            this.txtBatchName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtBatchName.INIComponent = null;
            this.txtBatchName.Location = new System.Drawing.Point(165, 76);
            this.txtBatchName.MinimumSize = new System.Drawing.Size(220, 20);
            this.txtBatchName.Name = "txtBatchName";
            this.txtBatchName.RealMinimumSize = new System.Drawing.Size(220, 20);
            this.txtBatchName.Required = false;
            this.txtBatchName.Size = new System.Drawing.Size(220, 21);
            this.txtBatchName.TabIndex = 111;
            this.txtBatchName.UsePasswordChars = false;
            // 
            // ImportDrillholeDataGUI
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(397, 239);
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
            this.Controls.Add(this.txtName);
            this.Controls.Add(labelControl3);
            this.Controls.Add(this.panelControl1);
            this.HelpTopicID = "geogxnet.gfa_import_drillhole";
            this.Name = "ImportDrillholeDataGUI";
            this.Text = "Import Drillhole Data";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ixritra.GX.Controls.BetterComboBox cbSurvey;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControl1;
        private Ixritra.GX.Controls.EditStringControl txtName;
        private Ixritra.GX.Controls.PanelControl panelControl1;
        public Ixritra.GX.Controls.ButtonControl btnCancel;
        public Ixritra.GX.Controls.ButtonControl btnOK;
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.EditStringControl txtSamplePreparation;
        private Ixritra.GX.Controls.EditStringControl txtAnalyticalMethod;
        private Ixritra.GX.Controls.EditStringControl txtLabID;
        private Ixritra.GX.Controls.EditStringControl txtBatchName;

    }
}
