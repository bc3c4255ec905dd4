/*
 * Runs GX jobs the way a host does and checks what they leave behind. Each test puts parameters
 * into the per-process CSYS store and runs a command string through RunGx: a tool or C# source
 * path followed by "(Class;Method;...)". It then checks the store, the error list, files in m_Dir
 * or captured console output. The neural-network tests write three 12 x 10 grids and run the tool
 * interactively, with a timer pressing OK on its dialogs. Other tests call the bridge directly,
 * reach the network classes inside nn_cta by reflection, or start GXHost in a process of its own.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.Bridging;
using Ixritra.Tests.Shared;
using Xunit;

namespace Ixritra.Tests.GX
{
    /// <summary>
    /// The GX session (parameter store, error list) is one per process and the jobs write into the
    /// working folder, so these tests run alone, after the parallel ones.
    /// </summary>
    [CollectionDefinition("GX session", DisableParallelization = true)]
    public class GXSessionCollection
    {
    }

    /// <summary>
    /// GX jobs run as the desktop host runs them: a session on the API stand-in, the mode and the
    /// parameters set, then GXNetBridge.RunGx. The session's parameter store is one per process, so
    /// these tests run one after another.
    /// </summary>
    [Collection("GX session")]
    public class GXBridgeTests : GxSessionTest
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test. Clearing
        /// HELLO keeps a N or TWICE left by an earlier test from reaching the next one. The abort
        /// test needs N to be absent, and the cancel test needs TWICE to be absent.
        /// </summary>
        public GXBridgeTests() : base("GXTests")
        {
            CSYS.ClearGroup("HELLO");
        }

        /// <summary>
        /// RunCommand's result is true when the job failed. That is why successful runs are
        /// asserted with Assert.False and aborted or refused runs with Assert.True.
        /// </summary>
        bool RunGx(string command)
        {
            return RunCommand(command);
        }

        /// <summary>
        /// The header gives 12 columns, 10 rows, origin 0,0 and spacing 10. Each row calls z(c*10,
        /// r*10), so x runs 0..110 and y runs 0..90. The invariant culture keeps a decimal point
        /// even where the current culture uses a comma.
        /// </summary>
        static void Grid(string name, Func<int, int, double> z)
        {
            var lines = new List<string> { "12 10 0 0 10 10" };
            for (int r = 0; r < 10; r++)
                lines.Add(string.Join(" ", Enumerable.Range(0, 12).Select(c => z(c * 10, r * 10).ToString(System.Globalization.CultureInfo.InvariantCulture))));
            File.WriteAllLines(name, lines);
        }

        /// <summary>Does the user's part: presses OK on each dialog the GX shows.</summary>
        static Timer PressOk()
        {
            // A WinForms timer ticks through the thread's message loop, so it only fires while the
            // GX is pumping messages, for example while a modal dialog is open.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot, because clicking OK closes the form and would change
                // OpenForms during the loop.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    // Removing "&" turns a mnemonic caption such as "&OK" into "OK", and the
                    // comparison ignores case.
                    var ok = Buttons(form).FirstOrDefault(b => b.Visible && string.Equals(b.Text.Replace("&", ""), "OK", StringComparison.OrdinalIgnoreCase));
                    if (ok != null) ok.PerformClick();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// The search is depth-first and recursive, so it also finds buttons nested inside panels
        /// or group boxes.
        /// </summary>
        static IEnumerable<Button> Buttons(Control c)
        {
            foreach (Control child in c.Controls)
            {
                if (child is Button) yield return (Button)child;
                foreach (var b in Buttons(child)) yield return b;
            }
        }

        /// <summary>
        /// This helper sets up and runs the job that both neural-network tests share. It returns
        /// everything the tool wrote to the console.
        /// </summary>
        string RunNeuralNetworkJob(string group, string dll, string entry, string database)
        {
            Grid("mag.grd", (x, y) => Math.Sin(x / 30.0) + Math.Cos(y / 25.0));
            Grid("grav.grd", (x, y) => (x - 60) * (x - 60) / 3600.0 + (y - 50) * (y - 50) / 2500.0);
            // A node is 1 only when |x-60|<25 (x = 40..80, five columns) and |y-50|<20 (y =
            // 40..60, three rows). That makes 15 of the 120 nodes 1.
            Grid("target.grd", (x, y) => Math.Abs(x - 60) < 25 && Math.Abs(y - 50) < 20 ? 1 : 0);
            // Interactive mode makes the tool show its dialogs, which PressOk answers.
            CSYS.SetInteractive(1);
            CSYS.SetString(group, "NN_TRAIN_0", "mag.grd");
            CSYS.SetString(group, "NN_TRAIN_1", "grav.grd");
            CSYS.SetString(group, "NN_SIM_0", "mag.grd");
            CSYS.SetString(group, "NN_SIM_1", "grav.grd");
            CSYS.SetString(group, "NN_TARGET", "target.grd");
            CSYS.SetString(group, "NN_DB", database);
            var output = new StringWriter();
            var stdout = Console.Out;
            // Console output is redirected so the completion message can be asserted. The finally
            // block puts stdout back even when the assertion throws.
            Console.SetOut(output);
            try
            {
                // Disposing the timer stops it, so it can't press buttons during later tests.
                using (PressOk())
                    Assert.False(RunGx(Tool(dll) + "(" + entry + ";Run)"), Errors());
            }
            finally
            {
                Console.SetOut(stdout);
            }
            return output.ToString();
        }

        /// <summary>The output database holds the simulated channel at every node of the simulation grids.</summary>
        static void AssertSimulated(string database, string line)
        {
            string[] rows = File.ReadAllLines(database);
            Assert.Equal("LINE " + line, rows[0]);
            Assert.Equal("X Y NNsimCH", rows[1]);
            // The file has 12 x 10 = 120 node rows, plus the LINE row and the column-name row.
            Assert.Equal(2 + 120, rows.Length);
        }

        [Fact]
        public void Nn_cta_trains_on_the_grids_and_writes_its_settings()
        {
            // no output database named: the default name of the chosen network (LM) applies
            string output = RunNeuralNetworkJob("DUONN2", "nn_cta.dll", "Ixritra.DotNetTools.nn_cta", "");

            Assert.Contains("Neural network simulation has been completed successfully", output);
            AssertSimulated(Path.Combine(m_Dir, "LMNN_out"), "D0");
            string weight = "";
            CSYS.GtString("DUONN2", "NN_WEIGHT_0", ref weight);
            Assert.Equal("1", weight);
            Assert.Contains("numTrainGrids:       2", File.ReadAllText(Path.Combine(m_Dir, "NN_CTA_log.txt")));
        }

        [Fact]
        public void Nn_predtar_trains_on_the_grids_and_writes_its_settings()
        {
            string output = RunNeuralNetworkJob("DUONN", "nn_predtar.dll", "Ixritra.DotNetTools.nn_predtar", "nn.gdb");

            Assert.Contains("Neural network simulation has been completed successfully", output);
            AssertSimulated(Path.Combine(m_Dir, "nn.gdb"), "D");
            string algorithm = "";
            CSYS.GtString("DUONN", "NN_SELECT", ref algorithm);
            Assert.NotEqual("", algorithm);
        }

        /// <summary>The two tools' networks (FZN.cs, built into nn_cta), trained on a copy of the rows.</summary>
        static object Network(string name, double[,] train, double[] target, object tune)
        {
            // The network classes are looked up by name in nn_cta's assembly, here FCNN or LMNN.
            Type type = typeof(Ixritra.DotNetTools.nn_cta).Assembly.GetType("Ixritra.DotNetTools." + name);
            // The constructor is given a clone of the training rows. The same train array is
            // passed to both networks in the test, so a change made by one network's training
            // can't reach the other.
            object network = Activator.CreateInstance(type, train.Clone(), target, tune);
            type.GetMethod("Train").Invoke(network, null);
            return network;
        }

        static double[] Simulate(object network, double[,] test)
        {
            // The sample array is cloned too, so each call starts from the values the test wrote.
            return (double[])network.GetType().GetMethod("Simulate").Invoke(network, new[] { test.Clone() });
        }

        /// <summary>
        /// A trained network scores a sample alike alone or among others: samples are scaled as the
        /// training rows were. A network with fewer training rows than neighbours still scores.
        /// </summary>
        [Fact]
        public void Neural_networks_score_a_sample_alike_alone_or_in_a_batch()
        {
            var train = new double[,] { { 1, 10 }, { 2, 30 }, { 4, 20 }, { 5, 50 }, { 7, 40 }, { 8, 60 } };
            var target = new double[] { 0, 1, 0, 1, 0, 1 };
            // The two network types take different tune arguments: an int array for FCNN and four
            // doubles for LMNN.
            foreach (object network in new[] { Network("FCNN", train, target, new[] { 1 }), Network("LMNN", train, target, new double[] { 1, 1, 20, 0.001 }) })
            {
                double[] both = Simulate(network, new double[,] { { 3, 25 }, { 6, 45 } });
                // If samples were scaled by the batch, { 3, 25 } would score differently alone
                // than beside { 6, 45 }. The two scores are compared to 12 decimal places.
                Assert.Equal(both[0], Simulate(network, new double[,] { { 3, 25 } })[0], 12);
                Assert.Equal(both[1], Simulate(network, new double[,] { { 6, 45 } })[0], 12);
            }

            // This makes 3 training rows of 8 values, (r+1)(c+2)%7. For example r=0, c=0 gives 2,
            // and r=2, c=5 gives 21%7 = 0.
            var wide = new double[3, 8];
            for (int r = 0; r < 3; r++)
                for (int c = 0; c < 8; c++)
                    wide[r, c] = (r + 1) * (c + 2) % 7;
            // One sample in must give exactly one score out.
            Assert.Single(Simulate(Network("FCNN", wide, new double[] { 0, 1, 0 }, new[] { 1 }), new double[1, 8] { { 9, 9, 9, 9, 9, 9, 9, 9 } }));
        }

        [Fact]
        public unsafe void FindEntryPoints_lists_the_marked_methods_of_a_tool()
        {
            // The bridge fills this 4096-byte stack buffer, which UTF8ToString then reads.
            sbyte* buffer = stackalloc sbyte[4096];
            int result = m_Bridge.FindEntryPoints(m_Session.GeoGXHandle.ToPointer(), Tool("nn_cta.dll"), buffer, 4096);

            Assert.Equal(0, result);
            // The listing writes each entry point as "(Class;Method)" followed by "|".
            Assert.Equal("(Ixritra.DotNetTools.nn_cta;Run)|", GXNetBridge.UTF8ToString(buffer));
        }

        /// <summary>
        /// The job reads N from HELLO. It aborts when N is iDUMMY (not set), cancels when N is
        /// negative, and otherwise writes TWICE = 2n and TEXT = "n=" + n.
        /// </summary>
        const string HelloGX = @"
using GeoEngine.Core.GXNet;
namespace TestGX
{
    public class Hello
    {
        public Hello(System.IntPtr gx) { }
        [CGX("""")]
        public void Run()
        {
            int n = CSYS.iGetInt(""HELLO"", ""N"");
            if (n == CSYS.iDUMMY) CSYS.Abort(""No N was given"");
            if (n < 0) CSYS.Cancel();
            CSYS.SetInt(""HELLO"", ""TWICE"", 2 * n);
            CSYS.SetString(""HELLO"", ""TEXT"", ""n="" + n);
        }
    }
}";

        string Source(string name, string text)
        {
            string file = Path.Combine(m_Dir, name);
            File.WriteAllText(file, text);
            return file;
        }

        [Fact]
        public unsafe void A_cs_gx_is_compiled_on_the_fly_from_its_file_or_its_text_and_reads_and_writes_parameters()
        {
            CSYS.SetInteractive(0);
            // N is stored as the string "21" but read with iGetInt, and the job still sees 21,
            // giving TWICE = 42.
            CSYS.SetString("HELLO", "N", "21");

            Assert.False(RunGx(Source("hello.cs", HelloGX) + "(TestGX.Hello;Run;)"), Errors());

            Assert.Equal(42, CSYS.iGetInt("HELLO", "TWICE"));
            string text = "";
            CSYS.GtString("HELLO", "TEXT", ref text);
            Assert.Equal("n=21", text);

            // the source flag set: the strings are the source text itself
            CSYS.SetString("HELLO", "N", "5");
            bool bError = false;
            // Here the source text is passed in place of a file (one string, source flag true).
            // Failure comes back through bError, not a return value. With N = 5, TWICE becomes 10.
            m_Bridge.RunOnTheFlyGx(m_Session.GeoGXHandle.ToPointer(), null, new[] { HelloGX }, 1, "TestGX.Hello", "Run", true, &bError);
            Assert.False(bError, Errors());
            Assert.Equal(10, CSYS.iGetInt("HELLO", "TWICE"));
        }

        /// <summary>
        /// This job reads stored values as other types and then shows what GtString gives after the
        /// group has been cleared.
        /// </summary>
        const string StoreGX = @"
using GeoEngine.Core.GXNet;
namespace TestGX
{
    public class Store
    {
        [CGX]
        public void Run()
        {
            CSYS.SetInt(""RESULT"", ""TEXT_AS_INT"", CSYS.iGetInt(""STORE"", ""TEXT""));
            CSYS.SetInt(""RESULT"", ""TEXT_IS_REAL"", CSYS.iExistReal(""STORE"", ""TEXT""));
            CSYS.SetReal(""RESULT"", ""INT_AS_REAL"", CSYS.rGetReal(""STORE"", ""INT""));
            CSYS.ClearGroup(""STORE"");
            string text = ""old"";
            CSYS.GtString(""STORE"", ""TEXT"", ref text);
            CSYS.SetString(""RESULT"", ""CLEARED"", text);
        }
    }
}";

        [Fact]
        public void A_gx_reads_the_host_parameters_by_type_and_clears_a_group()
        {
            CSYS.SetString("STORE", "TEXT", "abc");
            CSYS.SetInt("STORE", "INT", 7);

            Assert.False(RunGx(Source("store.cs", StoreGX) + "(TestGX.Store;Run;)"), Errors());

            // "abc" read as an int gives iDUMMY and does not count as a real. The int 7 reads as
            // the real 7.0.
            Assert.Equal(CSYS.iDUMMY, CSYS.iGetInt("RESULT", "TEXT_AS_INT"));
            Assert.Equal(0, CSYS.iGetInt("RESULT", "TEXT_IS_REAL"));
            Assert.Equal(7.0, CSYS.rGetReal("RESULT", "INT_AS_REAL"));
            Assert.Equal(0, CSYS.iExistString("STORE", "TEXT"));
            string cleared = null;
            CSYS.GtString("RESULT", "CLEARED", ref cleared);
            // After ClearGroup, GtString overwrites the "old" default with "", rather than leaving
            // the default in place.
            Assert.Equal("", cleared);
        }

        [Fact]
        public void An_aborted_gx_reports_its_message_through_the_error_list()
        {
            CSYS.SetInteractive(0);

            // The constructor cleared HELLO, so N is missing and the job calls Abort.
            Assert.True(RunGx(Source("hello.cs", HelloGX) + "(TestGX.Hello;Run;)"));

            var errors = ErrorList();
            Assert.Single(errors);
            Assert.Contains("%1=TestGX.Hello.Run", errors[0]);
            // The error entry carries the class and method as %1 and the abort text as %2. The
            // expected text starts with a lower-case "no", while the source says "No".
            Assert.Contains("%2=no N was given", errors[0]);
        }

        [Fact]
        public void A_cancelled_gx_fails_without_an_error_message()
        {
            CSYS.SetInteractive(0);
            // A negative N makes the job call Cancel. The run reports failure, yet no error is
            // listed and TWICE is never written.
            CSYS.SetString("HELLO", "N", "-1");

            Assert.True(RunGx(Source("hello.cs", HelloGX) + "(TestGX.Hello;Run;)"));

            Assert.Equal(0, CSYS.iNumErrorsAP());
            Assert.Equal(0, CSYS.iExistInt("HELLO", "TWICE"));
        }

        [Fact]
        public void A_gx_that_does_not_compile_reports_the_compiler_error()
        {
            // The source has a syntax error in "int x = ;", so compiling it fails.
            string file = Source("broken.cs", "namespace TestGX { public class Broken { public void Run() { int x = ; } } }");

            Assert.True(RunGx(file + "(TestGX.Broken;Run;)"));

            var errors = ErrorList();
            Assert.Single(errors);
            Assert.StartsWith("OMDotNetBridge.dll(31850)", errors[0]);
            Assert.Contains("%2=1", errors[0]);
        }

        static int Host(out string output, params string[] args)
        {
            // Each argument is quoted so that a value containing spaces, such as
            // "Levenberg-Marquardt (LM)", stays one argument.
            var start = new ProcessStartInfo("mono", "\"" + Tool("GXHost.exe") + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (var process = Process.Start(start))
            {
                // Standard output is read to the end before WaitForExit, so a full pipe can't
                // leave the child waiting.
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        /// <summary>examples/GXHost as the README runs it, in a process of its own.</summary>
        [Fact]
        public void GXHost_takes_each_GROUP_PARAM_argument_as_a_parameter_and_lists_with_errors()
        {
            string output;
            // Each GROUP.PARAM=value argument is stored before the job runs. HELLO.N=21 produces
            // HELLO.TWICE=42 in the listing, and the exit code is 0.
            Assert.Equal(0, Host(out output, "-b", "HELLO.N=21", "HELLO.NOTE=Levenberg-Marquardt (LM)", Source("hello.cs", HelloGX) + "(TestGX.Hello;Run;)"));
            Assert.Contains("GXHost: done", output);
            Assert.Contains("HELLO.TWICE=42", output);

            // Listing a DLL that doesn't exist gives exit code 1 and an error line.
            Assert.Equal(1, Host(out output, "-list", Path.Combine(m_Dir, "missing.dll")));
            Assert.Contains("  error: ", output);
        }

        /// <summary>The resolver answers with the module path's assembly of the asked full name, and only with it.</summary>
        [Fact]
        public void The_assembly_resolver_gives_the_module_path_s_assembly_of_the_asked_name()
        {
            // The module path is set to the test directory, where the bridge assembly is found.
            GXNetBridge.g_VoxiModulePath = AppDomain.CurrentDomain.BaseDirectory;
            var bridge = typeof(GXNetBridge).Assembly;

            Assert.Equal(bridge.FullName, GXNetBridge.ResolveAssemblyEventHandler(null, new ResolveEventArgs(bridge.FullName))?.FullName);
            // The same name with another version is not resolved and gives null.
            Assert.Null(GXNetBridge.ResolveAssemblyEventHandler(null, new ResolveEventArgs("OMDotNetBridge, Version=9.9.9.9, Culture=neutral, PublicKeyToken=null")));
        }

        [Fact]
        public void A_command_without_qualifiers_is_refused()
        {
            // A tool path with no "(Class;Method)" part is refused, leaving exactly one error in
            // the list.
            Assert.True(RunGx(Tool("nn_cta.dll")));

            Assert.Contains("%2=missing qualifiers in command string", ErrorList().Single());
        }
    }
}
