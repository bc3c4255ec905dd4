/*
 * Dialog that collects the settings for importing assay data from a feature class or table: the
 * target survey, the dataset name, the import template, an optional assay field attributes file
 * and the batch attributes. The constructor fills the survey list from the workspace and keeps
 * each Survey in a dictionary keyed by its name, so that CurrentSurvey can map the selected text
 * back to an object. The OK button runs validation first. Only when validation passes does it
 * write the INI-bound controls to disk and close with DialogResult.OK. Callers read the public
 * properties after the dialog returns OK.
 */
using System;
using System.Windows.Forms;
using MessageBox = System.Windows.Forms.MessageBox;
using GeoEngine.Core.GXNet;
using System.IO;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Dao.Workspace;

namespace Ixritra.Geochemistry.GUI
{
    public class ImportFCTableAssayDataGUI : ParamBaseForm
    {
        Ixritra.GX.Controls.INI ini;
        private System.Windows.Forms.TextBox txtLabID;
        private System.Windows.Forms.TextBox txtAnalyticalMethod;
        private System.Windows.Forms.TextBox txtSamplePreparation;
        private System.Windows.Forms.TextBox txtBatchName;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControl1;
        private Ixritra.GX.Controls.FileEditControl fecAssayAttributes;
        private CheckBox cbAssayAttributesFromSource;
        private Ixritra.GX.Controls.FileEditControl fecTemplate;
        private Ixritra.GX.Controls.EditStringControl txtName;
        private Ixritra.GX.Controls.PanelControl panelControl1;
        public Ixritra.GX.Controls.ButtonControl btnCancel;
        public Ixritra.GX.Controls.ButtonControl btnOK;
        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.BetterComboBox cbSurvey;
        /// <summary>
        /// Keys are the same name strings that go into cbSurvey, which lets CurrentSurvey look up a
        /// survey from the selected text.
        /// </summary>
        private System.Collections.Generic.Dictionary<String, Survey> surveydict = new System.Collections.Generic.Dictionary<string,Survey>();

        public Survey CurrentSurvey
        {
            // Throws if no survey is selected, because SelectedItem is then null. Validation
            // refuses OK until a survey is selected.
            get { return surveydict[this.cbSurvey.SelectedItem.ToString()]; }
        }
        /// <summary>
        /// return the name of the dataset to be create/update.
        /// </summary>
        public string DatasetName
        {
            get { return this.txtName.strGetValue(); }
        }


        public string ImportTemplate
        {
            get
            {
                string s = string.Empty;
                this.fecTemplate.GetFilePath(ref s);
                return s;
            }
        }


        public string AssayAttributeFile
        {
            get
            {
                // Returns null when attributes come from the source, and the chosen path
                // otherwise. Callers must treat null as "use source attributes".
                if (!this.cbAssayAttributesFromSource.Checked)
                {
                    string s = string.Empty;
                    this.fecAssayAttributes.GetFilePath(ref s);
                    return s;
                }

                return null;
            }
        }

        /// <summary>
        /// Return batch in the GUI
        /// </summary>
        public BatchObj BatchInfo
        {
            get
            {
                int batchId = 0;

                // Each read builds a new BatchObj from the trimmed text boxes with an id of 0.
                // Empty boxes give empty strings, not null.
                return new BatchObj(batchId, txtBatchName.Text.Trim(), "", txtLabID.Text.Trim(), 0, this.txtAnalyticalMethod.Text.Trim(), this.txtSamplePreparation.Text.Trim(), null);
            }
        }

        private ImportFCTableAssayDataGUI()
        {
            InitializeComponent();

            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.btnCancel.Click += new EventHandler(btnCancel_Click);

            this.txtName.SetValue("Assay");

            IDataSourceWorkspace workspace = DataSourceFactory.GetDataSourceWorkspace();

            if (workspace != null)
            {
                // Only the first project of the workspace is listed. A workspace with no projects
                // gives an empty survey list.
                Project project = null;
                foreach (Project p in workspace.GetAllProject())
                {
                    project = p;
                    break;
                }

                System.Collections.Generic.List<Survey> surveys = project != null ? workspace.GetSurveyOfProject(project) : new System.Collections.Generic.List<Survey>();

                foreach(Survey survey in surveys)
                {
                    // Dictionary.Add throws if two surveys share a name, and that would abort
                    // construction of the dialog.
                    this.surveydict.Add(survey.Name, survey);
                    this.cbSurvey.Items.Add(survey.Name);
                }

                this.cbSurvey.UpdateDropDownWidth();
            }
            else
            {
                // The survey list stays empty here, so validation can never pass and only Cancel
                // closes the dialog.
                MessageBoxGUI.Show(null, "Operation to import ASCII assay data stopped.", "Unable to connect to database", "You may restart the application", null, MessageType.Warning);
            }
            
            // Keeps the file control disabled while attributes come from the source. The
            // CheckedChanged handler keeps the two in step after this.
            this.cbAssayAttributesFromSource.Checked = true;
            this.fecAssayAttributes.Enabled = false;

            this.btnOK.Text = "Next";
        }

        /// <summary>
        /// Preselects the survey whose name equals survey.Name. If none matches, nothing is
        /// selected and the user must pick one.
        /// </summary>
        public ImportFCTableAssayDataGUI(Survey survey):this()
        {
            for (int i = 0; i < this.cbSurvey.Items.Count; i++ )
            {
                if (this.cbSurvey.Items[i].ToString().Equals(survey.Name))
                {
                    this.cbSurvey.SelectedIndex = i;
                    break;
                }
            }
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation of parameters in the GUI
                if (!this.bValidateDialog())
                {
                    // Setting None keeps the form open so the user can correct the marked fields.
                    this.DialogResult = DialogResult.None;
                    return;
                }
                // Runs after validation so that invalid values are never saved as the next
                // defaults.
                this.ini.SyncDiskToMatchCurrentControls();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message);
                CSYS.iClearErrAP();
                // Any exception leaves the dialog open instead of closing it.
                this.DialogResult = DialogResult.None;
            }
        }

        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bOK = true;

            // bOK is cleared rather than returned early, so every check still runs and each
            // failing control gets its error marker.
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bOK = false;
            }

            if (this.cbSurvey.SelectedItem == null)
            {
                if (bUseErrorProvider)
                {
                    this.ControlErrorProvider.SetError(this.cbSurvey, "Select a survey.");
                }

                bOK = false;
            }

            // The file is checked only when earlier checks passed and a file is needed. An empty
            // path fails File.Exists.
            if (bOK && !this.cbAssayAttributesFromSource.Checked)
            {
                string s = String.Empty;
                this.fecAssayAttributes.GetFilePath(ref s);
                if (!File.Exists(s))
                {
                    if (bUseErrorProvider)
                    {
                        this.ControlErrorProvider.SetError(this.fecAssayAttributes, "The assay field attributes file does not exist.");
                    }
                    
                    bOK = false;
                }
            }

            return bOK;
        }

        private void fecAssayAttributes_TextChanged(object sender, EventArgs e)
        {
            // Clears the error marker as soon as the user edits the path.
            this.ControlErrorProvider.SetError(this.fecAssayAttributes, "");
        }
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            this.ControlErrorProvider.SetError(this.txtName, "");
        }
        private void cbAssayAttributes_CheckedChanged(object sender, EventArgs e)
        {
            // The attributes file is editable only when source attributes are not used.
            this.fecAssayAttributes.Enabled = !this.cbAssayAttributesFromSource.Checked;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Form layout. The ini component saves only the attributes file, template and dataset name
        /// under the group GFA_FCTASSAYGUI, so the survey and batch fields are not restored between
        /// sessions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label createdbyLabel;
            Ixritra.GX.Controls.LabelControl labelControl4;
            Ixritra.GX.Controls.LabelControl labelControl1;
            Ixritra.GX.Controls.LabelControl labelControl3;
            System.Windows.Forms.Label label4;
            Ixritra.GX.Controls.StringParameter fileEditControl1Parameter = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter fileEditControl2Parameter = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter editStringControlParameter = new Ixritra.GX.Controls.StringParameter();
            this.fecAssayAttributes = new Ixritra.GX.Controls.FileEditControl();
            this.fecTemplate = new Ixritra.GX.Controls.FileEditControl();
            this.txtName = new Ixritra.GX.Controls.EditStringControl();
            this.txtLabID = new System.Windows.Forms.TextBox();
            this.txtAnalyticalMethod = new System.Windows.Forms.TextBox();
            this.txtSamplePreparation = new System.Windows.Forms.TextBox();
            this.txtBatchName = new System.Windows.Forms.TextBox();
            this.groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
            this.cbAssayAttributesFromSource = new System.Windows.Forms.CheckBox();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.cbSurvey = new Ixritra.GX.Controls.BetterComboBox();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            createdbyLabel = new System.Windows.Forms.Label();
            labelControl4 = new Ixritra.GX.Controls.LabelControl();
            labelControl1 = new Ixritra.GX.Controls.LabelControl();
            labelControl3 = new Ixritra.GX.Controls.LabelControl();
            label4 = new System.Windows.Forms.Label();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(14, 174);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(42, 13);
            label3.TabIndex = 86;
            label3.Text = "Lab ID:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(14, 200);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(96, 13);
            label2.TabIndex = 85;
            label2.Text = "Analytical Method:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(14, 227);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(104, 13);
            label1.TabIndex = 84;
            label1.Text = "Sample Preparation:";
            // 
            // createdbyLabel
            // 
            createdbyLabel.AutoSize = true;
            createdbyLabel.Location = new System.Drawing.Point(14, 147);
            createdbyLabel.Name = "createdbyLabel";
            createdbyLabel.Size = new System.Drawing.Size(38, 13);
            createdbyLabel.TabIndex = 83;
            createdbyLabel.Text = "Batch:";
            // 
            // fecAssayAttributes
            // 
            this.fecAssayAttributes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fecAssayAttributes.ErrorProviderBuddy = null;
            this.fecAssayAttributes.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.FileAndDirectoryMaybe;
            this.fecAssayAttributes.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.fecAssayAttributes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fecAssayAttributes.Location = new System.Drawing.Point(149, 107);
            this.fecAssayAttributes.Name = "fecAssayAttributes";
            this.fecAssayAttributes.Required = false;
            this.fecAssayAttributes.Size = new System.Drawing.Size(222, 21);
            this.fecAssayAttributes.TabIndex = 4;
            this.fecAssayAttributes.TextChanged += new System.EventHandler(this.fecAssayAttributes_TextChanged);
            // 
            // fecTemplate
            // 
            this.fecTemplate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fecTemplate.ErrorProviderBuddy = null;
            this.fecTemplate.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.FileAndDirectoryMaybe;
            this.fecTemplate.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.fecTemplate.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.fecTemplate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fecTemplate.Location = new System.Drawing.Point(149, 61);
            this.fecTemplate.Name = "fecTemplate";
            this.fecTemplate.Required = false;
            this.fecTemplate.Size = new System.Drawing.Size(223, 21);
            this.fecTemplate.TabIndex = 2;
            // 
            // txtName
            // 
            this.txtName.DefaultValue = "";
            this.txtName.ErrorProviderBuddy = null;
            this.txtName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtName.Location = new System.Drawing.Point(149, 35);
            this.txtName.MinimumSize = new System.Drawing.Size(220, 20);
            this.txtName.Name = "txtName";
            this.txtName.RealMinimumSize = new System.Drawing.Size(220, 20);
            this.txtName.Size = new System.Drawing.Size(222, 21);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // txtLabID
            // 
            this.txtLabID.Location = new System.Drawing.Point(149, 171);
            this.txtLabID.Name = "txtLabID";
            this.txtLabID.Size = new System.Drawing.Size(222, 21);
            this.txtLabID.TabIndex = 6;
            // 
            // txtAnalyticalMethod
            // 
            this.txtAnalyticalMethod.Location = new System.Drawing.Point(149, 197);
            this.txtAnalyticalMethod.Name = "txtAnalyticalMethod";
            this.txtAnalyticalMethod.Size = new System.Drawing.Size(222, 21);
            this.txtAnalyticalMethod.TabIndex = 7;
            // 
            // txtSamplePreparation
            // 
            this.txtSamplePreparation.Location = new System.Drawing.Point(149, 224);
            this.txtSamplePreparation.Name = "txtSamplePreparation";
            this.txtSamplePreparation.Size = new System.Drawing.Size(222, 21);
            this.txtSamplePreparation.TabIndex = 8;
            // 
            // txtBatchName
            // 
            this.txtBatchName.Location = new System.Drawing.Point(149, 144);
            this.txtBatchName.Name = "txtBatchName";
            this.txtBatchName.Size = new System.Drawing.Size(222, 21);
            this.txtBatchName.TabIndex = 5;
            // 
            // groupBoxControl1
            // 
            this.groupBoxControl1.Location = new System.Drawing.Point(17, 129);
            this.groupBoxControl1.Name = "groupBoxControl1";
            this.groupBoxControl1.SeparatorLook = true;
            this.groupBoxControl1.Size = new System.Drawing.Size(348, 15);
            this.groupBoxControl1.TabIndex = 82;
            this.groupBoxControl1.TabStop = false;
            this.groupBoxControl1.Text = "Batch Attributes";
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
            // cbAssayAttributesFromSource
            // 
            this.cbAssayAttributesFromSource.AutoSize = true;
            this.cbAssayAttributesFromSource.Checked = true;
            this.cbAssayAttributesFromSource.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAssayAttributesFromSource.Location = new System.Drawing.Point(149, 87);
            this.cbAssayAttributesFromSource.Name = "cbAssayAttributesFromSource";
            this.cbAssayAttributesFromSource.Size = new System.Drawing.Size(222, 17);
            this.cbAssayAttributesFromSource.TabIndex = 3;
            this.cbAssayAttributesFromSource.Text = "Import assay field attributes from source";
            this.cbAssayAttributesFromSource.UseVisualStyleBackColor = true;
            this.cbAssayAttributesFromSource.CheckedChanged += new System.EventHandler(this.cbAssayAttributes_CheckedChanged);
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
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Location = new System.Drawing.Point(0, 251);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(394, 47);
            this.panelControl1.TabIndex = 9;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(299, 12);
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
            this.btnOK.Location = new System.Drawing.Point(220, 12);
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
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(14, 12);
            label4.Name = "nameLabel";
            label4.Size = new System.Drawing.Size(45, 13);
            label4.TabIndex = 91;
            label4.Text = "Survey:";
            // 
            // cbSurvey
            // 
            this.cbSurvey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSurvey.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSurvey.Location = new System.Drawing.Point(149, 9);
            this.cbSurvey.Name = "cbSurvey";
            this.cbSurvey.Size = new System.Drawing.Size(222, 21);
            this.cbSurvey.TabIndex = 0;
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "GFA_FCTASSAYGUI";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            fileEditControl1Parameter.BuddyControl = this.fecAssayAttributes;
            fileEditControl1Parameter.DefaultValue = "";
            fileEditControl1Parameter.HelpDescription = "(none)";
            fileEditControl1Parameter.Name = "ASSAYATTRIBUTEFILE";
            fileEditControl2Parameter.BuddyControl = this.fecTemplate;
            fileEditControl2Parameter.DefaultValue = "";
            fileEditControl2Parameter.HelpDescription = "(none)";
            fileEditControl2Parameter.Name = "TEMPLATE";
            editStringControlParameter.BuddyControl = this.txtName;
            editStringControlParameter.DefaultValue = "";
            editStringControlParameter.HelpDescription = "(none)";
            editStringControlParameter.Name = "NAME";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        fileEditControl1Parameter,
        fileEditControl2Parameter,
        editStringControlParameter};
            // 
            // ImportFCTableAssayDataGUI
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 298);
            this.Controls.Add(this.cbSurvey);
            this.Controls.Add(label4);
            this.Controls.Add(label3);
            this.Controls.Add(this.txtLabID);
            this.Controls.Add(label2);
            this.Controls.Add(this.txtAnalyticalMethod);
            this.Controls.Add(label1);
            this.Controls.Add(this.txtSamplePreparation);
            this.Controls.Add(createdbyLabel);
            this.Controls.Add(this.txtBatchName);
            this.Controls.Add(this.groupBoxControl1);
            this.Controls.Add(this.fecAssayAttributes);
            this.Controls.Add(labelControl4);
            this.Controls.Add(this.cbAssayAttributesFromSource);
            this.Controls.Add(this.fecTemplate);
            this.Controls.Add(labelControl1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(labelControl3);
            this.Controls.Add(this.panelControl1);
            this.HelpTopicID = "geogxnet.gfa_import_fctable_assay";
            this.Name = "ImportFCTableAssayDataGUI";
            this.Text = "Import Assay Data from Feature Class or Table";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
