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
        static void Pump()
        {
            for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        [Fact]
        public void The_document_view_opens_with_its_tool_panels_and_its_menus_reach_the_hosts_command_call()
        {
            DDDDocView view;
            ViewerHost.HostGP gp;
            using (Form form = ViewerHost.Program.CreateWindow(DDDDocView.ViewerType.MapViewer, out view, out gp))
            {
                form.Show();
                Pump();
                var tree = Controls(view).OfType<TreeView>().First();
                Assert.Equal(new[] { "Planes & Surfaces", "3D Objects" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));

                ViewerHost.Program.FindMenuItem(view, "displayPlanOrSectionGridsMenuItem").PerformClick();

                Assert.Equal(new[] { "[DOTNET] geogxnet.dll(Ixritra.GX.GridUtils.PlotGrids3D;Run)" }, gp.Commands);
            }
        }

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
