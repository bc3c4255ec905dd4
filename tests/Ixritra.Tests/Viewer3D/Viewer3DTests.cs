/*
 * Tests the 3D document view inside the viewer host window: its tool tree and pages, menu
 * commands, snapshots, digitizing and a culture-dependent scale field. Each test builds the window
 * with ViewerHost.Program.CreateWindow, shows it and pumps messages, then finds controls with the
 * recursive Controls walk, which GeostringsTests also uses. Commands that reach the host are
 * recorded in gp.Commands. Dialogs opened by menu items are driven by a timer whose clicks are
 * posted through Click. The collection turns off parallel runs, because these tests and the
 * geostrings tests share open forms and the parameter store.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.Bridging;
using Ixritra.DDDViewer;
using Xunit;

namespace Ixritra.Tests.Viewer3D
{
    /// <summary>
    /// The 3D view's document view and the geostrings GX commands keep WinForms and GX session state
    /// (open forms, the parameter store): one test at a time.
    /// </summary>
    [CollectionDefinition("Viewer3D", DisableParallelization = true)]
    public class Viewer3DCollection
    {
    }

    [Collection("Viewer3D")]
    public class ViewerHostTests
    {
        /// <summary>
        /// Handles messages for about 400 ms, 20 rounds of DoEvents and a 20 ms sleep, so that the
        /// new window's load and layout handlers run before the test looks at its controls.
        /// </summary>
        static void Pump()
        {
            for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        [Fact]
        public void The_document_view_opens_with_its_tool_panels_and_its_menus_reach_the_hosts_command_call_and_a_selected_item_shows_only_its_own_pages()
        {
            DDDDocView view;
            ViewerHost.HostGP gp;
            using (Form form = ViewerHost.Program.CreateWindow(DDDDocView.ViewerType.MapViewer, out view, out gp))
            {
                form.Show();
                Pump();
                var tree = Controls(view).OfType<Ixritra.GX.Controls.MultiSelectTreeControl>().First();
                // The tree starts with these two root nodes, and the tests add items under them.
                Assert.Equal(new[] { "Planes & Surfaces", "3D Objects" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));

                ViewerHost.Program.FindMenuItem(view, "displayPlanOrSectionGridsMenuItem").PerformClick();

                // The menu click does not run the GX. It passes the command string to the host's
                // command call, which records it in gp.Commands.
                Assert.Equal(new[] { "[DOTNET] geogxnet.dll(Ixritra.GX.GridUtils.PlotGrids3D;Run)" }, gp.Commands);

                var tools = Controls(view).OfType<ToolsControl>().First();
                var pages = Controls(tools).OfType<TabControl>().First(t => t.Name == "c_tabSelection");
                // the engine stand-in's view holds no items: a plane and a 3D group as Connect adds them
                var plane = tools.AddNode(tree.Nodes[0], "plane", "Plane", -1, new PlaneInfo(new Ixritra.Engine.Map.SWIG.plane_info("Plane")), true, true);
                var group = tools.AddNode(tree.Nodes[1], "group", "Group", 0, new Group3DInfo(new Ixritra.Engine.Map.SWIG.group_3d_info("Group", 0)), true, true);

                // Each selection rebuilds the selection tabs: a plane gets plane attributes and
                // clip, a group gets group attributes and clip, and neither sees the other's
                // pages.
                tree.SelectSingleNode(plane);
                Assert.Equal(new[] { "c_tabPagePlaneAttributes", "c_tabPageClip" }, pages.TabPages.Cast<TabPage>().Select(p => p.Name));
                tree.SelectSingleNode(group);
                Assert.Equal(new[] { "c_tabPageGroupAttributes", "c_tabPageClip" }, pages.TabPages.Cast<TabPage>().Select(p => p.Name));
            }
        }

        [Fact]
        public void A_snapshot_taken_with_the_camera_button_is_listed_in_the_snapshots_dialog_and_keeps_its_new_name()
        {
            DDDDocView view;
            ViewerHost.HostGP gp;
            // Records each step the dialogs go through, so the assertion can check their order.
            var listed = new List<string>();
            using (Form form = ViewerHost.Program.CreateWindow(DDDDocView.ViewerType.MapViewer, out view, out gp))
            using (var user = new Timer { Interval = 200 })
            {
                form.Show();
                Pump();
                ViewerHost.Program.FindMenuItem(view, "c_butCamera").PerformClick();
                // The user's part in the dialogs: rename the snapshot to "Front" and OK; the second time, Cancel.
                user.Tick += (s, e) =>
                {
                    // The main window is left out, so only a dialog opened on top of it is driven.
                    var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f != form);
                    if (dialog == null) return;
                    Func<string, Control> find = name => Controls(dialog).First(c => c.Name == name);
                    // The expected sequence: the first dialog lists "Snapshot 1", selects it and
                    // opens Rename; Rename sets "Front" and confirms; the snapshots dialog, now at
                    // one entry, logs "renamed" and closes with OK; the second dialog lists
                    // "Front" and cancels.
                    if (dialog is Ixritra.Managed.RenameSnapshot) { find("tbName").Text = "Front"; Click((Button)find("btOK")); }
                    else if (listed.Count == 1) { listed.Add("renamed"); Click((Button)find("btOK")); }
                    else
                    {
                        var box = (ListBox)find("lbSnapshots");
                        listed.Add(string.Join(",", box.Items.Cast<string>()));
                        box.SelectedIndex = box.Items.Count - 1;
                        // The last item is selected before the click, so Rename acts on the
                        // snapshot just taken.
                        Click((Button)find(listed.Count == 1 ? "btRename" : "btCancel"));
                    }
                };
                user.Start();
                ViewerHost.Program.FindMenuItem(view, "manageSnapshotsToolStripMenuItem").PerformClick();
                // The asserted order relies on each click returning only after its dialog has
                // closed.
                ViewerHost.Program.FindMenuItem(view, "manageSnapshotsToolStripMenuItem").PerformClick();
            }

            Assert.Equal(new[] { "Snapshot 1", "renamed", "Front" }, listed);
        }

        [Fact]
        public void Digitizing_shows_the_digitizer_panel_beside_the_view_until_it_ends()
        {
            DDDDocView view;
            ViewerHost.HostGP gp;
            using (Form form = ViewerHost.Program.CreateWindow(DDDDocView.ViewerType.MapViewer, out view, out gp))
            {
                form.Show();
                Pump();
                var viewControl = Controls(view).OfType<DDDViewControl>().First();

                // as the tools panel's digitizer button does (on the stand-in's view, rotation 0, the button refuses)
                viewControl.StartDigitizing();
                Pump();
                // Single also checks that only one digitizer panel was added.
                Assert.True(Controls(view).OfType<Digitizer>().Single().Visible);

                viewControl.EndDigitizing();
                Pump();
                // Ending digitizing removes the panel from the control tree, not just hides it.
                Assert.Empty(Controls(view).OfType<Digitizer>());
            }
        }

        [Fact]
        public void A_relief_plane_shows_its_fractional_scale_under_a_comma_decimal_culture()
        {
            DDDDocView view;
            ViewerHost.HostGP gp;
            using (Form form = ViewerHost.Program.CreateWindow(DDDDocView.ViewerType.MapViewer, out view, out gp))
            {
                form.Show();
                Pump();
                var tree = Controls(view).OfType<Ixritra.GX.Controls.MultiSelectTreeControl>().First();
                var tools = Controls(view).OfType<ToolsControl>().First();
                // A fractional scale, so a misread decimal separator would show up in the field.
                var info = new PlaneInfo(new Ixritra.Engine.Map.SWIG.plane_info("Plane")) { Scale = 1.5 };
                // the engine stand-in's plane keeps no scales (0, so "oriented"): made a plain relief plane here
                typeof(PlaneInfo).GetField("type", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(info, PlaneType.Normal);
                var plane = tools.AddNode(tree.Nodes[0], "plane", "Plane", -1, info, true, true);

                // Only the selection, which fills in the pages, runs under de-DE with its comma
                // separator. dGetValue then runs under the restored culture, and it still has to
                // give back 1.5.
                Ixritra.Tests.Shared.Cultures.Run("de-DE", () => tree.SelectSingleNode(plane));

                var scale = Controls(tools).OfType<Ixritra.GX.Controls.EditRealControl>().First(c => c.Name == "c_editReliefScale");
                Assert.Equal(1.5, scale.dGetValue());
            }
        }

        /// <summary>Clicks from the message loop, so that a dialog the click opens does not run inside the timer.</summary>
        static void Click(Button button)
        {
            button.BeginInvoke((Action)button.PerformClick);
        }

        /// <summary>
        /// Walks depth-first: each child comes before its own descendants. The walk is lazy, so
        /// First and FirstOrDefault stop it early.
        /// </summary>
        internal static IEnumerable<Control> Controls(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (var d in Controls(child)) yield return d;
            }
        }
    }
}
