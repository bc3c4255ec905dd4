namespace Ixritra.DDDViewer
{
    /// <summary>
    /// Describes the transparency information for a single item.
    /// </summary>
    /// <remarks>
    /// This class mimics and wraps the unmanaged ItemTransparencyInfo.
    /// </remarks>
    public interface IItemTransparencyInfo : IItemInfo
    {
        /// <summary>
        /// Gets or sets the current transparency level for the string.
        /// </summary>
        /// <value>
        /// The transparency level, a value of zero indicates fully opaque. 
        /// Maximum value depends on the <see cref="SupportsTransparency"/>.
        /// </value>
        int Transparency { get; set; }

        /// <summary>
        /// Verifies whether the item supports transparency.
        /// </summary>
        bool SupportsTransparency { get; }
    }
}
