/*
 * Collects the settings for importing assay data into a survey of the workspace's first project:
 * the source file, an optional template, the field attributes, the dataset name, the channel
 * limit, negative conversion and batch details. An INI component ties the controls to stored
 * values under a group name. Each Setup method switches that group for one source type and reloads
 * the values from disk. The constructor fills the survey list from the workspace. OK runs
 * validation, which checks the files and that no assay or merge table already exists for the
 * survey and dataset name, then saves the settings and closes with OK, after which callers read
 * the public properties.
 */
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Utilities;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;

namespace Ixritra.Geochemistry.GUI
{
    /// <summary>
    /// Import ASCII assay data GUI
    /// </summary>
    public class ImportASCIIAssayDataGUI : ParamBaseForm
    {
        /// <summary>
        /// The container the INI component is created with in InitializeComponent, so Dispose
        /// releases it along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PanelControl panelControl1;
        public ButtonControl btnCancel;
        public ButtonControl btnOK;
        private FileEditControl fecTemplate;
        private EditStringControl txtName;
        private CheckBox cbAssayAttributesFromSource;
        private FileEditControl fecAssayAttributes;
        private GroupBoxControl groupBoxControl1;
        public FileEditControl fecSource;
        private BetterComboBox cbSurvey;
        private CheckBox chkConvertNegative;
        /// <summary>
        /// Binds one int parameter (CHANNELS) and eight string parameters to their controls;
        /// GroupName decides which stored set is loaded and saved.
        /// </summary>
        private INI ini;
        private EditIntControl iMaximumFieldsChannels;
        private LabelControl lblMaximumFieldsChannels;
        private LabelControl labelSource;
        private EditStringControl txtBatchName;
        private EditStringControl txtSamplePreparation;
        private EditStringControl txtAnalyticalMethod;
        private EditStringControl txtLabID;

        /// <summary>
        /// Maps each survey name shown in cbSurvey to its Survey object. Keys come from survey
        /// names, so two surveys with the same name make Dictionary.Add throw in the constructor.
        /// </summary>
        private Dictionary<string, Survey> surveydict = new Dictionary<string, Survey>();

        #region INTERFACE PROPERTIES

        /// <summary>
        /// Get the current survey
        /// </summary>
        public Survey CurrentSurvey
        {
            get
            {
                // Throws if no survey is selected, because SelectedItem is then null. Validation
                // calls this, so an empty survey list or no selection fails inside
                // bValidateDialog, and btnOK_Click then reports the exception message.
                return surveydict[cbSurvey.SelectedItem.ToString()];
            }
        }

        /// <summary>
        /// Gets the name of the dataset
        /// </summary>
        public string DatasetName
        {
            get
            {
                return this.txtName.strGetValue();
            }
        }

        /// <summary>
        /// Gets the name of the source file
        /// </summary>
        public string ImportDataSource
        {
            get
            {
                string rv = String.Empty;
                // rv starts as an empty string, which is what the caller gets if GetFilePath
                // leaves it unchanged.
                this.fecSource.GetFilePath(ref rv);

                return rv;
            }
        }

        /// <summary>
        /// Gets the name of the template file
        /// </summary>
        public string ImportTemplate
        {
            get
            {
                string rv = String.Empty;
                this.fecTemplate.GetFilePath(ref rv);

                return rv;
            }

            set
            {
                // Writes the new template straight to the INI store, so the value survives even if
                // the dialog is later cancelled.
                this.fecTemplate.SetFilePath(value);
                this.ini.SyncDiskToMatchCurrentControls();
            }
        }

        /// <summary>
        /// Gets the file of assay attributes
        /// </summary>
        public string AssayAttributeFile
        {
            get
            {
                // Returns null rather than an empty path when attributes come from the source, so
                // callers can tell "use source" apart from "no file chosen".
                if (!this.cbAssayAttributesFromSource.Checked)
                {
                    string filePath = String.Empty;
                    this.fecAssayAttributes.GetFilePath(ref filePath);

                    return filePath;
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the maximum fields/channels
        /// </summary>
        public int MaximumFieldsChannels
        {
            get
            {
                // The control is loaded from the INI CHANNELS entry, whose default is 200.
                return this.iMaximumFieldsChannels.CurrentValue();
            }
        }

        /// <summary>
        /// Gets the batch name, labID, analytical method, and sample prepare method which user defined by the form
        /// </summary>
        public BatchObj BatchInfo
        {
            get
            {
                // Only the batch name, lab ID, analytical method and sample preparation come from
                // the form; every text is trimmed, and the remaining arguments are fixed as 0,
                // empty or null.
                return new BatchObj(0, this.txtBatchName.Text.Trim(), "", this.txtLabID.Text.Trim(), 0, this.txtAnalyticalMethod.Text.Trim(), this.txtSamplePreparation.Text.Trim(), null);
            }
        }

        /// <summary>
        /// Gets whether the converting negative is checked
        /// </summary>
        public bool IsConvertNegative
        {
            get { return this.chkConvertNegative.Checked; }
        }


        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Private, so callers build the form through the Survey constructor, which chains here
        /// before choosing the selection.
        /// </summary>
        private ImportASCIIAssayDataGUI()
        {
            InitializeComponent();

            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            // Set before any INI sync; a later Setup call can replace it with the stored NAME
            // value.
            this.txtName.SetValue("Assay");
            //get surveys in current project
            IDataSourceWorkspace workspace = DataSourceFactory.GetDataSourceWorkspace();
            if (workspace != null)
            {
                // Only the first project the workspace returns is used; an empty project list
                // leaves the survey list empty.
                Project projects = workspace.GetAllProject().FirstOrDefault();
                List<Survey> surveys = projects != null ? workspace.GetSurveyOfProject(projects) : new List<Survey>();
                foreach (Survey survey in surveys)
                {
                    // Each combo item is the survey's name, which CurrentSurvey later uses as the
                    // dictionary key.
                    surveydict.Add(survey.Name, survey);
                    this.cbSurvey.Items.Add(survey.Name);
                }
                this.cbSurvey.UpdateDropDownWidth();
            }
            else
            {
                // No surveys are loaded on this path, so no selection can be made and validation
                // fails later through CurrentSurvey; the form is still built.
                MessageBoxGUI.Show(
                null,
                "Operation to import ASCII assay data stopped.",
                "Unable to connect to database",
                "You may restart the application",
                null,
                MessageType.Warning);
            }

            // Matches the designer state: with attributes taken from the source, the attribute
            // file picker stays disabled until the box is cleared.
            this.cbAssayAttributesFromSource.Checked = true;
            this.fecAssayAttributes.Enabled = false;
            // Only the caption changes; a successful click still closes the form with
            // DialogResult.OK.
            this.btnOK.Text = "Next";
        }

        /// <summary>
        /// Selects the survey whose name matches the given one; with no match the combo keeps no
        /// selection. RefreshControls runs after the selection is set.
        /// </summary>
        public ImportASCIIAssayDataGUI(Survey survey) : this()
        {
            // The comparison is exact and case-sensitive, so a survey named "Soil" does not match
            // an item "soil" and the combo is left without a selection.
            for (int i = 0; i < cbSurvey.Items.Count; ++i)
            {
                if (this.cbSurvey.Items[i].ToString().Equals(survey.Name))
                {
                    this.cbSurvey.SelectedIndex = i;
                    break;
                }
            }
            this.ini.RefreshControls();
        }

        /// <summary>
        /// The Setup methods change the INI group name before syncing from disk, so each source
        /// type keeps its own remembered values. Source and template are cleared first, so an empty
        /// saved value leaves them blank. An empty dataset name falls back to "Assay".
        /// </summary>
        public void SetupExcelImport()
        {
            this.Text = "Import Assay Data From Excel";
            fecSource.Filters = new FileFilters[] { FileFilters.MicrosoftExcelFiles, FileFilters.MicrosoftExcel2007Files };
            fecTemplate.Filters = new FileFilters[] { FileFilters.TemplateAssayFiles };
            this.ini.GroupName = "GFA_EXCELASSAYGUI";
            this.fecSource.SetFilePath("");
            this.fecTemplate.SetFilePath("");
            this.ini.SyncCurrentControlsToMatchDiskUseDefaultIfValueIsDummy();
            if (string.IsNullOrEmpty(this.txtName.strGetValue()))
            {
                this.txtName.SetValue("Assay");
            }
        }

        /// <summary>
        /// Unlike the Excel and Access setups, this one also changes the help topic and the source
        /// label, and it uses its own template filter.
        /// </summary>
        public void SetupIoGasImport()
        {
            this.Text = "Import Assay Data from ioGAS File";
            fecSource.Filters = new FileFilters[] { FileFilters.IoGasFiles };
            fecTemplate.Filters = new FileFilters[] { FileFilters.TemplateAssayIoGasFiles };
            this.ini.GroupName = "GFA_IOGASASSAYGUI";
            base.HelpTopicID = "geogxnet.gfa_import_iogas_assay";
            this.labelSource.Text = "ioGAS (*.gas) file:";
            this.fecSource.SetFilePath("");
            this.fecTemplate.SetFilePath("");
            this.ini.SyncCurrentControlsToMatchDiskUseDefaultIfValueIsDummy();
            if (string.IsNullOrEmpty(this.txtName.strGetValue()))
            {
                this.txtName.SetValue("Assay");
            }
        }

        /// <summary>
        /// Same steps as SetupExcelImport, with Access source filters and its own INI group.
        /// </summary>
        public void SetupAccessImport()
        {
            this.Text = "Import Assay Data From Access";
            fecSource.Filters = new FileFilters[] { FileFilters.MicrosoftAccess2000Files, FileFilters.MicrosoftAccessFiles };
            fecTemplate.Filters = new FileFilters[] { FileFilters.TemplateAssayFiles };
            this.ini.GroupName = "GFA_ACCESSASSAYGUI";
            this.fecSource.SetFilePath("");
            this.fecTemplate.SetFilePath("");
            this.ini.SyncCurrentControlsToMatchDiskUseDefaultIfValueIsDummy();
            if (string.IsNullOrEmpty(this.txtName.strGetValue()))
            {
                this.txtName.SetValue("Assay");
            }
        }

        #endregion

        #region FORM EVENT HANDLERS

        /// <summary>
        /// Nothing is written to disk on cancel, except a template already stored through the
        /// ImportTemplate setter.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.bValidateDialog())
                {
                    // None keeps the dialog open so the user can correct the flagged controls.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Settings are written to disk only after validation passes, so rejected input is
                // never remembered.
                this.ini.SyncDiskToMatchCurrentControls();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // An empty exception message produces no message box, but the dialog still stays
                // open.
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message);

                // Clears the error state left in CSYS, so the next attempt does not see the failed
                // one's error.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Checks run in stages: the base validation, then file existence, then dataset name
        /// clashes. A stage runs only if every earlier one passed, so the database is queried only
        /// once the files are known to exist.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Error texts are set on controls only when bUseErrorProvider is true; the result
            // returned is the same either way.
            bool result = true;

            // base class validation first
            if (base.bValidateDialog(ref strINIError, bUseErrorProvider) == false)
            {
                result = false;
            }

            if (result)
            {
                // An empty source path makes File.Exists return false, so a source file is always
                // required here.
                if (!File.Exists(ImportDataSource))
                {
                    if (bUseErrorProvider)
                    {
                        this.ControlErrorProvider.SetError(this.fecSource, "The Source file does not exist.");
                    }

                    result = false;
                }

                // This is the same test AssayAttributeFile uses. Both file checks run even when
                // the source check fails, so both controls can be flagged in one pass.
                if (!this.cbAssayAttributesFromSource.Checked)
                {
                    string filePath = string.Empty;
                    this.fecAssayAttributes.GetFilePath(ref filePath);
                    if (!File.Exists(filePath))
                    {
                        if (bUseErrorProvider)
                        {
                            this.ControlErrorProvider.SetError(this.fecAssayAttributes, "The assay field attributes file does not exist.");
                        }

                        result = false;
                    }
                }
            }

            if (result)
            {
                // No null check here, unlike the constructor; when no workspace is returned, the
                // call below throws and btnOK_Click handles the exception.
                IDataSourceWorkspace workspace = DataSourceFactory.GetDataSourceWorkspace();

                //compute assay table name
                //table name format : assay_+ survey name + _ + dataset name
                string assayTableName = workspace.GetValidateTableName(ConfigurationUtil.GetTablePrefix()["assay"] + this.CurrentSurvey.Name + "_" + this.DatasetName);
                // Example: with the prefix "assay_", survey "North" and dataset "Assay", the name
                // passed is "assay_North_Assay", which GetValidateTableName may still adjust
                // before the existence check.
                if (workspace.HasTable(assayTableName))
                {
                    if (bUseErrorProvider)
                    {
                        this.ControlErrorProvider.SetError(this.txtName, "The assay dataset name is in use, please rename.");
                    }
                    result = false;
                }

                //compute merge table name
                //table name format : merge_+ survey name + _ + dataset name
                string mergerTableName = workspace.GetValidateTableName(ConfigurationUtil.GetTablePrefix()["merge"] + this.CurrentSurvey.Name + "_" + this.DatasetName);
                // Both tables are checked and both flag txtName with the same message, so a clash
                // in either one blocks the import.
                if (workspace.HasTable(mergerTableName))
                {
                    if (bUseErrorProvider)
                    {
                        this.ControlErrorProvider.SetError(this.txtName, "The assay dataset name is in use, please rename.");
                    }
                    result = false;
                }
            }

            return result;
        }

        #endregion

        private void fecSource_FileTextChanged(object sender, EventArgs e)
        {
            // These handlers clear an earlier validation error as soon as the user edits the
            // flagged control.
            this.ControlErrorProvider.SetError(this.fecSource, "");
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            this.ControlErrorProvider.SetError(this.txtName, "");
        }

        private void fecAssayAttributes_TextChanged(object sender, EventArgs e)
        {
            this.ControlErrorProvider.SetError(this.fecAssayAttributes, "");
        }

        /// <summary>
        /// Wired to the checkbox; the attribute file picker is enabled only while attributes are
        /// not taken from the source.
        /// </summary>
        private void cbAssayAttributes_CheckedChanged(object sender, EventArgs e)
        {
            this.fecAssayAttributes.Enabled = !this.cbAssayAttributesFromSource.Checked;
        }

        private void fecSource_Browsed(object sender, EventArgs e)
        {
            // Browsing to a new source drops the template, since a template chosen for the
            // previous file may not fit the new one.
            this.fecTemplate.SetFilePath(string.Empty);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the component container, including the INI component, before the base form is
        /// disposed.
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
        /// Builds the layout and binds the INI parameters to their controls under the group
        /// GFA_ASCIIASSAYGUI, with NAME defaulting to "Assay", CHANNELS to 200 and the rest to
        /// empty. It wires the attribute checkbox, the attribute file text and the source Browsed
        /// handlers, and makes OK the accept button and Cancel the cancel button. The template
        /// filter set here is the ioGAS one; the Setup methods replace it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            LabelControl labelControl1;
            LabelControl labelControl3;
            LabelControl labelControl4;
            Label nameLabel;
            IntParameter channelsParameter = new IntParameter();
            StringParameter templateParameter = new StringParameter();
            StringParameter nameParameter = new StringParameter();
            StringParameter sourceParameter = new StringParameter();
            StringParameter assayAttributeFileParameter = new StringParameter();
            StringParameter batchNameParameter = new StringParameter();
            StringParameter labIdParameter = new StringParameter();
            StringParameter analyticalMethodParameter = new StringParameter();
            StringParameter samplePrepParameter = new StringParameter();
            this.fecTemplate = new FileEditControl();
            this.txtName = new EditStringControl();
            this.fecAssayAttributes = new FileEditControl();
            this.iMaximumFieldsChannels = new EditIntControl();
            this.fecSource = new FileEditControl();
            this.labelSource = new LabelControl();
            this.panelControl1 = new PanelControl();
            this.btnCancel = new ButtonControl();
            this.btnOK = new ButtonControl();
            this.cbAssayAttributesFromSource = new CheckBox();
            this.groupBoxControl1 = new GroupBoxControl();
            this.cbSurvey = new BetterComboBox();
            this.chkConvertNegative = new CheckBox();
            this.ini = new INI(this.components);
            this.lblMaximumFieldsChannels = new LabelControl();
            this.txtBatchName = new EditStringControl();
            this.txtLabID = new EditStringControl();
            this.txtAnalyticalMethod = new EditStringControl();
            this.txtSamplePreparation = new EditStringControl();
            labelControl1 = new LabelControl();
            labelControl3 = new LabelControl();
            labelControl4 = new LabelControl();
            nameLabel = new Label();
            LabelControl labelControl2 = new LabelControl();
            LabelControl labelControl5 = new LabelControl();
            LabelControl labelControl6 = new LabelControl();
            LabelControl labelControl7 = new LabelControl();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            labelControl1.BuddyControl = this.fecTemplate;
            labelControl1.Location = new System.Drawing.Point(14, 113);
            labelControl1.Margin = new Padding(0, 0, 3, 0);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(88, 13);
            labelControl1.TabIndex = 46;
            labelControl1.Text = "Import template:";
            // 
            // fecTemplate
            // 
            this.fecTemplate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fecTemplate.BrowseListItems = null;
            this.fecTemplate.BrowseQuery = "Select File(s)";
            this.fecTemplate.ErrorProviderBuddy = null;
            this.fecTemplate.FileMustExist = FileMustExistEnum.No;
            this.fecTemplate.Filters = new FileFilters[] { FileFilters.TemplateAssayIoGasFiles };
            this.fecTemplate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fecTemplate.INIComponent = null;
            this.fecTemplate.Location = new System.Drawing.Point(168, 110);
            this.fecTemplate.Name = "fecTemplate";
            this.fecTemplate.Required = false;
            this.fecTemplate.RequiredFileExtension = "";
            this.fecTemplate.Size = new System.Drawing.Size(220, 21);
            this.fecTemplate.TabIndex = 4;
            // 
            // labelControl3
            // 
            labelControl3.BuddyControl = this.txtName;
            labelControl3.Location = new System.Drawing.Point(14, 65);
            labelControl3.Margin = new Padding(0, 0, 3, 0);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(78, 13);
            labelControl3.TabIndex = 45;
            labelControl3.Text = "Dataset name:";
            // 
            // txtName
            // 
            this.txtName.DefaultValue = "Assay";
            this.txtName.ErrorProviderBuddy = null;
            this.txtName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtName.INIComponent = null;
            this.txtName.Location = new System.Drawing.Point(168, 62);
            this.txtName.MinimumSize = new System.Drawing.Size(220, 20);
            this.txtName.Name = "txtName";
            this.txtName.RealMinimumSize = new System.Drawing.Size(220, 20);
            this.txtName.Size = new System.Drawing.Size(220, 21);
            this.txtName.TabIndex = 2;
            this.txtName.UsePasswordChars = false;
            // 
            // labelControl4
            // 
            labelControl4.BuddyControl = this.fecAssayAttributes;
            labelControl4.Location = new System.Drawing.Point(14, 159);
            labelControl4.Margin = new Padding(0, 0, 3, 0);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(130, 13);
            labelControl4.TabIndex = 53;
            labelControl4.Text = "Assay field attributes file:";
            // 
            // fecAssayAttributes
            // 
            this.fecAssayAttributes.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fecAssayAttributes.BrowseListItems = null;
            this.fecAssayAttributes.BrowseQuery = "Select File(s)";
            this.fecAssayAttributes.ErrorProviderBuddy = null;
            this.fecAssayAttributes.FileMustExist = FileMustExistEnum.No;
            this.fecAssayAttributes.Filters = new FileFilters[] { FileFilters.AsciiFiles };
            this.fecAssayAttributes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fecAssayAttributes.INIComponent = null;
            this.fecAssayAttributes.Location = new System.Drawing.Point(168, 156);
            this.fecAssayAttributes.Name = "fecAssayAttributes";
            this.fecAssayAttributes.Required = false;
            this.fecAssayAttributes.RequiredFileExtension = "";
            this.fecAssayAttributes.Size = new System.Drawing.Size(220, 21);
            this.fecAssayAttributes.TabIndex = 6;
            this.fecAssayAttributes.TextChanged += new System.EventHandler(this.fecAssayAttributes_TextChanged);
            // 
            // nameLabel
            // 
            nameLabel.AutoSize = true;
            nameLabel.Location = new System.Drawing.Point(14, 12);
            nameLabel.Name = "nameLabel";
            nameLabel.Size = new System.Drawing.Size(45, 13);
            nameLabel.TabIndex = 69;
            nameLabel.Text = "Survey:";
            // 
            // iMaximumFieldsChannels
            // 
            this.iMaximumFieldsChannels.DefaultValue = -2147483647;
            this.iMaximumFieldsChannels.ErrorProviderBuddy = null;
            this.iMaximumFieldsChannels.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.iMaximumFieldsChannels.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowWithParent;
            this.iMaximumFieldsChannels.INIComponent = null;
            this.iMaximumFieldsChannels.Location = new System.Drawing.Point(168, 183);
            this.iMaximumFieldsChannels.MaximumLength = 32767;
            this.iMaximumFieldsChannels.MaximumValue = -2147483647;
            this.iMaximumFieldsChannels.MinimumValue = 0;
            this.iMaximumFieldsChannels.Name = "iMaximumFieldsChannels";
            this.iMaximumFieldsChannels.Size = new System.Drawing.Size(219, 21);
            this.iMaximumFieldsChannels.TabIndex = 7;
            this.iMaximumFieldsChannels.Value = -2147483647;
            // 
            // fecSource
            // 
            this.fecSource.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fecSource.BrowseListItems = null;
            this.fecSource.BrowseQuery = "Select File(s)";
            this.fecSource.ErrorProviderBuddy = null;
            this.fecSource.Filters = new FileFilters[] { FileFilters.AsciiFiles };
            this.fecSource.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fecSource.INIComponent = null;
            this.fecSource.Location = new System.Drawing.Point(168, 36);
            this.fecSource.Name = "fecSource";
            this.fecSource.RequiredFileExtension = "";
            this.fecSource.Size = new System.Drawing.Size(220, 21);
            this.fecSource.TabIndex = 1;
            this.fecSource.Browsed += new System.EventHandler(this.fecSource_Browsed);
            // 
            // labelSource
            // 
            this.labelSource.BuddyControl = this.fecSource;
            this.labelSource.Location = new System.Drawing.Point(14, 39);
            this.labelSource.Margin = new Padding(0, 0, 3, 0);
            this.labelSource.Name = "labelSource";
            this.labelSource.Size = new System.Drawing.Size(87, 13);
            this.labelSource.TabIndex = 42;
            this.labelSource.Text = "Source filename:";
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Location = new System.Drawing.Point(-3, 347);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(411, 47);
            this.panelControl1.TabIndex = 11;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(316, 12);
            this.btnCancel.Margin = new Padding(2, 10, 2, 5);
            this.btnCancel.MaximumSize = new System.Drawing.Size(10000, 23);
            this.btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 101;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Location = new System.Drawing.Point(237, 12);
            this.btnOK.Margin = new Padding(2, 10, 2, 5);
            this.btnOK.MaximumSize = new System.Drawing.Size(10000, 23);
            this.btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.Name = "btnOK";
            this.btnOK.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 100;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // cbAssayAttributesFromSource
            // 
            this.cbAssayAttributesFromSource.AutoSize = true;
            this.cbAssayAttributesFromSource.Checked = true;
            this.cbAssayAttributesFromSource.CheckState = CheckState.Checked;
            this.cbAssayAttributesFromSource.Location = new System.Drawing.Point(168, 137);
            this.cbAssayAttributesFromSource.Name = "cbAssayAttributesFromSource";
            this.cbAssayAttributesFromSource.Size = new System.Drawing.Size(222, 17);
            this.cbAssayAttributesFromSource.TabIndex = 5;
            this.cbAssayAttributesFromSource.Text = "Import assay field attributes from source";
            this.cbAssayAttributesFromSource.UseVisualStyleBackColor = true;
            this.cbAssayAttributesFromSource.CheckedChanged += new System.EventHandler(this.cbAssayAttributes_CheckedChanged);
            // 
            // groupBoxControl1
            // 
            this.groupBoxControl1.Location = new System.Drawing.Point(17, 212);
            this.groupBoxControl1.Name = "groupBoxControl1";
            this.groupBoxControl1.SeparatorLook = true;
            this.groupBoxControl1.Size = new System.Drawing.Size(373, 15);
            this.groupBoxControl1.TabIndex = 55;
            this.groupBoxControl1.TabStop = false;
            this.groupBoxControl1.Text = "Batch Attributes";
            // 
            // cbSurvey
            // 
            this.cbSurvey.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSurvey.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSurvey.Location = new System.Drawing.Point(168, 9);
            this.cbSurvey.Name = "cbSurvey";
            this.cbSurvey.Size = new System.Drawing.Size(219, 21);
            this.cbSurvey.TabIndex = 0;
            // 
            // chkConvertNegative
            // 
            this.chkConvertNegative.AutoSize = true;
            this.chkConvertNegative.Location = new System.Drawing.Point(168, 88);
            this.chkConvertNegative.Name = "chkConvertNegative";
            this.chkConvertNegative.Size = new System.Drawing.Size(120, 17);
            this.chkConvertNegative.TabIndex = 3;
            this.chkConvertNegative.Text = "Convert negatives?";
            this.chkConvertNegative.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkConvertNegative.UseVisualStyleBackColor = true;
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "GFA_ASCIIASSAYGUI";
            this.ini.GSColorParameters = new GSColorParameter[0];
            channelsParameter.BuddyControl = this.iMaximumFieldsChannels;
            channelsParameter.DefaultValue = 200;
            channelsParameter.HelpDescription = "(none)";
            channelsParameter.Name = "CHANNELS";
            this.ini.IntParameters = new IntParameter[] { channelsParameter };
            this.ini.RealParameters = new RealParameter[0];
            templateParameter.BuddyControl = this.fecTemplate;
            templateParameter.DefaultValue = "";
            templateParameter.HelpDescription = "(none)";
            templateParameter.Name = "TEMPLATE";
            nameParameter.BuddyControl = this.txtName;
            nameParameter.DefaultValue = "Assay";
            nameParameter.HelpDescription = "(none)";
            nameParameter.Name = "NAME";
            sourceParameter.BuddyControl = this.fecSource;
            sourceParameter.DefaultValue = "";
            sourceParameter.HelpDescription = "(none)";
            sourceParameter.Name = "SOURCE";
            assayAttributeFileParameter.BuddyControl = this.fecAssayAttributes;
            assayAttributeFileParameter.DefaultValue = "";
            assayAttributeFileParameter.HelpDescription = "(none)";
            assayAttributeFileParameter.Name = "ASSAYATTRIBUTEFILE";
            batchNameParameter.BuddyControl = this.txtBatchName;
            batchNameParameter.DefaultValue = "";
            batchNameParameter.HelpDescription = "(none)";
            batchNameParameter.Name = "BATCHNAME";
            labIdParameter.BuddyControl = this.txtLabID;
            labIdParameter.DefaultValue = "";
            labIdParameter.HelpDescription = "(none)";
            labIdParameter.Name = "LABID";
            analyticalMethodParameter.BuddyControl = this.txtAnalyticalMethod;
            analyticalMethodParameter.DefaultValue = "";
            analyticalMethodParameter.HelpDescription = "(none)";
            analyticalMethodParameter.Name = "ANALYTICALMETHOD";
            samplePrepParameter.BuddyControl = this.txtSamplePreparation;
            samplePrepParameter.DefaultValue = "";
            samplePrepParameter.HelpDescription = "(none)";
            samplePrepParameter.Name = "SAMPLEPREP";
            this.ini.StringParameters = new StringParameter[] {
                templateParameter,
                nameParameter,
                sourceParameter,
                assayAttributeFileParameter,
                batchNameParameter,
                labIdParameter,
                analyticalMethodParameter,
                samplePrepParameter};
            // 
            // lblMaximumFieldsChannels
            // 
            this.lblMaximumFieldsChannels.BuddyControl = this.iMaximumFieldsChannels;
            this.lblMaximumFieldsChannels.Location = new System.Drawing.Point(14, 186);
            this.lblMaximumFieldsChannels.Margin = new Padding(0, 0, 3, 0);
            this.lblMaximumFieldsChannels.Name = "lblMaximumFieldsChannels";
            this.lblMaximumFieldsChannels.Size = new System.Drawing.Size(129, 13);
            this.lblMaximumFieldsChannels.TabIndex = 74;
            this.lblMaximumFieldsChannels.Text = "Maximum fields/channels:";
            // 
            // txtBatchName
            // 
            this.txtBatchName.DefaultValue = "";
            this.txtBatchName.ErrorProviderBuddy = null;
            this.txtBatchName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtBatchName.INIComponent = null;
            this.txtBatchName.Location = new System.Drawing.Point(168, 230);
            this.txtBatchName.MinimumSize = new System.Drawing.Size(220, 20);
            this.txtBatchName.Name = "txtBatchName";
            this.txtBatchName.RealMinimumSize = new System.Drawing.Size(220, 20);
            this.txtBatchName.Required = false;
            this.txtBatchName.Size = new System.Drawing.Size(220, 21);
            this.txtBatchName.TabIndex = 10;
            this.txtBatchName.UsePasswordChars = false;
            // 
            // labelControl2
            // 
            labelControl2.BuddyControl = this.txtBatchName;
            labelControl2.Location = new System.Drawing.Point(14, 233);
            labelControl2.Margin = new Padding(0, 0, 3, 0);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(38, 13);
            labelControl2.TabIndex = 46;
            labelControl2.Text = "Batch:";
            // 
            // txtLabID
            // 
            this.txtLabID.DefaultValue = "";
            this.txtLabID.ErrorProviderBuddy = null;
            this.txtLabID.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtLabID.INIComponent = null;
            this.txtLabID.Location = new System.Drawing.Point(168, 257);
            this.txtLabID.MinimumSize = new System.Drawing.Size(220, 20);
            this.txtLabID.Name = "txtLabID";
            this.txtLabID.RealMinimumSize = new System.Drawing.Size(220, 20);
            this.txtLabID.Required = false;
            this.txtLabID.Size = new System.Drawing.Size(220, 21);
            this.txtLabID.TabIndex = 11;
            this.txtLabID.UsePasswordChars = false;
            // 
            // labelControl5
            // 
            labelControl5.BuddyControl = this.txtLabID;
            labelControl5.Location = new System.Drawing.Point(14, 260);
            labelControl5.Margin = new Padding(0, 0, 3, 0);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(42, 13);
            labelControl5.TabIndex = 46;
            labelControl5.Text = "Lab ID:";
            // 
            // txtAnalyticalMethod
            // 
            this.txtAnalyticalMethod.DefaultValue = "";
            this.txtAnalyticalMethod.ErrorProviderBuddy = null;
            this.txtAnalyticalMethod.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtAnalyticalMethod.INIComponent = null;
            this.txtAnalyticalMethod.Location = new System.Drawing.Point(168, 284);
            this.txtAnalyticalMethod.MinimumSize = new System.Drawing.Size(220, 20);
            this.txtAnalyticalMethod.Name = "txtAnalyticalMethod";
            this.txtAnalyticalMethod.RealMinimumSize = new System.Drawing.Size(220, 20);
            this.txtAnalyticalMethod.Required = false;
            this.txtAnalyticalMethod.Size = new System.Drawing.Size(220, 21);
            this.txtAnalyticalMethod.TabIndex = 12;
            this.txtAnalyticalMethod.UsePasswordChars = false;
            // 
            // labelControl6
            // 
            labelControl6.BuddyControl = this.txtAnalyticalMethod;
            labelControl6.Location = new System.Drawing.Point(14, 287);
            labelControl6.Margin = new Padding(0, 0, 3, 0);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(96, 13);
            labelControl6.TabIndex = 46;
            labelControl6.Text = "Analytical Method:";
            // 
            // txtSamplePreparation
            // 
            this.txtSamplePreparation.DefaultValue = "";
            this.txtSamplePreparation.ErrorProviderBuddy = null;
            this.txtSamplePreparation.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtSamplePreparation.INIComponent = null;
            this.txtSamplePreparation.Location = new System.Drawing.Point(168, 311);
            this.txtSamplePreparation.MinimumSize = new System.Drawing.Size(220, 20);
            this.txtSamplePreparation.Name = "txtSamplePreparation";
            this.txtSamplePreparation.RealMinimumSize = new System.Drawing.Size(220, 20);
            this.txtSamplePreparation.Required = false;
            this.txtSamplePreparation.Size = new System.Drawing.Size(220, 21);
            this.txtSamplePreparation.TabIndex = 13;
            this.txtSamplePreparation.UsePasswordChars = false;
            // 
            // labelControl7
            // 
            labelControl7.BuddyControl = this.txtSamplePreparation;
            labelControl7.Location = new System.Drawing.Point(14, 314);
            labelControl7.Margin = new Padding(0, 0, 3, 0);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(104, 13);
            labelControl7.TabIndex = 46;
            labelControl7.Text = "Sample Preparation:";
            // 
            // ImportASCIIAssayDataGUI
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(408, 392);
            this.Controls.Add(this.iMaximumFieldsChannels);
            this.Controls.Add(this.lblMaximumFieldsChannels);
            this.Controls.Add(this.chkConvertNegative);
            this.Controls.Add(this.cbSurvey);
            this.Controls.Add(nameLabel);
            this.Controls.Add(this.groupBoxControl1);
            this.Controls.Add(this.fecAssayAttributes);
            this.Controls.Add(labelControl4);
            this.Controls.Add(this.cbAssayAttributesFromSource);
            this.Controls.Add(this.fecTemplate);
            this.Controls.Add(labelControl7);
            this.Controls.Add(labelControl6);
            this.Controls.Add(labelControl5);
            this.Controls.Add(labelControl2);
            this.Controls.Add(labelControl1);
            this.Controls.Add(this.txtSamplePreparation);
            this.Controls.Add(this.txtAnalyticalMethod);
            this.Controls.Add(this.txtLabID);
            this.Controls.Add(this.txtBatchName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(labelControl3);
            this.Controls.Add(this.fecSource);
            this.Controls.Add(this.labelSource);
            this.Controls.Add(this.panelControl1);
            this.HelpTopicID = "geogxnet.gfa_import_ascii_assay";
            this.Name = "ImportASCIIAssayDataGUI";
            this.ShowIcon = false;
            this.Text = "Import Assay Data from ASCII File";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
