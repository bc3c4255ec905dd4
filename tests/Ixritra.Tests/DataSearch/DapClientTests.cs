/*
 * Tests the DAP client against the data server in `DataServerFixture`. It covers authentication,
 * catalogue search by keyword and area, grid properties and metadata, extraction of grid and point
 * cuts downloaded as a zip, and failures for an empty area and an address that refuses
 * connections. One server and folder are shared by every test in the class through
 * `IClassFixture`. A test that makes its own output folder removes it at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using Ionic.Zip;
using Ixritra.DAP.API;
using Ixritra.DAP.API.DataContracts;
using Xunit;
using Directory = System.IO.Directory;

namespace Ixritra.Tests.DataSearch
{
    /// <summary>The DAP client (the Ixritra.DAP.API contracts and DAPHelper) against the data-server stand-in.</summary>
    public class DapClientTests : IClassFixture<DataServerFixture>
    {
        private readonly DataServerFixture fixture;
        private readonly string url;

        public DapClientTests(DataServerFixture fixture)
        {
            this.fixture = fixture;
            // The trailing '/' is removed so that `url + "/REST/..."` has a single slash.
            url = fixture.Server.DapUrl.TrimEnd('/');
        }

        /// <summary>
        /// A `null` word list or box applies no filter. Results start at the root path and are
        /// limited to 50.
        /// </summary>
        private static SearchParameters Query(string words, BoundingBox box, bool within = false)
        {
            return new SearchParameters
            {
                SearchFilter = new SearchFilter { FreeTextQuery = words, BoundingBox = box, EntirelyWithIn = within },
                ResultFilter = new ResultFilter { Path = "/", StartIndex = 0, MaxResults = 50 },
            };
        }

        private static BoundingBox Box(double minx, double miny, double maxx, double maxy)
        {
            return new BoundingBox { MinX = minx, MinY = miny, MaxX = maxx, MaxY = maxy, CoordinateSystem = "WGS 84" };
        }

        [Fact]
        public void CatalogSearchByKeywordAndAreaAndMetadata()
        {
            // Only this test authenticates. The others pass the literal "k" as the key.
            string key = DAPHelper.CreateAuthenticationClient(url).Authenticate(new User { Type = UserType.Original });
            var catalog = DAPHelper.CreateCatalogServiceClient(url);

            // Three datasets: the grid, the point database and the document. The log file is left
            // out.
            Assert.Equal(3, catalog.GetNumberOfSearchResults(key, Query(null, null)));
            var gold = catalog.Search(key, Query("GOLD", null));
            Assert.Equal(new[] { "Soil geochemistry" }, gold.Select(d => d.Title));
            Assert.Equal(DatasetType.Point, gold[0].Type);
            // 122.9 is the largest X among the four samples.
            Assert.Equal(122.9, gold[0].Extents.MaxX);

            // touching the area, and lying wholly inside it
            Assert.Equal(new[] { "Soil geochemistry", "magnetics" }, catalog.Search(key, Query(null, Box(120.6, -29.6, 121, -29))).Select(d => d.Title));
            // With `within` true, only the grid (120 to 120.75 E) lies wholly inside 119 to 121.
            // The soil samples reach 122.9.
            Assert.Equal(new[] { "magnetics" }, catalog.Search(key, Query(null, Box(119, -31, 121, -29), true)).Select(d => d.Title));
            Assert.Equal("/geophysics/", catalog.Search(key, Query("magnetics", null))[0].Hierarchy);

            var dataset = DAPHelper.CreateDatasetServiceClient(url);
            string gridId = catalog.Search(key, Query("magnetics", null))[0].Id;
            var grid = dataset.GetGridProperties(key, gridId);
            Assert.Equal(4, grid.XSize);
            // Four cells 0.25 wide starting at 120 give 120 + 3 × 0.25 = 120.75.
            Assert.Equal(120.75, grid.NativeMaxX);
            // Mono's WCF client can't read a Stream answer ("Raw"): the metadata is read at its address
            using (var web = new WebClient())
                Assert.Contains("gold copper soil", web.DownloadString(url + "/REST/dataset/metadata/" + gold[0].Id + "?key=" + key));
        }

        [Fact]
        public void ExtractionsCutToTheAreaAreDownloadedToTheFolder()
        {
            var catalog = DAPHelper.CreateCatalogServiceClient(url);
            var dataset = DAPHelper.CreateDatasetServiceClient(url);
            // `Path.Combine` with one argument returns it unchanged, so this is a sibling folder
            // of the fixture folder.
            string target = Path.Combine(fixture.Folder + "-out");
            Directory.CreateDirectory(target);
            var area = Box(120.2, -29.8, 120.8, -29.4);

            string gridId = catalog.Search("k", Query("magnetics", null))[0].Id;
            Download(dataset, dataset.ExtractionGridBegin("k", gridId, new GridDatasetExtractionParameters { BoundingBox = area, Filename = "mag_cut.grd" }), target);
            string pointId = catalog.Search("k", Query("soil", null))[0].Id;
            Download(dataset, dataset.ExtractionPointBegin("k", pointId, new PointDatasetExtractionParameters { BoundingBox = area, Filename = "soil_cut.csv" }), target);

            // Grid cut: columns at 120.25, 120.5 and 120.75 and rows at -29.75 and -29.5 fall in
            // the area, giving 3 × 2 cells with values taken from the fixture rows. Point cut: of
            // the four samples, only those at 120.4 and 120.7 fall in the area.
            Assert.Equal("3 2 120.25 -29.75 0.25 0.25\n14 18 20\n16 21 25\n", File.ReadAllText(Path.Combine(target, "mag_cut.grd")));
            Assert.Equal("X,Y,Au,Cu\n120.4,-29.7,0.40,80\n120.7,-29.45,1.10,120\n", File.ReadAllText(Path.Combine(target, "soil_cut.csv")));
            Directory.Delete(target, true);
        }

        private void Download(IDatasetService dataset, string extractKey, string folder)
        {
            // The stage must already be `Complete` on the first check; nothing polls.
            Assert.Equal(ExtractionStage.Complete, dataset.ExtractionProgress("k", extractKey).Stage);
            var information = dataset.ExtractionDescribe("k", extractKey);
            var zip = new MemoryStream();
            DAPHelper.ExtractionDownload(url, "k", extractKey, information, zip);
            // The extraction is marked complete only after its data has been copied into memory.
            dataset.ExtractionComplete("k", extractKey);
            // The download leaves the stream at its end, so it must be rewound before the zip is
            // read.
            zip.Position = 0;
            using (var file = ZipFile.Read(zip))
                file.ExtractAll(folder);
        }

        [Fact]
        public void AnAreaWithoutCellsAndAnAddressThatAnswersNothingFail()
        {
            var dataset = DAPHelper.CreateDatasetServiceClient(url);
            var catalog = DAPHelper.CreateCatalogServiceClient(url);
            string gridId = catalog.Search("k", Query("magnetics", null))[0].Id;
            // The box 130 to 131 E, 0 to 1 N covers no cell of the grid, so beginning the
            // extraction throws.
            Assert.ThrowsAny<Exception>(() => dataset.ExtractionGridBegin("k", gridId, new GridDatasetExtractionParameters { BoundingBox = Box(130, 0, 131, 1) }));

            // The test expects nothing to accept connections on loopback port 9, so the call fails
            // with a refused connection.
            var nowhere = DAPHelper.CreateCatalogServiceClient("http://127.0.0.1:9/dap");
            var e = Assert.ThrowsAny<Exception>(() => nowhere.GetCurrentEdition("k"));
            Assert.Contains("refused", e.Message);
        }
    }
}
