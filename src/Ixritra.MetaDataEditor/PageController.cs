using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;

using Ixritra.MetaDataEditor.Template;

namespace Ixritra.MetaDataEditor
{
    /// <summary>
    /// Manages the current page displayed and
    /// the section with which it is associated. Also, knows how to move forward
    /// and backwards based on hiding and displaying pages and sections.
    /// </summary>
    class PageController
    {
        /// <summary>
        /// The current position is a section together with a page index inside it. Both stay unset
        /// until bSetPage succeeds.
        /// </summary>
        protected Section m_oCurSection;
        protected int m_iCurPage;

        /// <summary>
        /// Initializes a new instance of the <see cref="PageController"/> class.
        /// </summary>
        public PageController()
        {
        }

        /// <summary>
        /// Determines whether the current dataset is valid.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this [is single dataset valid]; otherwise, <c>false</c>.
        /// </returns>
        public bool bIsSingleDatasetValid()
        {
            SingleDataset oSingleDataset = SingleDataset.Instance;
            return oSingleDataset.Valid;
        }

        /// <summary>
        /// Gets the currently displayed page.
        /// </summary>
        /// <returns>The page that is currently to be displayed. Returns
        /// null if no page against which to check valitidy.</returns>
        public string GetPage()
        {
            if (m_oCurSection == null)
            {
                return null;
            }
            // This assumes that m_iCurPage is within the range of m_oCurSection's pages.
            return m_oCurSection.GetPage(m_iCurPage);
        }

        /// <summary>
        /// Gets the currently displayed page name.
        /// </summary>
        /// <returns>The page name that is currently to be displayed. Returns
        /// null if no page name against which to check valitidy.</returns>
        public string GetPageName()
        {
            if (m_oCurSection == null)
            {
                return null;
            }
            return m_oCurSection.GetPageName(m_iCurPage);
        }

        /// <summary>
        /// Gets the visible page list.
        /// </summary>
        /// <param name="oPageIds">The page ids.</param>
        /// <param name="oPageNames">The page names.</param>
        public void GetVisiblePageList(out IList<string> oPageIds,
                                out IList<string> oPageNames)
        {
            Section oSection = null;

            oPageIds = new List<string>();
            oPageNames = new List<string>();

            // Pages are listed depth-first from the base section. A section's own pages come
            // before its subsections.
            oSection = SingleDataset.Instance.BaseSection;
            if (oSection != null)
            {
                GetPages(oPageIds, oPageNames, oSection, true);
            }
        }

        /// <summary>
        /// Gets the page list.
        /// </summary>
        /// <param name="oPageIds">The was page ids.</param>
        /// <param name="oPageNames">The was page names.</param>
        public void GetPageList(out IList<string> oPageIds,
                                 out IList<string> oPageNames)
        {
            Section oSection = null;

            oPageIds = new List<string>();
            oPageNames = new List<string>();

            oSection = SingleDataset.Instance.BaseSection;
            if (oSection != null)
            {
                GetPages(oPageIds, oPageNames, oSection, false);
            }
        }

        /// <summary>
        /// See if on first page.
        /// </summary>
        /// <returns>True if first page, false otherwise.</returns>
        public bool bIsFirstPage()
        {
            //check if first index and first section
            if (m_oCurSection == 
                SingleDataset.Instance.BaseSection &&
                m_iCurPage == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// See if on last page.
        /// </summary>
        /// <returns>True if last page, false otherwise.</returns>
        public bool bIsLastPage()
        {
            //still pages on current section?
            if (m_iCurPage != m_oCurSection.NumberOfPages() - 1)
            {
                return false;
            }

            //no sub sections than probably the last
            if (m_oCurSection.Sections.Count == 0)
            {
                return true;
            }

            //otherwise, make sure current section is the last visible one
            bool bFound = true;
            foreach (Section oSub in m_oCurSection.Sections)
            {
                if (oSub.Visible)
                {
                    bFound = false;
                }
            }

            return bFound;
        }

        /// <summary>
        /// Goes to the next page.
        /// </summary>
        public void Next()
        {
            //still pages in the current section?
            if (m_iCurPage != m_oCurSection.NumberOfPages() - 1)
            {
                m_iCurPage++;
                return;
            }

            //otherwise, check if there are subsections associated with 
            //current section
            Section oSubSection = null;
            //Find first visible subsection
            foreach (Section oSub in m_oCurSection.Sections)
            {
                if (oSub.Visible)
                {
                    oSubSection = oSub;
                    break;
                }
            }
            //do the move and start with the first page
            if (oSubSection != null)
            {
                m_oCurSection = oSubSection;
                m_iCurPage = 0;
            }
        }

        /// <summary>
        /// Goes to the previous page.
        /// </summary>
        public void Previous()
        {
            //more pages on same section?
            if (m_iCurPage != 0)
            {
                m_iCurPage--;
                return;
            }

            //no, then check if there is a parent section
            if (m_oCurSection.Parent != null)
            {
                m_oCurSection = m_oCurSection.Parent;
                //go to last page
                m_iCurPage = m_oCurSection.NumberOfPages() - 1;
            }
        }

        /// <summary>
        /// Displays a page based on the id. Does not check hidden status.
        /// </summary>
        /// <param name="strPageId">The page to display.</param>
        /// <returns>True if the page id was found, false otherwise.</returns>
        public bool bSetPage(string strPageId)
        {
            Section oSection = null;
            int iPageIndex;

            oSection = SingleDataset.Instance.BaseSection;

            // bFindPage changes oSection to the section that holds the page. The position is set
            // only if the page is found.
            if (bFindPage(strPageId, ref oSection, out iPageIndex))
            {
                m_oCurSection = oSection;
                m_iCurPage = iPageIndex;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the section visibility.
        /// </summary>
        /// <param name="oSections">The sorted section list with the names
        /// of sections and the visible status.</param>
        public void SetSectionVisibility(SortedList<string, bool> oSections)
        {
            // Only the sections below the current one are updated. The current section's own
            // visibility is left as it is.
            SetSectionVisibility(m_oCurSection, oSections);
        }

        /// <summary>
        /// Loads the table.
        /// </summary>
        /// <param name="strName">Name of the STR.</param>
        /// <returns>A populated table.</returns>
        public static DataTable LoadTable(string strName)
        {
            DataTable oTable = null;
            XmlDocument oDocument = null;
            XmlNode oParent = null;
            bool bFirstTime = true;

            oDocument = new XmlDocument();
            // Setting XmlResolver to null stops DTDs and external entities from being fetched
            // while the file loads.
            oDocument.XmlResolver = null;
            oDocument.Load(strName);
            oParent = oDocument.DocumentElement;

            oTable = new DataTable();
            //add the columns dynamically
            foreach (XmlNode oNode in oParent.ChildNodes)
            {
                // The attributes of the first child set the columns. A later row with an attribute
                // name not in that set throws in the row indexer.
                if (bFirstTime)
                {
                    foreach (XmlAttribute oAttr in oNode.Attributes)
                    {
                        DataColumn oColumn = new DataColumn(oAttr.Name, 
                                                System.Type.GetType("System.String"));
                        // Read-only applies only after a row is added, so filling the new row here
                        // is still allowed.
                        oColumn.ReadOnly = true;
                        oTable.Columns.Add(oColumn);
                    }
                    bFirstTime = false;
                }
                //add the rows dynamically
                DataRow oRow = oTable.NewRow();
                foreach (XmlAttribute oAttr in oNode.Attributes)
                {
                    oRow[oAttr.Name] = oAttr.Value;
                }
                oTable.Rows.Add(oRow);
            }
            return oTable;
        }

        /// <summary>
        /// Gets the page_list.
        /// </summary>
        /// <param name="oPageIds">The was page ids.</param>
        /// <param name="oPageNames">The was page names.</param>
        /// <param name="oSection">The o section.</param>
        /// <param name="bOnlyVisible">if set to <c>true</c> [b only visible].</param>
        protected void GetPages(IList<string> oPageIds, 
                                IList<string> oPageNames,
                                Section oSection,
                                bool bOnlyVisible)
        {
            for (int i = 0; i < oSection.NumberOfPages(); i++)
            {
                oPageIds.Add(oSection.GetPage(i));
                oPageNames.Add(oSection.GetPageName(i));
            }
            foreach (Section oSub in oSection.Sections)
            {
                // If a section is hidden, all of its subsections are left out, whatever their own
                // visibility.
                if (!bOnlyVisible || oSub.Visible)
                {
                    GetPages(oPageIds, oPageNames, oSub, bOnlyVisible);
                }
            }
        }

        /// <summary>
        /// Finds the page.
        /// </summary>
        /// <param name="strPageId">The page id.</param>
        /// <param name="oSection">The section the page is found on.</param>
        /// <param name="iPageIndex">The page index on the section.</param>
        /// <returns>True if found, false otherwise.</returns>
        protected bool bFindPage(string strPageId, 
                                ref Section oSection,
                                out int iPageIndex)
        {
            iPageIndex = -1;
            // A section's own pages are searched before its subsections, and the first match in
            // depth-first order wins.
            for (int i = 0; i < oSection.NumberOfPages(); i++)
            {
                if (strPageId == oSection.GetPage(i))
                {
                    iPageIndex = i;
                    return true;
                }
            }
            for (int i = 0; i < oSection.Sections.Count; i++)
            {
                Section oSub = oSection.Sections[i];
                if (bFindPage(strPageId, ref oSub, out iPageIndex))
                {
                    oSection = oSub;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sets the visibility for the section and below to the value
        /// of bVisible.
        /// </summary>
        /// <param name="oSection">The current sectiom</param>
        /// <param name="bVisible">if set to <c>true</c> [b visible].</param>
        protected void SetVisibility(Section oSection, bool bVisible)
        {
            // The value is set on the whole subtree, so later changes to a child's visibility can
            // override it.
            oSection.Visible = bVisible;

            //and all child sections
            foreach (Section oSub in oSection.Sections)
            {
                SetVisibility(oSub, bVisible);
            }
        }

        /// <summary>
        /// Sets the section visibility.
        /// </summary>
        /// <param name="oCurSection">The current section.</param>
        /// <param name="oSections">The sorted section list with the names
        /// of sections and the visible status.</param>
        protected void SetSectionVisibility(Section oCurSection,
                                        SortedList<string, bool> oSections)
        {
            if (oCurSection == null)
            {
                return;
            }

            foreach (Section oSub in oCurSection.Sections)
            {
                // A section whose name is not in the list keeps its current visibility, but its
                // children are still visited.
                if (oSections.ContainsKey(oSub.Name))
                {
                    oSub.Visible = oSections[oSub.Name];
                }
                SetSectionVisibility(oSub, oSections);
            }
        }
    }
}
