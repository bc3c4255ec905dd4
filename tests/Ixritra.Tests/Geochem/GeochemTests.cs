/*
 * Tests of the geochemistry ArcMap extension and its library: the extension and commands started
 * by ArcMapHost without a licence, the dialogs that create, reopen and copy project geodatabases,
 * the histogram, scatter and colour-by-field analyses, and workspace operations on tables, nulls,
 * duplicates and renaming. Most tests build a GeochemProject, a temporary file geodatabase holding
 * one project and one Soils survey, which disconnects and resets DataSourceFactory on dispose.
 * Tables are made through the workspace's FeatureWorkspace with the Table and SetNull helpers
 * before the code under test runs. Tests that raise modal dialogs start a 200 ms WinForms timer.
 * On each tick it sends the geodatabase browser a target location with OK and cancels any other
 * modal form. The active workspace is process-wide, so the tests run one at a time in the Geochem
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Geodatabase;
using GeoEngine.Core.GXNet;
using Ixritra.Bridging;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.GUI;
using Ixritra.Geochemistry.GUI.Analysis;
using Ixritra.Geochemistry.Objects;
using Xunit;

namespace Ixritra.Tests.Geochem
{
    /// <summary>
    /// The geochemistry extension and its library: the extension and its commands as ArcMap starts
    /// them (examples/ArcMapHost), the GX import commands as the host runs them (OMDotNetBridge),
    /// and, behind the licence check, the analyses on a project's data.
    /// </summary>
    [Collection("Geochem")]
    public class GeochemTests
    {
        /// <summary>
        /// The extension assembly is loaded by name, and its file path is handed to ArcMapHost,
        /// which starts classes from it by full type name.
        /// </summary>
        static readonly string Dll = Assembly.Load("Ixritra.ArcGIS.GeochemArcMapExtension").Location;

        [Fact]
        public void TheExtensionStartsAndItsCommandsStopAtTheLicence()
        {
            var app = new ArcMapHost.MapApplication();
            var log = new StringWriter();
            // The extension itself reports false but logs that it started. The same log is shared
            // by all three runs, so later checks search the text gathered so far.
            Assert.False(ArcMapHost.Program.Run(Dll, "GeoGeochem.GeochemExtension", app, log));
            Assert.Contains("extension started", log.ToString());

            // a project command is enabled and, clicked, stops at the licence: no project opens
            Assert.True(ArcMapHost.Program.Run(Dll, "GeoGeochem.Command.NewProjectCommand", app, log));
            // The click opened no project, so the factory has no active workspace and returns
            // null.
            Assert.Null(DataSourceFactory.GetDataSourceWorkspace());
            // a licensed command answers not enabled
            Assert.False(ArcMapHost.Program.Run(Dll, "GeoGeochem.Command.HistogramAnalysisCommand", app, log));
            // The log line gives the command's type, its caption, its category in parentheses and
            // its enabled state.
            Assert.Contains("GeoGeochem.Command.HistogramAnalysisCommand: \"Histogram Analysis...\" (Geochemistry) enabled=False", log.ToString());
        }

        // New Project's dialog (behind the licence): the geodatabase is made at the location given,
        // not in the working folder, and the project opens there. Save Project As writes its files
        // into the geodatabase chosen, where the project opens renamed after it.
        [Fact]
        public void NewProjectMakesItsGeodatabaseAtTheLocationGivenAndSaveAsCopiesIt()
        {
            // Separate work and proj folders mean a geodatabase made in the working folder would
            // land apart from the one asked for, and the asserts below would catch it.
            string dir = Path.Combine(Path.GetTempPath(), "geochem-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "work"));
            Directory.CreateDirectory(Path.Combine(dir, "proj"));
            // The working folder is switched to work and restored in finally.
            string oldDir = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Path.Combine(dir, "work");
            var messages = new List<string>();
            // A WinForms timer ticks on the UI thread while a modal dialog runs its message loop,
            // so this handler can answer the dialogs that NewProject and SaveAsProject open.
            var closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                // The open modal forms are copied to a list first, so closing them cannot disturb
                // the enumeration.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // Save Project As's browser: the user types the new geodatabase and presses OK
                    bool browse = box.GetType().Name == "BrowseGeoDatabase";
                    // Only the Save Project As browser is answered with a location. The text of
                    // every other modal box is kept for the failure message.
                    if (browse)
                        box.GetType().GetProperty("GeodatabaseLocation").SetValue(box, Path.Combine(dir, "proj", "Copy.gdb"));
                    else
                        messages.Add(box.Text);
                    // The browser gets OK, and every other modal box is cancelled.
                    box.DialogResult = browse ? DialogResult.OK : DialogResult.Cancel;
                }
            };
            try
            {
                using (var dialog = new ProjectGUI(new ArcMapHost.MapApplication(), null))
                {
                    // The location is given without the .gdb extension. The asserts expect
                    // proj/Soils.gdb to exist, to be the active connection and to hold a project
                    // named Soils.
                    dialog.CurrentFileGeodatabase = Path.Combine(dir, "proj", "Soils");
                    closer.Start();
                    Assert.True(dialog.NewProject(), string.Join("; ", messages));
                }
                Assert.True(Directory.Exists(Path.Combine(dir, "proj", "Soils.gdb")));
                Assert.Equal(Path.Combine(dir, "proj", "Soils.gdb"), DataSourceFactory.GetDataSourceWorkspace().ConnectionString);
                Assert.Equal("Soils", DataSourceFactory.GetDataSourceWorkspace().GetAllProject()[0].Name);

                // The timer answers the browser with proj/Copy.gdb. The copy is then opened by its
                // location, and its project must be named Copy.
                Assert.True(ProjectGUI.SaveAsProject(new ArcMapHost.MapApplication(), null), string.Join("; ", messages));
                Assert.Equal("Copy", DataSourceFactory.GetDataSourceWorkspace(Ixritra.Geochemistry.Utilities.DataProvider.FileGDB, Path.Combine(dir, "proj", "Copy.gdb")).GetAllProject()[0].Name);
            }
            finally
            {
                // The timer stops before the working folder is restored. The geodatabase is
                // disconnected and the factory reset before the temporary folder is deleted.
                closer.Dispose();
                Environment.CurrentDirectory = oldDir;
                FileGDBDataSourceWorkspace.DisconnectFileGeodatabase();
                DataSourceFactory.ReSet();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TheExtensionReopensTheLastProjectInItsContentsView()
        {
            // The extension is started with the host application. It is given a property set like
            // its saved settings, pointing at the project's geodatabase, and SignalLoaded then
            // reopens that project.
            using (var p = new GeochemProject())
            {
                var app = new ArcMapHost.MapApplication();
                var extension = new GeoGeochem.GeochemExtension();
                object init = app;
                extension.Startup(ref init);
                var settings = new ESRI.ArcGIS.esriSystem.PropertySetClass();
                settings.SetProperty("Version", "1");
                settings.SetProperty("CurrentDataProvider", "FileGDB");
                settings.SetProperty("CurrentWorkspaceLocation", p.Workspace.ConnectionString);
                settings.SetProperty("PersonalGeodatabaseName", "");
                settings.SetProperty("PersonalGeodatabaseSource", "");
                extension.Properties = settings;

                extension.SignalLoaded();

                var doc = (IMxDocument)app.Document;
                // The Geochemistry contents view is picked out of the document's views. Its tree
                // must hold exactly one root, the project, with the Soils survey among its
                // children.
                var toc = (GeoGeochem.DataSourceTOCControl)Enumerable.Range(0, doc.ContentsViewCount).Select(doc.get_ContentsView).Single(v => v.Name == "Geochemistry");
                TreeNode project = toc.DataSourceView.Nodes.Cast<TreeNode>().Single();
                Assert.Equal("project", project.Text);
                Assert.Contains("Soils", project.Nodes.Cast<TreeNode>().Select(n => n.Text));
                extension.Shutdown();
            }
        }

        /// <summary>A table of the project's geodatabase with the given double columns.</summary>
        static string Table(GeochemProject p, string name, Dictionary<string, double[]> columns)
        {
            // Every column is created as a double. The row count is taken from the first column,
            // so each array must be at least that long.
            IFieldsEdit fields = new FieldsClass();
            foreach (string c in columns.Keys)
                fields.AddField(new FieldClass { Name = c, Type = esriFieldType.esriFieldTypeDouble });
            ITable table = p.Workspace.FeatureWorkspace.CreateTable(name, fields, null, null, "");
            // Each row sets every column from index r of that column's array before it is stored.
            for (int r = 0; r < columns.First().Value.Length; r++)
            {
                IRow row = table.CreateRow();
                foreach (KeyValuePair<string, double[]> c in columns)
                    row.set_Value(table.FindField(c.Key), c.Value[r]);
                row.Store();
            }
            return name;
        }

        [Fact]
        public void HistogramAndScatterComputeFromAProjectTable()
        {
            using (var p = new GeochemProject())
            {
                var app = new ArcMapHost.MapApplication();
                string table = Table(p, "Assays", new Dictionary<string, double[]>
                {
                    { "Cu", new double[] { 1, 2, 2, 3, 3, 3, 4, 4, 4, 4 } },
                    { "Zn", new double[] { 3, 5, 5, 7, 7, 7, 9, 9, 9, 9 } },
                });
                using (var h = new HistogramAnalysisGUI(app, (IMxDocument)app.Document, table, p.Workspace.FeatureWorkspace))
                {
                    // Cu is chosen as the element field. Its values hold one 1, two 2s, three 3s
                    // and four 4s, which the expected Bins 1, 2, 3, 4 match over the range 1 to 4.
                    Assert.Equal("Cu", h.CurrentElementFieldName);
                    Assert.Equal(new[] { 1, 2, 3, 4 }, h.Bins);
                    Assert.Equal(1.0, h.BinMin);
                    Assert.Equal(4.0, h.BinMax);
                }
                using (var s = new ScatterAnalysisGUI(app, (IMxDocument)app.Document, table, p.Workspace.FeatureWorkspace))
                {
                    // For every row Zn equals 2 × Cu + 1, so the ten points lie on one line and
                    // the correlation is 1, checked to nine decimals.
                    Assert.Equal(10, s.Points.Count);
                    Assert.Equal(1.0, s.Correlation, 9);
                }
            }
        }

        // Colour by assay field: after returning to a field already classed and going on to a
        // field without a symbol, the first field still shows its own class maxima.
        [Fact]
        public void AFieldReturnedToKeepsItsClassesWhenANewFieldIsClassed()
        {
            // Cu, Pb and Zn run over 1–20, 101–120 and 1001–1020, so the class maxima of each
            // field differ from the others.
            using (var p = new GeochemProject())
            {
                var fields = new Dictionary<string, string> { { "Cu", "Cu" }, { "Pb", "Pb" }, { "Zn", "Zn" } };
                string table = Table(p, "Assays", new Dictionary<string, double[]>
                {
                    { "Cu", Enumerable.Range(1, 20).Select(i => (double)i).ToArray() },
                    { "Pb", Enumerable.Range(101, 20).Select(i => (double)i).ToArray() },
                    { "Zn", Enumerable.Range(1001, 20).Select(i => (double)i).ToArray() },
                });
                // Each column is registered as a ppm assay of the survey on the new table.
                foreach (string f in fields.Keys)
                    p.Workspace.CreateAssay(new Assay { Name = f, FieldName = f, TableName = table, Label = f, Unit = "ppm", Description = f, AssaySurvey = p.Survey });
                using (var gui = new ColorAssayFieldGUI(null, p.Survey, table))
                {
                    gui.LoadData();
                    gui.AssaySet = fields;
                    gui.ChangedField();
                    // The field combo and the class grid are private, so they are read through
                    // reflection.
                    var cb = (ComboBox)typeof(ColorAssayFieldGUI).GetField("cbField", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(gui);
                    var grid = (DataGridView)typeof(ColorAssayFieldGUI).GetField("dataGridView1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(gui);
                    // maxima reads the second cell of every grid row, the class maximum, as text.
                    Func<string[]> maxima = () => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray();
                    string[] cu = maxima();
                    // Cu's values end at 20, so the last class maximum is 20.00.
                    Assert.Equal("20.00", cu.Last());
                    // Indices 1, 0, 2, 0 move away from the first field, back to it, on to another
                    // and back again. The grid must then show the same Cu maxima as the first
                    // reading.
                    foreach (int i in new[] { 1, 0, 2, 0 })
                        cb.SelectedIndex = i;
                    Assert.Equal(cu, maxima());
                }
            }
        }

        // Colour by assay field: a class maximum typed into the grid stays when the grid is
        // rebuilt (as a new colour ramp rebuilds it), and OK stores the typed value.
        [Fact]
        public void AnEditedClassMaximumStaysWhenTheGridIsRebuilt()
        {
            using (var p = new GeochemProject())
            {
                string table = Table(p, "Assays", new Dictionary<string, double[]> { { "Cu", Enumerable.Range(1, 20).Select(i => (double)i).ToArray() } });
                p.Workspace.CreateAssay(new Assay { Name = "Cu", FieldName = "Cu", TableName = table, Label = "Cu", Unit = "ppm", Description = "Cu", AssaySurvey = p.Survey });
                using (var gui = new ColorAssayFieldGUI(null, p.Survey, table))
                {
                    gui.LoadData();
                    gui.AssaySet = new Dictionary<string, string> { { "Cu", "Cu" } };
                    gui.ChangedField();
                    // The form is shown before its grid is edited.
                    gui.Show();
                    var grid = (DataGridView)typeof(ColorAssayFieldGUI).GetField("dataGridView1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(gui);
                    var zones = (Control)typeof(ColorAssayFieldGUI).GetField("lblNumberOfZones", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(gui);
                    // Entering "5.00" in the first row's maximum cell and then moving the current
                    // cell to the next row commits the edit to the cell.
                    grid.CurrentCell = grid.Rows[0].Cells[1];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = "5.00";
                    grid.CurrentCell = grid.Rows[1].Cells[1];
                    // Changing the zone-count label's text rebuilds the grid here, as a new colour
                    // ramp would. The typed 5.00 must survive the rebuild.
                    zones.Text += " ";
                    Assert.Equal("5.00", grid.Rows[0].Cells[1].Value);
                    gui.btnOK.PerformClick();
                    // OK stores the assay's symbol, and the first key of its colour set must be
                    // the typed 5.
                    Assert.Equal(5.0, p.Workspace.GetAssayByName("Cu", p.Survey, table).AssaySymbol.ColorRenderSet.Keys.First());
                }
            }
        }

        // Save Project As with a file of the project that cannot be read (held by another
        // program): the save fails and the project stays the active one.
        [Fact]
        public void SaveAsFailsWhenAProjectFileCannotBeCopied()
        {
            using (var p = new GeochemProject())
            using (var closer = new Timer { Interval = 200 })
            {
                string gdb = p.Workspace.ConnectionString;
                // Same dialog answering as the New Project test, with the copy target placed in
                // the project folder.
                closer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        if (box.GetType().Name == "BrowseGeoDatabase")
                            box.GetType().GetProperty("GeodatabaseLocation").SetValue(box, Path.Combine(p.Dir, "Copy.gdb"));
                        box.DialogResult = box.GetType().Name == "BrowseGeoDatabase" ? DialogResult.OK : DialogResult.Cancel;
                    }
                };
                closer.Start();
                // The first file of the geodatabase folder is held open with FileShare.None while
                // SaveAsProject runs, so the copy cannot open it.
                using (new FileStream(Directory.GetFiles(gdb)[0], FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    Assert.False(ProjectGUI.SaveAsProject(new ArcMapHost.MapApplication(), null));
                // After the failed save, the active workspace is still the original geodatabase.
                Assert.Equal(gdb, DataSourceFactory.GetDataSourceWorkspace().ConnectionString);
            }
        }

        // A survey's points made into a feature class with a field map that renames a source
        // field onto a fixed field in upper case (Easting to X): the entry is dropped as for "x",
        // so the class has one X field, the source field keeps its name, and the samples load.
        [Fact]
        public void AFieldMappedOntoAnUpperCaseFixedFieldKeepsItsOwnName()
        {
            using (var p = new GeochemProject())
            {
                IFieldsEdit fields = new FieldsClass();
                fields.AddField(new FieldClass { Name = "Sample", Type = esriFieldType.esriFieldTypeString, Length = 50 });
                foreach (string name in new[] { "X", "Y", "Z", "Easting" })
                    fields.AddField(new FieldClass { Name = name, Type = esriFieldType.esriFieldTypeDouble });
                ITable source = p.Workspace.FeatureWorkspace.CreateTable("Points", fields, null, null, "");
                // The column names are listed in the same order as each values array.
                string[] columns = { "Sample", "X", "Y", "Z", "Easting" };
                foreach (object[] values in new[] { new object[] { "S1", 500.0, 700.0, 1.0, 9500.0 }, new object[] { "S2", 510.0, 710.0, 2.0, 9510.0 } })
                {
                    IRow row = source.CreateRow();
                    for (int i = 0; i < values.Length; i++)
                        row.set_Value(source.FindField(columns[i]), values[i]);
                    row.Store();
                }

                // The field map sends Easting onto X. The returned table must have no rows.
                DataTable failed = p.Workspace.CreateSurveyFeatureClassWithData("PointsFC", new Dictionary<string, string> { { "Easting", "X" } }, null, null, "Points", null, new HashSet<int>());

                Assert.Empty(failed.Rows);
                IFeatureClass fc = p.Workspace.FeatureWorkspace.OpenFeatureClass("PointsFC");
                var names = Enumerable.Range(0, fc.Fields.FieldCount).Select(i => fc.Fields.get_Field(i).Name).ToList();
                // Exactly one field is named X, compared ignoring case.
                Assert.Single(names, n => string.Equals(n, "X", StringComparison.OrdinalIgnoreCase));
                Assert.Contains("Easting", names);
                var xs = new List<object>();
                IFeatureCursor cursor = fc.Search(null, false);
                for (IFeature f = cursor.NextFeature(); f != null; f = cursor.NextFeature())
                    xs.Add(f.get_Value(fc.FindField("X")));
                // X holds the source X values 500 and 510, not Easting's 9500 and 9510, so the map
                // entry was dropped.
                Assert.Equal(new object[] { 500.0, 510.0 }, xs);

                // No field map: the source fields keep their names and the samples load.
                Assert.Empty(p.Workspace.CreateSurveyFeatureClassWithData("PointsFC2", null, null, null, "Points", null, new HashSet<int>()).Rows);
                // Both source rows became features in the class made without a field map.
                Assert.Equal(2, p.Workspace.FeatureWorkspace.OpenFeatureClass("PointsFC2").FeatureCount(null));
            }
        }

        /// <summary>Writes the geodatabase's null into the given columns of every row of a table.</summary>
        static void SetNull(GeochemProject p, string table, params string[] columns)
        {
            // Every row of the table is visited and stored after its columns are set to DBNull.
            ITable t = p.Workspace.FeatureWorkspace.OpenTable(table);
            ICursor cursor = t.Search(null, false);
            for (IRow row = cursor.NextRow(); row != null; row = cursor.NextRow())
            {
                foreach (string c in columns)
                    row.set_Value(t.FindField(c), DBNull.Value);
                row.Store();
            }
        }

        // Text columns the schema leaves nullable (an assay's label, unit and description, the
        // descriptions of system objects, surveys, projects and batches, a sample's lithology,
        // standard and duplicate) read back when null.
        [Fact]
        public void RecordsWithNullTextColumnsAreReadBack()
        {
            using (var p = new GeochemProject())
            {
                p.Workspace.CreateAssay(new Assay { Name = "Cu", FieldName = "Cu", TableName = "Assays", Label = "Cu", Unit = "ppm", Description = "copper", AssaySurvey = p.Survey });
                // The system object is created with null in two of its text arguments. The SetNull
                // calls below then null the text columns of every table involved.
                p.Workspace.CreateSystemObj(new SystemObj(0, "Assays", "assays", null, false, null, Ixritra.Geochemistry.Utilities.SystemInfoType.AssayResult.ToString(), p.Survey.ID, "", "", DateTime.Now));
                p.Workspace.CreateBatch(new BatchObj(0, "B1", "first", "lab", 0, "", "", p.Survey));
                p.Workspace.CreateSurveyDetail(new SurveyDetail(0, "S1", 1, 2, 3, "granite", "STD1", "D1") { SurveyDetailSurvey = p.Survey });
                // The table names are the schema's own tables for survey details, assay metadata,
                // system objects, surveys, projects and batches.
                SetNull(p, "GS_GFA_SurveyMeta", "Lithology", "Standard", "Duplicate");
                SetNull(p, "GS_GFA_AssayMeta", "Label", "Unit", "Description");
                SetNull(p, "GS_GFA_System", "Description");
                SetNull(p, "GS_GFA_Survey", "Description");
                SetNull(p, "GS_GFA_Project", "Description");
                SetNull(p, "GS_GFA_Batch", "Description");

                Assay assay = p.Workspace.GetAssayByName("Cu", p.Survey, "Assays");
                // Each reader must hand back null for a null text column, not throw or substitute
                // another value.
                Assert.Equal(new string[] { null, null, null }, new[] { assay.Label, assay.Unit, assay.Description });
                Assert.Null(p.Workspace.GetSystemObjByRef(Ixritra.Geochemistry.Utilities.SystemInfoType.AssayResult.ToString(), p.Survey.ID).Single().Description);
                Assert.Null(p.Workspace.GetSurveyByName("Soils").Description);
                Assert.Null(p.Workspace.GetAllProject()[0].Description);
                Assert.Null(p.Workspace.GetBatchOfSurvey(p.Survey).Single().Description);
                SurveyDetail detail = p.Workspace.GetSurveyDetailOfSurvey(p.Survey).Single();
                // The sample name, which was not nulled, still reads S1 next to the three nulls.
                Assert.Equal(new string[] { "S1", null, null, null }, new[] { detail.Sample, detail.Lithology, detail.Standard, detail.Duplicate });
            }
        }

        // A project stored with no company, description, creator or date is listed, with those
        // values null, and can be renamed.
        [Fact]
        public void AProjectWithNoCompanyCreatorOrDateIsListedAndRenamed()
        {
            using (var p = new GeochemProject())
            {
                // CreatedDate is nulled along with the three text columns.
                SetNull(p, "GS_GFA_Project", "Company", "Description", "CreatedBy", "CreatedDate");
                Project project = p.Workspace.GetAllProject().Single();
                Assert.Equal(new string[] { "project", null, null }, new[] { project.Name, project.Company, project.CreatedBy });
                project.Name = "renamed";
                // UpdateProject must accept a project read back with those null values.
                p.Workspace.UpdateProject(project);
                Assert.Equal("renamed", p.Workspace.GetAllProject().Single().Name);
            }
        }

        // Extracting old-style duplicates (numbered pairs, the duplicate named after its reference
        // with a trailing D) into a QAQC table: the duplicate row leaves the survey table, the
        // reference stays, a single-precision column is copied with its values, and a date left
        // empty stays empty in both tables.
        [Fact]
        public void ExtractingOldStyleDuplicatesRemovesTheDuplicateAndKeepsItsValues()
        {
            // Sample "100" is the reference and "100D" its duplicate. Each row carries a duplicate
            // number, a single-precision weight and an empty date.
            using (var p = new GeochemProject())
            {
                var batch = new BatchObj(0, "B1", "", "", 0, "", "", p.Survey);
                p.Workspace.CreateBatch(batch);
                IFieldsEdit fields = new FieldsClass();
                fields.AddField(new FieldClass { Name = "Sample", Type = esriFieldType.esriFieldTypeString, Length = 50 });
                fields.AddField(new FieldClass { Name = "SurveyID", Type = esriFieldType.esriFieldTypeInteger });
                fields.AddField(new FieldClass { Name = "BatchID", Type = esriFieldType.esriFieldTypeInteger });
                fields.AddField(new FieldClass { Name = "duplicate", Type = esriFieldType.esriFieldTypeInteger });
                fields.AddField(new FieldClass { Name = "Weight", Type = esriFieldType.esriFieldTypeSingle });
                fields.AddField(new FieldClass { Name = "Sampled", Type = esriFieldType.esriFieldTypeDate });
                ITable table = p.Workspace.FeatureWorkspace.CreateTable("Assays", fields, null, null, "");
                // Each array holds a sample name, a duplicate number and a weight. The float
                // literals match the esriFieldTypeSingle column.
                foreach (object[] values in new[] { new object[] { "100", 1, 2.5f }, new object[] { "100D", 2, 3.5f } })
                {
                    IRow row = table.CreateRow();
                    row.set_Value(table.FindField("Sample"), values[0]);
                    row.set_Value(table.FindField("SurveyID"), p.Survey.ID);
                    row.set_Value(table.FindField("BatchID"), batch.ID);
                    row.set_Value(table.FindField("duplicate"), values[1]);
                    row.set_Value(table.FindField("Weight"), values[2]);
                    row.set_Value(table.FindField("Sampled"), DBNull.Value);
                    row.Store();
                }

                Assert.True(p.Workspace.ExtractDuplicate(p.Survey, "Assays", "QAQC"));

                // Only the reference sample is left in the survey's assay table.
                Assert.Equal(new[] { "100" }, p.Workspace.GetAssayElementOfSurvey(p.Survey, "Assays").Select(e => e.Sample));
                ITable qaqc = p.Workspace.FeatureWorkspace.OpenTable("QAQC");
                var weights = new List<object>();
                ICursor cursor = qaqc.Search(null, false);
                for (IRow row = cursor.NextRow(); row != null; row = cursor.NextRow())
                {
                    weights.Add(row.get_Value(qaqc.FindField("Weight")));
                    Assert.Equal(DBNull.Value, row.get_Value(qaqc.FindField("Sampled")));
                }
                // QAQC holds both rows in order. The values are compared as boxed floats, so the
                // copy must keep single precision.
                Assert.Equal(new object[] { 2.5f, 3.5f }, weights);
                // The first remaining row of the survey table is the reference, and its empty date
                // stays DBNull.
                IRow reference = table.Search(null, false).NextRow();
                Assert.Equal(DBNull.Value, reference.get_Value(table.FindField("Sampled")));
            }
        }

        // A survey chosen with the arrow keys and renamed with F2: the survey is renamed, whatever
        // node was clicked last.
        [Fact]
        public void RenamingTheSelectedSurveyNodeRenamesThatSurvey()
        {
            using (var p = new GeochemProject())
            using (var view = new Ixritra.Geochemistry.GUI.Control.DataSourceView())
            {
                view.LoadData();
                var project = (Ixritra.Geochemistry.GUI.Control.DataSourceTreeNode)view.Nodes[0];
                TreeNode survey = project.Nodes.Cast<TreeNode>().Single(n => n.Text == "Soils");
                // The project is set as the current node while the survey is selected, the split
                // that arrow keys followed by F2 leave.
                view.CurrentTreeNode = project;
                view.SelectedNode = survey;
                // OnAfterLabelEdit is invoked through reflection, as a finished label edit would
                // raise it, with the survey node and the new text Streams.
                typeof(TreeView).GetMethod("OnAfterLabelEdit", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(view, new object[] { new NodeLabelEditEventArgs(survey, "Streams") });
                Assert.Equal("Streams", p.Workspace.GetSurveyByID(p.Survey.ID).Name);
                // The project, though it was the current node, keeps its name.
                Assert.Equal("project", p.Workspace.GetAllProject()[0].Name);
            }
        }
    }
}
