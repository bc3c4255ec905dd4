/*
 * Three Database subclasses each keep one open ADO.NET connection, using OLE DB for Oracle,
 * System.Data.SQLite and SqlClient. Each turns the shared operations into that engine's calls:
 * queries, commands, schema listings, identifier quoting and saving connection settings to XML. A
 * connection is opened either by a constructor that takes settings or, for a parameterless
 * instance, by ReadInternal from an XML node, which reads back what SaveInternal wrote. Query
 * methods return a live data reader, which keeps using the connection until the caller closes it.
 * Oracle first rewrites parameter names into positional "?" markers, and Dispose, also called from
 * each finalizer, closes the connection under a lock.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SQLite;

namespace Ixritra.SQL.Database
{
    /// <summary>
    /// Talks to Oracle through the OLE DB provider with a user ID and password, quotes identifiers
    /// in double quotes, and cannot report identity values.
    /// </summary>
    public class Oracle : Database, IDisposable
    {
        protected string m_strUser;
        protected string m_strPassword;
        /// <summary>
        /// Set when a settings constructor or ReadInternal opens it; null on a parameterless
        /// instance until ReadInternal runs, and set back to null by Dispose.
        /// </summary>
        protected OleDbConnection m_oConnection = null;

        public string User
        {
            get { return m_strUser; }
        }

        public string Password
        {
            get { return m_strPassword; }
        }

        /// <summary>
        /// A null user or password throws before any connection is attempted, but empty strings are
        /// passed through unchanged. The connection is opened here, so a login or network failure
        /// comes out of the constructor.
        /// </summary>
        public Oracle(string strDatabase, string strUser, string strPassword)
            : base(DBType.Oracle, strDatabase)
        {

            if (strUser == null) throw new ArgumentNullException("strUser");
            if (strPassword == null) throw new ArgumentNullException("strPassword");

            m_strUser = strUser;
            m_strPassword = strPassword;

            OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder();
            builder.Provider = "OraOLEDB.Oracle.1";
            // With PersistSecurityInfo off, the opened connection does not give the password back
            // through its ConnectionString.
            builder.PersistSecurityInfo = false;
            builder["User ID"] = m_strUser;
            builder["Password"] = m_strPassword;
            builder.DataSource = m_strDatabase;
            m_oConnection = new OleDbConnection(builder.ConnectionString);
            m_oConnection.Open();
        }

        /// <summary>
        /// Opens nothing; ReadInternal must run before any query, command or schema call can use
        /// the connection.
        /// </summary>
        public Oracle()
            : base(DBType.Oracle)
        {
        }

        ~Oracle()
        {
            Dispose();
        }

        /// <summary>
        /// Because the field is set to null after closing, a second call (for example Dispose and
        /// then the finalizer) skips the close. Here Close is not wrapped, so an exception from it
        /// propagates.
        /// </summary>
        public override void Dispose()
        {
            lock (this)
            {
                if (m_oConnection != null)
                {
                    m_oConnection.Close();
                    m_oConnection = null;
                }

                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// User and password are written as plain attributes next to whatever the base class
        /// stores. The node must belong to a document, because the attributes are created through
        /// OwnerDocument.
        /// </summary>
        protected override void SaveInternal(XmlNode oDB)
        {
            if (oDB == null) throw new ArgumentNullException("oDB");

            XmlAttribute oAtt = oDB.OwnerDocument.CreateAttribute(Xml.Attribute.User);
            oAtt.Value = m_strUser;
            oDB.Attributes.Append(oAtt);

            oAtt = oDB.OwnerDocument.CreateAttribute(Xml.Attribute.Password);
            oAtt.Value = m_strPassword;
            oDB.Attributes.Append(oAtt);
        }

        /// <summary>
        /// Both attributes are required, and a missing one throws before any connection is opened.
        /// After that it builds the same kind of connection string as the constructor, using
        /// m_strDatabase as the data source.
        /// </summary>
        protected override void ReadInternal(XmlNode oDB)
        {
            if (oDB == null) throw new ArgumentNullException("oDB");

            XmlNode oNode = oDB.Attributes.GetNamedItem(Xml.Attribute.User);
            if (oNode == null) throw new ArgumentNullException("missing user attribute");
            m_strUser = oNode.Value;

            oNode = oDB.Attributes.GetNamedItem(Xml.Attribute.Password);
            if (oNode == null) throw new ArgumentNullException("missing password attribute");
            m_strPassword = oNode.Value;

            OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder();
            builder.Provider = "OraOLEDB.Oracle";
            builder.PersistSecurityInfo = false;
            builder["User ID"] = m_strUser;
            builder["Password"] = m_strPassword;
            builder.DataSource = m_strDatabase;
            m_oConnection = new OleDbConnection(builder.ConnectionString);
            m_oConnection.Open();
        }

        /// <summary>
        /// Together with EndUpper this wraps a column name, so that BeginUpper() + "Name" +
        /// EndUpper() gives UPPER("Name").
        /// </summary>
        public override string BeginUpper()
        {
            return "UPPER(\"";
        }

        public override string EndUpper()
        {
            return "\")";
        }

        public override string TableOrColumnLeftQuote()
        {
            return "\"";
        }

        public override string TableOrColumnRightQuote()
        {
            return "\"";
        }

        /// <summary>
        /// The command is disposed right after ExecuteReader, but the reader stays usable and holds
        /// the connection until the caller closes it.
        /// </summary>
        public override IDataReader oQuery(string strSql)
        {
            if (strSql == null) throw new ArgumentNullException("strSql");
            OleDbCommand oCmd = new OleDbCommand(strSql, m_oConnection);
            OleDbDataReader oReader = oCmd.ExecuteReader();
            oCmd.Dispose();
            return oReader;
        }

        /// <summary>
        /// Each parameter name is swapped for a positional "?", and values are bound in the order
        /// the names appear in the SQL, once per occurrence.
        /// </summary>
        public override IDataReader oQuery(string strSql, DatabaseParameter[] parameters)
        {
            //	 all params are named with @ at the beginning: @param1
            //   Oracle does not have named params: so to make this work, we will swap all @paramName for ?

            if (strSql == null) throw new ArgumentNullException("strSql");

            // The list is filled in the order the names occur in the SQL, because OLE DB binds "?"
            // markers by position, not by name.
            List<DatabaseParameter> ordered = new List<DatabaseParameter>();
            strSql = ToPositional(strSql, parameters, ordered);

            OleDbCommand cmd = new OleDbCommand(strSql, m_oConnection);
            foreach (DatabaseParameter parameter in ordered)
            {
                // The name is only a label here; the position in ordered decides which "?" gets
                // the value.
                cmd.Parameters.AddWithValue(parameter.Name, parameter.Value);
            }

            OleDbDataReader reader = cmd.ExecuteReader();
            cmd.Dispose();
            return reader;
        }

        public override void Execute(string strSql)
        {
            OleDbCommand oCmd = new OleDbCommand(strSql, m_oConnection);
            oCmd.ExecuteNonQuery();
            oCmd.Dispose();
        }

        /// <summary>
        /// Same positional rewrite and binding as the parameterized query.
        /// </summary>
        public override void Execute(string strSql, DatabaseParameter[] parameters)
        {
            //	 all params are named with @ at the beginning: @param1
            //   Oracle does not have named params: so to make this work, we will swap all @paramName for ?

            List<DatabaseParameter> ordered = new List<DatabaseParameter>();
            strSql = ToPositional(strSql, parameters, ordered);

            OleDbCommand cmd = new OleDbCommand(strSql, m_oConnection);
            foreach (DatabaseParameter parameter in ordered)
            {
                cmd.Parameters.AddWithValue(parameter.Name, parameter.Value);
            }

            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }

        /// <summary>
        /// Swaps each parameter name for "?" ("@p1" not inside "@p10") and adds the parameters to
        /// ordered in the order the names appear in the SQL, once per occurrence.
        /// </summary>
        private static string ToPositional(string strSql, DatabaseParameter[] parameters, List<DatabaseParameter> ordered)
        {
            // For parameters @p1 and @p10 the pattern is (?:@p1|@p10)(?!\w). At "@p10" the @p1
            // branch fails the lookahead on "0" and @p10 matches instead. So "a=@p1 OR b=@p10 OR
            // c=@p1" becomes "a=? OR b=? OR c=?" with ordered holding @p1, @p10, @p1. Regex.Escape
            // keeps names containing regex symbols literal.
            string pattern = "(?:" + string.Join("|", Array.ConvertAll(parameters, p => Regex.Escape(p.Name))) + @")(?!\w)";
            return Regex.Replace(strSql, pattern, m =>
            {
                // If two parameters share a name, the first is bound at every occurrence. An empty
                // array makes the pattern match only empty text, which finds no parameter and is
                // returned unchanged, so the SQL is left as it was and nothing is bound.
                int i = Array.FindIndex(parameters, p => p.Name == m.Value);
                if (i < 0) return m.Value;
                ordered.Add(parameters[i]);
                return "?";
            });
        }

        /// <summary>
        /// Always throws; Oracle callers cannot use this to get a generated key.
        /// </summary>
        public override long GetMostRecentIdentityValueCreated()
        {
            throw new NotSupportedException();
        }

        public override List<string> oDatabaseList()
        {
            // This function doesn't apply to Oracle because databases
            // are called something different.

            List<string> oList = new List<string>();

            return oList;
        }

        public override List<string> oTableList()
        {
            List<string> oList = new List<string>();

            // m_strDatabase is only checked here; the queries read User_Tables and User_Views,
            // which hold the objects owned by the connected user.
            if (m_strDatabase == null) throw new ArgumentNullException("m_strDatabase");

            OleDbCommand oCmd = new OleDbCommand("SELECT Table_Name FROM User_Tables ORDER BY Table_Name", m_oConnection);
            OleDbDataReader oReader = oCmd.ExecuteReader();
            while (oReader.Read())
            {
                // Rows whose name is DBNull are skipped rather than added as text.
                if (oReader["Table_Name"] != System.DBNull.Value)
                    oList.Add(oReader["Table_Name"].ToString());
            }
            oReader.Close();

            // we should close these each time but should be okay to leave up
            // Err this follows some posted advice probably not the best thing
            // to do however, some developers use pooling (ADO Classic as a 
            // DLL service component and don't use sp_reset_connections anyway
            oCmd.Dispose();

            // Now get all the views
            oCmd = new OleDbCommand("SELECT View_Name FROM User_Views ORDER BY View_Name", m_oConnection);
            oReader = oCmd.ExecuteReader();
            while (oReader.Read())
            {
                if (oReader["View_Name"] != System.DBNull.Value)
                    oList.Add(oReader["View_Name"].ToString());
            }

            oReader.Close();

            // we should close these each time but should be okay to leave up
            // Err this follows some posted advice probably not the best thing
            // to do however, some developers use pooling (ADO Classic as a 
            // DLL service component and don't use sp_reset_connections anyway
            oCmd.Dispose();

            return oList;
        }

        public override List<string> oColumnList(string strTable)
        {
            List<string> oList = new List<string>();

            if (m_strDatabase == null) throw new ArgumentNullException("m_strDatabase");
            if (string.IsNullOrEmpty(strTable)) throw new ArgumentNullException("strTable");

            // The one "?" is bound by the single parameter added next. The comparison is exact, so
            // the case must match the stored name; Oracle stores unquoted names in upper case.
            string lcSql = "SELECT Column_Name FROM User_Tab_Columns WHERE Table_Name = ?";

            OleDbCommand cmd = new OleDbCommand(lcSql, m_oConnection);
            cmd.Parameters.Add(new System.Data.OleDb.OleDbParameter("Table_Name", OleDbType.VarChar, 256, "TableName"));
            cmd.Parameters["Table_Name"].Value = strTable;

            OleDbDataReader oReader = cmd.ExecuteReader();

            while (oReader.Read())
            {
                if (oReader["Column_Name"] != System.DBNull.Value)
                    oList.Add(oReader["Column_Name"].ToString());
            }

            oReader.Close();

            // we should close these each time but should be okay to leave up
            // Err this follows some posted advice probably not the best thing
            // to do however, some developers use pooling (ADO Classic as a 
            // DLL service component and don't use sp_reset_connections anyway
            cmd.Dispose();

            return oList;
        }

        /// <summary>
        /// Returns an empty list; no column details are read.
        /// </summary>
        public override List<Column> oColumnListEx(string strTable)
        {
            List<Column> oList = new List<Column>();
            return oList;
        }
    }

    /// <summary>
    /// Works on a SQLite file whose path is the database name. There is no user or password, and
    /// identifiers are quoted in double quotes.
    /// </summary>
    public class SQLite : Database, IDisposable
    {
        protected SQLiteConnection m_oConnection = null;

        /// <summary>
        /// Opens the file at once, so a bad path fails here.
        /// </summary>
        public SQLite(string strDatabase) : base(DBType.SQLite, strDatabase)
        {
            SQLiteConnectionStringBuilder oBuilder = new SQLiteConnectionStringBuilder();
            oBuilder.DataSource = m_strDatabase;
            m_oConnection = new SQLiteConnection(oBuilder.ConnectionString);
            m_oConnection.Open();
        }

        /// <summary>
        /// Leaves the connection unset; ReadInternal opens the file named in the XML.
        /// </summary>
        public SQLite()
            : base(DBType.SQLite)
        {
        }

        ~SQLite()
        {
            Dispose();
        }

        /// <summary>
        /// Exceptions from Close are swallowed, so the field is still cleared and finalization is
        /// still suppressed even when closing fails.
        /// </summary>
        public override void Dispose()
        {
            lock (this)
            {
                if (m_oConnection != null)
                {
                    try { m_oConnection.Close(); }
                    catch { }
                    m_oConnection = null;
                }
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Adds no attributes of its own; ReadInternal likewise reads none and reopens from
        /// m_strDatabase alone.
        /// </summary>
        protected override void SaveInternal(XmlNode oDB)
        {
            if (oDB == null) throw new ArgumentNullException("oDB");
        }

        /// <summary>
        /// Relies on m_strDatabase already holding the file path when this runs.
        /// </summary>
        protected override void ReadInternal(XmlNode oDB)
        {
            if (oDB == null) throw new ArgumentNullException("oDB");

            SQLiteConnectionStringBuilder oBuilder = new SQLiteConnectionStringBuilder();
            oBuilder.DataSource = m_strDatabase;
            m_oConnection = new SQLiteConnection(oBuilder.ConnectionString);
            m_oConnection.Open();
        }
        
        public override string BeginUpper()
        {
            return "UPPER(\"";
        }

        public override string EndUpper()
        {
            return "\")";
        }

        public override string TableOrColumnLeftQuote()
        {
            return "\"";
        }

        public override string TableOrColumnRightQuote()
        {
            return "\"";
        }

        public override IDataReader oQuery(string strSql)
        {
            SQLiteCommand oCmd = new SQLiteCommand(strSql, m_oConnection);
            IDataReader oReader = oCmd.ExecuteReader();
            oCmd.Dispose();
            return oReader;
        }

        /// <summary>
        /// Each parameter is added once under its own name, and System.Data.SQLite matches it to
        /// the named markers in the SQL, so the same name may appear several times.
        /// </summary>
        public override IDataReader oQuery(string strSql, DatabaseParameter[] parameters)
        {
            SQLiteCommand cmd = new SQLiteCommand(strSql, m_oConnection);
            foreach (DatabaseParameter parameter in parameters)
            {
                cmd.Parameters.AddWithValue(parameter.Name, parameter.Value);
            }

            IDataReader reader = cmd.ExecuteReader();
            cmd.Dispose();
            return reader;
        }

        public override void Execute(string strSql)
        {
            SQLiteCommand cmd = new SQLiteCommand(strSql, m_oConnection);
            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }

        public override void Execute(string strSql, DatabaseParameter[] parameters)
        {
            SQLiteCommand cmd = new SQLiteCommand(strSql, m_oConnection);
            foreach (DatabaseParameter parameter in parameters)
            {
                cmd.Parameters.AddWithValue(parameter.Name, parameter.Value);
            }

            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }

        /// <summary>
        /// last_insert_rowid is tracked per connection, so only inserts made through this
        /// connection count. SQLite returns integers as Int64, which makes the direct cast to long
        /// match.
        /// </summary>
        public override long GetMostRecentIdentityValueCreated()
        {
            using (var cmd = new SQLiteCommand("SELECT last_insert_rowid()", m_oConnection))
            {
                long lastRowId = (long)cmd.ExecuteScalar();
                return lastRowId;
            }
        }
        
        public override List<string> oDatabaseList()
        {
            List<string> oList = new List<string>();

            // PRAGMA database_list returns one row per attached database, named in the "name" column.
            SQLiteCommand oCmd = new SQLiteCommand("PRAGMA database_list", m_oConnection);
            SQLiteDataReader oReader = oCmd.ExecuteReader();
            while (oReader.Read())
            {
                int nOrd = oReader.GetOrdinal("name");
                if (nOrd >= 0 && !oReader.IsDBNull(nOrd))
                    oList.Add(oReader.GetString(nOrd));
            }
            oReader.Close();

            return oList;
        }

        public override List<string> oTableList()
        {
            List<string> oList = new List<string>();

            // Only checked; the query reads whatever file the connection opened.
            if (m_strDatabase == null) throw new ArgumentNullException("m_strDatabase");

            // type='table' leaves out views, indexes and triggers, and the names come back sorted.
            SQLiteCommand oCmd = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type='table' ORDER BY name;", m_oConnection);
            SQLiteDataReader oReader = oCmd.ExecuteReader();
            while (oReader.Read())
            {
                int nOrd = oReader.GetOrdinal("name");
                if (nOrd >= 0 && !oReader.IsDBNull(nOrd))
                {
                    string name = oReader.GetString(nOrd);
                    // Any name starting with "sys" is dropped, with case counted: "system_log" is
                    // left out, but "Sys_Log" and "Customers" are kept.
                    if (!name.StartsWith("sys")) oList.Add(oReader.GetString(nOrd));
                }
            }
            oReader.Close();

            return oList;
        }

        public override List<string> oColumnList(string strTable)
        {
            List<string> oList = new List<string>();

            if (m_strDatabase == null) throw new ArgumentNullException("m_strDatabase");
            if (strTable == null) throw new ArgumentNullException("strTable");

            // Doubling embedded quotes keeps the name a single quoted identifier, so the table a"b
            // becomes table_info("a""b").
            SQLiteCommand oCmd = new SQLiteCommand("PRAGMA table_info(\"" + strTable.Replace("\"", "\"\"") + "\")", m_oConnection);
            SQLiteDataReader oReader = oCmd.ExecuteReader();
            while (oReader.Read())
            {
                int nOrd = oReader.GetOrdinal("name");
                if (nOrd >= 0 && !oReader.IsDBNull(nOrd))
                    oList.Add(oReader.GetString(nOrd));
            }
            oReader.Close();

            return oList;
        }

        /// <summary>
        /// Returns an empty list; no column details are read.
        /// </summary>
        public override List<Column> oColumnListEx(string strTable)
        {
            List<Column> oList = new List<Column>();
            return oList;
        }
    }

    /// <summary>
    /// Talks to SQL Server through SqlClient and quotes identifiers in square brackets. It uses SQL
    /// authentication when both user and password are non-empty, and integrated Windows security
    /// otherwise.
    /// </summary>
    public class SqlServer : Database, IDisposable
    {
        protected string m_strServer;
        protected string m_strUser;
        protected string m_strPassword;
        /// <summary>
        /// Opened by a constructor or ReadInternal, null on a parameterless instance until
        /// ReadInternal runs, and set back to null by Dispose.
        /// </summary>
        protected SqlConnection m_oConnection = null;

        public string Server
        {
            get { return m_strServer; }
        }

        public string User
        {
            get { return m_strUser; }
        }

        public string Password
        {
            get { return m_strPassword; }
        }

        /// <summary>
        /// Null arguments throw, but empty ones are allowed and choose integrated security. Only
        /// this constructor turns on multiple active result sets.
        /// </summary>
        public SqlServer(string strDatabase, string strServer, string strUser, string strPassword) : base(DBType.SQLServer, strDatabase)
        {
            if (strServer == null) throw new ArgumentNullException("strServer");
            if (strUser == null) throw new ArgumentNullException("strUser");
            if (strPassword == null) throw new ArgumentNullException("strPassword");

            m_strServer = strServer;
            m_strUser = strUser;
            m_strPassword = strPassword;

            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.InitialCatalog = m_strDatabase;
            builder.DataSource = m_strServer;

            // Make sure we enable MARS!  That way you can have secondary queries without closing data readers in other connections
            builder.MultipleActiveResultSets = true;

            // For example, user "sa" with password "" gets integrated security, and the user name
            // is not sent.
            if (string.IsNullOrEmpty(m_strUser) || string.IsNullOrEmpty(m_strPassword))
            {
                builder.IntegratedSecurity = true;
            }
            else
            {
                builder.PersistSecurityInfo = false;
                builder.UserID = m_strUser;
                builder.Password = m_strPassword;
            }

            m_oConnection = new SqlConnection(builder.ToString());
            m_oConnection.Open();
        }


        // for creating attached local SQL Server Express databases from within the app
        public SqlServer(string databaseName, string databaseFileName)
            : base(DBType.SQLServer, databaseName)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = @".\SQLEXPRESS";
            builder.AttachDBFilename = databaseFileName;
            builder.IntegratedSecurity = true;
            builder.UserInstance = true;
            m_oConnection = new SqlConnection(builder.ConnectionString);
            m_oConnection.Open();
        }

        /// <summary>
        /// No initial catalog is set, so SQL Server opens the login's default database.
        /// </summary>
        public SqlServer(string strServer, string strUser, string strPassword)
            : base(DBType.SQLServer)
        {
            if (strServer == null) throw new ArgumentNullException("strServer");
            if (strUser == null) throw new ArgumentNullException("strUser");
            if (strPassword == null) throw new ArgumentNullException("strPassword");

            m_strServer = strServer;
            m_strUser = strUser;
            m_strPassword = strPassword;

            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = m_strServer;

            if (string.IsNullOrEmpty(m_strUser) || string.IsNullOrEmpty(m_strPassword))
            {
                builder.IntegratedSecurity = true;
            }
            else
            {
                builder.PersistSecurityInfo = false;
                builder.UserID = m_strUser;
                builder.Password = m_strPassword;
            }

            m_oConnection = new SqlConnection(builder.ConnectionString);
            m_oConnection.Open();
        }

        /// <summary>
        /// Uses the string as given; the server, user and password fields stay null.
        /// </summary>
        public SqlServer(string strConnectionString)
            : base(DBType.SQLServer)
        {
            if (strConnectionString == null) throw new ArgumentNullException("strConnectionString");

            m_oConnection = new SqlConnection(strConnectionString);
            m_oConnection.Open();
        }

        /// <summary>
        /// Opens nothing; ReadInternal must run first.
        /// </summary>
        public SqlServer()
            : base(DBType.SQLServer)
        {
        }
        
        ~SqlServer()
        {
            Dispose();
        }
        
        /// <summary>
        /// Same once-only close as the other classes, with any exception from Close swallowed.
        /// </summary>
        public override void Dispose()
        {
            lock (this)
            {
                if (m_oConnection != null)
                {
                    try { m_oConnection.Close(); }
                    catch { }
                    m_oConnection = null;
                }
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Writes user, password and server as plain attributes, which ReadInternal reads back.
        /// </summary>
        protected override void SaveInternal(XmlNode oDB)
        {
            if (oDB == null) throw new ArgumentNullException("oDB");

            XmlAttribute oAtt = oDB.OwnerDocument.CreateAttribute(Xml.Attribute.User);
            oAtt.Value = m_strUser;
            oDB.Attributes.Append(oAtt);

            oAtt = oDB.OwnerDocument.CreateAttribute(Xml.Attribute.Password);
            oAtt.Value = m_strPassword;
            oDB.Attributes.Append(oAtt);

            oAtt = oDB.OwnerDocument.CreateAttribute(Xml.Attribute.Server);
            oAtt.Value = m_strServer;
            oDB.Attributes.Append(oAtt);
        }

        /// <summary>
        /// A missing user or password attribute becomes an empty string, which leads to integrated
        /// security below. A missing server attribute throws before any connection is made.
        /// </summary>
        protected override void ReadInternal(XmlNode oDB)
        {
            if (oDB == null) throw new ArgumentNullException("oDB");

            XmlNode oNode = oDB.Attributes.GetNamedItem(Xml.Attribute.User);
            if (oNode == null)
            {
                m_strUser = string.Empty;
            }
            else
            {
                m_strUser = oNode.Value;
            }

            oNode = oDB.Attributes.GetNamedItem(Xml.Attribute.Password);
            if (oNode == null)
            {
                m_strPassword = string.Empty;
            }
            else
            {
                m_strPassword = oNode.Value;
            }

            oNode = oDB.Attributes.GetNamedItem(Xml.Attribute.Server);
            if (oNode == null) throw new ArgumentNullException("missing server attribute");
            m_strServer = oNode.Value;

            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.InitialCatalog = m_strDatabase;
            builder.DataSource = m_strServer;

            if (string.IsNullOrEmpty(m_strUser) || string.IsNullOrEmpty(m_strPassword))
            {
                builder.IntegratedSecurity = true;
            }
            else
            {
                builder.PersistSecurityInfo = false;
                builder.UserID = m_strUser;
                builder.Password = m_strPassword;
            }

            m_oConnection = new SqlConnection(builder.ConnectionString);
            m_oConnection.Open();
        }

        /// <summary>
        /// BeginUpper() + "Name" + EndUpper() gives UPPER([Name]).
        /// </summary>
        public override string BeginUpper()
        {
            return "UPPER([";
        }

        public override string EndUpper()
        {
            return "])";
        }

        public override string TableOrColumnLeftQuote()
        {
            return "[";
        }

        public override string TableOrColumnRightQuote()
        {
            return "]";
        }

        /// <summary>
        /// A SqlException becomes an ApplicationException whose message includes the full SQL text.
        /// Other exception types pass through unchanged.
        /// </summary>
        public override IDataReader oQuery(string strSql)
        {
            try
            {
                SqlCommand oCmd = new SqlCommand(strSql, m_oConnection);
                IDataReader oReader = oCmd.ExecuteReader();
                oCmd.Dispose();
                return oReader;
            }
            catch (SqlException e)
            {
                throw new ApplicationException("Could not execute query [" + strSql + "]: " + e.Message);
            }
        }

        public override IDataReader oQuery(string strSql, DatabaseParameter[] parameters)
        {
            SqlCommand cmd = new SqlCommand(strSql, m_oConnection);
            foreach (DatabaseParameter parameter in parameters)
            {
                cmd.Parameters.AddWithValue(parameter.Name, parameter.Value);
            }

            IDataReader reader = cmd.ExecuteReader();
            cmd.Dispose();
            return reader;
        }

        public override void Execute(string strSql)
        {
            SqlCommand cmd = new SqlCommand(strSql, m_oConnection);
            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }

        public override void Execute(string strSql, DatabaseParameter[] parameters)
        {
            SqlCommand cmd = new SqlCommand(strSql, m_oConnection);
            foreach (DatabaseParameter parameter in parameters)
            {
                cmd.Parameters.AddWithValue(parameter.Name, parameter.Value);
            }

            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }

        public override long GetMostRecentIdentityValueCreated()
        {
            using (SqlCommand oCmd = new SqlCommand("SELECT @@IDENTITY", m_oConnection))
            {
                var lastRowId = Convert.ToInt64(oCmd.ExecuteScalar());
                return lastRowId;
            }
        }

        public override List<string> oDatabaseList()
        {
            List<string> oList = new List<string>();

            // Returns one row per database that the login can see, with the name in DATABASE_NAME.
            SqlCommand oCmd = new SqlCommand("sp_databases", m_oConnection);
            SqlDataReader oReader = oCmd.ExecuteReader();
            while (oReader.Read())
            {
                int nOrd = oReader.GetOrdinal("DATABASE_NAME");
                if (nOrd >= 0 && !oReader.IsDBNull(nOrd))
                    oList.Add(oReader.GetString(nOrd));
            }
            oReader.Close();

            return oList;
        }

        public override List<string> oTableList()
        {
            List<string> oList = new List<string>();

            if (m_strDatabase == null) throw new ArgumentNullException("m_strDatabase");

            // This switches the connection's current database for every later command too, not
            // just this listing. sp_tables returns both tables and views.
            m_oConnection.ChangeDatabase(m_strDatabase);
            SqlCommand oCmd = new SqlCommand("sp_tables", m_oConnection);

            SqlDataReader oReader = oCmd.ExecuteReader();
            while (oReader.Read())
            {
                int nOrd = oReader.GetOrdinal("TABLE_NAME");
                if (nOrd >= 0 && !oReader.IsDBNull(nOrd))
                {
                    string name = oReader.GetString(nOrd);
                    // Names beginning with "sys" are skipped, for example "sysdiagrams", and also
                    // any user table named that way.
                    if (!name.StartsWith("sys")) oList.Add(oReader.GetString(nOrd));
                }
            }
            oReader.Close();

            return oList;
        }

        public override List<string> oColumnList(string strTable)
        {
            List<string> oList = new List<string>();

            if (m_strDatabase == null) throw new ArgumentNullException("m_strDatabase");
            if (strTable == null) throw new ArgumentNullException("strTable");

            m_oConnection.ChangeDatabase(m_strDatabase);
            SqlCommand oCmd = new SqlCommand("sp_columns", m_oConnection);
            // The table name is passed as the procedure's @table_name parameter, not pasted into
            // the SQL text.
            oCmd.CommandType = CommandType.StoredProcedure;
            oCmd.Parameters.AddWithValue("@table_name", strTable);

            SqlDataReader oReader = oCmd.ExecuteReader();
            while (oReader.Read())
            {
                int nOrd = oReader.GetOrdinal("COLUMN_NAME");
                if (nOrd >= 0 && !oReader.IsDBNull(nOrd))
                    oList.Add(oReader.GetString(nOrd));
            }
            oReader.Close();

            return oList;
        }

        /// <summary>
        /// Returns an empty list; no column details are read.
        /// </summary>
        public override List<Column> oColumnListEx(string strTable)
        {
            List<Column> oList = new List<Column>();
            return oList;
        }
    }
}
