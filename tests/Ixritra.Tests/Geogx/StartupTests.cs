/*
 * Calls two startup dialogs the way the host does, each on an STA thread with a timer answering
 * its windows. The getting started dialog is reached through the bridge's exported entry. The
 * create-or-open project dialog is given recent project files, one of them missing.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ixritra.Bridging;
using Xunit;

namespace Ixritra.Tests.Geogx
{
    [Collection("Geogx")]
    public class StartupTests : GeogxTest
    {
        unsafe delegate void DisplaySlides(bool showForTarget, bool showForViewer, sbyte* lang);

        [Fact]
        public unsafe void Host_shows_all_the_slides_of_the_slide_deck_in_the_getting_started_dialog()
        {
            var entry = (DisplaySlides)Delegate.CreateDelegate(typeof(DisplaySlides), typeof(GXNetBridge).Assembly
                .GetType("GlobalFunctions").GetMethod("dotnet_SharedDialogs_GettingStartedDialog_DisplayAllSlides", BindingFlags.Static | BindingFlags.NonPublic));
            // Stays -1 if the getting started dialog never appears, failing the final assertion.
            int shown = -1;
            IntPtr lang = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi("en");
            try
            {
                OnStaThread(() =>
                {
                    using (Answer(f =>
                    {
                        // Any other window is closed so the entry call can return.
                        if (f.GetType().Name != "GettingStartedDialog") { f.Close(); return; }
                        // Radio buttons are counted through every nested control, and 7 are
                        // expected.
                        shown = All(f).OfType<RadioButton>().Count();
                        f.Close();
                    }))
                        entry(false, false, (sbyte*)lang);
                });
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(lang);
            }
            Assert.Equal(7, shown);
        }

        [Fact]
        public void Create_or_open_project_dialog_lists_the_existing_recent_projects_and_returns_the_one_clicked()
        {
            string a = Path.Combine(Dir, "a.gpf"), b = Path.Combine(Dir, "b.gpf");
            File.WriteAllText(a, "");
            File.WriteAllText(b, "");
            var listed = new string[0];
            bool shown = false;
            string chosen = null;
            OnStaThread(() =>
            {
                using (Answer(f =>
                {
                    var projects = All(f).Where(c => c.GetType().Name == "RecentProject").ToList();
                    listed = projects.Select(p => (string)p.GetType().GetProperty("Path", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(p)).ToArray();
                    // Each recent project entry must lie wholly inside its parent's client area.
                    shown = projects.All(p => p.Parent.ClientRectangle.Contains(p.Bounds));
                    // OnClick is non-public, so it is invoked by reflection on the last entry,
                    // b.gpf.
                    projects.Last().GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(projects.Last(), new object[] { EventArgs.Empty });
                }))
                    chosen = Ixritra.GX.Startup.CreateOrOpenProjectDialog.Display(new[] { a, Path.Combine(Dir, "gone.gpf"), b }, false, false, "en");
            });
            // gone.gpf does not exist and is left out; the others keep their given order.
            Assert.Equal(new[] { a, b }, listed);
            Assert.True(shown, "a recent project lies outside the list");
            Assert.Equal(b, chosen);
        }
    }
}
