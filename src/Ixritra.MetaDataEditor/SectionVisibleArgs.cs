/*
 * Carries a section name paired with a visibility flag; both are plain settable values, starting
 * as an empty name and false until assigned.
 */
namespace Ixritra.MetaDataEditor
{
    class SectionVisibleArgs
    {
        protected string m_strSection = string.Empty;
        protected bool m_bVisible;

        public string Section
        {
            get { return m_strSection; }
            set { m_strSection = value; }
        }

        public bool Visible
        {
            get { return m_bVisible; }
            set { m_bVisible = value; }
        }

        /// <summary>
        /// Assigns through the properties, so a null name is stored as given.
        /// </summary>
        public SectionVisibleArgs(string strName, bool bVisible)
        {
            this.Section = strName;
            this.Visible = bVisible;
        }

        public SectionVisibleArgs()
        {
        }
    }
}
