namespace Ixritra.Geochemistry.Utilities
{
    /// <summary>
    /// This enum defines the data source engine provider.
    /// </summary>
    public enum DataProvider
    {
        /// <summary>
        /// Identifies the engine behind a data source; None marks that no provider is set.
        /// </summary>
        SqlServer,
        OleDb,
        Odbc,
        Oracle,
        FileGDB,
        None,

        // the other version's names: its file geodatabase, and the provider a closed project leaves
        FGDB = FileGDB,
        FileGeodatabase = FileGDB,
        NONE = None,
        Ixritra = None
    }
}
