#pragma warning disable 1591
namespace Ixritra.DAP.API.DataContracts
{
    public enum UserType
    {
        Original,
        Grid3D,
    }
    
    public enum PointExtractionFormats
    {
        CSV,
        IxritraDatabase,
        ESRIShapeFile,
        MapInfoTABFile,
        XYZ,
    }
    
    public enum PictureExtractionFormats
    {
        ECW,
        JPG,
        JPG2000,
        PNG,
        GeoTif,
        /// <summary>
        /// Each alias takes its target's number, for example GeoTIFF equals GeoTif at 4. Which of
        /// the two names ToString returns for that value is not defined by .NET.
        /// </summary>
        GeoTIFF = GeoTif,
        JPEG = JPG,
        JPEG2000 = JPG2000,
    }
    
    public enum GridExtractionFormats
    {
        IxritraCompressed,
        IxritraUncompressed,
        ESRIBinaryRaster,
        BIL,
        Geopak,
        GXFText,
        GXFCompressed,
        ODDFPC,
        ODDFUnix,
        SurferV6,
        SurferV7,
        USGSPC,
        USGSUnix,
        ERMapper,
        Ixritra,
    }
    
    public enum ExtractionStage
    {
        /// <summary>
        /// Values run Prepare 0 to Failed 5; the aliases below add no new values.
        /// </summary>
        Prepare,
        Extract,
        Compress,
        Complete,
        Cancelled,
        Failed,
        // The download client's names of the stages: waiting stages before the extraction, done,
        // being cancelled
        Initialize = Prepare,
        /// <summary>
        /// Initialize, Preparation and SettingUp all equal Prepare (0), so a switch can have only
        /// one case label for them.
        /// </summary>
        Preparation = Prepare,
        SettingUp = Prepare,
        Ready = Complete,
        Cancelling = Cancelled,
    }
    
    public enum GISExtractionFormats
    {
        ESRIShapeFile,
        MapInfoTABFile,
    }
    
    /// <summary>
    /// Members are numbered 0 to 24 in order, so inserting or reordering a member renumbers every
    /// later one.
    /// </summary>
    public enum DatasetType
    {
        Map,
        Grid,
        Picture,
        Point,
        Database,
        Document,
        SPF,
        Generic,
        Voxel,
        ArcGIS,
        ImageServer,
        PictureSection,
        GridSection,
        ProjectZip,
        Drillhole,
        NoData,
        ThreeDV,
        Geostring,
        GMSYS3D,
        VOXI,
        PDF,
        Geosurface,
        GMSYS2D,
        VectorVoxel,
        IxritraOffline,
    }
    
    public enum DatabaseExtractionFormats
    {
        IxritraGDB,
        FileGeodatabase,
    }
    
    public enum DatasetSecurity
    {
        Discover,
        Extract,
    }
}
#pragma warning restore 1591
