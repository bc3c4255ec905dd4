namespace Ixritra.Core
{
    /// <summary>
    /// Global constants defined in C program and moved to C# here. Subset of constants
    /// are defined in header files.
    /// </summary>
    public class SWIGConstants
    {
        // database.h
        /// <summary>Invalid channel/line database data symbol type</summary>
        public const int DB_SYMB_INVALID = -1;
        /// <summary>No special meaning, just an accessible Blob</summary>
        public const int DB_SYMB_BLOB = 0;
        /// <summary>Line datablock</summary>
        public const int DB_SYMB_LINE = 1;
        /// <summary>Channel datablock</summary>
        public const int DB_SYMB_CHAN = 2;
        /// <summary>User defined datablock (not a Ixritra Core Grid or Map)</summary>
        public const int DB_SYMB_USER = 3;
        /// <summary>database function wait time</summary>
        public const int DB_WAIT_INFINITY = -1;
        /// <summary>Maximum length of path strings</summary>
        public const int MAX_PATH = 1024;
        /// <summary>Shared ownership</summary>
        public const int DB_OWN_SHARED = 0;
        /// <summary>User (non-shared) ownership</summary>
        public const int DB_OWN_USER = 1;
        /// <summary>normal channels</summary>
        public const int DB_CATEGORY_NORMAL = 0;
        /// <summary>flight lines</summary>
        public const int DB_CATEGORY_FLIGHT_LINE = 100;
        /// <summary>group lines</summary>
        public const int DB_CATEGORY_GROUP_LINE = 200;


        /// <summary> Byte - 8-bit signed </summary>
        public const int GS_BYTE = 0;
        /// <summary> Unsigned short - 16-bit unsigned</summary>
        public const int GS_USHORT = 1;
        /// <summary> Short - 16-bit signed</summary>
        public const int GS_SHORT = 2;
        /// <summary> Long - 32-bit signed</summary>
        public const int GS_LONG = 3;
        /// <summary> Float - 32-bit floating point</summary>
        public const int GS_FLOAT = 4;
        /// <summary> Double - 64-bit floating point</summary>
        public const int GS_DOUBLE = 5;
        /// <summary> UByte - 8-bit unsigned</summary>
        public const int GS_UBYTE = 6;
        /// <summary> Unsigned long - 32-bit unsigned</summary>
        public const int GS_ULONG = 7;
        /// <summary> Signed long - 64-bit signed</summary>
        public const int GS_LONG64 = 8;
        /// <summary> Unsigned long - 64-bit unsigned</summary>
        public const int GS_ULONG64 = 9;
        /// <summary> Invalid type</summary>
        public const int GS_INVALID_TYPE = 10;

        // License ID's. See marble.h
        /// <summary>Unlicensed object</summary>
        public const int MARBLE_ID_UseObject = 100;
        /// <summary>Unlicensed object that write/change license</summary>
        public const int MARBLE_ID_MakeChanges = 101;
        /// <summary>Unlicensed object that can decrypt license</summary>
        public const int MARBLE_ID_DecryptFile = 102;
        /// <summary>Ixritra server license</summary>
        public const int MARBLE_ID_Server = 103;
        /// <summary>Ixritra user license</summary>
        public const int MARBLE_ID_Ixritra = 104;
        /// <summary>BELVEDOR user license</summary>
        public const int MARBLE_ID_BELVEDOR = 105;
        /// <summary>PELDERIX user license</summary>
        public const int MARBLE_ID_PELDERIX = 106;
        /// <summary>DRAMETIX user license</summary>
        public const int MARBLE_ID_DRAMETIX = 107;
        /// <summary>ADMINISTRATOR user license</summary>
        public const int MARBLE_ID_Administrator = 108;
        /// <summary>WIREFRAMING license</summary>
        public const int MARBLE_ID_Wireframing = 109;
        /// <summary>Buffer size</summary>
        public const int BUFFER_SIZE = 4096;

        /// <summary> Maximum allowable line length in chars parsed from user input </summary>
        public const int LST_MAX_SIZE = 4096;

        // Polygon clipping constants. DataBlock Clip Actions
        /// <summary> Dummy elements inside polygon are clipped </summary>
        public const int PLY_CLIP_INSIDE = 0;
        /// <summary> Dummy elements outside polygon are clipped </summary>
        public const int PLY_CLIP_OUTSIDE = 1;
        /// <summary> Polygon contains an error </summary>
        public const int PLY_CLIP_ERROR = 2;

        /// <summary> The default number of lines in a database page </summary>
        public const int DB_DEFAULT_PAGE_SIZE = 1024;

        /// <summary> Error value return by most functions if error occurs </summary>
        public const int GS_S4DM = -2147483647;

        /// <summary>No colour space (not in this .h file INK_);</summary>
        public const int C_ANY_NONE = 0;
        /// <summary>HSV colour space (not in this .h file INK_);</summary>
        public const int C_ANY_HSV = 1;
        /// <summary>RGB colour space (not in this .h file INK_);</summary>
        public const int C_ANY_RGB = 2;
        /// <summary>CMY colour space (not in this .h file INK_);</summary>
        public const int C_ANY_CMY = 3;
    }
}
