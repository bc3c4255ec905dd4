/*
 * Describes a projection mapping against one table. It names separate columns for datum, method,
 * unit and local datum, plus four columns for the minimum and maximum X and Y of an extent. It
 * does not support an ISO code list.
 */
namespace Ixritra.XML.Metadata.Mapping
{
    public class ProjectionMapping : BaseMapping
    {
        /// <summary>
        /// These hold column names, not values. They are stored as given and can be null or empty
        /// if the caller passes that.
        /// </summary>
        protected string m_strDatumColumn;
        protected string m_strMethodColumn;
        protected string m_strUnitColumn;
        protected string m_strLocalDatumColumn;
        protected string m_strMinXColumn;
        protected string m_strMinYColumn;
        protected string m_strMaxXColumn;
        protected string m_strMaxYColumn;

        public string DatumColumn
        {
            get { return m_strDatumColumn; }
        }

        public string MethodColumn
        {
            get { return m_strMethodColumn; }
        }

        public string UnitColumn
        {
            get { return m_strUnitColumn; }
        }

        public string LocalDatumColumn
        {
            get { return m_strLocalDatumColumn; }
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

        /// <summary>
        /// The column names come before the flags here, while the base takes the flags right after
        /// the table. All of these are strings, so swapping two positional arguments compiles but
        /// silently maps the wrong columns. The base always receives false and string.Empty, so
        /// IsISOCodeList is false for every instance.
        /// </summary>
        public ProjectionMapping(string strId, string strTable,string strDatumColumn, string strMethodColumn, string strUnitColumn, 
                                    string strLocalDatumColumn, string strMinXColumn, string strMinYColumn, 
                                    string strMaxXColumn, string strMaxYColumn, bool bRequired, bool bCopyable, bool bUsePrevious,
                                    string strXml, string strFgdcXml, string strIsoXml)
            : base(strId, strTable, bRequired, bCopyable, bUsePrevious, strXml, strFgdcXml, strIsoXml, false, string.Empty)
        {
            m_strDatumColumn = strDatumColumn;
            m_strMethodColumn = strMethodColumn;
            m_strUnitColumn = strUnitColumn;
            m_strLocalDatumColumn = strLocalDatumColumn;
            m_strMinXColumn = strMinXColumn;
            m_strMinYColumn = strMinYColumn;
            m_strMaxXColumn = strMaxXColumn;
            m_strMaxYColumn = strMaxYColumn;
        }
    }
}
