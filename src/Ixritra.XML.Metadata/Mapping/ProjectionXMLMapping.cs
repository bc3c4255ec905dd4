using Ixritra.XML;

namespace Ixritra.XML.Metadata.Mapping
{
    /// <summary>
    /// Maps a table through one Column plus four extent columns for the minimum and maximum X and
    /// Y, instead of separate datum, method and unit columns.
    /// </summary>
    public class ProjectionXMLMapping : BaseMapping
    {
        /// <summary>
        /// The class derives from BaseMapping, not ValueMapping, so this Column is its own field. A
        /// check of the form "is ValueMapping" will not match this type.
        /// </summary>
        protected string m_strColumn;
        protected string m_strMinXColumn;
        protected string m_strMinYColumn;
        protected string m_strMaxXColumn;
        protected string m_strMaxYColumn;

        public string Column
        {
            get { return m_strColumn; }
        }

        public string MinXColumn
        {
            get { return m_strMinXColumn; }
        }

        public string MinYColumn
        {
            get { return m_strMinYColumn; }
        }

        public string MaxXColumn
        {
            get { return m_strMaxXColumn; }
        }

        public string MaxYColumn
        {
            get { return m_strMaxYColumn; }
        }

        public ProjectionXMLMapping(string strId, string strTable, string strColumn, string strMinXColumn, string strMinYColumn,
                                    string strMaxXColumn, string strMaxYColumn, bool bRequired, bool bCopyable, bool bUsePrevious,
                                    string strXml, string strFgdcXml, string strIsoXml)
            : base(strId, strTable, bRequired, bCopyable, bUsePrevious, strXml, strFgdcXml, strIsoXml, false, string.Empty)
        {
            m_strColumn = strColumn;
            m_strMinXColumn = strMinXColumn;
            m_strMinYColumn = strMinYColumn;
            m_strMaxXColumn = strMaxXColumn;
            m_strMaxYColumn = strMaxYColumn;
        }
    }
}
