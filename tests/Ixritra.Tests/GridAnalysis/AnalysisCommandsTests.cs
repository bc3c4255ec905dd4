/*
 * Runs the grid analysis and porphyry commands from GridAnalysis.dll and Porphyry.dll through the
 * shared GX session. RunGx sets the interactive flag and passes "dll(entry;Run)" with
 * group.name=value settings to RunCommand, whose true result the asserts treat as failure. Success
 * shows in the outputs the command adds to the project, listed by Documents, and in parameters it
 * leaves in CSYS for follow-up tools. Tests that set CELLMODE to 0 put it back to 1 in a finally
 * block, because session parameters outlast a test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GeoEngine.Core.GXNet;
using Ixritra.Tests.Shared;
using Xunit;

namespace Ixritra.Tests.GridAnalysis
{
    /// <summary>
    /// The grid analysis and porphyry GX commands as the desktop host runs them: a GX
    /// session, the parameters set, GXNetBridge.RunGx. The analyses are the native stand-in's (it
    /// answers success); a command that reached its native call adds the outputs it named to the
    /// project. The GX session and open forms are one per process: run this area in a test process
    /// of its own.
    /// </summary>
    public class AnalysisCommandsTests : GxSessionTest
    {
        /// <summary>
        /// xUnit runs the constructor before each test, so every test starts from this grid and an
        /// empty in.gdb.
        /// </summary>
        public AnalysisCommandsTests() : base("GATests")
        {
            // 12 x 10 cells of 10 m
            var lines = new List<string> { "12 10 0 0 10 10" };
            // Each value is sin(column / 3) + cos(row / 2.5), written with three decimals in the
            // invariant culture. The grid therefore parses the same in any culture and lies
            // between -2 and 2; cell (0, 0) is 0 + 1 = 1.000.
            for (int r = 0; r < 10; r++)
                lines.Add(string.Join(" ", Enumerable.Range(0, 12).Select(c => (Math.Sin(c / 3.0) + Math.Cos(r / 2.5)).ToString("0.000", System.Globalization.CultureInfo.InvariantCulture))));
            File.WriteAllLines("mag.grd", lines);
            File.WriteAllText("in.gdb", "");
        }

        /// <summary>
        /// The ";Run" entry point is added here, so callers give the class alone; interactive 0
        /// runs in batch and 1 opens the form.
        /// </summary>
        bool RunGx(string dll, string entry, int interactive, params string[] settings)
        {
            CSYS.SetInteractive(interactive);
            return RunCommand(Tool(dll) + "(" + entry + ";Run)", settings);
        }

        /// <summary>
        /// Lists the project's documents of one type, with null passed where the outputs are grids
        /// or databases. The names CPROJ writes into a VV are copied out one by one.
        /// </summary>
        static List<string> Documents(string type)
        {
            var vv = CVV.Create(-256, 0);
            Ixritra.Desktop.GXNet.CPROJ.iListDocuments(vv, type);
            var list = new List<string>();
            for (int i = 0; i < vv.iLength(); i++)
            {
                string s = "";
                vv.IGetString(i, ref s);
                list.Add(s);
            }
            return list;
        }

        [Fact]
        public void A_grid_analysis_form_opens_and_its_run_reaches_the_analysis_with_the_paths_given()
        {
            // The title returned shows which form opened before OK was pressed.
            string title = WithFormAccepted(() =>
                Assert.False(RunGx("GridAnalysis.dll", "GridAnalysis.AmpThresh", 1,
                    "NMSTHRESH.INPUTFILE=mag.grd", "NMSTHRESH.OUTPUTFILE=ridges.grd", "NMSTHRESH.THRESH=0.5"), Errors()));

            Assert.Equal("Amplitude Thresholding", title);
            // The added grid is named relative to the project, as "./ridges.grd".
            Assert.Contains("./ridges.grd", Documents("Grid"));
            string skeleton = "";
            // The command leaves THINNINGGX.OUTPUTFILE set from the output name: ridges plus
            // "_SKEL", as a database.
            CSYS.GtString("THINNINGGX", "OUTPUTFILE", ref skeleton);
            Assert.Equal("./ridges_SKEL.gdb", skeleton);
        }

        [Fact]
        public void Amplitude_thresholding_reads_statistics_of_an_existing_grid_only_and_reports_no_failure_once_its_grid_is_added()
        {
            Exception typing = null;
            // Console output is captured so that a message the command writes there can be
            // checked. The finally puts the console back for later tests.
            TextWriter console = Console.Out;
            var output = new StringWriter();
            try
            {
                Console.SetOut(output);
                WithFormAccepted(() =>
                    Assert.False(RunGx("GridAnalysis.dll", "GridAnalysis.AmpThresh", 1,
                        "NMSTHRESH.INPUTFILE=mag.grd", "NMSTHRESH.OUTPUTFILE=ridges.grd", "NMSTHRESH.THRESH=0.5"), Errors()),
                    form =>
                    {
                        // the statistics show once the form is tall; the path is typed letter by letter
                        var input = (Ixritra.GX.Controls.FileEditControl)form.Controls.Find("inputFileControl", true)[0];
                        form.Height = 400;
                        try { input.SetFilePath("ma"); } catch (Exception e) { typing = e; }
                        input.SetFilePath("mag.grd");
                    });
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.Null(typing);
            Assert.Contains("./ridges.grd", Documents("Grid"));
            // No failure to add the output grid is printed, and the grid is in the project.
            Assert.DoesNotContain("Unable to add output grid", output.ToString());
        }

        /// <summary>
        /// A grid in degrees (cells below one unit) with the windows given in metres: one cell is
        /// taken as the scale, the unit conversions don't divide by zero.
        /// </summary>
        [Theory]
        [InlineData("GridAnalysis.dll", "GridAnalysis.DRC", "DRCGX", "WAVESTART=10 WAVEEND=10 WAVESUB=1", "./out_10.grd")]
        [InlineData("GridAnalysis.dll", "GridAnalysis.Entropy", "ENTROPYGX", "FILTERSIZE=3 BINS=8", "./out.grd")]
        [InlineData("GridAnalysis.dll", "GridAnalysis.PhaseSymmetry", "PHASESYMGX", "MINSIZE=3", "./out.grd")]
        [InlineData("Porphyry.dll", "Porphyry.ACT", "MCTGX", "STARTRAD=1 ENDRAD=3 RADINC=1", "./out.grd")]
        [InlineData("Porphyry.dll", "Porphyry.CFT", "RSTGX", "STARTRAD=1 ENDRAD=3 RADINC=1", "./out.grd")]
        [InlineData("Porphyry.dll", "Porphyry.CPD", "THRESHGX", "EXCLUDERAD=2 STARTTHRESH=1", "./out_t1.gdb")]
        public void A_grid_in_degrees_runs_with_its_windows_in_metres(string dll, string entry, string group, string settings, string document)
        {
            // The same values as mag.grd under a header with origin 140, -30 and cells of 0.5,
            // below one unit.
            File.WriteAllLines("deg.grd", new[] { "12 10 140 -30 0.5 0.5" }.Concat(File.ReadLines("mag.grd").Skip(1)));
            // CELLMODE=0 gives the windows in metres. The output name takes the extension of the
            // expected document, .grd or .gdb.
            var all = new List<string> { group + ".INPUTFILE=deg.grd", group + ".OUTPUTFILE=out" + Path.GetExtension(document), group + ".CELLMODE=0" };
            // Each space-separated setting is prefixed with the group, as in "DRCGX.WAVESTART=10".
            all.AddRange(settings.Split(' ').Select(s => group + "." + s));

            try
            {
                Assert.False(RunGx(dll, entry, 0, all.ToArray()), Errors());
                // The expected names carry what each command adds: "_10" for the DRC wave of 10,
                // and "_t1" for the CPD threshold of 1.
                Assert.Contains(document, Documents(null));
            }
            finally
            {
                // CELLMODE is set back to 1 because the session parameters outlast the test.
                CSYS.SetInt(group, "CELLMODE", 1);
            }
        }

        [Fact]
        public void Boundary_tracing_keeps_the_weights_given()
        {
            Assert.False(RunGx("Porphyry.dll", "Porphyry.BT", 0,
                "SNAKEGX.ENERGYINPUTFILE=mag.grd", "SNAKEGX.CENTREINPUTFILE=in.gdb", "SNAKEGX.OUTPUTFILE=bounds.ply",
                "SNAKEGX.OUTPUTMAP=0", "SNAKEGX.ALPHA=0.29", "SNAKEGX.BETA=0.57", "SNAKEGX.GAMMA=0.58"), Errors());

            // The weights read back after the run are the ones set, each unchanged.
            Assert.Equal(new[] { 0.29, 0.57, 0.58 }, new[] { "ALPHA", "BETA", "GAMMA" }.Select(p => CSYS.rGetReal("SNAKEGX", p)));
        }

        [Fact]
        public void A_window_wider_than_the_grid_is_refused_before_the_analysis()
        {
            // A window of 20 on a grid of 12 x 10 cells is refused, and the message bounds it at
            // 10, the grid's row count.
            Assert.True(RunGx("GridAnalysis.dll", "GridAnalysis.OE", 0,
                "ORIENTENTGX.INPUTFILE=mag.grd", "ORIENTENTGX.GDBFILE=in.gdb", "ORIENTENTGX.OUTPUTFILE=oe.grd", "ORIENTENTGX.WINSIZE=20"));

            Assert.Contains("An integer in the range 3 < 10 is required", Errors());
            // The refusal comes before the analysis, so no output is added.
            Assert.DoesNotContain("./oe.grd", Documents("Grid"));
        }

        /// <summary>
        /// A grid of 12.5 m cells with the window given in metres: the scale keeps its half metre,
        /// so the widest window is just under 10 cells of 12.5 m (125 m), not of 12 m.
        /// </summary>
        [Fact]
        public void A_window_in_metres_is_bounded_by_the_cell_size_of_the_grid_as_it_is()
        {
            File.WriteAllLines("half.grd", new[] { "12 10 0 0 12.5 12.5" }.Concat(File.ReadLines("mag.grd").Skip(1)));
            try
            {
                // Worked: 122 m over cells of 12.5 m is 9.76 cells, under 10, so the run goes
                // ahead. Over cells of 12 m it would be 10.17 cells.
                Assert.False(RunGx("GridAnalysis.dll", "GridAnalysis.OE", 0,
                    "ORIENTENTGX.INPUTFILE=half.grd", "ORIENTENTGX.GDBFILE=in.gdb", "ORIENTENTGX.OUTPUTFILE=oe_half.grd",
                    "ORIENTENTGX.CELLMODE=0", "ORIENTENTGX.WINSIZE=122"), Errors());
                Assert.Contains("./oe_half.grd", Documents("Grid"));
            }
            finally
            {
                CSYS.SetInt("ORIENTENTGX", "CELLMODE", 1);
            }
        }

        [Fact]
        public void Central_peak_detection_writes_one_database_a_threshold_step()
        {
            Assert.False(RunGx("Porphyry.dll", "Porphyry.CPD", 0,
                "THRESHGX.INPUTFILE=mag.grd", "THRESHGX.OUTPUTFILE=peaks.gdb", "THRESHGX.EXCLUDERAD=3",
                "THRESHGX.RANGETHRESH=1", "THRESHGX.STARTTHRESH=1", "THRESHGX.ENDTHRESH=5", "THRESHGX.THRESHINC=2"), Errors());

            // Thresholds from 1 to 5 in steps of 2 give 1, 3 and 5. Each gets its own database
            // named with "_t" and the threshold, listed in that order.
            Assert.Equal(new[] { "./peaks_t1.gdb", "./peaks_t3.gdb", "./peaks_t5.gdb" }, Documents("Database").Where(d => d.Contains("peaks")));
            string bounds = "";
            CSYS.GtString("SNAKEGX", "OUTPUTFILE", ref bounds);
            // Boundary tracing is left set to the first threshold's output, with "_BOUNDS" before
            // the threshold suffix and .ply as the extension.
            Assert.Equal("./peaks_BOUNDS_t1.ply", bounds);
        }

        [Fact]
        public void Central_peak_detection_from_its_form_takes_the_threshold_range_clicked()
        {
            // The size of the range control while the form is up, checked after the run.
            System.Drawing.Size shown = System.Drawing.Size.Empty;
            using (var timer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                // Ticks run while the form's message loop pumps. Each tick looks for a visible
                // form with an OK button and does nothing until one is shown.
                timer.Tick += (s, e) =>
                {
                    var form = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(f => f.Visible && f.AcceptButton != null);
                    if (form == null) return;
                    // Stopped first so that the clicks happen only once.
                    timer.Stop();
                    var range = form.Controls.Find("rangeThresh", true)[0];
                    shown = range.Size;
                    // The first radio button of the range control is clicked and then OK; the
                    // three databases below show the range that was taken.
                    range.Controls.OfType<System.Windows.Forms.RadioButton>().First().PerformClick();
                    ((System.Windows.Forms.Button)form.AcceptButton).PerformClick();
                };
                timer.Start();
                Assert.False(RunGx("Porphyry.dll", "Porphyry.CPD", 1,
                    "THRESHGX.INPUTFILE=mag.grd", "THRESHGX.OUTPUTFILE=peaks.gdb", "THRESHGX.EXCLUDERAD=3",
                    "THRESHGX.STARTTHRESH=1", "THRESHGX.ENDTHRESH=5", "THRESHGX.THRESHINC=2"), Errors());
            }

            // A zero size would mean the range control was not laid out visibly.
            Assert.True(shown.Width > 0 && shown.Height > 0, "the Range button is " + shown);
            Assert.Equal(new[] { "./peaks_t1.gdb", "./peaks_t3.gdb", "./peaks_t5.gdb" }, Documents("Database").Where(d => d.Contains("peaks")));
        }
    }
}
