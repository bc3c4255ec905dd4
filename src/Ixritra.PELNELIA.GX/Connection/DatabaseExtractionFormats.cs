/*
 * Output formats a caller chooses for DownloadDatabase.
 */
namespace Ixritra.PELNELIA.GX.Connection
{
    public enum DatabaseExtractionFormats
    {
        IxritraGDB,
        FileGeodatabase
    }
}
