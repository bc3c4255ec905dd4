#pragma warning disable 1591
namespace Ixritra.DAP.API.DataContracts
{
    public enum UserType
    {
        Original,
    }
    
    public enum PointExtractionFormats
    {
        CSV,
        IxritraDatabase,
        ESRIShapeFile,
        MapInfoTABFile,
    }
    
    public enum PictureExtractionFormats
    {
        ECW,
        JPG,
        JPG2000,
        PNG,
        GeoTif,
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
    }
    
    /// <summary>
    /// Complete, Cancelled and Failed come after the working stages Prepare, Extract and Compress.
    /// </summary>
    public enum ExtractionStage
    {
        Prepare,
        Extract,
        Compress,
        Complete,
        Cancelled,
        Failed,
    }
    
    public enum GISExtractionFormats
    {
        ESRIShapeFile,
        MapInfoTABFile,
    }
    
    /// <summary>
    /// Values are implicit from zero in declaration order, so add new members only at the end to
    /// keep existing numeric values stable.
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
    }
    
    /// <summary>
    /// Discover is zero, so an unset value of this type reads as Discover.
    /// </summary>
    public enum DatasetSecurity
    {
        Discover,
        Extract,
    }
}
#pragma warning restore 1591
