// The histogram, probability, scatter and ternary analysis windows (of the extension's analysis
// commands, its selection handling and the project tree view). Each reads the
// numeric fields of a table of the project's geodatabase (or of a feature class of another
// workspace), computes its chart through DataAnalysisObj and draws it; picking a bar or a point
// range selects the rows behind it (SelectDataRange), and the map's selection shows in the chart
// (SelectedIDs).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geodatabase;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Objects.Model;
using Ixritra.Geochemistry.Utilities;
using Ixritra.GX.Controls;

namespace Ixritra.Geochemistry.GUI.Analysis
{
    /// <summary>What the four analysis windows share: the data source, the table's numeric fields, the selection.</summary>
    public abstract class AnalysisFormBase : HelpForm
    {
        protected IApplication m_application;
        protected IMxDocument m_mxDoc;
        protected Survey survey;
        protected string tablename;
        protected IFeatureWorkspace ifeatureworkspace;
        protected SystemObj systemObj;
        private readonly string guiid = Guid.NewGuid().ToString();
        private string idFieldName = "OBJECTID";
        private HashSet<int> selectedIDs = new HashSet<int>();
        private Dictionary<string, SystemObj> systemobjdict = new Dictionary<string, SystemObj>();

        /// <summary>Each numeric field's values by row OID.</summary>
        protected readonly Dictionary<string, Dictionary<int, double>> fieldValues = new Dictionary<string, Dictionary<int, double>>(StringComparer.OrdinalIgnoreCase);

        public BetterComboBox cbDataset;
        public Panel panelSelection;
        public Panel panelGraph;
        protected CheckBox chkStoreGraph;
        protected Button btnClose;
        private int row;

        public event EventHandler SelectDataRange;
        public event EventHandler NewView;

        protected AnalysisFormBase(string title)
        {
            Text = title;
            ClientSize = new Size(640, 480);
            panelSelection = new Panel { Dock = DockStyle.Top, Height = 100 };
            panelGraph = new Panel { Dock = DockStyle.Fill, BackColor = Color.White };
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            chkStoreGraph = new CheckBox { Text = "Store graph with dataset", Left = 8, Top = 8, Width = 220 };
            btnClose = new Button { Text = "Close", Left = 540, Top = 6, Width = 90 };
            // The graph is stored before the window closes, because StoreGraph reads the survey,
            // the table name and the derived window's combo selections.
            btnClose.Click += (s, e) => { StoreGraph(); Close(); };
            bottom.Controls.Add(chkStoreGraph);
            bottom.Controls.Add(btnClose);
            // panelGraph is added first so that it is docked last and fills only the space the top
            // and bottom panels leave.
            Controls.Add(panelGraph);
            Controls.Add(panelSelection);
            Controls.Add(bottom);
            // The dataset combo takes row 0. Base constructors run before derived ones, so each
            // derived window's field combos come after it.
            cbDataset = AddCombo("Dataset");
            cbDataset.SelectedIndexChanged += (s, e) => DatasetChosen();
            // Paint and click both pass the panel's current client rectangle, so Draw and Pick
            // derive the same PlotArea and map pixels to data the same way.
            panelGraph.Paint += (s, e) => Draw(e.Graphics, panelGraph.ClientRectangle);
            // Pick is virtual with an empty default, so a click does nothing in a window that does
            // not override it, such as the ternary one.
            panelGraph.MouseClick += (s, e) => Pick(e.Location, panelGraph.ClientRectangle);

            // With no data source workspace, systemobjdict stays empty and the dataset combo is
            // not filled here, so Init and DatasetChosen find no entry.
            IDataSourceWorkspace ds = DataSourceFactory.GetDataSourceWorkspace();
            if (ds != null)
            {
                // The offered datasets include survey feature classes as well as assay results,
                // levelled results and merged data.
                SystemInfoType[] types = { SystemInfoType.AssayResult, SystemInfoType.AssayResultLeveling, SystemInfoType.MergeData, SystemInfoType.SurveyFeature };
                systemobjdict = ds.LoadDatasetComboBox(cbDataset, types);
            }
        }

        /// <summary>A labelled combo on the selection panel, one row below the last.</summary>
        protected BetterComboBox AddCombo(string label)
        {
            panelSelection.Controls.Add(new Label { Text = label, Left = 8, Top = 8 + row * 28, Width = 110 });
            BetterComboBox cb = new BetterComboBox { Left = 120, Top = 6 + row * 28, Width = 300, DropDownStyle = ComboBoxStyle.DropDownList };
            panelSelection.Controls.Add(cb);
            row++;
            return cb;
        }

        /// <summary>
        /// Called from each derived constructor once all combos exist. The survey and table name
        /// are stored first, because LoadTable and the store-graph logic read them.
        /// </summary>
        protected void Init(IApplication app, IMxDocument mxDoc, Survey survey, string tablename, IFeatureWorkspace workspace)
        {
            m_application = app;
            m_mxDoc = mxDoc;
            this.survey = survey;
            this.tablename = tablename;
            ifeatureworkspace = workspace;
            // There are three cases. A survey plus a table selects the matching combo entry (same
            // survey ID, case-insensitive name). A table without a survey is opened from the given
            // workspace and cannot be stored. With no table, the first dataset is chosen.
            if (survey != null && !string.IsNullOrEmpty(tablename))
            {
                // Selecting an entry raises SelectedIndexChanged. DatasetChosen then sets survey
                // and tablename from that entry and loads it.
                foreach (KeyValuePair<string, SystemObj> kv in systemobjdict)
                    if (kv.Value.RefID == survey.ID && string.Equals(kv.Value.Name, tablename, StringComparison.OrdinalIgnoreCase))
                        cbDataset.SelectedItem = kv.Key;
            }
            else if (survey == null && !string.IsNullOrEmpty(tablename))
            {
                // a table or feature class picked outside the project's datasets
                cbDataset.Enabled = false;
                // Storing a graph needs a survey ID, so the store option is hidden for tables
                // outside the project's datasets.
                chkStoreGraph.Visible = false;
            }
            // With a table name, its fields are read directly. Otherwise, selecting index 0 goes
            // through DatasetChosen to LoadTable. With an empty combo nothing is loaded and the
            // chart stays empty.
            if (!string.IsNullOrEmpty(tablename))
                LoadTable();
            else if (cbDataset.Items.Count > 0)
                cbDataset.SelectedIndex = 0;
        }

        /// <summary>A stored graph: its state holds the survey, the table and the fields chosen.</summary>
        protected void Init(IApplication app, IMxDocument mxDoc, SystemObj so, IFeatureWorkspace workspace)
        {
            // A non-null systemObj turns StoreGraph into a delete of this stored graph instead of
            // a save of a new one.
            systemObj = so;
            Dictionary<string, object> state = so.SystemObject as Dictionary<string, object>;
            Survey s = state != null && state.ContainsKey("survey") ? state["survey"] as Survey : null;
            // Without a state dictionary, the table name comes from so.Value and the survey is
            // null, so the table is handled like one picked outside the project.
            string t = state != null && state.ContainsKey("tablename") ? state["tablename"] as string : so.Value;
            chkStoreGraph.Text = "Remove graph stored with dataset";
            // The state is restored only after Init has loaded the fields into the combos.
            // Selecting a saved field name needs the item to be there already, and the selection
            // then recomputes the chart.
            Init(app, mxDoc, s, t, workspace);
            if (state != null)
                RestoreState(state);
        }

        private void DatasetChosen()
        {
            SystemObj so;
            // Combo entries whose text is not a key of systemobjdict are ignored, and the current
            // table stays loaded.
            if (cbDataset.SelectedItem == null || !systemobjdict.TryGetValue(cbDataset.SelectedItem.ToString(), out so))
                return;
            IDataSourceWorkspace ds = DataSourceFactory.GetDataSourceWorkspace();
            // If the survey ID is not found and survey becomes null, LoadTable falls back to
            // ifeatureworkspace whenever one was passed in.
            survey = ds.GetSurveyByID(so.RefID);
            tablename = so.Name;
            LoadTable();
            // NewView fires only after the new table's fields are loaded and the chart has been
            // recomputed.
            NewView?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Reads every numeric field of the table (identifiers and coordinates aside).</summary>
        protected void LoadTable()
        {
            // Clearing first keeps the previous table's fields out of the combos. Every chart
            // reads only from fieldValues.
            fieldValues.Clear();
            // The project's feature workspace is used whenever a survey is set or no workspace was
            // passed. Only survey-less tables with their own workspace open from
            // ifeatureworkspace. CurrentWorkspace follows the same rule.
            IFeatureWorkspace ws = survey != null || ifeatureworkspace == null ? DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace : ifeatureworkspace;
            ITable table = ws.OpenTable(tablename);
            IFields fields = table.Fields;
            List<int> numeric = new List<int>();
            for (int i = 0; i < fields.FieldCount; i++)
            {
                IField f = fields.get_Field(i);
                // The OID field's name is recorded before the name filter, so an OID field with
                // another name is remembered for CurrentTableID. Its type is not numeric below, so
                // it is never charted.
                if (f.Type == esriFieldType.esriFieldTypeOID)
                    idFieldName = f.Name;
                string lower = f.Name.ToLowerInvariant();
                // The comparison is on the lower-cased name, so "X", "Z" or "SampleID" are skipped
                // while "Xcoord" is kept.
                if (lower == "objectid" || lower == "sampleid" || lower == "surveyid" || lower == "batchid" || lower == "x" || lower == "y" || lower == "z")
                    continue;
                // Only double, single, integer and small-integer fields are charted. Text, date,
                // OID and geometry fields are left out.
                if (f.Type == esriFieldType.esriFieldTypeDouble || f.Type == esriFieldType.esriFieldTypeSingle || f.Type == esriFieldType.esriFieldTypeInteger || f.Type == esriFieldType.esriFieldTypeSmallInteger)
                {
                    numeric.Add(i);
                    // The entry is created before any row is read, so a field whose values are all
                    // null still appears in the combos, with no values.
                    fieldValues[f.Name] = new Dictionary<int, double>();
                }
            }
            // A null query filter returns every row. A non-recycling cursor gives each row its own
            // object.
            ICursor cursor = table.Search(null, false);
            for (IRow r = cursor.NextRow(); r != null; r = cursor.NextRow())
                foreach (int i in numeric)
                {
                    object v = r.get_Value(i);
                    // Null and DBNull values are skipped. A field's dictionary can therefore hold
                    // fewer OIDs than the table, and charts that pair fields use only the OIDs
                    // present in each.
                    if (v != null && !(v is DBNull))
                        fieldValues[fields.get_Field(i).Name][r.OID] = Convert.ToDouble(v);
                }
            // The derived window refills its combos from these names. The selection changes this
            // causes recompute the chart.
            FieldsLoaded(fieldValues.Keys.ToList());
            // This redraws even when no combo selection changes, for example when the new table
            // has no numeric fields.
            panelGraph.Invalidate();
        }

        /// <summary>The values of a field, in row order.</summary>
        protected List<double> Values(string field)
        {
            Dictionary<int, double> d;
            // Sorted by OID, not by the table's storage order. A null or unknown field gives an
            // empty list, which every chart treats as no data.
            return field != null && fieldValues.TryGetValue(field, out d) ? d.OrderBy(kv => kv.Key).Select(kv => kv.Value).ToList() : new List<double>();
        }

        protected abstract void FieldsLoaded(List<string> fields);
        protected abstract void Draw(Graphics g, Rectangle area);
        protected virtual void Pick(System.Drawing.Point p, Rectangle area) { }
        /// <summary>
        /// By default a stored graph keeps no chart-specific settings, only the survey and table
        /// that StoreGraph adds.
        /// </summary>
        protected virtual Dictionary<string, object> SaveState() { return new Dictionary<string, object>(); }
        protected virtual void RestoreState(Dictionary<string, object> state) { }
        protected abstract SystemInfoType GraphType { get; }

        /// <summary>Keeps the graph with the dataset (or removes the stored one) when so chosen.</summary>
        private void StoreGraph()
        {
            // Nothing is stored unless the option is visible and checked and there is a survey.
            // Survey-less tables hide the option in Init, so they are never stored.
            if (!chkStoreGraph.Visible || !chkStoreGraph.Checked || survey == null)
                return;
            IDataSourceWorkspace ds = DataSourceFactory.GetDataSourceWorkspace();
            // A window opened from a stored graph has its checkbox relabelled as remove, so a
            // checked box deletes that stored graph and saves nothing new.
            if (systemObj != null)
            {
                ds.DeleteSystemObj(systemObj);
                return;
            }
            // The derived settings plus survey and tablename are exactly the keys that
            // Init(SystemObj) and RestoreState read back.
            Dictionary<string, object> state = SaveState();
            state["survey"] = survey;
            state["tablename"] = tablename;
            // The window title is used as the name, GraphType's enum name as the type, and the
            // survey ID as the reference, so the graph is listed under its survey.
            ds.CreateSystemObj(new SystemObj(0, Text, Text, state, true, null, GraphType.ToString(), survey.ID, "table", tablename, DateTime.Now));
        }

        protected void OnSelectDataRange() { SelectDataRange?.Invoke(this, EventArgs.Empty); }

        public string CurrentGUI { get { return guiid; } }
        public IWorkspace CurrentWorkspace { get { return (IWorkspace)(survey != null || ifeatureworkspace == null ? DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace : ifeatureworkspace); } }
        public Survey CurrentSurvey { get { return survey; } }
        public string CurrentTable { get { return tablename; } }
        /// <summary>
        /// Survey tables always report "OBJECTID". Only other tables report the OID field name
        /// found in LoadTable.
        /// </summary>
        public string CurrentTableID { get { return survey != null ? "OBJECTID" : idFieldName; } }

        /// <summary>The rows selected on the map or in the table; the chart marks them.</summary>
        public HashSet<int> SelectedIDs
        {
            get { return selectedIDs; }
            // A null value becomes an empty set. Only the scatter and ternary Draw methods read
            // this set to colour selected rows red.
            set { selectedIDs = value ?? new HashSet<int>(); panelGraph.Invalidate(); }
        }

        public void HideStoreGraphCheckBox()
        {
            // The box is unchecked as well as hidden, so both of StoreGraph's early-return tests
            // hold.
            chkStoreGraph.Checked = false;
            chkStoreGraph.Visible = false;
        }

        protected static void Axes(Graphics g, Rectangle plot)
        {
            g.DrawRectangle(Pens.Black, plot);
        }

        protected static Rectangle PlotArea(Rectangle area)
        {
            // The margins are 50 left, 20 top, 20 right and 40 bottom. For example, a 640×344
            // panel gives the plot (50, 20, 570, 284). The minimum of 10 keeps the size positive
            // on very small panels.
            return new Rectangle(area.Left + 50, area.Top + 20, Math.Max(10, area.Width - 70), Math.Max(10, area.Height - 60));
        }
    }

    /// <summary>Histogram of one field: the bars of DataAnalysisObj.GetHistogram.</summary>
    public class HistogramAnalysisGUI : AnalysisFormBase
    {
        /// <summary>A value range picked in the chart.</summary>
        public class DataRange
        {
            public double min;
            public double max;
        }

        public BetterComboBox cbField;
        /// <summary>
        /// Holds at most one range. Compute and every Pick clear it, so it never describes another
        /// field or an earlier click.
        /// </summary>
        private readonly List<DataRange> ranges = new List<DataRange>();

        private HistogramAnalysisGUI() : base("Histogram")
        {
            cbField = AddCombo("Field");
            cbField.SelectedIndexChanged += (s, e) => Compute();
        }

        public HistogramAnalysisGUI(IApplication app, IMxDocument mxDoc, SystemObj systemobj, IFeatureWorkspace ifeatureworkspace) : this() { Init(app, mxDoc, systemobj, ifeatureworkspace); }
        public HistogramAnalysisGUI(IApplication app, IMxDocument mxDoc, string tablename, IFeatureWorkspace ifeatureworkspace) : this() { Init(app, mxDoc, null, tablename, ifeatureworkspace); }
        public HistogramAnalysisGUI(IApplication app, IMxDocument mxDoc, Survey survey, string tablename, IFeatureWorkspace ifeatureworkspace) : this() { Init(app, mxDoc, survey, tablename, ifeatureworkspace); }

        /// <summary>The counts of the bars, lowest first.</summary>
        public List<int> Bins { get; private set; } = new List<int>();
        /// <summary>The lower and upper ends of the bars' range.</summary>
        public double BinMin { get; private set; }
        public double BinMax { get; private set; }

        public bool FieldControlEnabled { get { return cbField.Enabled; } set { cbField.Enabled = value; } }
        public string CurrentElementFieldName { get { return cbField.SelectedItem as string; } }
        public List<DataRange> SelectedDataSetRanges { get { return ranges; } }
        protected override SystemInfoType GraphType { get { return SystemInfoType.HistogramGraph; } }

        protected override void FieldsLoaded(List<string> fields)
        {
            cbField.Items.Clear();
            foreach (string f in fields) cbField.Items.Add(f);
            // With no fields, no selection change fires, so Compute is called directly to clear
            // the previous table's bars.
            if (cbField.Items.Count > 0) cbField.SelectedIndex = 0; else Compute();
        }

        private void Compute()
        {
            List<double> data = Values(CurrentElementFieldName);
            // Ranges are cleared on every recompute, so a pick made on another field is not
            // reported for this one.
            ranges.Clear();
            if (data.Count == 0)
            {
                Bins = new List<int>();
                panelGraph.Invalidate();
                return;
            }
            DataAnalysisObj obj = new DataAnalysisObj(data);
            double max = obj.GetMaximum(), min = obj.GetMinimum();
            // GetDiv gives the bar count. max, min and div are passed by ref, and BinMin and
            // BinMax take their values after the call, so Pick maps bars onto the same range
            // GetHistogram counted over.
            int div = obj.GetDiv(data);
            Bins = obj.GetHistogram(ref max, ref min, ref div);
            BinMin = min;
            BinMax = max;
            panelGraph.Invalidate();
        }

        protected override Dictionary<string, object> SaveState() { return new Dictionary<string, object> { { "field", CurrentElementFieldName } }; }
        protected override void RestoreState(Dictionary<string, object> state) { if (state.ContainsKey("field")) cbField.SelectedItem = state["field"]; }

        protected override void Draw(Graphics g, Rectangle area)
        {
            Rectangle plot = PlotArea(area);
            Axes(g, plot);
            if (Bins.Count == 0) return;
            // The tallest bar fills the plot height. Math.Max(1, …) avoids dividing by zero when
            // every count is zero.
            int top = Math.Max(1, Bins.Max());
            // For example, a 570-pixel plot with 10 bars gives 57-pixel slots. Each bar is drawn
            // 56 pixels wide, which leaves a 1-pixel gap.
            float w = (float)plot.Width / Bins.Count;
            for (int i = 0; i < Bins.Count; i++)
            {
                float h = (float)plot.Height * Bins[i] / top;
                g.FillRectangle(Brushes.SteelBlue, plot.Left + i * w, plot.Bottom - h, Math.Max(1, w - 1), h);
            }
            g.DrawString(BinMin.ToString("G4"), Font, Brushes.Black, plot.Left, plot.Bottom + 4);
            g.DrawString(BinMax.ToString("G4"), Font, Brushes.Black, plot.Right - 40, plot.Bottom + 4);
        }

        /// <summary>A click on a bar selects the rows in its value range.</summary>
        protected override void Pick(System.Drawing.Point p, Rectangle area)
        {
            Rectangle plot = PlotArea(area);
            if (Bins.Count == 0 || !plot.Contains(p)) return;
            // Integer arithmetic turns x into a bar index. A click at x = 335 with plot.Left 50,
            // width 570 and 10 bars gives 285×10/570 = 5. Math.Min keeps the index at most
            // Bins.Count − 1.
            int i = Math.Min(Bins.Count - 1, (p.X - plot.Left) * Bins.Count / plot.Width);
            // Bars are treated as equal-width. BinMin 0, BinMax 100 and 10 bars give a step of 10,
            // so bar 5 selects [50, 60].
            double step = (BinMax - BinMin) / Bins.Count;
            ranges.Clear();
            ranges.Add(new DataRange { min = BinMin + i * step, max = BinMin + (i + 1) * step });
            OnSelectDataRange();
        }
    }

    /// <summary>Cumulative probability of one field: each value against its cumulative percentage.</summary>
    public class ProbabilityAnalysisGUI : AnalysisFormBase
    {
        public BetterComboBox cbField;
        /// <summary>
        /// Holds the current field's values in ascending order. Index i in this list is point i of
        /// the curve.
        /// </summary>
        private List<double> sorted = new List<double>();
        /// <summary>
        /// Holds the values picked by the last click. Equal values anywhere in sorted are marked
        /// alike, because Draw compares by value.
        /// </summary>
        private readonly List<double> selected = new List<double>();

        private ProbabilityAnalysisGUI() : base("Probability")
        {
            cbField = AddCombo("Field");
            // Each field change reloads the values, sorts them and redraws. The previous pick
            // stays in selected until the next click.
            cbField.SelectedIndexChanged += (s, e) => { sorted = Values(CurrentElement); sorted.Sort(); panelGraph.Invalidate(); };
        }

        public ProbabilityAnalysisGUI(IApplication app, IMxDocument mxDoc, SystemObj systemobj, IFeatureWorkspace ifeatureworkspace) : this() { Init(app, mxDoc, systemobj, ifeatureworkspace); }
        public ProbabilityAnalysisGUI(IApplication app, IMxDocument mxDoc, string tablename, IFeatureWorkspace ifeatureworkspace) : this() { Init(app, mxDoc, null, tablename, ifeatureworkspace); }
        public ProbabilityAnalysisGUI(IApplication app, IMxDocument mxDoc, Survey survey, string tablename, IFeatureWorkspace ifeatureworkspace) : this() { Init(app, mxDoc, survey, tablename, ifeatureworkspace); }

        public string CurrentElement { get { return cbField.SelectedItem as string; } }
        /// <summary>The values picked in the chart.</summary>
        public List<double> SelectedDataSet { get { return selected; } }
        protected override SystemInfoType GraphType { get { return SystemInfoType.ProbabilityGraph; } }

        protected override void FieldsLoaded(List<string> fields)
        {
            cbField.Items.Clear();
            foreach (string f in fields) cbField.Items.Add(f);
            if (cbField.Items.Count > 0) cbField.SelectedIndex = 0;
        }

        protected override Dictionary<string, object> SaveState() { return new Dictionary<string, object> { { "field", CurrentElement } }; }
        protected override void RestoreState(Dictionary<string, object> state) { if (state.ContainsKey("field")) cbField.SelectedItem = state["field"]; }

        private PointF At(int i, Rectangle plot)
        {
            // x runs linearly from the minimum at the left edge to the maximum at the right. If
            // all values are equal, every point sits in the centre.
            double min = sorted[0], max = sorted[sorted.Count - 1];
            double x = max > min ? (sorted[i] - min) / (max - min) : 0.5;
            // The plotting position is (i + 0.5)/n. With 4 values the points sit at 12.5%, 37.5%,
            // 62.5% and 87.5% of the height.
            double y = (i + 0.5) / sorted.Count;
            return new PointF(plot.Left + (float)(x * plot.Width), plot.Bottom - (float)(y * plot.Height));
        }

        protected override void Draw(Graphics g, Rectangle area)
        {
            Rectangle plot = PlotArea(area);
            Axes(g, plot);
            for (int i = 0; i < sorted.Count; i++)
            {
                PointF p = At(i, plot);
                g.FillEllipse(selected.Contains(sorted[i]) ? Brushes.Red : Brushes.SteelBlue, p.X - 2, p.Y - 2, 4, 4);
            }
        }

        /// <summary>A click selects the values at and below the clicked percentage.</summary>
        protected override void Pick(System.Drawing.Point p, Rectangle area)
        {
            Rectangle plot = PlotArea(area);
            if (sorted.Count == 0 || !plot.Contains(p)) return;
            // The fraction is measured up from the bottom. On a 284-pixel plot, a click 71 pixels
            // above the bottom gives 0.25; with 10 values, Ceiling(2.5) = 3 of the lowest values
            // are selected.
            double percent = (double)(plot.Bottom - p.Y) / plot.Height;
            selected.Clear();
            selected.AddRange(sorted.Take((int)Math.Ceiling(percent * sorted.Count)));
            panelGraph.Invalidate();
            OnSelectDataRange();
        }
    }

    /// <summary>Scatter of two fields, with their correlation coefficient.</summary>
    public class ScatterAnalysisGUI : AnalysisFormBase
    {
        public BetterComboBox cbHorizontalAxis;
        public BetterComboBox cbVerticalAxis;

        private ScatterAnalysisGUI() : base("Scatter")
        {
            cbHorizontalAxis = AddCombo("Horizontal axis");
            cbVerticalAxis = AddCombo("Vertical axis");
            cbHorizontalAxis.SelectedIndexChanged += (s, e) => Compute();
            cbVerticalAxis.SelectedIndexChanged += (s, e) => Compute();
        }

        public ScatterAnalysisGUI(IApplication app, IMxDocument mxDoc, SystemObj systemobj, IFeatureWorkspace ifeatureworkspace) : this() { Init(app, mxDoc, systemobj, ifeatureworkspace); }
        public ScatterAnalysisGUI(IApplication app, IMxDocument mxDoc, string tablename, IFeatureWorkspace ifeatureworkspace) : this() { Init(app, mxDoc, null, tablename, ifeatureworkspace); }
        public ScatterAnalysisGUI(IApplication app, IMxDocument mxDoc, Survey survey, string tablename, IFeatureWorkspace ifeatureworkspace) : this() { Init(app, mxDoc, survey, tablename, ifeatureworkspace); }

        /// <summary>The rows with both values: OID, horizontal value, vertical value.</summary>
        public List<Tuple<int, double, double>> Points { get; private set; } = new List<Tuple<int, double, double>>();
        /// <summary>Pearson's correlation of the two fields (NaN under two points or with a constant field).</summary>
        public double Correlation { get; private set; } = double.NaN;
        protected override SystemInfoType GraphType { get { return SystemInfoType.ScatterGraph; } }

        protected override void FieldsLoaded(List<string> fields)
        {
            cbHorizontalAxis.Items.Clear();
            cbVerticalAxis.Items.Clear();
            foreach (string f in fields) { cbHorizontalAxis.Items.Add(f); cbVerticalAxis.Items.Add(f); }
            // The first two fields are the defaults. With a single field, both axes use it.
            if (fields.Count > 0) cbHorizontalAxis.SelectedIndex = 0;
            if (fields.Count > 1) cbVerticalAxis.SelectedIndex = 1; else if (fields.Count > 0) cbVerticalAxis.SelectedIndex = 0;
        }

        private void Compute()
        {
            Dictionary<int, double> xs, ys;
            Points = new List<Tuple<int, double, double>>();
            // These are reset before the guard, so a missing field leaves an empty chart and no r.
            Correlation = double.NaN;
            string fx = cbHorizontalAxis.SelectedItem as string, fy = cbVerticalAxis.SelectedItem as string;
            if (fx == null || fy == null || !fieldValues.TryGetValue(fx, out xs) || !fieldValues.TryGetValue(fy, out ys))
                return;
            // OIDs are walked in ascending order. Rows without a vertical value are skipped, so
            // each point pairs values from the same row.
            foreach (KeyValuePair<int, double> kv in xs.OrderBy(k => k.Key))
            {
                double y;
                if (ys.TryGetValue(kv.Key, out y))
                    Points.Add(Tuple.Create(kv.Key, kv.Value, y));
            }
            // The correlation is computed over the paired values only, so rows null in either
            // field do not count.
            Correlation = Multiplot.CorrelationReportGUI.Correlation(Points.Select(p => p.Item2).ToList(), Points.Select(p => p.Item3).ToList());
            panelGraph.Invalidate();
        }

        protected override Dictionary<string, object> SaveState() { return new Dictionary<string, object> { { "xfield", cbHorizontalAxis.SelectedItem }, { "yfield", cbVerticalAxis.SelectedItem } }; }
        protected override void RestoreState(Dictionary<string, object> state)
        {
            if (state.ContainsKey("xfield")) cbHorizontalAxis.SelectedItem = state["xfield"];
            if (state.ContainsKey("yfield")) cbVerticalAxis.SelectedItem = state["yfield"];
        }

        private RectangleF Bounds()
        {
            double x0 = Points.Min(p => p.Item2), x1 = Points.Max(p => p.Item2), y0 = Points.Min(p => p.Item3), y1 = Points.Max(p => p.Item3);
            // The box starts at the minimum and spans the range. The 1e-12 floor avoids dividing
            // by zero when a field is constant; all its points then sit on the left or bottom
            // edge.
            return new RectangleF((float)x0, (float)y0, (float)Math.Max(x1 - x0, 1e-12), (float)Math.Max(y1 - y0, 1e-12));
        }

        protected override void Draw(Graphics g, Rectangle area)
        {
            Rectangle plot = PlotArea(area);
            Axes(g, plot);
            if (Points.Count == 0) return;
            RectangleF b = Bounds();
            foreach (Tuple<int, double, double> p in Points)
            {
                // Pick repeats this mapping exactly, so a click lands on the pixels Draw used.
                float x = plot.Left + (float)((p.Item2 - b.X) / b.Width) * plot.Width;
                float y = plot.Bottom - (float)((p.Item3 - b.Y) / b.Height) * plot.Height;
                g.FillEllipse(SelectedIDs.Contains(p.Item1) ? Brushes.Red : Brushes.SteelBlue, x - 2, y - 2, 4, 4);
            }
            if (!double.IsNaN(Correlation))
                g.DrawString("r = " + Correlation.ToString("F3"), Font, Brushes.Black, plot.Left + 4, plot.Top + 4);
        }

        /// <summary>A click selects the points near it.</summary>
        protected override void Pick(System.Drawing.Point p, Rectangle area)
        {
            Rectangle plot = PlotArea(area);
            if (Points.Count == 0 || !plot.Contains(p)) return;
            RectangleF b = Bounds();
            HashSet<int> ids = new HashSet<int>();
            foreach (Tuple<int, double, double> q in Points)
            {
                float x = plot.Left + (float)((q.Item2 - b.X) / b.Width) * plot.Width;
                float y = plot.Bottom - (float)((q.Item3 - b.Y) / b.Height) * plot.Height;
                // The tolerance is a square of 5 pixels either side of the click. A click can
                // select several overlapping rows, or none, and an empty set clears the selection.
                if (Math.Abs(x - p.X) <= 5 && Math.Abs(y - p.Y) <= 5) ids.Add(q.Item1);
            }
            // The setter redraws the chart, so the picked points turn red before listeners hear of
            // the new selection.
            SelectedIDs = ids;
            OnSelectDataRange();
        }
    }

    /// <summary>Ternary plot of three fields: each row's three values as fractions of their sum.</summary>
    public class TernaryAnalysisGUI : AnalysisFormBase
    {
        public BetterComboBox cbTop;
        public BetterComboBox cbLeft;
        public BetterComboBox cbRight;

        private TernaryAnalysisGUI() : base("Ternary")
        {
            cbTop = AddCombo("Top");
            cbLeft = AddCombo("Left");
            cbRight = AddCombo("Right");
            // A change in any of the three combos recomputes every point from scratch.
            EventHandler h = (s, e) => Compute();
            cbTop.SelectedIndexChanged += h;
            cbLeft.SelectedIndexChanged += h;
            cbRight.SelectedIndexChanged += h;
        }

        public TernaryAnalysisGUI(IApplication app, IMxDocument mxDoc, SystemObj systemobj, IFeatureWorkspace ifeatureworkspace) : this() { Init(app, mxDoc, systemobj, ifeatureworkspace); }
        public TernaryAnalysisGUI(IApplication app, IMxDocument mxDoc, string tablename, IFeatureWorkspace ifeatureworkspace) : this() { Init(app, mxDoc, null, tablename, ifeatureworkspace); }
        public TernaryAnalysisGUI(IApplication app, IMxDocument mxDoc, Survey survey, string tablename, IFeatureWorkspace ifeatureworkspace) : this() { Init(app, mxDoc, survey, tablename, ifeatureworkspace); }

        /// <summary>Each row's point (rows whose three values are all zero or negative are left out).</summary>
        public Dictionary<int, TriangleObj> TrianglePoints { get; private set; } = new Dictionary<int, TriangleObj>();
        protected override SystemInfoType GraphType { get { return SystemInfoType.TernaryGraph; } }

        protected override void FieldsLoaded(List<string> fields)
        {
            BetterComboBox[] boxes = { cbTop, cbLeft, cbRight };
            for (int k = 0; k < boxes.Length; k++)
            {
                boxes[k].Items.Clear();
                foreach (string f in fields) boxes[k].Items.Add(f);
                // The combos default to fields 0, 1 and 2, clamped to the last field. With two
                // fields, left and right both get field 1.
                if (fields.Count > 0) boxes[k].SelectedIndex = Math.Min(k, fields.Count - 1);
            }
        }

        private void Compute()
        {
            TrianglePoints = new Dictionary<int, TriangleObj>();
            Dictionary<int, double> t, l, r;
            string ft = cbTop.SelectedItem as string, fl = cbLeft.SelectedItem as string, fr = cbRight.SelectedItem as string;
            if (ft == null || fl == null || fr == null || !fieldValues.TryGetValue(ft, out t) || !fieldValues.TryGetValue(fl, out l) || !fieldValues.TryGetValue(fr, out r))
                return;
            // Only OIDs present in all three fields are plotted.
            foreach (int id in t.Keys)
            {
                double a, b;
                if (!l.TryGetValue(id, out a) || !r.TryGetValue(id, out b)) continue;
                double c = t[id];
                // A row with any negative value is left out, as is one whose three values sum to
                // zero.
                if (a < 0 || b < 0 || c < 0) continue;
                double sum = a + b + c;
                if (sum == 0) continue;
                // Values are divided by their sum, so top 2, left 3, right 5 give fractions 0.2,
                // 0.3 and 0.5, which always total 1.
                TrianglePoints[id] = new TriangleObj(c / sum, a / sum, b / sum);
            }
            panelGraph.Invalidate();
        }

        protected override Dictionary<string, object> SaveState() { return new Dictionary<string, object> { { "top", cbTop.SelectedItem }, { "left", cbLeft.SelectedItem }, { "right", cbRight.SelectedItem } }; }
        protected override void RestoreState(Dictionary<string, object> state)
        {
            if (state.ContainsKey("top")) cbTop.SelectedItem = state["top"];
            if (state.ContainsKey("left")) cbLeft.SelectedItem = state["left"];
            if (state.ContainsKey("right")) cbRight.SelectedItem = state["right"];
        }

        protected override void Draw(Graphics g, Rectangle area)
        {
            Rectangle plot = PlotArea(area);
            // The vertices are the top centre and the bottom corners of the plot area. The
            // triangle's shape follows the panel's aspect ratio.
            PointF top = new PointF(plot.Left + plot.Width / 2f, plot.Top), left = new PointF(plot.Left, plot.Bottom), right = new PointF(plot.Right, plot.Bottom);
            g.DrawPolygon(Pens.Black, new[] { top, left, right });
            foreach (KeyValuePair<int, TriangleObj> kv in TrianglePoints)
            {
                TriangleObj o = kv.Value;
                // The point is the vertices weighted by its fractions: Z weights the top vertex, X
                // the left and Y the right. A fraction of 1 lands exactly on that vertex.
                float x = (float)(o.Z * top.X + o.X * left.X + o.Y * right.X);
                float y = (float)(o.Z * top.Y + o.X * left.Y + o.Y * right.Y);
                g.FillEllipse(SelectedIDs.Contains(kv.Key) ? Brushes.Red : Brushes.SteelBlue, x - 2, y - 2, 4, 4);
            }
        }
    }
}
