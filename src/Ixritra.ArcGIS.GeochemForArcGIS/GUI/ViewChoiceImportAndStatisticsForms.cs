// Dialogs of the extension's commands: the summary statistics of one field, saving the
// statistics of a dataset's assays, the dataset whose assay attributes are viewed, and the acQuire
// point import settings.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Objects.Model;
using Ixritra.Geochemistry.Utilities;
using Ixritra.GX.Controls;

namespace Ixritra.Geochemistry.GUI
{
    /// <summary>Chooses the dataset whose assay attributes are shown.</summary>
    public class AssayAttributeViewChoiceGUI : AssaySetFormBase
    {
        /// <summary>
        /// Passes the three dataset kinds that can be chosen to the base form. Hides btnBack and
        /// chkIndividually, which this form does not use.
        /// </summary>
        public AssayAttributeViewChoiceGUI(Survey survey, string tablename) : base(survey, tablename, "View Assay Attributes", new[] { SystemInfoType.AssayResult, SystemInfoType.AssayResultLeveling, SystemInfoType.MergeData })
        {
            btnBack.Visible = false;
            chkIndividually.Visible = false;
        }
    }

    /// <summary>The settings of an acQuire point import: the template, the dataset's name and its batch.</summary>
    public class ImportacQuirePointDataGUI : AssaySetFormBase
    {
        private readonly TextBox txtTemplate = new TextBox();
        private readonly TextBox txtDataset = new TextBox { Text = "acQuire" };
        private readonly TextBox txtBatch = new TextBox();
        private readonly TextBox txtLab = new TextBox();

        /// <summary>
        /// Gives no table name and an empty list of dataset kinds. The assay list and the other
        /// base options stay unused and are hidden below.
        /// </summary>
        public ImportacQuirePointDataGUI(Survey survey) : base(survey, null, "Import acQuire Point Data", new SystemInfoType[0])
        {
            AddOption("Template", txtTemplate);
            AddOption("Dataset name", txtDataset);
            AddOption("Batch", txtBatch);
            AddOption("Laboratory", txtLab);
            lstAssays.Visible = false;
            chkIndividually.Visible = false;
            chkSave.Visible = false;
            btnBack.Visible = false;
            // Choosing another survey looks it up by name in the current data source workspace.
            // With no workspace or no selection, CurrentSurvey keeps its last value, which Accept
            // and BatchInfo then read.
            cbSurvey.SelectedIndexChanged += (s, e) =>
            {
                IDataSourceWorkspace ds = DataSourceFactory.GetDataSourceWorkspace();
                if (ds != null && cbSurvey.SelectedItem != null) CurrentSurvey = ds.GetSurveyByName(cbSurvey.SelectedItem.ToString());
            };
        }

        public string ImportTemplate { get { return txtTemplate.Text; } set { txtTemplate.Text = value; } }
        public string DatasetName { get { return txtDataset.Text; } set { txtDataset.Text = value; } }
        /// <summary>
        /// Built anew on each read from the current text and CurrentSurvey. The batch text is
        /// passed as both the second and the third argument, the laboratory text as the fourth, and
        /// zero or empty strings elsewhere.
        /// </summary>
        public BatchObj BatchInfo { get { return new BatchObj(0, txtBatch.Text, txtBatch.Text, txtLab.Text, 0, string.Empty, string.Empty, CurrentSurvey); } }

        /// <summary>
        /// Checks only that a survey is set and that the dataset name is not blank, so a name of "
        /// " is refused with a warning.
        /// </summary>
        protected override bool Accept()
        {
            if (CurrentSurvey == null || DatasetName.Trim().Length == 0)
            {
                MessageBoxGUI.Show(this, "Choose a survey and name the dataset.", Text, "", null, MessageType.Warning);
                return false;
            }
            return true;
        }
    }
}

namespace Ixritra.Geochemistry.GUI.Analysis
{
    /// <summary>The statistics of one field's values (DataAnalysisObj), in a list; Back returns to the choice.</summary>
    public class SummaryStatisticsGUI : ParamBaseForm
    {
        private readonly ListView list = new ListView { View = View.Details, Dock = DockStyle.Fill, FullRowSelect = true };

        public SummaryStatisticsGUI(string field, DataAnalysisObj data)
        {
            Text = "Summary Statistics - " + field;
            ClientSize = new Size(360, 420);
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            // Back and OK both close the form with DialogResult.OK. Only IsBack, set by Back's
            // Click handler, tells the caller which one was pressed.
            Button back = new Button { Text = "< Back", Left = 180, Top = 6, Width = 80, DialogResult = DialogResult.OK };
            Button ok = new Button { Text = "OK", Left = 270, Top = 6, Width = 80, DialogResult = DialogResult.OK };
            back.Click += (s, e) => IsBack = true;
            bottom.Controls.Add(back);
            bottom.Controls.Add(ok);
            // The list is added before the bottom panel, and WinForms docks the last-added control
            // first. So the panel takes the bottom 36 pixels and the Fill list takes the rest.
            Controls.Add(list);
            Controls.Add(bottom);
            list.Columns.Add("Statistic", 160);
            list.Columns.Add("Value", 160);
            // Computed once here and kept, so the list and Statistics hold the same values. G6
            // shows 3.14159265 as 3.14159.
            Statistics = Compute(data);
            foreach (KeyValuePair<string, double> kv in Statistics)
                list.Items.Add(new ListViewItem(new[] { kv.Key, kv.Value.ToString("G6", CultureInfo.InvariantCulture) }));
        }

        /// <summary>The statistics shown, by name.</summary>
        public Dictionary<string, double> Statistics { get; private set; }
        public bool IsBack { get; set; }

        /// <summary>
        /// Shared with SaveStatisticsGUI. Every call returns the same 13 keys, which lets that form
        /// use the first assay's keys as the CSV header for all rows.
        /// </summary>
        internal static Dictionary<string, double> Compute(DataAnalysisObj d)
        {
            return new Dictionary<string, double>
            {
                { "Items", d.GetItems() },
                { "Count", d.GetCount() },
                { "Null values", d.GetNullValues() },
                { "Minimum", d.GetMinimum() },
                { "Maximum", d.GetMaximum() },
                { "Range", d.GetRange() },
                { "Mean", d.GetMean() },
                { "Median", d.GetMedian() },
                { "Geometric mean", d.GetGeoMean() },
                { "Standard deviation", d.GetStdDev() },
                { "Variance", d.GetVariance() },
                { "Skewness", d.GetSkewness() },
                { "Kurtosis", d.GetKurtosis() },
            };
        }
    }

    /// <summary>Writes the statistics of the chosen assays of a dataset to a CSV file.</summary>
    public class SaveStatisticsGUI : AssaySetFormBase
    {
        private readonly TextBox txtFile = new TextBox();

        public SaveStatisticsGUI(ESRI.ArcGIS.ArcMapUI.IMxDocument mxDoc, Survey survey, string tablename, object state) : base(survey, tablename, "Save Statistics", new[] { SystemInfoType.AssayResult, SystemInfoType.AssayResultLeveling, SystemInfoType.MergeData, SystemInfoType.SurveyFeature })
        {
            // The default file is statistics.csv in the process's current directory, which is what
            // GetCurrentMXDDirectory returns.
            txtFile.Text = Path.Combine(ConfigurationUtil.GetCurrentMXDDirectory(null), "statistics.csv");
            AddOption("File", txtFile);
            btnBack.Visible = false;
            chkIndividually.Visible = false;
        }

        public string FileName { get { return txtFile.Text; } set { txtFile.Text = value; } }

        protected override bool Accept()
        {
            // The base checks run first; only after they pass are statistics computed and the file
            // written.
            if (!base.Accept())
                return false;
            List<string> names = null;
            List<string> lines = new List<string>();
            // Each entry's value is passed to Channel to get the data, and its key becomes the
            // row's first column.
            foreach (KeyValuePair<string, string> kv in AssaySet)
            {
                Dictionary<string, double> stats = SummaryStatisticsGUI.Compute(new DataAnalysisObj(Channel(kv.Value)));
                // The header comes from the first entry only. With no entries, no header is added
                // and the file is written empty.
                if (names == null)
                {
                    names = stats.Keys.ToList();
                    lines.Add("Assay," + string.Join(",", names));
                }
                // Columns follow the header's key order. "R" keeps a double's full round-trip
                // precision, so 0.1 + 0.2 is written as 0.30000000000000004.
                lines.Add(kv.Key + "," + string.Join(",", names.Select(n => stats[n].ToString("R", CultureInfo.InvariantCulture))));
            }
            // Overwrites any existing file. An I/O error here leaves Accept by an exception
            // instead of a false return.
            File.WriteAllLines(FileName, lines);
            return true;
        }
    }
}
