using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    class OpenLayerInMapInfo : OpenLayer
    {
        public OpenLayerInMapInfo(string _filename, bool _openInNewMap) : base(_filename, _openInNewMap) { }
        /// <summary>
        /// Returns without opening the file or reporting anything, so the user gets no feedback.
        /// </summary>
        public override void Display()
        {
			//No support currently for LYR files in MapInfo
        }
    }
}
