using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Grid;

namespace Ixritra.PELNELIA.GX.Seeker.DownloadAndOpen
{
    /// <summary>
    /// Encapsulates the settings required for grid download.
    /// </summary>
    class GridDownloadParameters : DatasetDownloadParameters
    {
        /// <summary>
        /// Grid format choice, kept apart from the base Type category.
        /// </summary>
        public TypeOptions DatasetType { get; set; }
    }
}
