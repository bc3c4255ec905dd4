/*
 * Drives the Ixritra.PELNELIA.ESRI.Interface executable by reflection in two ways. Main is run
 * with command-line arrays to check exit codes and console text. Its command classes are built and
 * called directly on layer files, grids and geodatabases that ArcFixture writes into new folders.
 * The cases cover argument parsing, the layer and raster information files, data source listing,
 * rendering, file mosaic creation and removal, and map service failures. [Collection("ArcGIS")]
 * puts the class in one xUnit collection with the other ArcGIS tests, so it never runs in parallel
 * with them.
 */
using System;
using System.IO;
using System.Reflection;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using Xunit;

namespace Ixritra.Tests.ArcGIS
{
    /// <summary>
    /// Ixritra.PELNELIA.ESRI.Interface: every command ends at the licence start, which the
    /// stand-in refuses; what each command does behind it is reached through its own classes.
    /// </summary>
    [Collection("ArcGIS")]
    public class EsriInterfaceTests
    {
        /// <summary>
        /// GetType with true throws if the type is absent, so a renamed class fails when this test
        /// class is first initialized rather than surfacing later as a null.
        /// </summary>
        static readonly Assembly Exe = Assembly.Load("Ixritra.PELNELIA.ESRI.Interface");
        static readonly Type Program = Exe.GetType("Ixritra.PELNELIA.ESRI.Interface.Program", true);

        /// <summary>
        /// Resolves a short class name in the Ixritra.PELNELIA.ESRI.Interface namespace and builds
        /// it through ArcFixture.Create with the given constructor arguments; for example,
        /// New("LayerInformation", lyr, outFile) targets
        /// Ixritra.PELNELIA.ESRI.Interface.LayerInformation.
        /// </summary>
        static object New(string cls, params object[] args)
        {
            return ArcFixture.Create(Exe.GetType("Ixritra.PELNELIA.ESRI.Interface." + cls, true), args);
        }

        [Fact]
        public void CommandEndsAtTheRefusedLicence()
        {
            string dir = ArcFixture.NewFolder();
            string lyr = ArcFixture.SaveLayerFile(Path.Combine(dir, "a.lyr"), ArcFixture.RasterLayer(ArcFixture.Grid(dir, "g.asc", ArcFixture.Utm50S), "G"));
            string output;
            // Main gets the command name, the layer file and the output path, and its console text
            // is captured into output.
            int rc = ArcFixture.RunMain(Program, new[] { "layer_information", lyr, Path.Combine(dir, "out.txt") }, out output);
            Assert.Equal(-1, rc);
            Assert.StartsWith("failed to initialize esri libraries", output);
            // The absent output file shows the command stopped before doing any of its work.
            Assert.False(File.Exists(Path.Combine(dir, "out.txt")));
            // Calling the licence initializer directly returns null here, which is the same
            // refusal that made Main return -1.
            Assert.Null(ArcFixture.Call(Exe.GetType("Ixritra.LicenseTester.IntializeESRILicense", true), "Intialize"));
        }

        [Fact]
        public void TooFewArgumentsStopBeforeTheLicence()
        {
            string output;
            // With only the command name, Main returns -2 rather than the licence failure's -1,
            // which shows the argument count is checked before the licence.
            Assert.Equal(-2, ArcFixture.RunMain(Program, new[] { "layer_information" }, out output));
            Assert.Contains("Incorrect number of arguments", output);
        }

        [Fact]
        public void RenderArgumentsAreReadFromTheirIndexInInvariantCulture()
        {
            // Eleven items: command, server, service and output file, then width and height at
            // indexes 4 and 5, four extent numbers and a projection string; "-10.5" and "30.25"
            // must parse with a dot as the decimal separator whatever the machine culture.
            string[] args = { "map_service_render", "srv", "svc", "out.png", "640", "480", "-10.5", "20", "30.25", "40", "PROJCS" };
            // The second argument is the index where the render values start; the result is a
            // seven-item tuple of width, height, four extent doubles and the projection, here
            // (640, 480, -10.5, 20, 30.25, 40, "PROJCS").
            var t = (Tuple<int, int, double, double, double, double, string>)ArcFixture.Call(Program, "GetRenderInformation", args, 4);
            Assert.Equal(Tuple.Create(640, 480, -10.5, 20.0, 30.25, 40.0, "PROJCS"), t);
            // The layer form reads from index 3, so the same list one short for index 4 is refused.
            Assert.Throws<ApplicationException>(() => ArcFixture.Call(Program, "GetRenderInformation", new[] { "x", "a", "b", "1", "2", "3", "4", "5", "6" }, 3));
            // A list holding only the command, server and service is refused with
            // ApplicationException.
            Assert.Throws<ApplicationException>(() => ArcFixture.Call(Program, "GetInputServerInputServiceAndOutputFilenames", new object[] { new[] { "x", "srv", "svc" } }));
            // The list is long enough for index 3, so the count check passes; "w" then sits in the
            // width position and fails to parse as an integer, which gives FormatException instead
            // of ApplicationException.
            Assert.Throws<FormatException>(() => ArcFixture.Call(Program, "GetRenderInformation", new[] { "x", "a", "b", "w", "480", "1", "2", "3", "4", "P" }, 3));
        }

        [Fact]
        public void LayerInformationWritesProjectionExtentAndName()
        {
            string dir = ArcFixture.NewFolder();
            string grid = ArcFixture.Grid(dir, "g.asc", ArcFixture.Utm50S);
            string lyr = ArcFixture.SaveLayerFile(Path.Combine(dir, "Geology.lyr"), ArcFixture.RasterLayer(grid, "Map of rocks"));
            string outFile = Path.Combine(dir, "info.txt");
            // GetInformation writes three lines: the projection string, the extent as
            // minX,minY,maxX,maxY, and a name. Here the layer's own name "Map of rocks" starts
            // with "map", so the layer file's name without its extension, "Geology", is written
            // instead.
            ArcFixture.Call(New("LayerInformation", lyr, outFile), "GetInformation");
            Assert.Equal(new[] { ArcFixture.Utm50S, "500000,6000000,500300,6000200", "Geology" }, File.ReadAllLines(outFile));

            // A layer name other than "layers"/"map..." is kept, lowercased.
            string lyr2 = ArcFixture.SaveLayerFile(Path.Combine(dir, "b.lyr"), ArcFixture.RasterLayer(grid, "Gold Grid"));
            ArcFixture.Call(New("LayerInformation", lyr2, outFile), "GetInformation");
            Assert.Equal("gold grid", File.ReadAllLines(outFile)[2]);
        }

        [Fact]
        public void LayerInformationRefusesDataOutsideTheLayerFolderAndUnreadableFiles()
        {
            string dir = ArcFixture.NewFolder();
            string other = ArcFixture.NewFolder();
            // The shapefile layer points into a different folder from the one that will hold
            // g.lyr, and it is wrapped in a group named "Layers".
            FeatureLayer outside = ArcFixture.FeatureLayer(other, esriWorkspaceType.esriFileSystemWorkspace, "roads.shp", "Roads");
            GroupLayerClass group = new GroupLayerClass { Name = "Layers" };
            group.Add(outside);
            string lyr = ArcFixture.SaveLayerFile(Path.Combine(dir, "g.lyr"), group);
            string outFile = Path.Combine(dir, "info.txt");
            // The out-of-folder source is rejected, and the output file is never created, so the
            // check runs before anything is written.
            var e = Assert.Throws<ApplicationException>(() => ArcFixture.Call(New("LayerInformation", lyr, outFile), "GetInformation"));
            Assert.StartsWith("Incorrect data connection", e.Message);
            Assert.False(File.Exists(outFile));

            // A text file with a .lyr extension that holds no layer gives "No layer found", while
            // a path that does not exist already fails in the constructor with
            // FileNotFoundException.
            File.WriteAllText(Path.Combine(dir, "bad.lyr"), "not a layer");
            e = Assert.Throws<ApplicationException>(() => ArcFixture.Call(New("LayerInformation", Path.Combine(dir, "bad.lyr"), outFile), "GetInformation"));
            Assert.Equal("No layer found", e.Message);
            Assert.Throws<FileNotFoundException>(() => New("LayerInformation", Path.Combine(dir, "none.lyr"), outFile));
        }

        [Fact]
        public void LayerDataSourcesListsCompanionFilesAndGeodatabaseFolders()
        {
            string dir = ArcFixture.NewFolder();
            // The .shp.lock file sits next to the shapefile parts so the test can show that lock
            // files are left out of the list.
            foreach (string ext in new[] { ".shp", ".dbf", ".shx", ".shp.lock" })
                File.WriteAllText(Path.Combine(dir, "roads" + ext), "x");
            string gdb = Path.Combine(dir, "data.gdb");
            Directory.CreateDirectory(gdb);
            GroupLayerClass group = new GroupLayerClass { Name = "Layers" };
            group.Add(ArcFixture.FeatureLayer(dir, esriWorkspaceType.esriFileSystemWorkspace, "roads", "Roads"));
            group.Add(ArcFixture.FeatureLayer(gdb, esriWorkspaceType.esriLocalDatabaseWorkspace, "faults", "Faults"));
            // The remote database layer produces no line at all in the output.
            group.Add(ArcFixture.FeatureLayer(dir, esriWorkspaceType.esriRemoteDatabaseWorkspace, "remote", "Remote"));
            string lyr = ArcFixture.SaveLayerFile(Path.Combine(dir, "all.lyr"), group);
            string outFile = Path.Combine(dir, "files.txt");
            ArcFixture.Call(New("LayerDataSources", lyr, outFile), "GetFiles");
            // The file geodatabase is listed once as a Folder line, and the shapefile's .dbf, .shp
            // and .shx follow as File lines in this order; neither the lock file nor the remote
            // layer appears.
            Assert.Equal(new[]
            {
                "Folder," + gdb,
                "File," + Path.Combine(dir, "roads.dbf"),
                "File," + Path.Combine(dir, "roads.shp"),
                "File," + Path.Combine(dir, "roads.shx"),
            }, File.ReadAllLines(outFile));
        }

        [Fact]
        public void RenderLayerWritesAnImageOfTheRequestedSize()
        {
            string dir = ArcFixture.NewFolder();
            string lyr = ArcFixture.SaveLayerFile(Path.Combine(dir, "a.lyr"), ArcFixture.RasterLayer(ArcFixture.Grid(dir, "g.asc", ArcFixture.Utm50S), "G"));
            string png = Path.Combine(dir, "a.png");
            // The arguments are the layer, the output PNG, width 64, height 32, the extent as
            // minX, minY, maxX, maxY, and the projection, in the same order that
            // GetRenderInformation returns them.
            ArcFixture.Call(New("RenderLayer", lyr, png, 64, 32, 500000.0, 6000000.0, 500300.0, 6000200.0, ArcFixture.Utm50S), "Render");
            using (var image = System.Drawing.Image.FromFile(png))
                Assert.Equal(new System.Drawing.Size(64, 32), image.Size);
        }

        [Fact]
        public void RasterInformationAndRectifyOnAGrid()
        {
            string dir = ArcFixture.NewFolder();
            string grid = ArcFixture.Grid(dir, "g.asc", ArcFixture.Utm50S);
            string outFile = Path.Combine(dir, "info.txt");
            ArcFixture.Call(New("RasterInformation", grid, outFile), "GetInformation");
            // For a plain raster, the third line, which holds the name for a layer, is empty.
            Assert.Equal(new[] { ArcFixture.Utm50S, "500000,6000000,500300,6000200", "" }, File.ReadAllLines(outFile));

            string tif = Path.Combine(dir, "g.tif");
            ArcFixture.Call(New("RasterRectify", grid, tif), "Rectify");
            Assert.True(File.Exists(tif));

            // A grid written with a null projection has no coordinate system, and GetInformation
            // reports this instead of writing the file.
            string bare = ArcFixture.Grid(dir, "bare.asc", null);
            var e = Assert.Throws<ApplicationException>(() => ArcFixture.Call(New("RasterInformation", bare, outFile), "GetInformation"));
            Assert.Equal("Missing coordinate system", e.Message);
        }

        [Fact]
        public void FileMosaicIsCreatedOnceAndRastersAreRemovedFromIt()
        {
            string dir = ArcFixture.NewFolder();
            string gdb = Path.Combine(dir, "m.gdb");
            // CreateDataset makes the m.gdb folder; a second call on the same path is refused with
            // a message naming it, so the existing geodatabase is not replaced.
            ArcFixture.Call(New("CreateFileMosaic", gdb, ArcFixture.Utm50S), "CreateDataset");
            Assert.True(Directory.Exists(gdb));
            var e = Assert.Throws<ApplicationException>(() => ArcFixture.Call(New("CreateFileMosaic", gdb, ""), "CreateDataset"));
            Assert.StartsWith("The file geodatabase " + gdb + " already exists", e.Message);

            // Opens the dataset named "mosaic" in the new geodatabase through the mosaic workspace
            // extension; the same grid is then added twice, so the catalog holds two rows.
            var mosaic = new ESRI.ArcGIS.DataSourcesRaster.MosaicWorkspaceExtensionHelperClass()
                .FindExtension(new ESRI.ArcGIS.DataSourcesGDB.FileGDBWorkspaceFactoryClass().OpenFromFile(gdb, 0)).OpenMosaicDataset("mosaic");
            var parameters = new ESRI.ArcGIS.DataSourcesRaster.AddRastersParametersClass { Crawler = new ESRI.ArcGIS.DataSourcesRaster.FileCrawlerClass { Path = ArcFixture.Grid(dir, "a.asc", null) } };
            ((ESRI.ArcGIS.DataSourcesRaster.IMosaicDatasetOperation)mosaic).AddRasters(parameters, null);
            ((ESRI.ArcGIS.DataSourcesRaster.IMosaicDatasetOperation)mosaic).AddRasters(parameters, null);
            // The OID is passed as a long; removing row 1 must leave only row 2 in the catalog
            // search.
            ArcFixture.Call(New("RemoveRasterFromFileMosaic", gdb, 1L), "RemoveRaster");
            IFeatureCursor cursor = mosaic.Catalog.Search(null, false);
            Assert.Equal(2, cursor.NextFeature().OID);
            Assert.Null(cursor.NextFeature());
            // After RemoveRaster the catalog holds only a shared schema lock, so the command left
            // no exclusive lock behind.
            Assert.Equal(esriSchemaLock.esriSharedSchemaLock, ((FeatureClass)mosaic.Catalog).SchemaLock);
        }

        [Fact]
        public void MapServiceCommandsFailWhenNoServerAnswers()
        {
            // The .invalid top-level domain is reserved and never resolves, so no server can
            // answer and ResolveURL reports it cannot connect.
            var e = Assert.Throws<ApplicationException>(() => ArcFixture.Call(Program, "ResolveURL", "gis.invalid"));
            Assert.Equal("unable to create connection to gis.invalid", e.Message);
            string outFile = Path.Combine(ArcFixture.NewFolder(), "services.txt");
            // GetServices fails before writing, so no services file appears.
            Assert.Throws<ApplicationException>(() => ArcFixture.Call(New("ListMapServices", "gis.invalid", outFile), "GetServices"));
            Assert.False(File.Exists(outFile));
            // A blank server name is refused already in the constructor.
            Assert.Throws<ArgumentNullException>(() => New("MapServiceLayerInformation", " ", "svc", outFile));
        }
    }
}
