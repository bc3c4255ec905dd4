/*
 * Adds one column name to the base mapping. IndexValueMapping builds on this type.
 */
namespace Ixritra.XML.Metadata.Mapping
{
    public class ValueMapping : BaseMapping
    {
        protected string m_strColumn;

        public string Column
        {
            get { return m_strColumn; }
        }

        /// <summary>
        /// The column argument sits third, but it is not passed to the base. Every other argument
        /// is forwarded in order.
        /// </summary>
        public ValueMapping(string strId, string strTable, string strColumn, bool bRequired, bool bCopyable, bool bUsePrevious, string strXml, string strFgdcXml, string strIsoXml, bool bIsIsoCodeList, string strIsoCodeList)
            : base(strId, strTable, bRequired, bCopyable, bUsePrevious, strXml, strFgdcXml, strIsoXml, bIsIsoCodeList, strIsoCodeList)
        {
            m_strColumn = strColumn;
        }
    }
}
