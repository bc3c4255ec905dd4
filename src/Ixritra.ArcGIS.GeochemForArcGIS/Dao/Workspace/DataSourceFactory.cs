/*
 * Keeps the chosen data provider and connection string in static fields shared by every caller,
 * and builds a data-source workspace from them. Only the FileGDB provider yields a workspace; any
 * other value returns null.
 */
using Ixritra.Geochemistry.Utilities;

namespace Ixritra.Geochemistry.Dao.Workspace
{
    /// <summary>
    /// 用于装配IDataSourceWorkspace对象
    /// </summary>
    public class DataSourceFactory
    {
        public static string connectionString = string.Empty;
        public static DataProvider dp = DataProvider.None;

        public static IDataSourceWorkspace GetDataSourceWorkspace()
        {
            if (dp == DataProvider.FileGDB)
            {
                return FileGDBDataSourceWorkspace.GetInstance(connectionString);
            }
           
            return null;
        }

        public static IDataSourceWorkspace GetDataSourceWorkspace(DataProvider dataprovider)
        {
            // The overloads overwrite the shared settings before building, so later parameterless
            // calls reuse the last provider and connection string.
            dp = dataprovider;
            return GetDataSourceWorkspace();
        }

        public static IDataSourceWorkspace GetDataSourceWorkspace(DataProvider dataprovider, string connectionstring)
        {
            dp = dataprovider;
            connectionString = connectionstring;
            return GetDataSourceWorkspace();
        }
               

        /// <summary>
        /// Restores the defaults, after which GetDataSourceWorkspace returns null until a provider
        /// is set again.
        /// </summary>
        public static void ReSet()
        {
            connectionString = string.Empty;
            dp = DataProvider.None;
        }
    }
}
