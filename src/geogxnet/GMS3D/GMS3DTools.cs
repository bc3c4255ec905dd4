/*
 * Closes model documents. The current-model close aborts when no document is current, and
 * otherwise unloads the current document by its name. The close-all path does one of two things.
 * When the session is not interactive, it unloads everything without saving. Otherwise it lets the
 * project save and close whatever is still open.
 */
using System;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.GMS3D
{
    [Translation("core", "GX/GMSYS-3D")]
    public class GMS3DTools : TranslateCGXNETCore
    {
        #region Constructors

        public GMS3DTools(System.IntPtr pGeo)
            : base(pGeo)
        {}
        #endregion

        #region CloseCurrent GX

        [CGX("")]
        public void CloseCurrent()
        {
            string strModelName = string.Empty;

            if (CEDOC.iHaveCurrent(0) == 0)
                CSYS.Abort(_("no current model"));

            CEDOC oCurrentModel = CEDOC.Current(0);
            oCurrentModel.IGetName(ref strModelName);
            CEDOC.UnLoadVerify(strModelName, 1, 0);
        }
        #endregion

        #region CloseAll GX

        [CGX("")]
        public void CloseAll()
        {
            if (CSYS.iInteractive() == 0)   //non-interactive assume we are running as a service, so don't save projects 
            {
                // UnLoadAll is repeated until iHaveCurrent reports no current document, so in
                // non-interactive runs the save-and-close step below always finds nothing left.
                while (CEDOC.iHaveCurrent(0) == 1)
                {
                    CEDOC.UnLoadAll(0);
                }
            }
            if (CEDOC.iHaveCurrent(0) == 1)
            {
                // Close project and allow user to save any changes
                CPROJ.iSaveCloseDocuments("GMS3D");
            }

        }
        #endregion
    }
}
