using System.Runtime.Serialization;

namespace Ixritra.Id.Client.API
{
    /// <summary>
    /// The service's answer to an update check; the clients only pass it on.
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/ixritra/id/api")]
    public class SoftwareUpdateMessage : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }
}
