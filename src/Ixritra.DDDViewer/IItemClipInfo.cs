using Ixritra.Engine.Map.SWIG;

namespace Ixritra.DDDViewer
{
    /// <summary>
    /// Describes the clipping information for a single item.
    /// </summary>
    /// <remarks>
    /// This class mimics and wraps the unmanaged ItemClipInfo.
    /// </remarks>
    public interface IItemClipInfo : IItemInfo
    {
        /// <summary>
        /// <see cref="ClipInfo"/> associated with the item's X axis.
        /// </summary>
        ClipInfo XClipInfo { get; set; }

        /// <summary>
        /// <see cref="ClipInfo"/> associated with the item's Y axis.
        /// </summary>
        ClipInfo YClipInfo { get; set; }

        /// <summary>
        /// <see cref="ClipInfo"/> associated with the item's Z axis.
        /// </summary>
        ClipInfo ZClipInfo { get; set; }
    }
}
