using Ixritra.Controls;
using Ixritra.CrookedSections.Core;
using Ixritra.GX.DialogEngine;
using Ixritra.GX.MapEngine;
using Ixritra.MapEngine4;
using Ixritra.Windows.Dialogs;
using Ixritra.Windows.Controls;
using Ixritra.DotNetTools;
using Ixritra.GX.DataEngine;
using Ixritra.GXNet;
using Ixritra.GXNet.View;
using Ixritra.MapEngine4.Contour;
using static Ixritra.CrookedSections.Core.VoxelSection;
using Ixritra.GUI;


namespace Ixritra.GX.CrookedSections
{
	public partial class CrookedSection : Ixritra.GX.Controls.BaseForm
	{
		/// <summary>
		/// Choices for how a section lines up with its path; the values are private to this form.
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
		/// <summary>
		/// Choices for the kind of view a section run produces, one value per run.
		/// </summary>
		private enum TypeOfGridExecution
		{
			SectionGrid,
			NonSectionGrid,
            PixelPlot,
            EmptyView
        }
	}
}
