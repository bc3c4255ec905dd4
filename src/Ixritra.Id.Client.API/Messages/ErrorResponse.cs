using System.Runtime.Serialization;

namespace Ixritra.Id.Client.API
{
    /// <summary>
    /// Error body the service sends with a failed status.
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/ixritra/id/api")]
    public class ErrorResponse : IExtensibleDataObject
    {
        [DataMember(Order = 1)]
        public string Message { get; set; }

        public ExtensionDataObject ExtensionData { get; set; }
    }
}
