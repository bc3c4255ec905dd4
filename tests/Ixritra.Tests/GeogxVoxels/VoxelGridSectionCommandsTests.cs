/*
 * Runs grid, voxel and section GX commands through one shared GX session and checks what they
 * leave behind. Each RunGx sets the interactive flag on CSYS, then hands "geogxnet.dll(entry)" and
 * its name=value settings to RunCommand from GxSessionTest. The asserts read RunCommand's result
 * as true when the run fails. Results are read from the output files, from the messages gathered
 * by Errors(), or from parameters CSYS holds after the run. Runs that open a form go through
 * WithFormAccepted or a WinForms timer that closes open forms, so no test waits on a dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GeoEngine.Core.GXNet;
using Ixritra.Tests.Shared;
using Xunit;

namespace Ixritra.Tests.GeogxVoxels
{
    /// <summary>
    /// geogxnet's grid, voxel and section GX commands as the desktop host runs them (a GX session,
    /// the parameters set, GXNetBridge.RunGx) in batch mode, on grids and voxels in the GX API
    /// stand-in's plain text forms. The GX session is one per process.
    /// </summary>
    public class VoxelGridSectionCommandsTests : GxSessionTest
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so both inputs are rewritten before every
        /// test. A test that changes one, as the VoxStat modify step does, still leaves the next
        /// test the original.
        /// </summary>
        public VoxelGridSectionCommandsTests() : base("VoxTests")
        {
            // A grid in plain text: the header is columns, rows, x and y origin, then x and y cell
            // size, as the master grid's "4 2 0 0 1 1" shows. Then comes one line per row, with
            // "*" for a dummy. Here that is 3 x 2 cells of 10 at (100, 200), with the middle of
            // the second row a dummy.
            File.WriteAllLines("mag.grd", new[] { "3 2 100 200 10 10", "1 2 3", "4 * 6" });
            // A voxel in plain text: the header is the x, y and z counts, the x, y and z origin
            // and the three cell sizes. Then comes one line per z layer holding its x by y values.
            // Here that is 3 x 1 x 2 cells of 10, 10 and 5, with one dummy in the second layer.
            File.WriteAllLines("in.ixritra_voxel", new[] { "3 1 2 0 0 0 10 10 5", "0 3 6", "* 3 6" });
        }

        /// <summary>
        /// Batch form: interactive 0, so no form opens.
        /// </summary>
        bool RunGx(string entry, params string[] settings)
        {
            return RunGx(0, entry, settings);
        }

        /// <summary>
        /// The interactive flag is session-wide state, so each call sets it rather than relying on
        /// what an earlier run left; 1 opens the command's form.
        /// </summary>
        bool RunGx(int interactive, string entry, params string[] settings)
        {
            CSYS.SetInteractive(interactive);
            return RunCommand(Tool("geogxnet.dll") + "(" + entry + ")", settings);
        }

        [Fact]
        public void Grid_commands_write_a_constant_grid_and_an_expanded_grid()
        {
            // With no origin or cell size given, the master grid gets origin 0 0 and cells of 1,
            // and every cell gets the constant.
            Assert.False(RunGx("Ixritra.GX.GridUtils.MasterGrid;Run", "MASTER_GRID.NX_INT=4", "MASTER_GRID.NY_INT=2",
                "MASTER_GRID.CONSTANT_DVALUE=2.5", "MASTER_GRID.OUPUT_GRID=master.grd"), Errors());
            Assert.Equal(new[] { "4 2 0 0 1 1", "2.5 2.5 2.5 2.5", "2.5 2.5 2.5 2.5" }, File.ReadAllLines("master.grd"));

            // square, at least 100 % larger: 6 x 6, the input in the middle, the origin moved by the cells added
            Assert.False(RunGx("Ixritra.GX.GridUtils.GridExpand;Run", "GRIDXPND.GRDIN=mag.grd", "GRIDXPND.GRDOUT=big.grd",
                "GRIDXPND.MINPER=100", "GRIDXPND.SHAPE=SQUARE"), Errors());
            // Worked: 3 columns doubled give 6, and the square shape makes the rows 6 too. One
            // column goes before the input and two after, so x0 is 100 - 10 = 90. Two rows go
            // before and two after, so y0 is 200 - 2 x 10 = 180.
            var big = File.ReadAllLines("big.grd");
            Assert.Equal("6 6 90 180 10 10", big[0]);
            // big[3] and big[4] are rows 2 and 3 of the new grid: the two input rows, with their
            // dummy kept and dummies filling the added columns.
            Assert.Equal("* 1 2 3 * *", big[3]);
            Assert.Equal("* 4 * 6 * *", big[4]);

            // a grid file that can't be read: the run fails (a message box, closed here, is no answer in batch)
            File.WriteAllText("bad.grd", "not a grid");
            // The timer ticks on the UI thread while the message box runs its own message loop, so
            // the box gets closed and RunGx can return. Disposing the timer at the end of the
            // block stops it.
            using (var close = new System.Windows.Forms.Timer { Interval = 300 })
            {
                // OpenForms is copied with ToArray first, because closing a form takes it out of
                // the collection being walked.
                close.Tick += delegate { foreach (var f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray()) f.Close(); };
                close.Start();
                Assert.True(RunGx("Ixritra.GX.GridUtils.GridExpand;Run", "GRIDXPND.GRDIN=bad.grd", "GRIDXPND.GRDOUT=bad_big.grd",
                    "GRIDXPND.MINPER=100", "GRIDXPND.SHAPE=SQUARE"));
            }
            // A failed read writes no output grid.
            Assert.False(File.Exists("bad_big.grd"));
        }

        [Fact]
        public void Wet_look_shading_colours_the_grid_with_the_hsvc_table()
        {
            // Shadow on with shading type 1 makes the command look for hsvc.tbl. Without the file
            // the run fails, and the error names the file in quotes.
            string[] settings = { "GRIDIMG1.GRID=mag.grd", "GRIDIMG1.SHADOW=1", "GRIDIMG1.SHADING_TYPE=1" };
            Assert.True(RunGx("Ixritra.GX.GridUtils.DisplayGrid;Run", settings));
            Assert.Contains("\"hsvc.tbl\"", Errors());

            // with the colour table here, the run goes on past it (to the map and the grey shading table)
            File.WriteAllText("hsvc.tbl", "");
            // The errors are cleared so that the DoesNotContain below sees only this run's
            // messages, not the first run's.
            CSYS.iClearErrAP();
            Assert.True(RunGx("Ixritra.GX.GridUtils.DisplayGrid;Run", settings));
            Assert.DoesNotContain("\"hsvc.tbl\"", Errors());
        }

        [Fact]
        public void The_grid_expansion_form_opens_and_its_OK_runs_the_expansion()
        {
            // Interactive 1 opens the form; WithFormAccepted presses its OK and returns the form's
            // title.
            string title = WithFormAccepted(() =>
                Assert.False(RunGx(1, "Ixritra.GX.GridUtils.GridExpand;Run", "GRIDXPND.GRDIN=mag.grd", "GRIDXPND.GRDOUT=wide.grd",
                    "GRIDXPND.MINPER=50", "GRIDXPND.SHAPE=RECTANGLE"), Errors()));

            Assert.Equal("Grid Expand", title);
            // Worked: at least 50 % larger as a rectangle, 3 columns become 5 and 2 rows become 3.
            // x0 drops one cell to 90 while y0 stays 200, so the added row goes after the input.
            Assert.Equal("5 3 90 200 10 10", File.ReadLines("wide.grd").First());
        }

        [Fact]
        public void Voxel_commands_write_a_constant_voxel_a_smoothed_voxel_and_slice_grids()
        {
            // As with the master grid, the origin and cell sizes default to 0 and 1, and both z
            // layers hold 2 x 1 sevens.
            Assert.False(RunGx("Ixritra.GX.VoxUtils.MasterVoxel;Run", "MASTER_VOXEL.NX=2", "MASTER_VOXEL.NY=1", "MASTER_VOXEL.NZ=2",
                "MASTER_VOXEL.CONSTANT_VALUE=7", "MASTER_VOXEL.OUPUT_VOXEL=m.ixritra_voxel"), Errors());
            Assert.Equal(new[] { "2 1 2 0 0 0 1 1 1", "7 7", "7 7" }, File.ReadAllLines("m.ixritra_voxel"));

            // on the form's defaults (smoothing, one pass, dummies interpolated): each cell the mean of the valid cells around it
            Assert.False(RunGx("Ixritra.GX.VoxUtils.FilterVoxel;Run", "FILTERVOXEL.INPUT=in.ixritra_voxel",
                "FILTERVOXEL.OUTPUT=out.ixritra_voxel"), Errors());
            // Worked over the neighbouring cells in both layers: the first column takes 0, 3 and 3
            // for a mean of 2; the middle takes 0, 3, 6, 3 and 6 for 3.6; the last takes 3, 6, 3
            // and 6 for 4.5. The dummy gets the same window as the cell beside it in the first
            // layer, so both layers match.
            Assert.Equal(new[] { "3 1 2 0 0 0 10 10 5", "2 3.6 4.5", "2 3.6 4.5" }, File.ReadAllLines("out.ixritra_voxel"));

            // the slices at constant x from the second on: y along, z up
            File.WriteAllLines("colour.tbl", new[] { "0 0 255", "255 0 0" });
            // DIRECTION=0 cuts at constant x and STARTINDEX=1 skips index 0. Only x indices 1 and
            // 2 give files, named from the GRID prefix and the index, in OUTPUT_DIR.
            Assert.False(RunGx("Ixritra.GX.VoxUtils.VoxelToGrids;Run", "VOXEL_TO_GRIDS.VOXEL=in.ixritra_voxel", "VOXEL_TO_GRIDS.GRID=slice",
                "VOXEL_TO_GRIDS.OUTPUT_DIR=" + m_Dir, "VOXEL_TO_GRIDS.DIRECTION=0", "VOXEL_TO_GRIDS.STARTINDEX=1", "VOXEL_TO_GRIDS.INTERP=N",
                "VOXEL_TO_GRIDS.DISPLAY=X", "VOXEL_TO_GRIDS.COLOUR_TABLE=colour.tbl"), Errors());
            Assert.False(File.Exists("slice_0.grd"));
            // Each slice is ny by nz, 1 x 2, with the y and z cell sizes 10 and 5 and a zero
            // origin. It holds one value per z layer: 3 and 3 from x index 1, 6 and 6 from x index
            // 2.
            Assert.Equal(new[] { "1 2 0 0 10 5", "3", "3" }, File.ReadAllLines("slice_1.grd"));
            Assert.Equal(new[] { "1 2 0 0 10 5", "6", "6" }, File.ReadAllLines("slice_2.grd"));
        }

        [Fact]
        public void Voxel_statistics_write_the_voxel_report_once_asked_and_a_modified_location_is_kept()
        {
            // The report's lines sit at fixed positions: index 2 names the voxel, 7 to 10 give the
            // type and counts, 15 to 18 the cell sizes and x origin, and 29 to 34 the item counts,
            // extremes, mean and standard deviation.
            Assert.False(RunGx("Ixritra.GX.VoxUtils.VoxStat;Run", "VOXSTAT.VOXEL=in.ixritra_voxel", "VOXSTAT.STATS=report.txt"), Errors());

            var report = File.ReadAllLines("report.txt");
            Assert.Equal("   Voxel File : in.ixritra_voxel", report[2]);
            Assert.Equal(new[] { "    Data Type : DOUBLE", "   X Elements : 3", "   Y Elements : 1", "   Z Elements : 2" }, report.Skip(7).Take(4));
            Assert.Equal(new[] { " X Cell Sizes : 10", " Y Cell Sizes : 10", " Z Cell Sizes : 5", "     X Origin : 0" }, report.Skip(15).Take(4));
            // 0 3 6 / * 3 6: five valid values, one dummy
            Assert.Equal(new[] { "  Valid Items : 5", "  Dummy Items : 1", "    Min Value : 0", "    Max Value : 6" }, report.Skip(29).Take(4));
            // Values are parsed after the colon with the invariant culture and compared to 6
            // decimal places; the mean is (0 + 3 + 6 + 3 + 6) / 5 = 3.6.
            Assert.Equal(3.6, double.Parse(report[33].Split(':')[1], System.Globalization.CultureInfo.InvariantCulture), 6);
            // The deviations from 3.6 square to 12.96, 0.36, 5.76, 0.36 and 5.76, which sum to
            // 25.2. Divided by 5 - 1 that is 6.3, so the report gives the sample standard
            // deviation.
            Assert.Equal(Math.Sqrt(6.3), double.Parse(report[34].Split(':')[1], System.Globalization.CultureInfo.InvariantCulture), 6);
            string stats = null;
            // After the run the STATS parameter reads back empty: the report name is not kept in
            // the session.
            CSYS.GtString("VOXSTAT", "STATS", ref stats);
            Assert.Equal("", stats);

            // the modify step writes the new origin and cell sizes to the voxel: the next report has them
            Assert.False(RunGx("Ixritra.GX.VoxUtils.VoxStat;Run", "VOXSTAT.VOXEL=in.ixritra_voxel", "VOXSTAT.MODIFYONLY=1", "VOXSTAT.X0=500",
                "VOXSTAT.DX=20", "VOXSTAT.DY=20", "VOXSTAT.DZ=5"), Errors());
            Assert.Equal(1, CSYS.iGetInt("VOXSTAT", "MODIFIED"));
            // A fresh report on the same file shows the new values, so the change reached the file
            // on disk.
            Assert.False(RunGx("Ixritra.GX.VoxUtils.VoxStat;Run", "VOXSTAT.VOXEL=in.ixritra_voxel", "VOXSTAT.STATS=report.txt"), Errors());
            Assert.Equal(new[] { " X Cell Sizes : 20", " Y Cell Sizes : 20", " Z Cell Sizes : 5", "     X Origin : 500" }, File.ReadAllLines("report.txt").Skip(15).Take(4));
        }

        [Fact]
        public void Section_tools_need_a_grid_or_a_section_view_and_store_the_exaggeration()
        {
            // With no GRID setting the command fails, naming the missing grid.
            Assert.True(RunGx("Ixritra.GX.GridUtils.SectionVerticalExaggeration;Run"));
            Assert.Contains("a grid must be specified for this GX.", Errors());

            // Cleared so the messages shown with the following asserts come only from later runs.
            CSYS.iClearErrAP();
            Assert.False(RunGx("Ixritra.GX.GridUtils.SectionVerticalExaggeration;Run", "SECTION_VERTICAL_EXAGGERATION.GRID=mag.grd"), Errors());
            // Nothing is stored with the grid yet, so the exaggeration is the default 1.
            Assert.Equal(1.0, CSYS.rGetReal("SECTION_VERTICAL_EXAGGERATION", "VERTICAL_EXAGGERATION"));

            // a value entered in the form is kept with the grid: the next run reads it back
            WithFormAccepted(() => Assert.False(RunGx(1, "Ixritra.GX.GridUtils.SectionVerticalExaggeration;Run", "SECTION_VERTICAL_EXAGGERATION.GRID=mag.grd"), Errors()),
                form => ((Ixritra.GX.Controls.EditRealControl)form.Controls.Find("verticalExaggeration", true)[0]).SetValue(3));
            // A batch run naming only the grid; afterwards the parameter holds the 3 entered in
            // the form.
            Assert.False(RunGx("Ixritra.GX.GridUtils.SectionVerticalExaggeration;Run", "SECTION_VERTICAL_EXAGGERATION.GRID=mag.grd"), Errors());
            Assert.Equal(3.0, CSYS.rGetReal("SECTION_VERTICAL_EXAGGERATION", "VERTICAL_EXAGGERATION"));

            // surrounds go only on maps that hold a section view
            File.WriteAllText("plan.map", "");
            // An empty plan.map holds no section view, so the surround is refused whatever the
            // scale.
            Assert.True(RunGx("Ixritra.GX.SectionTools.SectionSurround;Run", "SECTION_SURROUND.SECTION_SELECTION=plan.map", "SECTION_SURROUND.SCALE=10000"));
            Assert.Contains("The selected map does not contain a section view.", Errors());
        }

        [Fact]
        public void The_3D_PDF_export_numbers_the_new_file_past_the_existing_ones_of_an_upper_case_name()
        {
            // The view name that the export puts into the file name after the source's base name
            // and an underscore.
            CSYS.SetString("PDF3D", "3DVIEW", "View");
            File.WriteAllText("MAP_View.PDF", "");
            File.WriteAllText("MAP_View_1.PDF", "");
            // chosen is written by the worker thread and read only after Join has returned.
            string chosen = null;
            // The form is built and driven on a background thread. A search for a free name that
            // never ends is then cut off by the Join timeout without keeping the process alive.
            var choose = new System.Threading.Thread(() =>
            {
                using (var form = new Ixritra.GX.PDF3D.ExportToPDF3D())
                {
                    // The radio button, the file controls and the handler are not public, so they
                    // are reached by reflection with these flags.
                    var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                    Func<string, object> field = name => typeof(Ixritra.GX.PDF3D.ExportToPDF3D).GetField(name, flags).GetValue(form);
                    ((System.Windows.Forms.RadioButton)field("m_bExistingFile")).Checked = true;
                    ((Ixritra.GX.Controls.FileEditControl)field("m_sSourceFile")).DefaultValue = "MAP.PDF";
                    // Calls the source file's Modify handler as the control would; the handler
                    // picks the new file name from the source, the view and the files already
                    // there.
                    typeof(Ixritra.GX.PDF3D.ExportToPDF3D).GetMethod("m_sSourceFile_Modify", flags).Invoke(form, new object[] { null, EventArgs.Empty });
                    chosen = ((Ixritra.GX.Controls.FileEditControl)field("m_sNewPDFFile")).strFilePath();
                }
            }) { IsBackground = true };
            choose.Start();
            Assert.True(choose.Join(20000), "the search for a free file name did not end");
            // Worked: MAP.PDF with view View gives MAP_View.PDF, which is taken, then
            // MAP_View_1.PDF, also taken, so the name lands on MAP_View_2.PDF.
            Assert.Equal("MAP_View_2.PDF", Path.GetFileName(chosen));
        }

        [Fact]
        public void Extracting_a_crooked_section_trace_needs_a_crooked_section_view()
        {
            // The reference grid command succeeds in batch with only XINC set.
            Assert.False(RunGx("Ixritra.GX.CrookedSections.CrookedSectionReferenceGrid;Run", "CROOKEDSECTION_REFGRID.XINC=50"), Errors());

            File.WriteAllText("plan.map", "");
            // Loads the empty map by full path so the extract command finds a current map. The
            // UnLoad in finally removes it again with the same path, even when an assert fails.
            Ixritra.Desktop.GXNet.CEMAP.Load(Path.GetFullPath("plan.map"));
            try
            {
                // The map has no crooked section view, so the extract fails with the message
                // below.
                Assert.True(RunGx("Ixritra.GX.CrookedSections.ExtractCrookedSectionTraceToGDB;Run"));
                Assert.Contains("the current map does not contain any crooked section views.", Errors());
            }
            finally
            {
                Ixritra.Desktop.GXNet.CEMAP.UnLoad(Path.GetFullPath("plan.map"));
            }
        }

        [Fact]
        public void Saving_a_vector_voxel_to_a_map_in_batch_displays_it_as_a_vector_voxel()
        {
            File.WriteAllText("flow.ixritra_vectorvoxel", "");
            // the display step then needs a 3D view (none on the stand-in): what it is handed shows the path taken
            RunGx("Ixritra.GX.VoxUtils.SaveVoxToMap;Run", "SAVEVOXTOMAP.VOXEL=flow.ixritra_vectorvoxel", "SAVEVOXTOMAP.NEW=0",
                "SAVEVOXTOMAP.VIEWNAME=3D");
            string vectorVoxel = null, voxel = null;
            CSYS.GtString("DISPVECTORVOX", "VECTORVOXEL", ref vectorVoxel);
            CSYS.GtString("V3DVOX", "VOXEL", ref voxel);
            // The vector voxel display got the file name as given, while the plain voxel display
            // got nothing.
            Assert.Equal("flow.ixritra_vectorvoxel", vectorVoxel);
            Assert.Equal("", voxel);
        }

        [Fact]
        public void Inverting_a_voxel_into_its_own_file_is_refused()
        {
            // the output gets the voxel extension: "in" names the input
            Assert.True(RunGx("Ixritra.GX.VoxUtils.InvertVoxelZ;Run", "INVERT_VOXEL_Z.INPUT_VOXEL=in.ixritra_voxel", "INVERT_VOXEL_Z.OUTPUT_VOXEL=in"));
            Assert.Contains("the output voxel cannot be the same as the input voxel.", Errors());
        }

        [Fact]
        public void Merging_into_an_input_voxel_is_refused()
        {
            // A second input with the same 3 x 1 x 2 shape, origin and cell sizes as
            // in.ixritra_voxel.
            File.WriteAllLines("b.ixritra_voxel", new[] { "3 1 2 0 0 0 10 10 5", "1 1 1", "2 2 2" });
            // OUTPUT_VOXEL "b" takes the voxel extension and so names VOXEL2. Writing onto an
            // input is refused with the same message as the invert.
            Assert.True(RunGx("Ixritra.GX.VoxUtils.MergeVoxels;Run", "MERGE_VOXELS.VOXEL1=in.ixritra_voxel", "MERGE_VOXELS.VOXEL2=b.ixritra_voxel",
                "MERGE_VOXELS.OUTPUT_VOXEL=b"));
            Assert.Contains("the output voxel cannot be the same as the input voxel.", Errors());
        }

        [Fact]
        public void Saving_a_VOXI_document_as_itself_named_another_way_keeps_its_data_folder()
        {
            // A VOXI document with its data in a folder named after the document plus ".data".
            File.WriteAllText("model.voxi", "<voxi/>");
            Directory.CreateDirectory("model.voxi.data");
            File.WriteAllText(Path.Combine("model.voxi.data", "m.vox"), "1 2 3");
            // The destination names the same document by another path. The result is not asserted;
            // only the data's survival is checked.
            RunGx("Ixritra.GX.Voxi.VoxiFile;SaveAsNonInteractive", "VOXI_SAVE_AS.SOURCE_FILENAME=model.voxi",
                "VOXI_SAVE_AS.DEST_FILENAME=./model.voxi", "VOXI_SAVE_AS.DEEP_COPY=1");
            // The data file keeps its contents after the deep copy onto itself.
            Assert.Equal("1 2 3", File.ReadAllText(Path.Combine("model.voxi.data", "m.vox")));
        }

        [Fact]
        public void The_VOXI_grid_import_writes_its_constant_with_a_decimal_point_in_any_culture()
        {
            File.WriteAllLines("voxi.gdb", new[] { "LINE L1", "X Y Z", "0 0 7" });
            // The import runs with de-DE as the culture, whose decimal separator is a comma.
            Cultures.Run("de-DE", () =>
                Assert.False(RunGx("Ixritra.GX.Voxi.GridToVoxiInternalDatabase;Import", "VOXI_GRID_GDB_IMPORT.GRD=mag.grd",
                    "VOXI_GRID_GDB_IMPORT.GDB=" + Path.Combine(m_Dir, "voxi.gdb"), "VOXI_GRID_GDB_IMPORT.CONSTANT=2.5"), Errors()));
            string expression = null;
            // The expression left for the math expression builder must hold the constant with a
            // point, "C0 = 2.5", and not "2,5".
            CSYS.GtString("MATHEXPRESSIONBUILDER", "CHANNELINPUTBOX", ref expression);
            Assert.Equal("C0 = 2.5", expression);
        }
    }
}
