/*
 * Checks the WMS side of the data store against a test server shared through the class fixture.
 * One test reads a GetCapabilities address's catalogue of a single layer, then asks that layer for
 * a thumbnail and metadata. The other tries an address with an unsupported scheme and one where
 * nothing answers.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Ixritra.DappleSearch;
using Ixritra.DappleSearch.DataStore;
using Xunit;

namespace Ixritra.Tests.DataSearch
{
    /// <summary>The DappleSearch data store (the WMS half that the seekers use) against the stand-in's WMS.</summary>
    public class DataStoreTests : IClassFixture<DataServerFixture>
    {
        private readonly DataServerFixture fixture;

        public DataStoreTests(DataServerFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void WmsServerCatalogAndThumbnail()
        {
            var server = Utility.CreateServerData(fixture.Server.WmsUrl + "?map=x&SERVICE=WMS&REQUEST=GetCapabilities", ServerData.ServerType.WMS) as WMSServerData;
            // Only the extra query pair is kept as tokens; the SERVICE and REQUEST pairs are not
            // part of it.
            Assert.Equal("map=x", server.Tokens);

            List<LayerData> layers;
            List<KeywordData> keywords;
            // On success the catalogue call returns an empty string and fills both lists through
            // its out parameters.
            Assert.Equal(string.Empty, server.catalog(out layers, out keywords));
            var layer = (WMSLayerData)layers.Single();
            Assert.Equal("magnetics", layer.Title);
            Assert.Equal("EPSG:4326", layer.RefSys);
            Assert.Equal(120.75f, layer.BBox.MaxX);
            Assert.Equal(System.IO.Path.GetFileName(fixture.Folder), server.Title);
            Assert.Contains("WMS", keywords.Single().Keywords);

            // the thumbnail is the server's map of the layer's box, its longer side the size asked for
            var thumbnail = layer.getThumbnail(server, 0, 60, 1);
            Assert.Equal(60, thumbnail.Width);
            // A 60 by 40 result means the layer's box is one and a half times as wide as it is
            // tall.
            Assert.Equal(40, thumbnail.Height);
            Assert.Equal("magnetics", layer.getMetadata(server).SelectSingleNode("//Layer/Title").InnerText);
        }

        [Fact]
        public void AddressesThatCantBeReadOrAnswerNothing()
        {
            Assert.Null(Utility.CreateServerData("ftp://127.0.0.1/wms", ServerData.ServerType.WMS));
            var nowhere = Utility.CreateServerData("http://127.0.0.1:9/wms", ServerData.ServerType.WMS);
            List<LayerData> layers;
            List<KeywordData> keywords;
            // Creation does not throw for an http address where nothing answers; the WebException
            // comes only when the catalogue is read.
            Assert.Throws<WebException>(() => nowhere.catalog(out layers, out keywords));
        }
    }
}
