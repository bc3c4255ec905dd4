using System.Runtime.Serialization;

namespace Ixritra.DAP.API.DataContracts
{

    /// <summary>
    /// Data Transfer Object for an image
    /// </summary>
    [DataContract(Namespace = "http://schemas.ixritra.com/dap")]
    public class ImageParameters : IExtensibleDataObject
    {
        /// <summary>
        /// Gets or sets the height (in pixels) of the image to render.
        /// </summary>
        [DataMember(Order = 1)]
        public int Height { get; set; }

        /// <summary>
        /// Gets or sets the width (in pixels) of the image to render.
        /// </summary>
        [DataMember(Order = 2)]
        public int Width { get; set; }

        /// <summary>
        /// Gets or sets the bounding box.  If absent, the full dataset extents will be
        /// used.
        /// </summary>
        [DataMember(Order = 3)]
        public BoundingBox BoundingBox { get; set; }

        /// <summary>
        /// Extension Data for future growth..
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }
    }
}
