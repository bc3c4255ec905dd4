/*
 * Data contract bundling the two values ITicketClient's methods take separately: the service name
 * and its parameter dictionary.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Ixritra.Id.Client.API
{
    /// <summary>
    /// Asks for a ticket for one service with its parameters.
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/ixritra/id/api")]
    public class TicketRequestMessage : IExtensibleDataObject
    {
        /// <summary>
        /// Keeps the caller's dictionary reference rather than a copy, so later changes to that
        /// dictionary show in the message.
        /// </summary>
        public TicketRequestMessage(string serviceName, Dictionary<string, string> parameters)
        {
            ServiceName = serviceName;
            Parameters = parameters;
        }

        [DataMember(Order = 1)]
        public string ServiceName { get; set; }

        [DataMember(Order = 2)]
        public Dictionary<string, string> Parameters { get; set; }

        public ExtensionDataObject ExtensionData { get; set; }
    }
}
