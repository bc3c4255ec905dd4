/*
 * Collects a survey, a source file, a dataset name and an optional template for importing location
 * data. The private constructor fills the survey combo from the workspace's first project and
 * keeps a name-to-survey map, and the public constructor then preselects a survey by name.
 * SetupExcelImport or SetupAccessImport switches the file filters and the ini group, then reloads
 * the saved values. On Next the dialog validates, syncs the ini store from the controls and closes
 * with OK. Callers then read CurrentSurvey, DatasetName, ImportDataSource and ImportTemplate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using System.IO;

using Ixritra.Geochemistry.Dao.Workspace;//Geochem
using Ixritra.Geochemistry.Objects;//Geochem
using Ixritra.Geochemistry.Dao;

namespace Ixritra.Geochemistry.GUI
{
    public partial class ImportASCIISurveyDataGUI : ParamBaseForm
    {
        /// <summary>
        /// Keyed by survey display name, so CurrentSurvey can map the combo text back to its Survey
        /// object; names must be unique, because Dictionary.Add throws on a duplicate key.
        /// </summary>
        Dictionary<string, Survey> surveydict = new Dictionary<string, Survey>(); 

        private ImportASCIISurveyDataGUI()
        {
            InitializeComponent();

            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            txtName.SetValue("Locations");

            // If no workspace is returned, the form is still built with an empty combo, so
            // validation will refuse Next.
            IDataSourceWorkspace ws = DataSourceFactory.GetDataSourceWorkspace();

            if (ws != null)
            {
                //populate the project and survey combo
                var prjs = ws.GetAllProject();
                // Only the first project is used; a workspace with no projects leaves the survey
                // combo empty.
                Project project = prjs.Any() ? prjs[0] : null;
                List<Survey> surveys = project != null ? ws.GetSurveyOfProject(project) : new List<Survey>();

                foreach (Survey survey in surveys)
                {
                    // A duplicate survey name throws here, before its combo item is added.
                    surveydict.Add(survey.Name, survey);
                    cbSurvey.Items.Add(survey.Name);
                }

                cbSurvey.UpdateDropDownWidth();
            } else
            {
                MessageBoxGUI.Show(null, "Operation to import ASCII assay data stopped.", "Unable to connect to database",
                    "You may restart the application", null, MessageType.Warning);
            }

            // The OK button acts as "Next"; its handler stays btnOK_Click.
            btnOK.Text = "Next";
        }

        /// <summary>
        /// The survey selected in the survey combo
        /// </summary>
        public Survey CurrentSurvey
        {
            get
            {
                // Throws if nothing is selected, so read this only after the dialog returned OK,
                // since validation demands a selection.
                return (this.surveydict[this.cbSurvey.SelectedItem.ToString()]);
            }
        }

        public ImportASCIISurveyDataGUI(Survey survey): this()
        {
            // Matching is by exact, case-sensitive name. If no survey matches, the combo is left
            // with no selection and validation refuses Next until one is picked.
            for (int i=0;i< cbSurvey.Items.Count; i++)
            {
                string surveyname = cbSurvey.Items[i].ToString();
                if (surveyname.Equals(survey.Name))
                {
                    // Selects the first exact match and stops; later items with the same text are
                    // never reached.
                    cbSurvey.SelectedIndex = i;
                    return;
                }
            }

        }

        public void SetupExcelImport()
        {
            this.Text = "Import Location Data From Excel";
            fecSource.Filters = new FileFilters[] { FileFilters.ExcelWorkBookFiles, FileFilters.ExcelWorkSheetFiles };
            fecTemplate.Filters = new FileFilters[] { FileFilters.SurveyFileTemplateFiles };
            // The group name is switched before the sync, so the controls reload under the Excel
            // group instead of keeping values from the ASCII group.
            ini.GroupName = "GFA_EXCELSURVEYGUI";
            fecSource.SetFilePath("");
            fecTemplate.SetFilePath("");
            ini.SyncCurrentControlsToMatchDiskUseDefaultIfValueIsDummy();
            // Restores the default dataset name if the sync left it empty.
            if (String.IsNullOrEmpty(txtName.strGetValue()))
                txtName.SetValue("Locations");

        }

        public void SetupAccessImport()
        {
            this.Text = "Import Location Data From Access";
            fecSource.Filters = new FileFilters[] { FileFilters.AccessTableFiles, FileFilters.AccessDatabaseFiles };
            fecTemplate.Filters = new FileFilters[] { FileFilters.SurveyFileTemplateFiles };
            // Same sequence as the Excel setup, but with Access filters and its own ini group.
            ini.GroupName = "GFA_ACCESSSURVEYGUI";
            fecSource.SetFilePath("");
            fecTemplate.SetFilePath("");
            ini.SyncCurrentControlsToMatchDiskUseDefaultIfValueIsDummy();
            if (String.IsNullOrEmpty(txtName.strGetValue()))
                txtName.SetValue("Locations");

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    // Setting None keeps the form open so the user can correct the flagged fields.
                    DialogResult = DialogResult.None;
                    return;
                }
                // Saving happens only after validation passes, so rejected input is never stored.
                ini.SyncDiskToMatchCurrentControls();
                
                DialogResult = DialogResult.OK;
            }
            catch (Exception errorEx)
            {
                // Display any error message that we may have
                if (errorEx.Message.Length > 0)
                    System.Windows.Forms.MessageBox.Show(errorEx.Message);

                // Clear errors to keep the crash logger happy.
                CSYS.iClearErrAP();
                // After any exception the dialog also stays open instead of closing with OK.
                DialogResult = DialogResult.None;
            }
        }

        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Base class first.
            bool ret = true;
            // Failures are collected in ret rather than returned at once. The survey check
            // therefore runs even when earlier checks fail, so both errors can show together.
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                ret = false;

            // The file check runs only if the base checks passed; File.Exists is false for an
            // empty path, so a blank source is rejected here.
            if (ret && !File.Exists(ImportDataSource))
            {
                if (bUseErrorProvider)
                    ControlErrorProvider.SetError(fecSource, "The Source file does not exist.");
                ret = false;
            }

            if (cbSurvey.SelectedItem == null)
            {
                if (bUseErrorProvider)
                    ControlErrorProvider.SetError(cbSurvey, "Please select a survey.");
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// The name of the output dataset
        /// </summary>
        public string DatasetName
        {
            get
            {
                return txtName.strGetValue(); ;
            }
            set
            {
                txtName.SetValue(value);
            }
        }
        /// <summary>
        /// The data source for the import
        /// </summary>
        public string ImportDataSource
        {
            get
            {
                string rets = string.Empty;
                // GetFilePath fills rets by reference; it starts empty so the getter returns an
                // empty string if nothing is written.
                fecSource.GetFilePath(ref rets);
                return (rets);
            }
        }
        /// <summary>
        /// The template to use for the import
        /// </summary>
        public string ImportTemplate
        {
            get
            {
                string rets = string.Empty;
                fecTemplate.GetFilePath(ref rets);
                return (rets);
            }
        }

        private void fecSource_FileTextChanged(object sender, EventArgs e)
        {
            // Editing the source path clears any earlier "does not exist" error, which returns on
            // the next validation if the file is still missing.
            ControlErrorProvider.SetError(fecSource, "");
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // Clears any error flag on the name field as soon as it is edited.
            ControlErrorProvider.SetError(txtName, "");

        }
    }
}
