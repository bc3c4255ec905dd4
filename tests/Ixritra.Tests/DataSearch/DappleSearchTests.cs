using System;
using System.Linq;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using Ixritra.DAP.API;
using Ixritra.DappleSearch.API;
using Ixritra.DappleSearchClient;
using Xunit;
using API = Ixritra.DappleSearch.API.DataContracts;

namespace Ixritra.Tests.DataSearch
{
    /// <summary>027's DappleSearch client against the data-server stand-in.</summary>
    public class DappleSearchTests : IClassFixture<DataServerFixture>
    {
        private readonly DataServerFixture fixture;

        public DappleSearchTests(DataServerFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void SearchByKeywordAndAreaFindsTheCatalogLayers()
        {
            var client = new DappleSearchInterface(new Uri(fixture.Server.DappleSearchUrl));

            var soil = client.Search("copper");
            Assert.Equal(1, soil.TotalResults);
            var dap = Assert.IsType<DAPLayer>(soil[0]);
            Assert.Equal("Soil geochemistry", dap.LayerTitle);
            Assert.Equal(fixture.Server.DapUrl, dap.Url);

            // the grid comes as a DAP layer and as a layer of the server's WMS; the point
            // database lies outside the area
            var area = client.Search(new BoundingBox(119.5, -30.5, 120.05, -29.0));
            Assert.Equal(2, area.Count);
            Assert.Equal("magnetics", ((DAPLayer)area[0]).LayerTitle);
            Assert.Equal("1.1.1", ((WMSLayer)area[1]).WMSServerVersion);
            Assert.Equal(fixture.Server.WmsUrl, area[1].Url);

            Assert.Equal(100, client.GetThumbnail(dap.DappleSearchLayerID).Width);
        }
    
        /// <summary>The same search through 010's REST contract, as 045's DappleConnection makes it.</summary>
        [Fact]
        public void RestContractSearchByArea()
        {
            string url = fixture.Server.DappleSearchUrl;
            var factory = new WebChannelFactory<IDappleSearchService>(DAPHelper.GetBinding(url), new Uri(url));
            factory.Endpoint.Behaviors.Add(new WebHttpBehavior());
            var service = factory.CreateChannel();

            var results = service.Search(new API.SearchParameters(0, 10, null, new API.BoundingBox(122, -28, 123, -27)));
            Assert.Equal(new[] { "Soil geochemistry DAP" }, results.Select(l => l.LayerTitle + " " + l.LayerServerType));
            Assert.Empty(service.Search(new API.SearchParameters(0, 10, "copper", new API.BoundingBox(0, 0, 1, 1))));
        }
    }
}
