// Stand-in for the desktop host's core GX API: members that geogxnet's callers use and
// the other stand-in files lack. Plain, like Generated.cs.
using System;

namespace GeoEngine.Core.GXNet
{
    public partial class CMXD : CHANDLE
    {
        internal CMXD() : base() { }
        public static void Sync(string p0) {  }
    }
}

namespace GeoEngine.Core.GXNet
{
    // Constant holders that geogxnet's files name (values from Ixritra.GXNet's IntConstants: GS_TRUE,
    // GS_FALSE, iDUMMY; the real dummy as in CONSTANTS).
    public static class CConstants
    {
        public const int GS_FALSE = 0;
        public const int GS_TRUE = 1;
        public const double rDUMMY = -1.0E32;
    }

    public static class UniversalConstants
    {
        public const int GS_FALSE = 0;
        public const int GS_TRUE = 1;
        public const int iDUMMY = -2147483647;
    }

    public static class IXRITRA_CONSTANTS
    {
        public const int iDUMMY = -2147483647;
        public const double rqDUMMY = -1.0E32;
    }

    public static class IntegerDefines
    {
        public const int iDUMMY = -2147483647;
        public const int iYES = 1;
    }
}

namespace GeoEngine.Core.GXNet
{
    /// <summary>The source type of a projection (CIPJ.iSourceType); "not known" is Ixritra.GXNet's IPJ_TYPE_NONE.</summary>
    public enum IPJType
    {
        IPJTYPE_NOT_KNOWN = 4,
    }

    /// <summary>How a view samples its data (CMVIEW.Create's third argument).</summary>
    public enum MVIEW_SAMPLEMETHOD
    {
        SAMPLE_METHOD_AUTO = 0,
    }
}
