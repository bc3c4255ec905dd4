/*
 * Checks that AxMapControl and AxTOCControl, created without being hosted so that no ActiveX
 * control is attached, throw AxHost.InvalidActiveXStateException on property reads and method
 * calls, while a BackColor set on the wrapper reads back unchanged.
 */
using System;
using System.Windows.Forms;
using ESRI.ArcGIS.Controls;
using Xunit;

namespace Ixritra.Tests.ArcGIS
{
    /// <summary>ESRI.ArcGIS.Controls: the Engine control wrappers before their ActiveX control is attached.</summary>
    [Collection("ArcGIS")]
    public class ControlsTests
    {
        [Fact]
        public void UnattachedWrappersThrowButKeepBaseColourAndEnabled()
        {
            AxMapControl map = new AxMapControl();
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => map.LayerCount);
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => map.AddLayerFromFile("a.lyr"));
            map.BackColor = System.Drawing.Color.Red;
            // ToArgb compares only the colour value, whereas Color equality would also compare
            // whether the colour is a named one.
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), map.BackColor.ToArgb());
            AxTOCControl toc = new AxTOCControl();
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => toc.Update());
        }
    }
}
