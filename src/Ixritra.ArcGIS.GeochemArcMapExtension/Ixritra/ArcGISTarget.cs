/*
 * Binds two native functions in geoarcgis.Dll for managed callers through P/Invoke.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra
{
    public class ArcGISTarget
    {
        [DllImport("geoarcgis.Dll")]
        public static extern void RunLicenseManager();
        [DllImport("geoarcgis.Dll")]
        public static extern IntPtr pGetGlobalAP();
    }
}
