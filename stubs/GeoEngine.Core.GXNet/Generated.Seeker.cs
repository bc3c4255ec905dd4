// Stands in for the desktop host's GX API (members the PELNELIA GX's seeker and download flow use).
namespace GeoEngine.Core.GXNet
{
    public partial class CHTTP
    {
        /// <summary>Seconds an HTTP stream waits for data (the download flow raises it for long extractions).</summary>
        public static int DEFAULT_STREAM_TIMEOUT_SECONDS = 60;
    }

    /// <summary>The database API's constant groups (Ixritra.GXNet's IntConstants values).</summary>
    public static class DB
    {
        public static class BF
        {
            /// <summary>BF_READWRITE_NEW</summary>
            public const int WRITE = 1;
        }
    }
}

namespace GeoEngine.Core.GXNet
{
    /// <summary>
    /// The standard project paths that geogxnet's Extensions (LoadUnload) asks CSYS.IGetPath for:
    /// the core and user customisation folders (menus, tool bars, settings), after Ixritra.GXNet's
    /// GEO_DIRECTORY codes; each is a folder of its own on the stand-in.
    /// </summary>
    public enum EStdProj
    {
        PATH_CUSTOMISATIONSOMN = 24,
        PATH_CUSTOMISATIONSBAR = 25,
        PATH_CUSTOMISATIONSETC = 26,
        PATH_USERCUSTOMISATIONSOMN = 27,
        PATH_USERCUSTOMISATIONSBAR = 28,
    }
}
