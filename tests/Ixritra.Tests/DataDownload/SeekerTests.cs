using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.Bridging;
using Ixritra.Tests.DataSearch;
using Xunit;

namespace Ixritra.Tests.DataDownload
{
    /// <summary>
    /// 045's seeker as the desktop host runs it (a GX session, GXNetBridge.RunGx) against the
    /// data-server stand-in, which the seeker's server list (servers.xml in its settings folder)
    /// names. The GX session and open forms are one per process: run this area in a test process of
    /// its own.
    /// </summary>
    public class SeekerTests : IClassFixture<DataServerFixture>, IDisposable
    {
        readonly DataServerFixture m_Server;
        readonly string m_Dir = Path.Combine(Path.GetTempPath(), "seeker-" + Guid.NewGuid().ToString("N"));
        readonly Ixritra.Desktop.GXNet.CGX_NET m_Session;
        readonly GXNetBridge m_Bridge = new GXNetBridge();

        public SeekerTests(DataServerFixture server)
        {
            m_Server = server;
            Directory.CreateDirectory(m_Dir);
            // the seeker's settings folder is under the user's application data
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(m_Dir, "config"));
            m_Session = new Ixritra.Desktop.GXNet.CGX_NET("SeekerTests", "1.0", 0, 0, 0);
            CSYS.iClearErrAP();
        }

        public void Dispose()
        {
            m_Session.Dispose();
            try { Directory.Delete(m_Dir, true); } catch (IOException) { }
        }

        void WriteServers(string dapUrl)
        {
            string settings = Path.Combine(m_Dir, "config", "Ixritra Inc", "Seeker", "settings");
            Directory.CreateDirectory(settings);
            File.WriteAllText(Path.Combine(settings, "servers.xml"),
                "<ixritra_xml><dapServers><server url=\"" + dapUrl + "\" enabled=\"True\" default=\"True\" selected=\"True\" view=\"list\"/></dapServers>" +
                "<desktop/><imageServers/></ixritra_xml>");
        }

        unsafe bool RunGx(string entry)
        {
            CSYS.SetInteractive(1);
            bool bError = false;
            m_Bridge.RunGx(m_Session.GeoGXHandle.ToPointer(), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ixritra.PELNELIA.GX.dll") + "(" + entry + ";Run)", &bError);
            return bError;
        }

        static string Errors()
        {
            var list = new List<string>();
            for (int i = 0; i < CSYS.iNumErrorsAP(); i++)
            {
                string s = "";
                CSYS.IGetErrorMessageAP(i, ref s);
                list.Add(s);
            }
            return string.Join("; ", list);
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            return parent.Controls.Find(name, true).OfType<T>().First();
        }

        /// <summary>Runs the seeker; each tick of a timer gives the open form to the next step until none is left.</summary>
        bool RunSeeker(params Func<Form, bool>[] steps)
        {
            int step = 0, ticks = 0;
            var timer = new Timer { Interval = 250 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "SeekerMainForm" && f.Visible);
                if (form == null) return;
                if (++ticks > 240 || step >= steps.Length) { form.Close(); return; }
                if (steps[step](form)) step++;
            };
            timer.Start();
            try
            {
                return RunGx("Ixritra.PELNELIA.GX.Seeker.SeekerMainForm");
            }
            finally
            {
                timer.Dispose();
            }
        }

        static List<string> Results(Form form)
        {
            var list = Find<ListView>(form, "listView");
            return list.Items.Cast<ListViewItem>().Where(i => i.Tag != null).Select(i => i.Text).ToList();
        }

        [Fact]
        public void The_seeker_searches_the_server_by_keyword()
        {
            System.Diagnostics.Trace.Listeners.Add(new System.Diagnostics.TextWriterTraceListener("/tmp/i15b_gen/trace.txt"));
            System.Diagnostics.Trace.AutoFlush = true;
            WriteServers(m_Server.Server.DapUrl.TrimEnd('/'));
            List<string> found = null;
            bool error = RunSeeker(
                form =>
                {
                    // the server's entry of the results' data sources (the first is the DAP heading)
                    var sources = Find<ComboBox>(form, "betterComboBoxDataSources");
                    if (sources.Items.Count < 2) return false;
                    sources.SelectedIndex = 1;
                    return true;
                },
                form =>
                {
                    var search = Find<Control>(form, "searchLeftSide");
                    Find<TextBox>(search, "searchBox").Text = "magnetics";
                    var b = Find<Button>(search, "buttonSearch");
                    File.AppendAllText("/tmp/i15b_gen/diag.txt", "button vis=" + b.Visible + " en=" + b.Enabled + " parentvis=" + b.Parent.Visible + " " + b.Parent.Name + " " + b.Parent.Parent?.Name + "\n");
                    b.PerformClick();
                    return true;
                },
                form =>
                {
                    found = Results(form);
                    var tree = Find<TreeView>(form, "treeView");
                    File.AppendAllText("/tmp/i15b_gen/diag.txt", "list=" + string.Join(",", found) + " tree=" + string.Join(",", tree.Nodes.Cast<TreeNode>().Select(n => n.Text + "[" + string.Join(",", n.Nodes.Cast<TreeNode>().Select(c => c.Text)) + "]")) +
                        " total=" + Find<Label>(form, "labelTotalNumber").Text + " info=" + Find<Label>(form, "labelSearchInfo").Text + " combo=" + string.Join(",", form.Controls.Find("betterComboBoxDataSources", true).Cast<ComboBox>().SelectMany(c => c.Items.Cast<object>()).Select(o => o.ToString())) + "\n");
                    return found.Count > 0;
                });
            Assert.False(error, Errors());
            Assert.Equal(new[] { "magnetics" }, found);
        }
    }
}
