namespace Ixritra.PELNELIA.GX.Connection
{
    /// <summary>
    /// Formats for DownloadGrid; underlying values follow declaration order, starting at zero with
    /// IxritraCompressed.
    /// </summary>
    public enum GridExtractionFormats
    {
        IxritraCompressed,
        IxritraUncompressed,
        ESRIBinaryRaster,
        BIL,
        Geopak,
        GXFText,
        GXFCompressed,
        ODDFPC,
        ODDFUnix,
        SurferV6,
        SurferV7,
        USGSPC,
        USGSUnix,
        ERMapper,
        Ixritra
    }
}
