/*
 * Closes GM-SYS 2D model documents through the CEDOC API: CloseCurrent looks up the current 2D
 * document's name and force-unloads it, while CloseAll unloads directly when not interactive and
 * otherwise passes any remaining 2D documents to the project's save-and-close routine.
 */
using System;
using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.GMS2D
{
    [Translation("core", "GX/GMSYS-2D")]
    public class GMS2DTools : TranslateCGXNETCore 
    {
        public GMS2DTools(IntPtr pGeo) : base(pGeo)
        { }

        /// <summary>
        /// Close the current GM-SYS 2D file.
        /// </summary>   
        [CGXAttribute("")]
        public void CloseCurrent()
        {
            string docName = String.Empty;
            if (CEDOC.iHaveCurrent(CEDOC.EModelsType.ModelTypeGMS2D) == 0)
            {
                CSYS.Abort(_("no current model"));
            }

            CEDOC doc = CEDOC.Current(CEDOC.EModelsType.ModelTypeGMS2D);
            // The name is needed because UnLoadVerify identifies the document by name.
            doc.IGetName(ref docName);

            CEDOC.UnLoadVerify(docName, CEDOC.EUnLoadOption.UnLoadOptionForced, CEDOC.EModelsType.ModelTypeGMS2D);
        }

        /// <summary>
        /// Close all GM-SYS 2D files.
        /// </summary>   
        [CGXAttribute("")]
        public void CloseAll()
        {
          
            if (CSYS.iInteractive() == 0)
            {
                // UnLoadAll is repeated until iHaveCurrent stops reporting 1.
                while(CEDOC.iHaveCurrent(CEDOC.EModelsType.ModelTypeGMS2D) == 1)
                    {
                        CEDOC.UnLoadAll(CEDOC.EModelsType.ModelTypeGMS2D);
                    }
            }
            // In interactive sessions the loop is skipped, so open 2D documents reach this call.
            if (CEDOC.iHaveCurrent(CEDOC.EModelsType.ModelTypeGMS2D) == 1)
                CPROJ.iSaveCloseDocuments("GMS2D");
        }
    }
}
