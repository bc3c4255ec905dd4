/*
 * Drives the seeker's main form through a GX command, acting as a user would: a WinForms timer
 * hands the open form to a list of steps between its ticks. It also reaches the seeker assembly's
 * internal types by reflection for checks that need no window. The class fixture's data server is
 * shared by the tests of this class. The main test writes the server list that the seeker reads
 * from the folder the constructor points XDG_CONFIG_HOME at. Use lists the controls a user could
 * not reach, and RunSeeker records the text of every other form it closes, such as message boxes.
 * The test checks both lists after the run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.Tests.DataSearch;
using Xunit;

namespace Ixritra.Tests.DataDownload
{
    /// <summary>
    /// The PELNELIA GX seeker as the desktop host runs it (a GX session, GXNetBridge.RunGx) against the
    /// data-server stand-in, which the seeker's server list (servers.xml in its settings folder)
    /// names. The GX session and open forms are one per process: run this area in a test process of
    /// its own.
    /// </summary>
    [Collection("DataDownload GX session")]
    public class SeekerTests : Ixritra.Tests.Shared.GxSessionTest, IClassFixture<DataServerFixture>
    {
        /// <summary>
        /// Shared by all tests of the class through IClassFixture; it gives the data URL and the
        /// folder whose files it serves.
        /// </summary>
        readonly DataServerFixture m_Server;
        /// <summary>
        /// One entry per non-main form that RunSeeker closed, written as "title: text".
        /// </summary>
        readonly List<string> m_Messages = new List<string>();
        /// <summary>
        /// A name is added once for each failed check, so repeats are possible; the test compares
        /// only the distinct names.
        /// </summary>
        readonly List<string> m_Unreachable = new List<string>();

        public SeekerTests(DataServerFixture server) : base("SeekerTests")
        {
            // Each test gets a new instance, so this runs before every test.
            m_Server = server;
            // the seeker's settings folder is under the user's application data
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(m_Dir, "config"));
        }

        /// <summary>
        /// The first server is enabled, the default and selected; the second is only enabled. The
        /// URLs are written into attributes as they are, so they must contain no quote or
        /// ampersand.
        /// </summary>
        void WriteServers(string dapUrl, string deadUrl)
        {
            // The folder under the config root where the seeker looks for servers.xml.
            string settings = Path.Combine(m_Dir, "config", "Ixritra Inc", "Seeker", "settings");
            Directory.CreateDirectory(settings);
            File.WriteAllText(Path.Combine(settings, "servers.xml"),
                "<ixritra_xml><dapServers><server url=\"" + dapUrl + "\" enabled=\"True\" default=\"True\" selected=\"True\" view=\"list\"/>" +
                "<server url=\"" + deadUrl + "\" enabled=\"True\"/></dapServers><desktop/><imageServers/></ixritra_xml>");
        }

        /// <summary>An address on loopback that nothing listens on.</summary>
        static string DeadUrl()
        {
            // Port 0 lets the system pick a free port. After the listener stops nothing listens
            // there, so a connection is refused rather than left to time out.
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return "http://127.0.0.1:" + port + "/dap";
        }

        bool RunGx(string entry)
        {
            // Interactive mode is switched on so the GX shows its form for the timer to drive.
            CSYS.SetInteractive(1);
            return RunCommand(Tool("Ixritra.PELNELIA.GX.dll") + "(" + entry + ";Run)");
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants; First throws InvalidOperationException when no control of
            // that name and type exists.
            return parent.Controls.Find(name, true).OfType<T>().First();
        }

        /// <summary>A control the test acts on as a user does: shown and inside its parents' client
        /// areas, in a window that fits a 1280x1024 screen (else its name is listed).</summary>
        T Use<T>(Control parent, string name) where T : Control
        {
            // c climbs from the control to the window. Each level must be visible and lie wholly
            // inside its parent's client area, so a hidden or cut-off control is listed.
            Control control = Find<T>(parent, name), c = control;
            for (; c.Parent != null; c = c.Parent)
                if (!c.Visible || !c.Parent.ClientRectangle.Contains(c.Bounds))
                    m_Unreachable.Add(name);
            // After the loop, c is the control with no parent.
            if (c.Width > 1280 || c.Height > 1024)
                m_Unreachable.Add(name);
            // The control is returned even when it is listed, so the step still acts on it and the
            // failure shows only in the final assertion.
            return (T)control;
        }

        /// <summary>Runs the seeker; each tick of a timer gives the open form to the next step until none is left.</summary>
        bool RunSeeker(params Func<Form, bool>[] steps)
        {
            // step is the next step to run. ticks counts only ticks on which the main form was
            // visible, so 240 ticks of 250 ms allow about one minute.
            int step = 0, ticks = 0;
            // A WinForms timer ticks on the thread whose message loop runs the seeker, so steps
            // can touch controls directly.
            var timer = new Timer { Interval = 250 };
            timer.Tick += (s, e) =>
            {
                // Every other visible form is recorded and closed before the main form is touched.
                // ToList copies the collection first, because closing a form changes OpenForms.
                foreach (var other in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name != "SeekerMainForm").ToList())
                {
                    // a message box's text is a field of its form
                    var text = other.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(other)).FirstOrDefault(t => !string.IsNullOrEmpty(t));
                    m_Messages.Add(other.Text + ": " + text);
                    other.Close();
                }
                // Until the main form is visible, a tick does nothing beyond closing other forms.
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "SeekerMainForm" && f.Visible);
                if (form == null) return;
                // After the last step, or after the tick limit, the form is closed so that RunGx
                // can return.
                if (++ticks > 240 || step >= steps.Length) { form.Close(); return; }
                // A step that returns false is run again on the next tick, which lets a step wait
                // for a condition; only true moves to the next step.
                if (steps[step](form)) step++;
            };
            timer.Start();
            try
            {
                return RunGx("Ixritra.PELNELIA.GX.Seeker.SeekerMainForm");
            }
            finally
            {
                // Disposed in finally, so no tick fires after the command returns or throws.
                timer.Dispose();
            }
        }

        static List<string> Results(Form form)
        {
            var list = Find<ListView>(form, "listView");
            // Only rows with a Tag count as results; each result is the row's text.
            return list.Items.Cast<ListViewItem>().Where(i => i.Tag != null).Select(i => i.Text).ToList();
        }

        /// <summary>
        /// The area's four bounds are set and applied with their own button before the words are
        /// typed and searched, so each search runs within the bounds just applied.
        /// </summary>
        void Search(Form form, string words, string minLong, string minLat, string maxLong, string maxLat)
        {
            // Each Use call also checks whether a user could reach the control.
            Use<Button>(Find<Control>(form, "pageNavigatorTop"), "buttonSearch").PerformClick();
            var search = Find<Control>(form, "searchLeftSide");
            Use<TextBox>(search, "textBoxMinLong").Text = minLong;
            Use<TextBox>(search, "textBoxMinLat").Text = minLat;
            Use<TextBox>(search, "textBoxMaxLong").Text = maxLong;
            Use<TextBox>(search, "textBoxMaxLat").Text = maxLat;
            Use<Button>(search, "buttonControlApplyArea").PerformClick();
            Use<TextBox>(search, "searchBox").Text = words;
            Use<Button>(search, "buttonSearch").PerformClick();
        }

        [Fact]
        public void The_seeker_searches_by_keyword_and_by_area_and_downloads_the_datasets_checked_to_the_folder_given()
        {
            // the server list holds the stand-in and an address that answers nothing
            string dead = DeadUrl();
            // The dead address is also passed into the server list, so the seeker meets one
            // unreachable server.
            WriteServers(m_Server.Server.DapUrl.TrimEnd('/'), dead);
            string folder = Path.Combine(m_Dir, "downloads");
            Directory.CreateDirectory(folder);
            // Filled in by the step lambdas while RunSeeker runs, and checked after it returns.
            List<string> byKeyword = null, inArea = null, all = null;
            string shownName = null;
            // The first step waits until more than one data source is listed. The first search
            // covers the whole globe, so only the keyword filters it. The next search uses no
            // words and a small area, and the one after uses a larger area that finds both
            // datasets.
            bool error = RunSeeker(
                form => Find<ComboBox>(form, "betterComboBoxDataSources").Items.Count > 1,
                form => { Search(form, "magnetics", "-180", "-90", "180", "90"); return true; },
                form => (byKeyword = Results(form)).Count > 0,
                // an area that only the point database reaches
                form => { Search(form, "", "121.5", "-28", "123", "-27"); return true; },
                form => (inArea = Results(form)).Count > 0,
                form => { Search(form, "", "119", "-31", "124", "-26"); return true; },
                form => (all = Results(form)).Count > 1,
                form =>
                {
                    // Checks every row in the list, then clicks the top download button, which
                    // leads to the page the next step fills in.
                    foreach (ListViewItem item in Use<ListView>(form, "listView").Items)
                        item.Checked = true;
                    Use<Button>(Find<Control>(form, "pageNavigatorTop"), "buttonDownload").PerformClick();
                    return true;
                },
                // the download runs on the form's thread: clicked after this tick, so that the next
                // ticks see its messages
                form =>
                {
                    // the grid selected in the page's list shows its options; a new name typed there
                    Use<ListView>(form, "listViewDatasets").Items.Cast<ListViewItem>().First(i => i.Text == "magnetics").Selected = true;
                    // shownName keeps the name the page proposed before it is replaced with
                    // survey, the name the grid is then saved under.
                    var name = Use<TextBox>(Find<Control>(form, "downloadProperties"), "textBoxDatasetName");
                    shownName = name.Text;
                    name.Focus();
                    name.Text = "survey";
                    // Files are written to the test's downloads folder.
                    Use<Ixritra.GX.Controls.FolderEditControl>(form, "folderEditControlDestinationFolder").Value = folder;
                    var b = Use<Button>(Find<Control>(form, "downloadProperties"), "buttonDownload");
                    b.Focus();
                    form.BeginInvoke((Action)b.PerformClick);
                    return true;
                },
                form => Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Length >= 2);
            Assert.Empty(m_Unreachable.Distinct());
            Assert.False(error, Errors());
            Assert.Equal(new[] { "magnetics" }, byKeyword);
            Assert.Equal(new[] { "Soil geochemistry" }, inArea);
            Assert.Equal(new[] { "magnetics", "Soil geochemistry" }, all.OrderBy(t => t));
            // The ordinal sort puts upper-case S before lower-case m, so files[0] is the database
            // and files[1] is the grid.
            var files = Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal).ToList();
            Assert.Equal(2, files.Count);
            Assert.Equal("Soil geochemistry.gdb", files[0]);
            Assert.Equal("magnetics", shownName);
            Assert.Equal("survey.grd", files[1]);
            // The grid must arrive byte for byte the same as the server's file under geophysics.
            Assert.Equal(File.ReadAllBytes(Path.Combine(m_Server.Folder, "geophysics", "magnetics.grd")), File.ReadAllBytes(Path.Combine(folder, files[1])));
            // the address that answers nothing: the seeker's own message
            Assert.Single(m_Messages, m => m.StartsWith("Error connecting to server: Couldn't connect to server " + dead + ":"));
            // the metadata beside each dataset is a stream answer, which Mono's WCF client can't read ("Raw")
            Assert.All(m_Messages.Where(m => !m.Contains(dead)), m => Assert.Contains("downloading XML metadata", m));
        }

        [Fact]
        public void A_structured_query_may_group_its_constraints_in_parentheses()
        {
            // the grammar the query box checks its text with, on the fields a server lists
            var type = typeof(Ixritra.PELNELIA.GX.Seeker.SeekerMainForm).Assembly.GetType("Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses.StructuredQueryGrammer");
            // The grammar type is internal, so it is created by name. Its constructor takes the
            // names of the fields a query may use, each with its type.
            var grammar = (Irony.Parsing.Grammar)Activator.CreateInstance(type, new Dictionary<string, string> { { "title", "string" }, { "year", "number" } });
            var parser = new Irony.Parsing.Parser(new Irony.Parsing.LanguageData(grammar));

            // A flat AND of two conditions parses without errors.
            Assert.False(parser.Parse("title Contains \"mag\" AND year > 2000").HasErrors());
            // A parenthesised OR group joined by AND also parses without errors.
            Assert.False(parser.Parse("(title Contains \"mag\" OR title Contains \"grav\") AND year > 2000").HasErrors());
        }

        [Fact]
        public void A_saved_search_loads_back_with_its_metadata_query()
        {
            // The .smqy file lives in the test's folder.
            var file = new Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses.SearchFileInfo(Path.Combine(m_Dir, "gold.smqy"));
            var saved = new Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses.SearchFile
            {
                SearchText = "gold",
                DapMetadataQueryXml = "<structured_query><condition field=\"year\" operator=\"&gt;\" value=\"2000\"/></structured_query>",
                DapMetadataQueryText = "year > 2000"
            };
            // Save and Load must round-trip the search text, the query's XML and its text form.
            saved.Save(file, false, false);

            var loaded = new Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses.SearchFile();
            // Load takes a path, so the full name of the info's file is passed.
            loaded.Load(file.FileInfo.FullName);
            Assert.Equal("gold", loaded.SearchText);
            Assert.Equal(saved.DapMetadataQueryXml, loaded.DapMetadataQueryXml);
            Assert.Equal("year > 2000", loaded.DapMetadataQueryText);
        }

        [Fact]
        public void A_download_asks_before_it_overwrites_the_file_its_name_is_saved_to()
        {
            // a dataset name with a character that is no part of a file name: saved as "TMI_RTP.grd"
            File.WriteAllText(Path.Combine(m_Dir, "TMI_RTP.grd"), "kept");
            // Download and the types it needs are internal to the seeker assembly, so they are
            // reached by name.
            var seeker = typeof(Ixritra.PELNELIA.GX.Seeker.SeekerMainForm).Assembly;
            var type = seeker.GetType("Ixritra.PELNELIA.GX.Seeker.FindDataControl.Extract.Download");
            // The selected-datasets type is built at run time as SortedList<string, Tuple<Dataset,
            // Server, DatasetOptions>>, because two of its type arguments are internal.
            var selected = typeof(SortedList<,>).MakeGenericType(typeof(string), typeof(Tuple<,,>).MakeGenericType(
                seeker.GetType("Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset"), seeker.GetType("Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses.Server"), typeof(Ixritra.PELNELIA.GX.Seeker.Extract.DatasetOptions)));
            // Built through the non-public constructor with a null first argument, an empty
            // bounding box and an empty selection.
            object download = Activator.CreateInstance(type, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null,
                new object[] { null, new Ixritra.PELNELIA.GX.Classes.BoundingBox(), Activator.CreateInstance(selected) }, null);
            var asked = new List<string>();
            var timer = new Timer { Interval = 250 };
            // On each tick, every visible form is treated as the overwrite question: its message
            // is recorded and No is clicked.
            timer.Tick += (s, e) =>
            {
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    asked.Add(Find<Label>(dialog, "labelMessage").Text);
                    Find<Button>(dialog, "buttonNo").PerformClick();
                }
            };
            timer.Start();
            try
            {
                // CheckForDuplicateFiles is private. Given the name TMI/RTP in m_Dir and the .grd
                // extension, it finds TMI_RTP.grd already there and asks before overwriting.
                object answer = type.GetMethod("CheckForDuplicateFiles", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(download, new object[] { new Ixritra.PELNELIA.GX.Seeker.Extract.DatasetOptions("TMI/RTP", m_Dir), ".grd" });
                // The returned value's string form matches the button that was clicked.
                Assert.Equal("No", answer.ToString());
            }
            finally
            {
                timer.Dispose();
            }
            // Exactly one question is asked, and No leaves the file with its old text.
            Assert.Single(asked);
            Assert.Equal("kept", File.ReadAllText(Path.Combine(m_Dir, "TMI_RTP.grd")));
        }

        /// <summary>A catalog connection that answers only its type: a catalog on this computer.</summary>
        sealed class LocalConnection : System.Runtime.Remoting.Proxies.RealProxy
        {
            /// <summary>
            /// GetTransparentProxy returns an object of the connection interface, and every call on
            /// it comes to Invoke.
            /// </summary>
            public LocalConnection() : base(typeof(Ixritra.PELNELIA.GX.Connection.ICatalogConnection)) { }

            public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg)
            {
                var call = (System.Runtime.Remoting.Messaging.IMethodCallMessage)msg;
                // The Type getter answers Local; every other member returns null, with no out
                // arguments.
                return new System.Runtime.Remoting.Messaging.ReturnMessage(call.MethodName == "get_Type" ? (object)Ixritra.PELNELIA.GX.Connection.CatalogType.Local : null, null, 0, null, call);
            }
        }

        [Fact]
        public void A_grid_from_a_local_catalog_is_saved_in_the_folder_chosen()
        {
            // The link holds the dataset name and the proxy, so its connection reports a local
            // catalog.
            var link = new Ixritra.GX.DappleGetData.DatasetServerLink("grid", (Ixritra.PELNELIA.GX.Connection.ICatalogConnection)new LocalConnection().GetTransparentProxy());
            // DownloadGrid is internal. Its first constructor is invoked with link, null, 0.0, the
            // target, false, and the value 0 of its sixth parameter's enum type.
            var constructor = typeof(Ixritra.PELNELIA.GX.Seeker.SeekerMainForm).Assembly.GetType("Ixritra.GX.DappleGetData.FileConnectors.DownloadGrid")
                .GetConstructors(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)[0];
            string target = Path.Combine(m_Dir, "chosen", "survey.grd");
            var grid = (Ixritra.GX.DappleGetData.FileConnectors.IDownloadOperation)constructor.Invoke(new object[] { link, null, 0.0, target, false, Enum.ToObject(constructor.GetParameters()[5].ParameterType, 0) });

            // For a local catalog, Filename is the target path exactly as given.
            Assert.Equal(target, grid.Filename);
        }

        [Fact]
        public void A_picture_missing_in_its_format_is_found_in_another_beside_it()
        {
            string folder = Path.Combine(m_Dir, "pictures");
            Directory.CreateDirectory(folder);
            // Only the png exists beside the requested path.
            File.WriteAllText(Path.Combine(folder, "photo.png"), "png");
            // The method is public and static on an internal class, so it is reached by reflection
            // and invoked with a null target.
            var check = typeof(Ixritra.PELNELIA.GX.Seeker.SeekerMainForm).Assembly.GetType("Ixritra.GX.DappleGetData.FileConnectors.OpenPictureInOasisMontaj").GetMethod("CheckForDifferentTypeOfFile");

            // Asked for photo.tif, it returns the path of the png file beside it.
            Assert.Equal(Path.Combine(folder, "photo.png"), check.Invoke(null, new object[] { Path.Combine(folder, "photo.tif") }));
        }

        [Fact]
        public void A_server_address_keeps_the_scheme_it_is_given()
        {
            var url = typeof(Ixritra.PELNELIA.GX.Seeker.SeekerMainForm).Assembly.GetType("Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses.Url");
            // The overload is chosen by the runtime types of the arguments, so a string alone and
            // a string with a bool reach different overloads.
            Func<object[], string> ensure = args => (string)url.GetMethod("EnsureBeginsWithHTTP", args.Select(a => a.GetType()).ToArray()).Invoke(null, args);

            Assert.Equal("http://dap.example.org", ensure(new object[] { "dap.example.org" }));
            Assert.Equal("https://dap.example.org", ensure(new object[] { "dap.example.org", true }));
            // An address that already has a scheme keeps it, whatever the flag says.
            Assert.Equal("https://dap.example.org", ensure(new object[] { "https://dap.example.org" }));
            Assert.Equal("http://dap.example.org", ensure(new object[] { "http://dap.example.org", true }));
        }
    }
}
