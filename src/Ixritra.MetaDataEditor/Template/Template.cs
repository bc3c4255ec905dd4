/*
 * Maps FGDC XML metadata documents to and from a tree of database tables, keyed by a data
 * package's server path. bInsert clears the shared base table and stamps its path. It looks up any
 * existing package row, then walks the table tree with bAddChildTables: the base row is written at
 * once, and each child table's insert/update or delete statement is queued. The queued statements
 * then run, deletes first and inserts second, followed by an audit log row. bRetrieve goes the
 * other way: it loads the package row, recursively selects each child table, copies its values
 * into the caller's XML document and saves it. Both public calls share m_oBaseTable, so each
 * begins with Clear and SetTemplateParameters. The SqlDataReader callbacks DataPackageSelect,
 * DataPackagesSelect and SelectAll are handed to ExecuteQuery.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using System.Collections;

using Ixritra.MetaDataEditor.Database;
using Ixritra.MetaDataEditor.Resources;

namespace Ixritra.MetaDataEditor.Template
{
    abstract class Template
    {
        /// <summary>
        /// Name of the base-table column holding the dataset path; package lookups filter on it,
        /// and a new base row cannot be written without it.
        /// </summary>
        static protected readonly string m_strFilenameColumn = "Path";

        protected Section                           m_oSection;
        protected Database.Table                    m_oBaseTable;
        /// <summary>
        /// Set to true by the constructor and read through Valid.
        /// </summary>
        protected bool                              m_bValid;

        protected SortedList<string, Section>       m_oSectionList = new SortedList<string, Section>();

        protected List<string>                      m_oControls = new List<string>();

        /// <summary>
        /// The table tree (base table plus its Children) is built once here from the two files in
        /// EtcDir, and every recursive walk below reuses it.
        /// </summary>
        protected Template()
        {
            // Determine configuration file location
            string strConfigFile = Path.Combine(MetadataEditorApplication.EtcDir, "metadataeditor_config.xml");

            // Determine database structure file location
            string strDBInfoFile = Path.Combine(MetadataEditorApplication.EtcDir, "DBInfo.xml");

            m_bValid = true;
            m_oBaseTable = Database.Table.LoadTableInformation(strConfigFile, strDBInfoFile);
        }

        //
        // Public Overrides
        //
        public bool bInsert(string strFdgcFile, DataPackage oDataPackage, Database.Database database)
        {
            bool                            bSuccess = true;
            XmlDocument                     oDoc;
            // Both lists are keyed by table name with SQL text as the value, so at most one
            // statement is kept per table name; writers check ContainsKey first because
            // SortedList.Add throws on a duplicate key.
            SortedList<string, string>      oInsertTableList = new SortedList<string, string>();
            SortedList<string, string>      oDeleteTableList = new SortedList<string, string>();
            // Passed by ref to bAddChildTables, which sets it when any direct child table queues a
            // write.
            bool                            isSet = false;

            // Clear all old values
            m_oBaseTable.Clear();

            // Load the FGDC file
            oDoc = new XmlDocument();
            // The load happens outside the try block, so a missing or malformed file throws out of
            // bInsert instead of being reported through Error.Write.
            oDoc.Load(strFdgcFile);

            // Set the template defined parameters
            SetTemplateParameters(oDataPackage);

            // Begin inserting information into the database
            try
            {
                // See if the data package is already loaded
                string strSelectBaseTable = SelectDataPackage(oDataPackage);
                // If a row with this path exists, its id, status and dates are read into the base
                // table; otherwise the table keeps only the Path set above.
                database.ExecuteQuery(strSelectBaseTable, DataPackageSelect, m_oBaseTable);
                
                // Copy FGDC information into generic data structure
                if (bSuccess) bSuccess = bAddChildTables(oDoc, oDataPackage, database, m_oBaseTable, oInsertTableList, oDeleteTableList, ref isSet);

                // Build all tables from the generic data structure
                if (bSuccess)
                {
                    // The base table itself is not in these loops, since its row was already
                    // written. All deletes run before any insert, so a table that is both deleted
                    // elsewhere and re-inserted ends up inserted.
                    foreach (Ixritra.MetaDataEditor.Database.Table oTable in m_oBaseTable.Children)
                    {
                        DeleteTables(database, oTable, oDeleteTableList);
                    }
                    // For a tree Base→A→B, the delete pass runs B then A, and this pass runs A
                    // then B, so parents exist before their children are written.
                    foreach (Ixritra.MetaDataEditor.Database.Table oTable in m_oBaseTable.Children)
                    {
                        InsertTables(database, oTable, oInsertTableList);
                    }
                }

                // Insert an audit log for the link table
                if (bSuccess && !m_oBaseTable.IsSet(AuditLog.Instance.ParentDataPackageIdColumn))
                {
                    bSuccess = false;
                    Ixritra.PELNELIA.Client.Library.Error.Error.Write(errorMessages.AUDIT_LOG_MISSING_LINK_COLUMN, 
                        m_oBaseTable.TableName,
                        AuditLog.Instance.ParentDataPackageIdColumn,
                        AuditLog.Instance.TableName);
                }

                if (bSuccess) {
                    string strCurrentUser = String.Empty;

                    // Record the current Windows user as the one who made the change
                    System.Security.Principal.WindowsIdentity identity = System.Security.Principal.WindowsIdentity.GetCurrent();
                    // The logged-in Windows account is stored in addition to the reviser named in
                    // the data package.
                    strCurrentUser = identity.Name;

                    // The timestamp is local time from DateTime.Now.
                    string strAuditLogInsert = AuditLog.Instance.Insert(m_oBaseTable.Get(AuditLog.Instance.ParentDataPackageIdColumn), oDataPackage.AuditRevisedBy,
                        oDataPackage.AuditRevisionDate, oDataPackage.AuditNotes, strCurrentUser, DateTime.Now);
                    database.ExecuteNonQuery(strAuditLogInsert);
                }
                }
                catch (Exception oException)
                {
                    // Any exception, including SQL errors, is reported and turned into false;
                    // statements already executed before the exception are not rolled back by this
                    // method.
                    Ixritra.PELNELIA.Client.Library.Error.Error.Write(errorMessages.INSERT_DATA_PACKAGE_ERROR, oDataPackage.Name,
                        oException.Message);
                    bSuccess = false;
                }
                return bSuccess;
            }

        /// <summary>
        /// oDoc is supplied by the caller, filled in place and then written to strFdgcFile.
        /// </summary>
        public bool bRetrieve(string strFdgcFile, DataPackage oDataPackage, Database.Database database, XmlDocument oDoc)
        {
            bool bSuccess = true;
            SortedList<string, string> oTableList = new SortedList<string, string>();

            // Clear all old values
            m_oBaseTable.Clear();

            // Set the template defined parameters
            SetTemplateParameters(oDataPackage);

            // Begin retrieving information from the database
            try
            {
                // Get base table information
                string strSelectBaseTable = SelectDataPackage(oDataPackage);
                database.ExecuteQuery(strSelectBaseTable, DataPackageSelect, m_oBaseTable);

                // Check to see if data package exists
                if (!m_oBaseTable.IsSet(m_oBaseTable.DataPackageIdColumn))
                {
                    Ixritra.PELNELIA.Client.Library.Error.Error.Write(errorMessages.DATA_PACKAGE_DOES_NOT_EXIST, oDataPackage.Name);
                    bSuccess = false;
                }

                // Copy database information into generic data structure
                if (bSuccess) bSuccess = bSelectChildTables(oDoc, oDataPackage, m_oBaseTable, oTableList, database);

                // Output XML file
                if (bSuccess && File.Exists(strFdgcFile))
                {
                    // This gate applies only when the target file already exists; if
                    // bExistsInChildTables returns false, the existing file is left unsaved.
                    bSuccess = m_oBaseTable.bExistsInChildTables(database);
                }
                if (bSuccess)
                {
                    oDoc.Save(strFdgcFile);
                }
            }
            catch (Exception oException)
            {
                Ixritra.PELNELIA.Client.Library.Error.Error.Write(errorMessages.RETRIEVE_DATA_PACKAGE_ERROR, oDataPackage.Name,
                    oException.Message);
                bSuccess = false;
            }
            return bSuccess;
        }

        //
        // Methods
        //
        public string Select(string strRelativePath)
        {
            // Delegates to the virtual SelectWithPathFilter so subclasses can change the query
            // this returns.
            return SelectWithPathFilter(strRelativePath);
        }

        //
        // Protected Overrides
        //
        protected void DataPackageSelect(object o, SqlDataReader oReader)
        {
            Database.Table oTable = (Table)o;
            if (oReader.Read())
            {
                // Create unique id for data package
                object o1 = oReader.GetValue(0);
                string strDataPackageId;
                // Non-string id values are converted with ToString because bSet takes strings.
                if (o1 is string)
                {
                    strDataPackageId = (string)o1;
                }
                else
                {
                    strDataPackageId = o1.ToString();
                }
                oTable.bSet(oTable.DataPackageIdColumn, strDataPackageId);

                // Get Status Id
                int intStatusId = oReader.GetInt32(1);
                oTable.bSet("StatusId", intStatusId.ToString());

                // Get Date Loaded
                DateTime dateLoaded = oReader.GetDateTime(2);
                // The "s" format yields the sortable yyyy-MM-ddTHH:mm:ss pattern.
                oTable.bSet("DateLoaded", dateLoaded.ToString("s"));

                // Get Date Modified
                DateTime dateModified = oReader.GetDateTime(3);
                // Formatted with the current culture's default pattern, not the "s" pattern used
                // for DateLoaded.
                oTable.bSet("DateModified", dateModified.ToString());

                // Determine if Data Package is parent
                bool bIsParent = oReader.GetBoolean(4);
                // Booleans are stored as "1"/"0", the same convention SelectAll uses.
                if (bIsParent) oTable.bSet("IsParent", "1");
                else oTable.bSet("IsParent", "0");
            }
        }

        /// <summary>
        /// Reads every row with columns (id, path), the shape SelectWithPathFilter produces, into
        /// the caller's list keyed by id.
        /// </summary>
        protected void DataPackagesSelect(object o, SqlDataReader oReader)
        {
            SortedList<string, string> oTableList = (SortedList<string, string>)o;
            while (oReader.Read())
            {
                // Create unique id for data package
                object o1 = oReader.GetValue(0);
                object o2 = oReader.GetValue(1);
                string strDataPackageId;
                if (o1 is string)
                {
                    strDataPackageId = (string)o1;
                }
                else
                {
                    strDataPackageId = o1.ToString();
                }
                string strDataPackName;
                if (o2 is string)
                {
                    strDataPackName = (string)o2;
                }
                else
                {
                    strDataPackName = o2.ToString();
                }
                // SortedList.Add throws if the same id appears twice.
                oTableList.Add(strDataPackageId, strDataPackName);
            }
        }

        /// <summary>
        /// Post-order walk: a table's descendants have their deletes run before the table's own
        /// delete.
        /// </summary>
        protected void DeleteTables(Database.Database database, Ixritra.MetaDataEditor.Database.Table oTable, SortedList<string, string> oDeleteTableList)
        {
            foreach (Ixritra.MetaDataEditor.Database.Table oChildTable in oTable.Children)
            {
                DeleteTables(database, oChildTable, oDeleteTableList);
            }

            // Handle deleting the table elements
            if (oDeleteTableList.ContainsKey(oTable.TableName))
            {
                string strDelete = oDeleteTableList[oTable.TableName];
                database.ExecuteNonQuery(strDelete);
                // Removing the entry ensures each queued delete runs at most once, even if the
                // same table name is reached again.
                oDeleteTableList.Remove(oTable.TableName);
            }
        }

        /// <summary>
        /// Pre-order walk: a table is written before its children. A table with no queued statement
        /// stops the walk, so none of its descendants' statements run either.
        /// </summary>
        protected void InsertTables(Database.Database database, Ixritra.MetaDataEditor.Database.Table oTable, SortedList<string, string> oInsertTableList)
        {
            // Insert the table first, then its child tables
            if (oInsertTableList.ContainsKey(oTable.TableName))
            {
                string strInsert = oInsertTableList[oTable.TableName];
                database.ExecuteNonQuery(strInsert);

                foreach (Ixritra.MetaDataEditor.Database.Table oChildTable in oTable.Children)
                {
                    InsertTables(database, oChildTable, oInsertTableList);
                }
            }
        }

        /// <summary>
        /// Copies XML values into oTable, then handles the table in one of two ways. The base row
        /// is written at once and re-read, so its generated key exists before children need it.
        /// Each child receives the parent's key, and the method recurses into it. A non-base table
        /// then queues an insert/update, or a delete if it has nothing to store. bAdd reports to
        /// the caller that this table queued a write.
        /// </summary>
        protected bool bAddChildTables(XmlDocument oDoc, DataPackage oPackage, Database.Database database, Ixritra.MetaDataEditor.Database.Table oTable, SortedList<string, string> oInsertTableList, SortedList<string, string> oDeleteTableList, ref bool bAdd)
        {
            bool bSuccess = true;
            bool bCopy = false;
            // Shared by ref across all children, so once any child queues a write it stays true
            // for the later children and for this table's own decision.
            bool isSet = false;

            // The copy happens first so that values from the XML are part of the insert or update
            // built below; bCopy decides later whether a non-base table is written.
            bCopy = Ixritra.MetaDataEditor.Database.Table.bCopyToTable(oDoc, oTable);

            // Link with the data package id
            if (oTable == m_oBaseTable)
            {
                // Set modification date and defaults for new records
                PopulateBaseTable(database);

                bool bExists = oTable.bExists(database);

                // Create insert/update statement into base table
                if (!bExists)
                {
                    // Only a new base row must be valid and carry a Path; an existing row is
                    // updated without this check.
                    if (!oTable.bValid() || !oTable.IsSet(m_strFilenameColumn))
                    {
                        Ixritra.PELNELIA.Client.Library.Error.Error.Write(errorMessages.MISSING_REQUIRED_COLUMN, oTable.TableName);
                        return false;
                    }
                }

                string strUpdate;
                if (bExists)
                {
                    strUpdate = oTable.Update();
                }
                else
                {
                    strUpdate = oTable.Insert();
                }
                // Executed immediately rather than queued, because children below need the key
                // that the refetch returns.
                database.ExecuteNonQuery(strUpdate);

                // Refetch the data package
                string strSelectBaseTable = SelectDataPackage(oPackage);
                // For a new package, the first lookup found nothing. After the insert, this
                // refetch fills DataPackageIdColumn, which the child linking below depends on.
                database.ExecuteQuery(strSelectBaseTable, DataPackageSelect, oTable);
            }

            // Handle child tables
            foreach (Ixritra.MetaDataEditor.Database.Table oChildTable in oTable.Children)
            {
                // The parent must hold a value in the column the child links through; otherwise
                // the error is reported and the remaining children are skipped.
                if (!oTable.IsSet(oChildTable.ParentDataPackageIdColumn))
                {
                    Ixritra.PELNELIA.Client.Library.Error.Error.Write(errorMessages.MISSING_REQUIRED_KEY_COLUMN, oTable.TableName, oChildTable.ParentDataPackageIdColumn, oChildTable.TableName);
                    bSuccess = false;
                    break;
                }

                // Propagates the key: the child's own id column takes the parent's value from the
                // child's link column.
                bSuccess = oChildTable.bSet(oChildTable.DataPackageIdColumn, oTable.Get(oChildTable.ParentDataPackageIdColumn));
                if (!bSuccess) break;

                bSuccess = bAddChildTables(oDoc, oPackage, database, oChildTable, oInsertTableList, oDeleteTableList, ref isSet);
                if (!bSuccess) break;
            }

            // Insert/update table
            if (oTable != m_oBaseTable && bSuccess)
            {
                // && binds tighter than ||, so this reads bCopy || (isSet && bValid). For example,
                // with bCopy true and bValid false, the check below reports
                // MISSING_REQUIRED_COLUMN and returns false.
                if (bCopy || isSet && oTable.bValid())
                {
                    if (!oTable.bValid())
                    {
                        Ixritra.PELNELIA.Client.Library.Error.Error.Write(errorMessages.MISSING_REQUIRED_COLUMN, oTable.TableName);
                        return false;
                    }
                    
                    string strUpdate;
                    if (oTable.bExists(database))
                    {
                        strUpdate = oTable.Update();
                    }
                    else
                    {
                        strUpdate = oTable.Insert();
                    }
                    // Only the first statement per table name is kept; later tables with the same
                    // name leave it unchanged.
                    if (!oInsertTableList.ContainsKey(oTable.TableName)) oInsertTableList.Add(oTable.TableName, strUpdate);
                    bAdd = true;
                }
                else
                {
                    // A table with no XML data and no written descendants gets a delete queued
                    // instead.
                    string strDelete = oTable.Delete();
                    if (!oDeleteTableList.ContainsKey(oTable.TableName)) oDeleteTableList.Add(oTable.TableName, strDelete);
                }
            }
            
            return bSuccess;
        }

        /// <summary>
        /// Queues a delete for oTable and every descendant, propagating keys downward the same way
        /// bAddChildTables does. The table's own delete is queued even when a child fails.
        /// </summary>
        protected bool bRemoveChildTables(Ixritra.MetaDataEditor.Database.Table oTable, SortedList<string, string> oDeleteTableList)
        {
            bool bSuccess = true;

            foreach (Ixritra.MetaDataEditor.Database.Table oChildTable in oTable.Children)
            {
                if (!oTable.IsSet(oChildTable.ParentDataPackageIdColumn))
                {
                    Ixritra.PELNELIA.Client.Library.Error.Error.Write(errorMessages.MISSING_REQUIRED_KEY_COLUMN, oTable.TableName, oChildTable.ParentDataPackageIdColumn, oChildTable.TableName);
                    bSuccess = false;
                    break;
                }
                
                bSuccess = oChildTable.bSet(oChildTable.DataPackageIdColumn, oTable.Get(oChildTable.ParentDataPackageIdColumn));
                if (!bSuccess) break;

                bSuccess = bRemoveChildTables(oChildTable, oDeleteTableList);
                if (!bSuccess) break;
            }

            // Delete the table
            string strDelete = oTable.Delete();
            // The list is sorted by name, so execution order comes from the tree walk in
            // DeleteTables, not from the order of insertion here.
            if (!oDeleteTableList.ContainsKey(oTable.TableName)) oDeleteTableList.Add(oTable.TableName, strDelete);

            return bSuccess;
        }

        /// <summary>
        /// Copies every non-NULL column of every returned row into the table by column name; with
        /// several rows, later rows overwrite earlier values.
        /// </summary>
        protected void SelectAll(object o, SqlDataReader oReader)
        {
            Database.Table oTable = (Table)o;
            while (oReader.Read())
            {
                // Copy table information
                for (int i = 0; i < oReader.FieldCount; i++)
                {
                    // A NULL column is skipped, so that column keeps whatever value the table
                    // already held.
                    if (oReader.IsDBNull(i)) continue;

                    object oValue = oReader.GetValue(i);
                    string strColumn = oReader.GetName(i);

                    string strValue;
                    if (oValue is string)
                    {
                        strValue = (string)oValue;
                    }
                    else if (oValue is float)
                    {
                        // Invariant culture keeps '.' as the decimal separator, e.g. 1.5 rather
                        // than 1,5, whatever the machine's locale.
                        strValue = ((float)oValue).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else if(oValue is decimal)
                    {
                        strValue = ((decimal)oValue).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else if (oValue is double)
                    {
                        strValue = ((double)oValue).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else if (oValue is bool)
                    {
                        strValue = (bool)oValue ? "1" : "0";
                    }
                    else
                    {
                        // Other types, DateTime included, use their default culture-dependent
                        // ToString.
                        strValue = oValue.ToString();
                    }
                    oTable.bSet(strColumn, strValue);
                }
            }
        }

        /// <summary>
        /// Pre-order walk: selects this table's rows, writes them into the document, marks the
        /// table visited, then links and recurses into each unvisited child.
        /// </summary>
        protected bool bSelectChildTables(XmlDocument oDoc, DataPackage oPackage, Ixritra.MetaDataEditor.Database.Table oTable, SortedList<string, string> oTableList, Database.Database database)
        {
            bool bSuccess = true;

            // Populate table with row
            string strSelect = oTable.Select();
            database.ExecuteQuery(strSelect, SelectAll, oTable);
            
            // Create FGDC information
            Ixritra.MetaDataEditor.Database.Table.CopyFromTable(oTable, oDoc, database);

            // Handle child tables
            oTableList.Add(oTable.TableName, null);

            foreach (Ixritra.MetaDataEditor.Database.Table oChildTable in oTable.Children)
            {
                // Skipping visited names also avoids the exception that oTableList.Add would throw
                // for a repeated table name.
                if (!oTableList.ContainsKey(oChildTable.TableName))
                {
                    if (!oTable.IsSet(oChildTable.ParentDataPackageIdColumn))
                    {
                        Ixritra.PELNELIA.Client.Library.Error.Error.Write(errorMessages.MISSING_REQUIRED_KEY_COLUMN, oTable.TableName,
                            oChildTable.ParentDataPackageIdColumn, oChildTable.TableName);
                        bSuccess = false;
                        break;
                    }
                                
                    bSuccess = oChildTable.bSet(oChildTable.DataPackageIdColumn, 
                            oTable.Get(oChildTable.ParentDataPackageIdColumn));
                    if (!bSuccess) break;

                    bSuccess = bSelectChildTables(oDoc, oPackage, oChildTable, oTableList, database);
                    if (!bSuccess) break;
                }
            }

            return bSuccess;
        }

        protected void PopulateBaseTable(Database.Database database)
        {
            // Refreshed on every insert, whether the row is new or existing.
            m_oBaseTable.bSet("DateModified", DateTime.Now.ToString("s"));

            // For new records, set required values
            if (!m_oBaseTable.bExists(database))
            {
                m_oBaseTable.bSet("StatusId", "7");
                m_oBaseTable.bSet("DateLoaded", DateTime.Now.ToString("s"));
                m_oBaseTable.bSet("IsParent", "0");
            }
        }

        /// <summary>
        /// Sets Path to ServerPath joined with DatasetName, e.g. "data\pkg" and "set1" give
        /// "data\pkg\set1"; a rooted DatasetName replaces ServerPath, as Path.Combine does.
        /// </summary>
        protected void SetTemplateParameters(DataPackage oDataPackage)
        {
            string strFileName = Path.Combine(oDataPackage.ServerPath, oDataPackage.DatasetName);
            m_oBaseTable.bSet(m_strFilenameColumn, strFileName);
        }

        /// <summary>
        /// Builds the lookup whose columns DataPackageSelect reads by position. Trim removes
        /// leading and trailing backslashes, so "\data\set\" is matched as "data\set" or
        /// "\data\set". Single quotes are doubled so the value stays inside the N'...' literal.
        /// </summary>
        protected string SelectDataPackage(DataPackage oDataPackage)
        {
            // using filename
            string strUnixDir = Path.Combine(oDataPackage.ServerPath, oDataPackage.DatasetName);

            // Select based off of the filename, with or without a leading backslash
            string strSelect = string.Format("SELECT [{0}], [StatusId], [DateLoaded], [DateModified], [IsParent] FROM [{1}] WHERE [{2}] = N'{3}' OR [{2}] = N'{4}'",
                m_oBaseTable.DataPackageIdColumn,
                m_oBaseTable.TableName,
                m_strFilenameColumn,
                strUnixDir.Replace("'", "''").Trim('\\'),"\\" + strUnixDir.Replace("'", "''").Trim('\\'));

            return strSelect;
        }

        /// <summary>
        /// Returns a prefix query over Path. The appended backslash makes "data" match "data\x" but
        /// not "database\x", e.g. "\data\" becomes LIKE 'data\%' OR LIKE '\data\%'. An empty filter
        /// becomes '%' and matches every row.
        /// </summary>
        public virtual string SelectWithPathFilter(string strPartialPathFilter)
        {
            strPartialPathFilter = strPartialPathFilter.Replace("'", "''").Trim('\\');
            if (!string.IsNullOrEmpty(strPartialPathFilter))
            {
                strPartialPathFilter = strPartialPathFilter + '\\';
            }
            
            string strSelect = string.Format("SELECT [{0}], [{2}] FROM [{1}] WHERE ([{2}] LIKE '{3}%' OR [{2}] LIKE '\\{3}%')", m_oBaseTable.DataPackageIdColumn, m_oBaseTable.TableName, m_strFilenameColumn, strPartialPathFilter);
            return strSelect;
        }

        public Section BaseSection
        {
            get
            {
                return m_oSection;
            }
        }

        /// <summary>
        /// Returns the same instance that bInsert and bRetrieve clear and refill, so values read
        /// through it reflect the most recent call.
        /// </summary>
        public Database.Table BaseTable
        {
            get
            {
                return m_oBaseTable;
            }
        }

        public bool Valid
        {
            get
            {
                return m_bValid;
            }
        }
        public List<string> Controls
        {
            get
            {
                return m_oControls;
            }
        }
    }
}
