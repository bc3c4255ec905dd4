/*
 * Shows a compiled HTML help page when the host calls Run; constructing and disposing hold no
 * state.
 */
using GeoEngine.Core.GXNet;
using System;
using System.Windows.Forms;

namespace GridAnalysis {
    public class GAHelp : IDisposable {

        public GAHelp (IntPtr pGeo) { }

        public void Dispose() { }

        [CGXAttribute("")]
        public void Run() {
            // A null parent opens the help window without an owning form.
            Help.ShowHelp(null, @"../hlp/GARDERA_GridAnalysisHelp.chm", "AboutGridAnalysisPlugins.html");
        }
    }
}
