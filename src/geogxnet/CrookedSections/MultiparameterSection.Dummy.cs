// MultiparameterSection's files call IsDummy(value) as a plain method; Ixritra.Core.Data holds it as
// an extension method, which "using static" does not bring in as a plain name.
namespace Ixritra.GX.CrookedSections
{
    public partial class MultiparameterSection
    {
        private static bool IsDummy(double value) { return Ixritra.Core.Data.IsDummy(value); }
    }
}
