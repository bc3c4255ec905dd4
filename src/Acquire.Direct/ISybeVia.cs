namespace Acquire.Direct
{
    using Settings;

    /// <summary>
    /// Entry point that creates connections from an operation mode, or from a saved selection file,
    /// with either a full connection string or ODBC details.
    /// </summary>
    public interface ISybeVia
    {
        /// <summary>
        /// Create a connection object using the connection string based ODBC connection. An OperationMode must be specified.
        /// </summary>
        /// <param name="mode">The Operation mode is defines the input that will be selected. It should be set to SelectDrillholes when 
        /// a drillhole selection is required or SelectPoints when a point selection (i.e. one sample at a time) is required.</param>
        /// <param name="connectionString">ODBC Connection should be set with the full connection string to locate the Acquire database.</param>
        /// <returns>The connection object.</returns>
        ISybeViaConnection CreateConnection(OperationMode mode, string connectionString);

        /// <summary>
        /// Create a connection object using the ODBC connection. An OperationMode must be specified.
        /// </summary>
        /// <param name="mode">The Operation mode is defines the input that will be selected. It should be set to SelectDrillholes when 
        /// a drillhole selection is required or SelectPoints when a point selection (i.e. one sample at a time) is required.</param>
        /// <param name="odbcName">The ODBC parameter should be set with the valid ODBC name of the Acquire database.</param>
        /// <param name="userName">The User Name is the database account if a trusted login is required. If trusted login is not required
        /// then this parameter should be set to null.</param>
        /// <param name="password">The Password is the databse account password as applicable.</param>
        /// <param name="trustedConnection">The trusted connection parameter determines whether to use a trusted login or database level
        ///  authentication. If TRUE, then the user name and password are ignored and the database is accessed using Integrated Security,
        ///  otherwise the user name and password must be supplied.</param>
        /// <returns></returns>
        ISybeViaConnection CreateConnection(OperationMode mode, string odbcName, string userName, string password, bool trustedConnection);
        /// <summary>
        /// Create a connection object using a current Selection filename.
        /// </summary>
        /// <param name="selectionFilePath">The absolute path to a current Selection file.</param>
        /// <returns>The connection object.</returns>
        ISybeViaConnection CreateConnection(string selectionFilePath);
        /// <summary>
        /// Create a connection object using a current Selection filename with the full connection string.
        /// </summary>
        /// <param name="selectionFilePath">The absolute path to a current Selection file.</param>
        /// <param name="connectionString">The connection string to the database.</param>
        /// <returns>The connection object.</returns>
        ISybeViaConnection CreateConnection(string selectionFilePath, string connectionString);
        /// <summary>
        /// Create a connection object using a current Selection filename with the ODBC connection.
        /// </summary>
        /// <param name="selectionFilePath">The absolute path to a current Selection file.</param>
        /// <param name="odbcName">The ODBC parameter should be set with the valid ODBC name of the Acquire database.</param>
        /// <param name="userName">The User Name is the database account if a trusted login is required. If trusted login is not required
        /// then this parameter should be set to null.</param>
        /// <param name="password">The Password is the databse account password as applicable.</param>
        /// <param name="trustedConnection">The trusted connection parameter determines whether to use a trusted login or database level
        ///  authentication. If TRUE, then the user name and password are ignored and the database is accessed using Integrated Security,
        ///  otherwise the user name and password must be supplied.</param>
        /// <returns>The connection object.</returns>
        ISybeViaConnection CreateConnection(string selectionFilePath, string odbcName, string userName, string password, bool trustedConnection);
    }
}
