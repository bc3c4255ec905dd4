/*
 * Loads an XML database-description file, validating it against a schema while it loads, and turns
 * it into a map from table name to that table's list of Column objects. Import resets a static
 * error flag, and the validation handler sets it. Import then checks the flag after loading and
 * returns null if anything was reported.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using Ixritra.PELNELIA.Client.Library.Error;

namespace Ixritra.Meg.Database
{
    #region XMLDatabaseInfo

    /// <summary>
    /// Class for importing the xml DB info file
    /// </summary>
    internal class XMLDatabaseInfo
    {
        private const string XML_DBINFO_SCHEMA = "MetaTemplateDBInfoSchema.xsd";
        public static readonly string XML_DBINFO_NAMESPACE = "http://schemas.example/schema/xml/metadataeditor/dbinfo";
        /// <summary>
        /// Static and shared by every Import call, so it holds the result of the most recent load
        /// only.
        /// </summary>
        private static bool m_bXmlError = false;

        /// <summary>
        /// Import Database information according to schema location
        /// </summary>
        /// <param name="schemaLocation"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static SortedList<string, IList<Column>> Import(string schemaLocation, string filename)
        {
            SortedList<string, IList<Column>> oTables = new SortedList<string, IList<Column>>();

            XmlReaderSettings settings = new XmlReaderSettings();
            settings.Schemas.Add(XML_DBINFO_NAMESPACE, Path.Combine(schemaLocation, XML_DBINFO_SCHEMA));
            // This also sends schema warnings to the handler, so a warning alone makes Import
            // return null.
            settings.ValidationFlags = System.Xml.Schema.XmlSchemaValidationFlags.ReportValidationWarnings;
            settings.ValidationType = ValidationType.Schema;
            settings.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(ValidationEventHandler);

            XmlReader oXmlReader = XmlReader.Create(filename, settings);

            m_bXmlError = false;
            XmlDocument oDoc = new XmlDocument();
            oDoc.Load(oXmlReader);
            // Validation runs inside Load, so every event has already reached the handler by this
            // point.
            if (m_bXmlError)
                return null;

            XmlNode oRootNode = oDoc.DocumentElement;
            // Only the root's first child is read, and each of its children is taken as one table.
            XmlNode oParentNode = oRootNode.ChildNodes[0];
            XmlNode oTableNode;
            string strTableName;
            List<Column> oColumns;
            Column oDBColumn;
            foreach (XmlNode node in oParentNode.ChildNodes)
            {
                oTableNode = node;
                oColumns = new List<Column>();

                // Get the name of the table
                XmlNode oNode = oTableNode.Attributes.GetNamedItem(Table.XML_ATTR_NAME);
                strTableName = oNode.Value;
                // Get the columns
                foreach (XmlNode colNode in oTableNode.ChildNodes)
                {
                    oDBColumn = new Column(colNode);
                    oColumns.Add(oDBColumn);
                }
                // SortedList.Add throws ArgumentException when the same table name appears twice.
                oTables.Add(strTableName, oColumns);
            }

            return oTables;
        }
        private static void ValidationEventHandler(object sender, System.Xml.Schema.ValidationEventArgs e)
        {
            // Errors and warnings are treated the same: either one marks the import as failed.
            m_bXmlError = true;
            Error.Write(errorMessages.INVALID_XML, e.Message, e.Exception.LineNumber, e.Exception.LinePosition);
        }
    }
    #endregion
}
