/*
 * Exposes GeochemistryArcMapUtil.ImportFCTableAssayData as a CGX_NET command; the class keeps no
 * state of its own, so each Run call repeats the same static import.
 */
using System;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;


using Ixritra.Geochemistry.Utilities;

namespace GeoGeochem.Command
{
	/// <summary>
	/// Summary description for ImportFCTableAssayDataCommand.
	/// </summary>
	public class ImportFCTableAssayDataCommand : CGX_NET
    {
        public ImportFCTableAssayDataCommand(IntPtr i) : base(i)
        {
        }

        [CGXAttribute("")]
        public void Run()
        {
            GeochemistryArcMapUtil.ImportFCTableAssayData();
        }
    }
}
