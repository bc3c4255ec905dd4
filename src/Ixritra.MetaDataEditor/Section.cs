// A named section of the metadata wizard (for Template, SingleDataset, PageController) holding its
// pages (id and title) and its sub-sections.
using System.Collections.Generic;

namespace Ixritra.MetaDataEditor
{
    public class Section
    {
        /// <summary>
        /// The id and name lists run in parallel, and index i in both describes the same page.
        /// AddPage is the only method here that fills them, and it keeps them aligned.
        /// </summary>
        protected List<string> m_oPageIds = new List<string>();
        protected List<string> m_oPageNames = new List<string>();

        public Section(string strName)
        {
            Name = strName;
            Visible = true;
            // Sub-sections start empty; callers add to this list directly because only the setter
            // is private.
            Sections = new List<Section>();
        }

        public string Name { get; private set; }

        public bool Visible { get; set; }

        public Section Parent { get; private set; }

        public List<Section> Sections { get; private set; }

        public void AddPage(string strPageId, string strPageName)
        {
            m_oPageIds.Add(strPageId);
            m_oPageNames.Add(strPageName);
        }

        public int NumberOfPages()
        {
            return m_oPageIds.Count;
        }

        /// <summary>
        /// Valid indexes run from 0 to NumberOfPages() - 1; anything else makes the list indexer
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        public string GetPage(int iPage)
        {
            return m_oPageIds[iPage];
        }

        public string GetPageName(int iPage)
        {
            return m_oPageNames[iPage];
        }
    }
}
