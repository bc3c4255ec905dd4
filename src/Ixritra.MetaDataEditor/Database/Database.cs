using System;
using System.Data.SqlClient;
using System.Data;
using Ixritra.PELNELIA.Client.Library.Error;

namespace Ixritra.MetaDataEditor.Database
{
    public class Database : IDisposable
    {
        protected string m_strConnectionString = string.Empty;
        protected string m_strServer = string.Empty;
        protected string m_strDatabase = string.Empty;

        protected SqlConnection m_oConnection;
        protected SqlTransaction m_oTransaction;

        /// <summary>
        /// Gets or set the server name.
        /// </summary>
        public string Server
        {
            get { return m_strServer; }
            set { m_strServer = value; }
        }

        /// <summary>
        /// Gets or set the name of the database.
        /// </summary>
        public string DatabaseName
        {
            get { return m_strDatabase; }
            set { m_strDatabase = value; }
        }

        /// <summary>
        /// Constructor taking a workflow.
        /// </summary>
        /// <param name="workflow"></param>
        public Database(Workflow workflow)
        {
            m_strServer = workflow.DatabaseServer;
            m_strDatabase = workflow.DatabaseName;
        }

        /// <summary>
        /// Constructor taking server and database names.
        /// </summary>
        /// <param name="server">Name of the database server.</param>
        /// <param name="databaseName">Name of the database.</param>
        public Database(string server, string databaseName)
        {
            m_strServer = server;
            m_strDatabase = databaseName;
        }

        /// <summary>
        /// Constructor taking database connection string.
        /// </summary>
        public Database(string connectionString)
        {
            m_strConnectionString = connectionString;
        }

        /// <summary>
        /// Dispose the database connection.
        /// </summary>
        public void Dispose()
        {
            Disconnect();
        }

        /// <summary>
        /// Connect to the database.
        /// </summary>
        /// <returns></returns>
        public bool bConnect()
        {
            // Stays true unless the open or the database switch throws; in that case the catch
            // block sets it false.
            bool bSuccessful = true;
            SqlCommand command = null;

            // Already connected?
            if (m_oConnection != null)
            {
                return false;
            }

            //Build connection string if not already provided
            string connectionString = m_strConnectionString;
            // An explicit connection string always wins; the server and database names are only
            // used when no string was given, and then Windows integrated security is used.
            if (string.IsNullOrWhiteSpace(connectionString))
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                builder.InitialCatalog = m_strDatabase ?? string.Empty;
                builder.DataSource = m_strServer ?? string.Empty;
                builder.IntegratedSecurity = true;
                connectionString = builder.ConnectionString;
            }

            try
            {
                m_oConnection = new SqlConnection(connectionString);
                m_oConnection.Open();

                // Set the current database
                if (!string.IsNullOrEmpty(m_strDatabase))
                {
                    // Each closing bracket is doubled so a name containing "]" cannot end the
                    // bracketed identifier early. For example, a]b becomes [a]]b].
                    command = new SqlCommand("use [" + m_strDatabase.Replace("]", "]]") + "]", m_oConnection);
                    command.ExecuteNonQuery();
                }
            }
            catch
            {
                // Failures are reported only through the return value, and the exception is
                // dropped. The connection is reset to null so bAvailable stays false and a later
                // bConnect can try again.
                bSuccessful = false;
                if (m_oConnection != null)
                {
                    m_oConnection.Close();
                }

                m_oConnection = null;
            }
            finally
            {
                if (command != null)
                {
                    command.Dispose();
                }
            }

            return bSuccessful;
        }

        /// <summary>
        /// Initiate a database transaction.
        /// </summary>
        /// <returns>True for success.</returns>
        public bool bBeginTransaction()
        {
            // Not connected?
            if (m_oConnection == null)
            {
                return false;
            }

            // transaction already in progress?
            if (m_oTransaction != null)
            {
                return false;
            }

            // Only one transaction is held at a time. Commands made by ExecuteNonQuery and both
            // ExecuteQuery overloads join it while it is open.
            m_oTransaction = m_oConnection.BeginTransaction();
            if (m_oTransaction != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Commit the current transaction.
        /// </summary>
        public void CommitTransaction()
        {
            if (m_oTransaction != null)
            {
                m_oTransaction.Commit();
            }

            // The field is cleared even when there was nothing to commit. If Commit throws, this
            // line is not reached and the transaction stays set.
            m_oTransaction = null;
        }

        /// <summary>
        /// Rollback the current transaction.
        /// </summary>
        public void RollbackTransaction()
        {
            // Rollback is skipped on a closed connection, but the transaction is still dropped, so
            // a new one can begin.
            if (m_oTransaction != null && m_oConnection != null && m_oConnection.State != ConnectionState.Closed)
            {
                m_oTransaction.Rollback();
            }

            m_oTransaction = null;
        }

        /// <summary>
        /// Check to see if the connection is available.
        /// </summary>
        /// <returns>true for success.</returns>
        public bool bAvailable()
        {
            // This only reports that bConnect succeeded and Disconnect has not run; it does not
            // check the live state of the connection.
            return (m_oConnection != null);
        }

        /// <summary>
        /// Execute a SQL statement that does not return any rows.
        /// </summary>
        /// <param name="strSql">SQL statement.</param>
        public void ExecuteNonQuery(string strSql)
        {
            SqlCommand sqlComm = null;

            // The check is on null only, so the empty name left by the connection-string
            // constructor passes.
            if (m_strDatabase == null)
            {
                throw new System.ArgumentNullException("m_strDatabase");
            }

            if (string.IsNullOrEmpty(strSql))
            {
                throw new System.ArgumentNullException("strSql");
            }

            // Throws ArgumentNullException rather than InvalidOperationException when there is no
            // connection, so callers catching for a missing connection must catch this type.
            if (m_oConnection == null)
            {
                throw new System.ArgumentNullException("m_oConnection");
            }

            try
            {
                sqlComm = new SqlCommand(strSql, m_oConnection);
                if (m_oTransaction != null)
                {
                    sqlComm.Transaction = m_oTransaction;
                }
                sqlComm.ExecuteNonQuery();
            }
            finally
            {
                if (sqlComm != null)
                {
                    sqlComm.Dispose();
                }
            }
        }

        /// <summary>
        /// Execute a SQL statement that returns rows.
        /// </summary>
        /// <param name="oInfo">User defined information passed to callback method.</param>
        /// <param name="strSql">SQL statement.</param>
        /// <param name="oResultCallback">Database results callback method.</param>
        public void ExecuteQuery(string strSql, SqlResultCallback oResultCallback, object oInfo)
        {
            SqlCommand sqlComm = null;
            SqlDataReader reader = null;

            if (m_strDatabase == null)
            {
                throw new System.ArgumentNullException("m_strDatabase");
            }

            if (string.IsNullOrEmpty(strSql))
            {
                throw new System.ArgumentNullException("strSql");
            }

            if (m_oConnection == null)
            {
                throw new System.ArgumentNullException("m_oConnection");
            }

            try
            {
                sqlComm = new SqlCommand(strSql, m_oConnection);
                if (m_oTransaction != null)
                {
                    sqlComm.Transaction = m_oTransaction;
                }
                // The reader keeps the connection busy until it is closed in the finally block, so
                // the callback must not run another command on this connection.
                reader = sqlComm.ExecuteReader();

                // Callback to perform results handling
                oResultCallback(oInfo, reader);
            }
            finally
            {
                if (sqlComm != null)
                {
                    sqlComm.Dispose();
                }
                if (reader != null)
                {
                    // The command is disposed before the reader is closed, and the callback's
                    // reader is always closed on return. Callers must not keep it past the
                    // callback.
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Execute a SQL statement that returns rows. The resultsets are returned as a function results and should
        /// be managed via a using statement.
        /// </summary>
        /// <param name="oInfo">User defined information passed to callback method.</param>
        /// <param name="strSql">SQL statement.</param>
        /// <returns>SQL statement reader</returns>
        public SqlDataReader ExecuteQuery(string strSql, object oInfo)
        {
            SqlCommand sqlComm = null;
            SqlDataReader sqlReader = null;

            if (m_strDatabase == null)
            {
                throw new System.ArgumentNullException("m_strDatabase");
            }

            if (string.IsNullOrEmpty(strSql))
            {
                throw new System.ArgumentNullException("strSql");
            }

            if (m_oConnection == null)
            {
                throw new System.ArgumentNullException("m_oConnection");
            }

            try
            {
                sqlComm = new SqlCommand(strSql, m_oConnection);
                if (m_oTransaction != null)
                {
                    sqlComm.Transaction = m_oTransaction;
                }
                // Only the command is disposed below; the reader is handed back open.
                sqlReader = sqlComm.ExecuteReader();
            }
            finally
            {
                if (sqlComm != null)
                {
                    sqlComm.Dispose();
                }
            }

            return sqlReader;
        }

        /// <summary>
        /// Get a database table from an SQL statement.
        /// </summary>
        /// <param name="strSql">The database query.</param>
        /// <returns>A database table instance.</returns>
        public DataTable GetTable(string strSql)
        {
            if (m_strDatabase == null)
            {
                throw new System.ArgumentNullException("m_strDatabase");
            }

            if (string.IsNullOrEmpty(strSql))
            {
                throw new System.ArgumentNullException("strSql");
            }

            if (m_oConnection == null)
            {
                throw new System.ArgumentNullException("m_oConnection");
            }

            SqlCommand sqlComm = null;
            SqlDataAdapter sqlAdapter = null;
            DataTable datatable = null;

            try
            {
                sqlComm = new SqlCommand(strSql, m_oConnection);
                if (m_oTransaction != null)
                {
                    sqlComm.Transaction = m_oTransaction;
                }
                sqlAdapter = new SqlDataAdapter(sqlComm);
                datatable = new DataTable();
                // Fill leaves an already-open connection open, so the shared connection stays
                // usable afterwards.
                sqlAdapter.Fill(datatable);
            }
            finally
            {
                if (sqlComm != null)
                {
                    sqlComm.Dispose();
                }
            }

            return datatable;
        }

        /// <summary>
        /// Disconnect from the database.
        /// </summary>
        private void Disconnect()
        {
            // An uncommitted transaction is rolled back before closing, so disposing without
            // CommitTransaction discards its work.
            if (m_oTransaction != null && m_oConnection != null && m_oConnection.State != ConnectionState.Closed)
            {
                m_oTransaction.Rollback();
            }
            m_oTransaction = null;

            if (m_oConnection != null)
            {
                m_oConnection.Close();
            }
            m_oConnection = null;
        }

        /// <summary>
        /// Database reader callback.
        /// </summary>
        public delegate void SqlResultCallback(object oInfo, SqlDataReader oReader);
    }
}
