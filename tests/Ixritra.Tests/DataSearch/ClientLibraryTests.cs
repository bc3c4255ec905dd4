using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Ixritra.DappleSearch.DataStore;
using Ixritra.PELNELIA.Client.Library;
using Ixritra.PELNELIA.Client.Library.FileMapping;
using Xunit;
using Err = Ixritra.PELNELIA.Client.Library.Error.Error;

namespace Ixritra.Tests.DataSearch
{
    /// <summary>The client library's ArcGIS work runs the ESRI interface program, behind the ArcGIS licence; its file mappings.</summary>
    public class ClientLibraryTests
    {
        // The cataloguer's file mappings: a file (or folder) that belongs to a dataset beside it
        // is no dataset of its own, whatever the case of the dataset's extension.
        [Fact]
        public void AFileBesideItsDatasetIsNoDataset()
        {
            string folder = Path.Combine(Path.GetTempPath(), "file-mappings-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "roads.idx"));
            foreach (string name in new[] { "roads.shp", "roads.dbf", "lone.dbf" })
                File.WriteAllText(Path.Combine(folder, name), "");
            var doc = new XmlDocument();
            doc.LoadXml("<file_mappings><dataset ext='.shp' type='GIS' enabled='true' image_size='800'>" +
                "<associated_file ext='.dbf'/><associated_directory ext='.idx'/></dataset>" +
                "<dataset ext='.dbf' type='RDBMS' enabled='true' image_size='800'/></file_mappings>");
            var mappings = new FileMappings();
            mappings.bLoad(doc.DocumentElement);
            try
            {
                Assert.True(mappings.IsValidFile(Path.Combine(folder, "roads.shp")));
                Assert.True(mappings.IsValidFile(Path.Combine(folder, "lone.dbf")));
                Assert.False(mappings.IsValidFile(Path.Combine(folder, "roads.dbf")));
                Assert.False(mappings.IsValidDirectory(Path.Combine(folder, "roads.idx")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ArcGisLayerInformationStopsAtTheRefusedLicence()
        {
            Assert.False(Context.HaveESRILicense);

            string layer = Path.Combine(Path.GetTempPath(), "client-library-test.lyr");
            File.WriteAllText(layer, "<layer/>");
            try
            {
                Assert.Null(ESRIInterface.GetLayerInformation(layer));
                Assert.Contains("failed to initialize esri libraries", ESRIInterface.LastOutput);
            }
            finally
            {
                File.Delete(layer);
            }
        }

        [Fact]
        public void ClearWithACountRemovesThatManyOfTheNewestErrors()
        {
            Err.Clear();
            foreach (string message in new[] { "e1", "e2", "e3", "e4", "e5" })
                Err.Write(message);
            Err.Clear(1);
            Assert.Equal(4, Err.Count);
            Err.Clear(2);
            Assert.Equal(new[] { "e1", "e2" }, Err.GetErrors().Select(e => e.strMessage).ToArray());
        }

        // The DappleSearch store's test server: a copy made where the decimal separator is a comma keeps its bounds
        // and titles (the bounds go through its comma-separated text).
        [Fact]
        public void ATestServerCopiedUnderACommaDecimalCultureKeepsItsFields()
        {
            var server = new TestServerData("0,0,10.5,5.25,Roads,Main roads,Demo,Demo server,road");
            ServerData copy = null;
            Ixritra.Tests.Shared.Cultures.Run("de-DE", () => copy = (ServerData)server.Clone());
            List<LayerData> layers;
            List<KeywordData> keywords;
            copy.catalog(out layers, out keywords);
            Assert.Equal("Demo", copy.Title);
            Assert.Equal("Roads", layers[0].Title);
            Assert.Equal(new[] { 10.5f, 5.25f }, new[] { layers[0].BBox.MaxX, layers[0].BBox.MaxY });
        }
    }
}
