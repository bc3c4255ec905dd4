namespace Ixritra.Geochemistry.Utilities
{
    /// <summary>
    /// The kind of change made to a data source, with fixed values 0 to 2.
    /// </summary>
    public enum DataSourceOperationType
    {
        /// <summary>
        /// Add new data.
        /// </summary>
        Add = 0,

        /// <summary>
        /// Update data.
        /// </summary>
        Update = 1,

        /// <summary>
        /// Delete data
        /// </summary>
        Delete = 2,

        // the other version's names: new, update
        N = Add,
        U = Update
    }
}
