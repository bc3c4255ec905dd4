/*
 * Drives desktop tools end to end from the test process. The language settings dialog is checked
 * against a registry key and a key file, and the resource pack builder is run through its Generate
 * button while a timer answers message boxes. GX commands run through RunGx, which starts and ends
 * the bridge application around each call. SelectColourRamp calls the bridge's shared-dialog entry
 * on an STA thread and presses OK in SelectZoneFile. Tests that switch the working folder restore
 * it in finally.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.Bridging;
using Ixritra.GX.Controls;
using LanguageSettings;
using Microsoft.Win32;
using Xunit;

namespace Ixritra.Tests.GXControls
{
    /// <summary>One test a job: the language settings dialog, the resource pack builder's Generate, the
    /// GX controls' two GX commands through the bridge, and the bridge's shared-dialog entry reaching
    /// SelectZoneFile.</summary>
    [Collection("GXControls")]
    public class JobsTests
    {
        /// <summary>
        /// Reads a named instance field, public or not, so tests can reach a form's designer
        /// controls; an unknown name makes GetField return null and the call throw
        /// NullReferenceException.
        /// </summary>
        internal static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        internal const string Product = "GXControlsTestProduct";
        internal static readonly string EnvKey = @"SOFTWARE\IXRITRA\" + Product + @"\Environment";
        /// <summary>
        /// CodeBase is a URI, so it goes through Uri to give the local folder of the
        /// LanguageSettings assembly.
        /// </summary>
        internal static string KeyFile
        {
            get { return Path.Combine(Path.GetDirectoryName(new Uri(typeof(LanguageHelper).Assembly.CodeBase).LocalPath), "ixritra.key"); }
        }

        /// <summary>
        /// Null when the environment key is missing or its LANGUAGE value is absent or not a
        /// string.
        /// </summary>
        internal static string StoredLanguage()
        {
            using (var key = Registry.LocalMachine.OpenSubKey(EnvKey))
                return key == null ? null : key.GetValue("LANGUAGE") as string;
        }

        [Fact]
        public void LanguageSettings_dialog_shows_the_stored_language_and_apply_stores_the_choice()
        {
            // The key file names the test product, and the stored language is read under that
            // product's key, so both exist before any dialog is built; writing under LocalMachine
            // needs the rights to do so.
            File.WriteAllText(KeyFile, Product + Environment.NewLine);
            Registry.LocalMachine.CreateSubKey(EnvKey).Close();
            // the engine's translations folder is the working folder here
            string dir = Ui.TempDir(), cwd = Environment.CurrentDirectory;
            try
            {
                // Storing a language first lets the dialog open with it selected.
                LanguageHelper.SetLanguageSettings("Русский");
                using (var dialog = new LanguageSettingsDialog())
                {
                    var combo = Field<ComboBox>(dialog, "languageComboBox");
                    Assert.Equal(new[] { "English", "中文", "Русский" }, combo.Items.Cast<string>().ToArray());
                    Assert.Equal("Русский", combo.SelectedItem);

                    combo.SelectedItem = "中文";
                    // The apply step is private, so it is called by reflection; true means the
                    // choice was stored.
                    var apply = typeof(LanguageSettingsDialog).GetMethod("ApplyLanguageSettings", BindingFlags.Instance | BindingFlags.NonPublic);
                    Assert.True((bool)apply.Invoke(dialog, null));
                }
                // The displayed name 中文 is stored as the code zh_CN, not as the combo box text.
                Assert.Equal("zh_CN", StoredLanguage());

                // the test language is offered when its catalogue is in the translations folder
                Directory.CreateDirectory(Path.Combine(dir, "gui", "mo", "pl", "LC_MESSAGES"));
                File.WriteAllText(Path.Combine(dir, "gui", "mo", "pl", "LC_MESSAGES", "core.mo"), "");
                // The folder is made current before the dialog is built, because that later dialog
                // is the one whose list must offer the extra entry.
                Environment.CurrentDirectory = dir;
                using (var dialog = new LanguageSettingsDialog())
                    Assert.Contains("Iglatinpay", Field<ComboBox>(dialog, "languageComboBox").Items.Cast<string>());
            }
            finally
            {
                // The working folder goes back first, since Windows cannot delete the current
                // folder; false keeps DeleteSubKeyTree from throwing when the key is absent.
                Environment.CurrentDirectory = cwd;
                Directory.Delete(dir, true);
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\IXRITRA\" + Product, false);
                File.Delete(KeyFile);
            }
        }

        [Fact]
        public void CustomResourcePackBuilder_generate_writes_the_pack_of_the_given_folder()
        {
            // One file sits at the top and one in a subfolder, so Generate packs a nested tree.
            string dir = Ui.TempDir();
            string input = Path.Combine(dir, "res");
            Directory.CreateDirectory(Path.Combine(input, "maps"));
            File.WriteAllText(Path.Combine(input, "table.csv"), "a,b");
            File.WriteAllText(Path.Combine(input, "maps", "style.xml"), "<x/>");
            string output = Path.Combine(dir, "custom.res");

            Ui.UseWinFormsContext();
            var form = new global::CustomResourcePackBuilder.CustomResourcePackBuilder();
            // Shown without blocking, so the test keeps the thread and drives the form by pumping
            // messages.
            form.Show();
            Field<FolderEditControl>(form, "inputResourceFolder").SetCurrentValue(input);
            Field<FileEditControl>(form, "fileEditOutputFile").SetCurrentValue(output);
            Field<EditIntControl>(form, "versionMajor").SetCurrentValue(1);
            Field<EditIntControl>(form, "versionMinor").SetCurrentValue(2);
            Field<EditIntControl>(form, "versionBuild").SetCurrentValue(0);
            Field<EditIntControl>(form, "versionPrivate").SetCurrentValue(7);
            Field<EditStringControl>(form, "editStringResourceName").SetCurrentValue("MyPack");
            Field<EditStringControl>(form, "editStringResourceAuthor").SetCurrentValue("Tester");
            Field<EditStringControl>(form, "editStringResourceDescription").SetCurrentValue("Test pack");

            string message = null;
            // The timer ticks only while messages are pumped, so it works inside PumpUntil. It
            // keeps the first non-empty control text, or else the caption, of the first message
            // box. It then closes the box so Generate can continue.
            using (Ui.Answer("MessageBox", f => { message = message ?? f.Controls.Cast<Control>().Select(c => c.Text).FirstOrDefault(t => t.Length > 0) ?? f.Text; f.Close(); }))
            {
                Field<ButtonControl>(form, "buttonGenerate").PerformClick();
                // Waits at most 60 seconds; a form still open then fails the next assertion
                // instead of hanging.
                Ui.PumpUntil(() => form.IsDisposed, 60);
            }

            Assert.True(form.IsDisposed, "the form closes after a successful Generate");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            using (var zip = new ZipArchive(File.OpenRead(output)))
                Assert.Equal(new[] { "files.ixritra_resources", "resource_catalog.xmlz" }, zip.Entries.Select(e => e.FullName).OrderBy(n => n).ToArray());
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// The entry string is appended straight to the controls assembly's path, giving
        /// "path(Class;Method)". That folder is also set as the module path before the run on the
        /// session's handle.
        /// </summary>
        internal static unsafe bool RunGx(Ixritra.Desktop.GXNet.CGX_NET session, string entry, out string errors)
        {
            string dll = typeof(ButtonControl).Assembly.Location;
            var bridge = new GXNetBridge();
            GXNetBridge.StartApplication();
            GXNetBridge.SetModulePaths(Path.GetDirectoryName(dll));
            try
            {
                // Clearing first means the list read below holds only this run's messages.
                CSYS.iClearErrAP();
                bool bError = false;
                // The bridge reports failure through the flag whose address it gets; a stack local
                // cannot move, so its address may be taken here.
                bridge.RunGx(session.GeoGXHandle.ToPointer(), dll + entry, &bError);
                var text = new StringBuilder();
                for (int i = 0; i < CSYS.iNumErrorsAP(); i++)
                {
                    string message = "";
                    CSYS.IGetErrorMessageAP(i, ref message);
                    text.AppendLine(message);
                }
                errors = text.ToString();
                // The result depends only on the flag; the gathered errors serve as the assertion
                // message.
                return !bError;
            }
            finally
            {
                // Runs even when RunGx throws, so each StartApplication is paired with
                // EndApplication before the next test.
                bridge.DestroyTool();
                GXNetBridge.EndApplication();
            }
        }

        /// <summary>colour.tbl, the favourite colour table, which the host finds beside the program.</summary>
        internal static string FavouriteTable
        {
            // Resolved against the process's base folder, so changing the current directory does
            // not move it.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "colour.tbl"); }
        }

        [Fact]
        public void SelectZoneFile_gx_runs_in_batch_on_the_favourite_colour_table()
        {
            // The table sits beside the program, so finally deletes it even if the run fails.
            File.WriteAllText(FavouriteTable, "0 0 255\n0 255 0\n255 0 0\n");
            try
            {
                string errors;
                using (var session = Ui.Session())
                    Assert.True(RunGx(session, "(Ixritra.GX.Controls.Helpers.SelectZoneFile;Run)", out errors), errors);
            }
            finally
            {
                File.Delete(FavouriteTable);
            }
        }

        [Fact]
        public void SurfaceBrowse_gx_runs_in_batch_with_its_stored_file()
        {
            string dir = Ui.TempDir();
            string file = Path.Combine(dir, "model.geosoft_surface");
            File.WriteAllText(file, "");
            string errors;
            using (var session = Ui.Session())
            {
                // Set after the session opens and before the run, so the batch GX takes its file
                // from the parameter store.
                CSYS.SetString("SURFACEBROWSE", "FILE", file);
                Assert.True(RunGx(session, "(Ixritra.GX.Controls.Helpers.SurfaceBrowse;Run)", out errors), errors);
            }
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Session pointer, ANSI input zone file, then an output buffer with its size in bytes.
        /// </summary>
        unsafe delegate void SelectColourRampDisplay(void* pGeo, sbyte* inputzoneFile, sbyte* selectedFilename, int selectedFilenameSize);

        /// <summary>The bridge's entry as the host calls it, OK clicked (after choose, if given); a message box
        /// shown fails the call.</summary>
        static unsafe string SelectColourRamp(string zoneFile, Action<Form> choose = null)
        {
            // Both buffers are unmanaged, owned by this method and freed in finally; the output
            // holds at most the 1024 bytes passed to the entry.
            IntPtr input = Marshal.StringToHGlobalAnsi(zoneFile);
            IntPtr selected = Marshal.AllocHGlobal(1024);
            string message = null;
            try
            {
                // A static non-public method of the bridge assembly's GlobalFunctions type;
                // CreateDelegate throws if its signature differs from the delegate.
                var entry = (SelectColourRampDisplay)Delegate.CreateDelegate(typeof(SelectColourRampDisplay), typeof(GXNetBridge).Assembly
                    .GetType("GlobalFunctions").GetMethod("dotnet_SharedDialogs_SelectColourRamp_Display", BindingFlags.Static | BindingFlags.NonPublic));
                // The dialog is modal, so it runs on its own STA thread whose exception is
                // rethrown here. Meanwhile the timers press OK after the optional choose step and
                // capture any message box text.
                Ui.OnStaThread(() =>
                {
                    using (var session = Ui.Session())
                    using (Ui.Answer("SelectZoneFile", f => { choose?.Invoke(f); ((IButtonControl)f.AcceptButton).PerformClick(); }))
                    using (Ui.Answer("MessageBox", f => { message = message ?? f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) as string ?? f.Text; f.Close(); }))
                        entry(session.GeoGXHandle.ToPointer(), (sbyte*)input, (sbyte*)selected, 1024);
                });
                // Any message box fails the call, with its text as the message.
                Assert.True(message == null, message);
                // The chosen path is read from the output buffer up to its first null byte.
                return Marshal.PtrToStringAnsi(selected);
            }
            finally
            {
                Marshal.FreeHGlobal(input);
                Marshal.FreeHGlobal(selected);
            }
        }

        [Fact]
        public void SharedDialogs_SelectColourRamp_returns_the_zone_file_chosen_in_SelectZoneFile()
        {
            File.WriteAllText(FavouriteTable, "0 0 255\n0 255 0\n255 0 0\n");
            try
            {
                Assert.Equal(FavouriteTable, SelectColourRamp(FavouriteTable));
            }
            finally
            {
                File.Delete(FavouriteTable);
            }
        }

        [Fact]
        public void SharedDialogs_SelectColourRamp_keeps_a_zone_file_of_the_current_folder_beside_a_user_table_folder()
        {
            // the user's table folder ("Custom" category, listed before "Current Directory") holds a table
            string custom = Path.Combine(Path.GetTempPath(), "GXHost", "2", "tbl", Guid.NewGuid().ToString("N") + ".tbl");
            Directory.CreateDirectory(Path.GetDirectoryName(custom));
            File.WriteAllText(custom, "0 0 255\n");
            string dir = Ui.TempDir(), elsewhere = Ui.TempDir(), cwd = Environment.CurrentDirectory;
            foreach (string name in new[] { "a.tbl", "b.tbl", "c.tbl" })
                File.WriteAllText(Path.Combine(dir, name), "0 0 255\n255 0 0\n");
            try
            {
                Environment.CurrentDirectory = dir;
                // b.tbl stays chosen although Custom is listed first, because the given file lies
                // in the current folder's category.
                Assert.Equal(Path.Combine(dir, "b.tbl"), SelectColourRamp(Path.Combine(dir, "b.tbl")));

                // a zone file in no category's folder: the first category shows, its first table is chosen
                File.WriteAllText(Path.Combine(elsewhere, "x.tbl"), "0 0 255\n");
                // x.tbl is in no listed folder, so the result is the table written to the custom
                // folder above.
                Assert.Equal(custom, SelectColourRamp(Path.Combine(elsewhere, "x.tbl")));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                File.Delete(custom);
                Directory.Delete(dir, true);
                Directory.Delete(elsewhere, true);
            }
        }

        [Fact]
        public void SharedDialogs_SelectColourRamp_returns_the_zone_file_of_the_row_clicked_in_the_sorted_grid()
        {
            string dir = Ui.TempDir(), cwd = Environment.CurrentDirectory;
            foreach (string name in new[] { "a.tbl", "b.tbl", "c.tbl" })
                File.WriteAllText(Path.Combine(dir, name), "0 0 255\n255 0 0\n");
            try
            {
                Environment.CurrentDirectory = dir;
                // the user sorts the grid by file name, last first, and clicks the top row
                Assert.Equal(Path.Combine(dir, "c.tbl"), SelectColourRamp(Path.Combine(dir, "a.tbl"), f =>
                {
                    var grid = Field<DataGridView>(f, "dataGrid");
                    // Descending by file name puts c.tbl in row 0.
                    grid.Sort(grid.Columns[1], System.ComponentModel.ListSortDirection.Descending);
                    // a.tbl was passed in, so getting c.tbl back shows the result follows the
                    // clicked row as sorted.
                    grid.CurrentCell = grid.Rows[0].Cells[1];
                }));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Directory.Delete(dir, true);
            }
        }
    }
}
