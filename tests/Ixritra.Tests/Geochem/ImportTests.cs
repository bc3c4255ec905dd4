/*
 * Runs the geochemistry import GX commands and their dialogs against a temporary project, the way
 * the host runs a GX through GXNetBridge. While a GX runs, a WinForms timer finds each visible
 * dialog. It fills the dialog's controls by reflection from m_Input, which is keyed by form type
 * name, and invokes the private btnOK_Click. It records each dialog it handles in m_Seen, and the
 * tests assert that list in order. Some tests build dialogs directly and invoke btnOK_Click
 * themselves. Working directory and Console.Error are process-wide, so they are switched per test
 * and restored in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.Bridging;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.GUI;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Utilities;
using Xunit;

namespace Ixritra.Tests.Geochem
{
    /// <summary>The ASCII import GX commands, run as the host runs a GX (OMDotNetBridge) on an open project.</summary>
    [Collection("Geochem")]
    public class ImportTests
    {
        /// <summary>
        /// Path of the extension assembly; RunGx appends "(GeoGeochem.Command.&lt;name&gt;;Run)" to
        /// it to form the GX entry.
        /// </summary>
        static readonly string Dll = Assembly.Load("Ixritra.ArcGIS.GeochemArcMapExtension").Location;
        /// <summary>
        /// Every form the timer dealt with, in order: the type name for a dialog it pressed OK on,
        /// "closed &lt;type&gt;: &lt;caption&gt;" for one it cancelled; tests compare the whole
        /// list, so any unexpected dialog fails them.
        /// </summary>
        readonly List<string> m_Seen = new List<string>();
        /// <summary>What the user types into a dialog: control field name to value.</summary>
        readonly Dictionary<string, Dictionary<string, string>> m_Input = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// Finds the form's type name in m_Input (no entry: nothing is typed) and sets each named
        /// field, public or private, through its control's setter.
        /// </summary>
        void Fill(Form form)
        {
            Dictionary<string, string> input;
            if (!m_Input.TryGetValue(form.GetType().Name, out input))
                return;
            foreach (KeyValuePair<string, string> kv in input)
            {
                // An unknown field name makes GetField return null and this line throw; a control
                // that is not a FileEditControl must be an EditStringControl or the cast below
                // throws.
                object control = form.GetType().GetField(kv.Key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(form);
                if (control is Ixritra.GX.Controls.FileEditControl)
                    ((Ixritra.GX.Controls.FileEditControl)control).SetFilePath(kv.Value);
                else
                    ((Ixritra.GX.Controls.EditStringControl)control).SetValue(kv.Value);
            }
        }

        /// <summary>Does the user's part: OK on each dialog the GX shows (a dialog still open after OK is cancelled).</summary>
        Timer PressOk()
        {
            // Forms already given OK; a form seen again on a later tick is still open after its
            // OK, so it goes to the else branch and is cancelled instead of being pressed forever.
            var pressed = new HashSet<Form>();
            // A WinForms timer ticks on the thread's message loop, so it fires while the GX's
            // modal dialog pumps messages on that same thread.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Snapshot with ToList, because pressing OK or setting DialogResult closes forms
                // and changes OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    // Forms without a private btnOK_Click, such as a message box, skip OK and are
                    // cancelled.
                    MethodInfo ok = form.GetType().GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (ok != null && pressed.Add(form))
                    {
                        m_Seen.Add(form.GetType().Name);
                        Fill(form);
                        // Calls the click handler directly with the form as sender, as a button
                        // click would.
                        ok.Invoke(form, new object[] { form, EventArgs.Empty });
                    }
                    else
                    {
                        m_Seen.Add("closed " + form.GetType().Name + ": " + form.Text);
                        // Setting DialogResult on a modal form closes it, so its ShowDialog
                        // returns Cancel.
                        form.DialogResult = DialogResult.Cancel;
                    }
                }
            };
            timer.Start();
            // The caller disposes the timer to stop it once the GX returns.
            return timer;
        }

        /// <summary>
        /// Unsafe because the bridge takes raw pointers: the session's GX handle and the address of
        /// the local error flag. The using stops the timer as soon as the GX returns, so it cannot
        /// press dialogs of a later step.
        /// </summary>
        unsafe void RunGx(Ixritra.Desktop.GXNet.CGX_NET session, string command)
        {
            bool bError = false;
            using (PressOk())
                new GXNetBridge().RunGx(session.GeoGXHandle.ToPointer(), Dll + "(GeoGeochem.Command." + command + ";Run)", &bError);
            // A set error flag fails the test with the session's error text as the message.
            Assert.False(bError, Shared.GxSessionTest.Errors());
        }

        [Fact]
        public void AsciiSurveyAndAssayFilesAreImportedIntoTheProject()
        {
            using (var p = new GeochemProject())
            using (var session = new Ixritra.Desktop.GXNet.CGX_NET("GeochemTests", "1.0", 0, 0, 0))
            {
                // Current directory and Console.Error are process-wide, so both are saved here and
                // restored in finally even when an assertion throws.
                string oldDir = Environment.CurrentDirectory;
                TextWriter oldError = Console.Error;
                Environment.CurrentDirectory = p.Dir;
                // batch mode: the extension's messages go to the console, not into message boxes
                var messages = new StringWriter();
                // Everything the extension writes to standard error is captured; the test later
                // requires it to be empty.
                Console.SetError(messages);
                try
                {
                    // Clears the session's error list so earlier errors do not count, then selects
                    // batch mode.
                    CSYS.iClearErrAP();
                    CSYS.SetInteractive(0);
                    // the survey file has no elevation column
                    m_Input["ImportASCIISurveyDataGUI"] = new Dictionary<string, string>
                    {
                        { "fecSource", p.File("survey.csv", "Sample,X,Y,Lithology\nS1,100,200,granite\nS2,110,210,basalt\nS3,120,220,granite\nS4,130,230,schist\n") },
                        { "txtName", "Locations" },
                    };
                    // The survey dialog is followed by CoordinateSystemGUI; it has no m_Input
                    // entry, so the timer presses OK on it unchanged.
                    RunGx(session, "ImportASCIISurveyDataCommand");

                    // Sorted by sample so the checks do not depend on storage order; S1..S4 must
                    // match row by row.
                    List<SurveyDetail> details = p.Workspace.GetSurveyDetailOfSurvey(p.Survey).OrderBy(d => d.Sample).ToList();
                    Assert.Equal(new[] { "S1", "S2", "S3", "S4" }, details.Select(d => d.Sample));
                    Assert.Equal(new[] { 100.0, 110, 120, 130 }, details.Select(d => d.X));
                    Assert.Equal(new[] { 200.0, 210, 220, 230 }, details.Select(d => d.Y));
                    Assert.Equal(new[] { "granite", "basalt", "granite", "schist" }, details.Select(d => d.Lithology));

                    m_Input["ImportASCIIAssayDataGUI"] = new Dictionary<string, string>
                    {
                        { "fecSource", p.File("assays.csv", "Sample,Cu,Zn\nS1,10,5\nS2,20,6\nS3,30,7\nS4,40,8\n") },
                        { "txtName", "Batch1" },
                        { "txtBatchName", "B1" },
                    };
                    RunGx(session, "ImportASCIIAssayDataCommand");

                    // Exactly one AssayResult system object must reference the survey: its
                    // Description carries txtName ("Batch1") and its Name is the table used for
                    // the assay lookups below.
                    SystemObj dataset = p.Workspace.GetSystemObjByRef(SystemInfoType.AssayResult.ToString(), p.Survey.ID).Single();
                    Assert.Equal("Batch1", dataset.Description);
                    // Only Cu and Zn become assays; the Sample column does not.
                    Assert.Equal(new[] { "Cu", "Zn" }, p.Workspace.GetSubAssayOfSurvey(p.Survey, dataset.Name).Select(a => a.Name).OrderBy(n => n));
                    // The Cu channel, sorted, holds the four file values 10, 20, 30, 40.
                    Assert.Equal(new[] { 10.0, 20, 30, 40 }, p.Workspace.GetAssayChannel(dataset.Name, "Cu").OrderBy(v => v));
                }
                finally
                {
                    Environment.CurrentDirectory = oldDir;
                    Console.SetError(oldError);
                }
                // Read after finally, once Console.Error is restored; any message means the run
                // was not clean.
                Assert.Equal("", messages.ToString());
                Assert.Equal(new[] { "ImportASCIISurveyDataGUI", "CoordinateSystemGUI", "ImportASCIIAssayDataGUI" }, m_Seen);
            }
        }

        /// <summary>
        /// A file whose header has no Sample column ("Hole,X,Y") must be refused without raising
        /// the GX error flag: RunGx still asserts no error.
        /// </summary>
        [Fact]
        public void ASurveyFileWithoutSamplesIsRefused()
        {
            using (var p = new GeochemProject())
            using (var session = new Ixritra.Desktop.GXNet.CGX_NET("GeochemTests", "1.0", 0, 0, 0))
            {
                string oldDir = Environment.CurrentDirectory;
                Environment.CurrentDirectory = p.Dir;
                try
                {
                    CSYS.iClearErrAP();
                    CSYS.SetInteractive(0);
                    m_Input["ImportASCIISurveyDataGUI"] = new Dictionary<string, string>
                    {
                        { "fecSource", p.File("survey.csv", "Hole,X,Y\nH1,100,200\nH2,110,210\n") },
                        { "txtName", "Locations" },
                    };
                    // The refusal shows a message box captioned "Import ASCII Survey"; it has no
                    // btnOK_Click, so the timer cancels it.
                    RunGx(session, "ImportASCIISurveyDataCommand");
                }
                finally
                {
                    Environment.CurrentDirectory = oldDir;
                }
                // Nothing from the refused file is stored for the survey.
                Assert.Empty(p.Workspace.GetSurveyDetailOfSurvey(p.Survey));
                Assert.Equal(new[] { "ImportASCIISurveyDataGUI", "closed MessageBoxForm: Import ASCII Survey" }, m_Seen);
            }
        }

        /// <summary>
        /// Invokes the OK handler synchronously on the calling thread; the dialog is never shown,
        /// so only the DialogResult the handler sets tells whether it accepted.
        /// </summary>
        static void PressNext(Form dialog)
        {
            dialog.GetType().GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
        }

        // The survey the command passes is not in the dialog's list (it lists the first project's
        // surveys only): Next stays on the dialog instead of handing the caller no survey.
        [Fact]
        public void TheImportDialogsGoOnOnlyWithASurvey()
        {
            using (var p = new GeochemProject())
            {
                // A survey that is not part of the project.
                var other = new Survey { Name = "Other" };
                foreach (Form dialog in new Form[] { new ImportODBCSurveyDataGUI(other), new ImportFCTableSurveyDataGUI(other), new ImportFCTableAssayDataGUI(other), new ImportODBCAssayDataGUI(other), new ImportDrillholeDataGUI(other) })
                    using (dialog)
                    {
                        PressNext(dialog);
                        // Handed the outside survey, none of the five dialogs may accept.
                        Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                    }
                // With the project's own survey the dialog accepts and reports it as current,
                // named "Soils".
                using (var dialog = new ImportFCTableSurveyDataGUI(p.Survey))
                {
                    PressNext(dialog);
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                    Assert.Equal("Soils", dialog.CurrentSurvey.Name);
                }
            }
        }

        // A merged data set named like an assay data set of the same survey: the dialog given the
        // assay table replaces that table's attributes, not the merged one's.
        [Fact]
        public void AssayAttributesGoToTheDatasetChosenWhenTwoShareADescription()
        {
            using (var p = new GeochemProject())
            {
                // Both objects carry the description "Batch" for the same survey; only their Names
                // and system types differ.
                p.Workspace.CreateSystemObj(new SystemObj(0, "assay_soils_batch", "Batch", null, false, string.Empty, SystemInfoType.AssayResult.ToString(), p.Survey.ID, string.Empty, string.Empty, DateTime.Now));
                p.Workspace.CreateSystemObj(new SystemObj(0, "merge_soils_batch", "Batch", null, false, string.Empty, SystemInfoType.MergeData.ToString(), p.Survey.ID, string.Empty, string.Empty, DateTime.Now));
                // The dialog's private tablename field shows which table it will write to.
                FieldInfo table = typeof(ImportAssayAttributeGUI).GetField("tablename", BindingFlags.Instance | BindingFlags.NonPublic);
                foreach (string name in new[] { "assay_soils_batch", "merge_soils_batch" })
                    using (var dialog = new ImportAssayAttributeGUI(p.Survey, name))
                        Assert.Equal(name, table.GetValue(dialog));
            }
        }

        // An attributes file replaces the data set's attributes; one naming an assay twice cannot
        // be written: the message shows and the data set keeps the attributes it had.
        [Fact]
        public void AnAttributeFileReplacesTheStoredAttributesAndAFailedOneKeepsThem()
        {
            using (var p = new GeochemProject())
            {
                // Starts with data set "Assays" holding one assay, Cu in ppm.
                p.Workspace.CreateSystemObj(new SystemObj(0, "Assays", "Batch", null, false, string.Empty, SystemInfoType.AssayResult.ToString(), p.Survey.ID, string.Empty, string.Empty, DateTime.Now));
                p.Workspace.CreateAssay(new Assay { Name = "Cu", FieldName = "Cu", TableName = "Assays", Unit = "ppm", AssaySurvey = p.Survey });
                // The first file replaces Cu with Zn; the second names Au twice and must fail.
                foreach (string text in new[] { "Name,Unit\nZn,ppm\n", "Name,Unit\nAu,ppb\nAu,ppm\n" })
                {
                    // The dialog is built directly, never shown, so Fill is called by hand rather
                    // than by the timer.
                    m_Input["ImportAssayAttributeGUI"] = new Dictionary<string, string> { { "fecAssayAttributes", p.File("attributes.csv", text) } };
                    // The timer only ticks while the message box shown from inside the OK handler
                    // pumps messages; the hidden dialog itself is not visible, so the timer skips
                    // it.
                    using (var dialog = new ImportAssayAttributeGUI(p.Survey, "Assays"))
                    using (PressOk())
                    {
                        Fill(dialog);
                        PressNext(dialog);
                    }
                }
                // Exactly one message box, with an empty caption, from the second file only; the
                // first file raised none.
                Assert.Equal(new[] { "closed MessageBoxForm: " }, m_Seen);
                // Zn from the first file survives the failed second file.
                Assert.Equal(new[] { "Zn" }, p.Workspace.GetSubAssayOfSurvey(p.Survey, "Assays").Select(a => a.Name));
            }
        }

        // New Project with the suffix typed in capitals: the project is made and opens.
        [Fact]
        public void ANewProjectNamedWithACapitalGdbSuffixOpens()
        {
            // A fresh folder under the temp path, deleted again in finally.
            string dir = Path.Combine(Path.GetTempPath(), "geochem-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var messages = new List<string>();
            // Cancels every modal form that shows up and records its caption, so a failed
            // NewProject reports what was shown.
            var closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    messages.Add(box.Text);
                    box.DialogResult = DialogResult.Cancel;
                }
            };
            try
            {
                using (var dialog = new ProjectGUI(new ArcMapHost.MapApplication(), null))
                {
                    // Suffix in capitals; the project must still be named "Soils" without it.
                    dialog.CurrentFileGeodatabase = Path.Combine(dir, "Soils.GDB");
                    closer.Start();
                    Assert.True(dialog.NewProject(), string.Join("; ", messages));
                }
                // DataSourceFactory's shared workspace now holds the new project as its first one,
                // with the same name stored in its settings.
                Assert.Equal("Soils", DataSourceFactory.GetDataSourceWorkspace().GetAllProject()[0].Name);
                Assert.Equal("Soils", DataSourceFactory.GetDataSourceWorkspace().GeochemSystemSettings.PersonalGeodatabaseName);
            }
            finally
            {
                closer.Dispose();
                // The geodatabase is disconnected and the factory reset before the folder is
                // deleted, so later tests start without this project.
                FileGDBDataSourceWorkspace.DisconnectFileGeodatabase();
                DataSourceFactory.ReSet();
                Directory.Delete(dir, true);
            }
        }
    }
}
