/*
 * Draws box-and-whisker plots of one numeric field, grouped by a text field, for a survey dataset
 * or a plain feature class, and filters the rows by the map layer's definition query. Each
 * constructor fills the combo boxes while stateflag is false, then sets it and calls UpdateView,
 * either directly or through a selection event. UpdateView queries the table, groups the values
 * and computes box-whisker statistics for each group, then drops the cached bitmap.
 * panelCenter_Paint renders the boxes into that bitmap through DrawCenter, and panelGraph_Paint
 * draws the title, axes and labels around it through DrawGraph. Both call RescalePlot and
 * SetupBoxes, which set the shared scale and layout fields. CurrentState and the OK button save
 * the settings as a SystemObj, and CreateMetaFileObject redraws both layers into a metafile for
 * the clipboard or the ArcMap layout.
 */
using Ixritra.Geochemistry.Dao;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Objects.Model;
using Ixritra.Geochemistry.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geodatabase;
using Ixritra.Geochemistry.Dao.Workspace;

using IObjectClass = ESRI.ArcGIS.Geodatabase.IObjectClass;
using ISpatialFilter = ESRI.ArcGIS.Geodatabase.ISpatialFilter;
using FDOGraphicsLayer = ESRI.ArcGIS.Carto.FDOGraphicsLayer;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Geochemistry.GUI.Analysis
{
    /// <summary>
    /// Summary description for BoxplotAnalysis.
    /// </summary>
    public class BoxplotAnalysisGUI : Ixritra.GX.Controls.HelpForm
    {
        /// <summary>
        /// A random suffix gives each dialog its own identifier.
        /// </summary>
        private string guiid = "BoxplotAnalysisGUI"+new Random().Next().ToString();
        /// <summary>
        /// Host application; it is read only when looking up the map layer whose definition query
        /// filters the data.
        /// </summary>
        private ESRI.ArcGIS.Framework.IApplication m_application;
        /// <summary>
        /// Workspace of a plain feature class. Queries read it when no survey is set,
        /// CurrentWorkspace returns it in that case, and it is also used to locate the layer for
        /// the definition query.
        /// </summary>
        private ESRI.ArcGIS.Geodatabase.IFeatureWorkspace ifeatureworkspace;
        /// <summary>
        /// Object-ID column passed as the first query field. The feature-class constructor replaces
        /// this default with the name of the field whose type is OID.
        /// </summary>
        private string featureIDName = "objectid";

        /// <summary>
        /// Maps each name shown in cbField to the column actually queried. For a feature class both
        /// are the field name; for a survey the column is the assay's FieldName.
        /// </summary>
        private Dictionary<string, string> assayfielddict = new Dictionary<string, string>();
        /// <summary>
        /// Holds, for each displayed assay name, whether the log axis should be on.
        /// cbField_SelectedIndexChanged looks the selected name up here, so every cbField item
        /// needs an entry.
        /// </summary>
        private Dictionary<string, bool> assaylogdict = new Dictionary<string, bool>();

        /// <summary>
        /// Null when the dialog works on a plain feature class; UpdateView then queries through
        /// FeatureClassDao instead of the data-source workspace.
        /// </summary>
        private Survey survey;

        /// <summary>
        /// Surveys keyed by ID; cbDataset_SelectedIndexChanged uses it to turn a dataset's RefID
        /// into its survey.
        /// </summary>
        private Dictionary<int, Survey> surveydict = new Dictionary<int, Survey>();

        /// <summary>
        /// Maps each dataset combo text to its SystemObj, so a selected combo item can be resolved
        /// back to its table and survey.
        /// </summary>
        private Dictionary<string, SystemObj> systemobjdict = new Dictionary<string, SystemObj>();

        /// <summary>
        /// Stored graph the dialog was opened from, if any; btnOK_Click deletes or overwrites it
        /// depending on the store check box.
        /// </summary>
        private SystemObj systemObj;

        /// <summary>
        /// Table or feature class name queried by UpdateView and matched against SystemObj names
        /// when selecting a dataset.
        /// </summary>
        private string tablename;

        /// <summary>
        /// For each group key, the list returned by GetBoxWhiskerWithPercentiles. Its Count is the
        /// number of boxes, and its enumeration order is their left-to-right order.
        /// </summary>
        private Dictionary<string, List<double>> categorizedelementdict = new Dictionary<string, List<double>>();

        /// <summary>
        /// Mean of the raw values of each group, drawn as a red cross and shown in the status bar.
        /// </summary>
        private Dictionary<string, double> categorizedelementmeandict = new Dictionary<string, double>();

        /// <summary>
        /// Outlier values of each group, filled by GetBoxWhiskerWithPercentiles through the list
        /// passed to it.
        /// </summary>
        private Dictionary<string, List<double>> outlierdict = new Dictionary<string, List<double>>();

        /// <summary>
        /// Extreme outlier values of each group, drawn as red stars when outliers are shown.
        /// </summary>
        private Dictionary<string, List<double>> extremeOutlierdict = new Dictionary<string, List<double>>();

        /// <summary>
        /// Box-whisker lists in the same order as channellist, appended together in UpdateView.
        /// </summary>
        List<List<double>> boxplotlist = new List<List<double>>();

        /// <summary>
        /// Group keys in the order their boxes were added; the mouse handler turns a box index into
        /// a key through this list.
        /// </summary>
        List<string> channellist = new List<string>();

        /// <summary>
        /// Statistics over every value of the field across all groups; RescalePlot reads its
        /// minimum, maximum and minimum positive value. Both paint paths reach RescalePlot only
        /// when isValidData is true, and UpdateView sets that only after assigning this object.
        /// </summary>
        private DataAnalysisObj dataanalysisobj;

        /// <summary>
        /// While false, UpdateView returns at once and both paint paths draw only the title or the
        /// no-data message.
        /// </summary>
        private bool stateflag; // control data load process

        /// <summary>
        /// Result of the last validity check; when false the mouse handler also leaves the status
        /// bar empty.
        /// </summary>
        private bool isValidData = false;

        /// <summary>
        /// Cached rendering of the plot area; null means panelCenter_Paint has to draw it again.
        /// </summary>
        private Bitmap panelBGBitmap;

        /// <summary>
        /// ArcMap document, used only by the plot-to-layout menu; when it is null that menu item
        /// does nothing.
        /// </summary>
        private IMxDocument m_mxDoc;



        // drawing data values
        private DataAnalysisObj.BoxWhiskerMinMax minMaxType = DataAnalysisObj.BoxWhiskerMinMax.MinMax;

        /// <summary>
        /// Box layout values that SetupBoxes recomputes on every draw; the mouse handler reuses
        /// whatever the last draw left.
        /// </summary>
        private int boxwidth;
        private int boxpad;
        private int boxbound;
        private int boxtop;
        private int boxcount;
        /// <summary>
        /// Pixel distance between neighbouring box centres.
        /// </summary>
        private double step;
        /// <summary>
        /// Axis range after rounding by NicerScale, or whole decade bounds on the log axis.
        /// </summary>
        private double minY;
        private double maxY;
        /// <summary>
        /// Data units per pixel on the linear axis, or decades per pixel on the log axis.
        /// </summary>
        private double scaleY;
        /// <summary>
        /// Y pixel of the value minY. Each paint method sets it for its own coordinate space before
        /// calling GetYPixelFromValue.
        /// </summary>
        private int bottomYPixel;

        /// <summary>
        /// Message returned by isValidData; it is drawn in the plot area when data were loaded but
        /// failed the check.
        /// </summary>
        private string invalidDataErrorMessage = string.Empty;

        private List<int> selectedfeatureids = new List<int>();

        #region Class Constructor
        /// <summary>
        /// Setup shared by every public constructor: it builds the controls, fills the dataset
        /// combo and wires the panel events, and it leaves stateflag false so no query runs yet.
        /// </summary>
        private BoxplotAnalysisGUI()
        {
            InitializeComponent();
            this.Icon = global::Ixritra.Geochemistry.Properties.Resources.ixritra;

            // The OK click and the panel paint and mouse handlers are wired here; the other
            // control events are wired in InitializeComponent.
            btnOK.Click += new EventHandler(btnOK_Click);

            //Load the dataset here
            if (DataSourceFactory.GetDataSourceWorkspace() != null)
            {
                // surveydict must be filled before any dataset is selected, because
                // cbDataset_SelectedIndexChanged looks the survey up in it.
                surveydict = DataSourceFactory.GetDataSourceWorkspace().GetSurveyDictionaryByID();
                // The first entry is the enum default and is passed with the three named types to
                // choose which dataset kinds fill the combo.
                SystemInfoType[] sysinfotype = { default(SystemInfoType), SystemInfoType.AssayResultLeveling, SystemInfoType.MergeData, SystemInfoType.SurveyFeature };
                systemobjdict = DataSourceFactory.GetDataSourceWorkspace().LoadDatasetComboBox(cbDataset, sysinfotype);
                cbDataset.UpdateDropDownWidth();
            }

            // Change events raised by the defaults below do not query data, because UpdateView
            // returns while stateflag is false.
            stateflag = false;

            // some default options
            txtMain.Text = "Box Plot";
            chkPlotMean.Checked = true;
            checkBoxControlLog.Checked = true;
            rb25.Checked = true;

            //wire up GUI events
            panelCenter.Paint += new System.Windows.Forms.PaintEventHandler(panelCenter_Paint);
            // Moving over a box shows that group's statistics in the status strip; leaving the
            // panel clears them.
            panelCenter.MouseMove += new MouseEventHandler(panelCenter_MouseMove);
            panelCenter.MouseLeave += new EventHandler(panelCenter_MouseLeave);

            panelGraph.Paint += new PaintEventHandler(panelGraph_Paint);
        }

        /// <summary>
        /// Opens a stored graph. Selecting its dataset inside the CurrentState setter raises
        /// cbDataset_SelectedIndexChanged, which loads fields through LoadData before the stored
        /// lists replace them.
        /// </summary>
        public BoxplotAnalysisGUI(IApplication app, IMxDocument mxDoc, SystemObj systemobj, IFeatureWorkspace ifeatureworkspace)
            : this()
        {
            this.systemObj = systemobj;
            m_mxDoc = mxDoc;
            m_application = app;
            this.ifeatureworkspace = ifeatureworkspace;

            //Load current state of boxplot
            CurrentState = systemObj;
            // The store check box becomes a remove option, unchecked by default, so OK overwrites
            // the stored settings unless the user ticks it.
            chkStoreGraph.Text = "Remove graph stored with dataset";
            chkStoreGraph.Checked = false;
        }

        //Constructors for calls from GF Assay
        public BoxplotAnalysisGUI(IApplication app, IMxDocument mxDoc, string tablename, IFeatureWorkspace ifeatureworkspace)
            : this()
        {
            // Works on a plain feature class without the dataset combo; the assay and grouping
            // lists come straight from the feature class schema.
            m_mxDoc = mxDoc;
            this.survey = null;
            this.tablename = tablename;
            this.m_application = app;
            this.ifeatureworkspace = ifeatureworkspace;

            // The datasets loaded by the shared constructor are dropped and the combo disabled, so
            // this table stays the only source.
            cbDataset.Items.Clear();
            cbDataset.Enabled = false;
            // Storing is hidden because there is no survey to attach a stored graph to.
            chkStoreGraph.Enabled = false;
            chkStoreGraph.Visible = false;

            assayfielddict.Clear();
            cbField.Items.Clear();
            cbCategorizationField.Items.Clear();

            stateflag = false;

            IFeatureClass ifeatureclass = ifeatureworkspace.OpenFeatureClass(tablename);
            IFields ifields = ifeatureclass.Fields;
            // Each remaining field goes to the assay list if it is numeric or to the grouping list
            // if it is text, and the OID field name is recorded for the query.
            for (int i = 0; i < ifields.FieldCount; i++)
            {
                IField ifield = ifields.get_Field(i);
                if (ifield.Type == esriFieldType.esriFieldTypeOID)
                {
                    featureIDName = ifield.Name;
                }
                // Identifier and coordinate fields are excluded from both lists; the comparison is
                // case-sensitive, unlike the lithology test below.
                if (!ifield.Name.Equals("SampleID") && !ifield.Name.Equals("ObjectID") && !ifield.Name.Equals("SurveyID") && !ifield.Name.Equals("BatchID") && !ifield.Name.Equals("X") && !ifield.Name.Equals("Y") && !ifield.Name.Equals("Z"))
                {
                    // Double, single, integer and small integer fields count as assay fields;
                    // other numeric types are ignored.
                    if (ifield.Type == esriFieldType.esriFieldTypeDouble || ifield.Type == esriFieldType.esriFieldTypeSingle || ifield.Type == esriFieldType.esriFieldTypeInteger || ifield.Type == esriFieldType.esriFieldTypeSmallInteger)
                    {
                        assayfielddict.Add(ifield.Name, ifield.Name);
                        // Every numeric field read directly from a feature class is assumed
                        // log-distributed, so the log axis starts on.
                        assaylogdict.Add(ifield.Name, true);// 读取时均设为指数分布
                        cbField.Items.Add(ifield.Name);
                    }

                    if (ifield.Type == esriFieldType.esriFieldTypeString)
                    {
                        // A lithology field is put first so it becomes the default grouping.
                        if (ifield.Name.ToLower().Equals("lithology"))
                        {
                            cbCategorizationField.Items.Insert(0, ifield.Name);
                        }
                        else
                        {
                            cbCategorizationField.Items.Add(ifield.Name);
                        }
                    }
                }
            }
            cbField.UpdateDropDownWidth();
            cbCategorizationField.UpdateDropDownWidth();
            if (cbField.Items.Count > 0)
            {
                cbField.SelectedIndex = 0;//显示所有元素
            }
            else
            {
                MessageBoxGUI.Show(null, "Operation of boxplot analysis stopped.", "Unable to find assay fields.", "",
                    null, MessageType.Error);
                // stateflag is set so painting shows the invalid-data message instead of an empty
                // panel.
                stateflag = true;
                isValidData = false;
                return;
            }

            // If a lithology field exists it is at index 0 here, because of the insert above.
            if (cbCategorizationField.Items.Count > 0)
            {
                cbCategorizationField.SelectedIndex = 0;//显示所有元素
            }

            // UpdateView is called by hand because selections were made while stateflag was false,
            // when change events do nothing.
            stateflag = true;
            UpdateView();
        }

        public BoxplotAnalysisGUI(IApplication app, Survey survey, string tablename, IFeatureWorkspace ifeatureworkspace)
            : this()
        {
            // Picks the dataset whose name matches tablename. That selection raises
            // cbDataset_SelectedIndexChanged, which loads the fields and draws the plot. m_mxDoc
            // stays null here, so plot-to-layout does nothing.
            this.survey = survey;
            this.tablename = tablename;
            this.m_application = app;
            this.ifeatureworkspace = ifeatureworkspace;

            if (survey != null && !string.IsNullOrEmpty(tablename))
            {
                List<SystemObj> systemobjlist = DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRefID(survey.ID);
                foreach (SystemObj sysobj in systemobjlist)
                {
                    if (sysobj.RefType == SystemInfoType.SurveyCoordinateSystem.ToString())
                    {
                        // Coordinate system entries are disposed and skipped.
                        sysobj.Dispose();
                        continue;
                    }

                    string sysobjname = sysobj.Name;
                    // Table and SystemObj names are compared without regard to case.
                    if (tablename.ToLower().Equals(sysobjname.ToLower()))
                    {
                        //combobox显示的name
                        string comboboxitemname = sysobj.Description + "-" + survey.Name;
                        // Only the first combo entry with this text is selected.
                        for (int i = 0; i < cbDataset.Items.Count; i++)
                        {
                            if (cbDataset.Items[i].ToString().Equals(comboboxitemname))
                            {
                                cbDataset.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // Set when a merged dataset was found, so the fallback below is skipped.
                bool flag = false;

                for (int i = 0; i < cbDataset.Items.Count; i++)
                {
                    string itemstr = cbDataset.Items[i].ToString();
                    // Without a survey, the first merged dataset is preferred, falling back to the
                    // first dataset.
                    SystemObj sysobj = systemobjdict[itemstr];
                    if (sysobj.RefType.Equals(SystemInfoType.MergeData.ToString()))
                    {
                        cbDataset.SelectedIndex = i;
                        flag = true;
                        break;
                    }
                }

                // With no merged dataset the first entry is used; an empty combo leaves nothing
                // selected.
                if (!flag && cbDataset.Items.Count > 0)
                {
                    cbDataset.SelectedIndex = 0;
                }
            }
        }

        //Constructors for calls from GF Analysis
        public BoxplotAnalysisGUI(IApplication app, IMxDocument mxDoc, Survey survey, string tablename, IFeatureWorkspace ifeatureworkspace)
            : this()
        {
            // Same selection as the survey constructor above, but it also keeps the map document
            // for plotting to the layout. Coordinate-system entries are not skipped in the loop
            // but released afterwards.
            this.m_mxDoc = mxDoc;
            this.survey = survey;
            this.tablename = tablename;
            this.m_application = app;
            this.ifeatureworkspace = ifeatureworkspace;

            if (survey != null && !string.IsNullOrEmpty(tablename))
            {
                List<SystemObj> systemobjlist = DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRefID(survey.ID);
                foreach (SystemObj sysobj in systemobjlist)
                {
                    // Coordinate-system entries take part in the name comparison here as well.
                    string sysobjname = sysobj.Name;
                    if (tablename.ToLower().Equals(sysobjname.ToLower()))
                    {
                        //combobox显示的name
                        string comboboxitemname = sysobj.Description + "-" + survey.Name;
                        for (int i = 0; i < cbDataset.Items.Count; i++)
                        {
                            if (cbDataset.Items[i].ToString().Equals(comboboxitemname))
                            {
                                cbDataset.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                }

                // Releases the looked-up objects except those of the given type.
                ConfigurationUtil.ReleaseSystemObj(systemobjlist, SystemInfoType.SurveyCoordinateSystem);
            }
            else
            {
                // Any exception while picking the default dataset, such as a combo text missing
                // from systemobjdict, is swallowed and the dialog opens with whatever was selected
                // by then.
                try
                {
                    bool flag = false;

                    for (int i = 0; i < cbDataset.Items.Count; i++)
                    {
                        string itemstr = cbDataset.Items[i].ToString();
                        SystemObj sysobj = systemobjdict[itemstr];
                        if (sysobj.RefType.Equals(SystemInfoType.MergeData.ToString()))
                        {
                            cbDataset.SelectedIndex = i;
                            flag = true;
                            break;
                        }
                    }

                    if (!flag && cbDataset.Items.Count > 0)
                    {
                        cbDataset.SelectedIndex = 0;
                    }
                }
                catch { }
            }
        }
        #endregion
        #region Public Properties

        /// <summary>
        /// Identifier of this dialog instance, built from the random suffix of guiid.
        /// </summary>
        public string CurrentGUI
        {
            get { return guiid; }
        }

        /// <summary>
        /// Survey data live in the data-source workspace; feature-class data live in the workspace
        /// passed to the constructor.
        /// </summary>
        public IWorkspace CurrentWorkspace
        {
            get
            {
                if (survey != null)
                {
                    return (IWorkspace)DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace;
                }
                else return (IWorkspace)this.ifeatureworkspace;
            }
        }

        /// <summary>
        /// Null when the dialog works on a plain feature class.
        /// </summary>
        public Survey CurrentSurvey
        {
            get { return survey; }
        }

        /// <summary>
        /// Name of the table currently plotted; it changes when another dataset is chosen.
        /// </summary>
        public string CurrentTable
        {
            get { return tablename; }
        }

        public string CurrentTableID
        {
            get
            {
                if (survey != null)
                {
                    // A survey table always uses OBJECTID; a plain feature class uses the OID
                    // field found when its fields were read.
                    return "OBJECTID";
                }
                else return featureIDName;
            }
        }

        /// <summary>
        /// The getter packs the dialog settings into a dictionary keyed by fixed strings; the
        /// setter reads the same keys, so renaming one breaks stored graphs. The getter
        /// dereferences survey, so it needs a survey to be set.
        /// </summary>
        public SystemObj CurrentState
        {
            get
            {
                // The dictionary holds the live assayfielddict object, not a copy, along with
                // plain values read from the controls.
                Dictionary<string, object> tempdict = new Dictionary<string, object>();
                tempdict["survey"] = survey;
                tempdict["tablename"] = tablename;
                tempdict["assayfielddict"] = assayfielddict;
                // Grouping items are saved as strings in combo order, so the stored selected index
                // still points at the same field when they are restored.
                List<string> categorylist = new List<string>();
                for (int i = 0; i < cbCategorizationField.Items.Count; i++)
                {
                    categorylist.Add(cbCategorizationField.Items[i].ToString());
                }
                tempdict["categoryitems"] = categorylist;
                // Selections are stored as indexes, not names, so they depend on the restored item
                // order.
                tempdict["selectedfieldindex"] = cbField.SelectedIndex;
                tempdict["selectedcategoryfieldindex"] = cbCategorizationField.SelectedIndex;
                // Only the 20% button is stored; the setter derives the 25% button from it.
                tempdict["rb20"] = rb20.Checked;
                tempdict["plotmean"] = chkPlotMean.Checked;
                tempdict["plotoutliers"] = checkBoxPlotOutliers.Checked;
                tempdict["whiskertype"] = minMaxType;
                tempdict["main"] = txtMain.Text;
                tempdict["log"] = checkBoxControlLog.Checked;

                // ID 0 with empty name and description. btnOK_Click fills in the name before
                // creating, or the stored ID and name before updating.
                SystemObj sysobj = new SystemObj(0, string.Empty, string.Empty, tempdict, true, null, SystemInfoType.BoxplotGraph.ToString(), survey.ID, "table", tablename, DateTime.Now);
                return sysobj;
            }

            set
            {
                // The stored object must be the dictionary built by the getter; any other type
                // makes the cast throw.
                SystemObj sysobj = value;
                object obj = sysobj.SystemObject;
                Dictionary<string, object> tempdict = (Dictionary<string, object>)obj;
                // The dataset combo is reselected by matching its display text, description plus
                // "-" plus survey name, as built in AddSystemObjs.
                if (tempdict.ContainsKey("survey") && tempdict.ContainsKey("tablename"))
                {
                    survey = (Survey)tempdict["survey"];
                    tablename = (string)tempdict["tablename"];

                    // Looked-up objects are released after the loop, except coordinate-system
                    // entries.
                    List<SystemObj> systemobjlist = DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRefID(survey.ID);
                    foreach (SystemObj sysobjtemp in systemobjlist)
                    {
                        string sysobjname = sysobjtemp.Name;
                        if (tablename.ToLower().Equals(sysobjname.ToLower()))
                        {
                            //combobox显示的name
                            string comboboxitemname = sysobjtemp.Description + "-" + survey.Name;
                            for (int i = 0; i < cbDataset.Items.Count; i++)
                            {
                                if (cbDataset.Items[i].ToString().Equals(comboboxitemname))
                                {
                                    cbDataset.SelectedIndex = i;
                                    break;
                                }
                            }
                            // The outer loop stops at the first table match, unlike the
                            // constructors, which keep scanning.
                            break;
                        }
                    }
                    ConfigurationUtil.ReleaseSystemObj(systemobjlist, SystemInfoType.SurveyCoordinateSystem);
                }


                // The stored field map replaces any map filled by a data load triggered above, so
                // the assay list shows the saved fields.
                if (tempdict.ContainsKey("assayfielddict"))
                {
                    assayfielddict = (Dictionary<string, string>)tempdict["assayfielddict"];
                    cbField.Items.Clear();
                    if (assayfielddict.Count > 0)
                    {
                        // The keys, which are the display names, become the combo items.
                        System.Collections.IDictionaryEnumerator enumer = assayfielddict.GetEnumerator();
                        while (enumer.MoveNext())
                        {
                            string key = enumer.Key.ToString();
                            cbField.Items.Add(key);
                        }
                        cbField.UpdateDropDownWidth();
                    }
                }

                if (tempdict.ContainsKey("selectedfieldindex"))
                {
                    // Indexes are restored after the items they refer to; the stored index must
                    // still fit the restored list or the assignment throws.
                    cbField.SelectedIndex = (int)tempdict["selectedfieldindex"];
                }

                if (tempdict.ContainsKey("categoryitems"))
                {
                    List<string> categorylist = (List<string>)tempdict["categoryitems"];
                    cbCategorizationField.Items.Clear();
                    foreach (string temp in categorylist)
                    {
                        cbCategorizationField.Items.Add(temp);
                    }
                    cbCategorizationField.UpdateDropDownWidth();
                }

                if (tempdict.ContainsKey("selectedcategoryfieldindex"))
                {
                    cbCategorizationField.SelectedIndex = (int)tempdict["selectedcategoryfieldindex"];
                }

                if (tempdict.ContainsKey("rb20"))
                {
                    rb20.Checked = (bool)tempdict["rb20"];
                }
                // Only the 20% state is stored, so the 25% button is always set to the opposite.
                rb25.Checked = !rb20.Checked;

                if (tempdict.ContainsKey("plotmean"))
                {
                    chkPlotMean.Checked = (bool)tempdict["plotmean"];
                }
                if (tempdict.ContainsKey("plotoutliers"))
                {
                    checkBoxPlotOutliers.Checked = (bool)tempdict["plotoutliers"];
                }
                else
                {
                    // Settings stored without the outlier key default to drawing outliers.
                    checkBoxPlotOutliers.Checked = true;
                }

                if (tempdict.ContainsKey("whiskertype"))
                {
                    minMaxType = (DataAnalysisObj.BoxWhiskerMinMax)tempdict["whiskertype"];
                }
                else
                {
                    minMaxType = DataAnalysisObj.BoxWhiskerMinMax.MinMax;
                }

                // Checking the matching radio button raises its handler, which sets minMaxType
                // again and calls UpdateView once stateflag is true.
                if (minMaxType == DataAnalysisObj.BoxWhiskerMinMax.MinMax)
                {
                    radioButtonMinMax.Checked = true;
                }
                else if (minMaxType == DataAnalysisObj.BoxWhiskerMinMax.IQR)
                {
                    radioButtonIQR.Checked = true;
                }
                else if (minMaxType == DataAnalysisObj.BoxWhiskerMinMax.StdDev)
                {
                    radioButtonStdDev.Checked = true;
                }
                else if (minMaxType == DataAnalysisObj.BoxWhiskerMinMax.NineToNinetyOne)
                {
                    radioButtonNineToNinetyOne.Checked = true;
                }
                else if (minMaxType == DataAnalysisObj.BoxWhiskerMinMax.TwoToNinetyEight)
                {
                    radioButtonTwoToNinetyEight.Checked = true;
                }

                // The log state is restored after the assay selection, so the stored choice wins
                // over the assay default that cbField_SelectedIndexChanged applies.
                if (tempdict.ContainsKey("log"))
                {
                    checkBoxControlLog.Checked = (bool)tempdict["log"];
                }

                // stateflag is set only after every control has been restored, so the many change
                // events above do not query the data on partial settings.
                stateflag = true;
                UpdateView();

                // The title is restored after UpdateView because UpdateView overwrites it.
                if (tempdict.ContainsKey("main"))
                {
                    txtMain.Text = (string)tempdict["main"];
                }

                // The restored title only affects panelGraph, so only that panel is repainted
                // here.
                panelGraph.Invalidate();
            }
        }
        #endregion
        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (panelBGBitmap != null)
            {
                panelBGBitmap.Dispose();
            }

            // The background bitmap is disposed on every call, also when finalising.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Registers each object under the combo text description-surveyname. A repeated text
        /// replaces the earlier map entry but still adds a second combo item.
        /// </summary>
        private void AddSystemObjs(List<SystemObj> sysobjlist, Survey s)
        {
            foreach (SystemObj sysobj in sysobjlist)
            {

                string name = sysobj.Description + "-" + s.Name;
                systemobjdict[name] = sysobj;
                cbDataset.Items.Add(name);
            }
        }


        /// <summary>
        /// Hides the store graph check box
        /// </summary>
        public void HideStoreGraphCheckBox()
        {
            // Once the box is disabled, btnOK_Click skips all storing and only closes the dialog.
            this.chkStoreGraph.Enabled = false;
            this.chkStoreGraph.Visible = false;
        }
        /// <summary>
        /// Get the definition query from arcmap project
        /// </summary>
        /// <returns></returns>
        private string GetDefinitionQuery()
        {
            // Returns an empty string, meaning no filter, when the workspace or the application is
            // missing.
            string definitionquery = "";
            if (this.ifeatureworkspace != null && this.m_application != null)
            {
                IWorkspace iworkspace = this.ifeatureworkspace as IWorkspace;
                // The layer is found by table name within this workspace.
                IFeatureLayer featurelayer = ConfigurationUtil.FindIFeatureLayer(this.m_application, this.tablename, iworkspace);
                definitionquery = GetDefinitionQuery(featurelayer);
            }
            return definitionquery;
        }

        private string GetDefinitionQuery(IFeatureLayer ifeaturelayer)
        {
            // An empty expression is returned when no matching layer was found.
            if (ifeaturelayer != null)
            {
                IFeatureLayerDefinition2 featurelayerdefinition2 = ifeaturelayer as IFeatureLayerDefinition2;
                return featurelayerdefinition2.DefinitionExpression;
            }
            return "";
        }


        /// <summary>
        /// Rebuilds the assay and grouping lists for the current survey and table, selects the
        /// first of each, then draws once.
        /// </summary>
        private void LoadData()
        {
            try
            {
                assayfielddict.Clear();
                assaylogdict.Clear();
                // stateflag stays false while the combos are refilled so their change events do
                // not rebuild the view on partial data.
                cbField.Items.Clear();
                cbCategorizationField.Items.Clear();
                stateflag = false;
                isValidData = false;

                // Each sub-assay supplies a display name, a column name and a log flag.
                List<Assay> assaylist = (DataSourceFactory.GetDataSourceWorkspace()).GetSubAssayOfSurvey(survey, tablename);
                foreach (Assay assay in assaylist)
                {
                    // A duplicate assay name makes Add throw; the catch below then reports the
                    // load as failed.
                    assayfielddict.Add(assay.Name, assay.FieldName);
                    assaylogdict.Add(assay.Name, assay.IsLogArithmicDist);
                    cbField.Items.Add(assay.Name);
                }
                cbField.UpdateDropDownWidth();


                // Grouping fields come from the sample attributes of the first element, and only
                // text-typed attributes qualify.
                Element element = (DataSourceFactory.GetDataSourceWorkspace()).GetFirstAssayElementOfSurvey(survey, tablename);

                if (element != null)
                {
                    Dictionary<string, SampleAttributeObj> sampleattributedict = element.SampleAttributes;
                    System.Collections.IDictionaryEnumerator enumer = (System.Collections.IDictionaryEnumerator)sampleattributedict.GetEnumerator();
                    while (enumer.MoveNext())
                    {
                        SampleAttributeObj temp = (SampleAttributeObj)enumer.Value;
                        if (temp.DataType == typeof(string))
                        {
                            if (temp.Name.ToLower().Equals("lithology"))
                            {
                                cbCategorizationField.Items.Insert(0, temp.Name);
                            }
                            else
                            {
                                cbCategorizationField.Items.Add(temp.Name);
                            }
                        }
                        cbCategorizationField.UpdateDropDownWidth();
                    }
                    if (cbCategorizationField.Items.Count > 0)
                    {
                        // Selecting a grouping field raises UpdateView, which does nothing yet
                        // because stateflag is still false.
                        cbCategorizationField.SelectedIndex = 0;
                    }
                    else
                    {

                        // With an element but no text attribute the method returns with stateflag
                        // false, so the plot shows the no-data message.
                        return;
                    }

                }

                if (cbField.Items.Count > 0)
                {
                    // Selecting the first assay raises cbField_SelectedIndexChanged, which sets
                    // the log box from that assay; the UpdateView inside it still returns early.
                    cbField.SelectedIndex = 0;//显示所有元素
                }
                else
                {
                    MessageBoxGUI.Show(null, "Operation of boxplot analysis stopped.",
                        "Unable to find assay fields.", "", null,
                        MessageType.Error);
                    stateflag = true;
                    isValidData = false;
                    return;
                }
                // The explicit UpdateView below is what actually draws, since the selections above
                // were made while updates were suppressed.
                stateflag = true;
                UpdateView();
            }
            catch (Exception ex)
            {
                // A failure before the final UpdateView leaves stateflag false, so the plot area
                // shows the no-data message.
                MessageBoxGUI.Show(null,
                    "Operation of load data process of Box Plot analysis failed.",
                    "", "", ex.Message + ex.StackTrace,
                    MessageType.Error);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The store checkbox means different things: opened from stored settings it is
            // labelled remove and deletes them; otherwise checked creates a new stored graph.
            // Unchecked with stored settings overwrites them with the current state under the same
            // ID and name.
            if (chkStoreGraph.Enabled)
            {
                if (chkStoreGraph.Checked)
                {
                    if (systemObj != null)
                    {
                        //Delete the previous state
                        if (DataSourceFactory.GetDataSourceWorkspace().SystemObjExists(systemObj))
                        {
                            DataSourceFactory.GetDataSourceWorkspace().DeleteSystemObj(systemObj);
                        }
                    }
                    else
                    {
                        // A new entry is created only when both an assay and a grouping field are
                        // selected.
                        if (cbField.SelectedItem != null && cbCategorizationField.SelectedItem != null)
                        {
                            SystemObj newSysObj = null;
                            try
                            {
                                newSysObj = CurrentState;
                                // The stored name is built by GetContextMenuItem from the assay
                                // and grouping names, e.g. "Cu-lithology" as the base text.
                                newSysObj.Name = ConfigurationUtil.GetContextMenuItem(survey, SystemInfoType.BoxplotGraph, cbField.SelectedItem.ToString() + "-" + cbCategorizationField.SelectedItem.ToString());
                                DataSourceFactory.GetDataSourceWorkspace().CreateSystemObj(newSysObj);
                            }
                            finally
                            {
                                if (newSysObj != null)
                                {
                                    // The new state object is disposed even if creating the stored
                                    // entry fails.
                                    newSysObj.Dispose();
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (systemObj != null)
                    {
                        // The stored entry is overwritten only if it still exists under its ID.
                        if (DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByID(systemObj.ID) != null)
                        {
                            SystemObj newSysObj = null;
                            newSysObj = CurrentState;
                            newSysObj.ID = systemObj.ID;
                            newSysObj.Name = systemObj.Name;
                            DataSourceFactory.GetDataSourceWorkspace().UpdateSystemObj(newSysObj);
                        }

                    }
                }
            }

            // The dialog closes with OK whichever storing branch ran, including none.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Returns the pixel length of the longest group label as drawn vertically, or 0 when there
        /// are no groups. Empty keys are measured as "(none)" to match the drawn text.
        /// </summary>
        private int GetVerticalTextHeight(Graphics graphics)
        {
            StringFormat format = new StringFormat();
            format.FormatFlags = StringFormatFlags.DirectionVertical;

            System.Collections.IDictionaryEnumerator enumer = categorizedelementdict.GetEnumerator();
            int maxheight = 0;
            while (enumer.MoveNext())
            {
                string key = (string)enumer.Key;
                if (key.Length == 0)
                {
                    key = "(none)";
                }
                // With DirectionVertical the label height on screen is its measured horizontal
                // width, so Width is read here.
                var heightone = (int)graphics.MeasureString(key, this.Font).Width;
                if (heightone > maxheight)
                {
                    maxheight = heightone;
                }
            }

            return maxheight;
        }


        /// <summary>
        /// panelGraph shows the title, axes, ticks and group labels; the boxes come from the cached
        /// bitmap of panelCenter.
        /// </summary>
        private void panelGraph_Paint(object sender, PaintEventArgs e)
        {
            DrawGraph(e.Graphics);
        }

        /// <summary>
        /// Draws the title, axis ticks and labels, both axis lines and group names around
        /// panelCenter, in panelGraph coordinates or on a metafile of the same size.
        /// </summary>
        private void DrawGraph(Graphics graphics)
        {
            Font f = new Font("Arial", 12, FontStyle.Bold);
            Pen p = new Pen(Color.Black, 3);
            try
            {
                int marginspace = 5;
                SizeF size = graphics.MeasureString(txtMain.Text, f);
                // The title is centred over panelCenter horizontally and placed 10 pixels from the
                // top.
                Point mainTextDrawPoint = new Point(panelCenter.Location.X + panelCenter.Width / 2 - (int)(size.Width / 2), marginspace * 2);
                graphics.ResetTransform();
                graphics.TranslateTransform(mainTextDrawPoint.X, mainTextDrawPoint.Y);
                graphics.RotateTransform(0);
                // The title is drawn before the early returns below, so it shows even when there
                // is no data.
                graphics.DrawString(txtMain.Text, f, Brushes.Black, 0, 0);

                if (!stateflag)
                {
                    return;
                }

                if (!isValidData)
                {
                    return;
                }

                // With no groups there is nothing to label, and SetupBoxes would divide by zero.
                if (categorizedelementdict.Count == 0)
                    return;

                graphics.ResetTransform();

                // Labels use right-to-left formatting by default, or vertical text when the
                // vertical label box is ticked.
                StringFormat format = new StringFormat();
                format.FormatFlags = StringFormatFlags.DirectionRightToLeft;

                if (checkBoxPlotLabelsVertically.Checked)
                    format.FormatFlags = StringFormatFlags.DirectionVertical;

                int tickwidth = 5;
                // panelCenter.Bottom is in panelGraph coordinates, matching where the plot bitmap
                // is shown.
                bottomYPixel = panelCenter.Bottom;

                double incVal;
                // RescalePlot also sets minY, maxY and scaleY, which GetYPixelFromValue uses
                // below.
                RescalePlot(out incVal);
                if (checkBoxControlLog.Checked)
                {
                    // Log ticks start at minY and step by minY for the first decade; when countint
                    // is back at 1 the increment is multiplied by ten, so a minY of 1 yields ticks
                    // 1,2..9,10,20..90,100 and so on.
                    double inc = minY / 10;
                    double val = minY;
                    int countint = 1;
                    // Ticks start at panelCenter's left edge and extend tickwidth pixels into the
                    // margin on the left.
                    Point pOld = new Point(panelCenter.Location.X, GetYPixelFromValue(val));
                    while (val <= maxY)
                    {
                        if (val >= minY)//for log-plot,值小于最小值不用绘制line
                        {
                            graphics.DrawLine(Pens.Black, pOld, new Point(pOld.X - tickwidth, pOld.Y));
                            // Only the first tick of each decade is labelled, unless the axis
                            // spans exactly one decade, in which case every tick is labelled.
                            if (countint == 1 || maxY == minY * 10)
                            {
                                // The label is right-aligned to the tick by subtracting its width
                                // and centred on it vertically.
                                graphics.DrawString(val.ToString(), this.Font, Brushes.Black,
                                                    new PointF(
                                                     pOld.X - tickwidth - graphics.MeasureString(val.ToString(), this.Font).Width,
                                                     pOld.Y - this.Font.Height / 2));
                            }
                        }

                        if (countint == 1)
                        {
                            inc = inc * 10;
                        }
                        val += inc;
                        countint++;
                        // countint cycles 1..9 so the increment grows tenfold exactly once per
                        // decade.
                        if (countint == 10)
                        {
                            countint = 1;
                        }
                        pOld = new Point(panelCenter.Location.X, GetYPixelFromValue(val));
                    }
                }
                else
                {
                    // A zero or negative increment from NicerScale would make this loop never end,
                    // so the linear ticks are skipped in that case.
                    if (incVal > 0)//step increment必须大于0
                    {
                        // Example: minY 0, incVal 10 and maxY 50 draw ticks at 0, 10, 20, 30, 40
                        // and 50.
                        double val = minY;
                        while (val <= maxY)
                        {
                            Point p1 = new Point(panelCenter.Location.X, GetYPixelFromValue(val));
                            graphics.DrawLine(Pens.Black, p1, new Point(p1.X - tickwidth, p1.Y));
                            graphics.DrawString(val.ToString(), this.Font, Brushes.Black, new PointF(p1.X - tickwidth - graphics.MeasureString(val.ToString(), this.Font).Width, p1.Y - this.Font.Height / 2));
                            val += incVal;
                        }
                    }
                }

                // The axis lines are drawn 3 pixels thick along the left and bottom edges of
                // panelCenter, over the plot bitmap.
                graphics.DrawLine(p, panelCenter.Location, new Point(panelCenter.Left, panelCenter.Bottom));
                graphics.DrawLine(p, new Point(panelCenter.Left, panelCenter.Bottom), new Point(panelCenter.Right, panelCenter.Bottom));

                // p0 is the centre of panelCenter's bottom edge, where the row of boxes is
                // centred.
                Point p0 = new Point(panelCenter.Left + panelCenter.Width / 2, panelCenter.Bottom);

                // The same layout as DrawCenter, so each label sits under its box.
                SetupBoxes();

                double pos = p0.X;
                // Offsets the first box so the whole row is centred on p0; with 4 boxes and a step
                // of 50 the first centre is 75 pixels left of the middle.
                pos -= step * (boxcount - 1) / 2;

                System.Collections.IDictionaryEnumerator enumer = categorizedelementdict.GetEnumerator();

                while (enumer.MoveNext())
                {
                    // The box centre is rounded to the nearest pixel.
                    int x = (int)(pos + 0.5);
                    string cat = (string)enumer.Key;
                    if (cat.Length == 0)
                    {
                        cat = "(none)";
                    }

                    if (checkBoxPlotLabelsVertically.Checked)
                    {
                        // A vertical label is centred using its measured height, since its text
                        // runs downwards.
                        graphics.DrawString(cat, Font, Brushes.Black, new Point(x - (int)(graphics.MeasureString(cat, this.Font).Height / 2f), p0.Y + tickwidth), format);
                    }
                    else
                    {
                        graphics.DrawString(cat, Font, Brushes.Black, new Point(x - (int)(graphics.MeasureString(cat, this.Font).Width / 2f), p0.Y + tickwidth));
                    }
                    pos += step;
                }
            }
            catch (Exception ee)
            {
                // Exceptions are rethrown only in testing mode; otherwise drawing just stops where
                // it failed.
                if (ISys.bTestingSystemMode())
                    throw ee;
            }
            finally
            {
                // The font and pen are disposed after every call, whether drawing finished or not.
                f.Dispose();
                p.Dispose();
            }
        }

        private void panelCenter_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            // The plot is rendered once into a bitmap and reused on each repaint; any change that
            // affects the plot must dispose it and set it to null to force a redraw.
            if (panelBGBitmap == null)
            {
                //We can speed this up by creating a background bitmap that doesn't move
                //This prevents it from redrawing every time
                panelBGBitmap = new Bitmap(panelCenter.Width, panelCenter.Height, PixelFormat.Format24bppRgb);
                using (Graphics bmpGraphics = Graphics.FromImage(panelBGBitmap))
                {
                    bmpGraphics.Clear(Color.White);
                    this.DrawCenter(bmpGraphics, Point.Empty);
                }
            }
            // The bitmap is stretched to the panel size, so after a resize it is scaled until
            // ResizeEnd clears the cache.
            e.Graphics.DrawImage(panelBGBitmap, 0, 0, panelCenter.Width, panelCenter.Height);
        }

        /// <summary>
        /// On the log axis, values below minPositiveValue are raised to it before taking log10;
        /// e.g. 0.5 with a minimum of 1 gives log10(1) = 0.
        /// </summary>
        private double GetPlotValue(double rawValue, double minPositiveValue)
        {
            if (checkBoxControlLog.Checked)
            {
                if (rawValue < minPositiveValue)
                {
                    rawValue = minPositiveValue;
                }
                return Math.Log10(rawValue);
            }

            return rawValue;
        }

        /// <summary>
        /// Example: on the log axis with minY 1 and scaleY 0.01, the value 100 gives log10(100) = 2
        /// decades, so it sits 200 pixels above bottomYPixel; linearly, minY 0, scaleY 0.5 and
        /// value 50 give 100 pixels.
        /// </summary>
        private int GetYPixelFromValue(double rawValue)
        {
            if (checkBoxControlLog.Checked)
            {
                if (rawValue < minY)
                {
                    rawValue = minY;
                }
                // On the log axis the pixel offset is the number of decades above minY divided by
                // decades per pixel; values under minY are clamped to minY first so Log10 never
                // sees zero or a negative and they sit on the bottom edge.
                return bottomYPixel - (int)(Math.Log10(rawValue / this.minY) / scaleY);
            }
            else
            {
                // The linear offset can go below the bottom edge or above the top if the value
                // lies outside minY..maxY; nothing clamps it here.
                return bottomYPixel - (int)((rawValue - this.minY) / scaleY);
            }
        }
        /// <summary>
        /// Draws boxes, whiskers, means and outliers for every group in the order of
        /// categorizedelementdict, with centerpanellocation as the origin: Point.Empty for the
        /// cached bitmap, panelCenter.Location for the metafile.
        /// </summary>
        private void DrawCenter(Graphics graphics, Point centerpanellocation)
        {
            // Before data is loaded, or when the data fail the validity check, only a centred
            // message is drawn instead of the plot.
            if (!stateflag || !isValidData)
            {
                StringFormat format = new StringFormat();
                format.FormatFlags = StringFormatFlags.NoWrap;
                format.Trimming = StringTrimming.EllipsisWord;
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                string invalidmsg;
                // Loaded-but-invalid data show the specific validity message; anything else shows
                // the generic one.
                if (stateflag && !isValidData)
                {
                    invalidmsg = this.invalidDataErrorMessage;
                }
                else
                {
                    invalidmsg = "No qualified data found";
                }

                Font f = new Font("Arial", 12, FontStyle.Bold);
                graphics.DrawString(invalidmsg, f, Brushes.Black, new RectangleF(0, 0, panelCenter.Width, panelCenter.Height), format);
                return;
            }

            graphics.ResetTransform();

            graphics.TranslateTransform(centerpanellocation.X, centerpanellocation.Y);
            // A thin dash-dot pen draws the whisker stems between the caps and the box.
            Pen p = new Pen(Color.DarkGray, 0.25f);
            p.DashStyle = DashStyle.DashDot;

            try
            {

                // For the bitmap the bottom of the plot is the panel height, since drawing starts
                // at its own origin; DrawGraph uses panelCenter.Bottom in panelGraph coordinates
                // instead.
                bottomYPixel = panelCenter.Height;

                var incVal = 0.0;

                RescalePlot(out incVal);

                // Only p0.X is used, which is the centre of the panel's width.
                Point p0 = new Point(panelCenter.Width / 2, panelCenter.Bottom);

                SetupBoxes();

                double pos = p0.X;

                // This is the same centring as in DrawGraph, so boxes line up with their labels.
                pos -= step * (boxcount - 1) / 2;

                System.Collections.IDictionaryEnumerator enumer = categorizedelementdict.GetEnumerator();

                while (enumer.MoveNext())
                {
                    string cat = (string)enumer.Key;
                    List<double> data = (List<double>)enumer.Value;

                    int x = (int)(pos + 0.5);
                    // data holds whisker low, box low, median, box high and whisker high at
                    // indexes 0 to 4, as returned by GetBoxWhiskerWithPercentiles.
                    Point pMin = new Point(x, GetYPixelFromValue(data[0]));
                    // The lower whisker cap is boxtop pixels wide.
                    graphics.DrawLine(Pens.Black, new Point(pMin.X - boxtop / 2, pMin.Y), new Point(pMin.X + boxtop / 2, pMin.Y));

                    Point pLowerQuartile = new Point(x, GetYPixelFromValue(data[1]));
                    graphics.DrawLine(p, pMin, pLowerQuartile);//画pMin和pLowerQuartile线

                    Point pMedian = new Point(x, GetYPixelFromValue(data[2]));
                    // The median line spans the full box width.
                    graphics.DrawLine(Pens.Black, new Point(pMedian.X - boxwidth / 2, pMedian.Y), new Point(pMedian.X + boxwidth / 2, pMedian.Y));

                    Point pUpperQuartile = new Point(x, GetYPixelFromValue(data[3]));
                    // The rectangle height is measured from the upper box edge down to the lower
                    // one, since screen Y grows downwards.
                    graphics.DrawRectangle(Pens.Black, pUpperQuartile.X - boxwidth / 2, pUpperQuartile.Y, boxwidth, pLowerQuartile.Y - pUpperQuartile.Y);

                    Point pMax = new Point(x, GetYPixelFromValue(data[4]));
                    graphics.DrawLine(p, pMax, pUpperQuartile);//画pMax和pUpperQuartile线

                    graphics.DrawLine(Pens.Black, new Point(pMax.X - boxtop / 2, pMax.Y), new Point(pMax.X + boxtop / 2, pMax.Y));


                    if (chkPlotMean.Checked)
                    {
                        // The mean comes from the raw group values, not from the whisker list.
                        Point pMean = new Point(x, GetYPixelFromValue(categorizedelementmeandict[cat]));
                        graphics.DrawLine(Pens.Red, new Point(pMean.X - 4, pMean.Y), new Point(pMean.X + 4, pMean.Y));
                        graphics.DrawLine(Pens.Red, new Point(pMean.X, pMean.Y - 4), new Point(pMean.X, pMean.Y + 4));
                    }

                    // Outliers are drawn as small red circles, and extreme outliers as red stars
                    // of four crossing lines.
                    if (checkBoxPlotOutliers.Checked)
                    {
                        List<double> outlierList = outlierdict[cat];
                        List<double> extremeOutlierList = extremeOutlierdict[cat];

                        foreach (double outlier in outlierList)
                        {
                            var outlierValue = (double)outlier;
                            // Outliers outside the rounded axis range are skipped so they are not
                            // drawn over the axis labels or off the panel.
                            if (outlierValue < minY || outlierValue > maxY) continue;    //bypass if outside plot range
                            Point pOutlier = new Point(x, GetYPixelFromValue(outlierValue));
                            graphics.DrawEllipse(Pens.Red, pOutlier.X - 2, pOutlier.Y - 2, 4, 4);
                        }

                        foreach (double extremeoutlier in extremeOutlierList)
                        {
                            var outlierValue = (double)extremeoutlier;
                            if (outlierValue < minY || outlierValue > maxY) continue;    //bypass if outside plot range
                            Point pOutlier = new Point(x, GetYPixelFromValue(outlierValue));
                            // Four short lines through the point form the star marker.
                            graphics.DrawLine(Pens.Red, pOutlier.X - 2, pOutlier.Y - 2, pOutlier.X + 2, pOutlier.Y + 2);
                            graphics.DrawLine(Pens.Red, pOutlier.X - 3, pOutlier.Y, pOutlier.X + 3, pOutlier.Y);
                            graphics.DrawLine(Pens.Red, pOutlier.X - 2, pOutlier.Y + 2, pOutlier.X + 2, pOutlier.Y - 2);
                            graphics.DrawLine(Pens.Red, pOutlier.X, pOutlier.Y - 3, pOutlier.X, pOutlier.Y + 3);
                        }
                    }

                    // Advancing by step keeps the boxes in dictionary order from left to right.
                    pos += step;
                }
            }
            catch (Exception ee)
            {
                if (ISys.bTestingSystemMode())
                    throw ee;
            }
            finally
            {
                p.Dispose();
            }
        }

        /// <summary>
        /// Sets minY, maxY and scaleY from the overall statistics. incVal returns the linear tick
        /// step from NicerScale, which the log tick loop in DrawGraph does not use.
        /// </summary>
        private void RescalePlot(out double incVal)
        {
            maxY = dataanalysisobj.GetMaximum();
            minY = dataanalysisobj.GetMinimum();

            int digitsToRight;
            // NicerScale adjusts minY and maxY by reference and supplies the tick increment.
            AnalysisUtils.NicerScale(ref minY, ref maxY, out incVal, out digitsToRight);
            // scaleY is the data units per pixel for the linear axis; the log branch below
            // replaces it with decades per pixel, so GetYPixelFromValue must use the same checkbox
            // state as the last RescalePlot call or boxes land at the wrong height.
            scaleY = (double)(this.maxY - this.minY) / panelCenter.Height;

            if (checkBoxControlLog.Checked)
            {
                // The log range starts from the smallest positive value, so zeros and negatives do
                // not pull the axis down.
                double minimumVal = dataanalysisobj.GetMinimumPositiveValue();
                //calculate log of min value, rounded down
                minY = Math.Pow(10, Math.Floor(Math.Log10(minimumVal)));

                //calculate log of max value, rounded up
                maxY = Math.Pow(10, Math.Ceiling(Math.Log10(maxY)));

                //limit min to 3 decades from max
                if (minY < (0.001 * maxY))
                {
                    minY = 0.001 * maxY;
                }

                // Example: minY 1, maxY 1000 and a 300-pixel panel give 3/300 = 0.01 decades per
                // pixel.
                scaleY = Math.Log10(maxY / minY) / panelCenter.Height;
            }
        }

        /// <summary>
        /// Base sizes are a 40-pixel box, 10-pixel padding, a 60-pixel scale area and 20-pixel
        /// whisker caps; they are reset on every call before any shrinking.
        /// </summary>
        private void SetupBoxes()
        {
            boxwidth = 40;
            boxpad = 10;
            boxbound = 60; //scale area
            boxtop = 20;
            boxcount = categorizedelementdict.Count;
            // The horizontal room left after the 60-pixel scale area is split evenly among the
            // boxes; boxcount is never zero here because DrawGraph and DrawCenter return or throw
            // before this when no groups exist.
            step = (double)(panelCenter.Width - boxbound) / boxcount;
            // Boxes are never spread wider than a box plus its padding, 50 pixels, so a few groups
            // stay grouped around the centre.
            if (step > boxwidth + boxpad)
            {
                step = boxwidth + boxpad;
            }
            else if (step < boxwidth + boxpad)
            {
                // When space is short, box, padding and cap widths shrink together to 90% of the
                // available step, e.g. a step of 25 gives a factor 0.45, a box width of 18 and
                // padding of 4.
                double stepinc = 0.9 * step / (boxwidth + boxpad);
                boxwidth = (int)(stepinc * boxwidth);
                boxpad = (int)(stepinc * boxpad);
                boxtop = (int)(stepinc * boxtop);
            }
            // Lower bounds keep very crowded plots drawable even though boxes may then overlap.
            if (boxwidth < 3) boxwidth = 3;
            if (boxtop < 5) boxtop = 5;
            if (boxpad < 1) boxpad = 1;
        }

        /// <summary>
        /// If the log box changes here, ForceReplotAll runs first; UpdateView then checks validity
        /// again under the new log setting.
        /// </summary>
        private void cbField_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string fieldname = cbField.SelectedItem.ToString();

            // The log setting follows each assay's stored distribution type; changing it fires
            // checkBoxControlLog_CheckedChanged, which clears the cached plot.
            if (checkBoxControlLog.Checked != assaylogdict[fieldname])
            {
                checkBoxControlLog.Checked = assaylogdict[fieldname];
            }
            UpdateView();
        }

        /// <summary>
        /// A new grouping field rebuilds every group from the table.
        /// </summary>
        private void cbCategorizationField_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateView();
        }

        /// <summary>
        /// Rebuilds every per-group collection from the table for the current assay and grouping
        /// fields, then drops the cached background bitmap so both panels repaint; does nothing
        /// while stateflag is false so combo boxes can be filled without triggering queries.
        /// </summary>
        private void UpdateView()
        {
            if (!stateflag)
            {
                return;
            }

            // Both combos must have a selection here; the names select the value column and the
            // grouping column.
            string chemicalelement = cbField.SelectedItem.ToString();
            string categorizationElement = cbCategorizationField.SelectedItem.ToString();

            List<string> fields = new List<string>();
            // Three columns are queried: the object ID, the assay column and the grouping field.
            fields.Add(featureIDName);
            fields.Add(assayfielddict[chemicalelement]);
            fields.Add(categorizationElement);

            Dictionary<string, List<double>> dict = new Dictionary<string, List<double>>();
            List<double> elementlist = new List<double>();

            // All per-group collections are cleared together so they keep the same keys;
            // DrawCenter and the mouse handler look a key up in each of them.
            categorizedelementdict.Clear();
            categorizedelementmeandict.Clear();
            outlierdict.Clear();
            extremeOutlierdict.Clear();
            boxplotlist.Clear();
            channellist.Clear();

            System.Data.DataTable dataTable = null;

            // The layer's definition query on the map is applied so the plot only uses the records
            // the layer shows.
            var definitionquery = GetDefinitionQuery();
            //遍历查询
            if (survey == null)
            {
                // A plain feature class is read through FeatureClassDao in the workspace given to
                // the constructor.
                FeatureClassDao featureClassDao = new FeatureClassDao(ifeatureworkspace, null);
                featureClassDao.tablename = tablename;
                dataTable = featureClassDao.GetSubSetOfTable(tablename, fields, definitionquery);
            }
            else
            {
                // Survey tables are read through the shared data-source workspace.
                dataTable = (DataSourceFactory.GetDataSourceWorkspace()).GetSubSetOfTable(tablename, fields, definitionquery);
            }

            foreach (DataRow row in dataTable.Rows)
            {
                // Null grouping values become an empty key; they are drawn as "(none)" and shown
                // as "[None]" in the status bar.
                string catCode = row[categorizationElement].ToString();
                double val = Convert.ToDouble(row[assayfielddict[chemicalelement]].ToString());
                // Every value also goes into elementlist, which sets the overall axis range and
                // validity.
                elementlist.Add(val);

                // Rows are grouped by the text of their grouping value, so values differing only
                // in case form separate groups.
                if (dict.ContainsKey(catCode))
                {
                    dict[catCode].Add(val);
                }
                else
                {
                    List<double> valList = new List<double>();
                    valList.Add(val);
                    dict.Add(catCode, valList);
                }
            }

            System.Collections.IDictionaryEnumerator enumer = dict.GetEnumerator();

            while (enumer.MoveNext())
            {
                string key = (string)enumer.Key;
                List<double> values = (List<double>)enumer.Value;
                //分箱操作
                DataAnalysisObj localData = new DataAnalysisObj(values);

                List<double> listoutliers = new List<double>();
                List<double> listextremeoutliers = new List<double>();

                // A group whose statistics throw is left out of every collection, so it neither
                // draws nor counts towards the box layout.
                try
                {
                    if (rb25.Checked)
                    {
                        // values is replaced by the box-whisker list; localData still holds the
                        // raw group values used for the mean.
                        values = localData.GetBoxWhiskerWithPercentiles(minMaxType, 25, 75, listoutliers, listextremeoutliers);
                    }
                    else
                    {
                        values = localData.GetBoxWhiskerWithPercentiles(minMaxType, 20, 80, listoutliers, listextremeoutliers);
                    }

                    boxplotlist.Add(values);
                    channellist.Add(key);
                    categorizedelementdict.Add(key, values);
                    categorizedelementmeandict.Add(key, localData.GetMean());
                    outlierdict.Add(key, listoutliers);
                    extremeOutlierdict.Add(key, listextremeoutliers);
                }
                catch
                {

                }
            }
            // Axis range and validity are taken from all values of the field together, not per
            // group, so every box shares one scale.
            dataanalysisobj = new DataAnalysisObj(elementlist);
            // Validity depends on the log setting, since a log axis needs positive values; the
            // message it returns is shown in the plot area when false.
            isValidData = dataanalysisobj.isValidData(checkBoxControlLog.Checked, out this.invalidDataErrorMessage);

            // Overwrites any title the user typed each time the view is rebuilt.
            txtMain.Text = string.Format("{0} Box Plot", chemicalelement);
            // The bitmap must be disposed and cleared here, otherwise panelCenter_Paint keeps
            // drawing the old plot.
            if (panelBGBitmap != null)
            {
                panelBGBitmap.Dispose();
            }
            panelBGBitmap = null;
            panelCenter.Invalidate();
            panelGraph.Invalidate();
        }

        /// <summary>
        /// Switching the box range raises this handler and rb20_CheckedChanged, so the view is
        /// rebuilt twice for each switch.
        /// </summary>
        private void rb25_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateView();

        }

        private void rb20_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateView();
        }

        /// <summary>
        /// Pressing Enter in the title box repaints the title without rebuilding the statistics.
        /// </summary>
        private void txtMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                panelGraph.Invalidate();
            }
        }

        /// <summary>
        /// Leaving the title box also repaints the title.
        /// </summary>
        private void txtMain_Leave(object sender, System.EventArgs e)
        {
            panelGraph.Invalidate();
        }

        /// <summary>
        /// Means are already computed, so only the cached plot is redrawn, without a new query.
        /// </summary>
        private void chkPlotMean_CheckedChanged(object sender, System.EventArgs e)
        {
            if (panelBGBitmap != null)
            {
                panelBGBitmap.Dispose();
                panelBGBitmap = null;
            }
            panelCenter.Invalidate();
        }

        /// <summary>
        /// Size changes repaint both panels but keep the cached bitmap until ResizeEnd.
        /// </summary>
        private void BoxplotAnalysisGUI_SizeChanged(object sender, System.EventArgs e)
        {
            panelCenter.Invalidate();
            panelGraph.Invalidate();
        }

        /// <summary>
        /// Create graphic
        /// </summary>
        /// <returns></returns>
        public Metafile CreateMetaFileObject()
        {
            // Renders the plot and its frame into an enhanced metafile the size of panelGraph, or
            // returns null if creation fails.
            MemoryStream stream = null;
            Metafile metafile = null;

            try
            {
                IntPtr pHdc = IntPtr.Zero;
                // The form's screen graphics supply the reference device context for the metafile.
                Graphics graphics = CreateGraphics();
                Graphics groupStatisticgraphics = null;
                try
                {
                    pHdc = graphics.GetHdc();
                    stream = new MemoryStream();

                    // The metafile covers the whole panelGraph area, so the plot area is drawn
                    // translated to panelCenter.Location to keep the same layout as on screen.
                    metafile = new Metafile(stream, pHdc,
                            panelGraph.ClientRectangle,
                            MetafileFrameUnit.Pixel);
                    groupStatisticgraphics = Graphics.FromImage(metafile);
                    // The plot area is drawn before the axes and title so the frame lines lie on
                    // top of it.
                    this.DrawCenter(groupStatisticgraphics, panelCenter.Location);
                    DrawGraph(groupStatisticgraphics);
                }
                finally
                {
                    if (groupStatisticgraphics != null)
                    {
                        groupStatisticgraphics.Dispose();
                    }

                    // The device context must be released before the Graphics that supplied it is
                    // disposed.
                    if (pHdc != IntPtr.Zero)
                    {
                        graphics.ReleaseHdc(pHdc);
                    }

                    graphics.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBoxGUI.Show(null, "Operation of histogram analysis stopped.",
                            "Unable to create vector graph",
                            "", ex.Message + ex.StackTrace,
                            MessageType.Error);
            }

            // Returns null when creation failed; the error has already been shown.
            return metafile;
        }

        /// <summary>
        /// Any failure, including one from the clipboard helper, shows the size message.
        /// </summary>
        private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Metafile metaFile = CreateMetaFileObject();
                //Post to clipboard
                ClipboardMetafileHelper.PutEnhMetafileOnClipboard(this.Handle, metaFile);
            }
            catch
            {
                MessageBox.Show("The Report is too large to copy to the clipboard. Reduce the number of assay elements in the report.", "Geochemistry Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Puts the metafile on the clipboard and pastes it into the page layout of the map
        /// document.
        /// </summary>
        private void plotGraphToLayoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens without a map document.
                if (m_mxDoc != null)
                {
                    // Switches to the page layout so the paste lands on the layout rather than the
                    // map.
                    m_mxDoc.ActiveView = (ESRI.ArcGIS.Carto.IActiveView)m_mxDoc.PageLayout;

                    Metafile metaFile = CreateMetaFileObject();
                    //Post to clipboard
                    ClipboardMetafileHelper.PutEnhMetafileOnClipboard(this.Handle, metaFile);

                    //Paste the clipboard content
                    ESRI.ArcGIS.ArcMapUI.EnhMetaFileClipboardFormatClass meta = new ESRI.ArcGIS.ArcMapUI.EnhMetaFileClipboardFormatClass();
                    // The paste reads the clipboard, so this call must follow putting the metafile
                    // on it.
                    meta.Paste(m_mxDoc);
                }
            }
            catch (Exception ex)
            {
                MessageBoxGUI.Show(null, "Failed to plot box plot graph to layout",
                             null, "Reducing the number of elements plotted may solve this problem",
                             MessageBoxGUI.MakeErrorMessage(ex),
                             MessageType.Error);
            }
        }

        private void cbDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sysobjdesc = cbDataset.SelectedItem.ToString();
            // Assumes every combo item has an entry in systemobjdict and that its RefID is in
            // surveydict; otherwise a KeyNotFoundException is thrown.
            SystemObj sysobj = systemobjdict[sysobjdesc];
            this.survey = surveydict[sysobj.RefID];
            this.tablename = sysobj.Name;
            // LoadData rebuilds both field lists for the new table and redraws.
            this.LoadData();
        }

        /// <summary>
        /// Drops the cached plot and repaints both panels without recomputing any statistics.
        /// </summary>
        private void ForceReplotAll()
        {
            if (panelBGBitmap != null)
            {
                panelBGBitmap.Dispose();
            }
            panelBGBitmap = null;
            panelCenter.Invalidate();
            panelGraph.Invalidate();
        }

        /// <summary>
        /// Rebuilds the cached bitmap at the final panel size once resizing is over.
        /// </summary>
        private void BoxplotAnalysisGUI_ResizeEnd(object sender, EventArgs e)
        {
            ForceReplotAll();
        }

        private void checkBoxPlotLabelsVertically_CheckedChanged(object sender, EventArgs e)
        {
            if (panelBGBitmap != null)
            {
                panelBGBitmap.Dispose();
            }
            panelBGBitmap = null;

            // Vertical labels need more room under the axis, so the plot area is made shorter by
            // how much the longest label exceeds two text lines, and taller again when switched
            // back.
            Graphics graphics = CreateGraphics();
            // Example: a 13-pixel line height gives a threshold of 26; a longest label of 70
            // pixels then shrinks the plot area by 44.
            int textheight = 2 * (int)graphics.MeasureString("test", this.Font).Height;
            int labelheight = GetVerticalTextHeight(graphics);

            if (labelheight > textheight)
            {
                labelheight = labelheight - textheight;
                if (labelheight > 0)
                {
                    if (checkBoxPlotLabelsVertically.Checked)
                    {
                        // The size change only happens when the longest label is over two lines
                        // tall; switching again reverses it using the labels present at that time.
                        panelCenter.SetBounds(panelCenter.Location.X, panelCenter.Location.Y, panelCenter.Width, panelCenter.Height - labelheight);
                    }
                    else
                    {
                        panelCenter.SetBounds(panelCenter.Location.X, panelCenter.Location.Y, panelCenter.Width, panelCenter.Height + labelheight);
                    }
                }
            }

            panelCenter.Invalidate();
            panelGraph.Invalidate();
        }

        /// <summary>
        /// Only a redraw is needed here, because RescalePlot and GetYPixelFromValue read the check
        /// box on the next paint.
        /// </summary>
        private void checkBoxControlLog_CheckedChanged(object sender, EventArgs e)
        {
            ForceReplotAll();
        }

        /// <summary>
        /// Maps the cursor's X position to the nearest box and shows that group's statistics in the
        /// status strip.
        /// </summary>
        private void panelCenter_MouseMove(object sender, MouseEventArgs e)
        {
            if (!isValidData)
            {
                toolStripStatusLabel.Text = "";
                return;
            }
            int pos = e.X;
            Point p0 = new Point(panelCenter.Width / 2, panelCenter.Bottom);
            double pos0 = p0.X;
            // Must match the layout used in DrawCenter, which relies on step and boxcount left by
            // the last SetupBoxes call, so the hit test agrees with what was drawn.
            pos0 -= step * (boxcount - 1) / 2.0;

            // index is the fractional box position under the cursor; rounding picks the nearest
            // box centre.
            double index = (pos - pos0) / step;
            // Example: with step 50 and pos0 100, x 160 gives index 1.2, so box 1, and 0.2 is
            // within 0.5 × 40 / 50 = 0.4, so it counts as a hit; x 172 gives 1.44, which misses.
            int ind = (int)Math.Floor(index + 0.5);

            if (ind < 0 || ind > channellist.Count - 1)
            {
                toolStripStatusLabel.Text = "";
                return;
            }

            // The cursor only counts as over a box when it lies within half a box width of its
            // centre, not merely in the gap between boxes.
            if (Math.Abs(index - ind) > 0.5 * boxwidth / step)
            {
                toolStripStatusLabel.Text = "";
                return;
            }

            // channellist is filled in the same order as categorizedelementdict in UpdateView, so
            // the index here matches the box drawn at that position.
            string key = channellist[ind];

            List<double> values = categorizedelementdict[key];
            double avg = categorizedelementmeandict[key];

            if (key.Length == 0)
            {
                key = "[None]";
            }

            //label
            toolStripStatusLabel.Text = key.ToString();
            // The box-whisker list holds min, lower box edge, median, upper box edge, max, then
            // the item count at index 5.
            toolStripStatusLabel.Text = toolStripStatusLabel.Text + " : Items: " + values[5].ToString("G4");
            toolStripStatusLabel.Text = toolStripStatusLabel.Text + "  Min: " + values[0].ToString("G4");
            toolStripStatusLabel.Text = toolStripStatusLabel.Text + "  Max: " + values[4].ToString("G4");
            toolStripStatusLabel.Text = toolStripStatusLabel.Text + "  Mean: " + avg.ToString("G4");
            toolStripStatusLabel.Text = toolStripStatusLabel.Text + "  Median: " + values[2].ToString("G4");
            // The labels follow the current box range buttons, which decide what indexes 1 and 3
            // held after the last UpdateView.
            if (rb25.Checked)
            {
                toolStripStatusLabel.Text = toolStripStatusLabel.Text + "  25%: " + values[1].ToString("G4");
                toolStripStatusLabel.Text = toolStripStatusLabel.Text + "  75%: " + values[3].ToString("G4");
            }
            else
            {
                toolStripStatusLabel.Text = toolStripStatusLabel.Text + "  20%: " + values[1].ToString("G4");
                toolStripStatusLabel.Text = toolStripStatusLabel.Text + "  80%: " + values[3].ToString("G4");
            }
        }

        /// <summary>
        /// Clears the statistics once the cursor leaves the plot area.
        /// </summary>
        private void panelCenter_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel.Text = "";
        }

        /// <summary>
        /// Each whisker handler acts only for the button that became checked, so a switch rebuilds
        /// the view once rather than twice.
        /// </summary>
        private void radioButtonMinMax_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonMinMax.Checked)
            {
                minMaxType = DataAnalysisObj.BoxWhiskerMinMax.MinMax;
                UpdateView();
            }
        }

        private void radioButtonIQR_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonIQR.Checked)
            {
                minMaxType = DataAnalysisObj.BoxWhiskerMinMax.IQR;
                UpdateView();
            }
        }

        private void radioButtonStdDev_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonStdDev.Checked)
            {
                minMaxType = DataAnalysisObj.BoxWhiskerMinMax.StdDev;
                UpdateView();
            }
        }

        private void radioButtonNineToNinetyOne_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonNineToNinetyOne.Checked)
            {
                minMaxType = DataAnalysisObj.BoxWhiskerMinMax.NineToNinetyOne;
                UpdateView();
            }
        }

        private void radioButtonTwoToNinetyEight_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonTwoToNinetyEight.Checked)
            {
                minMaxType = DataAnalysisObj.BoxWhiskerMinMax.TwoToNinetyEight;
                UpdateView();
            }
        }

        /// <summary>
        /// Outliers are already computed for every group, so only a redraw is needed.
        /// </summary>
        private void checkBoxPlotOutliers_CheckedChanged(object sender, EventArgs e)
        {
            ForceReplotAll();
        }
        #endregion
        #region 设计器生成代码
        /// <summary>
        /// Holds the designer components released in Dispose when disposing is true.
        /// </summary>
        private IContainer components;
        private Panel panel1;
        private Panel panelGraph;
        private Panel panelCenter;
        private Panel panel2;
        private Ixritra.GX.Controls.PanelControl panelControl1;
        private TabControl tabControl1;
        private TabPage tpSettings;
        private TabPage tpAppearance;
        private RadioButton rb20;
        private RadioButton rb25;
        private Label label19;
        private Label label18;
        private TextBox txtMain;
        private Label label23;
        private CheckBox chkPlotMean;
        private ContextMenuStrip cmnuBoxPlotAnalysis;
        private ToolStripMenuItem plotGraphToLayoutToolStripMenuItem;
        private ToolStripMenuItem copyToClipboardToolStripMenuItem;
        public Ixritra.GX.Controls.ButtonControl btnOK;
        private CheckBox chkStoreGraph;
        public Ixritra.GX.Controls.BetterComboBox cbDataset;
        public Ixritra.GX.Controls.BetterComboBox cbCategorizationField;
        public Ixritra.GX.Controls.BetterComboBox cbField;
        private CheckBox checkBoxPlotLabelsVertically;
        private Label label1;
        /// <summary>
        /// Its checked state selects the log or linear path in RescalePlot, GetYPixelFromValue,
        /// DrawGraph and the validity check.
        /// </summary>
        private Ixritra.GX.Controls.CheckBoxControl checkBoxControlLog;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel;
        private CheckBox checkBoxPlotOutliers;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControl2;
        private RadioButton radioButtonIQR;
        private RadioButton radioButtonMinMax;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControl1;
        private RadioButton radioButtonTwoToNinetyEight;
        private RadioButton radioButtonNineToNinetyOne;
        private RadioButton radioButtonStdDev;
        /// <summary>
        /// Designer layout: panelGraph fills the right side and holds panelCenter at (50, 50),
        /// anchored on all sides so it grows with the form; the margin around it holds the title,
        /// ticks and labels. The defaults tick 25%, min-max whiskers, means, outliers and storing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelGraph = new System.Windows.Forms.Panel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.cmnuBoxPlotAnalysis = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.plotGraphToLayoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpSettings = new System.Windows.Forms.TabPage();
            this.groupBoxControl2 = new Ixritra.GX.Controls.GroupBoxControl();
            this.radioButtonTwoToNinetyEight = new System.Windows.Forms.RadioButton();
            this.radioButtonNineToNinetyOne = new System.Windows.Forms.RadioButton();
            this.radioButtonStdDev = new System.Windows.Forms.RadioButton();
            this.radioButtonIQR = new System.Windows.Forms.RadioButton();
            this.radioButtonMinMax = new System.Windows.Forms.RadioButton();
            this.groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
            this.rb20 = new System.Windows.Forms.RadioButton();
            this.rb25 = new System.Windows.Forms.RadioButton();
            this.checkBoxControlLog = new Ixritra.GX.Controls.CheckBoxControl();
            this.label1 = new System.Windows.Forms.Label();
            this.cbDataset = new Ixritra.GX.Controls.BetterComboBox();
            this.chkStoreGraph = new System.Windows.Forms.CheckBox();
            this.cbCategorizationField = new Ixritra.GX.Controls.BetterComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cbField = new Ixritra.GX.Controls.BetterComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tpAppearance = new System.Windows.Forms.TabPage();
            this.checkBoxPlotOutliers = new System.Windows.Forms.CheckBox();
            this.checkBoxPlotLabelsVertically = new System.Windows.Forms.CheckBox();
            this.chkPlotMean = new System.Windows.Forms.CheckBox();
            this.txtMain = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            System.Windows.Forms.Label lblDataset = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panelGraph.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.cmnuBoxPlotAnalysis.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpSettings.SuspendLayout();
            this.groupBoxControl2.SuspendLayout();
            this.groupBoxControl1.SuspendLayout();
            this.tpAppearance.SuspendLayout();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDataset
            // 
            lblDataset.AutoSize = true;
            lblDataset.Location = new System.Drawing.Point(12, 10);
            lblDataset.Name = "lblDataset";
            lblDataset.Size = new System.Drawing.Size(47, 13);
            lblDataset.TabIndex = 0;
            lblDataset.Text = "Dataset:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelGraph);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(712, 446);
            this.panel1.TabIndex = 1;
            // 
            // panelGraph
            // 
            this.panelGraph.BackColor = System.Drawing.Color.White;
            this.panelGraph.Controls.Add(this.statusStrip);
            this.panelGraph.Controls.Add(this.panelCenter);
            this.panelGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGraph.Location = new System.Drawing.Point(260, 0);
            this.panelGraph.Name = "panelGraph";
            this.panelGraph.Size = new System.Drawing.Size(452, 446);
            this.panelGraph.TabIndex = 1;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 424);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(452, 22);
            this.statusStrip.TabIndex = 1;
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
            this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // panelCenter
            // 
            this.panelCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCenter.ContextMenuStrip = this.cmnuBoxPlotAnalysis;
            this.panelCenter.Location = new System.Drawing.Point(50, 50);
            this.panelCenter.Margin = new System.Windows.Forms.Padding(0);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(352, 322);
            this.panelCenter.TabIndex = 0;
            // 
            // cmnuBoxPlotAnalysis
            // 
            this.cmnuBoxPlotAnalysis.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plotGraphToLayoutToolStripMenuItem,
            this.copyToClipboardToolStripMenuItem});
            this.cmnuBoxPlotAnalysis.Name = "cmnuBoxPlotAnalysis";
            this.cmnuBoxPlotAnalysis.Size = new System.Drawing.Size(184, 48);
            // 
            // plotGraphToLayoutToolStripMenuItem
            // 
            this.plotGraphToLayoutToolStripMenuItem.Name = "plotGraphToLayoutToolStripMenuItem";
            this.plotGraphToLayoutToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.plotGraphToLayoutToolStripMenuItem.Text = "Plot Graph to Layout";
            this.plotGraphToLayoutToolStripMenuItem.Click += new System.EventHandler(this.plotGraphToLayoutToolStripMenuItem_Click);
            // 
            // copyToClipboardToolStripMenuItem
            // 
            this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            this.copyToClipboardToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.copyToClipboardToolStripMenuItem.Text = "Copy to Clipboard";
            this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tabControl1);
            this.panel2.Controls.Add(this.panelControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(260, 446);
            this.panel2.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpSettings);
            this.tabControl1.Controls.Add(this.tpAppearance);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(260, 399);
            this.tabControl1.TabIndex = 0;
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.groupBoxControl2);
            this.tpSettings.Controls.Add(this.groupBoxControl1);
            this.tpSettings.Controls.Add(this.checkBoxControlLog);
            this.tpSettings.Controls.Add(this.label1);
            this.tpSettings.Controls.Add(this.cbDataset);
            this.tpSettings.Controls.Add(lblDataset);
            this.tpSettings.Controls.Add(this.chkStoreGraph);
            this.tpSettings.Controls.Add(this.cbCategorizationField);
            this.tpSettings.Controls.Add(this.label19);
            this.tpSettings.Controls.Add(this.cbField);
            this.tpSettings.Controls.Add(this.label18);
            this.tpSettings.Location = new System.Drawing.Point(4, 22);
            this.tpSettings.Name = "tpSettings";
            this.tpSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tpSettings.Size = new System.Drawing.Size(252, 373);
            this.tpSettings.TabIndex = 0;
            this.tpSettings.Text = "Settings";
            this.tpSettings.UseVisualStyleBackColor = true;
            // 
            // groupBoxControl2
            // 
            this.groupBoxControl2.Controls.Add(this.radioButtonTwoToNinetyEight);
            this.groupBoxControl2.Controls.Add(this.radioButtonNineToNinetyOne);
            this.groupBoxControl2.Controls.Add(this.radioButtonStdDev);
            this.groupBoxControl2.Controls.Add(this.radioButtonIQR);
            this.groupBoxControl2.Controls.Add(this.radioButtonMinMax);
            this.groupBoxControl2.Location = new System.Drawing.Point(17, 188);
            this.groupBoxControl2.Name = "groupBoxControl2";
            this.groupBoxControl2.Size = new System.Drawing.Size(219, 153);
            this.groupBoxControl2.TabIndex = 9;
            this.groupBoxControl2.TabStop = false;
            this.groupBoxControl2.Text = "Whiskers";
            // 
            // radioButtonTwoToNinetyEight
            // 
            this.radioButtonTwoToNinetyEight.AutoSize = true;
            this.radioButtonTwoToNinetyEight.Location = new System.Drawing.Point(13, 130);
            this.radioButtonTwoToNinetyEight.Name = "radioButtonTwoToNinetyEight";
            this.radioButtonTwoToNinetyEight.Size = new System.Drawing.Size(186, 17);
            this.radioButtonTwoToNinetyEight.TabIndex = 4;
            this.radioButtonTwoToNinetyEight.Text = "2nd percentile and 98th percentile";
            this.radioButtonTwoToNinetyEight.UseVisualStyleBackColor = true;
            this.radioButtonTwoToNinetyEight.CheckedChanged += new System.EventHandler(this.radioButtonTwoToNinetyEight_CheckedChanged);
            // 
            // radioButtonNineToNinetyOne
            // 
            this.radioButtonNineToNinetyOne.AutoSize = true;
            this.radioButtonNineToNinetyOne.Location = new System.Drawing.Point(13, 107);
            this.radioButtonNineToNinetyOne.Name = "radioButtonNineToNinetyOne";
            this.radioButtonNineToNinetyOne.Size = new System.Drawing.Size(182, 17);
            this.radioButtonNineToNinetyOne.TabIndex = 3;
            this.radioButtonNineToNinetyOne.Text = "9th percentile and 91st percentile";
            this.radioButtonNineToNinetyOne.UseVisualStyleBackColor = true;
            this.radioButtonNineToNinetyOne.CheckedChanged += new System.EventHandler(this.radioButtonNineToNinetyOne_CheckedChanged);
            // 
            // radioButtonStdDev
            // 
            this.radioButtonStdDev.AutoSize = true;
            this.radioButtonStdDev.Location = new System.Drawing.Point(13, 84);
            this.radioButtonStdDev.Name = "radioButtonStdDev";
            this.radioButtonStdDev.Size = new System.Drawing.Size(180, 17);
            this.radioButtonStdDev.TabIndex = 2;
            this.radioButtonStdDev.Text = "+/- one standard dev. from mean";
            this.radioButtonStdDev.UseVisualStyleBackColor = true;
            this.radioButtonStdDev.CheckedChanged += new System.EventHandler(this.radioButtonStdDev_CheckedChanged);
            // 
            // radioButtonIQR
            // 
            this.radioButtonIQR.Location = new System.Drawing.Point(13, 42);
            this.radioButtonIQR.Name = "radioButtonIQR";
            this.radioButtonIQR.Size = new System.Drawing.Size(204, 36);
            this.radioButtonIQR.TabIndex = 1;
            this.radioButtonIQR.Text = "Min and max values within 1.5*IQR of lower and upper quartiles";
            this.radioButtonIQR.UseVisualStyleBackColor = true;
            this.radioButtonIQR.CheckedChanged += new System.EventHandler(this.radioButtonIQR_CheckedChanged);
            // 
            // radioButtonMinMax
            // 
            this.radioButtonMinMax.AutoSize = true;
            this.radioButtonMinMax.Checked = true;
            this.radioButtonMinMax.Location = new System.Drawing.Point(13, 19);
            this.radioButtonMinMax.Name = "radioButtonMinMax";
            this.radioButtonMinMax.Size = new System.Drawing.Size(167, 17);
            this.radioButtonMinMax.TabIndex = 0;
            this.radioButtonMinMax.TabStop = true;
            this.radioButtonMinMax.Text = "Minimum and maximum values";
            this.radioButtonMinMax.UseVisualStyleBackColor = true;
            this.radioButtonMinMax.CheckedChanged += new System.EventHandler(this.radioButtonMinMax_CheckedChanged);
            // 
            // groupBoxControl1
            // 
            this.groupBoxControl1.Controls.Add(this.rb20);
            this.groupBoxControl1.Controls.Add(this.rb25);
            this.groupBoxControl1.Location = new System.Drawing.Point(16, 114);
            this.groupBoxControl1.Name = "groupBoxControl1";
            this.groupBoxControl1.Size = new System.Drawing.Size(219, 68);
            this.groupBoxControl1.TabIndex = 8;
            this.groupBoxControl1.TabStop = false;
            this.groupBoxControl1.Text = "Box Range";
            // 
            // rb20
            // 
            this.rb20.AutoSize = true;
            this.rb20.Location = new System.Drawing.Point(14, 42);
            this.rb20.Name = "rb20";
            this.rb20.Size = new System.Drawing.Size(80, 17);
            this.rb20.TabIndex = 1;
            this.rb20.Text = "20% to 80%";
            this.rb20.UseVisualStyleBackColor = true;
            this.rb20.CheckedChanged += new System.EventHandler(this.rb20_CheckedChanged);
            // 
            // rb25
            // 
            this.rb25.AutoSize = true;
            this.rb25.Checked = true;
            this.rb25.Location = new System.Drawing.Point(14, 19);
            this.rb25.Name = "rb25";
            this.rb25.Size = new System.Drawing.Size(80, 17);
            this.rb25.TabIndex = 0;
            this.rb25.TabStop = true;
            this.rb25.Text = "25% to 75%";
            this.rb25.UseVisualStyleBackColor = true;
            this.rb25.CheckedChanged += new System.EventHandler(this.rb25_CheckedChanged);
            // 
            // checkBoxControlLog
            // 
            this.checkBoxControlLog.AutoSize = true;
            this.checkBoxControlLog.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.checkBoxControlLog.ErrorProviderBuddy = null;
            this.checkBoxControlLog.Location = new System.Drawing.Point(116, 89);
            this.checkBoxControlLog.MaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlLog.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlLog.Name = "checkBoxControlLog";
            this.checkBoxControlLog.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlLog.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlLog.Size = new System.Drawing.Size(44, 17);
            this.checkBoxControlLog.TabIndex = 7;
            this.checkBoxControlLog.Text = "Log";
            this.checkBoxControlLog.CheckedChanged += new System.EventHandler(this.checkBoxControlLog_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Vertical axis:";
            // 
            // cbDataset
            // 
            this.cbDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDataset.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbDataset.Location = new System.Drawing.Point(116, 7);
            this.cbDataset.Name = "cbDataset";
            this.cbDataset.Size = new System.Drawing.Size(120, 21);
            this.cbDataset.TabIndex = 1;
            this.cbDataset.SelectedIndexChanged += new System.EventHandler(this.cbDataset_SelectedIndexChanged);
            // 
            // chkStoreGraph
            // 
            this.chkStoreGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkStoreGraph.AutoSize = true;
            this.chkStoreGraph.Checked = true;
            this.chkStoreGraph.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkStoreGraph.Location = new System.Drawing.Point(14, 347);
            this.chkStoreGraph.Name = "chkStoreGraph";
            this.chkStoreGraph.Size = new System.Drawing.Size(141, 17);
            this.chkStoreGraph.TabIndex = 10;
            this.chkStoreGraph.Text = "Store graph with dataset";
            this.chkStoreGraph.UseVisualStyleBackColor = true;
            // 
            // cbCategorizationField
            // 
            this.cbCategorizationField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCategorizationField.FormattingEnabled = true;
            this.cbCategorizationField.Location = new System.Drawing.Point(116, 63);
            this.cbCategorizationField.Name = "cbCategorizationField";
            this.cbCategorizationField.Size = new System.Drawing.Size(120, 21);
            this.cbCategorizationField.TabIndex = 5;
            this.cbCategorizationField.SelectedIndexChanged += new System.EventHandler(this.cbCategorizationField_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(11, 66);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(99, 13);
            this.label19.TabIndex = 4;
            this.label19.Text = "Categorization field:";
            // 
            // cbField
            // 
            this.cbField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbField.FormattingEnabled = true;
            this.cbField.Location = new System.Drawing.Point(116, 35);
            this.cbField.Name = "cbField";
            this.cbField.Size = new System.Drawing.Size(120, 21);
            this.cbField.TabIndex = 3;
            this.cbField.SelectedIndexChanged += new System.EventHandler(this.cbField_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 39);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(60, 13);
            this.label18.TabIndex = 2;
            this.label18.Text = "Assay field:";
            // 
            // tpAppearance
            // 
            this.tpAppearance.Controls.Add(this.checkBoxPlotOutliers);
            this.tpAppearance.Controls.Add(this.checkBoxPlotLabelsVertically);
            this.tpAppearance.Controls.Add(this.chkPlotMean);
            this.tpAppearance.Controls.Add(this.txtMain);
            this.tpAppearance.Controls.Add(this.label23);
            this.tpAppearance.Location = new System.Drawing.Point(4, 22);
            this.tpAppearance.Name = "tpAppearance";
            this.tpAppearance.Padding = new System.Windows.Forms.Padding(3);
            this.tpAppearance.Size = new System.Drawing.Size(252, 373);
            this.tpAppearance.TabIndex = 1;
            this.tpAppearance.Text = "Appearance";
            this.tpAppearance.UseVisualStyleBackColor = true;
            // 
            // checkBoxPlotOutliers
            // 
            this.checkBoxPlotOutliers.AutoSize = true;
            this.checkBoxPlotOutliers.Checked = true;
            this.checkBoxPlotOutliers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPlotOutliers.Location = new System.Drawing.Point(101, 61);
            this.checkBoxPlotOutliers.Name = "checkBoxPlotOutliers";
            this.checkBoxPlotOutliers.Size = new System.Drawing.Size(80, 17);
            this.checkBoxPlotOutliers.TabIndex = 3;
            this.checkBoxPlotOutliers.Text = "Plot outliers";
            this.checkBoxPlotOutliers.UseVisualStyleBackColor = true;
            this.checkBoxPlotOutliers.CheckedChanged += new System.EventHandler(this.checkBoxPlotOutliers_CheckedChanged);
            // 
            // checkBoxPlotLabelsVertically
            // 
            this.checkBoxPlotLabelsVertically.AutoSize = true;
            this.checkBoxPlotLabelsVertically.Location = new System.Drawing.Point(101, 84);
            this.checkBoxPlotLabelsVertically.Name = "checkBoxPlotLabelsVertically";
            this.checkBoxPlotLabelsVertically.Size = new System.Drawing.Size(128, 17);
            this.checkBoxPlotLabelsVertically.TabIndex = 4;
            this.checkBoxPlotLabelsVertically.Text = "Plot X labels vertically";
            this.checkBoxPlotLabelsVertically.UseVisualStyleBackColor = true;
            this.checkBoxPlotLabelsVertically.CheckedChanged += new System.EventHandler(this.checkBoxPlotLabelsVertically_CheckedChanged);
            // 
            // chkPlotMean
            // 
            this.chkPlotMean.AutoSize = true;
            this.chkPlotMean.Checked = true;
            this.chkPlotMean.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPlotMean.Location = new System.Drawing.Point(101, 38);
            this.chkPlotMean.Name = "chkPlotMean";
            this.chkPlotMean.Size = new System.Drawing.Size(78, 17);
            this.chkPlotMean.TabIndex = 2;
            this.chkPlotMean.Text = "Plot means";
            this.chkPlotMean.UseVisualStyleBackColor = true;
            this.chkPlotMean.CheckedChanged += new System.EventHandler(this.chkPlotMean_CheckedChanged);
            // 
            // txtMain
            // 
            this.txtMain.Location = new System.Drawing.Point(101, 12);
            this.txtMain.Name = "txtMain";
            this.txtMain.Size = new System.Drawing.Size(120, 20);
            this.txtMain.TabIndex = 1;
            this.txtMain.Text = "Boxplot";
            this.txtMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMain_KeyDown);
            this.txtMain.Leave += new System.EventHandler(this.txtMain_Leave);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(8, 15);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(30, 13);
            this.label23.TabIndex = 0;
            this.label23.Text = "Title:";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 399);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(260, 47);
            this.panelControl1.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Location = new System.Drawing.Point(165, 13);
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
            // BoxplotAnalysisGUI
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 446);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.HelpTopicID = "geogxnet.gfa_boxplot_analysis";
            this.MinimumSize = new System.Drawing.Size(600, 360);
            this.Name = "BoxplotAnalysisGUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Boxplot Analysis";
            this.SizeChanged += new System.EventHandler(this.BoxplotAnalysisGUI_SizeChanged);
            this.ResizeEnd += new System.EventHandler(this.BoxplotAnalysisGUI_ResizeEnd);
            this.panel1.ResumeLayout(false);
            this.panelGraph.ResumeLayout(false);
            this.panelGraph.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.cmnuBoxPlotAnalysis.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tpSettings.ResumeLayout(false);
            this.tpSettings.PerformLayout();
            this.groupBoxControl2.ResumeLayout(false);
            this.groupBoxControl2.PerformLayout();
            this.groupBoxControl1.ResumeLayout(false);
            this.groupBoxControl1.PerformLayout();
            this.tpAppearance.ResumeLayout(false);
            this.tpAppearance.PerformLayout();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
