/*
 * Creates a point feature class from a survey dataset chosen in the combo box, copying either
 * every row or only the rows selected in the ArcMap document, then registers the new table and
 * copies the source table's sub-assays onto it. The constructors load the survey and dataset
 * dictionaries and pick a starting combo item. cbDataset_SelectedValueChanged then sets survey and
 * tablename and calls LoadData, which reads the key field, syncs the radio buttons and fills a
 * default name. OK validates that the name is not already used, saves the ini settings and runs
 * DoPointFeature. RegTestDoPointFeature repeats the same steps without the dialog.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.ArcMapUI;

using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Utilities;

namespace Ixritra.Geochemistry.GUI
{
	public partial class PointFeatureGUI : ParamBaseForm
	{
        /// <summary>
        /// Current survey and source table; both are replaced by cbDataset_SelectedValueChanged
        /// whenever the dataset choice changes.
        /// </summary>
        private Survey survey;
        private String tablename;

        /// <summary>
        /// Stays empty until DoPointFeature reaches its success path, so FeatureClass reads empty
        /// after a cancel or failure.
        /// </summary>
        private String featureclasstablename = String.Empty;
        /// <summary>
        /// Name of the source table's OID field, set in LoadData and passed as the key column when
        /// only selected rows are copied.
        /// </summary>
        private String id = String.Empty;
        /// <summary>
        /// Filled at OK time from either the table selection or the map-layer selection, depending
        /// on the dataset type.
        /// </summary>
        private HashSet<int> idList = new HashSet<int>();

        private Dictionary<string, string> assayfielddict = new Dictionary<string, string>();

        //store survey's id and survey object pair
        private Dictionary<int, Geochemistry.Objects.Survey> surveydict = new Dictionary<int, Objects.Survey>();
        //store dataset's description and dataset object pair
        private Dictionary<string, Geochemistry.Objects.SystemObj> systemobjdict = new Dictionary<string, Geochemistry.Objects.SystemObj>();
        /// <summary>
        /// Document used to test for and read the current table or layer selection.
        /// </summary>
        private IMxDocument m_mxDoc;

        #region constructors
        /// <summary>
        /// Builds the controls, wires the buttons and loads surveydict (keyed by survey ID) and
        /// systemobjdict (keyed by the combo item text), so later lookups by selected item text
        /// depend on both being filled here.
        /// </summary>
        private PointFeatureGUI()
        {
            this.InitializeComponent();

            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);

            //Load the datasets
            surveydict = DataSourceFactory.GetDataSourceWorkspace().GetSurveyDictionaryByID();
            // Only these three dataset kinds are offered; DoPointFeature branches on exactly these
            // RefType values.
            SystemInfoType[] sitarray = {SystemInfoType.MergeData, SystemInfoType.SurveyFeature, SystemInfoType.AssayResultLeveling};
            systemobjdict = DataSourceFactory.GetDataSourceWorkspace().LoadDatasetComboBox(this.cbDataset, sitarray);
     
        }

        /// <summary>
        /// With a survey and table name, preselects the combo item whose text is the matching
        /// object's description plus "-" plus the survey name. Otherwise the first item is
        /// selected, if there is one.
        /// </summary>
        public PointFeatureGUI(IMxDocument mxDoc, Survey survey, String tablename) : this()
        {
            this.m_mxDoc = mxDoc;
            this.survey = survey;
            this.tablename = tablename;

            if(survey != null && !String.IsNullOrEmpty(tablename))
            {
                //select the tablename+survey object
                List<SystemObj> sol = DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRefID(survey.ID);

                foreach (SystemObj so in sol)
                {
                    String tstr = so.Name;
                    // Table names are compared case-insensitively, so "Assay_A" matches an object
                    // named "assay_a".
                    if (tablename.ToLower().Equals(tstr.ToLower()))
                    {
                        String sodesc = so.Description + "-" + survey.Name;
                        // The break leaves only this inner search; the outer loop still checks the
                        // remaining objects, so a later match can change the selection.
                        for (int i = 0; i < cbDataset.Items.Count; i++)       //look for the correct section
                        {
                            if (cbDataset.Items[i].ToString().Equals(sodesc))
                            {
                                cbDataset.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                }
                
                ConfigurationUtil.ReleaseSystemObj(sol, SystemInfoType.SurveyCoordinateSystem);
            }
            else
            {
                // An empty combo box leaves nothing selected rather than throwing on index 0.
                if (cbDataset.Items.Count > 0)
                {
                    cbDataset.SelectedIndex = 0;
                }
            }
        }
       
        #endregion

        #region public properties
        public int NumberOfDatasets()
        {
            return cbDataset.Count;
        }

        public Survey CurrentSurvey
        {
            get { return survey; }
        }

        public String CurrentTable
        {
            get { return tablename; }
        }

        public String FeatureClass
        {
            get { return featureclasstablename; }
        }

        /// <summary>
        /// Read live from the text box, so it reflects whatever the user last typed.
        /// </summary>
        public string LayerName { get { return txtName.strGetValue(); } }

        /// <summary>
        /// Looks up the selected item's object, then its survey through RefID, and appends a suffix
        /// from the radio buttons. For example, survey "North" with All checked gives "North - All
        /// Samples". An empty survey name becomes "Feature Class - …".
        /// </summary>
        private string DefaultFeatureClassName()
        {
            String surveyname = surveydict[(systemobjdict[cbDataset.SelectedItem.ToString()]).RefID].Name;

            if (surveyname.Length == 0)
            {
                surveyname = "Feature Class";
            }

            if (rbAll.Checked == true) { surveyname += " - All Samples"; }
            else { surveyname += " - Selected Samples"; }

            return surveyname;
        }
        #endregion

        /// <summary>
        /// UpdateSelection must run before the default name is built, because the suffix depends on
        /// rbAll. A name is generated only when the box is empty, so a typed name survives a
        /// dataset change apart from the survey-name swap done by the caller.
        /// </summary>
        private void LoadData()
        {
            assayfielddict.Clear();

            IDataSourceWorkspace IWorkspace = DataSourceFactory.GetDataSourceWorkspace();

            id = IWorkspace.GetSurveyITable(tablename).OIDFieldName;

            UpdateSelection();

            string layername = txtName.strGetValue();
            if (layername.Length == 0)
            {
                layername = DefaultFeatureClassName();                
                txtName.SetValue(layername);
            }
        }

        /// <summary>
        /// If either the map layer or the table has a selection, Selected is switched on. Otherwise
        /// All is forced and Selected is disabled, so the user cannot request a copy of an empty
        /// selection. Changing rbAll.Checked raises rbAll_CheckedChanged, which rewrites the name
        /// suffix.
        /// </summary>
        private void UpdateSelection()
        {
            if (ConfigurationUtil.HasMapLayerSelection(m_mxDoc, tablename, DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace) ||
                ConfigurationUtil.HasTableSelection(m_mxDoc, tablename, DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace))
            {
                rbAll.Checked = false;
                rbSelected.Checked = true;
                rbSelected.Enabled = true;
            }
            else
            {
                rbAll.Checked = true;
                rbSelected.Checked = false;
                rbSelected.Enabled = false;
            }
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Returns the location string of the first coordinate-system object with a non-empty
        /// location, or null if there is none. Objects passed over before the match are disposed.
        /// </summary>
        private static String GetSurveyCS(Survey survey)
        {
            IDataSourceWorkspace IWorkspace = DataSourceFactory.GetDataSourceWorkspace();
            List<SystemObj> scsol = IWorkspace.GetSystemObjByRef(SystemInfoType.SurveyCoordinateSystem.ToString(), survey.ID);
            String proj = null;

            foreach (SystemObj so in scsol)
            {
                if(so.Name.Equals(SystemInfoType.SurveyCoordinateSystem.ToString())
                    && !String.IsNullOrEmpty(so.SystemObjectLocation))
                {
                    proj = so.SystemObjectLocation;
                    break;
                }
                else
                {
                    so.Dispose();
                }
            }

            return proj;
        }

        /// <summary>
        /// Returns the first local-transform object that actually carries an object, or null. The
        /// result goes straight into CreateSurveyFeatureClassWithData.
        /// </summary>
        private static CoordinateTransformObj GetSurveyLocalCS(Survey survey)
        {
            IDataSourceWorkspace IWorkspace = DataSourceFactory.GetDataSourceWorkspace();
            List<SystemObj> so = IWorkspace.GetSystemObjByRef(SystemInfoType.LocalCoordinateTransform.ToString(), survey.ID);
            CoordinateTransformObj obj = null;

            foreach (SystemObj ctso in so)
            {
                if (ctso.Name.Equals(SystemInfoType.LocalCoordinateTransform.ToString()) 
                    && ctso.HasObject)
                {
                    obj = (CoordinateTransformObj)ctso.SystemObject;
                    break;
                }
            }

            return obj;
        }

        /// <summary>
        /// Builds the table name from the configured feature-class prefix, the given dataset text
        /// and the survey name, validated by the workspace. If a feature object of this survey
        /// already has that name, it appends _0, _1 and so on until one is free. For example, if
        /// base and base_0 exist but base_1 does not, it returns base_1.
        /// </summary>
        private static String GetFeatureClassTable(Survey survey, String dataset)
        {
            IDataSourceWorkspace IWorkspace = DataSourceFactory.GetDataSourceWorkspace();
            List<SystemObj> so = IWorkspace.GetSystemObjByRef(SystemInfoType.SurveyFeature.ToString(), survey.ID);
            int iif = 0;
            bool bFound = false;
            String tstr = IWorkspace.GetValidateTableName(ConfigurationUtil.GetTablePrefix()["featureclass"] + dataset + "_" + survey.Name);

            foreach (SystemObj fso in so)
            {
                if (fso.Name.Equals(tstr))
                {
                    bFound = true;
                    break;
                }
            }
            
            if (bFound)
            {
                // Each pass scans all feature objects for the numbered candidate. bFound is reset
                // so the next pass starts clean, and the first number not found ends the loop.
                while (true)
                {
                    foreach (SystemObj fso in so)
                    {
                        if (fso.Name.Equals(tstr + "_" + iif.ToString()))
                        {
                            bFound = true;
                            break;
                        }
                    }
                    if (!bFound)
                    {
                        tstr = tstr + "_" + iif.ToString();
                        break;
                    }
                    else
                    {
                        bFound = false;
                    }
                    iif++;
                }
                
            }

            return tstr;
        }

        /// <summary>
        /// Runs the whole build under a progress bar and checks for a user stop between steps. It
        /// returns false on a stop or an exception, and true otherwise. Steps: read the coordinate
        /// system and local transform, pick and clear the target table, create or copy the
        /// features, clone the sub-assays, register the table, then write any reported rows to a
        /// CSV report.
        /// </summary>
        private bool DoPointFeature()
        {
            CGX_NET mp = null;
            try
            {
                // mp is created before any progress call; the finally block turns progress off and
                // disposes mp only if this creation succeeded.
                mp = new CGX_NET("PointFeatureGUI", "V1", 2047, 0, 0);

                IDataSourceWorkspace IWorkspace = DataSourceFactory.GetDataSourceWorkspace();

                CSYS.Progress(1);
                CGUI.SetProgAlwaysOn(1);

                CSYS.ProgName("Processing Associated Data", 1);
                CSYS.ProgUpdate(10);

                if (CSYS.iCheckStop() != 0)
                {
                    CSYS.Cancel();
                    return false;
                }

                String proj = GetSurveyCS(survey);
                CSYS.ProgUpdate(15);

                if (CSYS.iCheckStop() != 0)
                {
                    CSYS.Cancel();
                    return false;
                }

                CoordinateTransformObj ctobj = GetSurveyLocalCS(survey);
                CSYS.ProgUpdate(20);

                if (CSYS.iCheckStop() != 0)
                {
                    CSYS.Cancel();
                    return false;
                }

                // The target name is derived from the layer name typed by the user. Any existing
                // table with that name is dropped so the build starts from an empty table.
                String fctable = GetFeatureClassTable(survey, this.txtName.strGetValue());
                if (IWorkspace.HasTable(fctable)) IWorkspace.DropTable(fctable);
                
                CSYS.ProgUpdate(25);
                if (CSYS.iCheckStop() != 0)
                {
                    CSYS.Cancel();
                    return false;
                }

                CSYS.ProgName("Processing Point Feature", 1);

                // Merged and leveled data are rebuilt from table rows using the table selection.
                // Survey features are copied feature class to feature class using the map-layer
                // selection. A null key column with an empty set means all rows.
                SystemObj dso = systemobjdict[cbDataset.SelectedItem.ToString()];
                DataTable dt = new DataTable();
                if (dso.RefType.Equals(SystemInfoType.MergeData.ToString()) || dso.RefType.Equals(SystemInfoType.AssayResultLeveling.ToString()))
                {
                    if (rbAll.Checked == true)
                    {
                        dt = IWorkspace.CreateSurveyFeatureClassWithData(fctable, new Dictionary<string, string>(), proj, ctobj, tablename, null, new HashSet<int>());
                    }
                    else
                    {
                        idList = ConfigurationUtil.GetTableSelectedIDs(m_mxDoc, tablename, DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace);
                        dt = IWorkspace.CreateSurveyFeatureClassWithData(fctable, new Dictionary<string, string>(), proj, ctobj, tablename, id, idList);
                    }
                }

                if (dso.RefType.Equals(SystemInfoType.SurveyFeature.ToString()))
                {
                    if (rbAll.Checked == true)
                    {
                        IWorkspace.CopyFeatureClass(fctable, tablename, new HashSet<int>());
                    }
                    else
                    {
                        idList = ConfigurationUtil.GetMapLayerSelectedIDs(this.m_mxDoc, tablename, DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace);
                        IWorkspace.CopyFeatureClass(fctable, tablename, idList);
                    }
                }

                CSYS.ProgUpdate(70);
                if (CSYS.iCheckStop() != 0)
                {
                    CSYS.Cancel();
                    return false;
                }

                CSYS.ProgName("Processing Associated Data", 0);

                // Sub-assays of the source table are cloned for the new table: ID is zeroed and
                // the table name retargeted. Any sub-assays already stored for fctable are deleted
                // first, so reruns do not duplicate them.
                List<Geochemistry.Objects.Assay> assaylist = IWorkspace.GetSubAssayOfSurvey(survey, tablename);
                foreach (Geochemistry.Objects.Assay a in assaylist)
                {
                    a.ID = 0;
                    a.AssaySurvey = survey;
                    a.TableName = fctable;
                }

                IWorkspace.DeleteSubAssayOfSurvey(survey, fctable);
                IWorkspace.CreateBulkAssay(assaylist);

                CSYS.ProgUpdate(80);
                if (CSYS.iCheckStop() != 0)
                {
                    CSYS.Cancel();
                    return false;
                }

                // Registers the new table as a survey feature of this survey, referencing the
                // source table. The layer name becomes its description, which is the value
                // bValidateDialog checks for duplicates.
                SystemObj so = new SystemObj(0, fctable, txtName.strGetValue(), null, false, string.Empty, SystemInfoType.SurveyFeature.ToString(), survey.ID, "reftable", tablename, DateTime.Now);
                IWorkspace.CreateSystemObj(so);

                CSYS.ProgUpdate(100);

                this.featureclasstablename = fctable;
                      
                // Rows returned by CreateSurveyFeatureClassWithData are written out as a report.
                // For survey-feature copies dt stays empty, so no report is written.
                if (dt.Rows.Count > 0)
                {
                    CSYS.ProgName("Processing Error Report", 0);
                    
                    StringBuilder str = new StringBuilder();

                    str.AppendFormat("Creating Feature Class Error Report");
                    str.AppendLine();
                    str.AppendFormat("==================");
                    str.AppendLine();
                    str.AppendFormat(DateTime.Now.ToString());
                    str.AppendLine();
                    str.AppendLine();

                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataColumn c in dt.Columns)
                        {
                            str.AppendFormat("{0}, ", c.ColumnName);
                        }
                        // Each column and value is followed by ", ", so the last two characters
                        // are trimmed to end every line cleanly.
                        str.Remove(str.Length - 2, 2);
                        str.AppendLine();

                        foreach (DataRow r in dt.Rows)
                        {
                            for (int i = 0; i < dt.Columns.Count; i++)
                            {
                                str.AppendFormat("{0}, ", r[i].ToString());
                            }
                            str.Remove(str.Length - 2, 2);
                            str.AppendLine();
                        }
                    }

                    //check whether the file already exists.
                    int tempint = 0;
                    // The report goes next to the workspace location as chfeatureclass.csv. If
                    // that exists, it tries chfeatureclass0.csv, chfeatureclass1.csv and so on,
                    // taking the first free name.
                    String fn = Path.Combine(Path.GetDirectoryName(IWorkspace.GeochemSystemSettings.CurrentWorkspaceLocation), "chfeatureclass.csv");
                    while (true)
                    {
                        if (File.Exists(fn))
                        {
                            fn = Path.Combine(Path.GetDirectoryName(IWorkspace.GeochemSystemSettings.CurrentWorkspaceLocation), "chfeatureclass" + tempint.ToString() + ".csv");
                            tempint++;
                        }
                        else
                        {
                            break;
                        }
                    }

                    using (StreamWriter sw = new StreamWriter(fn))
                    {
                        sw.Write(str.ToString());
                    }

                    CSYS.ProgUpdate(100);
                }
            }
            catch (Exception exc)
            {
                // Exceptions with an empty message fail silently; all others show the message and
                // stack trace before returning false.
                if (string.IsNullOrEmpty(exc.Message))
                {
                    return false;
                }
                else
                {
                    MessageBoxGUI.Show(null, "Operation to create a point feature class failed.", "", "", exc.Message + "\r\n" + exc.StackTrace, MessageType.Error);
                    return false;
                }
            }
            finally
            {
                // Runs on every exit path, including stop returns, so the progress bar is always
                // switched off once mp exists.
                if (null != mp)
                {
                    CGUI.SetProgAlwaysOn(0);
                    CSYS.Progress(0);                    
                    mp.Dispose();
                }
            }

            return true;
        }
        /// <summary>
        /// Repeats DoPointFeature without progress or stop checks, and always copies all rows
        /// through CreateSurveyFeatureClassWithData whatever the dataset type. The dataset argument
        /// serves both to build the table name and as the registered description.
        /// </summary>
        public static void RegTestDoPointFeature(Survey survey, string tablename, string dataset)
        {
            IDataSourceWorkspace IWorkspace = DataSourceFactory.GetDataSourceWorkspace();

            String proj = GetSurveyCS(survey);
            CoordinateTransformObj ctobj = GetSurveyLocalCS(survey);

            String fctable = GetFeatureClassTable(survey, dataset);
            if (IWorkspace.HasTable(fctable)) IWorkspace.DropTable(fctable);

            DataTable dt = new DataTable();
            dt = IWorkspace.CreateSurveyFeatureClassWithData(fctable, new Dictionary<string, string>(), proj, ctobj, tablename, null, new HashSet<int>());

            List<Geochemistry.Objects.Assay> assaylist = IWorkspace.GetSubAssayOfSurvey(survey, tablename);
            foreach (Geochemistry.Objects.Assay a in assaylist)
            {
                a.ID = 0;
                a.AssaySurvey = survey;
                a.TableName = fctable;
            }

            IWorkspace.DeleteSubAssayOfSurvey(survey, fctable);
            IWorkspace.CreateBulkAssay(assaylist);

            {
                SystemObj so = new SystemObj(0, fctable, dataset, null, false, string.Empty, SystemInfoType.SurveyFeature.ToString(), survey.ID, "reftable", tablename, DateTime.Now);
                IWorkspace.CreateSystemObj(so);
            }
        }

        /// <summary>
        /// Setting DialogResult to None keeps the dialog open after a failed validation. Settings
        /// are written to disk before processing, so they persist even if the build fails. A false
        /// result from DoPointFeature also leaves the dialog open.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (bValidateDialog() == false)
                {
                    DialogResult = DialogResult.None;
                }
                else
                {
                    ini.SyncDiskToMatchCurrentControls();

                    if (!DoPointFeature())
                        return;
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception exc)
            {
                if (exc.Message.Length > 0)
                    MessageBox.Show(exc.Message);
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Runs the base checks first, then rejects a name equal to the description of any existing
        /// survey feature of the current survey. Any exception during that lookup is swallowed, so
        /// it adds no errors.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            int errorcount = 0;

            if (base.bValidateDialog(ref strINIError, bUseErrorProvider) == false)
            {
                 return false;
            }
           
            IDataSourceWorkspace IWorkspace = DataSourceFactory.GetDataSourceWorkspace();

            //Find name duplications
            try
            {
                List<SystemObj> so = IWorkspace.GetSystemObjByRef(SystemInfoType.SurveyFeature.ToString(), survey.ID);
                foreach (SystemObj s in so)
                {
                    if (txtName.strGetValue().Equals(s.Description))
                    {
                        if (bUseErrorProvider)
                        {
                            ControlErrorProvider.SetError(txtName, "The dataset name is duplicated!");
                        }
                        errorcount++;
                    }
                }
            }
            catch { }

            if (errorcount > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only rbAll is wired, but its Checked flag flips whenever the pair toggles, so both
        /// directions are covered. For example, "North - All Samples" becomes "North - Selected
        /// Samples".
        /// </summary>
        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            String layername = txtName.strGetValue();
            if (rbAll.Checked)
            {
                if (layername.Contains("- Selected"))
                {
                    txtName.SetValue(layername.Replace("- Selected", "- All"));
                }
            }
            else
            {
                if (layername.Contains("- All"))
                {
                    txtName.SetValue(layername.Replace("- All", "- Selected"));
                }
            }
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // Clears the duplicate-name error as soon as the user edits the name.
            ControlErrorProvider.SetError(txtName, "");
        }

        /// <summary>
        /// The old survey name is read before survey is overwritten, so it can be swapped inside
        /// the layer name. For example, moving from "North" to "South" turns "North - All Samples"
        /// into "South - All Samples". LoadData then refreshes the key field, radio buttons and
        /// default name for the new table.
        /// </summary>
        private void cbDataset_SelectedValueChanged(object sender, EventArgs e)
        {
            String choice = cbDataset.SelectedItem.ToString();
            SystemObj so = (systemobjdict[choice]);
            Survey s = surveydict[so.RefID];

            tablename = so.Name;
         
            if (!(survey== null))
            {
                string oldsurveyname = survey.Name;
                string layername = txtName.strGetValue();
                if (!String.IsNullOrEmpty(oldsurveyname) && !s.Name.Equals(oldsurveyname) && layername.Contains(oldsurveyname) && !String.IsNullOrEmpty(s.Name))
                {
                    layername = layername.Replace(oldsurveyname, s.Name);
                    txtName.SetValue(layername);
                }
            }

            survey = s;

            LoadData();
        }               
    }
}
