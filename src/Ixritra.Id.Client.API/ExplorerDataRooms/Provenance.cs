/*
 * Data contracts for a page of folder history. FolderProvenanceResponse wraps a list of
 * FolderProvenance entries with a count and an offset. Each entry records the action, who
 * performed it, when, on which folder, and a message.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using clr = System.Runtime;

namespace Ixritra.Id.Client.API.ExplorerDataRooms
{
    [DataContract(Namespace = "http://schemas.ixritra.com/ixritra/id/api")]
    public class FolderProvenanceResponse : IExtensibleDataObject
    {
        [DataMember(Order = 1)]
        public int Count { get; set; }

        [DataMember(Order = 2)]
        public int Offset { get; set; }

        [DataMember(Order = 3)]
        public List<FolderProvenance> Entries { get; set; }

        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Namespace = "http://schemas.ixritra.com/ixritra/id/api")]
    public class FolderProvenance : IExtensibleDataObject
    {
        [DataMember(Order = 1)]
        public FolderActionType Action { get; set; }

        [DataMember(Order = 2)]
        public string ActionByXID { get; set; }

        [DataMember(Order = 3)]
        public DateTime EntryTimestamp { get; set; }

        [DataMember(Order = 3)]
        public string FolderId { get; set; }

        [DataMember(Order = 4)]
        public string Message { get; set; }

        /// <summary>
        /// Not a data member, so serializers that follow the contract, including Json.NET on a
        /// DataContract class, skip it. It keeps only the date part of the timestamp as year, month
        /// and day separated by dashes, dropping the time of day.
        /// </summary>
        public string FormattedTimestamp
        {
            get { return EntryTimestamp.ToString("yyyy-MM-dd"); }

        }
        
        public ExtensionDataObject ExtensionData { get; set; }
    }
}
