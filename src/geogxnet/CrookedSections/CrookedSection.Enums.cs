/*
 * Two private enums nested in the form; only CrookedSection code can reach them.
 */
using Ixritra.DotNetTools;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GUI;


namespace Ixritra.GX.CrookedSections
{
	public partial class CrookedSection : Ixritra.GX.Controls.BaseForm
	{
		/// <summary>
		/// Implicit values run 0 to 5 in declaration order.
		/// </summary>
		private enum SectionAlignment
		{
			Left,
			Center,
			Right,
			XAxis,
			YAxis,
			Perpendicular
		}
		private enum TypeOfGridExecution
		{
			SectionGrid,
			NonSectionGrid,
            PixelPlot,
            EmptyView
        }
	}
}
