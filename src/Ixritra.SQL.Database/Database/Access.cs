/*
 * Connects the abstract Database to an Access file through OLE DB. The connection is opened in the
 * constructor that takes a path, or in ReadInternal for instances that bRead creates and names
 * from XML. If opening fails, the connection is left null. Every query and command builds a
 * short-lived OleDbCommand on that one shared connection. The parameterised overloads turn named
 * placeholders into positional "?" marks and bind values in array order. Table and column lists
 * come from the connection's OLE DB schema tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Xml;

namespace Ixritra.SQL.Database
{
	public class Access : Database, IDisposable
	{
		/// <summary>
		/// Shared by every query and schema call. It is null when opening failed, or for the
		/// parameterless constructor until ReadInternal runs.
		/// </summary>
		protected OleDbConnection m_oConnection;

		public Access(string strDatabase)
			: base(DBType.MSAccess, strDatabase)
		{
			// Any failure while building or opening the connection is swallowed, so the caller
			// gets an object with a null connection and no exception.
			try
			{
				m_oConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + m_strDatabase + ";Persist Security Info=False");
				m_oConnection.Open();
			}
			catch
			{
				m_oConnection = null;
			}
		}

        /// <summary>
        /// Used by Database.bRead, which sets the database name afterwards and then calls
        /// ReadInternal to open the connection.
        /// </summary>
        public Access()
            : base(DBType.MSAccess)
        {
        }

		~Access()
		{
			Dispose();
		}

		/// <summary>
		/// Setting the field to null makes repeated calls skip the dispose. SuppressFinalize stops
		/// the finalizer from running again after an explicit Dispose.
		/// </summary>
		public override void Dispose()
		{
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
		/// Called by bRead after m_strDatabase has been set from the XML Name attribute. The node
		/// itself is not read, and opening follows the same steps as the path constructor.
		/// </summary>
		protected override void ReadInternal(XmlNode oDB)
		{
			try
			{
				m_oConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + m_strDatabase + ";Persist Security Info=False");
				m_oConnection.Open();
			}
			catch
			{
				m_oConnection = null;
			}
		}

		/// <summary>
		/// Nothing beyond the type and name that bSave writes is stored for this provider.
		/// </summary>
		protected override void SaveInternal(XmlNode oDB)
		{
		}

		/// <summary>
		/// Used in pairs around a column name: "UCASE([" + "City" + "])" gives UCASE([City]), so
		/// EndUpper must close both the bracket and the parenthesis.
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

		/// <summary>
		/// Only the command is disposed here; the returned reader is left open for the caller to
		/// read and close.
		/// </summary>
		public override IDataReader oQuery(string strSql)
		{
			OleDbCommand myOleDbCommand = new OleDbCommand(strSql, m_oConnection);

			IDataReader oReader = myOleDbCommand.ExecuteReader();

			myOleDbCommand.Dispose();

			return oReader;
		}

        public override IDataReader oQuery(string strSql, DatabaseParameter[] parameters)
		{
			if (strSql == null)
				throw new ArgumentNullException("strSql");

			foreach (DatabaseParameter p in parameters.OrderByDescending(x => x.Name.Length))
			{
				// Replace is plain text substitution, so longer names go first: a name that is a
				// prefix of another, such as "@a" and "@ab", would corrupt the longer one.
				strSql = strSql.Replace(p.Name, "?");
			}

			OleDbCommand myOleDbCommand = new OleDbCommand(strSql, m_oConnection);

			// OLE DB binds "?" by position, so values are added in array order and the names are
			// not used for matching. For example, "a=@x AND b=@y" with [@x, @y] becomes "a=? AND
			// b=?" bound to x then y.
			foreach (DatabaseParameter p in parameters)
			{
                myOleDbCommand.Parameters.AddWithValue(p.Name, p.Value);
			}

			IDataReader oReader = myOleDbCommand.ExecuteReader();

			myOleDbCommand.Dispose();

			return oReader;
		}

		public override void Execute(string strSql)
		{
			OleDbCommand myOleDbCommand = new OleDbCommand(strSql, m_oConnection);

			myOleDbCommand.ExecuteNonQuery();

			myOleDbCommand.Dispose();
		}

        /// <summary>
        /// Same rewriting and positional binding as the parameterised oQuery, but without the null
        /// check on strSql.
        /// </summary>
        public override void Execute(string strSql, DatabaseParameter[] parameters)
		{
			foreach (DatabaseParameter p in parameters.OrderByDescending(x => x.Name.Length))
			{
				strSql = strSql.Replace(p.Name, "?");
			}

			OleDbCommand myOleDbCommand = new OleDbCommand(strSql, m_oConnection);

			foreach (DatabaseParameter p in parameters)
			{
				myOleDbCommand.Parameters.AddWithValue(p.Name, p.Value);
			}

			myOleDbCommand.ExecuteNonQuery();

			myOleDbCommand.Dispose();
		}

        /// <summary>
        /// @ @ IDENTITY
        /// </summary>
	    public override long GetMostRecentIdentityValueCreated()
        {
            // Always throws for this provider.
            throw new NotSupportedException();
        }

		/// <summary>
		/// Returns an empty list, because the connection targets a single file rather than a server
		/// holding several databases.
		/// </summary>
		public override List<String> oDatabaseList()
		{
			List<String> oDBs = new List<string>();
			return oDBs;
		}

		public override List<String> oTableList()
		{
			List<String> oTables = new List<string>();

			// The fourth restriction filters TABLE_TYPE to "Table". Views are then appended from a
			// second schema query, so the result lists tables first and views after.
			object[] aoRestrictions = { null, null, null, "Table" };
			DataTable oTable = m_oConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, aoRestrictions);
			foreach (DataRow oRow in oTable.Rows)
			{
				oTables.Add(oRow["Table_Name"].ToString());
			}

			object[] aoRestrictions2 = { null, null, null };
			DataTable oTable2 = m_oConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Views, aoRestrictions2);
			foreach (DataRow oRow in oTable2.Rows)
			{
				oTables.Add(oRow["Table_Name"].ToString());
			}

			return oTables;
		}

		public override List<String> oColumnList(string strTable)
		{
			List<String> oColumns = new List<string>();

			if (strTable == null)
				throw new ArgumentNullException("strTable");

			// The third restriction is TABLE_NAME; the null entries leave catalog, schema and
			// column unfiltered.
			object[] aoRestrictions = { null, null, strTable, null };
			DataTable oTable = m_oConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, aoRestrictions);
			foreach (DataRow oRow in oTable.Rows)
			{
				oColumns.Add(oRow["Column_Name"].ToString());
			}

			return oColumns;
		}

        /// <summary>
        /// Always returns an empty list for this provider.
        /// </summary>
        public override List<Column> oColumnListEx(string strTable)
        {
            var oColumns = new List<Column>();
            return oColumns;
        }
    }
}
