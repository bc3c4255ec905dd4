using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Ixritra.DAP.API.DataContracts
{
    /// <summary>
    /// DataTransfer for Dataset Extraction resolutions.
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class DatasetExtractionResolution : IExtensibleDataObject
    {
        /// <summary>
        /// The default resolution of the dataset, in native but query coordinate
        /// system.
        /// </summary>
        [DataMember(Order=1)]
        public double Default { get; set; }

        /// <summary>
        /// All available resolutions, in native but query coordinate system.
        /// </summary>
        [DataMember(Order = 2)]
        public IList<double> Resolutions { get; set; }

        /// <summary>
        /// Extension Data for future growth..
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }
    }
}
