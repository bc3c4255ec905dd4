/*
 * Holds one database table's column values in memory and turns them into SQL statement text or
 * into metadata XML. LoadTableInformation validates a configuration file, builds a tree of Table
 * objects from its single root table, and fills each node's column dictionaries from a
 * database-info file. Callers then set values through bSet or bCopyToTable, check them with
 * bValid, and take statement strings from Insert, Update, Delete or Select, which are run
 * elsewhere through Database. CopyFromTable goes the other way, writing each set value into an
 * XmlDocument through the mapping singleton. Column lookups index the dictionaries by name, so a
 * column absent from the database-info file throws KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

using Ixritra.PELNELIA.Client.Library.Error;
using Ixritra.Engine.Core.SWIG;
using Ixritra.Meg.Database;
using Ixritra.MetaDataEditor.Mapping;
using Ixritra.MetaDataEditor.Resources;
using Ixritra.XML.Metadata;
using Ixritra.XML.Metadata.Mapping;


namespace Ixritra.MetaDataEditor.Database
{
    public class Table
    {
        internal static string XML_SCHEMA = Path.Combine(MetadataEditorApplication.SchemaDir, "MetaTemplateSchema.xsd");
        private static string XML_NAMESPACE = "http://ixritra.com/schema/xml/metadataeditor/metadataeditorgenerator";

        /// <summary>
        /// Result slot for bExists: PrimaryKeyExists sets it from inside the query callback, and
        /// bExists reads it back once ExecuteQuery returns.
        /// </summary>
        protected bool m_bExists = false;
        protected string m_strName;
        public string TableName { get { return m_strName; } }
        protected string m_strDataPackageIdColumn;
        public string DataPackageIdColumn { get { return m_strDataPackageIdColumn; } }
        protected string m_strParentDataPackageIdColumn;
        public string ParentDataPackageIdColumn { get { return m_strParentDataPackageIdColumn; } }
        protected Table m_oParent;
        public Table Parent { get { return m_oParent; } }
        protected List<Table> m_oChildTables = new List<Table>();
        public IList<Table> Children { get { return m_oChildTables; } }
        /// <summary>
        /// Per-column "has a value" flag. A value in listOfColumnValues only counts while its flag
        /// is true, so Clear can drop all values by resetting flags alone.
        /// </summary>
        private SortedList<string, bool> listOfDoesColumnHaveValue = new SortedList<string, bool>();
        /// <summary>
        /// Column definitions keyed by name. All three lists share the same sorted keys, so walking
        /// any of them visits columns in the same order.
        /// </summary>
        private SortedList<string, Column> listOfColumns = new SortedList<string, Column>();
        private SortedList<string, object> listOfColumnValues = new SortedList<string, object>();
        /// <summary>
        /// Static, so one flag is shared by every LoadTableInformation call; it is reset just
        /// before each document is loaded.
        /// </summary>
        private static bool m_bXmlError = false;

        /// <summary>
        /// Mirrors the parsed table tree: each child wraps the matching child definition with this
        /// node as its parent. Columns stay empty until PopulateColumns runs.
        /// </summary>
        private Table(Table parent, Ixritra.Meg.Database.Table table)
        {
            m_strName = table.Name;
            m_strDataPackageIdColumn = table.DataPackageIdColumn;
            m_strParentDataPackageIdColumn = table.ParentDataPackageIdColumn;
            m_oParent = parent;
            foreach ( Ixritra.Meg.Database.Table childTable in table.Tables)
            {
                m_oChildTables.Add(new Table(this, childTable));
            }
        }

        /// <summary>
        /// Returns null when validation reports anything or when the tables element has other than
        /// one child; otherwise returns the root of a fully populated tree.
        /// </summary>
        public static Table LoadTableInformation(string configurationFile, string strDatabaseInfoFile)
        {
            // Maps each table name to its list of column definitions; PopulateColumns picks each
            // table's entry out of this map.
            SortedList<string, IList<Column>> sortedList = XMLDatabaseInfo.Import(MetadataEditorApplication.SchemaDir, strDatabaseInfoFile);

            XmlReaderSettings xmlSettings = new XmlReaderSettings();
            xmlSettings.Schemas.Add(XML_NAMESPACE, XML_SCHEMA);
            // With warnings reported, a schema warning also reaches ValidationEventHandler and
            // sets m_bXmlError, so a warning fails the load just as an error does.
            xmlSettings.ValidationFlags = System.Xml.Schema.XmlSchemaValidationFlags.ReportValidationWarnings;
            xmlSettings.ValidationType = ValidationType.Schema;
            xmlSettings.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(ValidationEventHandler);
            
            XmlReader xmlReader = XmlReader.Create(configurationFile, xmlSettings);

            // Validation runs while Load reads the reader, so clearing the flag here is enough for
            // the check after Load.
            m_bXmlError = false;

            XmlDocument configurationDoc = new XmlDocument();
            configurationDoc.Load(xmlReader);

            if (m_bXmlError)
            {
                return null;
            }

            // Get the root of table
            XmlNode tablesNode = configurationDoc.DocumentElement.SelectSingleNode("tables");

            // ChildNodes counts every node kind, so a comment beside the table element also makes
            // this count differ from one.
            if (tablesNode.ChildNodes.Count != 1)
            {
                Error.Write(errorMessages.INVALID_NUMBER_OF_BASE_TABLES);
                return null;
            }

            // only supports 1 base table for now
            XmlNode rootTableNode = tablesNode.ChildNodes[0];

            // Parsing registers the tables it meets with the fresh TableManager; this class keeps
            // only the returned root definition.
            Ixritra.Meg.Database.Table table = Ixritra.Meg.Database.Table.Parse(null, rootTableNode, new TableManager());

            Table dataPackage = new Table(null, table);

            // Fills the whole tree, since PopulateColumns recurses into children.
            dataPackage.PopulateColumns(sortedList);

            return dataPackage;
        }

        /// <summary>
        /// Asks the database how many rows carry this table's data package id. Returns false
        /// without a query when the id column has no value, and true only when the COUNT is above
        /// zero.
        /// </summary>
        public bool bExists(Database database)
        {
            m_bExists = false;

            if (IsSet(m_strDataPackageIdColumn))
            {
                // build the query to see if it already exists
                string strQuery = SelectDataPackageId();

                // run the query to see if it already exists
                database.ExecuteQuery(strQuery, new Database.SqlResultCallback(PrimaryKeyExists), null);
            }
            else
            {
                m_bExists = false;
            }

            return m_bExists;
        }

        /// <summary>
        /// Checks only direct children, not grandchildren, and stops at the first child whose row
        /// exists.
        /// </summary>
        public bool bExistsInChildTables(Database database)
        {
            foreach (Table table in m_oChildTables)
            {
                if (table.bExists(database))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Callback for the COUNT query from bExists; a count above zero on any row marks the row
        /// as existing.
        /// </summary>
        protected void PrimaryKeyExists(object o, SqlDataReader oReader)
        {
            Table table = (Table)o;

            while (oReader.Read())
            {
                int nCount = oReader.GetInt32(0);                        // get the count
                                                                            
                if (nCount > 0)
                {
                    m_bExists = true;
                }
            }
        }

        /// <summary>
        /// Creates an unset entry for every column of this table, then recurses. If the table name
        /// is missing, an error is written and this node's children are left without columns too.
        /// </summary>
        private void PopulateColumns( SortedList<string, IList<Column>> listOfTables )
        {
            if ( !listOfTables.ContainsKey(m_strName) )
            {
                Error.Write(errorMessages.DB_TABLE_NOT_FOUND, m_strName);
                return;
            }

            IList<Column> listOfColumns = listOfTables[m_strName];

            // populate our dictionaries
            foreach ( Column column in listOfColumns )
            {
                // SortedList.Add throws on a duplicate name, so a repeated column, or a second
                // call on the same table, raises ArgumentException.
                listOfDoesColumnHaveValue.Add(column.Name, false);
                this.listOfColumns.Add(column.Name, column);
                listOfColumnValues.Add(column.Name, null);
            }

            // go through our children
            foreach ( Table table in m_oChildTables )
            {
                table.PopulateColumns(listOfTables);
            }
        }

        #region copy

        /// <summary>
        /// For each mapping whose table is this table, writes the column values into the document.
        /// A mapping is copied only when all of its columns are set; otherwise it is skipped with
        /// no error.
        /// </summary>
        public static void CopyFromTable(Table oTable, XmlDocument oDoc, Database database)
        {
            // loop through our mapping collection for our metadata
            foreach (BaseMapping element in MetadataMapping.Instance.Mappings.Values)
            {
                if (element.Table == oTable.TableName)
                {
                    if (element is IndexValueMapping)
                    {
                        IndexValueMapping index_mapping = (IndexValueMapping)element;

                        // The document receives both the stored id and the text looked up for it;
                        // when the lookup finds no row, the id itself is used as the value.
                        if (oTable.IsSet(index_mapping.Column))
                        {
                            // wanted id but we want the value, look up the id in a table to get the value
                            MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, element.Id, oTable.Get(index_mapping.Column), GetValueFromLookupTable(index_mapping, oTable.Get(index_mapping.Column), database));
                        }
                    }
                    else if (element is ValueMapping)
                    {
                        ValueMapping value_mapping = (ValueMapping)element;

                        if (oTable.IsSet(value_mapping.Column))
                        {
                            MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, element.Id, oTable.Get(value_mapping.Column));
                        }
                    }
                    else if (element is ProjectionMapping)
                    {
                        ProjectionMapping project_mapping = (ProjectionMapping)element;

                        // A projection needs all eight columns; with any one unset, nothing is
                        // written for this mapping.
                        if (oTable.IsSet(project_mapping.DatumColumn) &&
                            oTable.IsSet(project_mapping.MethodColumn) &&
                            oTable.IsSet(project_mapping.UnitColumn) &&
                            oTable.IsSet(project_mapping.LocalDatumColumn) &&
                            oTable.IsSet(project_mapping.MinXColumn) &&
                            oTable.IsSet(project_mapping.MinYColumn) &&
                            oTable.IsSet(project_mapping.MaxXColumn) &&
                            oTable.IsSet(project_mapping.MaxYColumn))
                        {
                            // The IIPJ object is created per mapping and released with Destroy
                            // once the document has been written.
                            IIPJ gxf = IIPJ.ipCreate();
                            
                            gxf.sSetGXF(string.Empty, oTable.Get(project_mapping.DatumColumn), oTable.Get(project_mapping.MethodColumn), oTable.Get(project_mapping.UnitColumn), oTable.Get(project_mapping.LocalDatumColumn));
                            MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, element.Id, gxf, oTable.Get(project_mapping.MinXColumn), oTable.Get(project_mapping.MinYColumn), oTable.Get(project_mapping.MaxXColumn), oTable.Get(project_mapping.MaxYColumn));
                            
                            gxf.Destroy();
                        }
                    }
                    else if (element is ProjectionXMLMapping)
                    {
                        ProjectionXMLMapping projectionMapping = element as ProjectionXMLMapping;

                        if (oTable.IsSet(projectionMapping.Column) &&
                            oTable.IsSet(projectionMapping.MinXColumn) &&
                            oTable.IsSet(projectionMapping.MinYColumn) &&
                            oTable.IsSet(projectionMapping.MaxXColumn) &&
                            oTable.IsSet(projectionMapping.MaxYColumn))
                        {
                            // Save the text from the database into a temporary file that can be read by GX-Net to make an IIPJ object
                            string text = oTable.Get(projectionMapping.Column);
                            // The import reads from a file path, so the stored GeoXML text is
                            // written to a temporary file first and deleted right after the
                            // import.
                            string path = Path.GetTempFileName();
                            StreamWriter writer = new StreamWriter(path);
                            writer.Write(text);
                            writer.Close();

                            IIPJ ip = IIPJ.ipCreate();
                            ip.sImportGeoXML(path);
                            File.Delete(path);

                            // Set the projection range and projection in the database
                            MetaXml.bSet(oDoc, MetadataMapping.Instance.Mappings, element.Id, ip, oTable.Get(projectionMapping.MinXColumn), oTable.Get(projectionMapping.MinYColumn), oTable.Get(projectionMapping.MaxXColumn), oTable.Get(projectionMapping.MaxYColumn));

                            ip.Destroy();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The reverse of CopyFromTable: copies the document's value of each mapping whose table
        /// matches into the table's column (an index mapping gives its index). A projection gives
        /// its GXF parts (or its GeoXML text) and its four extents. Returns false when a value is
        /// found that the column can't take.
        /// </summary>
        public static bool bCopyToTable(XmlDocument oDoc, Table oTable)
        {
            // Accumulated with &=, so a failed column does not stop the loop; the method returns
            // false if any bSet failed.
            bool bRet = true;
            foreach (BaseMapping element in MetadataMapping.Instance.Mappings.Values)
            {
                if (element.Table != oTable.TableName)
                    continue;

                string strValue;
                if (element is IndexValueMapping)
                {
                    if (MetaXml.bGetIndex(oDoc, MetadataMapping.Instance.Mappings, element.Id, out strValue))
                        bRet &= oTable.bSet(((IndexValueMapping)element).Column, strValue);
                }
                else if (element is ValueMapping)
                {
                    if (MetaXml.bGet(oDoc, MetadataMapping.Instance.Mappings, element.Id, out strValue))
                        bRet &= oTable.bSet(((ValueMapping)element).Column, strValue);
                }
                else if (element is ProjectionMapping || element is ProjectionXMLMapping)
                {
                    IIPJ ipj;
                    string strMinX, strMinY, strMaxX, strMaxY;
                    // A projection missing from the document, or one that comes back without an
                    // IIPJ object, leaves the table untouched for this mapping.
                    if (!MetaXml.bGet(oDoc, MetadataMapping.Instance.Mappings, element.Id, out ipj, out strMinX, out strMinY, out strMaxX, out strMaxY) || ipj == null)
                        continue;

                    ProjectionMapping projection = element as ProjectionMapping;
                    ProjectionXMLMapping projectionXml = element as ProjectionXMLMapping;
                    if (projection != null)
                    {
                        // The GXF name is read out but not stored; only datum, method, unit and
                        // local datum have columns.
                        string strName = string.Empty, strDatum = string.Empty, strMethod = string.Empty, strUnit = string.Empty, strLocalDatum = string.Empty;
                        ipj.GetGXF(ref strName, ref strDatum, ref strMethod, ref strUnit, ref strLocalDatum);
                        bRet &= oTable.bSet(projection.DatumColumn, strDatum);
                        bRet &= oTable.bSet(projection.MethodColumn, strMethod);
                        bRet &= oTable.bSet(projection.UnitColumn, strUnit);
                        bRet &= oTable.bSet(projection.LocalDatumColumn, strLocalDatum);
                    }
                    else
                    {
                        string strXml = string.Empty;
                        ipj.sExportGeoXMLStr(ref strXml);
                        bRet &= oTable.bSet(projectionXml.Column, strXml);
                    }
                    // Both projection kinds store the same four extent strings; the ternaries pick
                    // the column names from whichever mapping type matched.
                    bRet &= oTable.bSet(projection != null ? projection.MinXColumn : projectionXml.MinXColumn, strMinX);
                    bRet &= oTable.bSet(projection != null ? projection.MinYColumn : projectionXml.MinYColumn, strMinY);
                    bRet &= oTable.bSet(projection != null ? projection.MaxXColumn : projectionXml.MaxXColumn, strMaxX);
                    bRet &= oTable.bSet(projection != null ? projection.MaxYColumn : projectionXml.MaxYColumn, strMaxY);
                    ipj.Destroy();
                }
            }
            return bRet;
        }

        /// <summary>
        /// Runs a lookup query and returns the first column of the last row read. The StringBuilder
        /// starts with the id, so an empty result returns the id unchanged.
        /// </summary>
        private static string GetValueFromLookupTable(IndexValueMapping oControlMapping, string id, Database database)
        {
            StringBuilder sb = new StringBuilder(id);

            Database DB = database;

            // The id is compared as text through CAST to nvarchar, with each apostrophe doubled;
            // for example, an id of 5 gives WHERE CAST([x] AS nvarchar(MAX)) = '5'.
            DB.ExecuteQuery(String.Format("SELECT [{0}] FROM [{1}] WHERE CAST([{2}] AS nvarchar(MAX)) = '{3}'", oControlMapping.LookupName, oControlMapping.LookupTable, oControlMapping.LookupValue, (id ?? string.Empty).Replace("'", "''")), new Database.SqlResultCallback(SelectLookupValue), sb);

            return sb.ToString();
        }

        protected static void SelectLookupValue(object o, SqlDataReader oReader)
        {
            StringBuilder sb = (StringBuilder)o;
            
            while (oReader.Read())
            {
                // Clearing before each row means the last row wins when several match.
                sb.Clear();
                sb.Append(oReader.GetValue(0));                           // get the first value

                // assume there is only one
            }
        }
        #endregion

        // checks if all the required columns are set in the table
        public bool bValid()
        {
            // Only required columns that are not identity columns must be set; this checks this
            // table only, not its children.
            foreach (Column column in listOfColumns.Values)
            {
                if (column.Required && !column.Identity && !IsSet(column.Name))
                {
                    return false;
                }
            }

            return true;
        }

        public bool IsSet(string strColumnName)
        {
            // Throws KeyNotFoundException for a column name this table was never populated with.
            return listOfDoesColumnHaveValue[strColumnName];
        }

        /// <summary>
        /// Parses the text by column type and stores it only on success; on failure the previous
        /// value and flag stay as they were and false is returned.
        /// </summary>
        public bool bSet(string strColumnName, string strValue)
        {
            bool bRet = true;
            Column column = listOfColumns[strColumnName];
            object oValue = null;

            if (column.HasDecimal)
            {
                float fValue;
                // Invariant culture with NumberStyles.Any, so "1,234.5" parses to 1234.5; the
                // value is kept as a float, so it keeps only about seven significant digits.
                bRet = Single.TryParse(strValue, NumberStyles.Any, CultureInfo.InvariantCulture, out fValue);
                oValue = fValue;
            }
            else if (column.IsStringType)
            {
                oValue = strValue;
            }
            else if (column.IsDateTimeType)
            {
                DateTime dateValue;
                // Parsed with the current culture, unlike decimal columns.
                bRet = DateTime.TryParse(strValue, out dateValue);
                oValue = dateValue;
            }
            else
            {
                int nValue;
                bRet = Int32.TryParse(strValue, out nValue);
                oValue = nValue;
            }

            // Setting a flag here is the only way a column becomes set; Clear is the only way
            // back.
            if (bRet)
            {
                listOfDoesColumnHaveValue[strColumnName] = true;
                listOfColumnValues[strColumnName] = oValue;
            }

            return bRet;
        }

        public string Get(string strColumnName)
        {
            // Unset columns give null, which is what IsSet callers rely on to avoid casting a
            // stale or missing value.
            if (!listOfDoesColumnHaveValue[strColumnName])
            {
                return null;
            }

            Column column = listOfColumns[strColumnName];

            if (column.IsStringType)
            {
                return (string)listOfColumnValues[strColumnName];
            }
            else if (column.IsDateTimeType)
            {
                // Dates come back as year-month-day only, so any time of day stored by bSet is
                // dropped here.
                return ((DateTime)listOfColumnValues[strColumnName]).ToString(@"yyyy'-'MM'-'dd");
            }
            else if (column.HasDecimal)
            {
                // Invariant culture keeps a period as the decimal separator, matching how bSet
                // parses it.
                return ((float)listOfColumnValues[strColumnName]).ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                return listOfColumnValues[strColumnName].ToString();
            }
        }

        public void Clear()
        {
            // Indexes through Keys because assigning through a foreach enumerator would invalidate
            // it. Only flags are reset; old values stay but are no longer read.
            for (int i = 0; i < listOfDoesColumnHaveValue.Count; i++)
            {
                listOfDoesColumnHaveValue[listOfDoesColumnHaveValue.Keys[i]] = false;
            }

            foreach (Table table in m_oChildTables)
            {
                table.Clear();
            }
        }

        public string Insert()
        {
            // Lists only set columns, then their values in the same sorted order so both lists
            // line up; for example, with A set to "x", B unset and C set to 5 it gives INSERT INTO
            // [T] ([A],[C]) VALUES (N'x',5).
            string strNames = string.Format("INSERT INTO [{0}] (", m_strName);
            foreach (KeyValuePair<string, bool> columns in listOfDoesColumnHaveValue)
            {
                if (columns.Value)
                {
                    strNames += string.Format("[{0}],", columns.Key);
                }
            }

            strNames = strNames.TrimEnd(',');
            strNames += ") VALUES (";

            // MakeValueString ends each value with a comma, which the TrimEnd below removes from
            // the last one.
            foreach (KeyValuePair<string, bool> columns in listOfDoesColumnHaveValue)
            {
                if (columns.Value)
                {
                    Column column = listOfColumns[columns.Key];

                    // make the value string
                    strNames += MakeValueString(column, columns.Key);
                }
            }

            strNames = strNames.TrimEnd(',');
            strNames += ")";

            return strNames;
        }

        public string Update()
        {
            // Writes every non-identity column: set ones get their value and unset ones are
            // written as null, so clearing a column here clears it in the row. The row is found by
            // the data package id.
            string strValues = string.Format("UPDATE [{0}] SET ", m_strName);
            foreach (KeyValuePair<string, bool> columns in listOfDoesColumnHaveValue)
            {
                Column column = listOfColumns[columns.Key];

                // Identity columns are left out of SET entirely, whether set or not.
                if (!column.Identity)                                                    // we don't want to update the primary key
                {
                    if (columns.Value)
                    {
                        strValues += string.Format("[{0}] = {1}", columns.Key, MakeValueString(column, columns.Key));
                    }
                    else
                    {
                        strValues += string.Format("[{0}] = null,", columns.Key);
                    }
                }
            }

            strValues = strValues.TrimEnd(',');
            // The id value is placed through its default ToString with no quoting.
            strValues += string.Format(" WHERE [{0}] = {1}", m_strDataPackageIdColumn, listOfColumnValues[m_strDataPackageIdColumn]);

            return strValues;
        }

        // This needs to be here because this has the values and knowledge of the column, null ones are taken care of above
        private string MakeValueString(Column column, string columnName)
        {
            // Returns the SQL literal followed by a comma; strings get an N prefix with
            // apostrophes doubled, so O'Neil becomes N'O''Neil',.
            object value = listOfColumnValues[columnName];

            if (column.IsStringType)
            {
                return string.Format("N'{0}',", ((string)value).Replace("'", "''"));
            }
            else if (column.IsDateTimeType)
            {
                // The "s" format gives an ISO-style date and time with a T separator, unlike the
                // date-only text from Get.
                return string.Format("'{0}',", ((DateTime)value).ToString(@"s"));
            }
            else if (column.HasDecimal)
            {
                return string.Format("{0},", ((float)value).ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                return string.Format("{0},", ((int)value).ToString());
            }
        }

        public string Delete()
        {
            // Like Update and Select, this targets the row through the data package id value as
            // stored, unquoted.
            return string.Format("DELETE FROM [{0}] WHERE [{1}] = {2}", m_strName, m_strDataPackageIdColumn, listOfColumnValues[m_strDataPackageIdColumn]);
        }

        public string Select()
        {
            return string.Format("SELECT * FROM [{0}] WHERE [{1}] = {2}", m_strName, m_strDataPackageIdColumn, listOfColumnValues[m_strDataPackageIdColumn]);
        }

        public string SelectDataPackageId()
        {
            // bExists runs this and reads the count through PrimaryKeyExists.
            return string.Format("SELECT COUNT(*) FROM [{0}] WHERE [{1}] = {2}", m_strName, m_strDataPackageIdColumn, listOfColumnValues[m_strDataPackageIdColumn]);
        }

        #region xml validation

        private static void ValidationEventHandler(object sender, System.Xml.Schema.ValidationEventArgs e)
        {
            // Sets the static flag that LoadTableInformation checks after Load; every reported
            // event is also written as an error with its line and position.
            m_bXmlError = true;
            Error.Write(errorMessages.INVALID_XML, string.Empty, e.Message, e.Exception.LineNumber, e.Exception.LinePosition);
        }

        #endregion
    }

    /// <summary>
    /// Collects parsed table definitions by name for Table.Parse. The first table added under a
    /// name wins, and later ones with that name are ignored.
    /// </summary>
    class TableManager : ITableManager
    {
        SortedList<string, Ixritra.Meg.Database.Table> m_oTables = new SortedList<string, Ixritra.Meg.Database.Table>();

        public Ixritra.Meg.Database.Table GetTable(string strTable)
        {
            // Throws KeyNotFoundException for a name that was never added.
            return m_oTables[strTable];
        }

        public void AddTable(Ixritra.Meg.Database.Table oTable)
        {
            if (!m_oTables.ContainsKey(oTable.Name))
            {
                m_oTables.Add(oTable.Name, oTable);
            }
        }
    }

}
