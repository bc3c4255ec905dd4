using System.Runtime.Serialization;

namespace Ixritra.Id.Client.API
{
    /// <summary>
    /// A service ticket; MissingRightsMessage holds why none was issued.
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/ixritra/id/api")]
    public class TicketMessage : IExtensibleDataObject
    {
        [DataMember(Order = 1)]
        public string MissingRightsMessage { get; set; }

        public ExtensionDataObject ExtensionData { get; set; }
    }
}
