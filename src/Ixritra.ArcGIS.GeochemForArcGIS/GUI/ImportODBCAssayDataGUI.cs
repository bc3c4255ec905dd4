/*
 * Shows a dialog that collects what an ODBC assay import needs: a survey, a dataset name, an
 * import template, an optional assay field attributes file and four batch attributes. The
 * constructor fills the survey list from the workspace's first project. It keeps each Survey in a
 * dictionary keyed by the name shown in the combo box. Clicking the button runs validation and
 * only then writes the control values to disk through the INI component. Callers then read the
 * public properties, which only make sense after the dialog has closed with OK.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Dao.Workspace;

namespace Ixritra.Geochemistry.GUI
{

    public partial class ImportODBCAssayDataGUI : Ixritra.Geochemistry.GUI.ParamBaseForm
    {
        /// <summary>
        /// Keys are the same strings added to cbSurvey, so CurrentSurvey can map the selected item
        /// back to its Survey; two surveys with the same name make Add throw and abort
        /// construction.
        /// </summary>
        Dictionary<string, Survey> surveydict = new Dictionary<string, Survey>();
        private ImportODBCAssayDataGUI()
        {
            InitializeComponent();
            
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);


            // Default dataset name shown when the dialog opens.
            txtName.SetValue("Assay");
            IDataSourceWorkspace workspace = DataSourceFactory.GetDataSourceWorkspace();
            
            if (workspace != null)
            {
                // Only the first project of the workspace is used; an empty project list leaves
                // the survey list empty.
                List<Project> projects = workspace.GetAllProject();
                Project p = projects.Count > 0 ? projects[0] : null;
                List<Survey> surveys = p != null ? workspace.GetSurveyOfProject(p) : new List<Survey>();
                foreach (Survey s in surveys)
                {
                    surveydict.Add(s.Name, s);
                    this.cbSurvey.Items.Add(s.Name);
                }
                this.cbSurvey.UpdateDropDownWidth();
            }
            else
                MessageBoxGUI.Show(null, "Operation to import ASCII assay data stopped.", "Unable to connect to database", "You may restart the application", null, MessageType.Warning);
            // The designer already checks this box, so no CheckedChanged event fires here; the
            // Enabled line is what actually disables the file box at start.
            cbAssayAttributesFromSource.Checked = true;
            fecAssayAttributes.Enabled = false;

            // Relabelled Next, but a valid click still closes with DialogResult.OK.
            btnOK.Text = "Next";
        }

        /// <summary>
        /// Preselects the survey whose name matches; if none matches, nothing is selected and
        /// validation refuses Next until one is picked.
        /// </summary>
        public ImportODBCAssayDataGUI(Survey survey):this()
        {
            for (int i = 0; i < cbSurvey.Items.Count; i++)
            {
                // Exact, case-sensitive comparison against the names loaded from the workspace.
                if (cbSurvey.Items[i].ToString().Equals(survey.Name))
                {
                    cbSurvey.SelectedIndex = i;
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
                if (!this.bValidateDialog())
                {
                    // None keeps the modal dialog open so the user can correct the inputs.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Values are saved only after validation passes, so rejected input is never
                // written.
                this.ini.SyncDiskToMatchCurrentControls();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any exception keeps the dialog open; a message box appears only when the
                // exception has text.
                if (ex.Message.Length > 0)
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                GeoEngine.Core.GXNet.CSYS.iClearErrAP();

                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// A failed base check does not stop the survey check, so both can mark errors; the file
        /// check runs only if everything before it passed. For example, with no survey selected and
        /// a missing file, only the survey error is shown.
        /// </summary>
        public override bool bValidateDialog(ref String strINIError, bool bUseErrorProvider)
        {
            bool bValid = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bValid = false;
            }

            if (cbSurvey.SelectedItem == null)
            {
                if (bUseErrorProvider)
                    this.ControlErrorProvider.SetError(cbSurvey, "Please select a survey.");
                bValid = false;
            }

            if (bValid && !cbAssayAttributesFromSource.Checked)
            {
                string strAssayAttributesPath = String.Empty;
                fecAssayAttributes.GetFilePath(ref strAssayAttributesPath);
                // An empty path from GetFilePath fails File.Exists and is rejected too.
                if (!File.Exists(strAssayAttributesPath))
                {
                    if (bUseErrorProvider)
                        this.ControlErrorProvider.SetError(fecAssayAttributes, "The assay field attributes file does not exist.");
                    bValid = false;
                }
            }

            return bValid;
        }

        /// <summary>
        /// Clears a stale error marker as soon as the user edits the path.
        /// </summary>
        private void fecAssayAttributes_TextChanged(object sender, EventArgs e)
        {
            ControlErrorProvider.SetError(this.fecAssayAttributes, "");
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            ControlErrorProvider.SetError(this.txtName, "");
        }

        private void cbAssayAttributes_CheckedChanged(object sender, EventArgs e)
        {
            fecAssayAttributes.Enabled = !cbAssayAttributesFromSource.Checked;
        }

        /// <summary>
        /// Throws when no survey is selected; validation rules that out before OK.
        /// </summary>
        public Survey CurrentSurvey { get { return surveydict[cbSurvey.SelectedItem.ToString()]; } }
        public string DatasetName { get { return txtName.strGetValue(); } }
        public string ImportTemplate { get { string strImportTemplate = string.Empty; fecTemplate.GetFilePath(ref strImportTemplate); return strImportTemplate; } }

        public string AssayAttributeFile
        {
            get
            {
                if (!cbAssayAttributesFromSource.Checked)
                {
                    string path = string.Empty;
                    fecAssayAttributes.GetFilePath(ref path);
                    return path;
                }
                // Null means the attributes are taken from the source rather than a file.
                return null;
            }
        }

        public BatchObj BatchInfo
        {
            // Each read builds a new object from the trimmed text of the four batch fields; the
            // other arguments are fixed constants.
            get { return new BatchObj(0, this.txtBatchName.Text.Trim(), "", this.txtLabID.Text.Trim(), 0, this.txtAnalyticalMethod.Text.Trim(), this.txtSamplePreparation.Text.Trim(), null); }
        }
    }
}
