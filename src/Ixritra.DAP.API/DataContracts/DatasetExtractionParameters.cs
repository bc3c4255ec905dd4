using System.Runtime.Serialization;

namespace Ixritra.DAP.API.DataContracts 
{   
    /// <summary>
    /// Base DataTransfer Object for Dataset Extraction.
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class DatasetExtractionParameters : IExtensibleDataObject
    {
        /// <summary>
        /// Gets or sets the area that should be extracted.  If absent, the full dataset
        /// extents will be extracted.
        /// </summary>
        [DataMember(Order = 1)]
        public BoundingBox BoundingBox
        {
            // A null value means the full dataset extents.
            get;
            set;
        }

        /// <summary>
        /// The filename of the extracted result.  If absent the dataset's title is used in
        /// combination with an appropriate filename extension.
        /// </summary>
        [DataMember(Order = 2)]
        public string Filename
        {
            // A null value lets the server derive the name from the title.
            get;
            set;
        }

        /// <summary>
        /// Extension Data for future growth..
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }
    }

    /// <summary>
    /// Base DataTransfer Object for Dataset Extraction that requires a resolution.
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class DatasetExtractionWithResolutionParameters : DatasetExtractionParameters
    {
        /// <summary>
        /// Gets or sets the resolution.  This resolution must match one of the resolutions
        /// retrieved from the ##dataset/extract/resolutions/{DatasetId} resource.  If
        /// absent, the dataset's default resolution will be used.
        /// </summary>
        [DataMember(Order = 1)]
        public double Resolution { get; set; }
    }

    /// <summary>
    /// DataTransfer Object for a GISDataset Extraction
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class GISDatasetExtractionParameters : DatasetExtractionParameters
    {
        /// <summary>
        /// The format to extract the GIS dataset.
        /// </summary>
        [DataMember(Order = 1)]
        public GISExtractionFormats Format
        {
            // Serialized after the base members BoundingBox and Filename.
            get;
            set;
        }
    }

    /// <summary>
    /// DataTransfer Object for a DatabaseDataset Extraction
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class DatabaseDatasetExtractionParameters : DatasetExtractionParameters
    {
        /// <summary>
        /// The format to extract the database dataset
        /// </summary>
        [DataMember(Order = 1)]
        public DatabaseExtractionFormats Format
        {
            get;
            set;
        }
    }

    /// <summary>
    /// DataTransfer Object for extraction a GridDataset Extraction
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class GridDatasetExtractionParameters : DatasetExtractionWithResolutionParameters
    {
        /// <summary>
        /// The format to extract the Grid dataset.
        /// </summary>
        [DataMember(Order = 1)]
        public GridExtractionFormats Format
        {
            // For grid extraction, Format follows Resolution in the serialized order, because the
            // base class members come first.
            get;
            set;
        }
    }

    /// <summary>
    /// DataTransfer Object for a PictureDataset Extraction
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class PictureDatasetExtractionParameters : DatasetExtractionWithResolutionParameters
    {
        /// <summary>
        /// The format to extract the picture dataset.
        /// </summary>
        [DataMember(Order = 1)]
        public PictureExtractionFormats Format
        {
            get;
            set;
        }
    }

    /// <summary>
    /// DataTransfer Object for a PointDataset Extraction
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class PointDatasetExtractionParameters : DatasetExtractionParameters
    {
        /// <summary>
        /// The format to extract the point dataset.
        /// </summary>
        [DataMember(Order = 1)]
        public PointExtractionFormats Format
        {
            // Unset enum values are sent as the enum's default value.
            get;
            set;
        }
    }

    /// <summary>
    /// DataTransfer Object for a DocumentDataset Extraction
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class DocumentDatasetExtractionParameters : DatasetExtractionParameters
    {
    }
    
    /// <summary>
    /// DataTransfer Object for Voxel Extraction
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class VoxelDatasetExtractionParameters : DatasetExtractionWithResolutionParameters
    {
    }

    /// <summary>
    /// DataTransfer Object for Map Extraction.
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class MapDatasetExtractionParameters : DatasetExtractionWithResolutionParameters
    {
    }

    /// <summary>
    /// DataTransfer representing the information necessary to determine the
    /// default and all available resolutions for a dataset based on a boundary.
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class DefaultExtractionResolutionParameters : IExtensibleDataObject
    {
        /// <summary>
        /// Gets or sets the area that should be extracted.  If absent, the full dataset
        /// extents will be extracted.
        /// </summary>
        [DataMember(Order = 1)]
        public BoundingBox BoundingBox
        {
            get;
            set;
        }

        /// <summary>
        /// To compute the available resolutions for the dataset.
        /// </summary>
        [DataMember(Order = 2)]
        public DatasetType DatasetType
        {
            // Unset values are serialized as the enum's default value.
            get;
            set;
        }

        /// <summary>
        /// Extension Data for future growth..
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }
    }
}
