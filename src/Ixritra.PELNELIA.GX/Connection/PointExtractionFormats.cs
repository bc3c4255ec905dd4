/*
 * Output formats for DownloadPoint, from CSV and XYZ to databases and shapefiles.
 */
namespace Ixritra.PELNELIA.GX.Connection
{
    public enum PointExtractionFormats
    {
        CSV,
        IxritraDatabase,
        ESRIShapeFile,
        MapInfoTABFile,
        XYZ
    }
}
