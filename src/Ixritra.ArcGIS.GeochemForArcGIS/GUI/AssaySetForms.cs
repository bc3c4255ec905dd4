// The dialogs (of the extension's commands, the project tree view and the visualization helpers)
// that choose a dataset of a survey and a set of its assays, and what each does with them
// (levelling, exporting and editing assay attributes, map layers, batches, the standards and
// duplicates to report). AssaySet maps an assay's name to its field in the dataset's table.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.GUI.Multiplot;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Objects.Model;
using Ixritra.Geochemistry.Utilities;
using Ixritra.GX.Controls;

namespace Ixritra.Geochemistry.GUI
{
    /// <summary>A survey's dataset and a set of its assays, chosen in a list; OK, Back and Cancel.</summary>
    public class AssaySetFormBase : ParamBaseForm
    {
        protected Survey survey;
        protected string tablename;
        protected Dictionary<string, SystemObj> systemobjdict = new Dictionary<string, SystemObj>();
        /// <summary>
        /// Holds the names to check when assays are listed. Null means every assay is checked.
        /// </summary>
        private Dictionary<string, string> assaySet;
        /// <summary>
        /// True while LoadData refills the list, so UpdateView leaves the checks alone until the
        /// refill is done.
        /// </summary>
        private bool loading;

        public BetterComboBox cbDataset;
        public BetterComboBox cbSurvey;
        public CheckBox chkSave;
        protected CheckedListBox lstAssays;
        protected CheckBox chkIndividually;
        protected TextBox txtTitle;
        protected Panel panelOptions;
        protected Button btnOK;
        protected Button btnBack;
        protected Button btnCancel;
        /// <summary>
        /// Counts the options added so far. AddOption places each one 28 pixels below the previous.
        /// </summary>
        private int row;

        protected AssaySetFormBase() : this(null, null, "Geochemistry", new[] { SystemInfoType.AssayResult, SystemInfoType.AssayResultLeveling, SystemInfoType.MergeData })
        {
        }

        protected AssaySetFormBase(Survey survey, string tablename, string title, SystemInfoType[] datasetTypes)
        {
            Text = title;
            ClientSize = new Size(460, 420);
            panelOptions = new Panel { Left = 8, Top = 8, Width = 444, Height = 120 };
            Controls.Add(panelOptions);
            cbSurvey = AddCombo("Survey");
            cbDataset = AddCombo("Dataset");
            txtTitle = new TextBox { Text = title };
            AddOption("Title", txtTitle);
            lstAssays = new CheckedListBox { Left = 8, Top = 136, Width = 444, Height = 200, CheckOnClick = true };
            Controls.Add(lstAssays);
            chkIndividually = new CheckBox { Text = "One at a time", Left = 8, Top = 342, Width = 200 };
            chkSave = new CheckBox { Text = "Save with the dataset", Left = 220, Top = 342, Width = 220 };
            Controls.Add(chkIndividually);
            Controls.Add(chkSave);
            // Back closes the dialog with OK and IsBack set, and never runs Accept, so callers
            // must test IsBack to tell it apart from OK.
            btnBack = new Button { Text = "< Back", Left = 196, Top = 384, Width = 80, DialogResult = DialogResult.OK };
            // OK has no DialogResult of its own. The dialog closes only when Accept returns true,
            // and a false result keeps it open.
            btnOK = new Button { Text = "OK", Left = 284, Top = 384, Width = 80 };
            btnCancel = new Button { Text = "Cancel", Left = 372, Top = 384, Width = 80, DialogResult = DialogResult.Cancel };
            btnBack.Click += (s, e) => IsBack = true;
            btnOK.Click += (s, e) => { IsBack = false; if (Accept()) DialogResult = DialogResult.OK; };
            Controls.Add(btnBack);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            // The Esc key closes the dialog through the Cancel button.
            CancelButton = btnCancel;

            // The handler is attached before the matching entry is selected below, so that
            // selection sets survey and tablename from the entry and lists its assays.
            cbDataset.SelectedIndexChanged += (s, e) => DatasetChosen();
            IDataSourceWorkspace ds = DataSourceFactory.GetDataSourceWorkspace();
            if (ds != null)
            {
                systemobjdict = ds.LoadDatasetComboBox(cbDataset, datasetTypes);
                // The survey combo lists every survey by name. DatasetChosen and the matching step
                // below set it to the chosen dataset's survey.
                foreach (Survey s in ds.GetAllSurvey())
                    cbSurvey.Items.Add(s.Name);
            }
            this.survey = survey;
            this.tablename = tablename;
            if (survey != null)
                cbSurvey.SelectedItem = survey.Name;
            // An entry matches on survey ID plus a case-insensitive table name.
            foreach (KeyValuePair<string, SystemObj> kv in systemobjdict)
                if (survey != null && kv.Value.RefID == survey.ID && string.Equals(kv.Value.Name, tablename, StringComparison.OrdinalIgnoreCase))
                    cbDataset.SelectedItem = kv.Key;
            // If nothing matched and no table was named, the first dataset is chosen. If a table
            // was named but matched nothing, its assays are listed straight from the given survey
            // and table.
            if (cbDataset.SelectedItem == null && cbDataset.Items.Count > 0 && string.IsNullOrEmpty(tablename))
                cbDataset.SelectedIndex = 0;
            else if (cbDataset.SelectedItem == null)
                LoadData();
        }

        protected BetterComboBox AddCombo(string label)
        {
            BetterComboBox cb = new BetterComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            AddOption(label, cb);
            return cb;
        }

        protected void AddOption(string label, System.Windows.Forms.Control control)
        {
            panelOptions.Controls.Add(new Label { Text = label, Left = 0, Top = 4 + row * 28, Width = 130 });
            control.Left = 136;
            control.Top = 2 + row * 28;
            control.Width = 300;
            panelOptions.Controls.Add(control);
            row++;
            // The panel grows with the options. For example, 5 rows give Math.Max(120, 144) = 144
            // pixels.
            panelOptions.Height = Math.Max(120, row * 28 + 4);
        }

        private void DatasetChosen()
        {
            SystemObj so;
            if (cbDataset.SelectedItem == null || !systemobjdict.TryGetValue(cbDataset.SelectedItem.ToString(), out so))
                return;
            // The survey combo follows the dataset's survey. The assay list is refilled for the
            // new table.
            survey = DataSourceFactory.GetDataSourceWorkspace().GetSurveyByID(so.RefID);
            tablename = so.Name;
            if (survey != null)
                cbSurvey.SelectedItem = survey.Name;
            LoadData();
        }

        /// <summary>Lists the assays of the current dataset (all checked unless an assay set is given).</summary>
        public void LoadData()
        {
            loading = true;
            lstAssays.Items.Clear();
            foreach (Assay a in Assays())
                lstAssays.Items.Add(a.Name, assaySet == null || assaySet.ContainsKey(a.Name));
            loading = false;
        }

        /// <summary>The assays of the current dataset.</summary>
        protected List<Assay> Assays()
        {
            IDataSourceWorkspace ds = DataSourceFactory.GetDataSourceWorkspace();
            // Returns an empty list when there is no workspace, survey or table, so the assay list
            // and AssaySet come out empty.
            if (ds == null || survey == null || string.IsNullOrEmpty(tablename))
                return new List<Assay>();
            return ds.GetSubAssayOfSurvey(survey, tablename);
        }

        /// <summary>Checks the assays of the set.</summary>
        public virtual void UpdateView()
        {
            if (loading) return;
            for (int i = 0; i < lstAssays.Items.Count; i++)
                lstAssays.SetItemChecked(i, assaySet == null || assaySet.ContainsKey(lstAssays.Items[i].ToString()));
        }

        /// <summary>What OK does; false keeps the dialog open.</summary>
        protected virtual bool Accept()
        {
            // AssaySet is rebuilt from the checked items. If none is checked, the dialog warns and
            // stays open.
            if (AssaySet.Count == 0)
            {
                MessageBoxGUI.Show(this, "Choose at least one assay.", Text, "", null, MessageType.Warning);
                return false;
            }
            return true;
        }

        public Survey CurrentSurvey { get { return survey; } set { survey = value; } }
        public string CurrentTable { get { return tablename; } set { tablename = value; LoadData(); } }

        public Dictionary<string, string> AssaySet
        {
            get
            {
                Dictionary<string, string> set = new Dictionary<string, string>();
                // Grouping by name keeps the first assay of each name, so duplicate names do not
                // make ToDictionary throw.
                Dictionary<string, Assay> all = Assays().GroupBy(a => a.Name).ToDictionary(g => g.Key, g => g.First());
                foreach (object item in lstAssays.CheckedItems)
                {
                    Assay a;
                    // The result maps each checked assay's name to its field name. Checked items
                    // that are not among the current assays are dropped.
                    if (all.TryGetValue(item.ToString(), out a))
                        set[a.Name] = a.FieldName;
                }
                return set;
            }
            // The setter stores the names and re-checks the list. It adds no items, so the list
            // must be loaded first.
            set { assaySet = value; UpdateView(); }
        }

        public bool IsBack { get; set; }
        public bool IsSelected { get; set; }
        public bool IsIndividually { get { return chkIndividually.Checked; } set { chkIndividually.Checked = value; } }
        public string Title { get { return txtTitle.Text; } set { txtTitle.Text = value; } }
        public string CurrentTitle { get { return Title; } }
        public int NumberOfDatasets() { return cbDataset.Items.Count; }

        public AxisScaling CurrentAxisScaling { get; set; } = AxisScaling.lin_lin;
        public string CurrentColorField { get; set; }
        public double CurrentSignificance { get; set; } = 0.05;
        public bool IsColored { get; set; }
        public string CurrentStandard { get; set; }
        public bool IsStandardDeviation { get; set; } = true;
        public int StandardDeviation { get; set; } = 2;
        public string ErrorTolerance { get; set; } = "10";
        /// <summary>
        /// This shares its storage with ErrorTolerance, so setting either one changes both.
        /// </summary>
        public string DuplicateErrorTolerance { get { return ErrorTolerance; } set { ErrorTolerance = value; } }

        /// <summary>The values of an assay field of the current table.</summary>
        protected List<double> Channel(string field)
        {
            // The data source workspace is cast to IGFAFeatureClass to read the field's values.
            // Values equal to -1e+32 are removed, so the list can be shorter than the table and
            // its indices no longer match row positions.
            List<double> values = ((IGFAFeatureClass)DataSourceFactory.GetDataSourceWorkspace()).GetAssayChannel(tablename, field);
            return values.Where(v => v != -1e+32).ToList();
        }
    }

    /// <summary>Levels the chosen assays of a dataset (LevellingMethod) into a new levelled dataset.</summary>
    public class LevelDataGUI : AssaySetFormBase
    {
        private readonly ComboBox cbMethod = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox txtDataset = new TextBox();

        /// <summary>
        /// Only raw assay results and merged data can be levelled; levelled datasets are not
        /// offered.
        /// </summary>
        public LevelDataGUI(Survey survey, string tablename) : base(survey, tablename, "Level Data", new[] { SystemInfoType.AssayResult, SystemInfoType.MergeData })
        {
            foreach (LevellingMethod m in Enum.GetValues(typeof(LevellingMethod)))
                cbMethod.Items.Add(m);
            // The first LevellingMethod value is the default.
            cbMethod.SelectedIndex = 0;
            AddOption("Method", cbMethod);
            txtDataset.Text = "Levelled";
            AddOption("New dataset", txtDataset);
            btnBack.Visible = false;
        }

        public LevellingMethod Method { get { return (LevellingMethod)cbMethod.SelectedItem; } set { cbMethod.SelectedItem = value; } }
        public string NewDatasetName { get { return txtDataset.Text; } set { txtDataset.Text = value; } }

        protected override bool Accept()
        {
            if (!base.Accept())
                return false;
            IDataSourceWorkspace ds = DataSourceFactory.GetDataSourceWorkspace();
            // The levelling works on a copy of the table, and the result goes into a new dataset.
            DataTable dt = ((IGFAFeatureClass)ds).GetCopyOfTable(tablename);
            foreach (string field in AssaySet.Values)
            {
                // Assay fields missing from the copy are skipped.
                if (!dt.Columns.Contains(field)) continue;
                List<int> rows = new List<int>();
                List<double> values = new List<double>();
                for (int i = 0; i < dt.Rows.Count; i++)
                    if (!(dt.Rows[i][field] is DBNull)) { rows.Add(i); values.Add(Convert.ToDouble(dt.Rows[i][field], CultureInfo.InvariantCulture)); }
                // LevelData receives the non-null values in row order, and its result is indexed
                // the same way.
                List<double> levelled = new DataAnalysisObj(values).LevelData(Method);
                for (int k = 0; k < rows.Count; k++)
                    dt.Rows[rows[k]][field] = levelled[k];
            }
            // The new table is named after the source table plus "_" and the method, passed
            // through GetValidateTableName.
            string newTable = ds.GetValidateTableName(tablename + "_" + Method);
            // The levelled table is created under the current survey, with the name typed in the
            // dialog.
            ds.CreateLevelledDatasetFromDataTable(survey, dt, newTable, NewDatasetName);
            return true;
        }
    }

    /// <summary>Writes the chosen assays' attributes to a file in the form ConfigurationUtil.ImportAttributes reads.</summary>
    public class ExportAssayAttributeGUI : AssaySetFormBase
    {
        private readonly TextBox txtFile = new TextBox();

        public ExportAssayAttributeGUI(Survey survey, string tablename) : base(survey, tablename, "Export Assay Attributes", new[] { SystemInfoType.AssayResult, SystemInfoType.AssayResultLeveling, SystemInfoType.MergeData })
        {
            // The default file is "assay_attributes.csv" in the current map document's folder.
            txtFile.Text = Path.Combine(ConfigurationUtil.GetCurrentMXDDirectory(null), "assay_attributes.csv");
            AddOption("File", txtFile);
            btnBack.Visible = false;
        }

        public string FileName { get { return txtFile.Text; } set { txtFile.Text = value; } }

        protected override bool Accept()
        {
            if (!base.Accept())
                return false;
            // The "R" format with the invariant culture writes numbers that parse back to the same
            // double, with '.' as the decimal sign on every locale.
            Func<double, string> n = d => d.ToString("R", CultureInfo.InvariantCulture);
            // The header's 12 columns follow the order in which each assay line is joined below.
            List<string> lines = new List<string> { "Name,Label,Unit,DetectionLimit,OutlierLimit,StandardMin,StandardMax,LogArithmicDist,SymbolScaling,AssayMethod,ClassName,Description" };
            foreach (Assay a in Assays().Where(a => AssaySet.ContainsKey(a.Name)))
                lines.Add(string.Join(",", a.Name, a.Label, a.Unit, n(a.DetectionLimit), n(a.OutlierLimit), n(a.StandardMin), n(a.StandardMax), a.LogArithmicDist, n(a.SymbolScaling), a.AssayMethod, a.ClassName, a.Description));
            // Any existing file is overwritten.
            File.WriteAllLines(FileName, lines);
            return true;
        }
    }

    /// <summary>Chooses the assays whose attributes are edited (one at a time or together).</summary>
    public class AssayAttributeChoiceGUI : AssaySetFormBase
    {
        public AssayAttributeChoiceGUI(Survey survey, string tablename) : base(survey, tablename, "Assay Attributes", new[] { SystemInfoType.AssayResult, SystemInfoType.AssayResultLeveling, SystemInfoType.MergeData })
        {
            btnBack.Visible = false;
            // This dialog starts with "One at a time" checked.
            IsIndividually = true;
        }
    }

    /// <summary>Edits one attribute (detection limit, unit, ...) of several assays at once.</summary>
    public class AssayAttributeBatchGUI : AssaySetFormBase
    {
        private readonly TextBox txtUnit = new TextBox();
        private readonly TextBox txtDetectionLimit = new TextBox();
        private readonly CheckBox chkLog = new CheckBox { Text = "Log distributed" };

        public AssayAttributeBatchGUI(Survey survey, string tablename) : base(survey, tablename, "Assay Attributes", new[] { SystemInfoType.AssayResult, SystemInfoType.AssayResultLeveling, SystemInfoType.MergeData })
        {
            AddOption("Unit", txtUnit);
            AddOption("Detection limit", txtDetectionLimit);
            AddOption("", chkLog);
        }

        protected override bool Accept()
        {
            if (!base.Accept())
                return false;
            IDataSourceWorkspace ds = DataSourceFactory.GetDataSourceWorkspace();
            double limit;
            // The limit is parsed with the invariant culture, so "0.5" is read but "0,5" is not.
            // Unparsable or empty text leaves every limit unchanged.
            bool hasLimit = double.TryParse(txtDetectionLimit.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out limit);
            foreach (Assay a in Assays().Where(a => AssaySet.ContainsKey(a.Name)))
            {
                // An empty unit box leaves each assay's unit as it is.
                if (txtUnit.Text.Length > 0) a.Unit = txtUnit.Text;
                if (hasLimit) a.DetectionLimit = limit;
                // The log flag is always written, so every chosen assay gets the box's current
                // state.
                a.LogArithmicDist = chkLog.Checked ? "Yes" : "No";
                // Each chosen assay is saved on its own, and the changes are written before the
                // dialog closes.
                ds.UpdateAssay(a);
            }
            return true;
        }
    }

    /// <summary>Chooses the assays that get a map layer each.</summary>
    public class CreateMapLayersGUI : AssaySetFormBase
    {
        public CreateMapLayersGUI(Survey survey, string tablename) : base(survey, tablename, "Create Map Layers", new[] { SystemInfoType.AssayResult, SystemInfoType.AssayResultLeveling, SystemInfoType.MergeData, SystemInfoType.SurveyFeature })
        {
            btnBack.Visible = false;
        }

        /// <summary>The chosen assays by name.</summary>
        public new Dictionary<string, Assay> AssaySet
        {
            // This hides the base property rather than overriding it. Through this type it returns
            // Assay objects by name; through an AssaySetFormBase reference the base's
            // name-to-field map is returned.
            get
            {
                Dictionary<string, string> chosen = base.AssaySet;
                return Assays().Where(a => chosen.ContainsKey(a.Name)).GroupBy(a => a.Name).ToDictionary(g => g.Key, g => g.First());
            }
        }
    }

    /// <summary>Chooses the assays coloured on the map (one at a time or together).</summary>
    public class ColorAssayChoiceGUI : AssaySetFormBase
    {
        public ColorAssayChoiceGUI(Survey survey, string tablename) : base(survey, tablename, "Color Assays", new[] { SystemInfoType.AssayResult, SystemInfoType.AssayResultLeveling, SystemInfoType.MergeData, SystemInfoType.SurveyFeature })
        {
            btnBack.Visible = false;
            IsIndividually = true;
        }
    }

    /// <summary>The batches of a survey's dataset (name, lab, dates) in a list.</summary>
    public class BatchGUI : AssaySetFormBase
    {
        private readonly ListView lstBatches = new ListView { View = View.Details, Left = 8, Top = 136, Width = 444, Height = 200, FullRowSelect = true };

        public BatchGUI(Survey survey, string tablename) : base(survey, tablename, "Batches", new[] { SystemInfoType.AssayResult, SystemInfoType.MergeData })
        {
            // The batch list takes the assay list's place on the form.
            lstAssays.Visible = false;
            Controls.Add(lstBatches);
            lstBatches.Columns.Add("Batch", 200);
            lstBatches.Columns.Add("Lab", 200);
            // This handler is attached after the base constructor's, so DatasetChosen has already
            // set the new survey when UpdateView runs.
            cbDataset.SelectedIndexChanged += (s, e) => UpdateView();
            UpdateView();
        }

        public override void UpdateView()
        {
            base.UpdateView();
            if (lstBatches == null) return;
            lstBatches.Items.Clear();
            IDataSourceWorkspace ds = DataSourceFactory.GetDataSourceWorkspace();
            if (ds == null || survey == null) return;
            // Batches are read for the whole survey. The chosen table does not narrow them.
            foreach (BatchObj b in ds.GetBatchOfSurvey(survey))
                lstBatches.Items.Add(new ListViewItem(new[] { b.Name, b.Lab }));
        }

        /// <summary>
        /// No assays are shown here, so OK does not ask for one.
        /// </summary>
        protected override bool Accept() { return true; }
    }

    /// <summary>Chooses a survey's extracted standards to report (QAQCReportGUI).</summary>
    public class StandardGUI : AssaySetFormBase
    {
        private readonly BetterComboBox cbStandard = new BetterComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly NumericUpDown numDeviation = new NumericUpDown { Minimum = 1, Maximum = 5, Value = 2 };

        /// <summary>
        /// The position argument is passed as the table name. Only extracted standards datasets are
        /// offered.
        /// </summary>
        public StandardGUI(Survey survey, string position) : base(survey, position, "Display Standards", new[] { SystemInfoType.SurveyStandard })
        {
            AddOption("Standard", cbStandard);
            AddOption("Standard deviations", numDeviation);
            // The survey combo is refilled with the dataset entries, so it lists the standards
            // datasets instead of surveys.
            cbSurvey.Items.Clear();
            foreach (string item in cbDataset.Items)
                cbSurvey.Items.Add(item);
            if (cbSurvey.Items.Count > 0)
                cbSurvey.SelectedIndex = 0;
            // This runs after the base handler, so the standards are read from the newly chosen
            // table.
            cbDataset.SelectedIndexChanged += (s, e) => Standards();
            Standards();
        }

        private void Standards()
        {
            cbStandard.Items.Clear();
            if (string.IsNullOrEmpty(tablename) || DataSourceFactory.GetDataSourceWorkspace() == null) return;
            DataTable dt = ((IGFAFeatureClass)DataSourceFactory.GetDataSourceWorkspace()).GetCopyOfTable(tablename);
            // A table without a "standard" column leaves the standard combo empty.
            if (!dt.Columns.Contains("standard")) return;
            // Null cells convert to an empty string and are dropped by the length test. Distinct
            // names keep the order in which they first appear.
            foreach (string s in dt.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["standard"])).Where(s => s.Length > 0).Distinct())
                cbStandard.Items.Add(s);
            if (cbStandard.Items.Count > 0) cbStandard.SelectedIndex = 0;
        }

        protected override bool Accept()
        {
            // These are set before the base check, so they hold the dialog's values even when OK
            // is refused.
            CurrentStandard = cbStandard.SelectedItem as string;
            StandardDeviation = (int)numDeviation.Value;
            IsStandardDeviation = true;
            return base.Accept();
        }
    }

    /// <summary>Chooses a survey's extracted duplicates to report (QAQCReportGUI).</summary>
    public class DuplicateGUI : AssaySetFormBase
    {
        private readonly TextBox txtTolerance = new TextBox { Text = "10" };

        public DuplicateGUI(Survey survey, string position) : base(survey, position, "Display Duplicates", new[] { SystemInfoType.SurveyDuplicate })
        {
            AddOption("Error tolerance (%)", txtTolerance);
            cbSurvey.Items.Clear();
            foreach (string item in cbDataset.Items)
                cbSurvey.Items.Add(item);
            if (cbSurvey.Items.Count > 0)
                cbSurvey.SelectedIndex = 0;
        }

        protected override bool Accept()
        {
            // The tolerance text is stored as typed, without parsing.
            ErrorTolerance = txtTolerance.Text;
            return base.Accept();
        }
    }
}

namespace Ixritra.Geochemistry.GUI.Multiplot
{
    /// <summary>The set-up of a multi-assay plot: the dataset, the assays and the axis scaling.</summary>
    public class MultiplotSetupBase : AssaySetFormBase
    {
        private readonly ComboBox cbScaling = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        protected MultiplotSetupBase(Survey survey, string tablename, string title) : base(survey, tablename, title, new[] { SystemInfoType.AssayResult, SystemInfoType.AssayResultLeveling, SystemInfoType.MergeData, SystemInfoType.SurveyFeature })
        {
            foreach (AxisScaling a in Enum.GetValues(typeof(AxisScaling)))
                cbScaling.Items.Add(a);
            // The default is set before the change handler is attached, so CurrentAxisScaling
            // keeps its own lin_lin default until the user picks another value.
            cbScaling.SelectedItem = AxisScaling.lin_lin;
            cbScaling.SelectedIndexChanged += (s, e) => CurrentAxisScaling = (AxisScaling)cbScaling.SelectedItem;
            AddOption("Axis scaling", cbScaling);
            btnBack.Visible = false;
        }
    }

    public class MultihistogramGUI : MultiplotSetupBase
    {
        public MultihistogramGUI(ESRI.ArcGIS.ArcMapUI.IMxDocument mxDoc, Survey survey, string tablename, string title) : base(survey, tablename, string.IsNullOrEmpty(title) ? "Multi Histogram" : title) { }
    }

    public class MultiprobabilityGUI : MultiplotSetupBase
    {
        public MultiprobabilityGUI(ESRI.ArcGIS.ArcMapUI.IMxDocument mxDoc, Survey survey, string tablename, string title) : base(survey, tablename, string.IsNullOrEmpty(title) ? "Multi Probability" : title) { }
    }

    public class MultiscatterGUI : MultiplotSetupBase
    {
        public MultiscatterGUI(Survey survey, string tablename, string title) : base(survey, tablename, string.IsNullOrEmpty(title) ? "Multi Scatter" : title) { }
    }

    public class CorrelationGUI : MultiplotSetupBase
    {
        public CorrelationGUI(Survey survey, string tablename, string title) : base(survey, tablename, string.IsNullOrEmpty(title) ? "Correlation" : title) { }
    }

    /// <summary>
    /// A multi-assay report: one small chart an assay (or a pair), drawn from the chosen assays'
    /// values; Back returns to the set-up, "save" keeps the report with the dataset.
    /// </summary>
    public abstract class MultiplotReportBase : AssaySetFormBase
    {
        /// <summary>
        /// The panel sits where the hidden assay list would be.
        /// </summary>
        protected readonly Panel panelGraph = new Panel { Left = 8, Top = 136, Width = 444, Height = 200, BackColor = Color.White };
        private readonly SystemObj systemObj;

        protected MultiplotReportBase(Survey survey, string tablename, string title) : base(survey, tablename, title, new[] { SystemInfoType.AssayResult, SystemInfoType.AssayResultLeveling, SystemInfoType.MergeData, SystemInfoType.SurveyFeature })
        {
            lstAssays.Visible = false;
            chkIndividually.Visible = false;
            Controls.Add(panelGraph);
            panelGraph.Paint += (s, e) => DrawReport(e.Graphics, panelGraph.ClientRectangle);
        }

        /// <summary>A stored report: its state holds the survey, the table and the assay set.</summary>
        protected MultiplotReportBase(SystemObj so, string title) : this(null, null, title)
        {
            // A non-null systemObj makes a checked "save" in Accept delete this stored report.
            systemObj = so;
            Dictionary<string, object> state = so.SystemObject as Dictionary<string, object>;
            // With no state dictionary, the report starts with no survey, table or assays.
            if (state == null)
                return;
            survey = state.ContainsKey("survey") ? state["survey"] as Survey : null;
            tablename = state.ContainsKey("tablename") ? state["tablename"] as string : so.Value;
            // The list is loaded before the stored set is applied, because the AssaySet setter
            // only checks items that already exist.
            LoadData();
            if (state.ContainsKey("assays"))
                AssaySet = (Dictionary<string, string>)state["assays"];
            chkSave.Text = "Remove the report stored with the dataset";
        }

        protected abstract SystemInfoType ReportType { get; }

        /// <summary>The values of each chosen assay, by assay name.</summary>
        protected Dictionary<string, List<double>> ChosenValues()
        {
            // Each chosen assay maps to its field's values, filtered by Channel.
            return AssaySet.ToDictionary(kv => kv.Key, kv => Channel(kv.Value));
        }

        public override void UpdateView()
        {
            base.UpdateView();
            // The report is redrawn whenever the checked assays change.
            panelGraph.Invalidate();
        }

        protected abstract void DrawReport(Graphics g, Rectangle area);

        protected override bool Accept()
        {
            // Nothing is stored unless the box is checked and a survey is set.
            if (!chkSave.Checked || survey == null || IsBack)
                return true;
            IDataSourceWorkspace ds = DataSourceFactory.GetDataSourceWorkspace();
            if (systemObj != null)
                ds.DeleteSystemObj(systemObj);
            else
                ds.CreateSystemObj(new SystemObj(0, Title, Title, new Dictionary<string, object> { { "survey", survey }, { "tablename", tablename }, { "assays", AssaySet } }, true, null, ReportType.ToString(), survey.ID, "table", tablename, DateTime.Now));
            return true;
        }

        /// <summary>The cells of a grid of n charts over the area.</summary>
        protected static IEnumerable<Rectangle> Cells(Rectangle area, int n)
        {
            // The grid is nearly square: cols = ceil(√n) and rows = ceil(n/cols). For example, n =
            // 5 gives 3 columns and 2 rows.
            int cols = Math.Max(1, (int)Math.Ceiling(Math.Sqrt(n)));
            int rows = Math.Max(1, (n + cols - 1) / cols);
            for (int i = 0; i < n; i++)
                yield return new Rectangle(area.Left + (i % cols) * area.Width / cols + 4, area.Top + (i / cols) * area.Height / rows + 14, area.Width / cols - 8, area.Height / rows - 18);
        }

        /// <summary>One framed, titled chart a cell, drawn by draw.</summary>
        protected void DrawCells<T>(Graphics g, Rectangle area, List<KeyValuePair<string, T>> charts, Action<Rectangle, T> draw)
        {
            // Cells(area, charts.Count) yields exactly one cell per chart, in the same order, so
            // MoveNext always succeeds inside the loop.
            using (IEnumerator<Rectangle> cells = Cells(area, charts.Count).GetEnumerator())
                foreach (KeyValuePair<string, T> chart in charts)
                {
                    cells.MoveNext();
                    Rectangle c = cells.Current;
                    // The title is drawn 13 pixels above the frame, inside the 14-pixel gap Cells
                    // leaves.
                    g.DrawString(chart.Key, Font, Brushes.Black, c.Left, c.Top - 13);
                    g.DrawRectangle(Pens.Black, c);
                    draw(c, chart.Value);
                }
        }
    }

    public class MultihistogramReportGUI : MultiplotReportBase
    {
        public MultihistogramReportGUI(ESRI.ArcGIS.ArcMapUI.IMxDocument mxDoc, Survey survey, string tablename) : base(survey, tablename, "Multi Histogram") { }
        public MultihistogramReportGUI(ESRI.ArcGIS.ArcMapUI.IMxDocument mxDoc, SystemObj so) : base(so, "Multi Histogram") { }
        protected override SystemInfoType ReportType { get { return SystemInfoType.MultihistogramGraph; } }

        protected override void DrawReport(Graphics g, Rectangle area)
        {
            DrawCells(g, area, ChosenValues().ToList(), (c, values) =>
            {
                // An assay with no values gets an empty frame.
                if (values.Count == 0) return;
                DataAnalysisObj obj = new DataAnalysisObj(values);
                double max = obj.GetMaximum(), min = obj.GetMinimum();
                int div = obj.GetDiv(values);
                List<int> bins = obj.GetHistogram(ref max, ref min, ref div);
                // Each cell is scaled on its own, with the tallest bar filling the cell's height.
                int top = Math.Max(1, bins.Max());
                float w = (float)c.Width / Math.Max(1, bins.Count);
                for (int i = 0; i < bins.Count; i++)
                {
                    float h = (float)c.Height * bins[i] / top;
                    g.FillRectangle(Brushes.SteelBlue, c.Left + i * w, c.Bottom - h, Math.Max(1, w - 1), h);
                }
            });
        }
    }

    public class MultiprobabilityReportGUI : MultiplotReportBase
    {
        public MultiprobabilityReportGUI(ESRI.ArcGIS.ArcMapUI.IMxDocument mxDoc, Survey survey, string tablename) : base(survey, tablename, "Multi Probability") { }
        public MultiprobabilityReportGUI(ESRI.ArcGIS.ArcMapUI.IMxDocument mxDoc, SystemObj so) : base(so, "Multi Probability") { }
        protected override SystemInfoType ReportType { get { return SystemInfoType.MultiprobabilityGraph; } }

        protected override void DrawReport(Graphics g, Rectangle area)
        {
            DrawCells(g, area, ChosenValues().ToList(), (c, values) =>
            {
                List<double> sorted = values.OrderBy(v => v).ToList();
                if (sorted.Count == 0) return;
                double min = sorted[0], max = sorted[sorted.Count - 1];
                for (int i = 0; i < sorted.Count; i++)
                {
                    // This uses the same placement as the single probability chart: linear in
                    // value, (i + 0.5)/n in height, and centred when all values are equal.
                    float x = c.Left + (float)(max > min ? (sorted[i] - min) / (max - min) : 0.5) * c.Width;
                    float y = c.Bottom - (float)((i + 0.5) / sorted.Count) * c.Height;
                    g.FillRectangle(Brushes.SteelBlue, x - 1, y - 1, 2, 2);
                }
            });
        }
    }

    public class MultiscatterReportGUI : MultiplotReportBase
    {
        public MultiscatterReportGUI(ESRI.ArcGIS.ArcMapUI.IMxDocument mxDoc, Survey survey, string tablename) : base(survey, tablename, "Multi Scatter") { }
        public MultiscatterReportGUI(ESRI.ArcGIS.ArcMapUI.IMxDocument mxDoc, SystemObj so) : base(so, "Multi Scatter") { }
        protected override SystemInfoType ReportType { get { return SystemInfoType.MultiscatterGraph; } }

        protected override void DrawReport(Graphics g, Rectangle area)
        {
            List<KeyValuePair<string, List<double>>> values = ChosenValues().ToList();
            var pairs = new List<KeyValuePair<string, Tuple<List<double>, List<double>>>>();
            // There is one cell per unordered pair. For example, 4 assays give 6 cells, labelled
            // "first / second".
            for (int i = 0; i < values.Count; i++)
                for (int j = i + 1; j < values.Count; j++)
                    pairs.Add(new KeyValuePair<string, Tuple<List<double>, List<double>>>(values[i].Key + " / " + values[j].Key, Tuple.Create(values[i].Value, values[j].Value)));
            DrawCells(g, area, pairs, (c, xy) =>
            {
                List<double> xs = xy.Item1, ys = xy.Item2;
                // Points pair values by list index, up to the shorter list.
                int n = Math.Min(xs.Count, ys.Count);
                if (n == 0) return;
                // The axis ranges span each whole list, so values beyond the common length still
                // widen the scale.
                double x0 = xs.Min(), x1 = xs.Max(), y0 = ys.Min(), y1 = ys.Max();
                for (int k = 0; k < n; k++)
                {
                    float x = c.Left + (float)(x1 > x0 ? (xs[k] - x0) / (x1 - x0) : 0.5) * c.Width;
                    float y = c.Bottom - (float)(y1 > y0 ? (ys[k] - y0) / (y1 - y0) : 0.5) * c.Height;
                    g.FillRectangle(Brushes.SteelBlue, x - 1, y - 1, 2, 2);
                }
            });
        }
    }

    /// <summary>The correlation matrix of the chosen assays (Pearson's r of each pair).</summary>
    public class CorrelationReportGUI : MultiplotReportBase
    {
        public CorrelationReportGUI(ESRI.ArcGIS.ArcMapUI.IMxDocument mxDoc, Survey survey, string tablename) : base(survey, tablename, "Correlation") { }
        public CorrelationReportGUI(ESRI.ArcGIS.ArcMapUI.IMxDocument mxDoc, SystemObj so) : base(so, "Correlation") { }
        protected override SystemInfoType ReportType { get { return SystemInfoType.CorrelationGraph; } }

        /// <summary>Pearson's r of two value lists, over their common length (NaN when undefined).</summary>
        public static double Correlation(List<double> xs, List<double> ys)
        {
            // Only the first n values of each list are used, where n is the shorter list's length.
            int n = Math.Min(xs.Count, ys.Count);
            if (n < 2) return double.NaN;
            double mx = xs.Take(n).Average(), my = ys.Take(n).Average(), sxy = 0, sxx = 0, syy = 0;
            for (int k = 0; k < n; k++)
            {
                sxy += (xs[k] - mx) * (ys[k] - my);
                sxx += (xs[k] - mx) * (xs[k] - mx);
                syy += (ys[k] - my) * (ys[k] - my);
            }
            // For xs {1, 2, 3} and ys {2, 4, 6}: sxy = 4, sxx = 2, syy = 8, so r = 4/√16 = 1. A
            // constant list gives NaN.
            return sxx > 0 && syy > 0 ? sxy / Math.Sqrt(sxx * syy) : double.NaN;
        }

        protected override void DrawReport(Graphics g, Rectangle area)
        {
            List<KeyValuePair<string, List<double>>> values = ChosenValues().ToList();
            int n = values.Count;
            if (n == 0) return;
            // One extra row and column hold the labels. For example, 3 assays on a 444×200 panel
            // give cells 111×50 pixels.
            float w = (float)area.Width / (n + 1), h = (float)area.Height / (n + 1);
            for (int i = 0; i < n; i++)
            {
                g.DrawString(values[i].Key, Font, Brushes.Black, area.Left + (i + 1) * w, area.Top);
                g.DrawString(values[i].Key, Font, Brushes.Black, area.Left, area.Top + (i + 1) * h);
                for (int j = 0; j < n; j++)
                {
                    // Every ordered pair is computed, so the matrix is symmetric. The diagonal is
                    // 1 unless the list is constant or shorter than 2.
                    double r = Correlation(values[i].Value, values[j].Value);
                    // With colouring on, coefficients of magnitude 0.5 or more are shown in red.
                    // An undefined r is shown as "-".
                    Brush b = IsColored && !double.IsNaN(r) && Math.Abs(r) >= 0.5 ? Brushes.Red : Brushes.Black;
                    g.DrawString(double.IsNaN(r) ? "-" : r.ToString("F2"), Font, b, area.Left + (j + 1) * w, area.Top + (i + 1) * h);
                }
            }
        }
    }
}
