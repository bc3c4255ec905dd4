/*
 * Shows a dialog for picking a survey, a dataset name and an optional import template before
 * location data is imported over ODBC. The constructor fills the survey drop-down from the first
 * project in the data source workspace and keeps a name-to-survey dictionary matched to its items.
 * The public constructor then preselects a survey by name. The Next button validates the form,
 * saves the name and template through the ini component, and closes with OK. The caller then reads
 * CurrentSurvey, DatasetName and ImportTemplate. Any validation failure or exception keeps the
 * dialog open.
 */
using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.Geochemistry.Dao.Workspace;
using System.Collections.Generic;
using Ixritra.Geochemistry.Objects;

namespace Ixritra.Geochemistry.GUI
{
    public class ImportODBCSurveyDataGUI : ParamBaseForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PanelControl panelControl1;
        public ButtonControl btnCancel;
        public ButtonControl btnOK;
        private EditStringControl txtName;
        private FileEditControl fecTemplate;
        private BetterComboBox cbSurvey;
        /// <summary>
        /// Stores the NAME and TEMPLATE string parameters, tied to txtName and fecTemplate, under
        /// one settings group. It is created in the components container, so Dispose releases it.
        /// </summary>
        private INI ini;
    
        /// <summary>
        /// Maps each survey name to its Survey. It is filled in the same loop that adds the names
        /// to cbSurvey, so every item in the drop-down has a key here.
        /// </summary>
        Dictionary<string, Survey> surveydict = new Dictionary<string, Survey>();

        private ImportODBCSurveyDataGUI()
        {
            // This must run first, since every control and the ini field are null until the
            // designer code creates them.
            InitializeComponent();
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
            // Sets "Locations" as the starting dataset name.
            this.txtName.SetValue(@"Locations");

            IDataSourceWorkspace datasourceWorkspace = DataSourceFactory.GetDataSourceWorkspace();
                if (datasourceWorkspace != null)
                {
                    // Only the first project is used; an empty project list leaves the survey list empty.
                    Project project = null;
                    foreach (Project p in datasourceWorkspace.GetAllProject()) { project = p; break; }
                    List<Survey> surveyList = project != null ? datasourceWorkspace.GetSurveyOfProject(project) : new List<Survey>();
                    foreach (Survey survey in surveyList)
                    {
                        // Survey names are used as keys, so two surveys with the same name throw
                        // on Add.
                        this.surveydict.Add(survey.Name, survey);
                        this.cbSurvey.Items.Add(survey.Name);
                    }

                    this.cbSurvey.UpdateDropDownWidth();
                }
                else
                {
                    // The dialog still opens with an empty survey list after this warning.
                    GUI.MessageBoxGUI.Show(null, "Operation to import ASCII assay data stopped.", "Unable to connect to database", "You may restart the application", null, MessageType.Warning);
                }
            // Replaces the designer's "OK" caption, because this dialog leads on to a further
            // step.
            this.btnOK.Text = "Next";
        }
        /// <summary>
        /// Reads survey.Name on each pass, so a null survey throws once the list holds at least one
        /// item.
        /// </summary>
        public ImportODBCSurveyDataGUI(Survey survey)
            : this()
        {
            // Selects the given survey by name; if no item matches, the selection is left as it
            // was.
            for (int i = 0; i < this.cbSurvey.Items.Count; i++)
            {
                if (this.cbSurvey.Items[i].ToString().Equals(survey.Name))
                {
                    this.cbSurvey.SelectedIndex = i;
                    break;
                }
            }
        }
    
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        public Survey CurrentSurvey
        {
            // Throws when no survey is selected, since SelectedItem is then null; callers should
            // read this only after a survey has been chosen.
            get { return this.surveydict[((System.Windows.Forms.ComboBox)cbSurvey).SelectedItem.ToString()]; }
        }
    
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // bValidateDialog failing sets DialogResult back to None so the dialog stays open
                // for correction; AcceptButton would otherwise close it.
                if (!this.bValidateDialog())
                {
                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
                // Settings are written to disk only after validation passes, so a rejected dialog
                // leaves the saved name and template unchanged.
                this.ini.SyncDiskToMatchCurrentControls();
    
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception oEx)
            {
                // An exception with an empty message shows no box, but the dialog is still kept
                // open.
                if (oEx.Message.Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show(oEx.Message);
                }
                // Clears the error state left by the failed call so the next press of the button
                // starts clean; the dialog stays open.
                GeoEngine.Core.GXNet.CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }
    
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Starts as true and is only ever cleared. The survey check runs even when the base
            // checks fail, so all error markers can show at once.
            bool succeeded = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                succeeded = false;
            // With a drop-down list style the selection can only be null or one of the listed
            // names. A null selection here protects CurrentSurvey from throwing.
            if (this.cbSurvey.SelectedItem == null)
            {
                if (bUseErrorProvider)
                    this.ControlErrorProvider.SetError(this.cbSurvey, "Please select a survey.");
                succeeded = false;
            }
            return succeeded;
        }
    
        public string DatasetName
        {
            get { return this.txtName.strGetValue(); }
            // Overwrites the "Locations" text that the constructor set.
            set { this.txtName.SetValue(value); }
        }
    
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // Clears any validation error shown for the name as soon as the user edits it.
            this.ControlErrorProvider.SetError(this.txtName, "");
        }
    
        public string ImportTemplate
        {
            get
            {
                // Stays empty when no template is chosen, since the template is optional.
                string template = string.Empty;
                // GetFilePath writes the chosen path into template through the ref argument.
                this.fecTemplate.GetFilePath(ref template);
                return template;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the ini component, so disposing the container also disposes it.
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
            Ixritra.GX.Controls.LabelControl labelControl1;
            Ixritra.GX.Controls.LabelControl labelControl2;
            System.Windows.Forms.Label nameLabel;
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            this.txtName = new Ixritra.GX.Controls.EditStringControl();
            this.fecTemplate = new Ixritra.GX.Controls.FileEditControl();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.cbSurvey = new Ixritra.GX.Controls.BetterComboBox();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            labelControl1 = new Ixritra.GX.Controls.LabelControl();
            labelControl2 = new Ixritra.GX.Controls.LabelControl();
            nameLabel = new System.Windows.Forms.Label();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            labelControl1.BuddyControl = this.txtName;
            labelControl1.Location = new System.Drawing.Point(17, 38);
            labelControl1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(78, 13);
            labelControl1.TabIndex = 26;
            labelControl1.Text = "Dataset name:";
            // 
            // txtName
            // 
            this.txtName.DefaultValue = "";
            this.txtName.ErrorProviderBuddy = null;
            this.txtName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtName.Location = new System.Drawing.Point(110, 35);
            this.txtName.MinimumSize = new System.Drawing.Size(220, 20);
            this.txtName.Name = "txtName";
            this.txtName.RealMinimumSize = new System.Drawing.Size(220, 20);
            this.txtName.Size = new System.Drawing.Size(233, 21);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // labelControl2
            // 
            labelControl2.BuddyControl = this.fecTemplate;
            labelControl2.Location = new System.Drawing.Point(17, 63);
            labelControl2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(88, 13);
            labelControl2.TabIndex = 28;
            labelControl2.Text = "Import template:";
            // 
            // fecTemplate
            // 
            this.fecTemplate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fecTemplate.ErrorProviderBuddy = null;
            this.fecTemplate.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.None;
            this.fecTemplate.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
            Ixritra.GX.Controls.Helpers.FileFilters.Templates};
            this.fecTemplate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fecTemplate.Location = new System.Drawing.Point(110, 60);
            this.fecTemplate.Name = "fecTemplate";
            this.fecTemplate.Required = false;
            this.fecTemplate.Size = new System.Drawing.Size(233, 21);
            this.fecTemplate.TabIndex = 2;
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
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Location = new System.Drawing.Point(-1, 88);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(370, 47);
            this.panelControl1.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(269, 12);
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
            this.btnOK.Location = new System.Drawing.Point(190, 12);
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
            this.cbSurvey.Location = new System.Drawing.Point(110, 9);
            this.cbSurvey.Name = "cbSurvey";
            this.cbSurvey.Size = new System.Drawing.Size(233, 21);
            this.cbSurvey.TabIndex = 0;
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "GFA_ODBCSURVEYGUI";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.txtName;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "NAME";
            stringParameter2.BuddyControl = this.fecTemplate;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "TEMPLATE";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2};
            // 
            // ImportODBCSurveyDataGUI
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(364, 133);
            this.Controls.Add(this.cbSurvey);
            this.Controls.Add(nameLabel);
            this.Controls.Add(this.fecTemplate);
            this.Controls.Add(labelControl2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(labelControl1);
            this.Controls.Add(this.panelControl1);
            this.HelpTopicID = "geogxnet.gfa_import_odbc_survey";
            this.Name = "ImportODBCSurveyDataGUI";
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.Text = "Import Location Data from ODBC";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
    
        }
    
        #endregion
    }
}
