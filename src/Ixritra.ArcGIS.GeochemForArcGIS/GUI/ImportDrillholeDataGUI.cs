/*
 * Lets the user pick a survey from the workspace's first project, enter a feature class name and
 * batch attributes, and then hands those choices out through read-only properties. The constructor
 * fills surveydict and the combo box together, keyed by survey name, so CurrentSurvey maps the
 * selected name back to its Survey. OK runs bValidateDialog, which adds a survey check to the base
 * checks, and saves the control values through ini before returning DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GeoEngine.Core;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Objects;
using System.Windows.Forms.Design;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace Ixritra.Geochemistry.GUI
{
    public partial class ImportDrillholeDataGUI : ParamBaseForm
    {
        public Survey CurrentSurvey
        {

            get
            {
                // A survey must be selected, or SelectedItem is null; bValidateDialog requires one
                // before OK closes the form.
                return surveydict[cbSurvey.SelectedItem.ToString()];
            }
        }

        public string DatasetName
        {
            get
            {
                return txtName.strGetValue();
            }
        }

        public BatchObj BatchInfo
        {
            get
            {
                // Each text is trimmed, so a whitespace-only entry becomes an empty string; the
                // other constructor arguments are constants.
                return new BatchObj(0, txtBatchName.Text.Trim(), "", txtLabID.Text.Trim(), 0,
                                                txtAnalyticalMethod.Text.Trim(), txtSamplePreparation.Text.Trim(), null);
            }
        }
        private Dictionary<string, Survey> surveydict = new Dictionary<string, Survey>();
        public ImportDrillholeDataGUI()
        {
            InitializeComponent();

            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            IDataSourceWorkspace workspace = DataSourceFactory.GetDataSourceWorkspace();
            if (workspace != null)
            {
                // Only the first project is used; an empty project list leaves the survey list
                // empty.
                List<Project> projects = workspace.GetAllProject();
                Project project = projects.Count > 0 ? projects[0] : null;
                List<Survey> listSurveys = project != null ? workspace.GetSurveyOfProject(project) : new List<Survey>();
                foreach (Survey svr in listSurveys)
                {
                    // Dictionary.Add throws if two surveys share a name, which would abort
                    // construction.
                    surveydict.Add(svr.Name, svr);
                    cbSurvey.Items.Add(svr.Name);
                }
                cbSurvey.UpdateDropDownWidth();

            }
            else
            {
                // Without a workspace the survey list stays empty, so OK fails validation and only
                // Cancel closes the form.
                MessageBoxGUI.Show(null, "Operation to import drillhole data stopped.", 
                    "Unable to connect to database", 
                    "You may restart the application",null, 
                    MessageType.Warning);
            }

            // The button reads Next, but btnOK_Click still returns DialogResult.OK.
            this.btnOK.Text = "Next";
        }

        public ImportDrillholeDataGUI(Survey survey)
            : this()
        {
            // Matches against the names the default constructor added; if no name matches, nothing
            // is selected.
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
                    // DialogResult.None keeps the form open so the user can correct the inputs.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Values are saved only after validation passes.
                ini.SyncDiskToMatchCurrentControls();

                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // An empty message shows no box, and any failure leaves the form open.
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message);
                }
                GeoEngine.Core.GXNet.CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }

        }

        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bValid = base.bValidateDialog(ref strINIError, bUseErrorProvider);
            if (cbSurvey.SelectedItem == null)
            {
                if (bUseErrorProvider)
                    ControlErrorProvider.SetError(cbSurvey, "Please select a survey.");
                bValid = false;
            }
            return bValid;
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // Clears the name field's error as soon as the text is edited.
            ControlErrorProvider.SetError(txtName, "");
        }

    }
}
