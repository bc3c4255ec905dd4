// Stands in for the desktop host's GX API (members 045's seeker and download flow use).
namespace GeoEngine.Core.GXNet
{
    public partial class CHTTP
    {
        /// <summary>Seconds an HTTP stream waits for data (the download flow raises it for long extractions).</summary>
        public static int DEFAULT_STREAM_TIMEOUT_SECONDS = 60;
    }

    /// <summary>The database API's constant groups (007's IntConstants values).</summary>
    public static class DB
    {
        public static class BF
        {
            /// <summary>BF_READWRITE_NEW</summary>
            public const int WRITE = 1;
        }
    }
}
