namespace Ixritra.GX.ViewMeta {
    /// <summary>
    /// The data types supported in ViewMeta.
    /// </summary>
    public enum MetadataTypes {
        /// <summary>
        /// Unknown comes first, so it is the default value of an unassigned field.
        /// </summary>
        Unknown,
        Grid,
        Voxel,
        Database,
        Map,
        MXD,
        GMS3D,
        Segy,
        Voxi,
        Geostring,
        Geosurface,
        GMS2D,
        StringFileGeodatabase
    }
}
