// Stand-in for the desktop host's GX API (namespace Ixritra.Desktop.GXNet): members that
// geogxnet's callers use and the other stand-in files lack. Plain, like Generated.cs.
using System;
using GeoEngine.Core.GXNet;

namespace Ixritra.Desktop.GXNet
{
    public partial class CGUI
    {
        /// <summary>The two-panel selection with its owner window: as the form without an owner.</summary>
        public static int iTwoPanelSelection(object owner, CLST p1, CLST p2, string p3) { return iTwoPanelSelection(p1, p2, p3); }
    }
}
