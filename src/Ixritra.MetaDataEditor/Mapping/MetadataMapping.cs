/*
 * Loads the mapping definitions that tie metadata ids to database tables and columns, and serves
 * them to the editor through a single shared instance. bLoad validates the mapping file against
 * its schema, then reads each element under the root's first child and builds a value, index,
 * projection or GeoXML projection mapping from its attributes. Each mapping is stored by id in a
 * sorted list that Table walks when copying between rows and documents. Find returns null for an
 * unknown id.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Ixritra.XML.Metadata.Mapping;
using Ixritra.PELNELIA.Client.Library.Error;
using Ixritra.MetaDataEditor.Resources;
using System.Xml;
using System.Xml.Schema;

namespace Ixritra.MetaDataEditor.Mapping
{
    public class MetadataMapping
    {   // Schema Definition
        /// <summary>
        /// Instance fields, but since there is only the static instance, these act as fixed
        /// settings.
        /// </summary>
        internal string XML_SCHEMA = Path.Combine(MetadataEditorApplication.SchemaDir, "MetadataMappingSchema.xsd");
        private string XML_NAMESPACE = "http://ixritra.com/schema/xml/metadataeditor/metadata_mapping";

        // Attributes
        private static readonly string XML_ATTR_ID                = "id";
        private static readonly string XML_ATTR_TABLE             = "table";
        private static readonly string XML_ATTR_COLUMN            = "column";
        private static readonly string XML_ATTR_REQUIRED          = "required";
        private static readonly string XML_ATTR_COPYABLE          = "copyable";
        private static readonly string XML_ATTR_USE_PREVIOUS      = "use_previous";
        private static readonly string XML_ATTR_IXRITRA_XML       = "ixritra_xml";
        private static readonly string XML_ATTR_FGDC_XML          = "fgdc_xml";
        private static readonly string XML_ATTR_ISO_XML           = "iso_xml";
        private static readonly string XML_ATTR_IS_ISO_CODE_LIST  = "is_iso_code_list";
        private static readonly string XML_ATTR_ISO_CODE_LIST     = "iso_code_list";
        private static readonly string XML_ATTR_LOOKUP_TABLE      = "lookup_table";
        private static readonly string XML_ATTR_LOOKUP_NAME       = "lookup_name";
        private static readonly string XML_ATTR_LOOKUP_VALUE      = "lookup_value";
        private static readonly string XML_ATTR_DATUM             = "datum_column";
        private static readonly string XML_ATTR_METHOD            = "method_column";
        private static readonly string XML_ATTR_UNIT              = "unit_column";
        private static readonly string XML_ATTR_LOCAL_DATUM       = "local_datum_column";
        private static readonly string XML_ATTR_MINX              = "minx_column";
        private static readonly string XML_ATTR_MINY              = "miny_column";
        private static readonly string XML_ATTR_MAXX              = "maxx_column";
        private static readonly string XML_ATTR_MAXY              = "maxy_column";

        // Elements
        private static readonly string XML_TAG_VALUE_MAPPING      = "value_mapping";
        private static readonly string XML_TAG_INDEX_MAPPING      = "index_mapping";
        private static readonly string XML_TAG_PROJECTION_MAPPING = "projection_mapping";
        private static readonly string XML_TAG_XML_PROJECTION_MAPPING = "projection_xml_mapping";

        /// <summary>
        /// Created when the class is first used; all callers share this one object and its
        /// mappings.
        /// </summary>
        private static readonly MetadataMapping m_oInstance = new MetadataMapping();
        public static MetadataMapping Instance { get { return m_oInstance; } }

        /// <summary>
        /// Mappings are added by every bLoad and never removed, so loading a file twice with the
        /// same ids throws on the duplicate.
        /// </summary>
        private SortedList<string, BaseMapping> m_oMappings = new SortedList<string, BaseMapping>();
        public SortedList<string, BaseMapping> Mappings { get { return m_oMappings; } }
     
        private string m_strFileName;
        private bool m_bXmlError = false;

        // Load
        public bool bLoad(string strXmlFile)
        {
            XmlDocument oDoc = new XmlDocument();

            // setup our validation
            XmlReaderSettings xmlSettings = new XmlReaderSettings();

            // Reset before Load so an earlier failed load does not fail this one; the file name is
            // kept for error messages.
            m_bXmlError     = false;
            m_strFileName   = strXmlFile;

            xmlSettings.Schemas.Add(XML_NAMESPACE, XML_SCHEMA);
            // Warnings are not requested here, so unlike the table configuration load only
            // validation errors set m_bXmlError.
            xmlSettings.ValidationType = ValidationType.Schema;
            xmlSettings.ValidationEventHandler += new ValidationEventHandler(ValidationEventHandler);

            XmlReader oReader = XmlReader.Create(m_strFileName, xmlSettings);

            oDoc.Load(oReader);

            // make sure we loaded it okay
            if (m_bXmlError)
            {
                return false;
            }

            // load from XML
            XmlElement oRoot = oDoc.DocumentElement;

            // Only the root's first child is read; its element children are the mappings.
            XmlNode oElementNode = oRoot.ChildNodes[0];
            foreach (XmlNode oNode in oElementNode.ChildNodes)
            {
                BaseMapping mapping = null;

                // Skips comments and other non-element nodes so attribute reads below only meet
                // elements.
                if (oNode.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                // These shared attributes are read before the tag is checked, so any element here,
                // even one with an unknown tag, must carry all of them or an XmlException is
                // thrown.
                string strId         = GetAttributeAsString(oNode, XML_ATTR_ID);
                string strTable      = GetAttributeAsString(oNode, XML_ATTR_TABLE);
                bool bRequired       = GetAttributeAsBool(oNode, XML_ATTR_REQUIRED);
                bool bCopyable       = GetAttributeAsBool(oNode, XML_ATTR_COPYABLE);
                bool bUsePrevious    = GetAttributeAsBool(oNode, XML_ATTR_USE_PREVIOUS);
                string strIxritra    = GetAttributeAsString(oNode, XML_ATTR_IXRITRA_XML);
                string strFgdc       = GetAttributeAsString(oNode, XML_ATTR_FGDC_XML);
                string strIso        = GetAttributeAsString(oNode, XML_ATTR_ISO_XML);

                // value mapping
                if (string.Compare(oNode.Name, XML_TAG_VALUE_MAPPING) == 0)
                {
                    // casting to a base type removes all the attribute_names so pull them all out
                    string strColumn     = GetAttributeAsString(oNode, XML_ATTR_COLUMN);
                    bool bIsIsoCodeList  = GetAttributeAsBool(oNode, XML_ATTR_IS_ISO_CODE_LIST);
                    string strIsoCodeList= GetAttributeAsString(oNode, XML_ATTR_ISO_CODE_LIST);

                    // create the mapping object because we need to pass some parameters into the constructor
                    mapping = new ValueMapping(strId, strTable, strColumn, bRequired, bCopyable, bUsePrevious, strIxritra, strFgdc, strIso, bIsIsoCodeList, strIsoCodeList);
                }
                else if (string.Compare(oNode.Name, XML_TAG_INDEX_MAPPING) == 0)
                {
                    // casting to a base type removes all the attribute_names so pull them all out
                    string strColumn       = GetAttributeAsString(oNode, XML_ATTR_COLUMN);
                    bool bIsIsoCodeList    = GetAttributeAsBool(oNode, XML_ATTR_IS_ISO_CODE_LIST);
                    string strIsoCodeList  = GetAttributeAsString(oNode, XML_ATTR_ISO_CODE_LIST);
                    string strLookupTable  = GetAttributeAsString(oNode, XML_ATTR_LOOKUP_TABLE);
                    string strLookupName   = GetAttributeAsString(oNode, XML_ATTR_LOOKUP_NAME);
                    string strLookupValue  = GetAttributeAsString(oNode, XML_ATTR_LOOKUP_VALUE);
                    
                    mapping = new IndexValueMapping(strId, strTable, strColumn, bRequired, bCopyable, bUsePrevious, strIxritra, strFgdc, strIso, bIsIsoCodeList, strIsoCodeList, strLookupTable, strLookupName, strLookupValue);
                }
                else if (string.Compare(oNode.Name, XML_TAG_PROJECTION_MAPPING) == 0)
                {
                    // casting to a base type removes all the attribute_names so pull them all out
                    string sDatum       = GetAttributeAsString(oNode, XML_ATTR_DATUM);
                    string sMethod      = GetAttributeAsString(oNode, XML_ATTR_METHOD);
                    string sUnit        = GetAttributeAsString(oNode, XML_ATTR_UNIT);
                    string sLocalMetus  = GetAttributeAsString(oNode, XML_ATTR_LOCAL_DATUM);
                    string sMinX        = GetAttributeAsString(oNode, XML_ATTR_MINX);
                    string sMinY        = GetAttributeAsString(oNode, XML_ATTR_MINY);
                    string sMaxX        = GetAttributeAsString(oNode, XML_ATTR_MAXX);
                    string sMaxY        = GetAttributeAsString(oNode, XML_ATTR_MAXY);

                    mapping = new ProjectionMapping(strId, strTable, sDatum, sMethod, sUnit, sLocalMetus, sMinX, sMinY, sMaxX, sMaxY, bRequired, bCopyable, bUsePrevious, strIxritra, strFgdc, strIso);
                }
                else if (string.Compare(oNode.Name, XML_TAG_XML_PROJECTION_MAPPING) == 0)
                {
                    // casting to a base type removes all the attribute_names so pull them all out
                    string strColumn = GetAttributeAsString(oNode, XML_ATTR_COLUMN);
                    string sMinX = GetAttributeAsString(oNode, XML_ATTR_MINX);
                    string sMinY = GetAttributeAsString(oNode, XML_ATTR_MINY);
                    string sMaxX = GetAttributeAsString(oNode, XML_ATTR_MAXX);
                    string sMaxY = GetAttributeAsString(oNode, XML_ATTR_MAXY);

                    mapping = new ProjectionXMLMapping(strId, strTable, strColumn, sMinX, sMinY, sMaxX, sMaxY, bRequired, bCopyable, bUsePrevious, strIxritra, strFgdc, strIso);
                }

                // An element whose tag matches no known mapping kind leaves mapping null and is
                // skipped.
                if  (mapping != null)
                {
                    // Add throws ArgumentException when two mappings share an id.
                    m_oMappings.Add(strId, mapping);
                }
            }

            return true;
        }

        private string GetAttributeAsString(XmlNode mappingElement, string attribute)
        {
            XmlNode xmlAttribute = mappingElement.Attributes.GetNamedItem(attribute);

            // Since it has been validated we know that the attributes are present
            if (xmlAttribute == null)
            {
                // A missing attribute stops the whole load with an exception rather than a false
                // return.
                throw new XmlException(String.Format("Missing attribute {0}", attribute));
            }

            return xmlAttribute.Value;
        }

        private bool GetAttributeAsBool(XmlNode mappingElement, string attribute )
        {
            XmlNode xmlAttribute = mappingElement.Attributes.GetNamedItem(attribute);

            // Since it has been validated we know that the attributes are present
            if (xmlAttribute == null)
            {
                throw new XmlException(String.Format("Missing attribute {0}", attribute));
            }

            // Boolean.Parse accepts only "true" or "false" in any case, so a schema-valid "1" or
            // "0" throws FormatException.
            return Boolean.Parse(xmlAttribute.Value);
        }
    
        // Search functionality
        public BaseMapping Find(string strId)
        {
            // Checked first so an unknown id returns null instead of throwing.
            if (m_oMappings.ContainsKey(strId))
            {
                return m_oMappings[strId];
            }

            return null;
        }

        private void ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            m_bXmlError = true;
            
            // Every reported validation event is written as an error with the file name, line and
            // position, and marks the load as failed.
            Error.Write(errorMessages.INVALID_XML, m_strFileName, e.Message, e.Exception.LineNumber, e.Exception.LinePosition);
        }
    }
}
