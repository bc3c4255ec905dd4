namespace Ixritra.PELNELIA.GX.Connection
{
#pragma warning disable 1591
    /// <summary>
    /// Formats for DownloadGIS; default(GISExtractionFormats) is ESRIShapeFile, the first member.
    /// </summary>
    public enum GISExtractionFormats
    {
        ESRIShapeFile,
        MapInfoTABFile,
        IxritraMAP
    }
#pragma warning restore 1591
}
