/*
 * Carries the settings for one dataset download as plain settable properties. The base class holds
 * the source, display choices, identity, extent, size and server fields. Each subclass adds a
 * DatasetType property of its own option type. The constructor starts strings as empty rather than
 * null, flags as false, DisplayOption as DownloadAndOpen and Type as NoData.
 */
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Picture;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Grid;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.GIS;
using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;

namespace Ixritra.PELNELIA.GX.Seeker.DownloadAndOpen
{
    /// <summary>
    /// Encapsulates the information required for dataset download.  It is our hope to able to get rid of this class by fully integrating the download mechanisms.
    /// </summary>
    class DatasetDownloadParameters
    {
        public SourceOfDownload DownloadSource { get; set; }
        public bool AsDocument { get; set; }
        public bool DisplayInNewMap { get; set; }
        public bool HasOriginal { get; set; }

        public DownloadOptions DisplayOption { get; set; }
        public Dataset.DatasetType Type { get; set; }
        public string Title { get; set; }
        public string Filename { get; set; }
        public string Url { get; set; }
        public string Id { get; set; }
        public string MetadataStyleSheet { get; set; }

        public string CoordinateSystem { get; set; }
        /// <summary>
        /// The bounds start at 0.0, and nothing here checks that a minimum is below its maximum.
        /// </summary>
        public double MinX { get; set; }
        public double MinY { get; set; }
        public double MaxX { get; set; }
        public double MaxY { get; set; }
        public double Resolution { get; set; }
        /// <summary>
        /// Width and Height are not set by the constructor and keep the int default of 0.
        /// </summary>
        public int Width { get; set; }
        public int Height { get; set; }

        public string Version { get; set; }
        public string Tokens { get; set; }
        public string MapFormat { get; set; }

        /// <summary>
        /// The constructor leaves DownloadSource unset, so it starts as PersonalDataset, the enum's
        /// zero value.
        /// </summary>
        public enum SourceOfDownload
        {
            PersonalDataset,
            DAPDataset
        }

        public DatasetDownloadParameters()
        {
            AsDocument = false;
            DisplayInNewMap = false;
            HasOriginal = false;

            DisplayOption = DownloadOptions.DownloadAndOpen;
            Type = Dataset.DatasetType.NoData;
            Title = string.Empty;
            Filename = string.Empty;
            Url = string.Empty;
            Id = string.Empty;
            MetadataStyleSheet = string.Empty;

            CoordinateSystem = string.Empty;
            MinX = 0.0;
            MinY = 0.0;
            MaxX = 0.0;
            MaxY = 0.0;

            Version = string.Empty;
            Tokens = string.Empty;
            MapFormat = string.Empty;

            Resolution = 0.0;
        }
    }
}
