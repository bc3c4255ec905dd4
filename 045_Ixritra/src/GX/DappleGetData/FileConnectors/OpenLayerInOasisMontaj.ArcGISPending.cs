// Built in place of OpenLayerInOasisMontaj.cs while geogxnet does not build 032's ArcGIS folder
// (ImportLYR, which imports the layer file): the layer is downloaded, and opening it says what is
// missing. The project file switches to the real class once ArcGIS is built.
using System;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    class OpenLayerInOasisMontaj : OpenLayer
    {
        public OpenLayerInOasisMontaj(string _filename, bool _openInNewMap) : base(_filename, _openInNewMap) { }

        public override void Display()
        {
            throw new NotSupportedException("Opening a layer file needs geogxnet's ArcGIS ImportLYR, not built yet.");
        }
    }
}
