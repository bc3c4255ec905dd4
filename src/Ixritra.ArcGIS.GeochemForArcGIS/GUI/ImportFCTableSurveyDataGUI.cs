/*
 * Dialog that collects a survey, a dataset name and an optional import template for importing
 * location data from a feature class or table. The private constructor fills cbSurvey and
 * surveydict from the first project of the data source workspace. The public constructor then
 * preselects a survey by name. OK, relabelled Next, validates the form, writes the NAME and
 * TEMPLATE values to disk through ini, and closes with OK. Callers then read CurrentSurvey,
 * DatasetName and ImportTemplate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Objects;

namespace Ixritra.Geochemistry.GUI
{
    public partial class ImportFCTableSurveyDataGUI : ParamBaseForm
    {
        public Survey CurrentSurvey
        {
            get
            {
                // Throws when nothing is selected, so read it only after the dialog closed with
                // OK, because validation requires a selection.
                return surveydict[this.cbSurvey.SelectedItem.ToString()];
            }
        }

        public string DatasetName
        {
            get
            {
                return this.txtName.strGetValue();
            }
            set
            {
                this.txtName.SetValue(value);
            }
        }

        public string ImportTemplate
        {
            get
            {
                // Starts empty and is filled through the ref argument.
                string filePath = string.Empty;
                this.fecTemplate.GetFilePath(ref filePath);
                return filePath;
            }
        }
        /// <summary>
        /// Keyed by survey name. Add throws on a duplicate name, so the names returned for the
        /// project must be unique.
        /// </summary>
        Dictionary<string, Survey> surveydict = new Dictionary<string, Survey>();

        private ImportFCTableSurveyDataGUI()
        {
            InitializeComponent();
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            txtName.SetValue("Locations");
            IDataSourceWorkspace dataSourceWorkspace = DataSourceFactory.GetDataSourceWorkspace();
            if (dataSourceWorkspace != null)
            {
                // Only the first project returned is used; an empty list leaves the survey list
                // empty.
                List<Project> projects = dataSourceWorkspace.GetAllProject();
                Project project = projects.Count > 0 ? projects[0] : null;
                List<Survey> soff = project != null ? dataSourceWorkspace.GetSurveyOfProject(project) : new List<Survey>();
                foreach (Survey s in soff)
                {
                    surveydict.Add(s.Name, s);
                    cbSurvey.Items.Add(s.Name);
                }
                cbSurvey.UpdateDropDownWidth();
            }
            else
            {
                // The form is still built, with an empty survey list, so validation can never
                // pass.
                MessageBoxGUI.Show(null, "Operation to import ASCII assay data stopped.", "Unable to connect to database", "You may restart the application", null, MessageType.Warning);
            }
            // Only the caption changes; the button still runs btnOK_Click.
            btnOK.Text = "Next";
        }

        /// <summary>
        /// If the survey's name is not in the list, no item is selected and validation refuses
        /// Next until one is picked.
        /// </summary>
        public ImportFCTableSurveyDataGUI(Survey survey) : this()
        {
            for (int i = 0; i < cbSurvey.Items.Count; i++)
            {
                if (cbSurvey.Items[i].ToString().Equals(survey.Name))
                {
                    cbSurvey.SelectedIndex = i;
                    break;
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    // None keeps the form open so the user can correct the input.
                    this.DialogResult = DialogResult.None;
                    return;
                }
                // Runs only after validation passes, so rejected values are never saved.
                this.ini.SyncDiskToMatchCurrentControls();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // An empty message shows no box, but the error state is still cleared and the form
                // stays open.
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message);
                }
                GeoEngine.Core.GXNet.CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
                return;
            }
        }

        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool flag = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                flag = false;
            }
            // Checked even when the base check failed, so every error is flagged in one pass.
            if (this.cbSurvey.SelectedItem == null)
            {
                if (bUseErrorProvider)
                {
                    base.ControlErrorProvider.SetError(this.cbSurvey, "Please select a survey.");
                }
                flag = false;
            }
            return flag;
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // Clears any error marker on the name field as soon as the user edits it.
            base.ControlErrorProvider.SetError(this.txtName, "");
        }
    }
}
