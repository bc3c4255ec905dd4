/*
 * Dialog that shows one survey of a project and, depending on the operation mode passed in,
 * creates a new survey or edits an existing one through the workspace returned by
 * DataSourceFactory. The constructor loads the project's surveys into a name-keyed dictionary and
 * the combo box, then selects the given survey. Choosing a combo entry replaces the current survey
 * and refreshes the fields through UpdateView. On OK, btnOK_Click validates the name, calls Add or
 * UpdateSurvey, and only after they succeed marks the dialog OK and writes the INI parameters to
 * disk.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Utilities;
using Ixritra.GX.Controls;

namespace Ixritra.Geochemistry.GUI
{
    public class SurveyGUI: ParamBaseForm
    {
        private System.ComponentModel.IContainer components;
        private PanelControl panelControl1;
        public ButtonControl btnCancel;
        public ButtonControl btnOK;
        private Panel panel1;
        private Panel panel2;
        private BetterComboBox cbSurvey;
        private DateTimePicker dateTimePicker1;
        private Label label2;
        private TextBox txtCreatedBy;
        private TextBox txtDescription;
        private EditStringControl txtName;
        /// <summary>
        /// Parameter group "GFA_SURVEYGUI" holding one string parameter, NAME; it is saved to disk
        /// only after a successful OK.
        /// </summary>
        private INI ini;
        private Project p;
        /// <summary>
        /// Survey being shown or edited; null until one is passed in, picked in the combo box, or
        /// built by Add.
        /// </summary>
        private Survey s;
        /// <summary>
        /// Maps each survey name of the project to its survey, so a combo selection, which holds
        /// only the name, can be turned back into the object.
        /// </summary>
        Dictionary<string, Survey> surveydict = new Dictionary<string, Survey>();
        /// <summary>
        /// Operation mode fixed at construction; it decides whether the chooser panel shows and
        /// what OK stores.
        /// </summary>
        private DataSourceOperationType dsot;

        public SurveyGUI(Project project, Survey survey, DataSourceOperationType dsot)
        {
            InitializeComponent();
            
            // The Click handlers are wired here because InitializeComponent does not attach them.
            this.btnOK.Click += new System.EventHandler(btnOK_Click);
            this.btnCancel.Click += new System.EventHandler(btnCancel_Click);

            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.CustomFormat = "HH:mm:ss ddd dd MMM yyyy";

            this.p = project;
            this.s = survey;

            // Survey names must be unique within the project, because Dictionary.Add throws
            // ArgumentException on a repeated key.
            IList<Survey> surveys = DataSourceFactory.GetDataSourceWorkspace().GetSurveyOfProject(project);
            foreach (Survey sv in surveys)
            {
                this.surveydict.Add(sv.Name, sv);
                this.cbSurvey.Items.Add(sv.Name);
            }
            this.cbSurvey.UpdateDropDownWidth();

            this.dsot = dsot;

            if (this.s != null)
            {
                UpdateView();
                // Selecting the matching entry raises cbSurvey_SelectedIndexChanged, which reloads
                // this.s from the dictionary entry with that name and refreshes the fields again.
                for (int i = 0; i < this.cbSurvey.Items.Count; i++ )
                {
                    if (this.cbSurvey.Items[i].ToString().Equals(this.s.Name))
                    {
                        this.cbSurvey.SelectedIndex = i;
                        break;
                    }
                }
            }
            else
            {
                // With no survey given, the creator defaults to the current Windows user name and
                // the date to now.
                this.txtCreatedBy.Text = Environment.UserName.ToString();
                this.dateTimePicker1.Value = DateTime.Now;
            }

            switch(dsot)
            {
                case DataSourceOperationType.Add:
                    // In Add mode the survey chooser is hidden and the form shrinks by its height
                    // (35 pixels as laid out), so the fields move up with no gap.
                    this.panel1.Visible = false;
                    this.Height -= this.panel1.Height;
                break;
                case DataSourceOperationType.Update:
                    this.btnOK.Text = "OK";
                    break;
                case DataSourceOperationType.Delete:
                break;
            }
        }

        /// <summary>
        /// Copies name, description, creator and date from this.s into the controls; this.s must be
        /// non-null.
        /// </summary>
        private void UpdateView()
        {
            this.txtName.SetValue(this.s.Name);
            this.txtDescription.Text = this.s.Description;
            this.txtCreatedBy.Text = this.s.CreatedBy;
            this.dateTimePicker1.Value = this.s.CreateDate;
        }

        /// <summary>
        /// The setter replaces the survey and refreshes name, description and creator, but unlike
        /// UpdateView it leaves the date picker unchanged.
        /// </summary>
        public Survey CurrentSurvey
        {
            set
            {
                this.s = value;
                this.txtName.SetValue(this.s.Name);
                this.txtDescription.Text = this.s.Description;
                this.txtCreatedBy.Text = this.s.CreatedBy;
            }
            get
            {
                return this.s;
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // The result is reset first so that a failed validation or store keeps the dialog open
            // instead of closing it.
            this.DialogResult = DialogResult.None;
            switch (this.dsot)
            {
                case DataSourceOperationType.Add:
                    if (!bValidateDialog() || !Add())
                    {
                        return;
                    }
                break;
                case DataSourceOperationType.Update:
                    if (!bValidateDialog() || !UpdateSurvey())
                    {
                        return;
                    }
                break;
            }

            // Delete, or any mode other than Add and Update, also reaches this point, closing with
            // OK without checking or storing anything.
            this.DialogResult = DialogResult.OK;
            this.ini.SyncDiskToMatchCurrentControls();
        }

        /// <summary>
        /// Checks the trimmed name. Empty text is an error, and so is a name that the workspace
        /// already holds. When editing, the lookup is skipped if the new name differs from the
        /// current one only by case; for example, renaming "Soil" to "soil" passes. Each failure
        /// adds one to the count and, if asked, sets a message on the name box. Any count above
        /// zero returns false.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            int counter = 0;
            bool valid = true;
            
            if (valid)
            {
                if (this.txtName.strGetValue().Trim().ToString().Length < 1)
                {
                    if (bUseErrorProvider)
                    {
                        this.ControlErrorProvider.SetError(this.txtName, "A name is required.");
                    }
                    counter++;
                }
                else
                {
                    if(this.s != null)
                    {
                        if (!this.s.Name.ToLower().Equals(this.txtName.strGetValue().Trim().ToLower()))
                        {
                            if (DataSourceFactory.GetDataSourceWorkspace().GetSurveyByName(this.txtName.strGetValue().Trim()) != null)
                            {
                                if (bUseErrorProvider)
                                {
                                    this.ControlErrorProvider.SetError(this.txtName, "Name cannot be duplicated!");
                                }
                                counter++;
                            }
                        }
                    }
                    else
                    {
                        if (DataSourceFactory.GetDataSourceWorkspace().GetSurveyByName(this.txtName.strGetValue().Trim()) != null)
                        {
                            if (bUseErrorProvider)
                            {
                                this.ControlErrorProvider.SetError(this.txtName, "Name cannot be duplicated!");
                            }
                            counter++;
                        } 
                    }
                   
                }
            }

            if (counter > 0)
            {
                return false;
            }
            else
            {
                return valid;
            }
        }

        /// <summary>
        /// Builds a fresh Survey from the controls, including the picked date, and tags it with the
        /// project before storing it. On failure it shows the message and stack trace and returns
        /// false.
        /// </summary>
        public bool Add()
        {
            this.s = new Survey();
            this.s.Name = this.txtName.strGetValue().Trim();
            this.s.Description = this.txtDescription.Text.Trim();
            this.s.CreatedBy = this.txtCreatedBy.Text.Trim();
            this.s.CreateDate = this.dateTimePicker1.Value;
            this.s.SurveyProject = this.p;

            try
            {
                DataSourceFactory.GetDataSourceWorkspace().CreateSurvey(this.s);
                return true;
            }
            catch (Exception e)
            {
                MessageBoxGUI.Show("", "Operation to create new survey failed.", "", "", e.Message + e.StackTrace, MessageType.Error);
                return false;
            }
        }

        /// <summary>
        /// Writes the controls back into the existing this.s, so a survey must have been passed in
        /// or chosen. The date picker is not copied, so CreateDate keeps its loaded value.
        /// </summary>
        private bool UpdateSurvey()
        {
            this.s.Name = this.txtName.strGetValue().Trim();
            this.s.Description = this.txtDescription.Text.Trim();
            this.s.CreatedBy = this.txtCreatedBy.Text.Trim();
            this.s.SurveyProject = this.p;

            try
            {
                DataSourceFactory.GetDataSourceWorkspace().UpdateSurvey(this.s);
                return true;
            }
            catch (Exception e)
            {
                MessageBoxGUI.Show("", "Operation to update survey failed.", "", "", e.Message + e.StackTrace, MessageType.Error);
                return false;
            }
        }

        /// <summary>
        /// Fires both when the user picks an entry and when the constructor selects the passed
        /// survey; the name always has a dictionary entry because both lists were filled together.
        /// </summary>
        private void cbSurvey_SelectedIndexChanged(object sender, EventArgs e)
        {
            string svName = this.cbSurvey.SelectedItem.ToString();
            this.s = surveydict[svName];

            UpdateView();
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
        /// Builds the layout: a top-docked panel with the survey chooser, a filling panel with
        /// name, date, creator and description, and a bottom-anchored button panel. Cancel is also
        /// the form's CancelButton, so Escape gives the Cancel result too.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl1 = new GX.Controls.PanelControl();
            this.btnCancel = new GX.Controls.ButtonControl();
            this.btnOK = new GX.Controls.ButtonControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbSurvey = new GX.Controls.BetterComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCreatedBy = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtName = new GX.Controls.EditStringControl();
            this.ini = new GX.Controls.INI(this.components);
            System.Windows.Forms.Label createdbyLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label descriptionLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label nameLabel = new System.Windows.Forms.Label();
            Ixritra.GX.Controls.LabelControl labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.panelControl1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // createdbyLabel
            // 
            createdbyLabel.AutoSize = true;
            createdbyLabel.Location = new System.Drawing.Point(12, 61);
            createdbyLabel.Name = "createdbyLabel";
            createdbyLabel.Size = new System.Drawing.Size(48, 13);
            createdbyLabel.TabIndex = 20;
            createdbyLabel.Text = "Creator:";
            // 
            // descriptionLabel
            // 
            descriptionLabel.AutoSize = true;
            descriptionLabel.Location = new System.Drawing.Point(12, 87);
            descriptionLabel.Name = "descriptionLabel";
            descriptionLabel.Size = new System.Drawing.Size(64, 13);
            descriptionLabel.TabIndex = 19;
            descriptionLabel.Text = "Description:";
            // 
            // nameLabel
            // 
            nameLabel.AutoSize = true;
            nameLabel.Location = new System.Drawing.Point(12, 14);
            nameLabel.Name = "nameLabel";
            nameLabel.Size = new System.Drawing.Size(45, 13);
            nameLabel.TabIndex = 18;
            nameLabel.Text = "Survey:";

            labelControl1.BuddyControl = this.txtName;
            labelControl1.Location = new System.Drawing.Point(12, 9);
            labelControl1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(38, 13);
            labelControl1.TabIndex = 23;
            labelControl1.Text = "Name:";
            // 
            // panelControl1
            //
            this.panelControl1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Location = new System.Drawing.Point(-2, 180);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(338, 47);
            this.panelControl1.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(231, 12);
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
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Location = new System.Drawing.Point(152, 12);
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
            // panel1
            // 
            this.panel1.Controls.Add(this.cbSurvey);
            this.panel1.Controls.Add(nameLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(14, 12);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(302, 35);
            this.panel1.TabIndex = 0;
            // 
            // cbSurvey
            // 
            this.cbSurvey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSurvey.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSurvey.Location = new System.Drawing.Point(90, 11);
            this.cbSurvey.Name = "cbSurvey";
            this.cbSurvey.Size = new System.Drawing.Size(220, 21);
            this.cbSurvey.TabIndex = 0;
            this.cbSurvey.SelectedIndexChanged += new System.EventHandler(this.cbSurvey_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtName);
            this.panel2.Controls.Add(labelControl1);
            this.panel2.Controls.Add(this.dateTimePicker1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(createdbyLabel);
            this.panel2.Controls.Add(this.txtCreatedBy);
            this.panel2.Controls.Add(descriptionLabel);
            this.panel2.Controls.Add(this.txtDescription);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(14, 47);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(302, 174);
            this.panel2.TabIndex = 1;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(90, 32);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(220, 21);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "Date:";
            // 
            // txtCreatedBy
            // 
            this.txtCreatedBy.Location = new System.Drawing.Point(90, 58);
            this.txtCreatedBy.Name = "txtCreatedBy";
            this.txtCreatedBy.Size = new System.Drawing.Size(220, 21);
            this.txtCreatedBy.TabIndex = 2;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(90, 84);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(220, 60);
            this.txtDescription.TabIndex = 3;
            // 
            // txtName
            // 
            this.txtName.DefaultValue = "";
            this.txtName.ErrorProviderBuddy = null;
            this.txtName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtName.Location = new System.Drawing.Point(90, 6);
            this.txtName.MinimumSize = new System.Drawing.Size(220, 20);
            this.txtName.Name = "txtName";
            this.txtName.RealMinimumSize = new System.Drawing.Size(220, 20);
            this.txtName.Size = new System.Drawing.Size(220, 21);
            this.txtName.TabIndex = 0;
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "GFA_SURVEYGUI";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            stringParameter1.BuddyControl = null;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "NAME";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1};
            // 
            // SurveyGUI
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(334, 228);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.HelpTopicID = "geogxnet.gfa_survey";
            this.Name = "SurveyGUI";
            this.ShowIcon = false;
            this.Text = "Survey Attributes";
            this.panelControl1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
