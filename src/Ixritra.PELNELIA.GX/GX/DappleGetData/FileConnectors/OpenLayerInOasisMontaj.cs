/*
 * Imports a LYR layer file through the ArcGIS ImportLYR helper and reports CERROR failures through
 * the shared error handler instead of throwing them.
 */
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    class OpenLayerInOasisMontaj : OpenLayer
    {
        public OpenLayerInOasisMontaj(string _filename, bool _openInNewMap) : base(_filename, _openInNewMap) { }
        public override void Display()
        {
            try
            {
				// The openInNewMap flag given to the constructor is passed on to the import helper
				// together with the qualified filename.
				Ixritra.GX.ArcGIS.ImportLYR.ImportLYRFromDAP(qualifiedFilename, openInNewMap);
			}
            catch (CERROR c)
            {
                ErrorHandling.ReportError(c, string.Format(_("opening LYR file \"{0}\""), qualifiedFilename));
            }
        }
    }
}
