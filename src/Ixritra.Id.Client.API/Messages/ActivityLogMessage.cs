/*
 * Data contract for one activity-log entry, the message IActivityLogClient.LogActivity takes.
 * Members serialize in the sequence their Order values give, and members that this type does not
 * declare are kept in ExtensionData.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Ixritra.Id.Client.API
{
    /// <summary>
    /// One activity entry (for example category "Install", action "Full") with its properties and
    /// an optional attachment (the zipped log files).
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/ixritra/id/api")]
    public class ActivityLogMessage : IExtensibleDataObject
    {
        /// <summary>
        /// Only copies its arguments, with no checks; properties and attachment may be null, and
        /// the attachment defaults to null.
        /// </summary>
        public ActivityLogMessage(string category, string action, string message, string version, DateTime timestamp, Dictionary<string, string> properties, byte[] attachment = null)
        {
            Category = category;
            Action = action;
            Message = message;
            Version = version;
            Timestamp = timestamp;
            Properties = properties;
            Attachment = attachment;
        }

        /// <summary>
        /// Order fixes each member's place in the serialized form, so renumbering changes the
        /// layout the other side reads.
        /// </summary>
        [DataMember(Order = 1)]
        public string Category { get; set; }

        [DataMember(Order = 2)]
        public string Action { get; set; }

        [DataMember(Order = 3)]
        public string Message { get; set; }

        [DataMember(Order = 4)]
        public string Version { get; set; }

        [DataMember(Order = 5)]
        public DateTime Timestamp { get; set; }

        [DataMember(Order = 6)]
        public Dictionary<string, string> Properties { get; set; }

        [DataMember(Order = 7)]
        public byte[] Attachment { get; set; }

        /// <summary>
        /// IExtensibleDataObject stores undeclared members here, so they come back out when the
        /// same object is serialized again.
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }
    }
}
