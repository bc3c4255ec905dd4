namespace Ixritra.GX.DappleGetData.FileConnectors
{
    /// <summary>
    /// Detminines the type of SPF file
    /// </summary>
    public enum SPFType
    {
        /// <summary>
        /// This is the zero value, so a default SPFType is Unknown.
        /// </summary>
        Unknown,
        
        /// <summary>
        /// Shape or dbf file
        /// </summary>
        Shape,
        
        /// <summary>
        /// Tab, map,
        /// </summary>
        Tab
    }
}
