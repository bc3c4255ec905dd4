using System.Runtime.Serialization;

namespace Ixritra.DAP.API.DataContracts
{
    /// <summary>
    /// Data Transfer Object representing extraction progress.
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class ExtractionProgress : IExtensibleDataObject
    {
        /// <summary>
        /// Gets or sets the percent complete of the extraction.
        /// </summary>
        [DataMember(Order = 1)]
        public int PercentComplete { get; set; }

        /// <summary>
        /// Gets or sets a status message indicating the progress of the extraction.
        /// </summary>
        [DataMember(Order = 2)]
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the extraction stage.
        /// </summary>
        [DataMember(Order = 3)]
        public ExtractionStage Stage { get; set; }

        /// <summary>
        /// Extension Data for future growth..
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }
    }
}
