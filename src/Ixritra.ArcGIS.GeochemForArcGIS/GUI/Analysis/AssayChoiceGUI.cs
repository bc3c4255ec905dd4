/*
 * Dialog for choosing a dataset, one of its assay fields, and whether to use all rows or only the
 * current selection. The dataset list comes from the data-source workspace and is keyed by display
 * text in systemobjdict. Choosing an entry resolves its survey through surveydict and its table
 * name, then LoadData fills the field list and UpdateSelection sets the radio buttons. The public
 * properties expose the resulting survey, table, field name and selection choice. OK is only set
 * after bValidateDialog passes and the INI parameters are synced to disk.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixritra.Geochemistry.Objects;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Geodatabase;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Utilities;
using GeoEngine.Core.GXNet;

namespace Ixritra.Geochemistry.GUI.Analysis
{
    public partial class AssayChoiceGUI : ParamBaseForm
    {
        
        /// <summary>
        /// Maps each assay display name shown in cbField to its field name; LoadData rebuilds it.
        /// </summary>
        private Dictionary<string, string> assayfielddict = new Dictionary<string, string>();
        /// <summary>
        /// Surveys by ID, used to resolve a dataset's RefID.
        /// </summary>
        private Dictionary<int, Survey> surveydict = new Dictionary<int, Survey>();
        /// <summary>
        /// Dataset combo text to its system object, as returned when the combo is filled.
        /// </summary>
        private Dictionary<string, SystemObj> systemobjdict = new Dictionary<string, SystemObj>();
        
        
        private IMxDocument m_mxDoc;
        private Survey survey;
        private string tablename;
        

        /// <summary>
        /// survey and tablename may be null or empty. When both are given, the matching dataset is
        /// preselected; otherwise the first entry is.
        /// </summary>
        public AssayChoiceGUI(IMxDocument m_doc, Survey survey, string tablename)
        {
            InitializeComponent();
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            this.m_mxDoc = m_doc;
            this.survey = survey;
            this.tablename = tablename;
            this.surveydict = DataSourceFactory.GetDataSourceWorkspace().GetSurveyDictionaryByID();

            SystemInfoType[] infotypes = new SystemInfoType[]
            {
               SystemInfoType.AssayAdup,
                SystemInfoType.AssayResultLeveling,
                 SystemInfoType.MergeData,
                 SystemInfoType.SurveyFeature
            };

            this.systemobjdict = DataSourceFactory.GetDataSourceWorkspace()
                .LoadDatasetComboBox(cbDataset, infotypes);
            cbDataset.UpdateDropDownWidth();
            if (this.survey != null && !string.IsNullOrEmpty(this.tablename))
            {
                var objs = DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRefID(this.survey.ID);
                foreach (var obj in objs)
                {
                    var objname = obj.Name;
                    // Table names compare case-insensitively, and the combo text is rebuilt as
                    // Description-SurveyName to find the matching item.
                    if (tablename.ToLower().Equals(objname.ToLower()))
                    {
                        var description = obj.Description;
                        var sysname =  description + "-" + this.survey.Name;
                        for (int i = 0; i < cbDataset.Items.Count; i++)
                        {
                            if (cbDataset.Items[i].ToString().Equals(sysname))
                            {
                                // Selecting the item goes through cbDataset_SelectedIndexChanged,
                                // which reloads survey, tablename and the field list from the
                                // chosen entry. If no item matches, nothing is selected and the
                                // field list stays empty.
                                cbDataset.SelectedIndex = i;
                                break;
                            }
                        }
                        
                    }
                }
                // Hands the looked-up objects back to ConfigurationUtil once the match loop is
                // done.
                ConfigurationUtil.ReleaseSystemObj(objs);
            }
            else
            {
                if (cbDataset.Items.Count>0)
                {
                    cbDataset.SelectedIndex = 0;
                }
            }
            btnOK.Text = @"Next";
        }

        public Survey CurrentSurvey
        {
            get { return survey; }
        }

        public string CurrentTable
        {
            get { return tablename; }
        }

        /// <summary>
        /// Returns the field name, not the display name. It requires a selected field, because a
        /// null SelectedItem throws here.
        /// </summary>
        public string SelectedField
        {
            get { return assayfielddict[cbField.SelectedItem.ToString()]; }
        }

        public bool IsSelectedData
        {
            get { return rbSelected.Checked; }
        }

        private void LoadData()
        {
            try
            {
                // Both collections are cleared so switching datasets does not mix fields. A
                // duplicate assay name makes Add throw, which lands in the catch below with the
                // list partly filled.
                this.assayfielddict.Clear();
                this.cbField.Items.Clear();
                List<Assay> assays = DataSourceFactory.GetDataSourceWorkspace().GetSubAssayOfSurvey(this.survey, tablename);

                foreach (Assay assay in assays)
                {
                    assayfielddict.Add(assay.Name,assay.FieldName);
                    this.cbField.Items.Add(assay.Name);
                }

                cbField.UpdateDropDownWidth();
                if (this.cbField.Items.Count>0)
                {
                    this.cbField.SelectedIndex = 0;
                }
                this.UpdateSelection();
            }
            catch (Exception exception)
            {
                MessageBoxGUI.Show(null,
                    "Operation of load data process of Assay Choice failed.", "", "",
                    exception.Message + exception.StackTrace, MessageType.Error);
            }
        }
        /// <summary>
        /// Check and update the selected items on the map layer.
        /// </summary>
        private void UpdateSelection()
        {
            // A selection on the table, either as a map layer or as a standalone table, makes
            // Selected the default. Otherwise Selected is disabled and All is forced.
            if (ConfigurationUtil.HasMapLayerSelection(m_mxDoc,tablename, (IWorkspace)DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace) || 
                ConfigurationUtil.HasTableSelection(m_mxDoc, tablename, (IWorkspace)DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace))
            {
                this.rbAll.Checked = false;
                this.rbSelected.Checked = true;
                rbSelected.Enabled = true;
            }
            else
            {
                this.rbAll.Checked = true;
                this.rbSelected.Checked = false;
                this.rbSelected.Enabled = false;
            }

        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (bValidateDialog() == false)
                {
                    // None keeps the dialog open after a failed validation.
                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
                ini.SyncDiskToMatchCurrentControls();
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (System.Exception ex)
            {
                // Shows the message when it is non-empty, calls CSYS.iClearErrAP, and keeps the
                // dialog open.
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message);
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateView();
        }

        private void rbSelected_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateView();
        }

        /// <summary>
        /// Keeps exactly one radio button checked, following whichever one is now checked.
        /// </summary>
        private void UpdateView()
        {
            if (this.rbAll.Checked)
            {
                this.rbAll.Checked = true;
                this.rbSelected.Checked = false;
            }
            else
            {
                this.rbAll.Checked = false;
                this.rbSelected.Checked = true;
            }
        }

        private void cbDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Looks up the dataset by its combo text. An entry missing from systemobjdict, or a
            // RefID missing from surveydict, throws KeyNotFoundException.
            string selectname = cbDataset.SelectedItem.ToString();
            SystemObj obj = this.systemobjdict[selectname];
            this.survey = this.surveydict[obj.RefID];
            this.tablename = obj.Name;
            this.LoadData();
        }
    }
}
