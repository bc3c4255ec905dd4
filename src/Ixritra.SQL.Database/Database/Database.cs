/*
 * Serves as the base for provider-specific database connections, holding the provider kind and the
 * database name. bSave writes both to an XML element. bRead reads that element back, creates the
 * matching subclass, sets its name, and then calls ReadInternal so the subclass can reconnect.
 * Static helpers index a reader's schema by upper-cased column name with bCreateSchema.
 * ReadString, ReadBinary and ReadDouble then use that index to look up ordinals, so bCreateSchema
 * must run on the same reader first.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml;

namespace Ixritra.SQL.Database
{
	public abstract class Database : IDisposable
	{
		public enum DBType
		{
			SQLServer,

			Oracle,

			MSAccess,

			ODBC,

			SQLite
		}

		/// <summary>
		/// Describes one result column taken from a reader's schema table: its name, CLR type and
		/// ordinal.
		/// </summary>
		public class DBColumnInfo
		{
			protected string m_strName;

			protected Type m_Type;

			protected int m_iOrdinal;

			public string Name
			{
				get { return m_strName; }
				set { m_strName = value; }
			}

			public Type Type
			{
				get { return m_Type; }
				set { m_Type = value; }
			}

			public int Ordinal
			{
				get { return m_iOrdinal; }
				set { m_iOrdinal = value; }
			}
		}

		/// <summary>
		/// Name must be written exactly as it appears in the SQL text, because subclasses may
		/// replace it textually.
		/// </summary>
		public struct DatabaseParameter
		{
			public string Name;

		    public object Value;

			public DatabaseParameter(string _name, object _value)
			{
				Name = _name;
				Value = _value;
			}
		};
		
		protected DBType m_eType;

		/// <summary>
		/// Set by the naming constructor or by bRead from the Name attribute; subclasses use it to
		/// open their connection.
		/// </summary>
		protected string m_strDatabase;

		public string CurrentDatabase
		{
			get { return m_strDatabase; }

			set { m_strDatabase = value; }
		}
		
		public DBType Type { get { return m_eType; } }

		/// <summary>
		/// Leaves the database name null; bRead sets it before calling ReadInternal.
		/// </summary>
		public Database(DBType eType)
		{
			m_eType = eType;
		}

		public Database(DBType eType, string strDatabase)
		{
			if (strDatabase == null)
				throw new ArgumentNullException("strDatabase");

			m_eType = eType;
			m_strDatabase = strDatabase;
		}

		public abstract void Dispose();

		/// <summary>
		/// oParent must be a node inside a document, since its OwnerDocument creates the element;
		/// an XmlDocument itself has a null OwnerDocument. The Type attribute holds the enum name,
		/// such as "MSAccess", which is the text that bRead switches on. Always returns true.
		/// </summary>
		public bool bSave(XmlNode oParent)
		{
			XmlElement oDB = oParent.OwnerDocument.CreateElement(Xml.Tag.Database);
			XmlAttribute oAttr = oParent.OwnerDocument.CreateAttribute(Xml.Attribute.Type);

			oAttr.Value = m_eType.ToString();
			oDB.Attributes.Append(oAttr);

			oAttr = oParent.OwnerDocument.CreateAttribute(Xml.Attribute.Name);
			oAttr.Value = m_strDatabase;
			oDB.Attributes.Append(oAttr);

			oParent.AppendChild(oDB);
			SaveInternal(oDB);

			return true;
		}

		/// <summary>
		/// Every child element with the database tag creates a new instance, so with several such
		/// elements oDB ends up as the last one. With none, oDB stays null and the method still
		/// returns true.
		/// </summary>
		public static bool bRead(XmlNode oParent, out Database oDB)
		{
			if (oParent == null)
				throw new ArgumentNullException("oParent");

			oDB = null;

			foreach (XmlNode oNode in oParent.ChildNodes)
			{
				if (oNode.Name == Xml.Tag.Database)
				{
					XmlNode oAttr = oNode.Attributes.GetNamedItem(Xml.Attribute.Type);
					if (oAttr == null)
						throw new ArgumentNullException("missing type attribute");
					// Every DBType that bSave writes is recognised. Any other type value leaves
					// oDB null, and the dereference below then throws NullReferenceException.
					switch (oAttr.Value)
					{
						case "MSAccess":
							oDB = new Access();
							break;
						case "SQLServer":
							oDB = new SqlServer();
							break;
						case "Oracle":
							oDB = new Oracle();
							break;
						case "ODBC":
							oDB = new ODBC();
							break;
						case "SQLite":
							oDB = new SQLite();
							break;
					}

					// The Name attribute is assumed to be present.
					oAttr = oNode.Attributes.GetNamedItem(Xml.Attribute.Name);
					oDB.m_strDatabase = oAttr.Value;

					// Runs after the name has been assigned, so the subclass can connect using it.
					oDB.ReadInternal(oNode);
				}
			}

			return true;
		}

		public abstract string BeginUpper();

		public abstract string EndUpper();
		
		public abstract string TableOrColumnLeftQuote();

		public abstract string TableOrColumnRightQuote();

		public abstract IDataReader oQuery(string strSql);

		public abstract IDataReader oQuery(string strSql, DatabaseParameter[] parameters);

		public abstract void Execute(string strSql);

		/// <summary>
		/// Unlike the query overload, this one takes params, so parameters can be passed inline.
		/// </summary>
		public abstract void Execute(string strSql, params DatabaseParameter[] parameters);

		/// <summary>
		/// implementation for the sql function @@identity
		/// </summary>
		public abstract Int64 GetMostRecentIdentityValueCreated();

		public abstract List<String> oDatabaseList();

		public abstract List<String> oTableList();

		public abstract List<String> oColumnList(string strTable);

		/// <summary>
		/// Get a sorted list containing the database column definition
		/// </summary>
		public abstract List<Column> oColumnListEx(string strTable);

		protected abstract void SaveInternal(XmlNode oDB);

		protected abstract void ReadInternal(XmlNode oDB);

		/// <summary>
		/// Keys are upper-cased column names in a case-insensitive list. A duplicate name, for
		/// example the same column from two joined tables, makes Add throw ArgumentException.
		/// Always returns true.
		/// </summary>
		public static bool bCreateSchema(IDataReader oReader, out SortedList<string, DBColumnInfo> oTableInfo)
		{
			DataTable oTbl = oReader.GetSchemaTable();
			oTableInfo = new SortedList<string, DBColumnInfo>(StringComparer.CurrentCultureIgnoreCase);

			foreach (DataRow oRow in oTbl.Rows)
			{
				DBColumnInfo oCol = new DBColumnInfo();
                // These are the standard schema-table columns that IDataReader.GetSchemaTable
                // provides.
                DataColumn dcColumn = oTbl.Columns["ColumnOrdinal"];
				oCol.Ordinal = (int)oRow[dcColumn];
			    dcColumn = oTbl.Columns["ColumnName"];
				oCol.Name = (string)oRow[dcColumn];
			    dcColumn = oTbl.Columns["DataType"];
				oCol.Type = (Type)oRow[dcColumn];

				oTableInfo.Add(oCol.Name.ToUpper(), oCol);
			}
			return true;
		}

		/// <summary>
		/// An unknown column name throws KeyNotFoundException from the SortedList indexer. A NULL
		/// value yields an empty string, and other values are trimmed, so "  abc " becomes "abc".
		/// </summary>
		public static string ReadString(IDataReader oReader, SortedList<string, DBColumnInfo> oTableSchema, string strColumnName)
		{
			string columnName = strColumnName.ToUpper();
			DBColumnInfo oCol = oTableSchema[columnName];
			if ((oCol != null) && (!oReader.IsDBNull(oCol.Ordinal)))
				return oReader.GetString(oCol.Ordinal).Trim();
			return string.Empty;
		}

		public static byte[] ReadBinary(IDataReader oReader, SortedList<string, DBColumnInfo> oTableSchema, string strColumnName)
		{
			DBColumnInfo oCol = oTableSchema[strColumnName.ToUpper()];
			if ((oCol != null) && (!oReader.IsDBNull(oCol.Ordinal)))
			{
				// Used to read the data from the datareader
			    var iTemp = oReader.GetBytes(oCol.Ordinal, 0, null, 0, 0);
			    // Calling GetBytes with a null buffer returns the value's total length.
			    // Convert.ToInt32 throws OverflowException above int.MaxValue.
			    int iLen = Convert.ToInt32(iTemp);
			    var buffer = new byte[iLen];
			    // Copies the whole value from offset 0 in one call.
			    oReader.GetBytes(oCol.Ordinal, 0, buffer, 0, iLen);
			    return buffer;
			}
		    // A NULL value returns null rather than an empty array.
		    return null;
		}

		/// <summary>
		/// Convinience function to read a string value as double
		/// </summary>
		public static double ReadDouble(IDataReader oReader, SortedList<string, DBColumnInfo> oTableSchema, string strColumnName)
		{
			// The value is read by name through the reader, converted to an invariant-culture
			// string, and parsed with NumberStyles.Any; for example, a decimal 3.5 becomes "3.5"
			// and then 3.5. NULL or unparsable text returns -1e+32.
			string columnName = strColumnName.ToUpper();
			DBColumnInfo oCol = oTableSchema[columnName];
			if (!oReader.IsDBNull(oCol.Ordinal))
			{
				double value;
				string strValue = Convert.ToString(oReader[columnName], System.Globalization.CultureInfo.InvariantCulture);
				if (Double.TryParse(strValue, System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out value))
					return value;
			}
			return -1e+32;
		}
	}
}
