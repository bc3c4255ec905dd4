/*
 * Data contract for one folder in a data room, holding its room and folder identifiers, name, and
 * creation and last-modified times in a fixed member order.
 */
using System;
using System.Runtime.Serialization;
using clr = System.Runtime;

namespace Ixritra.Id.Client.API.ExplorerDataRooms
{
    [DataContract(Namespace = "http://schemas.ixritra.com/ixritra/id/api")]
    public class Folder : IExtensibleDataObject
    {
        [DataMember(Order = 1)]
        public string RoomId { get; set; }

        [DataMember(Order = 2)]
        public string FolderId { get; set; }

        [DataMember(Order = 3)]
        public DateTime LastModified { get; set; }

        [DataMember(Order = 4)]
        public string Name { get; set; }

        [DataMember(Order = 5)]
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// Holds members the contract does not declare, so they survive a
        /// deserialize-then-serialize round trip.
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }
    }
}
