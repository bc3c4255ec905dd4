using System.Runtime.Serialization;

namespace Ixritra.DAP.API.DataContracts
{
    /// <summary>
    /// Data Transfer for Extraction Download Information associated with reading the
    /// extraction stream from the service
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class ExtractionDownloadInformation : IExtensibleDataObject
    {
        /// <summary>
        /// Size in bytes of every block except possibly the last one.
        /// </summary>
        [DataMember(Order = 1)]
        public int BlockSize { get; set; }

        /// <summary>
        /// DAPHelper loops an int index over this long count.
        /// </summary>
        [DataMember(Order = 2)]
        public long NumberOfBlocks { get; set; }

        /// <summary>
        /// Total size in bytes. The last block holds TotalSize minus the bytes of all earlier
        /// blocks.
        /// </summary>
        [DataMember(Order = 3)]
        public long TotalSize { get; set; }

        /// <summary>
        /// Extension Data for future growth..
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }
    }
}
