// Stand-in for the desktop host's core GX API: members that geogxnet's (032's) callers use and
// the other stand-in files lack. Plain, like Generated.cs.
using System;

namespace GeoEngine.Core.GXNet
{
    public partial class CMVIEW
    {
        public static CMVIEW Create(CMAP p0, string p1, int p2) { return new CMVIEW(); }
    }
}

namespace GeoEngine.Core.GXNet
{
    public partial class CMXD : CHANDLE
    {
        internal CMXD() : base() { }
        public static void Sync(string p0) {  }
    }
}
