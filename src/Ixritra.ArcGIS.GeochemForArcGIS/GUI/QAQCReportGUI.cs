/*
 * Builds a QA/QC report for one survey's assay table and shows it on a panel, then lets the user
 * keep or drop a stored copy. A form is made either fresh from a survey and table name, or from a
 * stored SystemObj whose dictionary supplies the same settings. Once AssaySet and the tolerances
 * are in place, UpdateView runs the loader for the mode. The loader reads rows through the data
 * source workspace, pairs or filters them, and fills a DataTable plus per-assay statistics.
 * Painting then draws a header and one grid cell per assay into a cached bitmap, and the same
 * drawing methods also write a metafile for the clipboard and the ArcMap page layout. Drawing
 * stores each point's screen position back into the DataTable, and mouse clicks read those
 * positions to show a tooltip.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Utilities;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.GUI.Analysis;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Geochemistry.GUI
{
    /// <summary>
    /// Report dialog with two modes set by SystemInfoType. SurveyStandard plots each lab standard
    /// against its accepted range, with other surveys as history. Any other value plots
    /// duplicate/original pairs on log-log axes with error bands. UpdateView must run before the
    /// panel paints anything.
    /// </summary>
    public class QAQCReportGUI : Ixritra.GX.Controls.HelpForm
    {
        private Ixritra.GX.Controls.PanelControl panelControl1;
        public Ixritra.GX.Controls.ButtonControl btnOK;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelGraph;
        public Ixritra.GX.Controls.ButtonControl btnBack;

        /// <summary>
        /// Its meaning depends on the constructor. For a fresh report, checked means store this
        /// report. For a reopened report, checked means delete the stored one. btnOK_Click tells
        /// the two cases apart by whether systemObj is null.
        /// </summary>
        public System.Windows.Forms.CheckBox chkSave;
        /// <summary>
        /// Assay definitions of the selected table, matched by Assay.Name against the display names
        /// in AssaySet. The standard graph reads the unit and StandardMin/StandardMax from it, and
        /// the duplicate graph reads only the unit.
        /// </summary>
        private List<Assay> assaylist = new List<Assay>();
        private Project project;
        private Survey survey;
        /// <summary>
        /// Set only by the reopening constructor. A non-null value makes a checked OK delete this
        /// stored object instead of creating a new one.
        /// </summary>
        private SystemObj systemObj;
        private string tablename;
        private BatchObj batchobj;
        private string title;
        /// <summary>
        /// Per-point table rebuilt by InitStdTable or InitDupTable, with different columns in each
        /// mode. Its x and y columns are written while drawing and read by panelGraph_MouseDown for
        /// hit testing.
        /// </summary>
        private DataTable dt;
        private SystemInfoType systemInfoType = SystemInfoType.SurveyStandard;
        /// <summary>
        /// Name of the chosen standard. It is compared as text with each row's "standard" sample
        /// attribute and is also shown in the caption and the header.
        /// </summary>
        private string standard = string.Empty;
        /// <summary>
        /// Maps assay display name to database field name. The graphs give one cell to each entry,
        /// in enumeration order, and GetAssayDisplayName searches it from value back to key.
        /// </summary>
        private Dictionary<string, string> assayfielddict = new Dictionary<string, string>();
        /// <summary>
        /// Survey to its rows of the chosen standard. Only surveys with at least one matching row
        /// get an entry, and the entry count sets how many history columns each standard cell is
        /// split into.
        /// </summary>
        private Dictionary<Survey, List<Element>> surveyassaydict = new Dictionary<Survey, List<Element>>();
        /// <summary>
        /// Statistics per assay display name, built only from the selected survey's standard values
        /// and cleared before each rebuild.
        /// </summary>
        private Dictionary<string, Objects.Model.DataAnalysisObj> daobjlistdict = new Dictionary<string, Ixritra.Geochemistry.Objects.Model.DataAnalysisObj>();
        /// <summary>
        /// Tolerance per display name, built from the selected survey's values. InitStdTable then
        /// adds the plain and log extents over all surveys to these entries.
        /// </summary>
        private Dictionary<string, Tolerance> assaysetToleranceDict = new Dictionary<string, Tolerance>();
        /// <summary>
        /// Original element (x axis) to its duplicate (y axis). DoDuplicate fills it and
        /// InitDupTable turns each pair into one row per assay.
        /// </summary>
        private Dictionary<Element, Element> elementdict = new Dictionary<Element, Element>();
        /// <summary>
        /// Multiplier N for mean ± N standard deviations. It is used when IsStandardDeviation is
        /// set and also when an assay has no stored limits.
        /// </summary>
        private int standardDeviationTolerance;
        private bool isStandardDeviation;
        private ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Comma-separated percentages, such as "5,10,20". GetTolerances parses the string on each
        /// draw, and the tooltip shows it as stored.
        /// </summary>
        private string duplicateErrorTolerance;
        /// <summary>
        /// Lets the caller tell Back from OK, since both close with DialogResult.OK.
        /// </summary>
        private bool isback;
        /// <summary>
        /// Set by UpdateView after a successful load and never cleared again by this form.
        /// </summary>
        private bool stateflag;
        /// <summary>
        /// Y coordinate where the grid of cells starts. DrawHeader writes it, so it always holds
        /// the value from the last header drawn, on screen or into a metafile.
        /// </summary>
        private int headerBottom;
        /// <summary>
        /// Most tolerance percentages GetTolerances keeps. It also sizes the arrays that callers
        /// pass in.
        /// </summary>
        private int maxToleranceValues = 3;
        /// <summary>
        /// WindowState seen on the last SizeChanged, compared there to catch maximise and restore.
        /// </summary>
        private FormWindowState lastWindowState = FormWindowState.Normal;

        /// <summary>
        /// ArcMap document, used only to paste the report into its page layout. Plotting to the
        /// layout does nothing when it is null.
        /// </summary>
        private ESRI.ArcGIS.ArcMapUI.IMxDocument m_mxDoc;
        /// <summary>
        /// Whole report rendered at the panel size it was created with. Null means the next Paint
        /// draws everything again.
        /// </summary>
        private Bitmap panelBGBitmap;
        private ContextMenuStrip cmnuQAQCReport;
        private ToolStripMenuItem plotGraphToLayoutToolStripMenuItem;
        private ToolStripMenuItem copyToClipboardToolStripMenuItem;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Shared setup for both public constructors. It wires painting and the two buttons here,
        /// while the designer wires mouse, menu and resize events, and it starts in the store state
        /// with nothing loaded.
        /// </summary>
        private QAQCReportGUI()
        {
            InitializeComponent();

            panelGraph.Paint += new System.Windows.Forms.PaintEventHandler(panelGraph_Paint);
            this.btnOK.Click += new System.EventHandler(btnOK_Click);
            this.btnBack.Click += new System.EventHandler(btnBack_Click);

            chkSave.Checked = true;
            isback = false;
            stateflag = false;
        }

        /// <summary>
        /// Starts a new report for the given survey table. Only the mode, captions and checkbox
        /// wording are set here. The standard name, AssaySet, tolerances and Title are not assigned
        /// by this constructor and come through the public properties.
        /// </summary>
        public QAQCReportGUI(ESRI.ArcGIS.ArcMapUI.IMxDocument mxDoc, Survey survey, string tablename, SystemInfoType systeminfotype)
            : this()
        {
            m_mxDoc = mxDoc;
            this.survey = survey;
            this.tablename = tablename;
            systemInfoType = systeminfotype;

            if (systeminfotype == SystemInfoType.SurveyStandard)
            {
                this.Text = "Standards Report";
                chkSave.Text = "Store report with Standards";
            }
            else
            {
                this.Text = "Duplicates Report";
                chkSave.Text = "Store report with Duplicates";
            }
        }

        /// <summary>
        /// This reopens a stored report. The checkbox now means remove, and Back is disabled
        /// because there is no earlier step to return to.
        /// </summary>
        public QAQCReportGUI(ESRI.ArcGIS.ArcMapUI.IMxDocument mxDoc, SystemObj systemobj, SystemInfoType sysInfoType) : this()
        {
            m_mxDoc = mxDoc;
            // The payload must be the Dictionary<string, object> that btnOK_Click stores. Each key
            // is read only when present, so a missing key leaves that field at its default, for
            // example an empty AssaySet that makes UpdateView throw.
            Dictionary<string, object> dict = (Dictionary<string, object>)systemobj.SystemObject;
            systemInfoType = sysInfoType;
            systemObj = systemobj;

            if (dict.ContainsKey("survey"))
            {
                survey = (Survey)dict["survey"];
            }
            if (dict.ContainsKey("tablename"))
            {
                tablename = (string)dict["tablename"];
            }
            if (dict.ContainsKey("standard"))
            {
                standard = (string)dict["standard"];
            }
            if (dict.ContainsKey("title"))
            {
                title = (string)dict["title"];
            }
            if (dict.ContainsKey("assayset"))
            {
                AssaySet = (Dictionary<string, string>)dict["assayset"];
            }
            if (dict.ContainsKey("isstandarddeviation"))
            {
                IsStandardDeviation = (bool)dict["isstandarddeviation"];
            }
            if (dict.ContainsKey("standarddeviation"))
            {
                StandardDeviation = (int)dict["standarddeviation"];
            }
            // The stored tolerance may be a string list such as "5,10" or a single int, depending
            // on how it was saved.
            if (systemInfoType == SystemInfoType.SurveyDuplicate && dict.ContainsKey("duplicateerrortolerance"))
            {
                Type type = dict["duplicateerrortolerance"].GetType();
                if (type == typeof(string))
                {
                    DuplicateErrorTolerance = (string)dict["duplicateerrortolerance"];
                }
                else
                {
                    int value = (int)dict["duplicateerrortolerance"];
                    DuplicateErrorTolerance = value.ToString();
                }
            }

            if (systemInfoType== SystemInfoType.SurveyStandard)
            {
                this.Text = "Standards Report";
                chkSave.Text = "Remove report stored with Standards";
            }
            else
            {
                this.Text = "Duplicates Report";
                chkSave.Text = "Remove report stored with Duplicates";
            }
            // A stored report with no title takes the window caption, such as "Standards Report",
            // so the header has a title to draw.
            if (String.IsNullOrEmpty(Title))
            {
                Title = this.Text;
            }
            // Starting unchecked means a plain OK leaves the stored report in place, and only an
            // explicit tick deletes it.
            chkSave.Checked = false;
            btnBack.Enabled = false;
        }
        /// <summary>
        /// The cached bitmap is released on every path, even when the form is finalised and not
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (panelBGBitmap != null)
            {
                panelBGBitmap.Dispose();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        public Survey CurrentSurvey
        {
            get { return survey; }
            set { survey = value; }
        }
        public string CurrentTable
        {
            get { return tablename; }
            set { tablename = value; }
        }
        public SystemInfoType CurrentSystemInfoType
        {
            get { return systemInfoType; }
            set { systemInfoType = value; }
        }
        public string CurrentStandard
        {
            get { return standard; }
            set { standard = value; }
        }
        public BatchObj CurrentBatchObj
        {
            get { return batchobj; }
            set { batchobj = value; }
        }
        /// <summary>
        /// The setter keeps the caller's dictionary itself, not a copy, so later changes the caller
        /// makes to it show up in the next load and draw.
        /// </summary>
        public Dictionary<string, string> AssaySet
        {
            get { return assayfielddict; }
            set { assayfielddict = value; }
        }
        public bool IsStandardDeviation
        {
            get { return isStandardDeviation; }
            set { isStandardDeviation = value; }
        }
        public int StandardDeviation
        {
            get { return standardDeviationTolerance; }
            set { standardDeviationTolerance = value; }
        }
        public string DuplicateErrorTolerance
        {
            get { return duplicateErrorTolerance; }
            set { duplicateErrorTolerance = value; }
        }
        /// <summary>
        /// True only when Back was the last button pressed, because btnOK_Click sets it back to
        /// false.
        /// </summary>
        public bool IsBack
        {
            get { return isback; }
        }
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// Sets DialogResult to OK, the same as the OK button, which closes the form when it is
        /// shown as a dialog. Only IsBack distinguishes the two.
        /// </summary>
        void btnBack_Click(object sender, EventArgs e)
        {
            isback = true;
            base.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// When checked, an existing stored report is deleted, and otherwise the current settings
        /// are stored as a new SystemObj. The dictionary keys must match what the SystemObj
        /// constructor reads back.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e)
        {
            if (chkSave.Checked)
            {
                if (systemObj != null)
                {
                    DataSourceFactory.GetDataSourceWorkspace().DeleteSystemObj(systemObj);
                }
                else
                {
                    // These key names are the ones the reopening constructor reads.
                    // "systeminfotype" is also written, although that constructor takes the type
                    // as a parameter.
                    Dictionary<string, object> dict = new Dictionary<string, object>();
                    dict["survey"] = survey;
                    dict["tablename"] = tablename;
                    dict["standard"] = standard;
                    dict["title"] = title;
                    dict["assayset"] = AssaySet;
                    dict["isstandarddeviation"] = IsStandardDeviation;
                    dict["standarddeviation"] = StandardDeviation;
                    // The tolerance is stored as the string the user gave, for example "5,10". The
                    // reopening constructor accepts this string form as well as a plain int.
                    dict["duplicateerrortolerance"] = duplicateErrorTolerance;
                    dict["systeminfotype"] = systemInfoType;

                    SystemObj systemobj = null;
                    try
                    {
                        if (systemInfoType == SystemInfoType.SurveyStandard)
                        {
                            // The stored type is StandardGraph or DuplicateGraph, not the survey's
                            // SurveyStandard or SurveyDuplicate. The object refers to the survey
                            // by ID and to the table by name.
                            systemobj = new SystemObj(0, "", String.Empty, dict, true, null, SystemInfoType.StandardGraph.ToString(), survey.ID, "table", tablename, DateTime.Now);
                            systemobj.Name = ConfigurationUtil.GetContextMenuItem(survey, SystemInfoType.StandardGraph, String.Empty);
                        }
                        else
                        {
                            systemobj = new SystemObj(0, "", String.Empty, dict, true, null, SystemInfoType.DuplicateGraph.ToString(), survey.ID, "table", tablename, DateTime.Now);
                            systemobj.Name = ConfigurationUtil.GetContextMenuItem(survey, SystemInfoType.DuplicateGraph, String.Empty);
                        }
                        DataSourceFactory.GetDataSourceWorkspace().CreateSystemObj(systemobj);
                    }
                    finally
                    {
                        // The local SystemObj is disposed whether CreateSystemObj returns or
                        // throws. If it throws, the exception leaves this handler before
                        // DialogResult is set, so the dialog stays open.
                        if (systemobj != null)
                        {
                            systemobj.Dispose();
                        }
                    }
                }
            }
            isback = false;
            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// This clears state carried over from the last run so the header and graph are rebuilt.
        /// The bitmap is disposed so the next paint redraws.
        /// </summary>
        public void UpdateView()
        {
            // Clearing batchobj makes the loader take the batch from the first row it reads in
            // this run.
            batchobj = null;
            // Clearing is required because DoStandard adds each survey with Dictionary.Add, which
            // throws on a survey already present from an earlier run.
            surveyassaydict.Clear();
           
            if (panelBGBitmap != null)
            {
                panelBGBitmap.Dispose();
                panelBGBitmap = null;
            }

            // DoStandard and DoDuplicate throw when the standard name or assay fields are missing.
            // That exception leaves UpdateView before stateflag is set or the panel is
            // invalidated. A false return, after a warning, stops it the same way.
            if (systemInfoType == SystemInfoType.SurveyStandard)
            {
                if (!DoStandard())
                {
                    return;
                }
            }
            else
            {
                if (!DoDuplicate())
                {
                    return;
                }
            }
            // stateflag stays false when loading fails, so Paint and DrawHeader draw nothing.
            stateflag = true;
            panelGraph.Invalidate();
        }

        private bool DoStandard()
        {
            // The caption gets the standard name first; for example, standard STD1 gives "STD1
            // Standards Report".
            this.Text = String.Format("{0} {1}", standard, "Standards Report");
            // this.Text is set before this check, so it changes even when the check throws.
            if (String.IsNullOrEmpty(standard) || assayfielddict.Count == 0)
            {
                throw new Exception("not found standard and assay fields.");
            }

            // A null workspace shows a warning and returns false, so UpdateView stops without
            // raising an exception.
            IDataSourceWorkspace wks = DataSourceFactory.GetDataSourceWorkspace();
            if (wks != null)
            {
                // Only the first project returned is used. An empty list throws here.
                project = wks.GetAllProject()[0];
                // assaylist is reloaded on each call from the selected survey's table. Limits and
                // units always come from that table, even for history surveys.
                assaylist = wks.GetSubAssayOfSurvey(survey, tablename);
                //get all surveys
                List<Survey> surveys = wks.GetSurveyOfProject(project);
                // Every survey in the project is scanned, so rows of the same standard in other
                // surveys can be drawn as history next to the selected survey.
                foreach (Survey s in surveys)
                {
                    List<Element> subassayelist = new List<Element>();
                    // SystemObj.Value of these objects is passed as the table name, so each object
                    // points at a table that may hold standards for survey s.
                    List<SystemObj> systemobjlist = wks.GetSystemObjByRef(SystemInfoType.SurveyStandard.ToString(), s.ID);
                    // This looks up SurveyFeature objects by survey.ID, the selected survey, not
                    // by the s of the current loop. So every survey may also pick up the selected
                    // survey's feature tables.
                    systemobjlist.AddRange(wks.GetSystemObjByRef(SystemInfoType.SurveyFeature.ToString(), survey.ID));
                    // Both branches below end this loop after the first pass, so for each survey
                    // only the first SystemObj in the list is read.
                    foreach (SystemObj systemobj in systemobjlist)
                    {
                        subassayelist = wks.GetAssayElementOfSurvey(s, systemobj.Value);
                        // An empty table ends the search for this survey. Later SystemObjs are not
                        // tried. Only the first table with rows is used, because of the break at
                        // 359.
                        if (subassayelist.Count <= 0)
                        {
                            break;
                        }
                        else
                        {
                            // The loop runs backwards so RemoveAt(i) does not shift rows that are
                            // still to be checked. Rows whose "standard" attribute differs from
                            // the chosen standard are dropped.
                            for (int i = subassayelist.Count - 1; i >= 0; i--)
                            {
                                // Each attribute key is compared with "standard" in any letter
                                // case. A row with no such attribute is never removed and stays in
                                // the list.
                                Dictionary<string, SampleAttributeObj> sampleattrs = subassayelist[i].SampleAttributes;
                                System.Collections.IDictionaryEnumerator enr = (System.Collections.IDictionaryEnumerator)sampleattrs.GetEnumerator();
                                while (enr.MoveNext())
                                {
                                    string key = (string)enr.Key;
                                    object value = enr.Value;
                                    if (key.ToLower().Equals("standard"))
                                    {
                                        // The comparison is ordinal and case-sensitive; for
                                        // example, "std1" does not match a chosen standard "STD1".
                                        string obj = ((SampleAttributeObj)value).Obj.ToString();
                                        if (!obj.Equals(standard))
                                        {
                                            // This stays safe only while each element has at most
                                            // one key that lower-cases to "standard". A second
                                            // match would remove the row twice.
                                            subassayelist.RemoveAt(i);
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    }
                    // Surveys with no matching standard are left out of the history. Only the
                    // selected survey having none stops the report.
                    if (subassayelist.Count > 0)
                    {
                        surveyassaydict.Add(s, subassayelist);
                        // Statistics and the batch come only from the selected survey. Other
                        // surveys feed only the table, the extents and the history columns.
                        if (s.ID == survey.ID)
                        {
                            // Values of the selected survey are grouped by field name across its
                            // rows; for example, two rows with Cu 10 and Cu 12 give Cu → [10, 12].
                            Dictionary<string, List<double>> graphdatadict = new Dictionary<string, List<double>>();
                            foreach (Element element in subassayelist)
                            {
                                // The batch shown in the header is the batch of the first matching
                                // row of the selected survey.
                                if (batchobj == null)
                                {
                                    batchobj = element.ElementBatchInfo;
                                }
                                System.Collections.IDictionaryEnumerator enr = element.AssayElement.GetEnumerator();
                                while (enr.MoveNext())
                                {
                                    string key = (string)enr.Key;
                                    // The unboxing cast needs each AssayElement value to be a
                                    // boxed double. Any other type throws here and ends UpdateView
                                    // with that exception.
                                    double value = (double)enr.Value;
                                    if (graphdatadict.ContainsKey(key))
                                    {
                                        graphdatadict[key].Add(value);
                                    }
                                    else
                                    {
                                        List<double> tempvaluelist = new List<double>();
                                        tempvaluelist.Add(value);
                                        graphdatadict.Add(key, tempvaluelist);
                                    }
                                }
                            }

                            // enr2 is reset for each field so the whole AssaySet is searched
                            // again. A field that no AssaySet entry names is dropped from the
                            // statistics.
                            System.Collections.IDictionaryEnumerator enr2 = AssaySet.GetEnumerator();
                            Dictionary<string, List<double>> assaysetgraphdatadict = new Dictionary<string, List<double>>();
                            System.Collections.IDictionaryEnumerator enr1 = graphdatadict.GetEnumerator();
                            while (enr1.MoveNext())
                            {
                                string key1 = (string)enr1.Key;
                                List<double> value1 = (List<double>)enr1.Value;
                                enr2.Reset();
                                while (enr2.MoveNext())
                                {
                                    string key2 = (string)enr2.Key;
                                    string value2 = (string)enr2.Value;
                                    // This maps database field names back to the display names in
                                    // AssaySet, which maps display name to field. Later lookups by
                                    // display name depend on this.
                                    if (key1.Equals(value2))
                                    {
                                        assaysetgraphdatadict.Add(key2, value1);
                                    }
                                }
                            }
                            // Results from an earlier UpdateView are cleared just before they are
                            // rebuilt, and this happens only when the selected survey is reached.
                            daobjlistdict.Clear();
                            assaysetToleranceDict.Clear();
                            System.Collections.IDictionaryEnumerator enr3 = assaysetgraphdatadict.GetEnumerator();
                            while (enr3.MoveNext())
                            {
                                string key3 = (string)enr3.Key;
                                List<double> value3 = (List<double>)enr3.Value;
                                // If DataAnalysisObj or Tolerance fails for an assay, that assay
                                // is left out silently. Its panel then draws nothing, not even a
                                // frame.
                                try
                                {
                                    Objects.Model.DataAnalysisObj daobj = new Objects.Model.DataAnalysisObj(value3);
                                    daobjlistdict.Add(key3, daobj);
                                    // The Tolerance gets the maximum, mean, minimum and standard
                                    // deviation of this assay's values in the selected survey, in
                                    // that argument order.
                                    Tolerance tolerance = new Tolerance(daobj.GetMaximum(), daobj.GetMean(), daobj.GetMinimum(), daobj.GetStdDev());
                                    assaysetToleranceDict.Add(key3, tolerance);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    else
                    {
                        if (s.ID == survey.ID)
                        {
                            MessageBoxGUI.Show(null, "Operation to standard report stopped.", "Unable to find any standards in the database", "Please check if the selected survey has standard information.", null, MessageType.Warning);
                            return false;
                        }
                    }
                }
                // InitStdTable runs only when some survey matched. Otherwise dt keeps whatever
                // table an earlier run left.
                if (surveyassaydict.Count > 0)
                {
                    InitStdTable();
                }
            }
            else
            {
                MessageBoxGUI.Show(null, "Operation to import ASCII assay data stopped.", "Unable to connect to database", "You may restart the application", null, MessageType.Warning);
                return false;
            }
            return true;
        }
        private void InitStdTable() //using data to init graph
        {
            // A new table replaces any earlier one, so screen positions written by earlier
            // drawings are gone until the next paint.
            dt = new DataTable();
            // The columns are survey ID and name, sample, element ID, field name, raw value, log10
            // value, and the screen x/y that DrawStandardGraph fills in.
            DataColumn column1 = new DataColumn("surveyid");
            column1.DataType = typeof(int);
            column1.ReadOnly = true;
            dt.Columns.Add(column1);
            dt.Columns.Add("surveyname");
            dt.Columns.Add("sample");
            DataColumn column2 = new DataColumn("elementid");
            column2.DataType = typeof(int);
            column2.ReadOnly = true;
            dt.Columns.Add(column2);
            dt.Columns.Add("assayname");
            DataColumn column3 = new DataColumn("data");
            column3.DataType = typeof(double);
            column3.ReadOnly = true;
            dt.Columns.Add(column3);
            DataColumn column4 = new DataColumn("logdata");
            column4.DataType = typeof(double);
            column4.ReadOnly = true;
            dt.Columns.Add(column4);
            DataColumn column5 = new DataColumn("x");
            column5.DataType = typeof(int);
            dt.Columns.Add(column5);
            DataColumn column6 = new DataColumn("y");
            column6.DataType = typeof(int);
            dt.Columns.Add(column6);

            Dictionary<string, double> minvaluedict = new Dictionary<string, double>();
            Dictionary<string, double> maxvaluedict = new Dictionary<string, double>();
            Dictionary<string, double> minlogvaluedict = new Dictionary<string, double>();
            Dictionary<string, double> maxlogvaluedict = new Dictionary<string, double>();

            // The min/max figures cover every survey's standards, so they set the plot extents to
            // include the history points.
            System.Collections.IDictionaryEnumerator enr = surveyassaydict.GetEnumerator();
            while (enr.MoveNext())
            {
                Survey s = (Survey)enr.Key;
                List<Element> elementlist = (List<Element>)enr.Value;
                foreach (Element element in elementlist)
                {
                    System.Collections.IDictionaryEnumerator en = element.AssayElement.GetEnumerator();
                    while (en.MoveNext())
                    {
                        // The key is the database field name, so in this mode the assayname column
                        // holds field names and DrawStandardGraph filters with AssaySet[key].
                        string name = (string)en.Key;
                        double value = (double)en.Value;
                        DataRow row = dt.NewRow();
                        row["surveyid"] = s.ID;
                        row["surveyname"] = s.Name;
                        row["sample"] = element.Sample;
                        row["elementid"] = element.ID;
                        row["assayname"] = name;
                        row["data"] = value;
                        if (value > 0)
                        {
                            row["logdata"] = Math.Log10(value);
                        }
                        else
                        {
                            // Non-positive values can't take a log, so 1000000 marks them. They
                            // are also kept out of the log min/max below.
                            row["logdata"] = 1000000;
                        }
                        // Every point starts at 0,0 until a drawing places it.
                        row["x"] = 0;
                        row["y"] = 0;
                        dt.Rows.Add(row);
                        // A running minimum and maximum per field, and the same over log10 of only
                        // the positive values. For example, values 0, 5 and 50 give min 0, max 50,
                        // log min 0.699 and log max 1.699.
                        if (minvaluedict.ContainsKey(name))
                        {
                            if (minvaluedict[name] > value)
                            {
                                minvaluedict[name] = value;
                            }
                        }
                        else
                        {
                            minvaluedict.Add(name, value);
                        }
                        if (maxvaluedict.ContainsKey(name))
                        {
                            if (maxvaluedict[name] < value)
                            {
                                maxvaluedict[name] = value;
                            }
                        }
                        else
                        {
                            maxvaluedict.Add(name, value);
                        }
                        if (value > 0)
                        {
                            if (minlogvaluedict.ContainsKey(name))
                            {
                                if (minlogvaluedict[name] > Math.Log10(value))
                                {
                                    minlogvaluedict[name] = Math.Log10(value);
                                }
                            }
                            else
                            {
                                minlogvaluedict.Add(name, Math.Log10(value));
                            }
                            if (maxlogvaluedict.ContainsKey(name))
                            {
                                if (maxlogvaluedict[name] < Math.Log10(value))
                                {
                                    maxlogvaluedict[name] = Math.Log10(value);
                                }
                            }
                            else
                            {
                                maxlogvaluedict.Add(name, Math.Log10(value));
                            }
                        }
                    }
                }
            }
            // Extents are stored per field name, while assaysetToleranceDict is keyed by display
            // name. Each field name is mapped to its display name before the lookup.
            System.Collections.IDictionaryEnumerator enr1 = minvaluedict.GetEnumerator();
            {
                while (enr1.MoveNext())
                {
                    // A field with no tolerance entry, such as one missing from AssaySet or one
                    // whose statistics failed, has its extents dropped here.
                    string name = GetAssayDisplayName((string)enr1.Key);
                    if (assaysetToleranceDict.ContainsKey(name))
                    {
                        Tolerance tol = assaysetToleranceDict[name];
                        tol.GeoMin = (double)enr1.Value;
                    }
                }
                System.Collections.IDictionaryEnumerator enr2 = maxvaluedict.GetEnumerator();
                {
                    while (enr2.MoveNext())
                    {
                        string name = GetAssayDisplayName((string)enr2.Key);
                        if (assaysetToleranceDict.ContainsKey(name))
                        {
                            Tolerance tol = assaysetToleranceDict[name];
                            tol.GeoMax = (double)enr2.Value;
                        }
                    }
                    System.Collections.IDictionaryEnumerator enr3 = minlogvaluedict.GetEnumerator();
                    {
                        while (enr3.MoveNext())
                        {
                            string name = GetAssayDisplayName((string)enr3.Key);
                            if (assaysetToleranceDict.ContainsKey(name))
                            {
                                Tolerance tol = assaysetToleranceDict[name];
                                tol.LogGeoMin = (double)enr3.Value;
                            }
                        }
                        System.Collections.IDictionaryEnumerator enr4 = maxlogvaluedict.GetEnumerator();
                        {
                            while (enr4.MoveNext())
                            {
                                string name = GetAssayDisplayName((string)enr4.Key);
                                if (assaysetToleranceDict.ContainsKey(name))
                                {
                                    Tolerance tol = assaysetToleranceDict[name];
                                    tol.LogGeoMax = (double)enr4.Value;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reverse lookup from field name to display name by a linear scan of AssaySet. The first
        /// entry whose value matches wins, and a field no entry names comes back unchanged.
        /// </summary>
        private string GetAssayDisplayName(string field)
        {
            foreach (KeyValuePair<string, string> pair in AssaySet)
            {
                if (field.Equals(pair.Value))
                {
                    return pair.Key;
                }
            }
            return field;
        }

        private bool DoDuplicate()
        {
            // Pairs from an earlier run are cleared, since Add below throws on an original that is
            // already a key.
            elementdict.Clear();
            this.Text = "Duplicates Report";
            // There is no standard name to check in this mode. Only an empty assay set throws.
            if (assayfielddict.Count == 0)
            {
                throw new Exception("not found assay fields.");
            }

            IDataSourceWorkspace wks = DataSourceFactory.GetDataSourceWorkspace();
            if (wks != null)
            {
                // The project supplies the header's name, company and creation date. As in
                // DoStandard, the first project in the list is used.
                project = wks.GetAllProject()[0];
                // assaylist is kept across calls, unlike DoStandard, which reloads it every time.
                if (assaylist.Count == 0)
                {
                    assaylist = wks.GetSubAssayOfSurvey(survey, tablename);
                }
                List<Element> subassayelist = new List<Element>();

                // These objects name the survey's duplicate tables. With none, elementdict stays
                // empty and the warning below stops the report.
                List<SystemObj> systemobjlist = wks.GetSystemObjByRef(SystemInfoType.SurveyDuplicate.ToString(), survey.ID);
                foreach (SystemObj systemobj in systemobjlist)
                {
                    subassayelist = wks.GetAssayElementOfSurvey(survey, systemobj.Value);

                    // In old-format tables each even-numbered row is paired with the row just
                    // before it, so list order matters here. In new-format tables the "duplicate"
                    // attribute names the original sample, which is looked up by
                    // GetDuplicateOfSurvey.
                    if(isOldFormatDuplicatesTable(subassayelist))
                    {
                        // previousElement trails one row behind, whether or not that row has a
                        // "duplicate" attribute.
                        Element previousElement = null;
                        foreach (Element element in subassayelist)
                        {
                            if (batchobj == null)
                            {
                                batchobj = element.ElementBatchInfo;
                            }
                            Dictionary<string, SampleAttributeObj> sampleattrs = element.SampleAttributes;
                            System.Collections.IDictionaryEnumerator enr = sampleattrs.GetEnumerator();
                            while (enr.MoveNext())
                            {
                                string key = (string)enr.Key;
                                object value = enr.Value;
                                if (key.ToLower().Equals("duplicate"))
                                {
                                    string obj = ((SampleAttributeObj)value).Obj.ToString();
                                    double d;
                                    // Empty, non-numeric, zero and odd values add nothing. An odd
                                    // value only marks the row that the next even value pairs
                                    // with.
                                    if(String.IsNullOrEmpty(obj) || !Double.TryParse(obj, out d))
                                        break;
                                    int objint = (int)d;
                                    if (objint == 0 || objint % 2 != 0)
                                        break;
                                    // previousElement is null when an even number sits on the
                                    // first row. isOldFormatDuplicatesTable rules that case out,
                                    // because an even number must follow an odd one. Adding the
                                    // same original twice would throw.
                                    elementdict.Add(previousElement, element);
                                    break;
                                }
                            }
                            previousElement = element;
                        }
                        // Only the first SystemObj registered for the survey is read. The breaks
                        // at 669 and 696 both end the outer loop after one pass.
                        break;
                    }
                    foreach (Element element in subassayelist)
                    {
                        if (batchobj == null)
                        {
                            batchobj = element.ElementBatchInfo;
                        }
                        Dictionary<string, SampleAttributeObj> sampleattrs = element.SampleAttributes;
                        System.Collections.IDictionaryEnumerator enr = sampleattrs.GetEnumerator();
                        while (enr.MoveNext())
                        {
                            string key = (string)enr.Key;
                            object value = enr.Value;
                            if (key.ToLower().Equals("duplicate"))
                            {
                                string obj = ((SampleAttributeObj)value).Obj.ToString();
                                // Rows with an empty value, or with a name GetDuplicateOfSurvey
                                // can't resolve, add no pair.
                                if (String.IsNullOrEmpty(obj))
                                    break;
                                // The lookup is limited to the same survey and to the same table
                                // (systemobj.Value) the row came from.
                                Element ele = wks.GetDuplicateOfSurvey(survey, systemobj.Value, obj);
                                if (ele == null)
                                    break;
                                // Dictionary keys are the originals (x axis) and values are the
                                // duplicates (y axis). If two duplicates resolve to the same
                                // original, Add throws.
                                elementdict.Add(ele, element);
                                break;
                            }
                        }
                    }
                    // In this format too, only the first registered duplicate table is read.
                    break;
                }

                // At least one pair is required. With none, a warning is shown and false is
                // returned, so stateflag is not set by this call.
                if (elementdict.Count > 0)
                {
                    InitDupTable();
                }
                else
                {
                    MessageBoxGUI.Show(null, "Operation to duplicate report stopped.", "Unable to find any duplicates in the database", "Please check if the selected survey has duplicate information.", null, MessageType.Warning);
                    return false;
                }
            }
            else
            {
                MessageBoxGUI.Show(null, "Operation to import ASCII assay data stopped.", "Unable to connect to database", "You may restart the application", null, MessageType.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Older duplicate tables link pairs by position. An odd positive number N on one row must
        /// be followed, at the next "duplicate" value, by N+1. Empty or 0 values are allowed only
        /// outside an open pair. Any fraction, negative, non-number or broken pair means this is
        /// not the old format. An empty list counts as old format.
        /// </summary>
        private bool isOldFormatDuplicatesTable(List<Element> elementlist)
        {
            // pd holds the odd number of a pair still waiting for its even partner, or -1 when no
            // pair is open.
            int pd = -1;
            foreach (Element element in elementlist)
            {
                // For example, the values 1, 2, empty, 3, 4 return true. The values 1, 3 return
                // false because 3 is not 2, and a leading 2 returns false because an even value
                // can't open a pair.
                Dictionary<string, SampleAttributeObj> sampleattrs = element.SampleAttributes;
                System.Collections.IDictionaryEnumerator enr = sampleattrs.GetEnumerator();
                while (enr.MoveNext())
                {
                    string key = (string)enr.Key;
                    object value = enr.Value;
                    if (key.ToLower().Equals("duplicate"))
                    {
                        string obj = ((SampleAttributeObj)value).Obj.ToString();
                        if (String.IsNullOrEmpty(obj))
                        {
                            // An empty value with an open pair (pd != -1) leaves the pair without
                            // its even partner.
                            if (pd == -1)
                                break;
                            else 
                                return false;
                        }

                        double d;
                        if (Double.TryParse(obj, out d))
                        {
                            // This rejects values such as 3.5, which would otherwise be truncated
                            // and could pass as 3.
                            if ((int)d != d)
                                return false;
                            int objint = (int)d;
                            if (pd != -1)
                            {
                                if (objint != pd + 1)
                                    return false;
                                pd = -1;
                                break;
                            }
                            // A 0 outside an open pair is skipped. Inside an open pair it has
                            // already failed the N+1 check above.
                            if (objint == 0)
                                break;
                            if (objint < 0 || objint % 2 != 1)
                                return false;

                            pd = objint;
                            break;
                        }
                        else
                            return false;
                    }
                }
            }
            // Rows with no "duplicate" attribute are skipped and never close a pair. An odd value
            // on the last row leaves a pair open, and the result is still true.
            return true;
        }
        private void InitDupTable()
        {
            // The columns are two sample names, the display name, the original's value (xdata),
            // the duplicate's value (ydata), and the screen x/y that DrawDuplicateGraph fills in.
            dt = new DataTable();
            dt.Columns.Add("sample");
            dt.Columns.Add("duplicate");
            dt.Columns.Add("assayname");
            DataColumn column1 = new DataColumn("xdata");
            column1.DataType = typeof(double);
            column1.ReadOnly = true;
            dt.Columns.Add(column1);
            DataColumn column2 = new DataColumn("ydata");
            column2.DataType = typeof(double);
            column2.ReadOnly = true;
            dt.Columns.Add(column2);
            DataColumn column3 = new DataColumn("x");
            column3.DataType = typeof(int);
            dt.Columns.Add(column3);
            DataColumn column4 = new DataColumn("y");
            column4.DataType = typeof(int);
            dt.Columns.Add(column4);

            // The outer loop is over assays and the inner one over pairs, so there is one row per
            // assay per pair. A field missing from an element leaves xdata/ydata as DBNull.
            System.Collections.IDictionaryEnumerator enr = AssaySet.GetEnumerator();
            // enr1 is reset for each assay so every pair is visited again. With 3 assays and 10
            // pairs the table gets 30 rows.
            System.Collections.IDictionaryEnumerator enr1 = elementdict.GetEnumerator();
            while (enr.MoveNext())
            {
                string name = (string)enr.Key;
                string value = (string)enr.Value;
                enr1.Reset();
                while (enr1.MoveNext())
                {
                    Element key1 = (Element)enr1.Key;
                    Element value1 = (Element)enr1.Value;

                    DataRow row = dt.NewRow();
                    // "sample" holds the sample of the dictionary value, which is the duplicate on
                    // the y axis. "duplicate" holds the key's sample, the original on the x axis,
                    // and the tooltip shows them under these labels.
                    row["sample"] = value1.Sample;
                    row["duplicate"] = key1.Sample;
                    // In this mode assayname is the display name, unlike InitStdTable, so
                    // DrawDuplicateGraph filters on the AssaySet key directly.
                    row["assayname"] = name;
                    System.Collections.IDictionaryEnumerator enr2 = key1.AssayElement.GetEnumerator();
                    while (enr2.MoveNext())
                    {
                        string key = (string)enr2.Key;
                        double d = (double)enr2.Value;
                        // The AssaySet value for this display name is the field to look for among
                        // the element's assays.
                        if (key.Equals(AssaySet[name]))
                        {
                            row["xdata"] = d;
                        }
                    }
                    System.Collections.IDictionaryEnumerator enr3 = value1.AssayElement.GetEnumerator();
                    while (enr3.MoveNext())
                    {
                        string key = (string)enr3.Key;
                        double d = (double)enr3.Value;
                        if (key.Equals(AssaySet[name]))
                        {
                            row["ydata"] = d;
                        }
                    }
                    row["x"] = 0;
                    row["y"] = 0;
                    dt.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// Quotes are doubled so names with an apostrophe still work inside a DataTable.Select
        /// string literal.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region Draw Graph
        /// <summary>
        /// The whole report is drawn once into panelBGBitmap and reused on later paints. Anything
        /// that changes the data or the size must dispose it and set it to null, as UpdateView and
        /// ResizeEnd do.
        /// </summary>
        private void panelGraph_Paint(object sender, PaintEventArgs e)
        {
            if (!stateflag)
            {
                return;
            }

            if (panelBGBitmap == null)
            {
                // The bitmap is sized to the panel at this moment. While dragging, SizeChanged
                // only invalidates, so the old bitmap is stretched. ResizeEnd, or a change of
                // window state, redraws it at the true size.
                panelBGBitmap = new Bitmap(panelGraph.Width, panelGraph.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

                using (Graphics g2 = Graphics.FromImage(panelBGBitmap))
                {
                    // The bitmap is cleared to white first, because the drawing methods add only
                    // lines, text and markers.
                    g2.Clear(Color.White);
                    DrawHeader(g2);
                    if (systemInfoType == SystemInfoType.SurveyStandard)
                    {
                        DrawStandardGraph(g2);
                    }
                    else
                    {
                        DrawDuplicateGraph(g2);
                    }
                }
            }
            e.Graphics.DrawImage(panelBGBitmap, 0, 0, panelGraph.Width, panelGraph.Height);
        }

        /// <summary>
        /// This sets headerBottom, which both graph methods use as the top of their grid. So it
        /// must run before them. An exception here is swallowed outside testing mode, and the
        /// header is cut short.
        /// </summary>
        private void DrawHeader(Graphics graphics)
        { 
            // CreateMetaFileObject calls this directly, so the same guard applies to the metafile
            // as to the screen.
            if (!stateflag)
            {
                return;
            }
           
            double x = 0;
            double y = 0;

            // Fonts and the StringFormat are created on each call and disposed in finally. The
            // brushes are shared system brushes and are not disposed.
            Font headerFont = new Font("Arial", 18);
            Font companyFont = new Font("Arial", 14);
            Font labelFont = new Font("Arial", 10, FontStyle.Bold);
            Font infoFont = new Font("Arial", 10);
            Brush standardBrush = Brushes.Red;
            Brush greenBrush = Brushes.LightGreen;
            Brush graphBrush = Brushes.Black;
            StringFormat format = new StringFormat();
            format.FormatFlags = StringFormatFlags.NoWrap;
            format.Trimming = StringTrimming.EllipsisWord;

            try
            {
                // y tracks the next free line. The title takes one 18-point line and the company
                // one 14-point line above the info box.
                SizeF size = graphics.MeasureString(title, headerFont);
                graphics.DrawString(title, headerFont, Brushes.Black, new Point((int)x, (int)y));
                y += headerFont.Height;
                size = graphics.MeasureString(project.Company, companyFont);
                graphics.DrawString(project.Company, companyFont, Brushes.Black, new Point((int)x, (int)y));
                y += size.Height;

                int margin = 2;
                // The info box is three label lines high. Its three columns each take a third of
                // the width. Near, Center and Far line alignment place text on the top, middle and
                // bottom rows.
                Rectangle rec = new Rectangle((int)x + margin, (int)y + margin, panelGraph.Width - margin * 2, labelFont.Height * 3 + 5 + margin); //draw info rectangle
                // headerBottom is taken from the box before any text goes into it, so an exception
                // later in the header still leaves it set.
                headerBottom = rec.Bottom;
                // Each third of the box holds a label area as wide as its widest bold label,
                // followed by a value area. For example, a 532-pixel panel gives a 528-pixel box
                // with 176-pixel thirds.
                Size valueSize = Size.Ceiling(graphics.MeasureString("Project date: ", labelFont));
                Rectangle labelRec = new Rectangle(rec.Location.X, rec.Location.Y, valueSize.Width, rec.Height);
                Rectangle valueRec = new Rectangle(rec.Location.X + valueSize.Width, rec.Location.Y, rec.Width / 3 - valueSize.Width, rec.Height);
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Near;
                graphics.DrawString("Project: ", labelFont, graphBrush, labelRec, format);
                format.LineAlignment = StringAlignment.Center;
                graphics.DrawString("Project date: ", labelFont, graphBrush, labelRec, format);
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Near;
                graphics.DrawString(project.Name, infoFont, graphBrush, valueRec, format);
                format.LineAlignment = StringAlignment.Center;
                // The project's creation date is converted to local time and shown as a short
                // date.
                graphics.DrawString(project.CreateDate.ToLocalTime().ToShortDateString(), infoFont, graphBrush, valueRec, format);

                valueSize = Size.Ceiling(graphics.MeasureString("Report date: ", labelFont));
                labelRec = new Rectangle(rec.Location.X + rec.Width / 3, rec.Location.Y, valueSize.Width, rec.Height);
                valueRec = new Rectangle(rec.Location.X + rec.Width / 3 + valueSize.Width, rec.Location.Y, rec.Width / 3 - valueSize.Width, rec.Height);
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Near;
                graphics.DrawString("Batch: ", labelFont, graphBrush, labelRec, format);
                format.LineAlignment = StringAlignment.Center;
                // In standard mode the middle row of this column shows the standard, and the
                // report date moves to the bottom row. In duplicate mode the report date takes the
                // middle row.
                if (systemInfoType == SystemInfoType.SurveyStandard)
                {
                    graphics.DrawString("Standard: ", labelFont, graphBrush, labelRec, format);
                    format.LineAlignment = StringAlignment.Far;
                }

                graphics.DrawString("Report date: ", labelFont, graphBrush, labelRec, format);
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Near;
                string batchname = batchobj.Name;

                graphics.DrawString(batchname, infoFont, Brushes.Black, valueRec, format);
                format.LineAlignment = StringAlignment.Center;
                if (systemInfoType == SystemInfoType.SurveyStandard)
                {
                    graphics.DrawString(standard, infoFont, Brushes.Black, valueRec, format);
                    format.LineAlignment = StringAlignment.Far;
                }
                graphics.DrawString(DateTime.Now.ToLocalTime().ToShortDateString(), infoFont, Brushes.Black, valueRec, format);

                valueSize = Size.Ceiling(graphics.MeasureString("Historical: ", labelFont));
                labelRec = new Rectangle(rec.Location.X + rec.Width * 2 / 3, rec.Location.Y, valueSize.Width, rec.Height);
                valueRec = new Rectangle(rec.Location.X + rec.Width * 2 / 3 + valueSize.Width, rec.Location.Y, rec.Width / 3 - valueSize.Width, rec.Height);
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Near;
                // The 10-pixel legend circles match the point colours in DrawStandardGraph: red
                // for fail, light green for pass and black for history.
                int circlediameter = 10;
                if (systemInfoType == SystemInfoType.SurveyStandard)
                {
                    graphics.DrawString("Fail:  ", labelFont, Brushes.Black, labelRec, format);
                    format.LineAlignment = StringAlignment.Center;
                    graphics.DrawString("Pass:  ", labelFont, Brushes.Black, labelRec, format);
                    format.LineAlignment = StringAlignment.Far;
                    graphics.DrawString("Historical:  ", labelFont, Brushes.Black, labelRec, format);


                    Point p1 = new Point(valueRec.Location.X + circlediameter, valueRec.Location.Y + circlediameter / 2);
                    graphics.FillEllipse(standardBrush, p1.X, p1.Y, circlediameter, circlediameter);
                    graphics.DrawEllipse(Pens.Black, p1.X, p1.Y, circlediameter, circlediameter);
                    // The multiplier text, such as " +/- 2 std. dev.", appears only when
                    // IsStandardDeviation is set, even though assays without stored limits also
                    // fall back to standard deviations.
                    if (isStandardDeviation)
                    {
                        string stdText = String.Format(" +/- {0} std. dev.", StandardDeviation.ToString());
                        graphics.DrawString(stdText, infoFont, Brushes.Black, new PointF(p1.X + circlediameter, p1.Y - circlediameter * 2 / 5));
                    }


                    Point p2 = new Point(valueRec.Location.X + circlediameter, valueRec.Location.Y + valueRec.Height / 2 - circlediameter / 3);
                    graphics.FillEllipse(greenBrush, p2.X, p2.Y, circlediameter, circlediameter);
                    graphics.DrawEllipse(Pens.Black, p2.X, p2.Y, circlediameter, circlediameter);
                }
                else if (systemInfoType == SystemInfoType.SurveyDuplicate)
                {
                    // The tolerances are parsed the same way as in DrawDuplicateGraph, so the
                    // legend colours match the band lines and points.
                    double[] arrayerrortol = new double[maxToleranceValues];
                    int intarrayerrortol = GetTolerances(ref arrayerrortol);
                    SizeF textsize = graphics.MeasureString("XXX", labelFont);
                    int textlabelx = labelRec.Location.X;
                    int tolvaluex = valueRec.Location.X;
                    int pointx = tolvaluex + circlediameter;
                    int v = (int)(textsize.Height / 2);
                    int startyindent = (int)(0.2 * textsize.Height);
                    // labely starts half a text height above the box's vertical middle, where Pass
                    // is drawn. Each tolerance entry then goes one step higher.
                    int labely = labelRec.Location.Y + labelRec.Height / 2 - v;
                    // The legend stacks upward from the "Pass" row, one step per tolerance. With
                    // one tolerance the gap is 1.2 text heights, otherwise 0.9 so three entries
                    // still fit.
                    double multiplier = intarrayerrortol == 1 ? 1.2 : .9;

                    graphics.DrawString("Pass:  ", labelFont, Brushes.Black, new PointF(textlabelx, labely));
                    graphics.FillEllipse(greenBrush, tolvaluex, labely + startyindent, circlediameter, circlediameter);
                    graphics.DrawEllipse(Pens.Black, tolvaluex, labely + startyindent, circlediameter, circlediameter);

                    // With tolerances 5,10,20, the rows from the bottom are Pass in green, ±5 % in
                    // GetColor(0,3), ±10 % in GetColor(1,3), and ±20 % in plain red labelled Fail.
                    for (int i = 0; i < intarrayerrortol; i++)
                    {
                        labely = labely - (int)(multiplier * textsize.Height);
                        if (i == intarrayerrortol - 1)
                        {
                            graphics.DrawString("Fail:  ", labelFont, Brushes.Black, new PointF(textlabelx, labely));
                        }
                        Brush brush = new SolidBrush(GetColor(i, intarrayerrortol));
                        if (i == intarrayerrortol - 1)
                            brush = standardBrush;
                        graphics.FillEllipse(brush, tolvaluex, labely + startyindent, circlediameter, circlediameter);
                        graphics.DrawEllipse(Pens.Black, tolvaluex, labely + startyindent, circlediameter, circlediameter);
                        string bracketedError = String.Format(" +/- {0} %", arrayerrortol[i]);
                        graphics.DrawString(bracketedError, infoFont, Brushes.Black, new PointF(pointx, labely));
                    }
                }
                if (systemInfoType == SystemInfoType.SurveyStandard)
                {
                    // The history marker sits near the bottom of the value column, beside the
                    // Historical label.
                    Point p3 = new Point(valueRec.Location.X + circlediameter, valueRec.Location.Y + valueRec.Height - circlediameter - circlediameter / 4);
                    graphics.FillEllipse(graphBrush, p3.X, p3.Y, circlediameter, circlediameter);
                    graphics.DrawEllipse(Pens.Black, p3.X, p3.Y, circlediameter, circlediameter);
                }
                else
                {
                      // The duplicate legend sits above the box, not inside it, so the graphs move
                      // up by one label line.
                      headerBottom -= labelFont.Height;
                }
            }
            catch (Exception e)
            {
                if (ISys.bTestingSystemMode())
                    throw e;
            }
            finally
            {
                headerFont.Dispose();
                companyFont.Dispose();
                labelFont.Dispose();
                infoFont.Dispose();
                format.Dispose();
            }
        }

        private void DrawStandardGraph(Graphics graphics)
        {
            // All of these are disposed in finally, including when the catch swallows an
            // exception.
            Font smallFont = new Font("Arial", 7);
            Font smallerFont = new Font("Arial", 10, FontStyle.Bold);
            Pen blackPen = new Pen(Color.Black, 2);
            Pen grayPen = new Pen(Color.DarkGray, .25F);
            grayPen.DashStyle = DashStyle.DashDot;
            StringFormat format = new StringFormat();

            try
            {
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Far;

                int elementcount = AssaySet.Count;
                // The grid is close to square. With 5 assays, max = 3 rows and elementcount_perrow
                // = 2 columns. DrawDuplicateGraph uses the same two numbers the other way round,
                // as columns and rows.
                int max = (int)Math.Ceiling((Math.Sqrt(elementcount)));
                int elementcount_perrow = (int)Math.Ceiling((double)elementcount / (double)(max));
                // Cells start one pixel from the left and 5 pixels below the header.
                Point startp = new Point(1, headerBottom + 5);
                Point graphstart = new Point(1, headerBottom + 5);
                double margin = 10;
                double value_margin = 5;
                // This is integer division before it becomes double, so each cell width is whole
                // pixels. The last column or row is stretched to the panel edge to take up the
                // remainder.
                double xwidth = (panelGraph.Width - 2) / elementcount_perrow;
                // For example, a 532 × 479 panel with headerBottom 100 and 5 assays gives 2
                // columns of 530/2 = 265 pixels and 3 rows of 371/3 = 123 pixels.
                double yheight = (panelGraph.Height - headerBottom - 8) / max;
                int z = 1;
                int y = 1;

                // AssaySet order decides the cell order. y is the column and z the row, both
                // counted from 1, and y wraps after elementcount_perrow.
                System.Collections.IDictionaryEnumerator enr = AssaySet.GetEnumerator();
                while (enr.MoveNext())
                {
                    string key = (string)enr.Key;
                    string value = (string)enr.Value;
                    if (assaysetToleranceDict.ContainsKey(key))
                    {
                        Tolerance tol = assaysetToleranceDict[key];

                        // For example, with 265 × 123 cells the second column of the second row
                        // starts at (266, headerBottom + 128).
                        graphstart = new Point(startp.X + (int)((y - 1) * xwidth), startp.Y + (int)((z - 1) * yheight));
                        int lastelex = (int)xwidth;
                        int lasteleyheight = (int)yheight;
                        // The last column and the last row take whatever width or height is left
                        // up to the panel edge.
                        if (y == elementcount_perrow)
                        {
                            lastelex = panelGraph.ClientRectangle.Right - graphstart.X - 1;
                        }
                        if (z == max)
                        {
                            lasteleyheight = panelGraph.ClientRectangle.Bottom - graphstart.Y - 1;
                        }
                        Rectangle rectangle = new Rectangle(graphstart, new Size(lastelex, lasteleyheight));
                        double mx = 0, mn = 0;
                        string unit = string.Empty;
                        string tol1 = string.Empty;
                        // Limits come from the Assay whose Name equals the display name. With no
                        // match, mn and mx stay 0 and the unit stays empty.
                        foreach (Assay assay in assaylist)
                        {
                            if (assay.Name.Equals(key))
                            {
                                unit = assay.Unit;
                                mx = assay.StandardMax;
                                mn = assay.StandardMin;
                                break;
                            }
                        }
                        // The assay name goes at the cell's top-left corner before the frame is
                        // drawn.
                        graphics.DrawString(key, smallerFont, Brushes.Black, graphstart);
                        graphics.DrawRectangle(blackPen, rectangle);


                        // An invalid tolerance gets only the name, the frame and a centred
                        // message, with no scale or points.
                        if(!tol.IsValid)
                        {
                            format.Alignment = StringAlignment.Center;
                            format.LineAlignment = StringAlignment.Center;
                            graphics.DrawString("No qualified data", this.Font, Brushes.Black, rectangle, format);
                        }
                        else
                        {

                        double range = 0;
                        // The accepted band is mean ± N std. dev. when IsStandardDeviation is set,
                        // the same when the assay has no stored limits, and otherwise the stored
                        // StandardMin to StandardMax. In every case, range spans the band widened
                        // to the observed extents.
                        if (isStandardDeviation)
                        {
                            // For example, mean 100, std. dev. 4 and N = 2 give a band of 92 to
                            // 108, shown as "+/- 8.00 (2 std. dev.).". With observed values from
                            // 90 to 106, range = 108 − 90 = 18.
                            double rangevalues = tol.StandardDeviation * standardDeviationTolerance;
                            mn = tol.Mean - rangevalues;
                            mx = tol.Mean + rangevalues;

                            tol1 = String.Format("+/- {0} ({1} std. dev.).", rangevalues.ToString("F2"), StandardDeviation.ToString());

                            double mx1 = (tol.GeoMax > mx ? tol.GeoMax : mx);
                            double mn1 = (tol.GeoMin < mn ? tol.GeoMin : mn);
                            range = mx1 - mn1;
                        }
                        else
                        {
                            // When the assay has no stored StandardMin/Max (both 0), the accepted
                            // range falls back to mean ± N std. dev.
                            if ((mn == 0) && (mx == 0))
                            {
                                double rangevalues1 = tol.StandardDeviation * standardDeviationTolerance;
                                mn = tol.Mean - rangevalues1;
                                mx = tol.Mean + rangevalues1;

                                tol1 = String.Format("+/- {0} ({1} std. dev.).", rangevalues1.ToString("F2"), StandardDeviation.ToString());

                                double mx1 = tol.GeoMax > mx ? tol.GeoMax : mx;
                                double mn1 = tol.GeoMin < mn ? tol.GeoMin : mn;
                                range = mx1 - mn1;
                            }
                            else
                            {
                                double mx1 =  (tol.GeoMax > mx ? tol.GeoMax : mx);
                                double mn1 =  (tol.GeoMin < mn ? tol.GeoMin : mn);
                                range = mx1 - mn1;
                                // Stored limits are shown as "min ~ max", for example "90.00 ~
                                // 110.00.".
                                tol1 =  String.Format("{0} ~ {1}.", mn.ToString("F2"), mx.ToString("F2"));
                            }
                        }

                       // A zero or negative range can't be scaled, for example a zero-width band
                       // with every value on it, so only the messages and the label text are
                       // drawn.
                       if (range <= 0)
                       {
                        format.Alignment = StringAlignment.Center;
                        format.LineAlignment = StringAlignment.Center;
                        graphics.DrawString("No qualified data in the range", this.Font, Brushes.Black, rectangle, format);
                        format.Alignment = StringAlignment.Near;
                        format.LineAlignment = StringAlignment.Far;
                        string labeltext = String.Format("mean: {0} {1} \r\naccept: {2}", tol.Mean.ToString("F2"), unit, tol1);
                        graphics.DrawString(labeltext, smallFont, Brushes.Black, rectangle, format);
                       }
                       else
                       {
                        // Units per pixel chosen so the full range (accepted band plus observed
                        // extent) takes half the usable cell height. The band is then moved so its
                        // centre sits at the middle of the cell (md offset).
                        double lastyheight = range / ((yheight - value_margin * 2) / 2);
                        // For example, yheight 210 leaves a 100-pixel half height. With range 20,
                        // lastyheight is 0.2 units per pixel, so a 90 to 110 band spans 100 pixels
                        // centred at value_margin plus half the cell height.
                        Point maxpoint = new Point(graphstart.X, graphstart.Y + (int)value_margin + (int)yheight / 2);
                        Point sdmax = new Point(graphstart.X, graphstart.Y + (int)(yheight - value_margin - mx / lastyheight));
                        Point av = new Point(graphstart.X, graphstart.Y + (int)(yheight - value_margin - tol.Mean / lastyheight));
                        Point sdmin = new Point(graphstart.X, graphstart.Y + (int)(yheight - value_margin - mn / lastyheight));
                        int md = maxpoint.Y - (sdmin.Y + sdmax.Y) / 2;
                        sdmax.Offset(0, md);
                        av.Offset(0, md);
                        sdmin.Offset(0, md);

                        graphics.DrawLine(Pens.Red, sdmax, new Point(graphstart.X + (int)xwidth, sdmax.Y));
                        // The black mean line is drawn only when it falls inside the cell. The red
                        // limit lines are drawn regardless.
                        if (rectangle.Contains(av))
                        {
                            graphics.DrawLine(Pens.Black, av, new Point(graphstart.X + (int)xwidth, av.Y));
                        }
                        graphics.DrawLine(Pens.Red, sdmin, new Point(graphstart.X + (int)xwidth, sdmin.Y));

                        // Dashed lines split the cell into one column per entry of
                        // surveyassaydict; for example, three surveys give two separators, at one
                        // third and two thirds of the width.
                        for (int k = 1; k < surveyassaydict.Count; k++)
                        {
                            graphics.DrawLine(grayPen, new Point(av.X + k * (int)(xwidth / surveyassaydict.Count), graphstart.Y), new Point(av.X + k * (int)(xwidth / surveyassaydict.Count), graphstart.Y + (int)yheight));
                        }

                        format.Alignment = StringAlignment.Near;
                        format.LineAlignment = StringAlignment.Far;
                        string labeltext = String.Format("mean: {0} {1} \r\naccept: {2}", tol.Mean.ToString("F2"), unit,tol1);
                        graphics.DrawString(labeltext, smallFont, Brushes.Black, rectangle, format);
                        // Markers are 8 pixels across, the same size as the hit box in
                        // panelGraph_MouseDown.
                        int markdiameter = 8;

                        if (dt != null)
                        {
                            // Rows come in the order they were added, grouped by survey. So a
                            // change of surveyid means the next history column. The column index d
                            // follows the order of surveyassaydict.
                            DataRow[] rows = dt.Select("assayname='" + EscapeFilterValue(AssaySet[key]) + "'");
                            // d counts the history columns used so far. The first survey in the
                            // rows takes the leftmost column.
                            int d = 1;
                            int pointx = av.X + (int)margin;
                            if (rows.Length > 0)
                            {
                                int lenf = (rows.Length - 1);
                                // interval spreads all matching rows, across every survey, over
                                // the cell width less both margins. For example, 11 rows in a
                                // 265-pixel cell step (265 − 20)/10 = 24.5, cut to 24 when added,
                                // and a single row gets 0.
                                double interval = (lenf == 0) ? 0 : ((xwidth - (margin * 2)) / lenf);
                                int opsid = 0;
                                foreach (DataRow row in rows)
                                {
                                    int surveyid = System.Convert.ToInt32(row["surveyid"].ToString());
                                    double data = System.Convert.ToDouble(row["data"].ToString());
                                    if (opsid == 0)
                                    {
                                        opsid = surveyid;
                                    }
                                    else
                                    {
                                        if (opsid != surveyid)
                                        {
                                            opsid = surveyid;
                                            // A new survey restarts x at the left of its own
                                            // column; for example, the second survey starts xwidth
                                            // / count pixels to the right of the first.
                                            pointx = av.X + (d++) * (int)(xwidth / surveyassaydict.Count) + (int)margin;
                                        }
                                    }
                                    int halfdia = markdiameter / 2;
                                    Point opoints;
                                    int datax, datay;
                                    // -1E+32 is treated as a missing value. Such points are drawn
                                    // as a cross on the mean line, and not as a pass or fail.
                                    if (data == -1E+32)
                                    {
                                        opoints = new Point(pointx, av.Y);
                                        datax = opoints.X;
                                        datay = opoints.Y;
                                    }
                                    else
                                    {
                                        // Values are placed relative to sdmin, the shifted
                                        // position of the lower limit, and (data − mn) /
                                        // lastyheight is the height above it in pixels.
                                        opoints = new Point(pointx, (int)(sdmin.Y - (data - mn) / lastyheight));
                                        datax = opoints.X - markdiameter / 2;
                                        datay = opoints.Y - markdiameter / 2;
                                    }
                                    // Only the selected survey's points are coloured as pass or
                                    // fail. Other surveys are black history points.
                                    if (surveyid == survey.ID)
                                    {
                                        if (data == -1E+32)
                                        {
                                            graphics.DrawLine(blackPen, datax - halfdia, datay - halfdia, datax + halfdia, datay + halfdia);
                                            graphics.DrawLine(blackPen, datax - halfdia, datay + halfdia, datax + halfdia, datay - halfdia);
                                        }
                                        else if (data > mx || data < mn)
                                        {
                                            // Values outside [mn, mx] fail and are red. Values
                                            // inside it, including those exactly on a limit, pass
                                            // and are green.
                                            graphics.FillEllipse(Brushes.Red, datax, datay, markdiameter, markdiameter);
                                            graphics.DrawEllipse(Pens.Black, datax, datay, markdiameter, markdiameter);
                                        }
                                        else
                                        {
                                            graphics.FillEllipse(Brushes.LightGreen, datax, datay, markdiameter, markdiameter);
                                            graphics.DrawEllipse(Pens.Black, datax, datay, markdiameter, markdiameter);
                                        }
                                    }
                                    else
                                    {
                                        graphics.FillEllipse(Brushes.Black, datax, datay, markdiameter, markdiameter);
                                        graphics.DrawEllipse(Pens.Black, datax, datay, markdiameter, markdiameter);
                                    }

                                    // Stored screen positions let MouseDown find the point under
                                    // the cursor. Rows that are never drawn keep 0,0.
                                    row["x"] = opoints.X;
                                    row["y"] = opoints.Y;
                                    // Points of the same survey step right by interval within
                                    // their column.
                                    pointx += (int)interval;
                                }
                            }
                        }
                      }
                    }
                    }
                    y++;
                    if (y > elementcount_perrow)
                    {
                        y = 1;
                        z++;
                    }
                }
                // A frame goes around the whole panel after all cells are drawn.
                graphics.DrawRectangle(blackPen, panelGraph.ClientRectangle);
            }
                catch (Exception e)
                {
                    if (ISys.bTestingSystemMode())
                        throw e;
                }
                finally
                {
                    format.Dispose();
                    grayPen.Dispose();
                    smallFont.Dispose();
                    smallerFont.Dispose();
                    blackPen.Dispose();
                }
            }


        private int GetTolerances(ref double[] tolerances)
        {
            // A null tolerance throws here. DrawDuplicateGraph treats a count of zero as an error.
            string[] tolstrArray = duplicateErrorTolerance.Split((new char[] { ',' }));
            // f counts the valid entries. Parts that don't parse or fall outside 0 to 100 are
            // skipped, and parsing stops once maxToleranceValues are kept; for example,
            // "5,abc,10,150,20,30" gives 5, 10 and 20 and returns 3.
            int f = 0;
            for (int i = 0; i < tolstrArray.Length; i++)
            {
                double val;
                if (Double.TryParse(tolstrArray[i], out val))
                {
                    if ((val >= 0) && (val <= 100))
                    {
                        tolerances[f++] = val;
                    }
                }
                if (f == maxToleranceValues)
                    break;
            }

            return f;
        }
        private Color GetColor(int tolIndex, int numTolerances)
        {
            // This blends from green towards red as tolIndex grows. With 3 tolerances, index 0
            // gives (127,170,43) and index 1 gives (191,85,22). Index 2 would give (255,0,0), but
            // callers replace the last band with plain red anyway. The integer division rounds
            // each step down.
            int red = 64 + 191 * (tolIndex + 1) / numTolerances;
            int green = 255 - 255 * (tolIndex + 1) / numTolerances;
            int blue = 64 - 64 * (tolIndex + 1) / numTolerances;
            return Color.FromArgb(red, green, blue);
        }

        private void DrawDuplicateGraph(Graphics graphics)
        {
            Font smallFont = new Font("Arial", 7);
            Font smallerFont = new Font("Arial", 10, FontStyle.Bold);
            Pen blackPen = new Pen(Color.Black, 2);
            Brush greenBrush = Brushes.LightGreen;
            Brush graphBrush = Brushes.Black;
            Pen linePen = Pens.Black;
            StringFormat format = new StringFormat();

            try
            {
                format.Alignment = StringAlignment.Far;
                format.LineAlignment = StringAlignment.Far;
                // Duplicate cells use max as the column count and perrow as the row count, the
                // reverse of DrawStandardGraph.
                int count = AssaySet.Count;
                int max = (int)Math.Ceiling((Math.Sqrt(count)));
                int perrow = (int)Math.Ceiling((double)count / (double)max);

                double[] arrayerrortol = new double[maxToleranceValues];
                int intarrayerrortol = GetTolerances(ref arrayerrortol);
                // The exception is caught below, so outside testing mode the area under the header
                // stays empty, without even the outer frame.
                if (intarrayerrortol == 0) 
                {
                    throw new Exception("no valid tolerances in the range 0 > tol > 100 specified.");
                }

                // arraycolor and arraypen are indexed like arrayerrortol. Band j is drawn with pen
                // j, and a point that exceeds tolerance u gets colour u.
                Color[] arraycolor = new Color[intarrayerrortol];
                Pen[] arraypen = new Pen[intarrayerrortol];
                // The widest tolerance is always red, whatever GetColor would give. The others are
                // shaded by index.
                arraycolor[intarrayerrortol - 1] = Color.Red;
                Brush brush = new SolidBrush(arraycolor[intarrayerrortol - 1]);
                arraypen[intarrayerrortol - 1] = new Pen(brush);
                for (int i=0; i< intarrayerrortol - 1; i++)
                {
                    arraycolor[i] = GetColor(i,intarrayerrortol);
                    brush = new SolidBrush(arraycolor[i]);
                    arraypen[i] = new Pen(brush);
                }

                Point startp = new Point(1, headerBottom + 5);
                Point graphstart = new Point(1, headerBottom + 5);
                // For example, 4 assays on a 532 × 479 panel with headerBottom 100 give 2 columns
                // of 265 pixels and 2 rows of 185.
                double xwidth = (panelGraph.Width - 2) / max;
                double yheight = (panelGraph.Height - headerBottom - 8) / perrow;
                int markdiameter = 8;
                int z = 1;
                int y = 1;

                System.Collections.IDictionaryEnumerator enr = AssaySet.GetEnumerator();
                while (enr.MoveNext())
                {
                    string key = (string)enr.Key;
                    string value = (string)enr.Value;
                    string unit = string.Empty;

                    graphstart = new Point(startp.X + (int)((y - 1) * xwidth), startp.Y + (int)((z - 1) * yheight));
                    int lastelex = (int)xwidth;
                    int lasteleyheight = (int)yheight;
                    // As in the standard graph, the last column and row stretch to the panel edge.
                    if (y == max)
                    {
                        lastelex = panelGraph.ClientRectangle.Right - graphstart.X - 1;
                    }
                    if (z == perrow)
                    {
                        lasteleyheight = panelGraph.ClientRectangle.Bottom - graphstart.Y - 1;
                    }
                    Rectangle rectangle = new Rectangle(graphstart, new Size(lastelex, lasteleyheight));

                    foreach (Assay assay in assaylist)
                    {
                        if (assay.Name.Equals(key))
                        {
                            unit = assay.Unit;
                            break;
                        }
                    }
                    graphics.DrawString(key, smallerFont, graphBrush, graphstart);
                    if (dt != null)
                    {
                        DataRow[] rows = dt.Select("assayname='" + EscapeFilterValue(key) + "'");
                        // An assay with no rows gets only its name, without a frame.
                        if (rows.Length > 0)
                        {
                            double xmin = 0;
                            double xmax = 0;
                            foreach (DataRow row in rows)
                            {
                                // Pairs missing a value in either element are skipped here and
                                // again when plotting.
                                if (row.IsNull("xdata") || row.IsNull("ydata"))
                                    continue;
                                double xdata = System.Convert.ToDouble(row["xdata"].ToString());
                                double ydata = System.Convert.ToDouble(row["ydata"].ToString());
                                // xmin/xmax start at 0, and 0 means nothing yet. So one axis range
                                // is shared by both x and y, which keeps the plot square on the
                                // log scale. If the real values are exactly 0, this check can't
                                // tell them from nothing.
                                if ((xdata != -1E+32) && (ydata != -1E+32))
                                {
                                    if ((xmin == 0) && (xmax == 0))
                                    {
                                        xmin = xmax = xdata;
                                    }
                                    xmin = Math.Min(xdata, (xmin));
                                    xmax = Math.Max(xdata, (xmax));
                                    xmin = Math.Min(ydata, (xmin));
                                    xmax = Math.Max(ydata, (xmax));
                                }
                            }
                            if ((xmin == 0) && (xmax == 0))
                            {
                                format.Alignment = StringAlignment.Center;
                                format.LineAlignment = StringAlignment.Center;
                                graphics.DrawString("No qualified data", this.Font, Brushes.Black, rectangle, format);
                            }
                            else
                            {
                                bool logarithmic = true;
                                // zmin is fixed at the missing-value marker, so hasZmin stays
                                // false and the zmin branches do nothing.
                                double zmin = -1E+32;
                                bool hasZmin = false; 
                                
                                if (zmin != -1E+32)
                                {
                                    if (!logarithmic || zmin > 0)
                                    {
                                        hasZmin = true;
                                    }
                                }
                                if (hasZmin && zmin < xmin)
                                {
                                    xmin = zmin;
                                }
                                if(xmax == xmin)
                                {
                                    // If every value is the same, the range is widened (×100 on a
                                    // log scale) so the log span isn't zero.
                                    xmax *= (logarithmic)?100:10;
                                }
                                if (!logarithmic)
                                {
                                    double temp2 = 0.1 * Math.Abs(xmax - xmin);
                                    xmax += temp2;
                                    xmin -= temp2;
                                }
                                else
                                {
                                    // This pads each end by 10% of the log span, then doubles xmax
                                    // until it is at least twice xmin. That keeps some width when
                                    // values are close together.
                                    double tempval1 = 0.1 * Math.Abs(Math.Log10(xmax) - Math.Log10(xmin));
                                    // For example, 10 to 1000 has a log span of 2, so each end
                                    // moves by 0.2: xmax becomes about 1585 and xmin about 6.31.
                                    double newlog = Math.Log10(xmax) + tempval1;
                                    xmax = Math.Pow(10, newlog);

                                    newlog = Math.Log10(xmin) - tempval1;
                                    xmin = Math.Pow(10, newlog);
                                    // For example, 100 and 150 pad to about 96 and 156. Since 156
                                    // < 192, xmax doubles once, to about 312.
                                    for (; xmax < 2 * xmin; xmax *= 2)
                                        ;
                                }
                                if (!logarithmic)
                                {
                                    xmin = 0;
                                    
                                }

                                // The band lines use the range before rounding. The axes use the
                                // rounded (nicer) range below.
                                double minGeo = xmin;
                                double maxGeo = xmax;
                                if (logarithmic)
                                {
                                    // NicerLogScale receives xmin and xmax by reference and may
                                    // change them. From here on, the axes and tick marks use the
                                    // values it leaves.
                                    AnalysisUtils.NicerLogScale(ref xmin, ref xmax, true);
                                    if (hasZmin)
                                        zmin = Math.Log10(zmin);
                                }
                                else //not logaritmic so doing nicer scale on various intervals
                                {
                                    double testValue;
                                    int testIntervals;
                                    AnalysisUtils.NicerScale(ref xmin, ref xmax, out testValue, out testIntervals);
                                }

                                double minGeoIn = xmin; //it gets set from nicer scale value
                                double maxGeoIn = xmax;

                                format.Alignment = StringAlignment.Far;
                                format.LineAlignment = StringAlignment.Far;
                                // The corner text shows the axis range and the unit. The trailing
                                // blank lines lift it above the bottom edge, because it is aligned
                                // to the far corner.
                                string fcText = String.Format("{0} : {1} {2}\r\n\r\n\r\n", xmin, xmax, unit.ToString());
                                graphics.DrawString(fcText, smallFont, graphBrush, new Rectangle(rectangle.Location, new Size(rectangle.Width - 10, rectangle.Height)), format);

                                // xratio and yratio are log10 units per pixel. For example, an
                                // axis of 1 to 1000 across 300 pixels gives 0.01, so p0 lands on
                                // the left edge and value 10 sits 100 pixels to its right.
                                double xratio = (Math.Log10(maxGeoIn) - Math.Log10(minGeoIn)) / xwidth;
                                double yratio = (Math.Log10(maxGeoIn) - Math.Log10(minGeoIn)) / yheight;
                                // p0 is the screen point for log10 = 0 (value 1). Points are
                                // placed at p0 plus log10(value) divided by the ratio.
                                Point p0 = new Point(graphstart.X + (int)xwidth - (int)(Math.Log10(maxGeoIn) / xratio), graphstart.Y + (int)(Math.Log10(maxGeoIn) / yratio)); //adjust 0 position                       

                                int startindex = (int)Math.Log10(minGeoIn);
                                // log10 of values under 1 cuts to 0, so the ticks start one decade
                                // lower, at 0.1.
                                if(startindex == 0)
                                    startindex = -1;
                                bool oob=false;
                                List<double> values = new List<double>();
                                // For example, an axis of 1 to 1000 starts at decade −1 and
                                // collects 0.1 through 900 and then 1000. It draws ticks only for
                                // values strictly between the ends, so 2 through 900.
                                for(int t=startindex;;t++)
                                {
                                    double secondaryval = Math.Pow(10, t);
                                    for (int k = 0; k < 9; k++)
                                    {
                                        if (secondaryval * (k + 1) <= maxGeoIn)
                                        {
                                            values.Add(secondaryval * (k + 1));
                                        }
                                        else
                                        {
                                            oob = true;
                                            break;
                                        }
                                    }
                                    if (oob)
                                        break;
                                }

                                foreach (double d in values)
                                {
                                    double val = (double)d;
                                    if (val < maxGeoIn && val > minGeoIn)
                                    {
                                        Point p1 = new Point(p0.X + (int)(Math.Log10(val) / xratio), graphstart.Y + (int)(yheight));
                                        graphics.DrawLine(Pens.Black, p1, new Point(p1.X, p1.Y - 5));
                                        // Only exact powers of ten, such as 10 and 100, get a text
                                        // label. Other values get only a 5-pixel tick up from the
                                        // bottom edge.
                                        if (val == Math.Pow(10, (int)(Math.Log10(val))))
                                        {
                                            graphics.DrawString(val.ToString(), smallFont, Brushes.Black, new PointF(p1.X - graphics.MeasureString(val.ToString(), this.Font).Width / 2, p1.Y - 5 - this.Font.Height));
                                        }
                                    }
                                }

                                format.Alignment = StringAlignment.Near;
                                format.LineAlignment = StringAlignment.Far;
                                // The 1:1 diagonal runs from the cell's bottom-left to its
                                // top-right corner, since both axes share the same range.
                                graphics.DrawLine(linePen, new Point(graphstart.X, graphstart.Y + (int)yheight), new Point(graphstart.X + (int)xwidth, graphstart.Y));
                                 
                                for (int j = 0; j < intarrayerrortol; j++)
                                {
                                    // Each tolerance draws two lines parallel to the 1:1 diagonal,
                                    // at y = x·(1+t) and x = y·(1−t). The space between them is
                                    // the pass band for that percentage.
                                    Point p0_pq = new Point(p0.X + (int)(Math.Log10(minGeo) / xratio), p0.Y - (int)(Math.Log10(minGeo * (1 + (arrayerrortol[j] * (1.0 / 100)))) / yratio));
                                    Point p1_pr = new Point(p0.X + (int)(Math.Log10(maxGeo * (1 - (arrayerrortol[j] * (1.0 / 100)))) / xratio), p0.Y - (int)(Math.Log10(maxGeo) / yratio));
                                    graphics.DrawLine(arraypen[j], p0_pq, p1_pr);
                                    Point p2_ps = new Point(p0.X + (int)(Math.Log10(minGeo * (1 + (arrayerrortol[j] * (1.0 / 100)))) / xratio), p0.Y - (int)(Math.Log10(minGeo) / yratio));
                                    Point p3_pt = new Point(p0.X + (int)(Math.Log10(maxGeo) / xratio), p0.Y - (int)(Math.Log10(maxGeo * (1 - (arrayerrortol[j] * (1.0 / 100)))) / yratio));
                                    graphics.DrawLine(arraypen[j], p2_ps, p3_pt);
                                }
                                foreach (DataRow row in rows)
                                {
                                    if (row.IsNull("xdata") || row.IsNull("ydata"))
                                        continue;
                                    double xdata = System.Convert.ToDouble(row["xdata"].ToString());
                                    double ydata = System.Convert.ToDouble(row["ydata"].ToString());
                                    // Log placement needs both values to be positive. Points that
                                    // can't be placed keep x/y = 0 and can't be clicked.
                                    if ((xdata != -1E+32) && (ydata != -1E+32) && (xdata > 0) && (ydata > 0))
                                    {
                                        double avgval = (xdata + ydata) / 2;
                                        // Relative difference against the pair mean. Example: 90
                                        // and 110 give 20/100 = 0.2, or 20%.
                                        double relpctdiff = Math.Abs((xdata - ydata) / avgval);
                                        Brush pointcolor = greenBrush;
                                        // Checking from the widest tolerance down gives each point
                                        // the colour of the largest tolerance it exceeds. Example:
                                        // with tolerances 5,10,20, an 8% difference gets the
                                        // colour for 5. A difference within every tolerance stays
                                        // green.
                                        for (int u = intarrayerrortol - 1; u >= 0; u--)
                                        {
                                            if (relpctdiff > (arrayerrortol[u] / 100))
                                            {
                                                pointcolor = new SolidBrush(arraycolor[u]);
                                                break;
                                            }
                                        }
                                        // Points are placed by the log10 of each value, x from the
                                        // original and y from the duplicate.
                                        xdata = Math.Log10(xdata);
                                        ydata = Math.Log10(ydata);
                                        Point newp = new Point(p0.X + (int)(xdata / xratio), p0.Y - (int)(ydata / yratio));
                                        // The stored position is what panelGraph_MouseDown tests
                                        // clicks against.
                                        row["x"] = newp.X;
                                        row["y"] = newp.Y;
                                        graphics.FillEllipse(pointcolor, newp.X - markdiameter / 2, newp.Y - markdiameter / 2, markdiameter, markdiameter);
                                        graphics.DrawEllipse(Pens.Black, newp.X - markdiameter / 2, newp.Y - markdiameter / 2, markdiameter, markdiameter);
                                    }
                                }
                            }
                            graphics.DrawRectangle(blackPen, rectangle);
                        }
                    }
                    y++;
                    if (y > max)
                    {
                        y = 1;
                        z++;
                    }
                }

                // A frame goes around the whole panel after all cells are drawn.
                graphics.DrawRectangle(blackPen, panelGraph.ClientRectangle);
            }
            catch (Exception e)
            {
                if (ISys.bTestingSystemMode())
                    throw e;
            }
            finally
            {
                smallFont.Dispose();
                smallerFont.Dispose();
                blackPen.Dispose();
                format.Dispose();
            }
        }

        #endregion
        private void panelGraph_MouseDown(object sender, MouseEventArgs e)
        {
            // Any earlier tooltip is hidden first, so a click on empty space just clears it.
            tooltip.Hide(panelGraph);
            int x = e.X;
            int y = e.Y;
            // The hit box is 8×8 around the click, the size of a marker. Every row inside it is
            // listed, so points lying on top of each other all show.
            Rectangle rectangle = new Rectangle(new Point(x - 4, y - 4), new Size(8, 8));
            string showtext = string.Empty;
            // dt is null until UpdateView succeeds, so a click before then would throw.
            foreach (DataRow row in dt.Rows)
            {
                int xdata = System.Convert.ToInt32(row["x"].ToString());
                int ydata = System.Convert.ToInt32(row["y"].ToString());
                if (rectangle.Contains(new Point(xdata,ydata)))
                {
                    // Standard rows show the sample, the field name and the value. Duplicate rows
                    // show both samples, both values and the relative difference in percent; for
                    // example, 90 and 110 give 20.00.
                    if (systemInfoType == SystemInfoType.SurveyStandard)
                    {
                        string surveyname = row["surveyname"].ToString();
                        string sample = row["sample"].ToString();
                        string assayname = row["assayname"].ToString();
                        double data = System.Convert.ToDouble(row["data"].ToString());
                        
                        showtext += String.Format("[Sample]: {0}\r\n", sample);
                        showtext += String.Format("[Assay]: {0}, ", assayname);
                        showtext += String.Format("[Value]: {0}\r\n", data);
                    }
                    else
                    {
                        string sample = row["sample"].ToString();
                        string duplicate = row["duplicate"].ToString();
                        string assayname = row["assayname"].ToString();
                        double xvalue = System.Convert.ToDouble(row["xdata"].ToString());
                        double yvalue = System.Convert.ToDouble(row["ydata"].ToString());
                        double avgval = (xvalue + yvalue) / 2;
                        double relpctdiff = Math.Abs((xvalue - yvalue) / avgval) * (100);

                        showtext += String.Format("[Sample]: {0}\r\n[Duplicate]: {1}\r\n[Assay]: {2}, [Value]: {3}, {4}\r\n[Error Tolerance ({5}%)]: {6}\r\n", sample, duplicate, assayname, xvalue, yvalue, duplicateErrorTolerance, relpctdiff.ToString("F2"));
                    }
                }
            }

            if (!String.IsNullOrEmpty(showtext))
            {
                // The tooltip appears 20 pixels to the right of and below the click.
                tooltip.Show(showtext, panelGraph, new Point(e.X + 20, e.Y + 20));
            }
        }

        /// <summary>
        /// This redraws the report as vector graphics at the panel size instead of copying the
        /// cached bitmap. If an error occurs, the message is shown and the result may be null.
        /// </summary>
        public Metafile CreateMetaFileObject()
        {
            MemoryStream stream = null;
            Metafile metafile = null;
            try
            {
                // The form's HDC serves only as the reference device for the metafile. It is
                // released before drawing.
                Graphics graph = this.CreateGraphics();
                IntPtr ipHdc = graph.GetHdc();

                stream = new MemoryStream();
                // The metafile's frame is the panel's client rectangle in pixels, so the drawing
                // methods use the same panel sizes as on screen.
                metafile = new Metafile(stream, ipHdc, panelGraph.ClientRectangle, MetafileFrameUnit.Pixel);
                graph.ReleaseHdc(ipHdc);
                graph.Dispose();

                Graphics metafile_graphic = Graphics.FromImage(metafile);

                // No white background is filled here, unlike the bitmap Paint uses. Drawing also
                // rewrites headerBottom and the x/y positions in dt, just as a screen paint does.
                DrawHeader(metafile_graphic);

                if (systemInfoType == SystemInfoType.SurveyStandard)
                {
                    DrawStandardGraph(metafile_graphic);
                }
                else
                {
                    DrawDuplicateGraph(metafile_graphic);
                }
                metafile_graphic.Dispose();

            }
            catch (Exception e)
            {
                MessageBoxGUI.Show(null, "Operation of QAQC report stopped.", "Unable to create vector graph", "", e.Message + e.StackTrace, MessageType.Error);
            }
            return metafile;

        }

        private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure while building or copying the metafile is reported as the report
                // being too large.
                Metafile metafile = CreateMetaFileObject();
                ClipboardMetafileHelper.PutEnhMetafileOnClipboard(this.Handle, metafile);
            }
            catch
            {
                MessageBox.Show("The Report is too large to copy to the clipboard. Reduce the number of assay elements in the report.", "Geochemistry Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void plotGraphToLayoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Without an ArcMap document this menu item does nothing.
                if (m_mxDoc != null)
                {
                    // The layout view is made active first so that the paste goes onto the page,
                    // not the data frame.
                    m_mxDoc.ActiveView = m_mxDoc.PageLayout as ESRI.ArcGIS.Carto.IActiveView;

                    Metafile metafile = CreateMetaFileObject();

                    ClipboardMetafileHelper.PutEnhMetafileOnClipboard(this.Handle, metafile);

                    //Paste to the layout.																							  

                    ESRI.ArcGIS.ArcMapUI.EnhMetaFileClipboardFormatClass EnhMetafileClipboardFormat = new ESRI.ArcGIS.ArcMapUI.EnhMetaFileClipboardFormatClass();
                    EnhMetafileClipboardFormat.Paste(m_mxDoc);
                }
            }
            catch (Exception ex)
            {
                MessageBoxGUI.Show(null, "Failed to plot QA/QC report graph to layout", null, "Reducing the number of elements plotted may solve this problem", MessageBoxGUI.MakeErrorMessage(ex), MessageType.Error);
            }
        }

        private void QAQCReportGUI_SizeChanged(object sender, EventArgs e)
        {
            // Maximising and restoring change WindowState without raising ResizeEnd, so the bitmap
            // is dropped here for those cases. An ordinary drag only invalidates and reuses the
            // stretched bitmap.
            if (this.WindowState != lastWindowState)
            {
                lastWindowState = this.WindowState;
                QAQCReportGUI_ResizeEnd(sender, e);
            }
            panelGraph.Invalidate();
        }

        private void QAQCReportGUI_ResizeEnd(object sender, EventArgs e)
        {
            // Dropping the bitmap makes the next Paint redraw at the new panel size, which also
            // refreshes the stored point positions.
            if (panelBGBitmap != null)
            {
                panelBGBitmap.Dispose();
            }
            panelBGBitmap = null;
            panelGraph.Invalidate();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelGraph = new System.Windows.Forms.Panel();
            this.cmnuQAQCReport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.plotGraphToLayoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.chkSave = new System.Windows.Forms.CheckBox();
            this.btnBack = new Ixritra.GX.Controls.ButtonControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.panel1.SuspendLayout();
            this.cmnuQAQCReport.SuspendLayout();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.panelGraph);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(30, 20, 30, 20);
            this.panel1.Size = new System.Drawing.Size(592, 519);
            this.panel1.TabIndex = 6;
            // 
            // panelGraph
            // 
            this.panelGraph.ContextMenuStrip = this.cmnuQAQCReport;
            this.panelGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGraph.Location = new System.Drawing.Point(30, 20);
            this.panelGraph.MaximumSize = new System.Drawing.Size(2660, 2395);
            this.panelGraph.Name = "panelGraph";
            this.panelGraph.Size = new System.Drawing.Size(532, 479);
            this.panelGraph.TabIndex = 0;
            this.panelGraph.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelGraph_MouseDown);
            // 
            // cmnuQAQCReport
            // 
            this.cmnuQAQCReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plotGraphToLayoutToolStripMenuItem,
            this.copyToClipboardToolStripMenuItem});
            this.cmnuQAQCReport.Name = "cmnuHistogramAnalysis";
            this.cmnuQAQCReport.Size = new System.Drawing.Size(174, 48);
            // 
            // plotGraphToLayoutToolStripMenuItem
            // 
            this.plotGraphToLayoutToolStripMenuItem.Name = "plotGraphToLayoutToolStripMenuItem";
            this.plotGraphToLayoutToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.plotGraphToLayoutToolStripMenuItem.Text = "Plot Graph to Layout";
            this.plotGraphToLayoutToolStripMenuItem.Click += new System.EventHandler(this.plotGraphToLayoutToolStripMenuItem_Click);
            // 
            // copyToClipboardToolStripMenuItem
            // 
            this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            this.copyToClipboardToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.copyToClipboardToolStripMenuItem.Text = "Copy to Clipboard";
            this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.chkSave);
            this.panelControl1.Controls.Add(this.btnBack);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 519);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(592, 47);
            this.panelControl1.TabIndex = 5;
            // 
            // chkSave
            // 
            this.chkSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkSave.AutoSize = true;
            this.chkSave.Checked = true;
            this.chkSave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSave.Location = new System.Drawing.Point(30, 17);
            this.chkSave.Name = "chkSave";
            this.chkSave.Size = new System.Drawing.Size(174, 17);
            this.chkSave.TabIndex = 3;
            this.chkSave.Text = "Save report with the Duplicates";
            this.chkSave.UseVisualStyleBackColor = true;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.BackColor = System.Drawing.SystemColors.Control;
            this.btnBack.Location = new System.Drawing.Point(390, 13);
            this.btnBack.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.btnBack.MaximumSize = new System.Drawing.Size(10000, 23);
            this.btnBack.MinimumSize = new System.Drawing.Size(20, 23);
            this.btnBack.Name = "btnBack";
            this.btnBack.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.btnBack.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnBack.Size = new System.Drawing.Size(90, 23);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Location = new System.Drawing.Point(484, 13);
            this.btnOK.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.btnOK.MaximumSize = new System.Drawing.Size(10000, 23);
            this.btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.Name = "btnOK";
            this.btnOK.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.Size = new System.Drawing.Size(90, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // QAQCReportGUI
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(592, 566);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.HelpTopicID = "geogxnet.gfa_qa_report";
            this.MinimumSize = new System.Drawing.Size(500, 500);
            this.Name = "QAQCReportGUI";
            this.ShowIcon = false;
            this.Text = "Standard or Duplicate Report";
            this.SizeChanged += new System.EventHandler(this.QAQCReportGUI_SizeChanged);
            this.ResizeEnd += new System.EventHandler(this.QAQCReportGUI_ResizeEnd);
            this.panel1.ResumeLayout(false);
            this.cmnuQAQCReport.ResumeLayout(false);
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
