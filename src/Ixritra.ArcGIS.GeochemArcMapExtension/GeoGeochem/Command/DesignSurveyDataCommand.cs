/*
 * Wraps one static call as a CGX_NET command: the constructor hands its IntPtr to the base class,
 * and Run forwards to GeochemistryArcMapUtil.DesignSurveyData without arguments.
 */
using System;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Utilities;
using Ixritra.GX.Controls;


namespace GeoGeochem.Command
{
	public class DesignSurveyDataCommand : CGX_NET
    {
        public DesignSurveyDataCommand(IntPtr i) : base(i)
        {
        }

        [CGXAttribute("")]
        public void Run()
        {
            GeochemistryArcMapUtil.DesignSurveyData();
        }
    }
}
