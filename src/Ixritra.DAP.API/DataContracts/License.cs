using System.Runtime.Serialization;

namespace Ixritra.DAP.API.DataContracts
{

    /// <summary>
    /// Data Transfer Object for License information
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class License : IExtensibleDataObject
    {
        /// <summary>
        /// A flag indicating if the DAP server is licensed
        /// </summary>
        [DataMember(Order= 1)]
        public bool Valid { get; set; }

        /// <summary>
        /// A flag indicating for the validity of the maximum number of datasets.
        /// </summary>
        [DataMember(Order = 2)]
        public bool MaxDatasets { get; set; }

        /// <summary>
        /// A flag indicating for the validity of the security.
        /// </summary>
        [DataMember(Order = 3)]
        public bool Security { get; set; }

        /// <summary>
        /// A flag indicating for the validity of the acquire module.
        /// </summary>
        [DataMember(Order = 4)]
        public bool acQuire { get; set; }

        /// <summary>
        /// A flag indicating for the validity of the ESRI access
        /// </summary>
        [DataMember(Order = 5)]
        public bool ESRI { get; set; }

        /// <summary>
        /// A flag indicating for the validity of the Ermapper access
        /// </summary>
        [DataMember(Order = 6)]
        public bool Ermapper { get; set; }

        /// <summary>
        /// A flag indicating for the validity of the ESRI IMage Service
        /// </summary>
        [DataMember(Order = 7)]
        public bool ESRIImageService { get; set; }

        /// <summary>
        /// Extension Data for future growth..
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }
    }
}
