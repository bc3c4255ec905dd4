using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;


namespace Zallavo.Applications.CyvoVia
{
    /// <summary>
    /// The class holds one open ODBC connection plus per-call application state, so a single
    /// instance should not be shared across threads. New must be called before any query method,
    /// otherwise mdbConnection is null.
    /// </summary>
    public class CyvoVia
    {
        #region "Constants & String Variables"
        const string TBL_tblSYSMappingApp = "tblSYSMappingApp";
        const string MDS_SCHEMA = "MDS";
        const string MX_PREFIX = "MX_";
        private string mstrConnectionString = string.Empty;
        private string mstrAppPrefix = string.Empty;
        private string mstrAppCode = string.Empty;
        #endregion

        private OdbcConnection mdbConnection;
        private OdbcCommand mdbCommand;

        /// <summary>
        /// Opens the Odbc connection with the specified connection string.
        /// </summary>
        public void New(string ODBCConnectionString)
        {
            ConnectionString = ODBCConnectionString;
            try
            {
                mdbConnection = new OdbcConnection();
                mdbCommand = new OdbcCommand();
                mdbConnection.ConnectionString = ConnectionString;
                if (mdbConnection.State == ConnectionState.Closed)
                {
                    mdbConnection.Open();
                }
            }
            catch (Exception err)
            {
                // Disconnect only closes a connection that is Open. After a failed Open the
                // connection is not closed, and the reference is simply dropped. Rethrowing with
                // "throw err" resets the stack trace to this method.
                Disconnect();
                mdbConnection = null;
                ConnectionString = string.Empty;
                throw err;
            }
        }

        ///<summary>
        ///Disconnect: Closes connection and releases memory taken up by the connection object.   
        ///</summary>
        public void Disconnect()
        {
            if (mdbConnection != null && mdbConnection.State == ConnectionState.Open)
            {
                mdbConnection.Close();
                mdbConnection = null;
            }
        }

        /// <summary>
        /// Checks and opens the state of the Odbc Connection. Returns False if connection is broken; else, returns True.
        /// </summary>
        private bool CheckConnectionState()
        {
            switch (mdbConnection.State)
            {
                case ConnectionState.Open:
                    return true;
                case ConnectionState.Closed:
                    // A connection closed by Close is reopened here with the stored connection
                    // string. After Disconnect sets mdbConnection to null, reading its State
                    // throws instead.
                    mdbConnection.Open();
                    return true;
                case ConnectionState.Connecting:
                    // This waits without a timeout. If the state never reaches Open, for example
                    // because it turns Broken, the loop never ends.
                    do
                    {
                        System.Threading.Thread.Sleep(2);
                    } while (mdbConnection.State != ConnectionState.Open); return true;
                case ConnectionState.Broken:
                    return false;
                default:
                    return false;
            }
        }

        #region "Properties"

        /// <summary>
        /// Gets or sets the Odbc connection string that connects to the MDS Server.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                return mstrConnectionString;
            }
            set
            {
                mstrConnectionString = value;
            }
        }

        /// <summary>
        /// Gets or sets the Application View Prefix.
        /// </summary>
        private string APIAppPrefix
        {
            get { return mstrAppPrefix; }
            // Setting the prefix also derives AppCode, so GetRequiredMapping and the parameterless
            // GetViewDataTypeList depend on an earlier call that set the prefix. Until then
            // AppCode is empty and they return an empty table.
            set
            {
                mstrAppPrefix = value;
                if (mstrAppPrefix.Length > 4)
                {
                    // Strips the three-character MX_ head and the trailing underscore, e.g.
                    // "MX_ABC_" (length 7) gives Substring(3, 3) = "ABC". The length > 4 guard
                    // keeps the count positive; ValidatePrefix always supplies both the head and
                    // the tail when the input is non-empty.
                    mstrAppCode = mstrAppPrefix.Substring(3, mstrAppPrefix.Length - 4);
                }
                else
                {
                    mstrAppCode = string.Empty;
                }
            }
        }

        /// <summary>
        /// Gets the application code.
        /// </summary>
        private string AppCode
        {
            get { return mstrAppCode; }
        }

        /// <summary>
        /// Returns list of views suitable for the specified application.
        /// </summary>
        /// <param name="ApplicationCode">The application code.</param>
        /// <returns>List of all MDS entities/views that match the specified mapping type(s)</returns>
        public DataTable GetViewList(string ApplicationCode)
        {
            OdbcDataAdapter dataAdapter = null;
            DataTable viewList = new DataTable();
            string strQuery = string.Empty;
            string strWhere = string.Empty;

            //Check Odbc connection state - open if Odbc connection is closed. 
            if (!CheckConnectionState()) { return viewList; }

            APIAppPrefix = ValidatePrefix(ApplicationCode);

            //If prefix is not null then find Application Specific views else find generic views.
            if (APIAppPrefix.Length > 0)
            {
                // The prefix is spliced into LIKE literals directly, not through EncloseInQuotes,
                // so single quotes are doubled here.
                string strPrefix = APIAppPrefix.Replace("'", "''");
                // The first branch lists views named with the prefix, and applies only when at
                // least one such view exists. The second branch falls back to every view not named
                // DS_% when none exist. Both EXISTS tests must use the same pattern, or both
                // branches could be empty or both could match. In LIKE, the underscore in the
                // prefix matches any single character.
                strWhere = "WHERE (TABLE_NAME LIKE '" + strPrefix + "%'" +
                                " AND EXISTS(SELECT TOP 1 TABLE_NAME FROM INFORMATION_SCHEMA.VIEWS WHERE TABLE_NAME LIKE '" + strPrefix + "%'))" +
                                " OR (NOT EXISTS(SELECT TOP 1 TABLE_NAME FROM INFORMATION_SCHEMA.VIEWS WHERE TABLE_NAME LIKE '" + strPrefix + "%')" +
                                " AND TABLE_NAME NOT LIKE 'DS_%')";
            }
            else
            {
                strWhere = "WHERE TABLE_NAME NOT LIKE 'DS_%'";
            }
            strQuery = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.VIEWS " + strWhere + " ORDER BY TABLE_NAME;";

            dataAdapter = new OdbcDataAdapter(strQuery, mdbConnection);
            dataAdapter.Fill(viewList);
            dataAdapter = null;
            return viewList;
        }

        /// <summary>
        /// Gets the mapped columns for given data view type.
        /// </summary>
        /// <param name="ViewDataType">Data View Type, example, tblTransactions</param>
        /// <returns>Column mapping list, Example:
        /// ExternalColumn, SourceColumn
        /// </returns>
        public DataTable GetRequiredMapping(string ViewDataType)
        {
            OdbcDataAdapter dataAdapter = null;
            DataTable viewList = new DataTable();
            string strQuery = string.Empty;

            //Check Odbc connection state - open if Odbc connection is closed. 
            if (!CheckConnectionState()) { return viewList; }
            
            // AppCode must already be set by GetViewList or GetViewDataTypeList(string).
            // ValidateViewDataType is evaluated only when AppCode is non-empty, which skips its
            // two round trips.
            if (AppCode.Length > 0 && ValidateViewDataType(ViewDataType))
            {
                // The constants fix which rows count: English (1033) mapping rows from
                // configuration 1 only.
                strQuery = "SELECT [ParamName] as Required_Column, [ParamValue] as Mapped_Column" +
                    " FROM [MDS].[tblSYSMappingAppConfigVals] " +
                    " WHERE [APPCode] = " + EncloseInQuotes(AppCode) +
                    " AND [CodeGroup] = 'MAPPING' AND [LanguageID] = 1033" +
                    " AND [Code] = " + EncloseInQuotes(ViewDataType) + " AND [ConfigID] = 1 ";

                dataAdapter = new OdbcDataAdapter(strQuery, mdbConnection);
                dataAdapter.Fill(viewList);
                dataAdapter = null;
            }
            return viewList;
        }

        /// <summary>
        /// Gets the view data type list for specified application
        /// </summary>
        /// <param name="ApplicationCode">The application code.</param>
        /// <returns>List of view data type</returns>
        public DataTable GetViewDataTypeList(string ApplicationCode)
        {
            OdbcDataAdapter dataAdapter = null;
            DataTable viewDataTypeList = new DataTable();
            string strQuery = string.Empty;

            //Check Odbc connection state - open if Odbc connection is closed. 
            if (!CheckConnectionState()) { return viewDataTypeList; }

            APIAppPrefix = ValidatePrefix(ApplicationCode);
            
            if (AppCode.Length > 0)
            {
                strQuery = "SELECT [Code] FROM [MDS].[tblSYSMappingAppCode] " +
                    " WHERE [APPCode] = " + EncloseInQuotes(AppCode) +
                    " AND [CodeGroup] = 'MAPPING' AND [LanguageID] = 1033" +
                    " ORDER BY [Code]";

                dataAdapter = new OdbcDataAdapter(strQuery, mdbConnection);
                dataAdapter.Fill(viewDataTypeList);
                dataAdapter = null;
            }
            return viewDataTypeList;
        }

        /// <summary>
        /// Gets the view data type list for the current application
        /// </summary>
        /// <returns>List of view data type</returns>
        public DataTable GetViewDataTypeList()
        {
            OdbcDataAdapter dataAdapter = null;
            DataTable viewDataTypeList = new DataTable();
            string strQuery = string.Empty;

            //Check Odbc connection state - open if Odbc connection is closed. 
            if (!CheckConnectionState()) { return viewDataTypeList; }

            // This overload reuses the AppCode left by the last prefix-setting call on this
            // instance.
            if (AppCode.Length > 0)
            {
                strQuery = "SELECT [Code] FROM [MDS].[tblSYSMappingAppCode] " +
                    " WHERE [APPCode] = " + EncloseInQuotes(AppCode) +
                    " AND [CodeGroup] = 'MAPPING' AND [LanguageID] = 1033" +
                    " ORDER BY [Code]";

                dataAdapter = new OdbcDataAdapter(strQuery, mdbConnection);
                dataAdapter.Fill(viewDataTypeList);
                dataAdapter = null;
            }
            return viewDataTypeList;
        }
        #endregion

        #region "Private Methods"

        /// <summary>
        /// Generates APIAppPrefix and AppCode from the application code
        /// </summary>
        /// <param name="AppCode">The application code.</param>
        private string ValidatePrefix(string AppCode)
        {
            AppCode = TrimAndUpper(AppCode);
            // The underscore is appended before MX_ is prepended, so "abc" becomes "ABC_" and then
            // "MX_ABC_". An input that already reads "MX_ABC" only gains the underscore. Empty or
            // whitespace input stays empty and selects the generic view list.
            if ((AppCode.Length > 0) && (!AppCode.EndsWith("_"))) { AppCode += "_"; }
            if ((AppCode.Length > 0) && (!AppCode.StartsWith(MX_PREFIX))) { AppCode = MX_PREFIX + AppCode; }

            return AppCode;
        }

        /// <summary>
        /// Validates the data view type
        /// </summary>
        /// <param name="ViewDataType">Type of the view data.</param>
        /// <returns>True if validated successfully</returns>
        private bool ValidateViewDataType(string ViewDataType)
        {
            bool Result = false;
            // The upper-cased copy is used only for this existence check. The mapping query
            // receives the caller's original casing, so the match relies on the server collation
            // treating the two as equal.
            ViewDataType = TrimAndUpper(ViewDataType);

            //Check if MDS tables are there.
            if (MDS_Tables_Exist())
            {
                //Check validty of ViewDataType
                string strQuery = "SELECT 1 FROM [MDS].[tblSYSMappingAppCode] WHERE [AppCode] = " + EncloseInQuotes(AppCode) +
                    " AND [CodeGroup] = 'MAPPING' AND [LanguageID] = 1033 " +
                    " AND [Code] = " + EncloseInQuotes(ViewDataType) + "; ";
                // ExecuteScalar returns null when no row matches, and Convert.ToInt32(null) gives
                // 0, which reads as "not found".
                Int32 I = Convert.ToInt32(ExecuteScalar(strQuery));
                Result = (I > 0);
            }
            return Result;
        }

        /// <summary>
        /// Check for the existence of the required Zallavo Data Services tables.
        /// </summary>
        /// <returns>True if existing</returns>
        private bool MDS_Tables_Exist()
        {
            // Only tblSYSMappingApp is probed. The queries that follow also read
            // tblSYSMappingAppCode and tblSYSMappingAppConfigVals.
            string strQuery = "SELECT 1 FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = " + EncloseInQuotes(TBL_tblSYSMappingApp) +
                    " AND TABLE_SCHEMA = " + EncloseInQuotes(MDS_SCHEMA) + ";";
            Int32 I = Convert.ToInt32(ExecuteScalar(strQuery));
            return I > 0;
        }

        /// <summary>
        /// Executes the scalar query and returns the result
        /// </summary>
        /// <param name="pstrSQLStatement">The PSTR SQL statement.</param>

        private object ExecuteScalar(string pstrSQLStatement)
        {
            OdbcCommand dbCommand = null;
            object result = null;

            //Check Odbc connection state - open if Odbc connection is closed.
            if (!CheckConnectionState()) { return result; }
            
            dbCommand = new OdbcCommand(pstrSQLStatement, mdbConnection);
            dbCommand.CommandType = CommandType.Text;
            dbCommand.Connection = mdbConnection;
            result = dbCommand.ExecuteScalar();

            return result;
        }

        /// <summary>
        /// Trim, then encloses the specified input in single quotes.
        /// </summary>
        /// <param name="pstrValue">The input string</param>

        private static string EncloseInQuotes(string pstrValue)
        {
            // Surrounding quotes are stripped before inner quotes are doubled. Input "'A'" yields
            // 'A', not '''A'''. Null input throws on Trim.
            pstrValue = RemoveEnclosingChar(pstrValue);

            pstrValue = "'" + pstrValue.Replace("'", "''") + "'";

            return pstrValue;
        }

        /// <summary>
        ///  Trims and removes leading and ending single quotes sign.
        /// </summary>
        /// <param name="pstrValue">The input string</param>
        /// <param name="pstrCharacter">The character that encloses.</param>
        private static string RemoveEnclosingChar(string pstrValue, string pstrCharacter = "'")
        {
            pstrValue = pstrValue.Trim();
            //Remove leading Character
            if (pstrValue.StartsWith(pstrCharacter))
            {
                // Only one quote is removed at each end, so "''A''" becomes "'A'", which
                // EncloseInQuotes then turns into '''A'''.
                pstrValue = pstrValue.Substring(1, pstrValue.Length - 1);
            }
            //Remove ending Character
            if (pstrValue.EndsWith(pstrCharacter))
            {
                pstrValue = pstrValue.Substring(0, pstrValue.Length - 1);
            }
            return pstrValue;
        }

        /// <summary>
        /// Trims and converts the string to upper case.
        /// </summary>
        private static string TrimAndUpper(string pstrValue)
        {
            return pstrValue.Trim().ToUpper();
        }
        #endregion
    }
}
