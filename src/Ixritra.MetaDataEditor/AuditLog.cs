/*
 * AuditLog holds one shared instance that reads the audit-log table and column names from an XML
 * settings file, checked against a schema, and then uses those names to build SQL INSERT text.
 * bLoad must run first, because Insert and the properties only read the fields it fills in.
 * Validation problems arrive through ValidationEventHandler, which sets a flag that bLoad checks
 * once the document has loaded.
 */
using System;

using System.Xml;
using System.IO;
using System.Xml.Schema;

using Ixritra.MetaDataEditor.Resources;
using Ixritra.PELNELIA.Client.Library.Error;

namespace Ixritra.MetaDataEditor
{
    /// <summary>
    /// This class performs all the functions relating to the audit log
    /// </summary>
    internal class AuditLog
    {
        private static readonly string XML_ATTR_NAME = "name";
        private static readonly string XML_ATTR_DATAPACKAGE_ID_COLUMN = "dataPackageIdColumn";
        private static readonly string XML_ATTR_PARENT_DATAPACKAGE_ID_COLUMN = "parentDataPackageIdColumn";
        private static readonly string XML_ATTR_REVISED_BY = "revisedBy";
        private static readonly string XML_ATTR_REVISION_DATE = "revisionDate";
        private static readonly string XML_ATTR_NOTES = "notes";
        private static readonly string XML_ATTR_ENTERED_BY = "enteredBy";
        private static readonly string XML_ATTR_ENTERED_DATE = "enteredDate";
        private static readonly string XML_ATTR_EMPLOYEE_TABLE = "employeeTable";
        private static readonly string XML_ATTR_EMPLOYEE_COLUMN = "employeeColumn";
        /// <summary>
        /// Created when the type initializes; the private constructor keeps this the only instance.
        /// </summary>
        private static AuditLog        m_oInstance = new AuditLog();

        /// <summary>
        /// Combined once, when the single instance is constructed, so a later change to SchemaDir
        /// isn't seen here.
        /// </summary>
        private string XML_SCHEMA    = Path.Combine(MetadataEditorApplication.SchemaDir, "AuditLogSchema.xsd");
        /// <summary>
        /// Namespace under which the schema file is registered in bLoad.
        /// </summary>
        private string XML_NAMESPACE = "http://metadataeditor.example/schema/xml/metadataeditor/auditlog";
        
        /// <summary>
        /// Instance of the Audit Log
        /// </summary>
        public static AuditLog Instance
        {
            get { return m_oInstance; }
        }
        
        private string                    m_strFileName;
        private string                    m_strTableName;
        private string                    m_strDataPackageIdColumn;
        private string                    m_strParentDataPackageIdColumn;
        private string                    m_strRevisedByColumn;
        private string                    m_strRevisionDateColumn;
        private string                    m_strNotesColumn;
        private string                    m_strEnteredByColumn;
        private string                    m_strEnteredDateColumn;
        private string                    m_strEmployeeTable;
        private string                    m_strEmployeeColumn;
        /// <summary>
        /// Set by ValidationEventHandler during a load and cleared at the start of each bLoad call.
        /// </summary>
        private bool                      m_bXmlError;

        /// <summary>
        /// Gets the table name in the database that contains the audit log
        /// </summary>
        public string TableName
        {
            // Stays null until a load gets past validation.
            get { return m_strTableName; }
        }

        /// <summary>
        /// Gets the parent data package id column
        /// </summary>
        public string ParentDataPackageIdColumn
        {
            get { return m_strParentDataPackageIdColumn; }
        }

        /// <summary>
        /// Gets the employee table name
        /// </summary>
        public string EmployeeTableName
        {
            get { return m_strEmployeeTable; }
        }

        /// <summary>
        /// Gets the employee column name
        /// </summary>
        public string EmployeeColumnName
        {
            get { return m_strEmployeeColumn; }
        }

        /// <summary>
        /// Constructor. Only used internally.
        /// </summary>
        private AuditLog()
        {
        }

        /// <summary>
        /// Loads the XML audit log settings
        /// </summary>
        /// <param name="strXmlFile">The file containing the audit log settings</param>
        /// <returns>True if succesful, false otherwise</returns>
        public bool bLoad(string strXmlFile)
        {
            XmlDocument oDoc = new XmlDocument();
            XmlReaderSettings oSettings = new XmlReaderSettings();
            XmlReader oReader = null;
            // Clearing the flag keeps an event from an earlier load from failing this one, and the
            // file name is stored first so the handler can report it.
            m_bXmlError = false;
            m_strFileName = strXmlFile;

            oSettings.Schemas.Add(XML_NAMESPACE, XML_SCHEMA);
            oSettings.ValidationType = ValidationType.Schema;
            // Warnings also reach the handler, and since the handler sets the flag for every
            // event, a warning alone makes bLoad return false.
            oSettings.ValidationFlags = XmlSchemaValidationFlags.ReportValidationWarnings;
            oSettings.ValidationEventHandler += new ValidationEventHandler(ValidationEventHandler);

            // Only validation events lead to a false result; an unreadable file or XML that isn't
            // well formed raises an exception from Create or Load instead.
            oReader = XmlReader.Create(m_strFileName, oSettings);
            oDoc.Load(oReader);
            // Returning here leaves every name field as it was, either null or the values from an
            // earlier successful load.
            if (m_bXmlError) return false;

            XmlNode oNode = oDoc.DocumentElement;
            // All ten names come from the attributes of the root element's first child node.
            XmlNode oChildNode = oNode.ChildNodes[0];
            XmlNode oAttribNode = oChildNode.Attributes.GetNamedItem(XML_ATTR_NAME);
            // GetNamedItem gives null for an absent attribute, so each Value read here expects the
            // attribute to be present.
            m_strTableName = oAttribNode.Value;
            oAttribNode = oChildNode.Attributes.GetNamedItem(XML_ATTR_DATAPACKAGE_ID_COLUMN);
            m_strDataPackageIdColumn = oAttribNode.Value;
            oAttribNode = oChildNode.Attributes.GetNamedItem(XML_ATTR_PARENT_DATAPACKAGE_ID_COLUMN);
            m_strParentDataPackageIdColumn = oAttribNode.Value;
            oAttribNode = oChildNode.Attributes.GetNamedItem(XML_ATTR_REVISED_BY);
            m_strRevisedByColumn = oAttribNode.Value;
            oAttribNode = oChildNode.Attributes.GetNamedItem(XML_ATTR_REVISION_DATE);
            m_strRevisionDateColumn = oAttribNode.Value;
            oAttribNode = oChildNode.Attributes.GetNamedItem(XML_ATTR_NOTES);
            m_strNotesColumn = oAttribNode.Value;
            oAttribNode = oChildNode.Attributes.GetNamedItem(XML_ATTR_ENTERED_BY);
            m_strEnteredByColumn = oAttribNode.Value;
            oAttribNode = oChildNode.Attributes.GetNamedItem(XML_ATTR_ENTERED_DATE);
            m_strEnteredDateColumn = oAttribNode.Value;
            oAttribNode = oChildNode.Attributes.GetNamedItem(XML_ATTR_EMPLOYEE_TABLE);
            m_strEmployeeTable = oAttribNode.Value;
            oAttribNode = oChildNode.Attributes.GetNamedItem(XML_ATTR_EMPLOYEE_COLUMN);
            m_strEmployeeColumn = oAttribNode.Value;

            return true;
        }

        /// <summary>
        /// Generates the INSERT statement for the audit log
        /// </summary>
        /// <param name="strId">The guid for the data package</param>
        /// <param name="strRevisedBy">The company that is revising the metadata</param>
        /// <param name="dtRevisionDate">The date the metadata was revised</param>
        /// <param name="strNotes">Additional notes about the revision</param>
        /// <param name="strEnteredBy">The employee that entered the data into the database</param>
        /// <param name="dtEnteredDate">The date the metadata was entered</param>
        /// <returns>Sql statement</returns>
        public string Insert(string strId, string strRevisedBy, DateTime dtRevisionDate, string strNotes, string strEnteredBy, DateTime dtEnteredDate)
        {
            // Column names and values are appended in the same order under the same null checks,
            // so the nth column pairs with the nth value. For example, with strRevisedBy and
            // strNotes null, the result lists the id, revision-date, entered-by and entered-date
            // columns, followed by four matching values.
            string strStatement = string.Format("INSERT INTO {0} (", m_strTableName);

            if (strId != null)
            {
                strStatement += m_strDataPackageIdColumn + ",";
            }

            if (strRevisedBy != null)
            {
                strStatement += m_strRevisedByColumn + ",";
            }

            // The revision date column is always included, because a DateTime parameter can't be
            // null.
            strStatement += m_strRevisionDateColumn + ",";

            if (strNotes != null)
            {
                strStatement += m_strNotesColumn + ",";
            }

            if (strEnteredBy != null)
            {
                strStatement += m_strEnteredByColumn + ",";
            }

            strStatement += m_strEnteredDateColumn + ",";
            
            // The entered-date column is always appended last with a comma after it, so this
            // strips exactly that trailing comma before the list is closed.
            strStatement = strStatement.TrimEnd(new char[] { ',' });
            strStatement += ") VALUES (";

            if (strId != null)
            {
                strStatement += strId + ",";
            }

            if (strRevisedBy != null)
            {
                // Doubling single quotes keeps the value inside one SQL string literal; O'Neil
                // becomes 'O''Neil'.
                strStatement += "'" + strRevisedBy.Replace("'", "''") + "',";
            }

            // The "s" format writes the date in the sortable yyyy-MM-ddTHH:mm:ss pattern, with no
            // time zone and the same output under any culture.
            strStatement += "'" + dtRevisionDate.ToString("s") + "',";

            if (strNotes != null)
            {
                strStatement += "'" + strNotes.Replace("'", "''") + "',";
            }

            if (strEnteredBy != null)
            {
                strStatement += "'" + strEnteredBy.Replace("'", "''") + "',";
            }

            strStatement += "'" + dtEnteredDate.ToString("s") + "',";
           
            // Removes the comma after the entered date, which is always the last value, to match
            // the column list.
            strStatement = strStatement.TrimEnd(new char[] { ',' });
            strStatement += ")";
            return strStatement;
        }

        /// <summary>
        /// Gets called when the XML file is not valid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidationEventHandler(Object sender, ValidationEventArgs e)
        {
            m_bXmlError = true;
            // Reports the file name, the validator's message and its line and column position from
            // the exception.
            Error.Write(errorMessages.INVALID_XML, m_strFileName, e.Message, e.Exception.LineNumber, e.Exception.LinePosition);
        }
    }
}
