using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Ixritra.PELNELIA.Client.Library.Error;

namespace Ixritra.Meg.Database
{
    class Table
    {
        public static readonly string XML_TAG = "table";
        public static readonly string XML_TAG_REFERENCE = "tableReference";
        public static readonly string XML_ATTR_NAME = "name";
        private const string XML_ATTR_DATAPACKAGE_ID_COLUMN = "dataPackageIdColumn";
        private const string XML_ATTR_PARENT_DATAPACKAGE_ID_COLUMN = "parentDataPackageIdColumn";

        protected string m_strName;
        protected string m_strDataPackageIdColumn;
        protected string m_strParentDataPackageIdColumn;
        protected Table m_oParent;
        protected SortedList<string, Column> m_oColumns = new SortedList<string, Column>();
        protected SortedList<string, Table> m_oTables = new SortedList<string, Table>();

        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        public string DataPackageIdColumn
        {
            get { return m_strDataPackageIdColumn; }
            set { m_strDataPackageIdColumn = value; }
        }
        public string ParentDataPackageIdColumn
        {
            get { return m_strParentDataPackageIdColumn; }
            set { m_strParentDataPackageIdColumn = value; }
        }
        public IList<Table> Tables
        {
            get { return m_oTables.Values; }
        }
        public IList<Column> Columns
        {
            get { return m_oColumns.Values; }
        }
        public Table Parent
        {
            get { return m_oParent; }
        }

        private Table(Table oParent, XmlNode oTableNode, ITableManager tableManager)
        {
            m_oParent = oParent;

            // <table name="name" dataPackageIdColumn="dataPackageIdColumn" parentDataPackageIdColumn="parentDataPackageIdColumn">
            XmlNode oNode = oTableNode.Attributes.GetNamedItem(XML_ATTR_NAME);
            m_strName = oNode.Value;
            oNode = oTableNode.Attributes.GetNamedItem(XML_ATTR_DATAPACKAGE_ID_COLUMN);
            m_strDataPackageIdColumn = oNode.Value;
            oNode = oTableNode.Attributes.GetNamedItem(XML_ATTR_PARENT_DATAPACKAGE_ID_COLUMN);
            if (oNode == null && m_oParent != null)
            {
                Error.Write(errorMessages.MISSING_REQUIRED_ATTRIBUTE, XML_ATTR_PARENT_DATAPACKAGE_ID_COLUMN, oTableNode.OuterXml);
                return;
            }
            if (oNode != null)
                m_strParentDataPackageIdColumn = oNode.Value;

            // Add this table to the global list
            tableManager.AddTable(this);

            if (oTableNode.ChildNodes != null)
            {
                Table oTable;
                foreach (XmlNode node in oTableNode.ChildNodes)
                {
                    oTable = Parse(this, node, tableManager);
                    if (oTable != null)
                    {
                        m_oTables.Add(oTable.Name, oTable);
                    }
                }
            }
        }

        public static Table Parse(Table oParent, XmlNode oTableNode, ITableManager tableManager)
        {
            XmlNode oNode;
            Table oTable = null;

            if (oTableNode.Name == XML_TAG)
            {
                oTable = new Table(oParent, oTableNode, tableManager);
            }
            else if (oTableNode.Name == XML_TAG_REFERENCE)      // A reference to another table
            {
                oNode = oTableNode.Attributes.GetNamedItem(XML_ATTR_NAME);
                oTable = tableManager.GetTable(oNode.Value);
                if (oTable == null)
                {
                    Error.Write(errorMessages.UNKNOWN_REFERENCE_TABLE, oNode.Value);
                }
            }
            return oTable;
        }

        public bool bAdd(Column oColumn)
        {
            if (m_oColumns.ContainsKey(oColumn.Name))
                return false;

            m_oColumns.Add(oColumn.Name, oColumn);
            return true;
        }
        public bool bRemove(Column oColumn)
        {
            return bRemove(oColumn.Name);
        }
        public bool bRemove(string strName)
        {
            return m_oColumns.Remove(strName);
        }
        public bool bContains(string strName)
        {
            return m_oColumns.ContainsKey(strName);
        }
        public Column this[string strName]
        {
            get { return m_oColumns[strName]; }
        }

        public bool bGenerate(string strDirectory)
        {
            string strFile;
            bool bRet = true;
            bool bFirst = true;
            int nCount = 0;
            StreamWriter oWriter = null;
            Column oDataPackageIdColumn = m_oColumns[m_strDataPackageIdColumn];

            strFile = Path.Combine(strDirectory, String.Format("{0}.cs", m_strName));
            try
            {
                oWriter = new StreamWriter(strFile);

                // Write the standard header
                oWriter.WriteLine("//--------------------------------------------------------------------------");
                oWriter.WriteLine("// <auto-generated>");
                oWriter.WriteLine("//");
                oWriter.WriteLine("//    Changes to this file may cause incorrect behavior and will be lost if");
                oWriter.WriteLine("//    the code is regenerated.");
                oWriter.WriteLine("// </auto-generated>");
                oWriter.WriteLine("//--------------------------------------------------------------------------");
                oWriter.WriteLine();
                oWriter.WriteLine("using System;");
                oWriter.WriteLine("using System.Collections.Generic;");
                oWriter.WriteLine("using System.ComponentModel;");
                oWriter.WriteLine("using System.Drawing;");
                oWriter.WriteLine("using System.Data;");
                oWriter.WriteLine("using System.Text;");
                oWriter.WriteLine("using System.Windows.Forms;");
                oWriter.WriteLine();
                oWriter.WriteLine("namespace Ixritra.MetaDataEditor.Database");
                oWriter.WriteLine("{");
                oWriter.WriteLine("   class {0} : Table", m_strName);
                oWriter.WriteLine("   {");
                oWriter.WriteLine();
                oWriter.WriteLine("      #region Member Variables");
                // Write all the variables
                foreach (Column oColumn in m_oColumns.Values)
                {
                    oWriter.WriteLine("      protected {0} m_{1};", DBTypeMapping.CSTypeMapping[Convert.ToInt32(oColumn.Type)].oCSType.ToString(), oColumn.Name);
                    oWriter.WriteLine("      protected bool m_b{0}Set = false;", oColumn.Name);
                }
                // Write all the child tables
                foreach (Table oTable in m_oTables.Values)
                {
                    oWriter.WriteLine("      protected {0} m_t{0};", oTable.Name);
                }
                oWriter.WriteLine("      #endregion");
                oWriter.WriteLine();
                oWriter.WriteLine("      public {0}(Table oParent) : this()", m_strName);
                oWriter.WriteLine("      {");
                oWriter.WriteLine("         m_oParent = oParent;");
                oWriter.WriteLine("      }");
                oWriter.WriteLine();
                oWriter.WriteLine("      public {0}()", m_strName);
                oWriter.WriteLine("      {");
                oWriter.WriteLine("         m_strName = \"{0}\";", m_strName);
                oWriter.WriteLine("         m_strDataPackageIdColumn = \"{0}\";", m_strDataPackageIdColumn);
                oWriter.WriteLine("         m_strParentDataPackageIdColumn = \"{0}\";", m_strParentDataPackageIdColumn);
                foreach (Table oTable in m_oTables.Values)
                {
                    oWriter.WriteLine("         m_t{0} = new {0}(this);", oTable.Name);
                    oWriter.WriteLine("         m_oChildTables.Add(m_t{0});", oTable.Name);
                }
                oWriter.WriteLine("      }");
                oWriter.WriteLine();
                string strIdValue = String.Format("m_{0}", m_strDataPackageIdColumn);
                if (oDataPackageIdColumn.IsStringType)
                    strIdValue = String.Format("\"'\" + m_{0}.Replace(\"'\", \"''\") + \"'\"", m_strDataPackageIdColumn);
                oWriter.WriteLine("      public override string SelectDataPackageId()");
                oWriter.WriteLine("      {");
                oWriter.WriteLine("         string strSql = string.Format(\"SELECT COUNT(*) FROM [{{0}}] WHERE [{{1}}] = {{2}}\", m_strName, m_strDataPackageIdColumn, {0});", strIdValue);
                oWriter.WriteLine("         return strSql;");
                oWriter.WriteLine("      }");
                oWriter.WriteLine();
                oWriter.WriteLine("      public override string Select()");
                oWriter.WriteLine("      {");
                oWriter.WriteLine("         string strSql = string.Format(\"SELECT * FROM [{{0}}] WHERE [{{1}}] = {{2}}\", m_strName, m_strDataPackageIdColumn, {0});", strIdValue);
                oWriter.WriteLine("         return strSql;");
                oWriter.WriteLine("      }");
                oWriter.WriteLine();
                oWriter.WriteLine("      public override void Clear()");
                oWriter.WriteLine("      {");
                foreach (Column oColumn in m_oColumns.Values)
                {
                    oWriter.WriteLine("         m_b{0}Set = false;", oColumn.Name);
                }
                oWriter.WriteLine("         foreach (Table oTable in m_oChildTables)");
                oWriter.WriteLine("            oTable.Clear();");
                oWriter.WriteLine("      }");
                oWriter.WriteLine();
                nCount = 0;
                foreach (Column oColumn in m_oColumns.Values)
                {
                    if (oColumn.Required)
                        nCount++;
                }
                oWriter.WriteLine("      public override bool bValid()");
                oWriter.WriteLine("      {");
                if (nCount == 0)
                {
                    oWriter.WriteLine("         return true;");
                }
                else
                {
                    oWriter.Write("         if (");
                    bFirst = true;
                    foreach (Column oColumn in m_oColumns.Values)
                    {
                        if (oColumn.Required)
                        {
                            if (bFirst)
                            {
                                oWriter.Write("m_b{0}Set", oColumn.Name);
                                bFirst = false;
                            }
                            else
                            {
                                oWriter.Write(" && m_b{0}Set", oColumn.Name);
                            }
                        }
                    }
                    oWriter.WriteLine(") return true;");
                    oWriter.WriteLine("         return false;");
                }
                oWriter.WriteLine("      }");
                oWriter.WriteLine();
                nCount = 0;
                foreach (Column oColumn in m_oColumns.Values)
                {
                    if (oColumn.Required && oColumn.Name != m_strDataPackageIdColumn)
                        nCount++;
                }
                oWriter.WriteLine("      public override bool bValidMinusDataPackageId()");
                oWriter.WriteLine("      {");
                if (nCount == 0)
                {
                    oWriter.WriteLine("         return true;");
                }
                else
                {
                    oWriter.Write("         if (");
                    bFirst = true;
                    foreach (Column oColumn in m_oColumns.Values)
                    {
                        if (oColumn.Required && oColumn.Name != m_strDataPackageIdColumn)
                        {
                            if (bFirst)
                            {
                                oWriter.Write("m_b{0}Set", oColumn.Name);
                                bFirst = false;
                            }
                            else
                            {
                                oWriter.Write(" && m_b{0}Set", oColumn.Name);
                            }
                        }
                    }
                    oWriter.WriteLine(") return true;");
                    oWriter.WriteLine("         return false;");
                }
                oWriter.WriteLine("      }");
                oWriter.WriteLine();
                bFirst = true;
                oWriter.WriteLine("      public override bool IsSet(string strColumnName)");
                oWriter.WriteLine("      {");
                foreach (Column oColumn in m_oColumns.Values)
                {
                    oWriter.Write("        ");
                    if (!bFirst)
                        oWriter.Write(" } else");
                    oWriter.WriteLine(" if (strColumnName == \"{0}\") {{", oColumn.Name);
                    oWriter.WriteLine("            return m_b{0}Set;", oColumn.Name);
                    oWriter.WriteLine("         }");
                }
                oWriter.WriteLine("         return false;");
                oWriter.WriteLine("      }");
                oWriter.WriteLine();
                oWriter.WriteLine("      public override bool bSet(string strColumnName, string strValue)");
                oWriter.WriteLine("      {");
                oWriter.WriteLine("         bool bRet = false;");
                bFirst = true;
                foreach (Column oColumn in m_oColumns.Values)
                {
                    oWriter.Write("        ");
                    if (!bFirst)
                        oWriter.Write(" } else");
                    oWriter.WriteLine(" if (strColumnName == \"{0}\") {{", oColumn.Name);
                    if (DBTypeMapping.CSTypeMapping[Convert.ToInt32(oColumn.Type)].oCSType == Type.GetType("System.String"))
                    {
                        oWriter.WriteLine("            bRet = true;");
                        oWriter.WriteLine("            m_{0} = strValue;", oColumn.Name);
                    }
                    else if (oColumn.HasDecimal)  // To parse floating points
                    {
                        oWriter.WriteLine("            bRet = {1}.TryParse(strValue, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out m_{0});", oColumn.Name, DBTypeMapping.CSTypeMapping[Convert.ToInt32(oColumn.Type)].oCSType.ToString());
                    }
                    else
                    {
                        oWriter.WriteLine("            bRet = {1}.TryParse(strValue, out m_{0});", oColumn.Name, DBTypeMapping.CSTypeMapping[Convert.ToInt32(oColumn.Type)].oCSType.ToString());
                    }
                    oWriter.WriteLine("            if (bRet) m_b{0}Set = true;", oColumn.Name);
                    bFirst = false;
                }
                oWriter.WriteLine("         }");
                oWriter.WriteLine("         return bRet;");
                oWriter.WriteLine("      }");
                oWriter.WriteLine();
                oWriter.WriteLine("      public override string Get(string strColumnName)");
                oWriter.WriteLine("      {");
                bFirst = true;
                foreach (Column oColumn in m_oColumns.Values)
                {
                    oWriter.Write("        ");
                    if (!bFirst)
                        oWriter.Write(" } else");
                    oWriter.WriteLine(" if (strColumnName == \"{0}\") {{", oColumn.Name);
                    if (oColumn.IsDateTimeType)
                    {
                        oWriter.WriteLine("            if (m_b{0}Set) return m_{0}.ToString(\"yyyy'-'MM'-'dd\");", oColumn.Name);
                    }
                    else if (oColumn.HasDecimal)
                    {
                        oWriter.WriteLine("            if (m_b{0}Set) return m_{0}.ToString(System.Globalization.CultureInfo.InvariantCulture);", oColumn.Name);
                    }
                    else
                    {
                        oWriter.WriteLine("            if (m_b{0}Set) return m_{0}.ToString();", oColumn.Name);
                    }
                    oWriter.WriteLine("            return null;");
                    bFirst = false;
                }
                oWriter.WriteLine("         }");
                oWriter.WriteLine("         return null;");
                oWriter.WriteLine("      }");
                oWriter.WriteLine();
                oWriter.WriteLine("      public override string Insert()");
                oWriter.WriteLine("      {");
                oWriter.WriteLine("         string strSql = \"INSERT INTO [{0}] (\";", m_strName);
                foreach (Column oColumn in m_oColumns.Values)
                {
                    oWriter.WriteLine("         if (m_b{0}Set) strSql += \"[{0}],\";", oColumn.Name);
                }
                oWriter.WriteLine("         strSql = strSql.TrimEnd(',');");
                oWriter.WriteLine("         strSql += \") VALUES (\";");
                foreach (Column oColumn in m_oColumns.Values)
                {
                    oWriter.Write("         if (m_b{0}Set) strSql += ", oColumn.Name);
                    if (oColumn.IsStringType)
                    {
                        // This is the new "Unicode" way of storing strings
                        oWriter.WriteLine("\"N'\" + m_{0}.Replace(\"'\", \"''\") + \"',\";", oColumn.Name);
                    }
                    else if (oColumn.IsDateTimeType)
                    {
                        oWriter.WriteLine("\"'\" + m_{0}.ToString(\"s\") + \"',\";", oColumn.Name);
                    }
                    else if (oColumn.HasDecimal)
                    {
                        oWriter.WriteLine("m_{0}.ToString(System.Globalization.CultureInfo.InvariantCulture) + \",\";", oColumn.Name);
                    }
                    else
                    {
                        oWriter.WriteLine("m_{0}.ToString() + \",\";", oColumn.Name);
                    }
                }
                oWriter.WriteLine("         strSql = strSql.TrimEnd(',');");
                oWriter.WriteLine("         strSql += \")\";");
                oWriter.WriteLine("         return strSql;");
                oWriter.WriteLine("      }");
                oWriter.WriteLine();
                oWriter.WriteLine("      public override string Update()");
                oWriter.WriteLine("      {");
                oWriter.WriteLine("         string strSql = \"UPDATE [{0}] SET \";", m_strName);
                foreach (Column oColumn in m_oColumns.Values)
                {
                    if (!oColumn.Identity)
                    {
                        oWriter.WriteLine("         if (m_b{0}Set)", oColumn.Name);
                        oWriter.Write("            strSql += \"[{0}] = \" + ", oColumn.Name);
                        if (oColumn.IsStringType)
                        {
                            // This is the new "Unicode" way of storing strings
                            oWriter.WriteLine("\"N'\" + m_{0}.Replace(\"'\", \"''\") + \"',\";", oColumn.Name);
                        }
                        else if (oColumn.IsDateTimeType)
                        {
                            oWriter.WriteLine("\"'\" + m_{0}.ToString(\"s\") + \"',\";", oColumn.Name);
                        }
                        else if (oColumn.HasDecimal)
                        {
                            oWriter.WriteLine("m_{0}.ToString(System.Globalization.CultureInfo.InvariantCulture) + \",\";", oColumn.Name);
                        }
                        else
                        {
                            oWriter.WriteLine("m_{0}.ToString() + \",\";", oColumn.Name);
                        }
                        oWriter.WriteLine("         else");
                        oWriter.WriteLine("            strSql += \"[{0}] = null,\";", oColumn.Name);
                    }
                }
                oWriter.WriteLine("         strSql = strSql.TrimEnd(',');");
                oWriter.Write("         strSql += \" WHERE [{0}] = ", oDataPackageIdColumn.Name);
                if (oDataPackageIdColumn.IsStringType)
                {
                    // This is the new "Unicode" way of storing strings
                    oWriter.WriteLine("'\" + m_{0}.Replace(\"'\", \"''\") + \"'\";", oDataPackageIdColumn.Name);
                }
                else if (oDataPackageIdColumn.IsDateTimeType)
                {
                    oWriter.WriteLine("'\" + m_{0}.ToString(\"s\") + \"'\";", oDataPackageIdColumn.Name);
                }
                else
                {
                    oWriter.WriteLine("\" + m_{0}.ToString();", oDataPackageIdColumn.Name);
                }
                oWriter.WriteLine("         return strSql;");
                oWriter.WriteLine("      }");
                oWriter.WriteLine();
                oWriter.WriteLine("      public override string Delete()");
                oWriter.WriteLine("      {");
                oWriter.Write("         string strSql = \"DELETE FROM [{0}] WHERE [{1}] = ", m_strName, oDataPackageIdColumn.Name);
                if (oDataPackageIdColumn.IsStringType)
                {
                    oWriter.WriteLine("'\" + m_{0}.Replace(\"'\", \"''\") + \"'\";", oDataPackageIdColumn.Name);
                }
                else if (oDataPackageIdColumn.IsDateTimeType)
                {
                    oWriter.WriteLine("'\" + m_{0}.ToString(\"s\") + \"'\";", oDataPackageIdColumn.Name);
                }
                else
                {
                    oWriter.WriteLine("\" + m_{0}.ToString();", oDataPackageIdColumn.Name);
                }
                oWriter.WriteLine("         return strSql;");
                oWriter.WriteLine("      }");
                oWriter.WriteLine("   }");
                oWriter.WriteLine("}");
            }
            catch
            {
                bRet = false;
            }
            finally
            {
                if (oWriter != null)
                    oWriter.Close();
                oWriter = null;
            }
            return bRet;
        }
    }

    internal struct TypeMapping
    {
        public DatabaseTypes eType;
        public Type oCSType;
        public TypeMapping(DatabaseTypes e, Type o)
        {
            eType = e;
            oCSType = o;
        }

    }

    internal class DBTypeMapping
    {
        public static TypeMapping[] CSTypeMapping = new TypeMapping[]{
            new TypeMapping(DatabaseTypes.Unknown,  Type.GetType("System.Void")),
            new TypeMapping(DatabaseTypes.BigInt, Type.GetType("System.Int64")),
            new TypeMapping(DatabaseTypes.Bit, Type.GetType("System.Byte")),
            new TypeMapping(DatabaseTypes.Char, Type.GetType("System.Char")),
            new TypeMapping(DatabaseTypes.DateTime, Type.GetType("System.DateTime")),
            new TypeMapping(DatabaseTypes.Decimal, Type.GetType("System.Decimal")),
            new TypeMapping(DatabaseTypes.Float, Type.GetType("System.Double")),
            new TypeMapping(DatabaseTypes.Int, Type.GetType("System.Int32")),
            new TypeMapping(DatabaseTypes.Money, Type.GetType("System.Decimal")),
            new TypeMapping(DatabaseTypes.NChar, Type.GetType("System.String")),
            new TypeMapping(DatabaseTypes.NText, Type.GetType("System.String")),
            new TypeMapping(DatabaseTypes.Numeric, Type.GetType("System.Decimal")),
            new TypeMapping(DatabaseTypes.NVarChar, Type.GetType("System.String")),
            new TypeMapping(DatabaseTypes.Real, Type.GetType("System.Single")),
            new TypeMapping(DatabaseTypes.SmallDateTime, Type.GetType("System.DateTime")),
            new TypeMapping(DatabaseTypes.SmallInt, Type.GetType("System.Int16")),
            new TypeMapping(DatabaseTypes.SmallMoney, Type.GetType("System.Decimal")),
            new TypeMapping(DatabaseTypes.Text, Type.GetType("System.String")),
            new TypeMapping(DatabaseTypes.TimeStamp, Type.GetType("System.Int32")),
            new TypeMapping(DatabaseTypes.TinyInt, Type.GetType("System.Byte")),
            new TypeMapping(DatabaseTypes.VarChar, Type.GetType("System.String")),
        };
    }
}
