/*
 * Collects options for importing survey location data from a geodatabase: the geodatabase, a
 * feature class or table in it, the target survey, a dataset name and an optional import template.
 * The constructor fills the survey list from the data source workspace and keys each survey by
 * name. OK runs validation first: the base parameter checks, then the geodatabase connection, then
 * the survey selection. Only then does it sync the INI parameters to the controls and close with
 * OK. The spatial reference methods read whatever dataset is selected in the feature class combo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Ixritra.GX.Controls;

using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Objects;


namespace Ixritra.Geochemistry.GUI
{
    /// <summary>
    /// This form allows the user to specify options for importing GFALocations from
    /// ArcGIS Geodatabase.
    /// </summary>
    public class ImportGDBSurveyDataGUI : ParamBaseForm, ISpatialRefGUI
    {
        /// <summary>
        /// Maps each name shown in cbSurvey to its Survey. Two surveys with the same name make Add
        /// throw an ArgumentException while the form is being built.
        /// </summary>
        Dictionary<string, Survey> surveydict = new Dictionary<string, Survey>();

        string CurrentGeoDB = string.Empty;

        public Survey CurrentSurvey
        {
            // Throws a NullReferenceException if no survey is selected, so it is only reliable
            // after bValidateDialog has passed.
            get { return surveydict[cbSurvey.SelectedItem.ToString()];}
        }

        /// <summary>
        /// Survey basename to generate.
        /// </summary>
        public string DatasetName { get { return txtName.strGetValue(); } set { this.txtName.SetValue(value); } }

        /// <summary>
        /// The survey import template.
        /// </summary>
        public string ImportTemplate { get {string template = string.Empty; fecTemplate.GetFilePath(ref template); return template; } }
      
        /// <summary>
        /// Shared setup for the public constructor, which then picks the initial survey.
        /// </summary>
        private ImportGDBSurveyDataGUI()
            : base()
        {
            this.InitializeComponent();

            btnOK.Click += new EventHandler(this.btnOK_Click);
            btnCancel.Click += new EventHandler(this.btnCancel_Click);

            this.txtName.SetValue("Locations");

            IDataSourceWorkspace dbWorkspace = DataSourceFactory.GetDataSourceWorkspace();
            if (dbWorkspace != null)
            {
                // Only the first project returned is used, and an empty project list leaves the
                // survey list empty. Surveys of any other project are never offered.
                List<Project> projects = dbWorkspace.GetAllProject();
                // Only the first project is used, so surveys of other projects never appear in the
                // list.
                Project project = projects.Count > 0 ? projects[0] : null;
                List<Survey> surveys = project != null ? dbWorkspace.GetSurveyOfProject(project) : new List<Survey>();
                foreach (Survey s in surveys)
                {
                    surveydict.Add(s.Name, s);
                    cbSurvey.Items.Add(s.Name);
                }
                cbSurvey.UpdateDropDownWidth();
            }
            else
            {
                MessageBoxGUI.Show(null, "Operation to import ASCII assay data stopped.",
                                         "Unable to connect to database",
                                         "You may restart the application", null, MessageType.Warning);
            }

          
            // Set after InitializeComponent so that it replaces the designer's "OK" text.
            btnOK.Text = "Next";
 
        }

        /// <summary>
        /// This form collects options for importing survey location data from
        /// ArcGIS Geodatabase.
        /// </summary>
        public ImportGDBSurveyDataGUI(Survey survey)
            : this()
        {
            // Selects the first item whose text equals the survey's name. If none matches, nothing
            // is selected and validation will ask the user to pick a survey.
            for (int count = 0; count < cbSurvey.Items.Count; count++)
            {
                if (cbSurvey.Items[count].ToString().Equals(survey.Name))
                {
                    this.cbSurvey.SelectedIndex = count;
                    return;
                }
            }
        }

        private void btnCancel_Click(Object sender, EventArgs e)
        {
            /* Set the form DialogResult. */
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(Object sender, System.EventArgs e)
        {
            try
            {
             
                /* Validate the dialog controls.
                 * Do not allow the user to go on if dialog validation fails.                 */
                if (!bValidateDialog())
                {
                    // None keeps the dialog open so the user can correct the inputs.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Runs only after validation succeeds, so the INI parameters are synced only from
                // values that passed the checks.
                ini.SyncDiskToMatchCurrentControls();
                this.DialogResult = DialogResult.OK;

            }
            catch (Exception ex)
            {
                // An exception with an empty message shows no box, but the GX error state is still
                // cleared and the dialog stays open.
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message);
                }
                GeoEngine.Core.GXNet.CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        #region Validation 
        /// <summary>
        /// Validates the state of all the controls on a dialog based on the parameter
        /// constraints (required, range, etc.).  
        /// </summary>  
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bValid = true;

            /* Check the standard types first. */
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bValid = false;

            /* Now check the non-standard types.
             * If bValid is false, we know some validation has failed, so we don't
             * have to bother.  */
            if (bValid)
            {

                /* Check if the combo selection is valid */
                string strMessage = string.Empty;

                // Fills cmbFCTable from the chosen geodatabase and checks the connection. Any
                // message is formatted into the accumulated INI error text.
                if (!brwseGeoDB.
                    FillComboAndValidateGeodatabaseConnection(ref strMessage, bUseErrorProvider, cmbFCTable, false))
                {

                    bValid = false;
                    strINIError += (brwseGeoDB.FormatINIErrorString(strMessage));
                }

            }

            /* A survey must be chosen before the user can go on. */
            if (bValid && cbSurvey.SelectedItem == null)
            {
                // The survey is checked only when the earlier checks passed, so the user sees
                // those errors first.
                bValid = false;
                strINIError += "A survey must be selected." + Environment.NewLine;
                if (bUseErrorProvider)
                    ControlErrorProvider.SetError(cbSurvey, "A survey must be selected.");
            }

            return bValid;
        }

        #endregion

        #region Events
        
        
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // Clears a previous validation error as soon as the user edits the name.
            ControlErrorProvider.SetError(txtName, "");
        }

        private void brwseGeoDB_GeodatabaseLocationChanged(object sender, EventArgs e)
        {
            String strMessage = string.Empty;
            // Refills the feature class combo whenever the location changes. The error provider is
            // used only when the session is interactive.
            brwseGeoDB.FillComboAndValidateGeodatabaseConnection(ref strMessage, GeoEngine.Core.GXNet.CSYS.iInteractive() != 0,cmbFCTable, true);
        }

        
        #endregion

        #region ISpatialRef Impl

        public ESRI.ArcGIS.Geodatabase.IDataset GetDataset()
        {
            // A direct cast, so a selection object that is not an IDataset throws an
            // InvalidCastException.
            return (ESRI.ArcGIS.Geodatabase.IDataset)brwseGeoDB.GetDataSetFromComboSelection(cmbFCTable);
        }

        public ESRI.ArcGIS.Geometry.ISpatialReference GetDatasetSpatialReference()
        {
            // A plain table is not an IGeoDataset, so it falls through to the unknown coordinate
            // system. Callers therefore never receive null.
            ESRI.ArcGIS.Geodatabase.IGeoDataset geoDataset = GetDataset() as ESRI.ArcGIS.Geodatabase.IGeoDataset;
            if (geoDataset != null && geoDataset.SpatialReference != null)
                return geoDataset.SpatialReference;

            return new ESRI.ArcGIS.Geometry.UnknownCoordinateSystemClass();
        }

        public bool HasSpatialData()
        {
            // False when the selection is a non-spatial table or when nothing is returned, because
            // "is" yields false for null.
            return GetDataset() is ESRI.ArcGIS.Geodatabase.IGeoDataset;
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
          this.components = new System.ComponentModel.Container();
          Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
          Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
          Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
          Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
          this.txtName = new Ixritra.GX.Controls.EditStringControl();
          this.fecTemplate = new Ixritra.GX.Controls.FileEditControl();
          this.cmbFCTable = new Ixritra.GX.Controls.ComboBoxControl();
          this.brwseGeoDB = new Ixritra.GX.Controls.GeoDatabaseEditControl();
          this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
          this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
          this.btnOK = new Ixritra.GX.Controls.ButtonControl();
          this.cbSurvey = new Ixritra.GX.Controls.BetterComboBox();
          this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
          Ixritra.GX.Controls.LabelControl labelControl1 = new Ixritra.GX.Controls.LabelControl();
          Ixritra.GX.Controls.LabelControl labelControl2 = new Ixritra.GX.Controls.LabelControl();
          this.lblGeoDatabase = new Ixritra.GX.Controls.LabelControl();
          System.Windows.Forms.Label nameLabel = new System.Windows.Forms.Label();
          this.ini = new Ixritra.GX.Controls.INI(this.components);
          this.panelControl1.SuspendLayout();
          this.SuspendLayout();
          // 
          // labelControl1
          // 
          labelControl1.BuddyControl = this.txtName;
          labelControl1.Location = new System.Drawing.Point(14, 94);
          labelControl1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
          labelControl1.Name = "labelControl1";
          labelControl1.Size = new System.Drawing.Size(78, 13);
          labelControl1.TabIndex = 6;
          labelControl1.Text = "Dataset name:";
          // 
          // txtName
          // 
          this.txtName.DefaultValue = "";
          this.txtName.ErrorProviderBuddy = null;
          this.txtName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
          this.txtName.Location = new System.Drawing.Point(137, 91);
          this.txtName.MinimumSize = new System.Drawing.Size(220, 20);
          this.txtName.Name = "txtName";
          this.txtName.RealMinimumSize = new System.Drawing.Size(220, 20);
          this.txtName.Size = new System.Drawing.Size(233, 21);
          this.txtName.TabIndex = 3;
          this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
          // 
          // labelControl2
          // 
          labelControl2.BuddyControl = this.fecTemplate;
          labelControl2.Location = new System.Drawing.Point(14, 119);
          labelControl2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
          labelControl2.Name = "labelControl2";
          labelControl2.Size = new System.Drawing.Size(88, 13);
          labelControl2.TabIndex = 8;
          labelControl2.Text = "Import template:";
          // 
          // fecTemplate
          // 
          this.fecTemplate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
          this.fecTemplate.ErrorProviderBuddy = null;
          this.fecTemplate.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Unchecked;
          this.fecTemplate.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.FileSaveAs;
          this.fecTemplate.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
                    Ixritra.GX.Controls.Helpers.FileFilters.AllFilters};
          this.fecTemplate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.fecTemplate.Location = new System.Drawing.Point(137, 116);
          this.fecTemplate.Name = "fecTemplate";
          this.fecTemplate.Required = false;
          this.fecTemplate.Size = new System.Drawing.Size(234, 21);
          this.fecTemplate.TabIndex = 4;
          // 
          // cmbFCTable
          // 
          this.cmbFCTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.cmbFCTable.DataSource = null;
          this.cmbFCTable.DefaultValue = "";
          this.cmbFCTable.Enabled = false;
          this.cmbFCTable.ErrorProviderBuddy = null;
          this.cmbFCTable.Force = true;
          this.cmbFCTable.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
          this.cmbFCTable.Location = new System.Drawing.Point(137, 39);
          this.cmbFCTable.Name = "cmbFCTable";
          this.cmbFCTable.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
          this.cmbFCTable.Required = true;
          this.cmbFCTable.Size = new System.Drawing.Size(233, 21);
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
          this.brwseGeoDB.Location = new System.Drawing.Point(137, 14);
          this.brwseGeoDB.Name = "brwseGeoDB";
          this.brwseGeoDB.Size = new System.Drawing.Size(233, 21);
          this.brwseGeoDB.TabIndex = 0;
          this.brwseGeoDB.GeodatabaseLocationChanged += new System.EventHandler(this.brwseGeoDB_GeodatabaseLocationChanged);
          // 
          // panelControl1
          // 
          this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.panelControl1.Controls.Add(this.btnCancel);
          this.panelControl1.Controls.Add(this.btnOK);
          this.panelControl1.Location = new System.Drawing.Point(-1, 150);
          this.panelControl1.Name = "panelControl1";
          this.panelControl1.Size = new System.Drawing.Size(397, 47);
          this.panelControl1.TabIndex = 5;
          // 
          // btnCancel
          // 
          this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
          this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
          this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.btnCancel.Location = new System.Drawing.Point(296, 12);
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
          this.btnOK.Location = new System.Drawing.Point(217, 12);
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
          this.cbSurvey.Location = new System.Drawing.Point(137, 65);
          this.cbSurvey.Name = "cbSurvey";
          this.cbSurvey.Size = new System.Drawing.Size(233, 21);
          this.cbSurvey.TabIndex = 2;
          // 
          // labelControl3
          // 
          this.labelControl3.BuddyControl = this.cmbFCTable;
          this.labelControl3.Location = new System.Drawing.Point(17, 42);
          this.labelControl3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
          this.labelControl3.Name = "labelControl3";
          this.labelControl3.Size = new System.Drawing.Size(115, 13);
          this.labelControl3.TabIndex = 2;
          this.labelControl3.Text = "Feature class or table:";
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
          // nameLabel
          // 
          nameLabel.AutoSize = true;
          nameLabel.Location = new System.Drawing.Point(17, 68);
          nameLabel.Name = "nameLabel";
          nameLabel.Size = new System.Drawing.Size(45, 13);
          nameLabel.TabIndex = 4;
          nameLabel.Text = "Survey:";
          // 
          // ini
          // 
          this.ini.ContainerControl = this;
          this.ini.GroupName = "GFA_GEODBSURVEYGUI";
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
          stringParameter3.BuddyControl = this.cmbFCTable;
          stringParameter3.DefaultValue = "";
          stringParameter3.HelpDescription = "(none)";
          stringParameter3.Name = "FCTABLE";
          stringParameter4.BuddyControl = this.brwseGeoDB;
          stringParameter4.DefaultValue = "";
          stringParameter4.HelpDescription = "(none)";
          stringParameter4.Name = "GEODB";
          this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4};
          // 
          // ImportGDBSurveyDataGUI
          // 
          this.AcceptButton = this.btnOK;
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.CancelButton = this.btnCancel;
          this.ClientSize = new System.Drawing.Size(391, 195);
          this.Controls.Add(this.cbSurvey);
          this.Controls.Add(nameLabel);
          this.Controls.Add(this.fecTemplate);
          this.Controls.Add(labelControl2);
          this.Controls.Add(this.cmbFCTable);
          this.Controls.Add(this.labelControl3);
          this.Controls.Add(this.txtName);
          this.Controls.Add(this.lblGeoDatabase);
          this.Controls.Add(labelControl1);
          this.Controls.Add(this.brwseGeoDB);
          this.Controls.Add(this.panelControl1);
          this.HelpTopicID = "geogxnet.gfa_import_geodatabase_survey";
          this.Name = "ImportGDBSurveyDataGUI";
          this.RightToLeftLayout = true;
          this.ShowIcon = false;
          this.Text = "Import Location Data from Geodatabase";
          this.panelControl1.ResumeLayout(false);
          this.ResumeLayout(false);
          this.PerformLayout();

        }
        #endregion

        #region Fields (N)

        private System.ComponentModel.IContainer components = null;
        private PanelControl panelControl1;
        public ButtonControl btnCancel;
        public ButtonControl btnOK;
        private EditStringControl txtName;
        private FileEditControl fecTemplate;
        private BetterComboBox cbSurvey;
        private ComboBoxControl cmbFCTable;
        private LabelControl labelControl3;
        private LabelControl lblGeoDatabase;
        private GeoDatabaseEditControl brwseGeoDB;
        /// <summary>
        /// Binds NAME, TEMPLATE, FCTABLE and GEODB to their controls under the group
        /// GFA_GEODBSURVEYGUI.
        /// </summary>
        private INI ini;

        #endregion

      
    }
}
