using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.GIS;

namespace Ixritra.PELNELIA.GX.Seeker.DownloadAndOpen
{
    /// <summary>
    /// Encapsulates the settings required for SPF download.
    /// </summary>
    class SPFDownloadParameters : DatasetDownloadParameters
    {
        /// <summary>
        /// SPF uses the GIS OMTypeOptions rather than a TypeOptions.
        /// </summary>
        public OMTypeOptions DatasetType { get; set; }
    }
}
