/*
 * A Windows Forms dialog that gathers the settings for loading assay data from a geodatabase
 * feature class or table into a survey. The private constructor fills the survey list from the
 * first project of the data-source workspace and keeps a map from survey names to Survey objects.
 * The public constructor then preselects a given survey. The OK button, relabelled "Next", runs
 * validation and writes the control values through the INI component only when validation passes.
 * Callers then read the chosen values through the properties and the spatial-reference methods,
 * which read the controls' current state each time they are called.
 */
using System;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Objects;
using Ixritra.GX.Controls;


namespace Ixritra.Geochemistry.GUI
{

    /// <summary>
    /// This form displays the parameters for importing assay data into a survey in a GEODB database.
    /// The assay data is uploaded into the survey table 
    /// </summary>
    public class ImportGDBAssayDataGUI : ParamBaseForm, ISpatialRefGUI
    {
        /// <summary>
        /// Maps each survey name shown in cbSurvey to its Survey object, so CurrentSurvey can turn
        /// the selected display text back into the object.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, Survey> surveydict = new System.Collections.Generic.Dictionary<string, Survey>();
        private string CurrentGeoDB = string.Empty;

        #region Class constructors and destructors
        /// <summary>
        /// Runs InitializeComponent first, because every later step uses the controls it creates.
        /// </summary>
        private ImportGDBAssayDataGUI()
        {
            InitializeComponent();
            btnOK.Click += btnOK_Click;
            btnCancel.Click += btnCancel_Click;
            // Sets the default dataset name; the INI binding for NAME may replace it with the
            // saved value when controls are synced from disk.
            this.txtName.SetValue("Assay");
            // A null workspace only shows a warning, and the dialog is still built with no
            // surveys. Because of that, validation can never pass, since no survey can be
            // selected.
            IDataSourceWorkspace idataSourceWorkspace = DataSourceFactory.GetDataSourceWorkspace();

            if (idataSourceWorkspace != null)
            {
                // Only the first project is used; an empty project list leaves the survey list
                // empty.
                var projects = idataSourceWorkspace.GetAllProject();
                Project project = projects.Count > 0 ? projects[0] : null;
                //Populate the survey
                var surveys = project != null ? idataSourceWorkspace.GetSurveyOfProject(project) : new System.Collections.Generic.List<Survey>();
                foreach (Survey survey in surveys)
                {
                    // Survey names are the dictionary keys, so two surveys with the same name in a
                    // project make Add throw and the dialog fails to construct.
                    surveydict.Add(survey.Name, survey);
                    this.cbSurvey.Items.Add(survey.Name);
                }
                // Called once, after all names are added, so the drop-down width fits the longest
                // survey name.
                this.cbSurvey.UpdateDropDownWidth();
            }
            else
            {
                const string TITLE = "Unable to connect to database";
                const string MSG1 = "Operation to import ASCII assay data stopped.";
                const string MSG2 = "You may restart the application";
                MessageBoxGUI.Show(null, MSG1, TITLE, MSG2, null, MessageType.Warning);
            }

            // Disables the file control directly instead of relying on CheckedChanged. The
            // designer already sets Checked to true, so this assignment may not raise the event.
            this.cbAssayAttributesFromSource.Checked = true;
            this.fecAssayAttributes.Enabled = false;
            // hack to change the ok button to next
            this.btnOK.Text = "Next";
        }

        /// <summary>
        /// Chains to the private constructor, so the survey list is already filled before the
        /// matching loop below runs.
        /// </summary>
        public ImportGDBAssayDataGUI(Survey survey) : this()
        {
            // Selects the given survey by name; if the name is not listed, the selection is left
            // unchanged.
            for (int i = 0; i < cbSurvey.Items.Count; i++)
            {
                string item = this.cbSurvey.Items[i].ToString();
                if (item.Equals(survey.Name))
                {
                    this.cbSurvey.SelectedIndex = i;
                    break;
                }
            }
        }

        #endregion


        #region UI Element and event handling and validation
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modally shown dialog with Cancel.
            DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // DialogResult.None keeps the dialog open so the user can correct the inputs shown
                // by the error provider.
                if (!this.bValidateDialog())
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }

                // Saves the current control values under GFA_GEODBASSAYGUI only after validation
                // passes, so rejected input is never written to disk.
                this.ini.SyncDiskToMatchCurrentControls();
                // A non-None DialogResult closes the modal dialog. Callers see OK only after
                // validation and the INI save have both succeeded.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Messages of zero length are not shown, but the dialog still stays open.
                if(ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message);
                }
                // Clears any pending GX error state after the message is shown, so a later call
                // does not report it again.
                CSYS.iClearErrAP();
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        /// <summary>
        /// Combines the base control checks with the dialog's own checks, and every failure sets
        /// bOK to false. For example, with no survey selected, bOK becomes false at the survey
        /// check, and the geodatabase and attribute-file checks are skipped. Error text from the
        /// geodatabase check is appended to strINIError instead of replacing it.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bOK = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bOK = false;
            }

            // SelectedItem is also null when the survey list is empty, for example after the
            // workspace connection failed.
            if (this.cbSurvey.SelectedItem == null)
            {
                if (bUseErrorProvider)
                {
                    ControlErrorProvider.SetError(this.cbSurvey, "Please select a survey.");
                }
                bOK = false;
            }
         
            // The geodatabase and attribute-file checks run only when the base validation passed,
            // so at most one group of errors is reported at a time.
            if(bOK) //validate those widgets only when the above validation survived
            {
                if(bOK)//validate geodatabase selection
                {
                    string strLowerError = string.Empty;
                    // Repopulates cmbFCTable from the chosen geodatabase as part of validation, so
                    // the table list matches the current location.
                    if (!brwseGeoDB.FillComboAndValidateGeodatabaseConnection(ref strLowerError, bUseErrorProvider, cmbFCTable, false))
                    {
                        bOK = false;
                        // The lower-level message is formatted by the browse control and added to
                        // any errors already collected.
                        strINIError = strINIError + brwseGeoDB.FormatINIErrorString(strLowerError);
                    }
                }

                // The attribute file must exist only when attributes are not taken from the
                // source; when the box is checked, the path is ignored.
                if(!cbAssayAttributesFromSource.Checked)//validate that the field attribute can be slurped in
                {
                    string strAssayAttributes = string.Empty;
                    this.fecAssayAttributes.GetFilePath(ref strAssayAttributes);
                    // An empty path also fails here, because File.Exists returns false for an
                    // empty string.
                    if (!System.IO.File.Exists(strAssayAttributes))
                    {
                        if (bUseErrorProvider)
                        {
                            ControlErrorProvider.SetError(fecAssayAttributes, "The assay field attributes file does not exist.");
                        }
                        bOK = false;
                    }
                }
            }
            // A true result means every check that ran passed. The later checks only run when the
            // earlier ones succeed.
            return bOK;

        }

        //Clear the error provider
        private void fecAssayAttributes_TextChanged(object sender, System.EventArgs e)
        {
            // An empty string removes the error icon that validation set on this control, so it
            // goes away as soon as the user edits the path.
            ControlErrorProvider.SetError(this.fecAssayAttributes, "");
        }

        //Clear the error provider
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            ControlErrorProvider.SetError(this.txtName, "");
        }

        /// <summary>
        /// Wired in the designer to the checkbox's CheckedChanged event.
        /// </summary>
        private void cbAssayAttributes_CheckedChanged(object sender, EventArgs e)
        {
            // The file control is editable only while attributes are not taken from the source;
            // this matches what AssayAttributeFile returns.
            this.fecAssayAttributes.Enabled = !cbAssayAttributesFromSource.Checked;
        }

        private void brwseGeoDB_GeodatabaseLocationChanged(object sender, EventArgs e)
        {
            string msg = string.Empty;
            // When not running interactively, the error provider is disabled, so a bad connection
            // is not shown as a control error.
            bool throwUnhandledException = CSYS.iInteractive() == 0;
            this.brwseGeoDB.FillComboAndValidateGeodatabaseConnection(ref msg, !throwUnhandledException, this.cmbFCTable, true);
        }

        #endregion

        /// <summary>
        /// Returns the dataset for the current cmbFCTable selection. Both spatial-reference methods
        /// below depend on it, so they follow whatever table is selected when they are called.
        /// </summary>
        public ESRI.ArcGIS.Geodatabase.IDataset GetDataset()
        {
            return this.brwseGeoDB.GetDataSetFromComboSelection(this.cmbFCTable);
        }

        #region ISpatialRefGUI Members
        //This is the spatial ref of the assay dataset being imported.

        /// <summary>
        /// Returns the spatial reference of the selected dataset.
        /// </summary>
        /// <returns></returns>
        public ESRI.ArcGIS.Geometry.ISpatialReference GetDatasetSpatialReference()
        {
            // A plain table is not an IGeoDataset, so the cast yields null and the caller gets an
            // unknown coordinate system instead of null.
            ESRI.ArcGIS.Geodatabase.IGeoDataset gDataset = GetDataset() as ESRI.ArcGIS.Geodatabase.IGeoDataset;
            // Both checks are needed: the dataset must be a geo dataset, and it must have a
            // non-null spatial reference, before that reference is returned.
            if (gDataset != null && gDataset.SpatialReference != null)
                return gDataset.SpatialReference;
            else
            {
                return new ESRI.ArcGIS.Geometry.UnknownCoordinateSystemClass();
            }
        }

        /// <summary>
        /// Returns true if the butto behind the question, "Does the selected dataset have X,Y,Z data" would return TRUE;
        /// otherwise returns false.
        /// </summary>
        /// <returns></returns>
        public bool HasSpatialData()
        {
            // True for feature classes. False for plain tables and when nothing is selected.
            return (GetDataset() is ESRI.ArcGIS.Geodatabase.IGeoDataset);
        }

        #endregion

        #region Properties
        public Ixritra.Geochemistry.Objects.Survey CurrentSurvey
        {
            // Throws when no survey is selected, because SelectedItem is then null; the key is the
            // display name shown in cbSurvey.
            get { return this.surveydict[this.cbSurvey.SelectedItem.ToString()]; }
        }

        /// <summary>
        /// Holds "Assay" from the constructor unless the INI binding for NAME restored a saved
        /// name.
        /// </summary>
        public string DatasetName
        {
            get { return this.txtName.strGetValue(); }
        }

        /// <summary>
        /// The path is read on each call. The bValidateDialog override does not check this path
        /// itself.
        /// </summary>
        public string ImportTemplate
        {
            get
            {
                string strTemplatePath = string.Empty;
                this.fecTemplate.GetFilePath(ref strTemplatePath);
                return strTemplatePath;
            }
        }

        /// <summary>
        /// Read the result together with the checkbox: a path is returned only while the box is
        /// unchecked.
        /// </summary>
        public string AssayAttributeFile
        {
            get
            {
                string strAssayAttributes = string.Empty;
                if (!this.cbAssayAttributesFromSource.Checked)
                {
                    this.fecAssayAttributes.GetFilePath(ref strAssayAttributes);
                    return strAssayAttributes;
                }
                else
                {
                    // Null, not an empty string, signals that the attributes come from the source
                    // dataset.
                    return null;
                }
            }
        }

        public Ixritra.Geochemistry.Objects.BatchObj BatchInfo
        {
            get
            {
                // Builds the batch from the trimmed text fields; the numeric arguments are left at
                // zero and the empty string, null arguments are left unset.
                return new BatchObj(0, txtBatchName.Text.Trim(), "", txtLabID.Text.Trim(), 0.0, txtAnalyticalMethod.Text.Trim(), txtSamplePreparation.Text.Trim(), null);
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Container that owns the ini component and is disposed along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControl1;
        /// <summary>
        /// Editable only while cbAssayAttributesFromSource is unchecked, and validated only in that
        /// case.
        /// </summary>
        private Ixritra.GX.Controls.FileEditControl fecAssayAttributes;
        private System.Windows.Forms.CheckBox cbAssayAttributesFromSource;
        private Ixritra.GX.Controls.FileEditControl fecTemplate;
        private Ixritra.GX.Controls.EditStringControl txtName;
        private Ixritra.GX.Controls.PanelControl panelControl1;
        public Ixritra.GX.Controls.ButtonControl btnCancel;
        public Ixritra.GX.Controls.ButtonControl btnOK;
        /// <summary>
        /// A drop-down list, so the selected text always equals one of the surveydict keys.
        /// </summary>
        private Ixritra.GX.Controls.BetterComboBox cbSurvey;
        private Ixritra.GX.Controls.ComboBoxControl cmbFCTable;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.LabelControl lblGeoDatabase;
        /// <summary>
        /// Raises GeodatabaseLocationChanged, and its handler refills cmbFCTable with the tables of
        /// the new location.
        /// </summary>
        private Ixritra.GX.Controls.GeoDatabaseEditControl brwseGeoDB;
        /// <summary>
        /// Persists the nine string parameters under group GFA_GEODBASSAYGUI. The OK handler writes
        /// them to disk only after validation passes.
        /// </summary>
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.EditStringControl txtSamplePreparation;
        private Ixritra.GX.Controls.EditStringControl txtAnalyticalMethod;
        private Ixritra.GX.Controls.EditStringControl txtLabID;
        private Ixritra.GX.Controls.EditStringControl txtBatchName;

        /// <summary>
        /// Disposes the components container, and with it the ini component, before the base form
        /// disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Besides placing the controls, it binds each string parameter of ini to
        /// its control by key, sets the geodatabase and checkbox event handlers, and makes btnOK
        /// and btnCancel the form's accept and cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Ixritra.GX.Controls.LabelControl labelControl4;
            Ixritra.GX.Controls.LabelControl labelControl1;
            Ixritra.GX.Controls.LabelControl labelControl3;
            System.Windows.Forms.Label nameLabel;
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter5 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter6 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter7 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter8 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter9 = new Ixritra.GX.Controls.StringParameter();
            this.fecAssayAttributes = new Ixritra.GX.Controls.FileEditControl();
            this.fecTemplate = new Ixritra.GX.Controls.FileEditControl();
            this.txtName = new Ixritra.GX.Controls.EditStringControl();
            this.cmbFCTable = new Ixritra.GX.Controls.ComboBoxControl();
            this.brwseGeoDB = new Ixritra.GX.Controls.GeoDatabaseEditControl();
            this.groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
            this.cbAssayAttributesFromSource = new System.Windows.Forms.CheckBox();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.cbSurvey = new Ixritra.GX.Controls.BetterComboBox();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.lblGeoDatabase = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.txtSamplePreparation = new Ixritra.GX.Controls.EditStringControl();
            this.txtAnalyticalMethod = new Ixritra.GX.Controls.EditStringControl();
            this.txtLabID = new Ixritra.GX.Controls.EditStringControl();
            this.txtBatchName = new Ixritra.GX.Controls.EditStringControl();
            labelControl4 = new Ixritra.GX.Controls.LabelControl();
            labelControl1 = new Ixritra.GX.Controls.LabelControl();
            labelControl3 = new Ixritra.GX.Controls.LabelControl();
            nameLabel = new System.Windows.Forms.Label();
            Ixritra.GX.Controls.LabelControl labelControl7 = new Ixritra.GX.Controls.LabelControl();
            Ixritra.GX.Controls.LabelControl labelControl6 = new Ixritra.GX.Controls.LabelControl();
            Ixritra.GX.Controls.LabelControl labelControl5 = new Ixritra.GX.Controls.LabelControl();
            Ixritra.GX.Controls.LabelControl labelControl8 = new Ixritra.GX.Controls.LabelControl();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl4
            // 
            labelControl4.BuddyControl = this.fecAssayAttributes;
            labelControl4.Location = new System.Drawing.Point(17, 165);
            labelControl4.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(130, 13);
            labelControl4.TabIndex = 11;
            labelControl4.Text = "Assay field attributes file:";
            // 
            // fecAssayAttributes
            // 
            this.fecAssayAttributes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fecAssayAttributes.BrowseListItems = null;
            this.fecAssayAttributes.BrowseQuery = "Select File(s)";
            this.fecAssayAttributes.ErrorProviderBuddy = null;
            this.fecAssayAttributes.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Yes;
            this.fecAssayAttributes.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.fecAssayAttributes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fecAssayAttributes.INIComponent = null;
            this.fecAssayAttributes.Location = new System.Drawing.Point(172, 162);
            this.fecAssayAttributes.Name = "fecAssayAttributes";
            this.fecAssayAttributes.Required = false;
            this.fecAssayAttributes.RequiredFileExtension = "";
            this.fecAssayAttributes.Size = new System.Drawing.Size(222, 21);
            this.fecAssayAttributes.TabIndex = 6;
            this.fecAssayAttributes.TextChanged += new System.EventHandler(this.fecAssayAttributes_TextChanged);
            // 
            // labelControl1
            // 
            labelControl1.BuddyControl = this.fecTemplate;
            labelControl1.Location = new System.Drawing.Point(17, 119);
            labelControl1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(88, 13);
            labelControl1.TabIndex = 8;
            labelControl1.Text = "Import template:";
            // 
            // fecTemplate
            // 
            this.fecTemplate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fecTemplate.BrowseListItems = null;
            this.fecTemplate.BrowseQuery = "Select File(s)";
            this.fecTemplate.ErrorProviderBuddy = null;
            this.fecTemplate.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Yes;
            this.fecTemplate.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Open;
            this.fecTemplate.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.fecTemplate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fecTemplate.INIComponent = null;
            this.fecTemplate.Location = new System.Drawing.Point(172, 116);
            this.fecTemplate.Name = "fecTemplate";
            this.fecTemplate.Required = false;
            this.fecTemplate.RequiredFileExtension = "";
            this.fecTemplate.Size = new System.Drawing.Size(223, 21);
            this.fecTemplate.TabIndex = 4;
            // 
            // labelControl3
            // 
            labelControl3.BuddyControl = this.txtName;
            labelControl3.Location = new System.Drawing.Point(17, 93);
            labelControl3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(78, 13);
            labelControl3.TabIndex = 6;
            labelControl3.Text = "Dataset name:";
            // 
            // txtName
            // 
            this.txtName.DefaultValue = "";
            this.txtName.ErrorProviderBuddy = null;
            this.txtName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtName.INIComponent = null;
            this.txtName.Location = new System.Drawing.Point(172, 90);
            this.txtName.MinimumSize = new System.Drawing.Size(220, 20);
            this.txtName.Name = "txtName";
            this.txtName.RealMinimumSize = new System.Drawing.Size(220, 20);
            this.txtName.Size = new System.Drawing.Size(222, 21);
            this.txtName.TabIndex = 3;
            this.txtName.UsePasswordChars = false;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // nameLabel
            // 
            nameLabel.AutoSize = true;
            nameLabel.Location = new System.Drawing.Point(17, 67);
            nameLabel.Name = "nameLabel";
            nameLabel.Size = new System.Drawing.Size(45, 13);
            nameLabel.TabIndex = 4;
            nameLabel.Text = "Survey:";
            // 
            // cmbFCTable
            // 
            this.cmbFCTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFCTable.DataSource = null;
            this.cmbFCTable.DefaultValue = "";
            this.cmbFCTable.Enabled = false;
            this.cmbFCTable.ErrorProviderBuddy = null;
            this.cmbFCTable.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cmbFCTable.Force = true;
            this.cmbFCTable.INIComponent = null;
            this.cmbFCTable.Location = new System.Drawing.Point(172, 39);
            this.cmbFCTable.Name = "cmbFCTable";
            this.cmbFCTable.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.cmbFCTable.Required = true;
            this.cmbFCTable.Size = new System.Drawing.Size(223, 21);
            this.cmbFCTable.TabIndex = 1;
            // 
            // brwseGeoDB
            // 
            this.brwseGeoDB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.brwseGeoDB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.brwseGeoDB.BrowseQuery = "Open Geodatabase";
            this.brwseGeoDB.ErrorProviderBuddy = null;
            this.brwseGeoDB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.brwseGeoDB.GeodatabaseLocation = "";
            this.brwseGeoDB.INIComponent = null;
            this.brwseGeoDB.Location = new System.Drawing.Point(172, 14);
            this.brwseGeoDB.Name = "brwseGeoDB";
            this.brwseGeoDB.Size = new System.Drawing.Size(223, 21);
            this.brwseGeoDB.TabIndex = 0;
            this.brwseGeoDB.GeodatabaseLocationChanged += new System.EventHandler(this.brwseGeoDB_GeodatabaseLocationChanged);
            // 
            // groupBoxControl1
            // 
            this.groupBoxControl1.Location = new System.Drawing.Point(20, 188);
            this.groupBoxControl1.Name = "groupBoxControl1";
            this.groupBoxControl1.SeparatorLook = true;
            this.groupBoxControl1.Size = new System.Drawing.Size(375, 15);
            this.groupBoxControl1.TabIndex = 13;
            this.groupBoxControl1.TabStop = false;
            this.groupBoxControl1.Text = "Batch Attributes";
            // 
            // cbAssayAttributesFromSource
            // 
            this.cbAssayAttributesFromSource.AutoSize = true;
            this.cbAssayAttributesFromSource.Checked = true;
            this.cbAssayAttributesFromSource.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAssayAttributesFromSource.Location = new System.Drawing.Point(172, 142);
            this.cbAssayAttributesFromSource.Name = "cbAssayAttributesFromSource";
            this.cbAssayAttributesFromSource.Size = new System.Drawing.Size(222, 17);
            this.cbAssayAttributesFromSource.TabIndex = 5;
            this.cbAssayAttributesFromSource.Text = "Import assay field attributes from source";
            this.cbAssayAttributesFromSource.UseVisualStyleBackColor = true;
            this.cbAssayAttributesFromSource.CheckedChanged += new System.EventHandler(this.cbAssayAttributes_CheckedChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Location = new System.Drawing.Point(0, 324);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(413, 47);
            this.panelControl1.TabIndex = 11;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(318, 12);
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
            this.btnOK.Location = new System.Drawing.Point(239, 12);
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
            this.cbSurvey.Location = new System.Drawing.Point(172, 64);
            this.cbSurvey.Name = "cbSurvey";
            this.cbSurvey.Size = new System.Drawing.Size(222, 21);
            this.cbSurvey.TabIndex = 2;
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.cmbFCTable;
            this.labelControl2.Location = new System.Drawing.Point(17, 42);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(115, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Feature class or table:";
            // 
            // lblGeoDatabase
            // 
            this.lblGeoDatabase.BuddyControl = this.brwseGeoDB;
            this.lblGeoDatabase.Location = new System.Drawing.Point(17, 17);
            this.lblGeoDatabase.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblGeoDatabase.Name = "lblGeoDatabase";
            this.lblGeoDatabase.Size = new System.Drawing.Size(75, 13);
            this.lblGeoDatabase.TabIndex = 0;
            this.lblGeoDatabase.Text = "Geodatabase:";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "GFA_GEODBASSAYGUI";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.fecAssayAttributes;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "ASSAYATTRIBUTEFILE";
            stringParameter2.BuddyControl = this.fecTemplate;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "TEMPLATE";
            stringParameter3.BuddyControl = this.txtName;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "NAME";
            stringParameter4.BuddyControl = this.cmbFCTable;
            stringParameter4.DefaultValue = "";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "FCTABLE";
            stringParameter5.BuddyControl = this.brwseGeoDB;
            stringParameter5.DefaultValue = "";
            stringParameter5.HelpDescription = "(none)";
            stringParameter5.Name = "GEODB";
            stringParameter6.BuddyControl = this.txtBatchName;
            stringParameter6.DefaultValue = "";
            stringParameter6.HelpDescription = "(none)";
            stringParameter6.Name = "BATCHNAME";
            stringParameter7.BuddyControl = this.txtAnalyticalMethod;
            stringParameter7.DefaultValue = "";
            stringParameter7.HelpDescription = "(none)";
            stringParameter7.Name = "ANAYLTICALMETHOD";
            stringParameter8.BuddyControl = this.txtLabID;
            stringParameter8.DefaultValue = "";
            stringParameter8.HelpDescription = "(none)";
            stringParameter8.Name = "LABID";
            stringParameter9.BuddyControl = this.txtSamplePreparation;
            stringParameter9.DefaultValue = "";
            stringParameter9.HelpDescription = "(none)";
            stringParameter9.Name = "SAMPLEPREP";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4,
        stringParameter5,
        stringParameter6,
        stringParameter7,
        stringParameter8,
        stringParameter9};
            // 
            // labelControl7
            // 
            labelControl7.BuddyControl = this.txtSamplePreparation;
            labelControl7.Location = new System.Drawing.Point(17, 293);
            labelControl7.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(104, 13);
            labelControl7.TabIndex = 55;
            labelControl7.Text = "Sample Preparation:";
            // 
            // txtSamplePreparation
            // 
            this.txtSamplePreparation.DefaultValue = "";
            this.txtSamplePreparation.ErrorProviderBuddy = null;
            this.txtSamplePreparation.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtSamplePreparation.INIComponent = null;
            this.txtSamplePreparation.Location = new System.Drawing.Point(171, 290);
            this.txtSamplePreparation.MinimumSize = new System.Drawing.Size(220, 20);
            this.txtSamplePreparation.Name = "txtSamplePreparation";
            this.txtSamplePreparation.RealMinimumSize = new System.Drawing.Size(220, 20);
            this.txtSamplePreparation.Required = false;
            this.txtSamplePreparation.Size = new System.Drawing.Size(220, 21);
            this.txtSamplePreparation.TabIndex = 54;
            this.txtSamplePreparation.UsePasswordChars = false;
            // 
            // labelControl6
            // 
            labelControl6.BuddyControl = this.txtAnalyticalMethod;
            labelControl6.Location = new System.Drawing.Point(17, 266);
            labelControl6.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(96, 13);
            labelControl6.TabIndex = 56;
            labelControl6.Text = "Analytical Method:";
            // 
            // txtAnalyticalMethod
            // 
            this.txtAnalyticalMethod.DefaultValue = "";
            this.txtAnalyticalMethod.ErrorProviderBuddy = null;
            this.txtAnalyticalMethod.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtAnalyticalMethod.INIComponent = null;
            this.txtAnalyticalMethod.Location = new System.Drawing.Point(171, 263);
            this.txtAnalyticalMethod.MinimumSize = new System.Drawing.Size(220, 20);
            this.txtAnalyticalMethod.Name = "txtAnalyticalMethod";
            this.txtAnalyticalMethod.RealMinimumSize = new System.Drawing.Size(220, 20);
            this.txtAnalyticalMethod.Required = false;
            this.txtAnalyticalMethod.Size = new System.Drawing.Size(220, 21);
            this.txtAnalyticalMethod.TabIndex = 53;
            this.txtAnalyticalMethod.UsePasswordChars = false;
            // 
            // labelControl5
            // 
            labelControl5.BuddyControl = this.txtLabID;
            labelControl5.Location = new System.Drawing.Point(17, 239);
            labelControl5.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(42, 13);
            labelControl5.TabIndex = 57;
            labelControl5.Text = "Lab ID:";
            // 
            // txtLabID
            // 
            this.txtLabID.DefaultValue = "";
            this.txtLabID.ErrorProviderBuddy = null;
            this.txtLabID.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtLabID.INIComponent = null;
            this.txtLabID.Location = new System.Drawing.Point(171, 236);
            this.txtLabID.MinimumSize = new System.Drawing.Size(220, 20);
            this.txtLabID.Name = "txtLabID";
            this.txtLabID.RealMinimumSize = new System.Drawing.Size(220, 20);
            this.txtLabID.Required = false;
            this.txtLabID.Size = new System.Drawing.Size(220, 21);
            this.txtLabID.TabIndex = 52;
            this.txtLabID.UsePasswordChars = false;
            // 
            // labelControl8
            // 
            labelControl8.BuddyControl = this.txtBatchName;
            labelControl8.Location = new System.Drawing.Point(17, 212);
            labelControl8.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(38, 13);
            labelControl8.TabIndex = 58;
            labelControl8.Text = "Batch:";
            // 
            // txtBatchName
            // 
            this.txtBatchName.DefaultValue = "";
            this.txtBatchName.ErrorProviderBuddy = null;
            this.txtBatchName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtBatchName.INIComponent = null;
            this.txtBatchName.Location = new System.Drawing.Point(171, 209);
            this.txtBatchName.MinimumSize = new System.Drawing.Size(220, 20);
            this.txtBatchName.Name = "txtBatchName";
            this.txtBatchName.RealMinimumSize = new System.Drawing.Size(220, 20);
            this.txtBatchName.Required = false;
            this.txtBatchName.Size = new System.Drawing.Size(220, 21);
            this.txtBatchName.TabIndex = 51;
            this.txtBatchName.UsePasswordChars = false;
            // 
            // ImportGDBAssayDataGUI
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(411, 371);
            this.Controls.Add(labelControl7);
            this.Controls.Add(labelControl6);
            this.Controls.Add(labelControl5);
            this.Controls.Add(labelControl8);
            this.Controls.Add(this.txtSamplePreparation);
            this.Controls.Add(this.txtAnalyticalMethod);
            this.Controls.Add(this.txtLabID);
            this.Controls.Add(this.txtBatchName);
            this.Controls.Add(this.cmbFCTable);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lblGeoDatabase);
            this.Controls.Add(this.brwseGeoDB);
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
            this.HelpTopicID = "geogxnet.gfa_import_geodatabase_assay";
            this.Name = "ImportGDBAssayDataGUI";
            this.Text = "Import Assay Data from Geodatabase";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

}
