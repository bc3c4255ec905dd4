/*
 * Drives the metadata viewer commands through RunGx from the GeogxTest base: each test writes its
 * input files into the working directory, names them in a parameter setting, and answers each form
 * the command shows with a callback. The callback presses OK on the command's own dialog and
 * treats any other form as the viewer, recording its caption and closing it so the run can return.
 * The tests then check the recorded caption, the error list and, for the chooser, its FileType.
 * The Collection attribute puts the class in the "Geogx" collection, so xUnit does not run it
 * alongside other classes of that collection.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Ixritra.Tests.Geogx
{
    [Collection("Geogx")]
    public class ViewMetaTests : GeogxTest
    {
        [Fact]
        public void Grid_metadata_opens_the_metadata_viewer_on_the_grid_and_is_refused_in_batch_mode()
        {
            // The grid is a header line and then two rows of three values; the .xml file of the
            // same name beside it holds the metadata.
            File.WriteAllLines("mag.grd", new[] { "3 2 0 0 10 10", "1 2 3", "4 5 6" });
            File.WriteAllText("mag.grd.xml", "<?xml version='1.0'?><metadata><title>Magnetics</title></metadata>");
            string viewer = null;
            // With true the command runs interactively, and the callback sees each form as it
            // opens: the GridMetaData dialog gets OK, and the form after it is recorded by type
            // name and caption.
            var errors = RunGx("(Ixritra.GX.ViewMeta.GridMetaData;Run)", true, f =>
            {
                if (f.GetType().Name == "GridMetaData") Press(f, "OK");
                else { viewer = f.GetType().Name + ": " + f.Text; f.Close(); }
            }, "METADATA.GRID=mag.grd");
            Assert.True(errors.Count == 0, string.Join("; ", errors));
            // The viewer's caption names the grid without its extension.
            Assert.Equal("ViewMetadata: Metadata - mag", viewer);

            // The same entry run with false and no form handler must give exactly one error,
            // because this command refuses to run in batch mode.
            errors = RunGx("(Ixritra.GX.ViewMeta.GridMetaData;Run)", false, null, "METADATA.GRID=mag.grd");
            Assert.Contains("only able to run as an interactive gx", Assert.Single(errors));
        }

        [Fact]
        public void GMS3D_metadata_opens_the_viewer_on_the_model_chosen_in_the_dialog()
        {
            // An empty model file is enough, since only the caption the viewer builds from the
            // file name is checked.
            File.WriteAllText("crust.ixritra_gmsys3d", "");
            string viewer = null;
            var errors = RunGx("(Ixritra.GX.ViewMeta.GMS3DMetaData;Run)", true, f =>
            {
                if (f.GetType().Name == "GMS3DMetaData") Press(f, "OK");
                else { viewer = f.Text; f.Close(); }
            }, "GMS3D.METADATA=crust.ixritra_gmsys3d");
            Assert.True(errors.Count == 0, string.Join("; ", errors));
            Assert.Equal("Metadata - crust", viewer);
        }

        [Fact]
        public void Metadata_chooser_run_directly_on_a_geostring_takes_it_as_a_geostring()
        {
            File.WriteAllText("dykes.ixritra_string", "");
            string viewer = null;
            // The type starts as Unknown, so the later assertion shows that RunDirect set it.
            var type = Ixritra.GX.ViewMeta.MetadataTypes.Unknown;
            OnStaThread(() =>
            {
                using (new Ixritra.Desktop.GXNet.CGX_NET("GeogxTests", "1.0", 0, 0, 0))
                using (Answer(f => { viewer = f.Text; f.Close(); }))
                using (var chooser = new Ixritra.GX.ViewMeta.MetaDataChooser())
                {
                    // RunDirect gets only the path, with no chooser dialog, and FileType is read
                    // before the chooser is disposed.
                    chooser.RunDirect("dykes.ixritra_string");
                    type = chooser.FileType;
                }
            });
            Assert.Equal("Metadata - dykes", viewer);
            Assert.Equal(Ixritra.GX.ViewMeta.MetadataTypes.Geostring, type);
        }

        [Fact]
        public void String_geodatabase_metadata_opens_the_viewer_on_the_geodatabase_chosen_in_the_dialog()
        {
            // The geodatabase is given as a directory whose name ends in .gdb.
            Directory.CreateDirectory("strings.gdb");
            string viewer = null;
            // RunStringFGDB is an entry of the chooser itself, so the form that gets OK here is
            // the MetaDataChooser.
            var errors = RunGx("(Ixritra.GX.ViewMeta.MetaDataChooser;RunStringFGDB)", true, f =>
            {
                if (f.GetType().Name == "MetaDataChooser") Press(f, "OK");
                else { viewer = f.Text; f.Close(); }
            }, "METADATA.GEOSTRINGFGDB=strings.gdb");
            Assert.True(errors.Count == 0, string.Join("; ", errors));
            Assert.Equal("Metadata - strings", viewer);
        }
    }
}
