/*
 * Integer constants for the SWIG wrapper code, covering symbol kinds, ownership and category
 * codes, element type codes, buffer sizes, clip results and colour kinds. Code elsewhere passes
 * these values unchanged into native calls or compares them with fields the native side fills in.
 */
namespace Ixritra.Core
{
  internal class SWIGConstants
  {
    public const int DB_SYMB_INVALID = -1;
    public const int DB_SYMB_BLOB = 0;
    public const int DB_SYMB_LINE = 1;
    public const int DB_SYMB_CHAN = 2;
    public const int DB_SYMB_USER = 3;
    public const int MAX_PATH = 1024;
    public const int DB_OWN_SHARED = 0;
    public const int DB_OWN_USER = 1;
    public const int DB_CATEGORY_NORMAL = 0;
    public const int DB_CATEGORY_FLIGHT_LINE = 100;
    public const int DB_CATEGORY_GROUP_LINE = 200;
    /// <summary>
    /// Element type codes run from 0 to 9 without gaps, and GS_INVALID_TYPE is one past the last
    /// valid code.
    /// </summary>
    public const int GS_BYTE = 0;
    public const int GS_USHORT = 1;
    public const int GS_SHORT = 2;
    public const int GS_LONG = 3;
    public const int GS_FLOAT = 4;
    public const int GS_DOUBLE = 5;
    public const int GS_UBYTE = 6;
    public const int GS_ULONG = 7;
    public const int GS_LONG64 = 8;
    public const int GS_ULONG64 = 9;
    public const int GS_INVALID_TYPE = 10;
    public const int MARBLE_ID_UseObject = 100;
    public const int BUFFER_SIZE = 4096;
    /// <summary>
    /// Used as the capacity of the buffer that receives a temporary file name from
    /// ISys.TempFileExt.
    /// </summary>
    public const int LST_MAX_SIZE = 4096;
    public const int PLY_CLIP_INSIDE = 0;
    public const int PLY_CLIP_OUTSIDE = 1;
    public const int PLY_CLIP_ERROR = 2;
    public const int DB_DEFAULT_PAGE_SIZE = 1024;
    /// <summary>
    /// Passed unchanged as the second argument of IIGRF.ipCreate when a field model is computed;
    /// its value equals int.MinValue + 1.
    /// </summary>
    public const int GS_S4DM = -2147483647;
    /// <summary>
    /// Compared with COL_ANY.bType when native colours are converted to System.Drawing.Color.
    /// </summary>
    public const int C_ANY_NONE = 0;
    public const int C_ANY_HSV = 1;
    public const int C_ANY_RGB = 2;
    public const int C_ANY_CMY = 3;
  }
}
