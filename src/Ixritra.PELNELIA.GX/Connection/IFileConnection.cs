/*
 * Declares extraction downloads for each kind of dataset; every method takes a dataset id, a
 * target filename and a BoundingBox. The point, grid, picture, GIS and voxel calls also take a
 * reprojection flag, and the grid, picture and voxel calls take a double resolution. Only
 * DownloadPicture, DownloadGIS and DownloadDocument return a value (a string or a string array);
 * the rest return nothing.
 */
namespace Ixritra.PELNELIA.GX.Connection
{
    using Classes;

    using static Seeker.Extract.Options.Picture;

    internal interface IFileConnection
    {
        void DownloadDatabase(string datasetId, string filename, DatabaseExtractionFormats format, BoundingBox bbox);

        void DownloadPoint(
            string datasetId,
            string filename,
            bool requiredReprojection,
            PointExtractionFormats format,
            BoundingBox bbox);

        void DownloadGrid(
            string datasetId,
            string filename,
            bool requiredReprojection,
            bool asDocument,
            GridExtractionFormats format,
            BoundingBox bbox,
            double resolution);

        /// <summary>
        /// TypeOptions resolves through the using static directive for
        /// Seeker.Extract.Options.Picture.
        /// </summary>
        string DownloadPicture(
            string datasetId,
            string filename,
            bool requiredReprojection,
            bool asDocument,
            TypeOptions format,
            BoundingBox bbox,
            double resolution);

        string[] DownloadGIS(
            string datasetId,
            string filename,
            bool requiredReprojection,
            GISExtractionFormats format,
            BoundingBox bbox);

        string DownloadDocument(string datasetId, string filename, BoundingBox bbox, bool unzip);

        void DownloadVoxel(
            string datasetId,
            string filename,
            bool requiredReprojection,
            BoundingBox bbox,
            double resolution);
    }
}
