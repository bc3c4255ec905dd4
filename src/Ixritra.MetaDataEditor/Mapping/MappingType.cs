namespace Ixritra.MetaDataEditor.Mapping
{
    /// <summary>
    /// The types for a metadata mapping.
    /// </summary>
    internal enum MappingType
    {
        /// <summary>
        /// Used to initialize.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// A control type.
        /// </summary>
        Control,

        /// <summary>
        /// A projection type.
        /// </summary>
        Projection
    }
}
