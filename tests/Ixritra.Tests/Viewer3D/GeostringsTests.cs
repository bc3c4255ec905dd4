/*
 * Runs the geostrings commands from geostringsui.dll through the bridge and checks what they leave
 * in the session's parameter store, what errors their dialogs report and what they write to the
 * console. Run sets interactive mode, starts a timer that passes the newest visible form to a
 * callback that plays the user, and blocks until the command returns. Find, Press and Click locate
 * controls through ViewerHostTests.Controls. Each test runs with its own temporary folder, holding
 * an empty faults.geostring, and its own session, and both are disposed afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.Bridging;
using Ixritra.GX.Controls;
using Xunit;

namespace Ixritra.Tests.Viewer3D
{
    /// <summary>
    /// The geostrings GX commands (geostringsui) run as the desktop host runs them: a GX session on the API
    /// stand-in, the mode and parameters set, then GXNetBridge.RunGx on geostringsui.dll. The user's
    /// part in each dialog is done by a timer.
    /// </summary>
    [Collection("Viewer3D")]
    public class GeostringsTests : IDisposable
    {
        /// <summary>
        /// The folder name gets a fresh GUID, so tests never share files.
        /// </summary>
        readonly string m_Dir = Path.Combine(Path.GetTempPath(), "geostrings-" + Guid.NewGuid().ToString("N"));
        readonly Ixritra.Desktop.GXNet.CGX_NET m_Session = new Ixritra.Desktop.GXNet.CGX_NET("GeostringsTests", "1.0", 0, 0, 0);
        readonly string m_Geostring;

        public GeostringsTests()
        {
            Directory.CreateDirectory(m_Dir);
            m_Geostring = Path.Combine(m_Dir, "faults.geostring");
            // This empty file is the geostring input that the import and dialog tests hand to the
            // commands.
            File.WriteAllText(m_Geostring, "");
            // Errors are cleared before the test starts, so any error found later was raised by
            // that test.
            CSYS.iClearErrAP();
        }

        public void Dispose()
        {
            m_Session.Dispose();
            // Deleting the folder can fail on a file that is still held open; the failure is
            // ignored so that cleanup never fails a test that passed.
            try { Directory.Delete(m_Dir, true); } catch (IOException) { }
        }

        /// <summary>Runs the GX; <paramref name="user"/> acts on the newest visible form every 200 ms. True if the GX failed.</summary>
        unsafe bool Run(string entry, bool interactive, Action<Form> user)
        {
            // Interactive mode lets the command show its dialogs; the scripted tests pass false.
            CSYS.SetInteractive(interactive ? 1 : 0);
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // The last visible open form is taken as the one on top, the dialog that is
                    // waiting for the user.
                    var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                    if (form != null) user(form);
                };
                timer.Start();
                bool bError = false;
                // The command is written as path(GeostringsUI.Class;Method). For example, the
                // entry "ImportFromGeostring;Run" becomes
                // ...\geostringsui.dll(GeostringsUI.ImportFromGeostring;Run). The call returns
                // only when the command has finished, and the timer drives its dialogs in the
                // meantime.
                new GXNetBridge().RunGx(m_Session.GeoGXHandle.ToPointer(),
                    Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "geostringsui.dll") + "(GeostringsUI." + entry + ")", &bError);
                return bError;
            }
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Throws if no control has that name or if the control is of another type, so a
            // renamed control fails the test at once.
            return (T)ViewerHostTests.Controls(form).First(c => c.Name == name);
        }

        static void Press(Form form, string text)
        {
            // The match ignores case because the dialogs label their buttons "Ok" or "OK". Hidden
            // buttons are skipped.
            var button = ViewerHostTests.Controls(form).OfType<Button>().FirstOrDefault(b => b.Visible && string.Equals(b.Text, text, StringComparison.OrdinalIgnoreCase));
            // When no button matches, nothing happens, and the next tick tries again.
            if (button != null) Click(button);
        }

        /// <summary>Clicks from the message loop, so that a dialog the click opens does not run inside the timer.</summary>
        static void Click(Button button)
        {
            button.BeginInvoke((Action)button.PerformClick);
        }

        static string Parameter(string group, string name)
        {
            string value = "";
            CSYS.GtString(group, name, ref value);
            return value;
        }

        [Fact]
        public void New_geostring_stores_the_file_chosen_once_a_feature_is_added()
        {
            string file = Path.Combine(m_Dir, "interpretation.geostring");
            // Counts the ticks on which DigitizationSettings was seen. The first tick fills in the
            // file and coordinate system and clicks Add. Later ticks press Ok.
            int step = 0;
            Run("DigitizationSettings;RunNewMode", true, form =>
            {
                if (form.GetType().Name == "FeatureProperties")
                {
                    // The feature-properties dialog gets a name before its Add button is pressed.
                    Find<Control>(form, "nameBox").Text = "Fault";
                    Press(form, "Add");
                }
                else if (form.GetType().Name == "DigitizationSettings")
                {
                    if (step++ == 0)
                    {
                        Find<FileEditControl>(form, "stringFileBrowse").SetCurrentValue(file);
                        Find<EditStringControl>(form, "coordinateSystemEdit").SetValue("WGS 84 / UTM zone 17N");
                        // Click posts the press to the message loop, so the feature dialog that
                        // Add opens is not run inside this tick.
                        Click(Find<Button>(form, "stringAddButton"));
                    }
                    else
                        Press(form, "Ok");
                }
                else
                    Press(form, "OK");
            });

            // The chosen file reaches the parameter store once a feature has been added.
            Assert.Equal(file, Parameter("GEOSTRINGS_DIGITIZATIONSETTINGS", "FILENAME"));
        }

        [Fact]
        public void Import_names_the_geodatabase_gdb_and_refuses_a_locked_one()
        {
            CSYS.SetString("GEOSTRINGS_IMPORTFROMGEOSTRINGFILE", "GEOSTRING_FILE", m_Geostring);
            // The geodatabase is named without an extension, and the next assertion expects the
            // command to store it as faults.gdb.
            CSYS.SetString("GEOSTRINGS_IMPORTFROMGEOSTRINGFILE", "STRINGFGDB_FILE", Path.Combine(m_Dir, "faults"));
            Run("ImportFromGeostring;Run", true, form => Press(form, "Ok"));
            Assert.Equal(Path.Combine(m_Dir, "faults.gdb"), Parameter("GEOSTRINGS_IMPORTFROMGEOSTRINGFILE", "STRINGFGDB_FILE"));

            string locked = Path.Combine(m_Dir, "locked.gdb");
            Directory.CreateDirectory(locked);
            // A .lock file inside the geodatabase folder makes it count as locked.
            File.WriteAllText(Path.Combine(locked, "a.lock"), "");
            CSYS.SetString("GEOSTRINGS_IMPORTFROMGEOSTRINGFILE", "STRINGFGDB_FILE", locked);
            string error = null;
            Run("ImportFromGeostring;Run", true, form =>
            {
                // Clicked directly, not posted, so that the dialog's check has already run when
                // the error provider is read on the next line.
                ViewerHostTests.Controls(form).OfType<Button>().First(b => b.Text == "Ok").PerformClick();
                error = ((BaseForm)form).ControlErrorProvider.GetError(Find<Control>(form, "stringFGDBBox"));
                // The refused dialog stays open, so Cancel is pressed to let Run return.
                if (form.Visible) Press(form, "Cancel");
            });
            Assert.Equal("This Geodatabase exists and cannot be overwritten because it is locked.", error);
        }

        [Fact]
        public void Export_writes_from_an_existing_geodatabase_only()
        {
            CSYS.SetString("GEOSTRINGS_EXPORTTOGEOSTRINGFILE", "FILENAME", Path.Combine(m_Dir, "back.geostring"));
            string caption = null;
            Action<Form> user = form =>
            {
                // Records the title of any form other than the export dialog itself, so caption
                // shows whether the command went on to open one.
                if (form.GetType().Name != "ExportToGeostring") caption = form.Text;
                Press(form, "OK");
            };

            CSYS.SetString("GEOSTRINGS", "ARCGEOSTRING_FILE", Path.Combine(m_Dir, "missing.gdb"));
            // When the geodatabase is missing, no such form appears and caption stays null.
            Run("ExportToGeostring;Run", false, user);
            Assert.Null(caption);

            Directory.CreateDirectory(Path.Combine(m_Dir, "faults.gdb"));
            CSYS.SetString("GEOSTRINGS", "ARCGEOSTRING_FILE", Path.Combine(m_Dir, "faults.gdb"));
            Run("ExportToGeostring;Run", false, user);
            // Once the geodatabase folder exists, a form titled "Export to geostring" appears.
            Assert.Equal("Export to geostring", caption);
        }

        [Theory]
        [InlineData("DigitizationSettings;ManageFeatures", "DigitizationSettings")]
        [InlineData("DigitizationSettings;ViewInterpretationsTable", "InterpretationsTable")]
        [InlineData("PropertiesForSavingWireframe;Run", "PropertiesForSavingWireframe")]
        public void The_dialog_opens_in_interactive_mode(string entry, string dialog)
        {
            // Every dialog gets the empty geostring file as its input.
            CSYS.SetString("GEOSTRINGS", "GEOSTRING_FILE", m_Geostring);
            string shown = null;
            Run(entry, true, form =>
            {
                shown = form.GetType().Name;
                Press(form, "Cancel");
                // If Cancel did not close the dialog, it is closed so that the command returns;
                // shown keeps the type of the last form seen.
                if (form.Visible) form.Close();
            });
            Assert.Equal(dialog, shown);
        }

        [Fact]
        public void Geostrings_to_3D_refuses_outside_the_3D_viewer()
        {
            var output = new StringWriter();
            var stdout = Console.Out;
            // Console output is captured so the refusal message can be checked, and the finally
            // block restores it even if Run throws.
            Console.SetOut(output);
            try { Run("Geostrings3D;Run", true, form => Press(form, "Cancel")); }
            finally { Console.SetOut(stdout); }
            Assert.Contains("This GX only works from within the 3D viewer", output.ToString());
        }

        [Fact]
        public void A_scripted_Geostrings_to_3D_fails_when_the_geostring_cannot_be_opened()
        {
            CSYS.SetString("GEOSTRINGS_ADDTO3D", "FILENAME", Path.Combine(m_Dir, "missing.geostring"));
            // In scripted mode, a geostring that cannot be opened makes Run report failure.
            Assert.True(Run("Geostrings3D;Run", false, form => Press(form, "OK")));
        }
    }
}
