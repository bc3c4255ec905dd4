/*
 * CGX_NET command with no fields of its own: the IntPtr goes to the base constructor, and Run,
 * marked by an empty CGXAttribute, hands all work to
 * GeochemistryArcMapUtil.ImportFCTableSurveyData.
 */
using System;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;

using Ixritra.Geochemistry.Utilities;

namespace GeoGeochem.Command
{
	/// <summary>
	/// Summary description for ImportFCTableSurveyDataCommand.
	/// </summary>
	public class ImportFCTableSurveyDataCommand : CGX_NET
    {
        public ImportFCTableSurveyDataCommand(IntPtr i) : base(i)
        {
        }

        [CGXAttribute("")]
        public void Run()
        {
            GeochemistryArcMapUtil.ImportFCTableSurveyData();
        }
    }
}
