/*
 * Defines the XML shapes that the service contracts send and receive: points and point lists,
 * reprojection requests, search and result filters, server configuration with regions, fault
 * details and user credentials. Each class is serialized by the WCF DataContractSerializer under
 * one shared namespace, and [DataMember] Order fixes the element order on the wire. The classes
 * hold data only; the UnknownFault constructor is the one member with logic. Classes implementing
 * IExtensibleDataObject keep elements they do not recognize in ExtensionData, so a message can
 * round-trip without losing fields added by a newer peer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.IO;

namespace Ixritra.DAP.API.DataContracts
{
    /// <summary>
    /// The namespace literal repeated on every contract here matches Constant.NS. Changing it
    /// alters the qualified names that clients must send and expect.
    /// </summary>
    [DataContract(Namespace = "http://schemas.dataportal.example/dap")]
    public class Point : IExtensibleDataObject
    {
        [DataMember(Order = 1)]
        public double X { get; set; }

        [DataMember(Order = 2)]
        public double Y { get; set; }

        [DataMember(Order = 3)]
        public double Z { get; set; }

        /// <summary>
        /// The serializer fills this with elements that have no matching member and writes them
        /// back on reserialization; it has no [DataMember] because it is not a wire field itself.
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }
    }

    /// <summary>
    /// Name and ItemName make a list of two items serialize as a Points element holding two Point
    /// elements.
    /// </summary>
    [CollectionDataContract(Name = "Points", ItemName = "Point", Namespace = "http://schemas.dataportal.example/dap")]
    public class ListOfPoints : List<Point> { }

    /// <summary>
    /// No Name or ItemName is given, so the serializer's default collection naming applies.
    /// </summary>
    [CollectionDataContract(Namespace = "http://schemas.dataportal.example/dap")]
    public class ListOfStrings : List<string> { }

    [CollectionDataContract(Namespace = "http://schemas.dataportal.example/dap")]
    public class ListOfKeyValueStrings : List<KeyValuePair<string, string>> { }

    /// <summary>
    /// None of the members set IsRequired, so an omitted element leaves the property at its
    /// default: null for the strings and list.
    /// </summary>
    [DataContract(Namespace = "http://schemas.dataportal.example/dap")]
    public class ReprojectPointParameters : IExtensibleDataObject
    {
        [DataMember(Order = 1)]
        public string SrcCoordinateSystem { get; set; }

        [DataMember(Order = 2)]
        public string DestCoordinateSystem { get; set; }

        [DataMember(Order = 3)]
        public ListOfPoints Points { get; set; }

        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Namespace = "http://schemas.dataportal.example/dap")]
    public class ReprojectBoundingBoxParameters : IExtensibleDataObject
    {
        [DataMember(Order = 1)]
        public BoundingBox SrcBoundingBox { get; set; }

        [DataMember(Order = 2)]
        public string DestCoordinateSystem { get; set; }

        /// <summary>
        /// A missing Resolution element deserializes as 0.
        /// </summary>
        [DataMember(Order = 3)]
        public double Resolution { get; set; }

        public ExtensionDataObject ExtensionData { get; set; }
    }

    /// <summary>
    /// Order runs 1 to 5, so Path is written first and ValidPath last; reordering these numbers
    /// changes the expected XML.
    /// </summary>
    [DataContract(Namespace = "http://schemas.dataportal.example/dap")]
    public class ResultFilter : IExtensibleDataObject
    {
        [DataMember(Order = 1)]
        public string Path { get; set; }

        [DataMember(Order = 2)]
        public int Depth { get; set; }

        [DataMember(Order = 3)]
        public int StartIndex { get; set; }

        [DataMember(Order = 4)]
        public int MaxResults { get; set; }

        [DataMember(Order = 5)]
        public bool ValidPath { get; set; }

        public ExtensionDataObject ExtensionData { get; set; }
    }

    /// <summary>
    /// The BoundingBox property shares its type's name, which C# allows; the element is still named
    /// after the property.
    /// </summary>
    [DataContract(Namespace = "http://schemas.dataportal.example/dap")]
    public class SearchFilter : IExtensibleDataObject
    {
        [DataMember(Order = 1)]
        public string FreeTextQuery { get; set; }

        [DataMember(Order = 2)]
        public string StructuredMetadataQuery { get; set; }

        [DataMember(Order = 3)]
        public BoundingBox BoundingBox { get; set; }

        [DataMember(Order = 4)]
        public bool EntirelyWithIn { get; set; }

        [DataMember(Order = 5)]
        public int RequestVersion { get; set; }

        public ExtensionDataObject ExtensionData { get; set; }
    }

    /// <summary>
    /// Composes the two filters; either may arrive null if the client omits it.
    /// </summary>
    [DataContract(Namespace = "http://schemas.dataportal.example/dap")]
    public class SearchParameters : IExtensibleDataObject
    {
        [DataMember(Order = 1)]
        public SearchFilter SearchFilter { get; set; }

        [DataMember(Order = 2)]
        public ResultFilter ResultFilter { get; set; }

        public ExtensionDataObject ExtensionData { get; set; }
    }

    /// <summary>
    /// Version is split into two ints, with MajorVersion before MinorVersion on the wire.
    /// </summary>
    [DataContract(Namespace = "http://schemas.dataportal.example/dap")]
    public class ServerConfiguration : IExtensibleDataObject
    {
        [DataMember(Order = 1)]
        public string Name { get; set; }

        [DataMember(Order = 2)]
        public bool IsSecure { get; set; }

        [DataMember(Order = 3)]
        public bool UseBingMapsForBrowserMap { get; set; }

        [DataMember(Order = 4)]
        public BoundingBox AreaOfInterest { get; set; }

        [DataMember(Order = 5)]
        public RegionsList Regions { get; set; }

        [DataMember(Order = 6)]
        public int MajorVersion { get; set; }

        [DataMember(Order = 7)]
        public int MinorVersion { get; set; }

        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Namespace = "http://schemas.dataportal.example/dap")]
    public class Region : IExtensibleDataObject
    {
        [DataMember(Order=1)]
        public string Name { get; set; }

        [DataMember(Order=2)]
        public BoundingBox BoundingBox { get; set; }

        public ExtensionDataObject ExtensionData { get; set; }
    }

    /// <summary>
    /// Gives Region lists the element names Regions and Region under the shared namespace.
    /// </summary>
    [CollectionDataContract(Name = "Regions", ItemName = "Region", Namespace = "http://schemas.dataportal.example/dap")]
    public class RegionsList : List<Region> { }

    /// <summary>
    /// Has no data members, so it serializes as an empty element and carries meaning only through
    /// its type.
    /// </summary>
    [DataContract(Namespace = "http://schemas.dataportal.example/dap")]
    public class StylesheetDoesNotExistFault : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Namespace = "http://schemas.dataportal.example/dap")]
    public class UnknownFault : IExtensibleDataObject
    {
        [DataMember(Order = 1)]
        public string Message { get; set; }

        [DataMember(Order = 2)]
        public string InnerMessage { get; set; }

        [DataMember(Order = 3)]
        public string Stack { get; set; }

        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>
        /// There is no parameterless constructor; DataContractSerializer creates instances without
        /// running constructors, so this runs only when server code builds the fault.
        /// </summary>
        public UnknownFault(Exception e)
        {
            // With a null exception, all three strings stay null.
            if (e != null)
            {
                this.Message = e.Message;
                this.Stack = e.StackTrace;

                // Only one level of inner exception is captured; deeper InnerException chains are
                // dropped.
                if (e.InnerException != null)
                    this.InnerMessage = e.InnerException.Message;
            }
        }
    }

    [DataContract(Namespace = "http://schemas.dataportal.example/dap")]
    public class User : IExtensibleDataObject
    {
        [DataMember(Order = 1)]
        public UserType Type { get; set; }
        [DataMember(Order = 2)]
        public string Data1 { get; set; }
        /// <summary>
        /// Data1 and Data2 share Order 2; among members with equal Order the serializer sorts by
        /// name, so Data1 is written before Data2.
        /// </summary>
        [DataMember(Order = 2)]
        public string Data2 { get; set; }

        public ExtensionDataObject ExtensionData { get; set; }
    }
}
