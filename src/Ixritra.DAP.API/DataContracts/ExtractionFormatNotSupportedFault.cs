using System.Runtime.Serialization;

namespace Ixritra.DAP.API.DataContracts
{
    /// <summary>
    /// Data transfer representing an dataset extraction format not being
    /// supported.
    /// 
    /// NOTE: All fault objects must inherit from IExtensibleDataObject
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class ExtractionFormatNotSupportedFault : IExtensibleDataObject
    {
        /// <summary>
        /// Gets or sets the unsupported format.
        /// </summary>
        [DataMember(Order = 1)]
        public string Format { get; set; }

        /// <summary>
        /// Extension Data for future growth..
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>
        /// Creates the fault contract from the not supported format.
        /// </summary>
        public ExtractionFormatNotSupportedFault(string format)
        {
            // The format is stored as given, null included. The serializer does not call this
            // constructor when deserializing the fault.
            this.Format = format;
        }
    }
}
