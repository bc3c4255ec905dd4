// GridStat: the number formatting that the grid statistics and grid properties dialogs call,
// through the GX API's CSTR formatting.
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.GridUtils
{
    internal static class GridStat
    {
        /// <summary>The value in at most <paramref name="significant"/> significant digits, "*" for a dummy.</summary>
        public static string FormatDouble(double value, int width, int significant)
        {
            string text = string.Empty;
            CSTR.IFormatR(value, ref text, width, significant);
            return text;
        }

        /// <summary>The value as text, "*" for a dummy.</summary>
        public static string FormatInt(int value, int width)
        {
            string text = string.Empty;
            CSTR.IFormatI(value, ref text, width);
            return text;
        }
    }
}
