using System;
using System.Windows.Forms;

namespace Porphyry
{
    /// <summary>
    /// GX.NET entry point that opens the plugin help file at its "about" page.
    /// </summary>
    public class PorphyryHelp : IDisposable
    {
        /// <summary>
        /// Constructor takes the GX handle but keeps nothing; the help command needs no GX state.
        /// </summary>
        public PorphyryHelp(IntPtr pGeo)
        {
        }
        public void Dispose()
        {
        }

        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void Run()

        {
            // The relative help path resolves against the process working directory, not this
            // assembly's folder, so launching from elsewhere misses the file.
            Help.ShowHelp(null, "../hlp/GARDERA_PorphyryHelp.chm", "PluginAbout.html");
        }
    }
}
