/*
 * The constructor passes its IntPtr straight to CGX_NET, and Run, tagged with an empty
 * CGXAttribute, only calls GeochemistryArcMapUtil.ImportDrillhole with no arguments.
 */
using System;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.Geochemistry.Utilities;

namespace GeoGeochem.Command
{
	public class ImportDrillholeCommand : CGX_NET
    {
        public ImportDrillholeCommand(IntPtr i) : base(i)
        {
        }

        [CGXAttribute("")]
        public void Run()
        {
            GeochemistryArcMapUtil.ImportDrillhole();
        }
    }
}
