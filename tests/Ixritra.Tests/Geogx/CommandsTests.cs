/*
 * Runs GX entries of geogxnet.dll through GeogxTest.RunGx, each test in a fresh temporary working
 * folder, so files named relatively land there. Interactive runs get an answer callback that acts
 * on the windows the GX opens. Batch runs pass parameters as "GROUP.NAME=value" strings and check
 * the returned error list, the files written and the values left in the session's parameter store.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using GeoEngine.Core.GXNet;
using Xunit;

namespace Ixritra.Tests.Geogx
{
    /// <summary>
    /// The Geogx collection disables parallel runs, since the GXs share the process-wide session.
    /// </summary>
    [Collection("Geogx")]
    public class CommandsTests : GeogxTest
    {
        [Fact]
        public void Every_dialog_GX_opens_its_window_in_interactive_mode()
        {
            // Each entry runs interactively; the answer closes whatever window appears.
            var dialogs = new[]
            {
                "(Ixritra.GX.ConvertVoxelToSegY;Run)", "(Ixritra.GX.ExportLeapfrogModel;Run)",
                "(Ixritra.GX.GMS2D.GMS2DFile;SaveAs)", "(Ixritra.GX.GMS3D.GMS3DFile;SaveAs)",
                "(Ixritra.GX.GEO3DV.ImportFrom3DVArcGIS;Run)", "(Ixritra.GX.ViewMeta.DatabaseMetaData;Run)",
                "(Ixritra.GX.ViewMeta.GMS3DMetaData;Run)", "(Ixritra.GX.ViewMeta.GridMetaData;Run)",
                "(Ixritra.GX.ViewMeta.MXDMetaData;Run)", "(Ixritra.GX.ViewMeta.MapMetaData;Run)",
                "(Ixritra.GX.ViewMeta.MetaDataChooser;Run)", "(Ixritra.GX.ViewMeta.SegyMetaData;Run)",
                "(Ixritra.GX.ViewMeta.VoxelMetaData;Run)", "(Ixritra.GX.ViewMeta.VoxiMetaData;Run)",
                "(Ixritra.GX.DBUtilities.ImportDAARC500;Run)", "(Ixritra.GX.UtilityForms.SelectZoneFile;Run)",
                "(Ixritra.GX.Project.SettingsGrid;Run)", "(Ixritra.GX.ImportLeapfrogModel;Run)",
                "(Ixritra.GX.ImportVulcanBlockModel;Run)", "(Ixritra.GX.Minesight.Minesight;Run)",
                "(Ixritra.GX.Micromine.Micromine;Run)", "(Ixritra.GX.GEO3DV.ImportFrom3DV;Run)",
            };
            var failed = new List<string>();
            foreach (string entry in dialogs)
            {
                bool opened = false;
                // Closing the window counts as a cancel, which RunGx reports as the single error
                // "cancelled"; a window that never opened or any other error is collected, so one
                // run lists every failing entry.
                var errors = RunGx(entry, true, f => { opened = true; f.Close(); });
                if (!opened || errors.Any(e => e != "cancelled")) failed.Add(entry + ": " + string.Join("; ", errors));
            }
            Assert.Empty(failed);
        }

        [Fact]
        public void The_grid_picker_reports_the_run_cancelled_when_its_Cancel_is_pressed()
        {
            // Press matches the button text with "&" removed.
            Assert.Equal(new[] { "cancelled" }, RunGx("(Ixritra.GX.GridUtils.OpenGrid;Run)", true, f => Press(f, "Cancel")));
        }

        [Fact]
        public void Micromine_looks_up_the_XYZ_columns_of_each_data_file_read_anew()
        {
            // fixed-width Micromine data files: a 40-character title, the column count, one 17-character
            // definition a column (name 10, type 1, width 3, precision 3), then the rows
            File.WriteAllLines("holes.dat", new[] { "holes".PadRight(40), "   4", "STRING    C  4  0",
                "EAST      N  8  1", "NORTH     N  8  1", "RL        N  8  1", "A      500.0  7000.0   300.0", "A      520.0  7010.0   290.0" });
            // None of this file's column names marks an X, Y or Z column.
            File.WriteAllLines("assays.dat", new[] { "assays".PadRight(40), "   4", "AU        N  8  1",
                "CU        N  8  1", "PB        N  8  1", "ZN        N  8  1", "     1.0     2.0     3.0     4.0" });
            double first = 0, second = 0;
            // Calls the reader class directly on an STA thread with its own session, not through
            // the bridge; both files are read by the same instance.
            OnStaThread(() =>
            {
                using (new Ixritra.Desktop.GXNet.CGX_NET("GeogxTests", "1.0", 0, 0, 0))
                using (var micromine = new Ixritra.GX.Micromine.Micromine())
                {
                    first = micromine.dMinX("holes.dat", -1);
                    second = micromine.dMinX("assays.dat", -1);
                }
            });
            // The smaller of the two east values, 500.0 and 520.0.
            Assert.Equal(500.0, first);
            // the second file has no X, Y or Z column: no extents, not those of its second column
            Assert.Equal(CSYS.rDUMMY, second);
        }

        [Fact]
        public void Gmsys_commands_close_models_and_save_only_interactively()
        {
            // In batch mode, CloseAll with nothing open reports no error, while CloseCurrent and
            // SaveAs each report exactly one error.
            Assert.Empty(RunGx("(Ixritra.GX.GMS3D.GMS3DTools;CloseAll)", false));
            Assert.Contains("no current model", Assert.Single(RunGx("(Ixritra.GX.GMS2D.GMS2DTools;CloseCurrent)", false)));
            Assert.Contains("must be run interactively", Assert.Single(RunGx("(Ixritra.GX.GMS3D.GMS3DFile;SaveAs)", false)));
        }

        [Fact]
        public void Menu_extensions_refuse_a_batch_run_with_that_reason_alone()
        {
            // the form is disposed before it knew where its settings go: nothing else is reported
            Assert.Contains("must be run interactively", Assert.Single(RunGx("(Ixritra.GX.Extensions.LoadUnload;Run)", false)));
        }

        [Fact]
        public void DAARC500_import_creates_the_new_database_and_hands_the_magnetometer_file_to_the_import()
        {
            // The data file given to the GX and a lowercase sibling holding values; the GX must
            // hand the sibling on as the magnetometer file.
            File.WriteAllText("D230115", "");
            File.WriteAllText("d230115", "1 2 3");
            Assert.Empty(RunGx("(Ixritra.GX.DBUtilities.ImportDAARC500;Run)", false, null,
                "RMS_DAARC500.FILE=D230115", "RMS_DAARC500.DB=1", "RMS_DAARC500.IMPORT_MAG=1", "CREATE.NAME=daarc"));
            Assert.True(File.Exists("daarc.gdb"));
            // The GX leaves CREATE.CHANNELS at 100 in the session's parameter store.
            Assert.Equal(100, CSYS.iGetInt("CREATE", "CHANNELS"));
            string data = "", date = "";
            CSYS.GtString("RMS", "DATA", ref data);
            CSYS.GtString("RMS", "DATE", ref date);
            Assert.Equal("d230115", Path.GetFileName(data));
            // The date is the data file name without its leading letter: D230115 gives 230115.
            Assert.Equal("230115", date);

            // a data file name with an extension: the magnetometer file is still its sibling
            File.WriteAllText("D230116.dat", "");
            File.WriteAllText("d230116", "1 2 3");
            Assert.Empty(RunGx("(Ixritra.GX.DBUtilities.ImportDAARC500;Run)", false, null,
                "RMS_DAARC500.FILE=D230116.dat", "RMS_DAARC500.DB=1", "RMS_DAARC500.IMPORT_MAG=1", "CREATE.NAME=daarc2"));
            CSYS.GtString("RMS", "DATA", ref data);
            // D230116.dat gives d230116: the extension is dropped and the name is lowercased.
            Assert.Equal("d230116", Path.GetFileName(data));
        }

        [Fact]
        public void Settings_grid_lists_the_GX_parameters_and_writes_the_edited_values_back_on_OK()
        {
            // Seeds a known parameter so the grid has an entry to read and edit.
            CSYS.SetString("HELLO", "N", "21");
            string listed = null;
            Assert.Empty(RunGx("(Ixritra.GX.Project.SettingsGrid;Run)", true, f =>
            {
                var grid = All(f).OfType<System.Windows.Forms.PropertyGrid>().Single();
                // Grid properties are named "GROUP.NAME".
                var n = ((System.ComponentModel.ICustomTypeDescriptor)grid.SelectedObject).GetProperties(null)["HELLO.N"];
                listed = (string)n.GetValue(grid.SelectedObject);
                n.SetValue(grid.SelectedObject, "22");
                Press(f, "OK");
            }));
            Assert.Equal("21", listed);
            string value = "";
            CSYS.GtString("HELLO", "N", ref value);
            // After OK the edited value is back in the parameter store.
            Assert.Equal("22", value);
        }

        [Fact]
        public void Export_leapfrog_model_writes_the_model_file_of_the_surface()
        {
            // An empty surface file; its name, "pit", becomes the model's collection name.
            File.WriteAllText("pit.geosurface", "");
            Assert.Empty(RunGx("(Ixritra.GX.ExportLeapfrogModel;Run)", false, null,
                "EXPORTLMF.INPUT_SURFACE=pit.geosurface", "EXPORTLMF.OUTPUT_MODEL=pit.lfm"));
            XNamespace ns = "http://www.leapfrog3d.com/leapfrogmodelfile";
            // the XML header of the model file; the binary mesh block follows it
            string text = File.ReadAllText("pit.lfm");
            // Cuts the text after the 20 characters of the closing root tag, so only the XML
            // header is parsed.
            var model = XDocument.Parse(text.Substring(0, text.IndexOf("</leapfrogModelFile>") + 20)).Root;
            Assert.Equal("pit", (string)model.Descendants(ns + "collectionOfMeshes").Single().Element(ns + "name"));
            // The empty surface yields a binary block of length 0.
            Assert.Equal("0", (string)model.Element(ns + "binaryInfo").Attribute("length"));
        }
    }
}
