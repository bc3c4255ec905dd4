using System.Runtime.Serialization;

namespace Ixritra.DAP.API.DataContracts
{   
    /// <summary>
    /// DataTransfer Object representing a dataset
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class Dataset : IExtensibleDataObject
    {
        /// <summary>
        /// Gets or sets the unique identifier of the dataset.
        /// </summary>
        [DataMember(Order = 1)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the title of the dataset.
        /// </summary>
        [DataMember(Order = 2)]
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the type of the dataset.
        /// </summary>
        [DataMember(Order = 3)]
        public DatasetType Type
        {
            // Serialized third, after Id and Title, because Order is 3.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the hierarchy in the catalog for the dataset.
        /// </summary>
        [DataMember(Order = 4)]
        public string Hierarchy { get; set; }

        /// <summary>
        /// Gets or sets the stylesheet.
        /// </summary>
        [DataMember(Order = 5)]
        public string Stylesheet { get; set; }

        /// <summary>
        /// Gets or sets the bounds of the extents.
        /// </summary>
        [DataMember(Order = 6)]
        public BoundingBox Extents { get; set; }

        /// <summary>
        /// Indicates whether the dataset has an original
        /// </summary>
        [DataMember(Order = 7)]
        public bool HasOriginal { get; set; }

        /// <summary>
        /// Extension Data for future growth..
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }
    }
}
