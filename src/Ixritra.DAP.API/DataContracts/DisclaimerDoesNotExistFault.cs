using System.Runtime.Serialization;

namespace Ixritra.DAP.API.DataContracts
{
    /// <summary>
    /// Data transfer object representing a disclaimer not existing.
    /// 
    /// NOTE: All fault objects must inherit from IExtensibleDataObject
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class DisclaimerDoesNotExistFault : IExtensibleDataObject
    {
        /// <summary>
        /// Extension Data for future growth..
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }
    }
}
