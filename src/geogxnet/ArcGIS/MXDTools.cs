using System;

using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.ArcGIS
{
    /// <summary>Tools for managing .mxd files inside Ixritra</summary>
	[Translation("core", "GX/ArcGIS")]
	public class MXDTools : TranslateCGXNETCore, IDisposable
	{
		/// <summary>console constructor</summary>
		/// <param name="pGeo">gx handle</param>
		public MXDTools(IntPtr pGeo) : base (pGeo) { }

        /// <summary>
        /// Preview 
        /// </summary>
        /// <param name="pActiveView"></param>
        /// <returns></returns>
        [CGX()]
        public bool bPrintPreview(IntPtr pActiveView) {

            // Always returns false, whatever view is passed.
            return false;
        }


        /// <summary>
        /// Close the current ixritra mxd, if the mxd has been changed, it will prompt if it should be saved
        /// </summary>
        [CGX()]
        public void CloseCurrent() {
            
            string strFile = String.Empty;
            // Aborts when no map document is current. Otherwise strFile is filled from the current
            // document's name.
            if (CEMXD.iHaveCurrent() == 0) {
                CSYS.Abort(_("no current mxd"));
            }

            CEMXD currentMXD = CEMXD.Current();
            currentMXD.IGetName(ref strFile);
            
            CEMXD.UnLoadVerify(strFile, 1);
        }


        /// <summary>
        /// Close all the mxd, if any of the MXDs have been changed, it will promt if it should be saved
        /// </summary>
        [CGX()]
        public void CloseAll()
        {

            // A script run unloads without any save prompt, repeating until none is current. That
            // leaves the interactive branch below to run only for a user.
            if (CSYS.iInteractive() == 0) { // if we are not in an interactive mode, unload without prompting for save
                while (CEMXD.iHaveCurrent() == 1) {
                    CEMXD.UnLoadAll();
                }
            }

            if (CEMXD.iHaveCurrent() == 1) { // do interactive non-quiet unload and save prompt
                // Prompts to save and then closes every open map document.
                CPROJ.iSaveCloseDocuments("MXD"); // prompt for save and close
            } // else she's closed already, so get out quiet.
        }

    }
}
