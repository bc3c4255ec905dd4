using System.Runtime.Serialization;

namespace Ixritra.DAP.API.DataContracts
{
    /// <summary>
    /// Data transfer object specifying longitude and latitude
    /// boundaries in WGS84 on a dataset.
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class BoundingBox : IExtensibleDataObject
    {
        /// <summary>
        /// Minimum X location 
        /// </summary>
        [DataMember(Order = 1)]
        public double MinX { get; set; }

        /// <summary>
        /// Minimum Y location
        /// </summary>
        [DataMember(Order = 2)]
        public double MinY { get; set; }

        /// <summary>
        /// Minimum Z location
        /// </summary>
        [DataMember(Order = 3)]
        public double MinZ { get; set; }

        /// <summary>
        /// Maximum X location 
        /// </summary>
        [DataMember(Order = 4)]
        public double MaxX { get; set; }

        /// <summary>
        /// Maximum Y location
        /// </summary>
        [DataMember(Order = 5)]
        public double MaxY { get; set; }

        /// <summary>
        /// Maximum Z location
        /// </summary>
        [DataMember(Order = 6)]
        public double MaxZ { get; set; }

        /// <summary>
        /// The coordinate system
        /// </summary>
        [DataMember(Order = 7)]
        public string CoordinateSystem { get; set; }

        /// <summary>
        /// Extension Data for future growth..
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }
    }
}
