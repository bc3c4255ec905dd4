using System;
using System.IO;
using GeoEngine.Core.GXNet;
using Ixritra.Bridging;
using Xunit;

namespace Ixritra.Tests.DataDownload
{
    /// <summary>
    /// 045's AddBingLayerToMap as the desktop host runs it, in batch mode: the map it adds the layer
    /// to must be loaded first (the GX stand-in's map list is empty), and it stops with its message.
    /// </summary>
    [Collection("DataDownload GX session")]
    public class BingLayerTests : IDisposable
    {
        readonly Ixritra.Desktop.GXNet.CGX_NET m_Session = new Ixritra.Desktop.GXNet.CGX_NET("BingTests", "1.0", 0, 0, 0);

        public void Dispose()
        {
            m_Session.Dispose();
        }

        [Fact]
        public unsafe void Without_a_map_the_Bing_layer_stops_before_its_map_call()
        {
            CSYS.iClearErrAP();
            CSYS.SetInteractive(0);
            bool bError = false;
            new GXNetBridge().RunGx(m_Session.GeoGXHandle.ToPointer(),
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ixritra.PELNELIA.GX.dll") + "(Ixritra.PELNELIA.GX.AddBingLayerToMap;Run)", &bError);
            Assert.True(bError);
            string message = "";
            CSYS.IGetErrorMessageAP(0, ref message);
            Assert.Contains("must have a map loaded to use this method.", message);
        }
    }
}
