/*
 * Drives the OfflineResourceUpdate dialog end to end. ShowOfflineUpdate opens the dialog modally
 * on an STA thread of its own. A 200 ms WinForms timer, ticking inside that dialog's message loop,
 * plays the user. The first tick that finds the dialog visible fills the pack and folder controls
 * through private fields and queues the install click. A later tick captures and closes the
 * message box that follows, and the next one closes the dialog. The dialog result and the captured
 * text come back as one string, which the two facts match against a good install and a failed one.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GeoRefresh;
using Ixritra.ResMan.Catalog;
using Xunit;

namespace Ixritra.Tests.InstallerPrograms
{
    /// <summary>GeoRefresh -offline_resource_update: its dialog, as Main opens it, on a UI thread of its own.</summary>
    public class GeoRefreshTests
    {
        /// <summary>
        /// Reads a private instance field by its name through reflection. A wrong name gives a null
        /// FieldInfo, and GetValue on it then throws NullReferenceException.
        /// </summary>
        static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// Returns the DialogResult name, a colon and the message box text, e.g. "OK: The resources
        /// have been installed."; when no box was seen, the text after the colon is empty.
        /// </summary>
        static string ShowOfflineUpdate(string pack, string installFolder)
        {
            string message = null;
            DialogResult result = DialogResult.None;
            var thread = new Thread(() =>
            {
                using (var dlg = new OfflineResourceUpdate())
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    bool clicked = false;
                    timer.Tick += delegate
                    {
                        // The box is found by its type name and must be visible, so the dialog
                        // itself and hidden forms are never taken for it.
                        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox") && f.Visible);
                        if (box != null)
                        {
                            // Mono's message box keeps its text in a field of its own
                            message = (box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box) as string) ?? box.Text;
                            box.Close();
                        }
                        else if (!clicked && dlg.Visible)
                        {
                            // Set before the click is queued, so later ticks do not fill the
                            // controls and click a second time.
                            clicked = true;
                            Field<FileEditControl>(dlg, "filePack").SetCurrentValue(pack);
                            Field<FolderEditControl>(dlg, "folderInstall").SetCurrentValue(installFolder);
                            // clicked after this tick: the message box's loop must not run inside it
                            dlg.BeginInvoke((Action)(() => Field<ButtonControl>(dlg, "buttonInstall").PerformClick()));
                        }
                        else if (clicked && message != null && dlg.Visible)
                        {
                            // Ends ShowDialog, which then returns the result the dialog set: the
                            // tests expect OK after a good install and Cancel after a failure.
                            dlg.Close();
                        }
                    };
                    timer.Start();
                    result = dlg.ShowDialog();
                }
            });
            // WinForms dialogs need a single-threaded apartment, and this thread owns the whole
            // modal loop.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Waits at most 60 s, so a dialog that never closes fails the test instead of hanging
            // it.
            Assert.True(thread.Join(60000), "the dialog closes");
            return result + ": " + message;
        }

        [Fact]
        public void OfflineResourceUpdateInstallsABuilderPackIntoTheFolderGiven()
        {
            using (var folder = new ProgramFolder())
            {
                string pack = folder.Path_("custom.res");
                // The pack is built from MakePack's two files; the last argument names a folder
                // the test does not create.
                ResourceUpdatesUtil.BuildCustomPack(folder.MakePack("pack"), pack, folder.Path_("no-user-folder"));
                string install = folder.Path_("product");
                Directory.CreateDirectory(install);

                Assert.Equal("OK: The resources have been installed.", ShowOfflineUpdate(pack, install));
                Assert.Equal("a,b", File.ReadAllText(Path.Combine(install, "table.csv")));
                Assert.Equal("<x/>", File.ReadAllText(Path.Combine(install, "maps", "style.xml")));
                // The install also records the pack's catalog under user/resources, so its Name
                // shows which pack was installed.
                Catalog record = Catalog.Load(Path.Combine(install, "user", "resources", "resource_catalog.xmlz"));
                Assert.Equal("pack", record.Name);
            }
        }

        [Fact]
        public void OfflineResourceUpdateOfAFileThatIsNoPackSaysSo()
        {
            using (var folder = new ProgramFolder())
            {
                string pack = folder.Path_("broken.res");
                // Plain text under a .res name, so the install has to fail when it reads the file
                // as a pack.
                File.WriteAllText(pack, "not a zip");

                string shown = ShowOfflineUpdate(pack, folder.Root);
                Assert.StartsWith("Cancel: Failed to install the resource pack: ", shown);
                // A failed install leaves no user folder behind in the install folder.
                Assert.False(Directory.Exists(folder.Path_("user")));
            }
        }
    }
}
