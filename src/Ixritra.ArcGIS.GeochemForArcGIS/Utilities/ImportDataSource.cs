using System.Linq;

namespace Ixritra.Geochemistry.Utilities
{
    /// <summary>
    /// This enum defines what a data source can be imported from.
    /// </summary>
    public enum ImportDataSource
    { 
        /// <summary>
        /// Sources a data source can be imported from; the names appear as written in menus or
        /// saved settings.
        /// </summary>
        ASCII,
        MSExcel,
        MSAccessMDB,
        ODBC,
        acQuirePoint,
        Shapefile,
        FeatureClass
    }
}
