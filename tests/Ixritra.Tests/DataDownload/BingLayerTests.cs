using System;
using System.IO;
using GeoEngine.Core.GXNet;
using Xunit;

namespace Ixritra.Tests.DataDownload
{
    /// <summary>
    /// The PELNELIA GX AddBingLayerToMap as the desktop host runs it, in batch mode: the map it adds the layer
    /// to must be loaded first; with one loaded it reaches the map and checks its data view's
    /// coordinate system (the stand-in's view has none).
    /// </summary>
    [Collection("DataDownload GX session")]
    public class BingLayerTests : Ixritra.Tests.Shared.GxSessionTest
    {
        public BingLayerTests() : base("BingTests")
        {
        }

        [Fact]
        public void The_Bing_layer_needs_a_loaded_map_with_a_coordinate_system()
        {
            Assert.Contains("must have a map loaded to use this method.", Run());
            Ixritra.Desktop.GXNet.CEMAP.Load(Path.Combine(Path.GetTempPath(), "bing.map"));
            try
            {
                Assert.Contains("must have a valid coordinate system defined", Run());
            }
            finally
            {
                Ixritra.Desktop.GXNet.CEMAP.UnLoad(Path.Combine(Path.GetTempPath(), "bing.map"));
            }
        }

        string Run()
        {
            CSYS.iClearErrAP();
            CSYS.SetInteractive(0);
            Assert.True(RunCommand(Tool("Ixritra.PELNELIA.GX.dll") + "(Ixritra.PELNELIA.GX.AddBingLayerToMap;Run)"));
            return ErrorList()[0];
        }
    }
}
