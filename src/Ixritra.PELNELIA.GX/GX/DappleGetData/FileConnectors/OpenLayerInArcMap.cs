/*
 * Opens a LYR layer file through the ArcMap bridge and reports load failures through the shared
 * error handler instead of throwing them.
 */
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    class OpenLayerInArcMap : OpenLayer
    {
        public OpenLayerInArcMap(string _filename, bool _openInNewMap) : base(_filename, _openInNewMap) { }
        public override void Display()
        {
            try
            {
				Ixritra.Desktop.GXNet.CARCMAP.LoadLYR(qualifiedFilename);
            }
            catch (CERROR c)
            {
                // Only CERROR is caught here. The quoted filename in the message shows which layer
                // failed, and other exception types still propagate.
                ErrorHandling.ReportError(c, string.Format(_("opening LYR file \"{0}\""), qualifiedFilename));
            }
        }
    }
}
