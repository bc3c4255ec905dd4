// Stand-in for the desktop host's GX API (Ixritra.Desktop.GXNet): members that geogxnet's
// database, IP, drill-hole and processing packages (032, issue 14) call and the other stand-in
// files lack.
using System;
using GeoEngine.Core.GXNet;

namespace Ixritra.Desktop.GXNet
{
    public partial class CFFT
    {
        public int BWorth(object wavelength, double order, int pass) { return BWorth(wavelength, (int)order, pass); }
    }
}
