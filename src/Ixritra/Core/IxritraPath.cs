namespace Ixritra.Core
{
    /// <summary>
    /// Well-know directories that have different locations on different platforms.
    /// </summary>
    public enum IxritraPath
    {
        /// <summary>
        /// Default value
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Local (UI selectable) data directory. Where installer sets application data - default is C:\Ixritra\*X.Y*\ApplicationData
        /// </summary>
        Local = 1,

        /// <summary>
        /// Root installation directory (user-profile specific). (C:\Users\user\AppData\Roaming\Ixritra\2010.1.0)
        /// </summary>
        Ixritra = 2,

        /// <summary>
        /// Root installation directory (Restricted to SYS account). (C:\ProgramData\Ixritra\2010.1.0)
        /// </summary>
        Ixritra2 = 3,

        /// <summary>
        /// Database temporary directory. ([Ixritra.2] or [Ixritra.1]\Home.GeoTemp or [Local]\Home.GeoTemp)
        /// </summary>
        GeoTemp = 4,

        /// <summary>
        /// Windows directory.
        /// </summary>
        Windows = 5,

        /// <summary>
        /// Ixritra system directory. ([Ixritra.2])
        /// </summary>
        System = 6,

        /// <summary>
        /// Ixritra license file directory. ([Ixritra.2])
        /// </summary>
        License = 7,
    }
}
