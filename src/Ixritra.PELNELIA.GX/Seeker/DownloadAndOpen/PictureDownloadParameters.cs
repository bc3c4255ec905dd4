using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Picture;

namespace Ixritra.PELNELIA.GX.Seeker.DownloadAndOpen
{
    /// <summary>
    /// Encapsulates the settings required for picture download.
    /// </summary>
    class PictureDownloadParameters : DatasetDownloadParameters
    {
        /// <summary>
        /// Picture TypeOptions, a different type from the grid TypeOptions.
        /// </summary>
        public TypeOptions DatasetType { get; set; }
    }
}
