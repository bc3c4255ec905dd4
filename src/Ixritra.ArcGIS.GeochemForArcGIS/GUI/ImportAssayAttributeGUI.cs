/*
 * A Windows Forms dialog that lists every dataset object of every survey in a combo box, takes an
 * attributes file path, and on OK replaces that dataset's stored assay records with the records
 * parsed from the file. The constructors fill two lookup dictionaries, and the selection-change
 * handler resolves the chosen combo text through them into the survey and table name fields that
 * the OK handler passes to the import and workspace calls. The public constructor can preselect
 * the entry whose table matches a given survey and table name. The file path is kept between
 * sessions through the ini component.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Utilities;
using Ixritra.Geochemistry.Dao.Workspace;

namespace Ixritra.Geochemistry.GUI
{
    /// <summary>
    /// Dialog that replaces the stored assay attribute records of one dataset with the records read
    /// from a chosen file.
    /// </summary>
    public class ImportAssayAttributeGUI : ParamBaseForm
    {

        #region Private Data

        private System.ComponentModel.IContainer components;

        #endregion Private Data
        /// <summary>
        /// File picker for the attributes file; ini binds its path to the ASSAYATTRIBUTEFILE string
        /// parameter.
        /// </summary>
        private FileEditControl fecAssayAttributes;
        private PanelControl panelControl1;
        public ButtonControl btnCancel;
        public ButtonControl btnOK;
        private BetterComboBox cbDataset;
        /// <summary>
        /// Settings binder for group GFA_ASCIIASSAYGUI; it is created on the components container,
        /// so Dispose releases it with that container.
        /// </summary>
        private INI ini;


        /// <summary>
        /// Target survey for the import, set by the public constructor or by
        /// cbDataset_SelectedIndexChanged. It stays null when no survey is passed and the combo is
        /// empty.
        /// </summary>
        private Survey survey = null;
        /// <summary>
        /// Table name the import targets, taken from an object's Name or, for duplicates and
        /// standards, its Value.
        /// </summary>
        private string tablename = null;
        /// <summary>
        /// Surveys keyed by Survey.ID, so the selection handler can turn an object's RefID back
        /// into its survey.
        /// </summary>
        private Dictionary<int, Survey> surveydict = new Dictionary<int, Survey>();
        /// <summary>
        /// Combo text mapped to its object. UniqueKey keeps keys distinct, so each combo item maps
        /// to one object.
        /// </summary>
        private Dictionary<string, SystemObj> systemobjdict = new Dictionary<string, SystemObj>();

        #region Constructors

        /// <summary>
        /// Fills the combo with one entry per dataset object of every survey, as
        /// "Description-SurveyName". The dictionaries map those entries back to their objects and
        /// surveys.
        /// </summary>
        private ImportAssayAttributeGUI()
        {
            InitializeComponent();
            btnOK.Click += new EventHandler(this.btnOK_Click);
            btnCancel.Click += new EventHandler(this.btnCancel_Click);

            // Each survey is queried once for each of five reference types. The order of the
            // blocks below sets the combo order within a survey: assay results, merge data,
            // features, standards, then duplicates.
            List<Survey> surveylist = DataSourceFactory.GetDataSourceWorkspace().GetAllSurvey();
            List<SystemObj> lSystemObj = null;

            foreach (Survey srv in surveylist)
            {
                surveydict[srv.ID] = srv;

                lSystemObj = DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.AssayResult.ToString(), srv.ID);
                foreach (SystemObj obj in lSystemObj)
                {
                    // If two objects produce the same key, later ones get a numbered suffix so
                    // every combo entry resolves to its own object.
                    string      key  = UniqueKey(obj.Description + "-" + srv.Name);
                    systemobjdict[key] = obj;
                    cbDataset.Items.Add(key);
                }

                lSystemObj = DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.MergeData.ToString(), srv.ID);
                foreach (SystemObj obj in lSystemObj)
                {
                    string      key  = UniqueKey(obj.Description + "-" + srv.Name);
                    systemobjdict[key] = obj;
                    cbDataset.Items.Add(key);
                }

                lSystemObj = DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.SurveyFeature.ToString(), srv.ID);
                foreach (SystemObj obj in lSystemObj)
                {
                    string key = UniqueKey(obj.Description + "-" + srv.Name);
                    systemobjdict[key] = obj;
                    cbDataset.Items.Add(key);
                }

                lSystemObj = DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.SurveyStandard.ToString(), srv.ID);
                foreach (SystemObj obj in lSystemObj)
                {
                    string key = UniqueKey(obj.Description + "-" + srv.Name);
                    systemobjdict[key] = obj;
                    cbDataset.Items.Add(key);
                }

                lSystemObj = DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.SurveyDuplicate.ToString(), srv.ID);
                foreach (SystemObj obj in lSystemObj)
                {
                    string key = UniqueKey(obj.Description + "-" + srv.Name);
                    systemobjdict[key] = obj;
                    cbDataset.Items.Add(key);
                }

                // This runs once per survey, so the call after the last survey sizes the drop-down
                // for all entries.
                cbDataset.UpdateDropDownWidth();
            }
        }


        /// <summary>
        /// When survey is not null, tablename must not be null either, because it is lowercased for
        /// every object of that survey.
        /// </summary>
        public ImportAssayAttributeGUI(Survey survey, string tablename)
            : this()
        {
            // These values apply only if no combo entry gets selected below. Selecting an entry
            // raises cbDataset_SelectedIndexChanged, which overwrites both.
            this.survey    = survey;
            this.tablename = tablename;

            if (survey != null)
            {
                // This returns objects of the survey whatever their type. An object whose type has
                // no combo entry finds no item in the inner loop and changes nothing.
                List<SystemObj> lobjs = DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRefID(survey.ID);
                foreach (SystemObj obj in lobjs)
                {
                    string objTable = obj.Name;
                    // Duplicate and standard objects keep their table name in Value rather than
                    // Name. cbDataset_SelectedIndexChanged applies the same rule.
                    if (obj.RefType.Equals(SystemInfoType.SurveyDuplicate.ToString()) || obj.RefType.Equals(SystemInfoType.SurveyStandard.ToString()))
                    {
                        objTable = obj.Value;
                    }
                    // The table match ignores case. If several objects match, the last match found
                    // stays selected.
                    if (tablename.ToLower().Equals(objTable.ToLower()))
                    {
                        for (int i = 0; i < cbDataset.Items.Count; i++)
                        {
                            // The lookup cannot miss, because every combo item was added with the
                            // same text used as its key.
                            if (systemobjdict[cbDataset.Items[i].ToString()].ID == obj.ID)
                            {
                                cbDataset.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                }
                ConfigurationUtil.ReleaseSystemObj(lobjs, SystemInfoType.SurveyCoordinateSystem);
            }
            else if (cbDataset.Items.Count > 0)
            {
                // With no survey given, the first entry is selected, which sets survey and
                // tablename through the change handler. With an empty list, both stay null.
                cbDataset.SelectedIndex = 0;
            }
      
        }

        /// <summary>
        /// Appends " (2)", " (3)" and so on until the text is not yet a key. For example, with
        /// "Soil-North" and "Soil-North (2)" taken, it returns "Soil-North (3)". It reads
        /// systemobjdict, so it must run before the key is added.
        /// </summary>
        private string UniqueKey(string key)
        {
            string unique = key;
            for (int n = 2; systemobjdict.ContainsKey(unique); n++)
                unique = key + " (" + n + ")";
            return unique;
        }

        #endregion Constructors

        #region Cancel Dialog

        /// <summary>
        /// btnCancel is also the form's CancelButton and has DialogResult set to Cancel in the
        /// designer, so this handler sets the same value again.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #endregion Cancel Dialog

        #region OK Dialog
        /// <summary>
        /// OK Button - imports the chosen attributes file into the selected dataset.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Any exception from validation, the settings write, parsing or the workspace calls
            // reaches the outer catch, which keeps the dialog open.
            try
            {
                if (this.bValidateDialog() == false)
                {
                    // None keeps the dialog open so the user can correct the input.
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }

                // The file path is written to the settings before the import, so it is remembered
                // even if the import fails.
                this.ini.SyncDiskToMatchCurrentControls();

                string fname = string.Empty;
                // GetFilePath writes the chosen path into fname through the ref argument.
                fecAssayAttributes.GetFilePath(ref fname);

                // This return leaves DialogResult unset. btnOK has no DialogResult of its own, so
                // the dialog stays open behind the reminder.
                if (!System.IO.File.Exists(fname))
                {
                    System.Windows.Forms.MessageBox.Show("please select assay attribute file.", "Reminder", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }

                // The file is parsed against the current survey and tablename. These fields come
                // from the constructor or from the last combo selection.
                List<Assay> lAssay=ConfigurationUtil.ImportAttributes(fname, survey, tablename);
                // An import with no rows leaves the existing records as they are.
                if (lAssay.Count > 0)
                {
                    // Existing records for this survey and table are deleted before the new list
                    // is written, so the result holds only the imported records. If the write
                    // fails, the earlier records are written back in place of the part written.
                    List<Assay> lOldAssay = DataSourceFactory.GetDataSourceWorkspace().GetSubAssayOfSurvey(survey, tablename);
                    DataSourceFactory.GetDataSourceWorkspace().DeleteSubAssayOfSurvey(survey, tablename);
                    try
                    {
                        DataSourceFactory.GetDataSourceWorkspace().CreateBulkAssay(lAssay);
                    }
                    catch
                    {
                        DataSourceFactory.GetDataSourceWorkspace().DeleteSubAssayOfSurvey(survey, tablename);
                        // Each earlier record is pointed at the current survey object before being
                        // written back.
                        lOldAssay.ForEach(a => a.AssaySurvey = survey);
                        DataSourceFactory.GetDataSourceWorkspace().CreateBulkAssay(lOldAssay);
                        // Rethrowing sends the original error to the outer catch, so the user sees
                        // its message and the dialog stays open.
                        throw;
                    }
                }

                this.DialogResult = DialogResult.OK;
                return;
            }
            catch (System.Exception ex)
            {
                // An empty message shows no box, but the dialog still stays open.
                if (ex.Message.Length > 0)
                    System.Windows.Forms.MessageBox.Show(ex.Message);

                GeoEngine.Core.GXNet.CSYS.iClearErrAP();
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
        }

        #endregion OK Dialog

        /// <summary>
        /// The handler assumes SelectedItem is not null. Only the constructors set an index, and
        /// the DropDownList style limits the user to listed entries. With a numbered key such as
        /// "Soil-North (2)", it resolves to the second object that produced "Soil-North".
        /// </summary>
        private void cbDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            string key = cbDataset.SelectedItem.ToString();
            SystemObj nobj = systemobjdict[key];

            survey = surveydict[nobj.RefID];
            // Name is taken by default; the check below switches to Value for duplicate and
            // standard objects.
            tablename = nobj.Name;

            if (nobj.RefType.Equals(SystemInfoType.SurveyDuplicate.ToString()) || nobj.RefType.Equals(SystemInfoType.SurveyStandard.ToString()))
            {
                tablename = nobj.Value;
            }
        }


        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the ini component, so disposing the container also releases the
            // settings binder.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// The combo's SelectedIndexChanged handler is attached here, before the constructor adds
        /// items. Adding items does not select one, so the handler first runs when a constructor
        /// sets SelectedIndex.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Ixritra.GX.Controls.LabelControl labelControl4;
            Label lblDataset;
            Ixritra.GX.Controls.StringParameter stringparameter1 = new Ixritra.GX.Controls.StringParameter();
            this.fecAssayAttributes = new Ixritra.GX.Controls.FileEditControl();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.cbDataset = new Ixritra.GX.Controls.BetterComboBox();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            labelControl4 = new Ixritra.GX.Controls.LabelControl();
            lblDataset = new System.Windows.Forms.Label();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl4
            // 
            labelControl4.BuddyControl = this.fecAssayAttributes;
            labelControl4.Location = new System.Drawing.Point(17, 44);
            labelControl4.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(76, 13);
            labelControl4.TabIndex = 57;
            labelControl4.Text = "Attributes file:";
            // 
            // fecAssayAttributes
            // 
            this.fecAssayAttributes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fecAssayAttributes.ErrorProviderBuddy = null;
            this.fecAssayAttributes.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Default;
            this.fecAssayAttributes.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            this.fecAssayAttributes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fecAssayAttributes.Location = new System.Drawing.Point(109, 41);
            this.fecAssayAttributes.Name = "fecAssayAttributes";
            this.fecAssayAttributes.Required = false;
            this.fecAssayAttributes.Size = new System.Drawing.Size(220, 21);
            this.fecAssayAttributes.TabIndex = 1;
            // 
            // lblDataset
            // 
            lblDataset.AutoSize = true;
            lblDataset.Location = new System.Drawing.Point(17, 23);
            lblDataset.Name = "lblDataset";
            lblDataset.Size = new System.Drawing.Size(49, 13);
            lblDataset.TabIndex = 77;
            lblDataset.Text = "Dataset:";
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Location = new System.Drawing.Point(-3, 72);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(355, 47);
            this.panelControl1.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(260, 12);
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
            this.btnOK.Location = new System.Drawing.Point(181, 12);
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
            // cbDataset
            // 
            this.cbDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDataset.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDataset.Location = new System.Drawing.Point(109, 15);
            this.cbDataset.Name = "cbDataset";
            this.cbDataset.Size = new System.Drawing.Size(220, 21);
            this.cbDataset.TabIndex = 0;
            this.cbDataset.SelectedIndexChanged += new System.EventHandler(this.cbDataset_SelectedIndexChanged);
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "GFA_ASCIIASSAYGUI";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[] {
        };
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        };
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        };
            stringparameter1.BuddyControl = this.fecAssayAttributes;
            stringparameter1.DefaultValue = "";
            stringparameter1.HelpDescription = "(none)";
            stringparameter1.Name = "ASSAYATTRIBUTEFILE";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringparameter1};
            // 
            // ImportAssayAttributeGUI
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(350, 119);
            this.Controls.Add(this.cbDataset);
            this.Controls.Add(lblDataset);
            this.Controls.Add(this.fecAssayAttributes);
            this.Controls.Add(labelControl4);
            this.Controls.Add(this.panelControl1);
            this.HelpTopicID = "geogxnet.gfa_import_assay_attributes";
            this.Name = "ImportAssayAttributeGUI";
            this.ShowIcon = false;
            this.Text = "Import Assay Field Attributes ";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
