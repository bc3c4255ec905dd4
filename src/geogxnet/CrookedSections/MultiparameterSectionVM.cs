/*
 * Declares a private enum inside the partial MultiparameterSection form listing four kinds of grid
 * execution.
 */
using Ixritra.GX.Controls;

namespace Ixritra.GX.CrookedSections
{
    public partial class MultiparameterSection : BaseForm
    {
        private enum TypeOfGridExecution
        {
            SectionGrid,
            NonSectionGrid,
            PixelPlot,
            EmptyView,
        }
    }
}
