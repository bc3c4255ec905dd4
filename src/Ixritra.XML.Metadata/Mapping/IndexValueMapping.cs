/*
 * Extends a single-column value mapping with three lookup strings: a table, a name and a value.
 * The lookup strings are stored next to the inherited column and exposed read-only.
 */
using Ixritra.XML;

namespace Ixritra.XML.Metadata.Mapping
{
    public class IndexValueMapping : ValueMapping
    {
        protected string m_strLookupTable;
        protected string m_strLookupName;
        protected string m_strLookupValue;

        /// <summary>
        /// The first eleven arguments go to ValueMapping in the same order. Only the last three are
        /// kept here.
        /// </summary>
        public IndexValueMapping(string strId, string strTable, string strColumn, bool bRequired, bool bCopyable, bool bUsePrevious, string strXml, string strFgdcXml, string strIsoXml, bool bIsIsoCodeList, string strIsoCodeList, string strLookupTable, string strLookupName, string strLookupValue)
            : base(strId, strTable, strColumn, bRequired, bCopyable, bUsePrevious, strXml, strFgdcXml, strIsoXml, bIsIsoCodeList, strIsoCodeList)
        {
            m_strLookupTable = strLookupTable;
            m_strLookupName = strLookupName;
            m_strLookupValue = strLookupValue;
        }

        public string LookupTable
        {
            get { return m_strLookupTable; }
        }

        public string LookupName
        {
            get { return m_strLookupName; }
        }

        public string LookupValue
        {
            get { return m_strLookupValue; }
        }
    }
}
