/*
 * Holds the shared description of one mapping: an identifier, a table name, the Required, Copyable
 * and UsePrevious flags, three XML strings, and an ISO code list flag with its name. Subclasses
 * add the column details for their kind of mapping. The base class only stores values and reads
 * them back.
 */
using System.Xml;
using System.Xml.Schema;

using Ixritra.XML;

namespace Ixritra.XML.Metadata.Mapping
{
    public abstract class BaseMapping
    {
        /// <summary>
        /// The fields are protected but not readonly, so a subclass can still reassign them after
        /// construction. Outside code sees only the getters.
        /// </summary>
        protected string m_strId;
        protected string m_strTable;
        protected bool m_bRequired;
        protected bool m_bCopyable;
        protected bool m_bUsePrevious;

        protected string m_strXml;
        protected string m_strFgdcXml;
        protected string m_strIsoXml;

        protected bool m_bIsoCodeList;
        protected string m_strIsoCodeList;

        public string Id
        {
            get { return m_strId; }
        }

        public string Table
        {
            get { return m_strTable; }
        }

        public bool Required
        {
            get { return m_bRequired; }
        }

        public bool Copyable
        {
            get { return m_bCopyable; }
        }

        public bool UsePrevious
        {
            get { return m_bUsePrevious; }
        }

        public string Xml
        {
            get { return m_strXml; }
        }

        public string FgdcXml
        {
            get { return m_strFgdcXml; }
        }

        public string ISOXml
        {
            get { return m_strIsoXml; }
        }

        public bool IsISOCodeList
        {
            get { return m_bIsoCodeList; }
        }

        public string ISOCodeList
        {
            get { return m_strIsoCodeList; }
        }

        /// <summary>
        /// Copies each argument into its field exactly as given, with no checks. A null or empty
        /// string is stored as is, and a getter later returns it unchanged.
        /// </summary>
        public BaseMapping(string strId, string strTable, bool bRequired, bool bCopyable, bool bUsePrevious, string strXml, string strFgdcXml, string strIsoXml, bool bIsIsoCodeList, string strIsoCodeList)
        {
            m_strId = strId;
            m_strTable = strTable;
            m_bRequired = bRequired;
            m_bCopyable = bCopyable;
            m_bUsePrevious = bUsePrevious;

            m_strXml = strXml;
            m_strFgdcXml = strFgdcXml;
            m_strIsoXml = strIsoXml;

            // These two values are independent, so the flag can be false while a code list name is
            // still stored, or the reverse.
            m_bIsoCodeList = bIsIsoCodeList;
            m_strIsoCodeList = strIsoCodeList;
        }
    }
}
