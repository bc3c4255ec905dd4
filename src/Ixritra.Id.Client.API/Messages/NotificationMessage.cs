using System.Runtime.Serialization;

namespace Ixritra.Id.Client.API
{
    /// <summary>
    /// Notifications for the signed-in user; the clients only pass it on.
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/ixritra/id/api")]
    public class NotificationMessage : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }
}
