/*
 * Exercises the MXDPackager executable. Main is run with argument arrays to check usage, file and
 * licence failures. The PackageMXD and ZipMXD classes are built by reflection to test data frame
 * lookup, name creation, layer file saving and zip contents. Mxd saves a map document with one
 * data frame, "Geology", holding a raster layer over a Utm50S grid, and Package wraps it with
 * three fixed flags. The zip tests sort entry names ordinally, so the result does not depend on
 * the order of entries in the archive.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using Ionic.Zip;
using Xunit;

namespace Ixritra.Tests.ArcGIS
{
    /// <summary>MXDPackager: PACKAGE runs itself again as PACKAGE_INTERNAL, which asks Ixritra.SWIG.Geolib's IArcCore for the licence.</summary>
    [Collection("ArcGIS")]
    public class MxdPackagerTests
    {
        static readonly Assembly Exe = Assembly.Load("MXDPackager");
        static readonly Type Program = Exe.GetType("MXDPackager.Program", true);

        static object Package(string doc, string frame, string dir)
        {
            // The three booleans follow the document, frame and output path; false, false, true
            // are the same values that the command lines in this class pass as strings.
            return ArcFixture.Create(Exe.GetType("MXDPackager.PackageMXD", true), doc, frame, dir, false, false, true);
        }

        static string Mxd(string dir, string name)
        {
            string grid = ArcFixture.Grid(dir, "grid.asc", ArcFixture.Utm50S);
            return ArcFixture.SaveMapDocument(Path.Combine(dir, name), "Geology", ArcFixture.RasterLayer(grid, "Grid"));
        }

        [Fact]
        public void PackageFailsWhenTheChildIsRefusedTheLicence()
        {
            // The child asks Ixritra.SWIG.Geolib's IArcCore for the licence, which the native stand-in
            // refuses: the refusal is a failure (exit -1), so the parent packs nothing and the
            // ArcCatalog command's dialog reports the error.
            string dir = ArcFixture.NewFolder();
            string zip = Path.Combine(dir, "out.zip");
            string output;
            // Seven arguments: command, document, data frame "default", zip path and three boolean
            // strings.
            int rc = ArcFixture.RunMain(Program, new[] { "PACKAGE", Mxd(dir, "sample.mxd"), "default", zip, "false", "false", "true" }, out output);
            Assert.Contains("Unable to initialize ESRI license request.", output);
            Assert.Equal(-1, rc);
            Assert.False(File.Exists(zip));
        }

        [Fact]
        public void ArgumentsAreCheckedBeforeAnyWork()
        {
            string dir = ArcFixture.NewFolder();
            string mxd = Mxd(dir, "a.mxd");
            string output;
            // Every bad call here returns -1: no arguments, the unknown command "ZIP" and eight
            // arguments instead of seven each print the usage text.
            Assert.Equal(-1, ArcFixture.RunMain(Program, new string[0], out output));
            Assert.Contains("MXDPackager <command>", output);
            Assert.Equal(-1, ArcFixture.RunMain(Program, new[] { "ZIP", mxd, "default", "o.zip", "false", "false", "true" }, out output));
            Assert.Contains("MXDPackager <command>", output);
            Assert.Equal(-1, ArcFixture.RunMain(Program, new[] { "package", mxd, "default", "o.zip", "false", "false", "true", "1" }, out output));
            Assert.Contains("MXDPackager <command>", output);
            string missing = Path.Combine(dir, "none.mxd");
            Assert.Equal(-1, ArcFixture.RunMain(Program, new[] { "PACKAGE", missing, "default", "o.zip", "false", "false", "true" }, out output));
            // A missing document produces exactly one line naming the path, and nothing else is
            // written.
            Assert.Equal(missing + " does not exist." + Environment.NewLine, output);
            // "yes" is not accepted as a boolean, and the failure is reported as an unexpected
            // exception, still with exit code -1.
            Assert.Equal(-1, ArcFixture.RunMain(Program, new[] { "PACKAGE", mxd, "default", "o.zip", "yes", "false", "true" }, out output));
            Assert.StartsWith("Unexpected exception caught.", output);
        }

        [Fact]
        public void DocumentDataFrameAndExtensionAreChecked()
        {
            string dir = ArcFixture.NewFolder();
            string mxd = Mxd(dir, "roads.v2.mxd");
            string outDir = ArcFixture.NewFolder();
            // The constructor refuses a document path that is not a .mxd file with
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => Package(Path.Combine(dir, "grid.asc"), "default", outDir));
            var e = Assert.Throws<ApplicationException>(() => Package(mxd, "Topography", outDir));
            Assert.Equal("Failed to open dataframe Topography in mxd " + mxd, e.Message);
            // Frame names match without regard to case: "GEOLOGY" finds the "Geology" frame, while
            // "Topography" does not exist and throws.
            Assert.NotNull(Package(mxd, "GEOLOGY", outDir));

            // A map without a coordinate system cannot be packaged.
            string empty = ArcFixture.SaveMapDocument(Path.Combine(dir, "empty.mxd"), "Layers");
            // Console output is redirected around bPackage so its message can be compared, and it
            // is restored in finally so later tests write to the real console even if the
            // assertion fails.
            TextWriter old = Console.Out;
            StringWriter w = new StringWriter();
            Console.SetOut(w);
            try
            {
                // The map holds only an empty "Layers" frame, so it has no extent, and bPackage
                // returns false after printing one line.
                Assert.False((bool)ArcFixture.Call(Package(empty, "default", outDir), "bPackage"));
            }
            finally
            {
                Console.SetOut(old);
            }
            Assert.Equal("Unable to determine spatial extents." + Environment.NewLine, w.ToString());
        }

        [Fact]
        public void CreatedNamesStartWithALetterAndStayUnique()
        {
            string dir = ArcFixture.NewFolder();
            object p = Package(Mxd(dir, "a.mxd"), "default", ArcFixture.NewFolder());
            // A name starting with a digit gets a leading underscore, and spaces, dashes and dots
            // become underscores. A repeat of an earlier result gets a counter: "2011 roads" a
            // second time gives _2011_roads0, and "2011-roads" maps to the same base, so it gets
            // _2011_roads1.
            Assert.Equal("_2011_roads", ArcFixture.Call(p, "CreateName", "2011 roads"));
            Assert.Equal("_2011_roads0", ArcFixture.Call(p, "CreateName", "2011 roads"));
            Assert.Equal("_2011_roads1", ArcFixture.Call(p, "CreateName", "2011-roads"));
            Assert.Equal("grid_asc", ArcFixture.Call(p, "CreateName", "grid.asc"));
            // Even an empty name comes back starting with the underscore.
            Assert.StartsWith("_", (string)ArcFixture.Call(p, "CreateName", ""));
        }

        [Fact]
        public void LayerFilesAreNamedAfterTheLayerOrTheDocument()
        {
            string dir = ArcFixture.NewFolder();
            string outDir = ArcFixture.NewFolder();
            object p = Package(Mxd(dir, "city.mxd"), "default", outDir);
            ILayer layer = ArcFixture.FeatureLayer(dir, esriWorkspaceType.esriFileSystemWorkspace, "roads", "Roads: main");
            // With an empty document name, the layer file is named after the layer, with the colon
            // in "Roads: main" replaced by an underscore.
            Assert.True((bool)ArcFixture.Call(p, "SaveLayer", layer, string.Empty, null));
            Assert.True(File.Exists(Path.Combine(outDir, "Roads_ main.lyr")));

            string xml = Path.Combine(dir, "city.mxd.xml");
            File.WriteAllText(xml, "<metadata/>");
            // With a document name, the file takes that name without its extension, city.lyr, and
            // the given XML file is copied beside it as city.lyr.xml; the saved layer keeps its
            // own name.
            Assert.True((bool)ArcFixture.Call(p, "SaveLayer", layer, "city.mxd", xml));
            ILayerFile saved = new LayerFileClass();
            saved.Open(Path.Combine(outDir, "city.lyr"));
            Assert.Equal("Roads: main", saved.Layer.Name);
            Assert.Equal("<metadata/>", File.ReadAllText(Path.Combine(outDir, "city.lyr.xml")));
        }

        [Fact]
        public void ZipHoldsLayerAndXmlFilesAndTheFolders()
        {
            string dir = ArcFixture.NewFolder();
            File.WriteAllText(Path.Combine(dir, "a.lyr"), "l");
            File.WriteAllText(Path.Combine(dir, "a.lyr.xml"), "x");
            File.WriteAllText(Path.Combine(dir, "a.mxd"), "m");
            Directory.CreateDirectory(Path.Combine(dir, "a.gdb"));
            File.WriteAllText(Path.Combine(dir, "a.gdb", "grid_asc"), "g");
            string zip = Path.Combine(ArcFixture.NewFolder(), "a.lyr.zip");
            // An old file already sits at the zip path so the test can show bZip replaces it.
            File.WriteAllText(zip, "old");
            object zipper = ArcFixture.Create(Exe.GetType("MXDPackager.ZipMXD", true), dir);
            Assert.True((bool)ArcFixture.Call(zipper, "bZip", zip));
            using (ZipFile z = ZipFile.Read(zip))
                Assert.Equal(new[] { "a.gdb/", "a.gdb/grid_asc", "a.lyr", "a.lyr.xml" }, z.Entries.Select(x => x.FileName).OrderBy(x => x, StringComparer.Ordinal).ToArray());
            // Only the zip remains in its folder, so nothing else is left beside it.
            Assert.Single(Directory.GetFileSystemEntries(Path.GetDirectoryName(zip)));
            // An empty folder path is refused in the constructor.
            Assert.Throws<ArgumentNullException>(() => ArcFixture.Create(Exe.GetType("MXDPackager.ZipMXD", true), ""));
        }

        [Fact]
        public void ZipStoresNonAsciiNamesAsUtf8()
        {
            string dir = ArcFixture.NewFolder();
            // Cyrillic and Japanese names read back unchanged, which shows the entry names were
            // stored as UTF-8.
            File.WriteAllText(Path.Combine(dir, "Карта.lyr"), "l");
            Directory.CreateDirectory(Path.Combine(dir, "地図.gdb"));
            File.WriteAllText(Path.Combine(dir, "地図.gdb", "grid_asc"), "g");
            string zip = Path.Combine(ArcFixture.NewFolder(), "a.lyr.zip");
            object zipper = ArcFixture.Create(Exe.GetType("MXDPackager.ZipMXD", true), dir);
            Assert.True((bool)ArcFixture.Call(zipper, "bZip", zip));
            using (ZipFile z = ZipFile.Read(zip))
                Assert.Equal(new[] { "Карта.lyr", "地図.gdb/", "地図.gdb/grid_asc" }, z.Entries.Select(x => x.FileName).OrderBy(x => x, StringComparer.Ordinal).ToArray());
        }
    }
}
