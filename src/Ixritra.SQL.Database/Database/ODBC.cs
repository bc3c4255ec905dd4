/*
 * Implements the database back-end over a System.Data.Odbc connection that is opened from a DSN,
 * either by the three-argument constructor or later by ReadInternal from XML attributes. Each
 * query or execute call builds its own command on the one shared connection, and the parameterized
 * overloads first rewrite named parameters into positional markers. The schema methods call
 * GetSchema to list tables, views and columns, and oColumnListEx maps driver type names to CLR
 * types. Dispose releases the connection, and the finalizer calls Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Xml;

namespace Ixritra.SQL.Database
{
	public class ODBC : Database, IDisposable
	{
		/// <summary>
		/// Shared by every query, execute and schema call. It is null when opening failed, before
		/// ReadInternal has run on a parameterless instance, and after Dispose, so those calls then
		/// throw.
		/// </summary>
		protected OdbcConnection m_oConnection;

		/// <summary>
		/// The user and password are set by the constructor or by ReadInternal, and SaveInternal
		/// writes them back to XML unchanged.
		/// </summary>
		protected string m_strUser;

		protected string m_strPassword;

		public string User
		{
			get { return m_strUser; }
		}

		public string Password
		{
			get { return m_strPassword; }
		}

        /// <summary>
        /// Returns true only after a successful Open and until Dispose. It does not check whether
        /// the open connection is still usable.
        /// </summary>
        public bool HasConnection
        {
            get { return m_oConnection != null; }
        }

        /// <summary>
        /// Set only when the three-argument constructor fails to open. ReadInternal failures leave
        /// it untouched, and nothing clears it.
        /// </summary>
        public string Error { get; set; }

		public ODBC(string strDSN, string strUser, string strPassword) : base (DBType.ODBC, strDSN)
		{
			m_strUser = strUser;
			m_strPassword = strPassword;

            try
            {
                // Credentials go into the connection string only when both user and password are
                // present. Otherwise the DSN's own settings apply.
                if (string.IsNullOrEmpty(strUser) || string.IsNullOrEmpty(strPassword))
                {
                    m_oConnection = new OdbcConnection(string.Format("DSN={0}", strDSN));
                }
                else
                {
                    m_oConnection = new OdbcConnection(string.Format("DSN={0};UID={1};PWD={2}", strDSN, strUser, strPassword));
                }
                m_oConnection.Open();
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so a caller learns of the failure only through
                // HasConnection or Error.
                m_oConnection = null;
                Error = ex.Message;
            }
		}

        /// <summary>
        /// Opens nothing. The connection stays null until ReadInternal supplies the DSN credentials
        /// and opens it.
        /// </summary>
        public ODBC()
            : base(DBType.ODBC)
        {
        }

		/// <summary>
		/// Dispose suppresses finalisation, so after an explicit Dispose the finalizer does not run
		/// again.
		/// </summary>
		~ODBC()
		{
			Dispose();
		}

		public override void Dispose()
		{
			// Holding the lock means a second concurrent Dispose waits and then sees the null
			// field, so the connection is disposed only once.
			lock (this)
			{
				if (m_oConnection != null)
				{
					try
					{
						m_oConnection.Dispose();
					}
					catch { }
					m_oConnection = null;
				}

				GC.SuppressFinalize(this);
			}
		}

		/// <summary>
		/// Both attributes must be present, even if empty. An empty user or password falls back to
		/// the DSN alone, as the constructor does. Any failure, including a missing attribute or a
		/// failed Open, is caught and leaves the connection null, and Error is not set.
		/// </summary>
		protected override void ReadInternal(XmlNode oDB)
		{
			try
			{
				if (oDB == null)
					throw new ArgumentNullException("oDB");

				XmlNode oUser = oDB.Attributes.GetNamedItem(Xml.Attribute.User);
				if (oUser == null)
					throw new ArgumentNullException("missing user attribute");
				m_strUser = oUser.Value;

				XmlNode oPassword = oDB.Attributes.GetNamedItem(Xml.Attribute.Password);
				if (oPassword == null)
					throw new ArgumentNullException("missing password attribute");
				m_strPassword = oPassword.Value;

                if (string.IsNullOrEmpty(m_strUser) || string.IsNullOrEmpty(m_strPassword))
                {
                    // m_strDatabase is used as the DSN here, as the constructor does through the
                    // base.
                    m_oConnection = new OdbcConnection(string.Format("DSN={0}", m_strDatabase));
                }
                else
                {
                    m_oConnection = new OdbcConnection(string.Format("DSN={0};UID={1};PWD={2}", m_strDatabase, m_strUser, m_strPassword));
                }
                m_oConnection.Open();
			}
			catch
			{
				m_oConnection = null;
			}
		}

		/// <summary>
		/// The password is written to the XML as plain attribute text, just as it is read back in
		/// ReadInternal.
		/// </summary>
		protected override void SaveInternal(XmlNode oDB)
		{
			if (oDB == null)
				throw new ArgumentNullException("oDB");

			// The attributes are created through OwnerDocument, so oDB must belong to an
			// XmlDocument. Calling this twice on the same node leaves that node's existing user
			// and password attributes in place.
			XmlAttribute oUser = oDB.OwnerDocument.CreateAttribute(Xml.Attribute.User);
			oUser.Value = m_strUser;
			oDB.Attributes.Append(oUser);

			XmlAttribute oPassword = oDB.OwnerDocument.CreateAttribute(Xml.Attribute.Password);
			oPassword.Value = m_strPassword;
			oDB.Attributes.Append(oPassword);
		}

		/// <summary>
		/// Paired with EndUpper around a column name: "UCASE([" + "Name" + "])" gives
		/// UCASE([Name]). The square brackets double as the identifier quotes below.
		/// </summary>
		public override string BeginUpper()
		{
			return "UCASE([";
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

		public override IDataReader oQuery(string strSql)
		{
			// A new command is built on the shared connection for every call, so no command state
			// carries over between queries.
			OdbcCommand myOdbcCommand = new OdbcCommand(strSql, m_oConnection);

			IDataReader oReader = myOdbcCommand.ExecuteReader();

			// Disposing the command does not close the reader that is returned. The caller owns
			// the reader and must dispose it, and while it is open it occupies the shared
			// connection.
			myOdbcCommand.Dispose();

			return oReader;
		}

		public override IDataReader oQuery(string strSql, DatabaseParameter[] parameters)
		{
			// A null parameters array throws ArgumentNullException here. Longest names are
			// replaced first, so with "@id" and "@idx" in "a=@id OR b=@idx", "@idx" becomes "?"
			// before "@id" can eat its prefix, giving "a=? OR b=?". A name used twice in the SQL
			// yields two markers but only one value.
			foreach (DatabaseParameter p in parameters.OrderByDescending(x => x.Name.Length))
			{
				// Names become positional "?" markers. The Odbc provider binds by position, so the
				// parameter array order must follow the order the names appear in the SQL text.
				strSql = strSql.Replace(p.Name, "?");
			}

			OdbcCommand myOdbcCommand = new OdbcCommand(strSql, m_oConnection);

			foreach (DatabaseParameter p in parameters)
			{
				// The name is stored on the OdbcParameter, but binding follows the order in which
				// the values are added here.
				myOdbcCommand.Parameters.AddWithValue(p.Name, p.Value);
			}

			IDataReader oReader = myOdbcCommand.ExecuteReader();

			myOdbcCommand.Dispose();

			return oReader;
		}

		public override void Execute(string strSql)
		{
			OdbcCommand myOdbcCommand = new OdbcCommand(strSql, m_oConnection);

			myOdbcCommand.ExecuteNonQuery();

			myOdbcCommand.Dispose();
		}

		/// <summary>
		/// Rewrites parameters the same way as the parameterized oQuery, then runs ExecuteNonQuery.
		/// The affected-row count is discarded.
		/// </summary>
		public override void Execute(string strSql, DatabaseParameter[] parameters)
		{
			foreach (DatabaseParameter p in parameters.OrderByDescending(x => x.Name.Length))
			{
				strSql = strSql.Replace(p.Name, "?");
			}

			OdbcCommand myOdbcCommand = new OdbcCommand(strSql, m_oConnection);

			foreach (DatabaseParameter p in parameters)
			{
				myOdbcCommand.Parameters.AddWithValue(p.Name, p.Value);
			}

			myOdbcCommand.ExecuteNonQuery();

			myOdbcCommand.Dispose();
		}

		/// <summary>
		/// @ @ IDENTITY
		/// </summary>
		public override Int64 GetMostRecentIdentityValueCreated()
		{
			// Every call throws, so identity values cannot be read back through this back-end.
			throw new NotSupportedException();
		}

		public override List<String> oDatabaseList()
		{
			// No catalog query is made. The result is always a new, empty list.
			List<String> oDBs = new List<string>();
			return oDBs;
		}

		public override List<String> oTableList()
		{
			List<String> oTables = new List<string>();

			// GetSchema("Tables") returns the driver's catalog. Rows in the INFORMATION_SCHEMA and
			// sys schemas are dropped case-insensitively, so only user objects remain.
			DataTable oTable = m_oConnection.GetSchema("Tables");
			foreach (DataRow oRow in oTable.Rows)
			{
				// The TABLE_SCHEM column must exist in the driver's result, otherwise the indexer
				// throws ArgumentException.
				if (string.Compare(oRow["TABLE_SCHEM"].ToString(), "INFORMATION_SCHEMA", StringComparison.InvariantCultureIgnoreCase) != 0 &&
                    string.Compare(oRow["TABLE_SCHEM"].ToString(), "sys", StringComparison.InvariantCultureIgnoreCase) != 0)
					oTables.Add(oRow["Table_Name"].ToString());
			}

			// Views go through the same schema filter as tables, so a view and a table with equal
			// names both appear.
			DataTable oTable2 = m_oConnection.GetSchema("Views");
			foreach (DataRow oRow in oTable2.Rows)
			{
				if (string.Compare(oRow["TABLE_SCHEM"].ToString(), "INFORMATION_SCHEMA", StringComparison.InvariantCultureIgnoreCase) != 0 &&
                    string.Compare(oRow["TABLE_SCHEM"].ToString(), "sys", StringComparison.InvariantCultureIgnoreCase) != 0)
                    oTables.Add(oRow["Table_Name"].ToString());
			}

			// Tables and views are merged and then sorted together with the default string
			// comparer.
			oTables.Sort();

			return oTables;
		}

		public override List<String> oColumnList(string strTable)
		{
			// Keyed by ordinal, so the values come out in ascending position whatever order the
			// driver returns its rows in.
			SortedList<int, string> it = new SortedList<int, string>();
			// This counter is used as the key only when the Ordinal_Position column is absent.
			int iOrdinal = 0;

			if (strTable == null)
				throw new ArgumentNullException("strTable");

			// The restrictions array is catalog, schema and table, so only the table name filters
			// the columns.
			string[] aoRestrictions = { null, null, strTable };
			// The table name is passed as given. Whether the match is case-sensitive depends on
			// the driver.
			DataTable oTable = m_oConnection.GetSchema("Columns", aoRestrictions);
			foreach (DataRow oRow in oTable.Rows)
			{
				// When the driver reports Ordinal_Position, columns are ordered by it. Otherwise
				// the row order is used, counting from 0. A repeated position, such as the same
				// table in two schemas, makes Add throw.
				if (oTable.Columns.Contains("Ordinal_Position"))
					it.Add(int.Parse((oRow["Ordinal_Position"]).ToString()), oRow["Column_Name"].ToString());
				else
					it.Add(iOrdinal, oRow["Column_Name"].ToString());

				++iOrdinal;
			}

			// Example: rows reporting positions 3, 1 and 2 for C, A and B give the list A, B, C.
			return new List<string>(it.Values);
		}

		public override List<Column> oColumnListEx(string strTable)
		{
			// Columns are keyed by name, so the result is sorted by name, not by ordinal. A
			// duplicate name makes Add throw.
			SortedList<string, Column> it = new SortedList<string, Column>();

			if (strTable == null)
				throw new ArgumentNullException("strTable");

            string[] aoRestrictions = { null, null, strTable };
			// The same catalog, schema and table restrictions as oColumnList, so the same table
			// name in several schemas merges into one result.
			DataTable oTable = m_oConnection.GetSchema("Columns", aoRestrictions);

            foreach (DataRow oRow in oTable.Rows)
            {
                bool bAdd = true;
                var oColumn = new Column();
                // TYPE_NAME is matched case-insensitively against a fixed list of names. Each
                // matches whole, so "varchar2" needs its own branch apart from "varchar".
                string type = oRow["TYPE_NAME"].ToString();

                // Each row passes through this chain once, and the first match decides the CLR
                // type.
                if (string.Compare(type, "bigint", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    oColumn.DBType = typeof(long);
                }
                else if (string.Compare(type, "bit", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    oColumn.DBType = typeof(bool);
                }
                else if (string.Compare(type, "char", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    oColumn.DBType = typeof(string);
                    // Size is recorded only for string and decimal types. For the other types it
                    // stays 0.
                    oColumn.Size = Convert.ToInt32(oRow["COLUMN_SIZE"].ToString());
                }
                else if (string.Compare(type, "datetime", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    oColumn.DBType = typeof(DateTime);
                }
                else if (string.Compare(type, "date", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    oColumn.DBType = typeof(DateTime);
                }
                else if (string.Compare(type, "decimal", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    oColumn.DBType = typeof(decimal);
                    // COLUMN_SIZE goes through ToString then Convert.ToInt32, so a DBNull size
                    // (empty string) throws FormatException and aborts the whole listing.
                    oColumn.Size = Convert.ToInt32(oRow["COLUMN_SIZE"].ToString());
                }
                else if (string.Compare(type, "float", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    // Both "float" and "single" map to System.Single, while "real", "double",
                    // "number" and "numeric" below map to System.Double.
                    oColumn.DBType = typeof(float);
                }
                else if (string.Compare(type, "single", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    oColumn.DBType = typeof(float);
                }
                else if (string.Compare(type, "int", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    oColumn.DBType = typeof(int);
                }
                else if (string.Compare(type, "integer", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    oColumn.DBType = typeof(int);
                }
                else if (string.Compare(type, "counter", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    // "counter" maps to int like "int" and "integer", and nothing marks it as
                    // auto-incrementing.
                    oColumn.DBType = typeof(int);
                }
                else if (string.Compare(type, "nchar", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    oColumn.DBType = typeof(string);
                    oColumn.Size = Convert.ToInt32(oRow["COLUMN_SIZE"].ToString());
                }
                else if (string.Compare(type, "ntext", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    oColumn.DBType = typeof(string);
                    oColumn.Size = Convert.ToInt32(oRow["COLUMN_SIZE"].ToString());
                }
                else if (string.Compare(type, "numeric", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    // Unlike "decimal", "numeric" maps to double and records no Size.
                    oColumn.DBType = typeof(double);
                }
                else if (string.Compare(type, "nvarchar", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    oColumn.DBType = typeof(string);
                    oColumn.Size = Convert.ToInt32(oRow["COLUMN_SIZE"].ToString());
                }
                else if (string.Compare(type, "nvarchar2", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    oColumn.DBType = typeof(string);
                    oColumn.Size = Convert.ToInt32(oRow["COLUMN_SIZE"].ToString());
                }
                else if (string.Compare(type, "real", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    oColumn.DBType = typeof(double);
                }
                else if (string.Compare(type, "double", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    oColumn.DBType = typeof(double);
                }
                else if (string.Compare(type, "number", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    oColumn.DBType = typeof(double);
                }
                else if (string.Compare(type, "smalldatetime", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    // "date", "datetime" and "smalldatetime" all map to DateTime, with no Size.
                    oColumn.DBType = typeof(DateTime);
                }
                else if (string.Compare(type, "smallint", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    oColumn.DBType = typeof(short);
                }
                else if (string.Compare(type, "text", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    oColumn.DBType = typeof(string);
                    oColumn.Size = Convert.ToInt32(oRow["COLUMN_SIZE"].ToString());
                }
                else if (string.Compare(type, "longchar", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    oColumn.DBType = typeof(string);
                    oColumn.Size = Convert.ToInt32(oRow["COLUMN_SIZE"].ToString());
                }
                else if (string.Compare(type, "tinyint", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    // "tinyint" maps to byte, an unsigned 0–255 type.
                    oColumn.DBType = typeof(byte);
                }
                else if (string.Compare(type, "varchar", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    oColumn.DBType = typeof(string);
                    oColumn.Size = Convert.ToInt32(oRow["COLUMN_SIZE"].ToString());
                }
                else if (string.Compare(type, "varchar2", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    oColumn.DBType = typeof(string);
                    oColumn.Size = Convert.ToInt32(oRow["COLUMN_SIZE"].ToString());
                }
                else if (string.Compare(type, "xml", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    oColumn.DBType = typeof(string);
                    oColumn.Size = Convert.ToInt32(oRow["COLUMN_SIZE"].ToString());
                }
                else if (string.Compare(type, "xmltype", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    oColumn.DBType = typeof(string);
                    oColumn.Size = Convert.ToInt32(oRow["COLUMN_SIZE"].ToString());
                }
                else
                {
                    // Columns whose type is not in the list are left out of the result, not
                    // reported with an unknown type.
                    bAdd = false;
                }

                if (bAdd)
                {
                    // The name is read only for columns that are kept, and it is the sort key.
                    oColumn.Name = oRow["Column_Name"].ToString();
                    it.Add(oColumn.Name, oColumn);
                }
            }

		    // The values are ordered by column name through the SortedList key, so this order
		    // differs from oColumnList, which orders by position.
		    return new List<Column>(it.Values);
		}
	}
}
