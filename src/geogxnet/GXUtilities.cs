using System.Windows.Forms;
using System.IO;
using Ixritra.Map;
using Ixritra.GX;
using Ixritra.Desktop.GXNet;
using System.Security.Permissions;
using Ixritra.Desktop;
using Ionic.Zip;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX
{
    class GXUtilities
    {
        /// <summary>
        /// This tries to figure out what the default color table file is.
        /// If the strColor variable is already set, we don't touch it.
        /// If the MONTAJ.DEFAULT_COLOUR is set, we use that.
        /// Otherwise, we see if we have a default Ixritra color table file in our environment that we can use.
        /// </summary>
        /// <param name="strColor">Existing input or empty if we are to set it</param>
        /// <returns>File name of the color table file to use</returns>
        public static string GetDefaultColorTableFileName(string strColor)
        {
            // A null argument throws here. Only an empty string triggers the lookup; any other
            // value is returned unchanged, even if no such file exists.
            if (strColor.Length == 0)
            {
                // When the global lookup returns 1, the built-in table name is used instead of the
                // global setting.
                if (CSYS.IiGlobal("MONTAJ.DEFAULT_COLOUR", ref strColor) == 1)
                    strColor = "colour.tbl";
                // The search result is written back into the same variable, so the returned name
                // is whatever this call leaves there.
                CSYS.iFindPathEx(strColor, 0, 5, ref strColor);
            }
            return strColor;
        }

        /// <summary>
        /// This tries to figure out what the default shade color table file is.
        /// If the strColor is already set, we don't touch it.
        /// If the MONTAJ.DEFAULT_SHADE_COLOUR is set, we use that.
        /// Otherwise, we see if we have a default Ixritra color table file in our environment that we can use.
        /// </summary>
        /// <param name="strColor">Existing input or empty if we are to set it</param>
        /// <returns>File name of the default shade color table to use</returns>
        public static string GetDefaultShadeColorTableFileName(string strColor)
        {
            if (strColor.Length == 0)
            {
                if (CSYS.IiGlobal("MONTAJ.DEFAULT_SHADE_COLOUR", ref strColor) == 1)
                    strColor = "grey.tbl";
                CSYS.iFindPathEx(strColor, 0, 5, ref strColor);
            }
            return strColor;
        }

        /// <summary>
        /// Are we running inside the 3D viewer.
        /// </summary>
        /// <returns>true if we are running inside the 3D viewer</returns>
        public static bool IsInside3DViewer()
        {
            bool bInsideViewer = false;
            // Non-interactive sessions always report false without touching the current map.
            if (CSYS.iInteractive() == 1)                     
            {
                if (Desktop.GXNet.CEMAP.iHaveCurrent() != 0) 
                {
                    // The using block releases the map handle before the method returns.
                    using (Desktop.GXNet.CEMAP emap = Desktop.GXNet.CEMAP.Current())
                    {
                        if (emap.iIs3DView() == 1)      // the current map is indicative
                        {
                            bInsideViewer = true;                           
                        }
                    }
                }                
            }
            return bInsideViewer;
        }

        /// <summary>
        /// Figure out whether we are running .NET from ArcGIS
        /// </summary>
        /// <returns>Returns whether we are running .NET from the ArcGIS</returns>
        public static bool bIsArcGIS()
        {
            // Both product types count as the GIS host; every other product reports false.
            if (Ixritra.Core.BuildInfo.GetSingleInstallerProduct() == Ixritra.Core.SingleInstallerProductType.DATABASEDESKTOP ||
                Ixritra.Core.BuildInfo.GetSingleInstallerProduct() == Ixritra.Core.SingleInstallerProductType.DATABASEIP)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

    }
}
