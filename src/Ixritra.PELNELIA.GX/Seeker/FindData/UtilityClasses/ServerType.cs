namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses
{
    /// <summary>
    /// enuemrator of the known server types
    /// </summary>
    internal enum ServerType
    {
        /// <summary>The DAP (Ixritra dataset server) server type</summary>
        DAP,

        /// <summary>The desktop server type</summary>
        Desktop,

        /// <summary>The WMS server type</summary>
        WMS,

        /// <summary>The web server type</summary>
        Web,

        /// <summary>Unknown (or unsupported) server type</summary>
        Unknown
    }
}
