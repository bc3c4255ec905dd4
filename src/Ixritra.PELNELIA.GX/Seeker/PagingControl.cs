/*
 * A pager for a result list with five numbered links between previous and next arrows. It tracks
 * the current page, total pages and total results. Each click changes currentPage, passes the
 * matching row offset to the attached ResultListView's PopulateDatasets through a thread-pool
 * queue, and then relabels the links. Init with a count starts at page 1. Init without a count
 * uses MAXIMUM_TOTAL_PAGES, and Update keeps the current page. Setup hides everything when there
 * are no pages. Otherwise UpdatePageReferences picks the window of page numbers, UpdateAppearance
 * sets fonts and positions by digit count, and ShiftLinks slides the visible links to the right.
 */
using Ixritra.GX.Controls.Helpers;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;

namespace Ixritra.PELNELIA.GX.Seeker
{
    [TranslationAttribute("core", "GX/Seeker")]
    public partial class PagingControl : Ixritra.GX.Controls.Helpers.TranslateUserControl
    {
        /// <summary>
        /// Page count used by the parameterless Init when the result total is unknown.
        /// </summary>
        internal const int MAXIMUM_TOTAL_PAGES = 1000000;
        /// <summary>
        /// Size of the page-number window. The window arithmetic in UpdatePageReferences uses it
        /// with the five links holderLink1 to holderLink5.
        /// </summary>
        internal const int NUMBER_OF_PAGE_LINKS = 5;
        /// <summary>
        /// Rows per page, used both for the row offset and for the page count. For example, 46
        /// results give 2 pages and 47 give 3.
        /// </summary>
        internal const int NUMBER_OF_RESULTS_PER_PAGE = 23;

        internal PagingControl()
        {
            // The designer call creates the link labels, so it must run before the handlers below
            // are attached.
            InitializeComponent();
            TranslateControls();

            previousPageLink.LinkClicked += previousPageLink_LinkClicked;
            // All five numbered links share one handler, which reads the target page from the
            // clicked label's text.
            holderLink1.LinkClicked += link_LinkClicked;
            holderLink2.LinkClicked += link_LinkClicked;
            holderLink3.LinkClicked += link_LinkClicked;
            holderLink4.LinkClicked += link_LinkClicked;
            holderLink5.LinkClicked += link_LinkClicked;
            nextPageLink.LinkClicked += nextPageLink_LinkClicked;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                if( oneDigitFont != null )
                {
                    oneDigitFont.Dispose();
                }
                if (twoDigitFont != null)
                {
                    twoDigitFont.Dispose();
                }
                if (threeDigitFont != null)
                {
                    threeDigitFont.Dispose();
                }
                if (fourDigitFont != null)
                {
                    fourDigitFont.Dispose();
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Until this is set, clicks still move and relabel the links but load no rows.
        /// </summary>
        internal void SetListViewController( ResultListView listView )
        {
            this.listView = listView;
        }

        private ResultListView listView = null;
        /// <summary>
        /// Page numbers are 1-based. Update can leave this at 0 when the result count is zero.
        /// </summary>
        private int currentPage = 1;
        /// <summary>
        /// Zero means nothing to show, and Setup then hides every child control.
        /// </summary>
        private int totalPages = 0;
        private int totalResults = 0;


        public int CurrentPage
        {
            get { return currentPage; }
        }

        public int TotalPages
        {
            get { return totalPages; }
        }

        public int TotalResults
        {
            get { return totalResults; }
        }


        //RESIZING AND REPOSITIONING
        //----------------------------------------------------------------------------------------------------
        private bool resizeAndRePositionLinkTextsToFit = true;

        #region hard coded display parameters
        //These are all the hard coded yucky magic-numbery display parameters that tend to go along with using a graphical ui builder

        private Font oneDigitFont = new Font( _n("Microsoft Sans Serif"), 8.25f );
        /// <summary>
        /// Each group spaces the five links 24 pixels apart. Wider numbers start further left (33,
        /// 30, 28) so the row stays between the previous arrow at 16 and the next arrow at 148.
        /// </summary>
        private Point oneDigitHolderLink1Location = new Point( 33, 0 );
        private Point oneDigitHolderLink2Location = new Point( 57, 0 );
        private Point oneDigitHolderLink3Location = new Point( 81, 0 );
        private Point oneDigitHolderLink4Location = new Point( 105, 0 );
        private Point oneDigitHolderLink5Location = new Point( 129, 0 );

        private Font twoDigitFont = new Font( _n("Microsoft Sans Serif"), 8.25f );
        private Point twoDigitHolderLink1Location = new Point( 30, 0 );
        private Point twoDigitHolderLink2Location = new Point( 54, 0 );
        private Point twoDigitHolderLink3Location = new Point( 78, 0 );
        private Point twoDigitHolderLink4Location = new Point( 102, 0 );
        private Point twoDigitHolderLink5Location = new Point( 126, 0 );

        private Font threeDigitFont = new Font( _n("Microsoft Sans Serif"), 8.25f );
        private Point threeDigitHolderLink1Location = new Point( 28, 0 );
        private Point threeDigitHolderLink2Location = new Point( 52, 0 );
        private Point threeDigitHolderLink3Location = new Point( 76, 0 );
        private Point threeDigitHolderLink4Location = new Point( 100, 0 );
        private Point threeDigitHolderLink5Location = new Point( 124, 0 );

        /// <summary>
        /// The group for four or more digits reuses the three-digit positions and shrinks the font
        /// to 6.25 points instead.
        /// </summary>
        private Font fourDigitFont = new Font( _n("Microsoft Sans Serif"), 6.25f );
        private Point fourDigitHolderLink1Location = new Point( 28, 0 );
        private Point fourDigitHolderLink2Location = new Point( 52, 0 );
        private Point fourDigitHolderLink3Location = new Point( 76, 0 );
        private Point fourDigitHolderLink4Location = new Point( 100, 0 );
        private Point fourDigitHolderLink5Location = new Point( 124, 0 );

        private Point previousPageLinkLocation = new Point( 16, 0 );

        private Point nextPageLinkLocation = new Point( 148, 0 );
        #endregion


        private void previousPageLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The previous link is hidden on page 1 by UpdatePageReferences, so this decrement is
            // reached from pages above 1.
            currentPage--;
            // Rows are requested first. The links are then relabelled from the same updated
            // currentPage.
            UpdateListView();
            UpdatePageReferences();
        }

        private void nextPageLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            currentPage++;
            UpdateListView();
            UpdatePageReferences();
        }

        private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel linkLabel = sender as LinkLabel;
            // TryParse writes straight into currentPage and sets it to 0 if the label text is not
            // a number.
            int.TryParse(linkLabel.Text, out currentPage);

            UpdateListView();
            UpdatePageReferences();
        }

        private void UpdateListView()
        {
            if( listView == null )
                return;

            // Converts the 1-based page to a row offset. For example, page 3 gives (3 - 1) * 23 =
            // 46.
            int offset = (currentPage - 1) * NUMBER_OF_RESULTS_PER_PAGE;

            // The offset is passed as a string because WaitCallback takes a single object
            // argument.
            DelegateWorkToThreadPool.QueueWorkItem( new WaitCallback( listView.PopulateDatasets ), offset.ToString() );
        }

        private void UpdatePageReferences()
        {
            // The window starts two pages before the current one, clamped to 1, so the current
            // page sits in the middle link when it can. For example, page 7 of 20 shows 5 to 9.
            int previousPage = currentPage - 2;
            if (previousPage <= 0)
            {
                previousPage = 1;
            }

            // The window end is capped at totalPages, and the start is then pulled back so five
            // links still show.
            int maxPage = previousPage + NUMBER_OF_PAGE_LINKS - 1;
            if (maxPage > totalPages)
            {
                maxPage = totalPages;

                //filling the gap when we do not have enough pages to fill the 5-link max.
                if (maxPage >= NUMBER_OF_PAGE_LINKS)
                {
                    // Example: page 19 of 20 gives start 17 and end 21. The end is capped to 20
                    // and the start moves to 16, so the links show 16 to 20.
                    previousPage = maxPage - NUMBER_OF_PAGE_LINKS + 1;
                }
                else if (maxPage == NUMBER_OF_PAGE_LINKS - 1)
                {
                    // Exactly four pages: on page 4 the start is 2 and the end 6, capped to 4, so
                    // the start becomes 4 - 5 + 2 = 1 and the links show 1 to 4. With three pages
                    // or fewer the start is already 1.
                    previousPage = maxPage - NUMBER_OF_PAGE_LINKS + 2;
                }
            }


            // Link 1 always shows the window start and is never hidden here. The current page's
            // link is disabled so it cannot be clicked again.
            int linkPage = previousPage;
            holderLink1.Text = linkPage.ToString();
            holderLink1.Enabled = true;
            holderLink1.Font = new Font(holderLink1.Font, FontStyle.Regular);
            if (currentPage == linkPage)
            {
                holderLink1.Enabled = false;
                holderLink1.Font = new Font(holderLink1.Font, FontStyle.Bold);
            }
            ++linkPage;
            // Links 2 to 5 follow the same pattern: each is shown only while linkPage <= maxPage,
            // so a short window hides links from the right end.
            if (linkPage <= maxPage)
            {
                holderLink2.Text = linkPage.ToString();
                holderLink2.Enabled = true;
                holderLink2.Visible = true;
                holderLink2.Font = new Font(holderLink2.Font, FontStyle.Regular);
                if (currentPage == linkPage)
                {
                    holderLink2.Enabled = false;
                    holderLink2.Font = new Font(holderLink2.Font, FontStyle.Bold);
                }
                ++linkPage;
            }
            else
            {
                holderLink2.Visible = false;
            }
            if (linkPage <= maxPage)
            {
                holderLink3.Text = linkPage.ToString();
                holderLink3.Enabled = true;
                holderLink3.Visible = true;
                holderLink3.Font = new Font(holderLink3.Font, FontStyle.Regular);
                if (currentPage == linkPage)
                {
                    holderLink3.Enabled = false;
                    holderLink3.Font = new Font(holderLink3.Font, FontStyle.Bold);
                }
                ++linkPage;
            }
            else
            {
                holderLink3.Visible = false;
            }
            if (linkPage <= maxPage)
            {
                holderLink4.Text = linkPage.ToString();
                holderLink4.Enabled = true;
                holderLink4.Visible = true;
                holderLink4.Font = new Font(holderLink4.Font, FontStyle.Regular);
                if (currentPage == linkPage)
                {
                    holderLink4.Enabled = false;
                    holderLink4.Font = new Font(holderLink4.Font, FontStyle.Bold);
                }
                ++linkPage;
            }
            else
            {
                holderLink4.Visible = false;
            }
            if (linkPage <= maxPage)
            {
                holderLink5.Text = linkPage.ToString();
                holderLink5.Enabled = true;
                holderLink5.Visible = true;
                holderLink5.Font = new Font(holderLink5.Font, FontStyle.Regular);
                if (currentPage == linkPage)
                {
                    holderLink5.Enabled = false;
                    holderLink5.Font = new Font(holderLink5.Font, FontStyle.Bold);
                }
                ++linkPage;
            }
            else
            {
                holderLink5.Visible = false;
            }

            nextPageLink.Visible = true;
            // After the capping above, currentPage can equal maxPage only at the last page, so
            // next is hidden there.
            if (currentPage == maxPage)
            {
                nextPageLink.Visible = false;
            }
            previousPageLink.Visible = true;
            if (currentPage == 1)
            {
                previousPageLink.Visible = false;
            }

            // This runs after the texts are set because the layout choice depends on holderLink5's
            // text length.
            UpdateAppearance();
        }

        public void Init( int numTotalResults )
        {
            // Every control is made visible again because an earlier Setup with zero pages may
            // have hidden them all. UpdatePageReferences toggles only links 2 to 5 and the arrows.
            foreach (Control control in Controls)
            {
                control.Visible = true;
            }

            // Ceiling division. For example, 23 results give 1 page, 24 give 2, and 0 gives 0, so
            // Setup then hides the controls.
            if (numTotalResults % NUMBER_OF_RESULTS_PER_PAGE == 0)
            {
                totalPages = numTotalResults / NUMBER_OF_RESULTS_PER_PAGE;
            }
            else
            {
                totalPages = (numTotalResults / NUMBER_OF_RESULTS_PER_PAGE) + 1;
            }
            totalResults = numTotalResults;

            HandleFirstPage();
        }

        /// <summary>
        /// Used when the result total is unknown. totalResults is left as it was, and paging runs
        /// up to MAXIMUM_TOTAL_PAGES.
        /// </summary>
        public void Init()
        {
            foreach (Control control in Controls)
            {
                control.Visible = true;
            }

            totalPages = MAXIMUM_TOTAL_PAGES;

            HandleFirstPage();
        }

        /// <summary>
        /// Unlike Init, this keeps the current page, cutting it back to the new last page if the
        /// count shrank. With zero results, currentPage becomes 0 and the controls are hidden; it is
        /// raised to page 1 when results come back.
        /// </summary>
        public void Update( int numTotalResults )
        {
            foreach (Control control in Controls)
            {
                control.Visible = true;
            }

            if (numTotalResults % NUMBER_OF_RESULTS_PER_PAGE == 0)
            {
                totalPages = numTotalResults / NUMBER_OF_RESULTS_PER_PAGE;
            }
            else
            {
                totalPages = (numTotalResults / NUMBER_OF_RESULTS_PER_PAGE) + 1;
            }
            totalResults = numTotalResults;

            // Example: on page 5, when the results shrink to 50 (3 pages), currentPage drops to 3.
            if (currentPage > totalPages)
            {
                currentPage = totalPages;
            }
            if (currentPage < 1 && totalPages > 0)
            {
                currentPage = 1;
            }

            Setup();
        }

        private void HandleFirstPage()
        {
            currentPage = 1;

            Setup();
        }

        private void Setup()
        {
            // UpdatePageReferences already ends with UpdateAppearance, so the layout is applied
            // twice on this path.
            if (totalPages > 0)
            {
                UpdatePageReferences();
                UpdateAppearance();
            }
            else
            {
                //We have nothing to show, so hide all the links and stuff.
                foreach (Control control in Controls)
                {
                    control.Visible = false;
                }
            }
        }

        /// <summary>
        /// The digit group is picked by holderLink5's text length. For example, a window of 998 to
        /// 1002 gives "1002", four digits, so the 6.25-point layout is used.
        /// </summary>
        public void UpdateAppearance()
        {
            // Both arrows and, below, all numbered links are reset to fixed positions on each
            // call. This lets ShiftLinks add its offsets from the same base every time.
            previousPageLink.Location = previousPageLinkLocation;
            nextPageLink.Location = nextPageLinkLocation;


            if (resizeAndRePositionLinkTextsToFit)
            {
                if (holderLink5.Text.Length >= 4)
                {
                    holderLink1.Font = fourDigitFont;
                    holderLink2.Font = fourDigitFont;
                    holderLink3.Font = fourDigitFont;
                    holderLink4.Font = fourDigitFont;
                    holderLink5.Font = fourDigitFont;

                    holderLink1.Location = fourDigitHolderLink1Location;
                    holderLink2.Location = fourDigitHolderLink2Location;
                    holderLink3.Location = fourDigitHolderLink3Location;
                    holderLink4.Location = fourDigitHolderLink4Location;
                    holderLink5.Location = fourDigitHolderLink5Location;
                }
                else if (holderLink5.Text.Length == 3)
                {
                    holderLink1.Font = threeDigitFont;
                    holderLink2.Font = threeDigitFont;
                    holderLink3.Font = threeDigitFont;
                    holderLink4.Font = threeDigitFont;
                    holderLink5.Font = threeDigitFont;

                    holderLink1.Location = threeDigitHolderLink1Location;
                    holderLink2.Location = threeDigitHolderLink2Location;
                    holderLink3.Location = threeDigitHolderLink3Location;
                    holderLink4.Location = threeDigitHolderLink4Location;
                    holderLink5.Location = threeDigitHolderLink5Location;
                }
                else if (holderLink5.Text.Length == 2)
                {
                    holderLink1.Font = twoDigitFont;
                    holderLink2.Font = twoDigitFont;
                    holderLink3.Font = twoDigitFont;
                    holderLink4.Font = twoDigitFont;
                    holderLink5.Font = twoDigitFont;

                    holderLink1.Location = twoDigitHolderLink1Location;
                    holderLink2.Location = twoDigitHolderLink2Location;
                    holderLink3.Location = twoDigitHolderLink3Location;
                    holderLink4.Location = twoDigitHolderLink4Location;
                    holderLink5.Location = twoDigitHolderLink5Location;
                }
                else
                {
                    holderLink1.Font = oneDigitFont;
                    holderLink2.Font = oneDigitFont;
                    holderLink3.Font = oneDigitFont;
                    holderLink4.Font = oneDigitFont;
                    holderLink5.Font = oneDigitFont;
                
                    holderLink1.Location = oneDigitHolderLink1Location;
                    holderLink2.Location = oneDigitHolderLink2Location;
                    holderLink3.Location = oneDigitHolderLink3Location;
                    holderLink4.Location = oneDigitHolderLink4Location;
                    holderLink5.Location = oneDigitHolderLink5Location;
                }
            }
            else
            {
                holderLink1.Font = oneDigitFont;
                holderLink2.Font = oneDigitFont;
                holderLink3.Font = oneDigitFont;
                holderLink4.Font = oneDigitFont;
                holderLink5.Font = oneDigitFont;

                holderLink1.Location = oneDigitHolderLink1Location;
                holderLink2.Location = oneDigitHolderLink2Location;
                holderLink3.Location = oneDigitHolderLink3Location;
                holderLink4.Location = oneDigitHolderLink4Location;
                holderLink5.Location = oneDigitHolderLink5Location;
            }


            ShiftLinks();
        }

        /// <summary>
        /// Moves the rightmost visible numbered link to a target x and shifts every link to its
        /// left, plus the previous arrow, by the same delta, keeping their spacing. For example, in
        /// the two-digit layout with links 1 to 3 visible and next visible, the target is 126 and
        /// the delta is 126 - 78 = 48. Links 1 to 3 then sit at 78, 102 and 126, and previous at
        /// 64.
        /// </summary>
        private void ShiftLinks()
        {
            // When next is hidden, the row moves right into next's slot at its left edge. When
            // next is visible, the target is holderLink5's slot.
            int position = nextPageLink.Left;
            if (nextPageLink.Visible)
            {
                position = holderLink5.Left;
            }

            // The nested checks find the rightmost visible numbered link. If none is visible,
            // nothing moves.
            if (!holderLink5.Visible)
            {
                if (!holderLink4.Visible)
                {
                    if (!holderLink3.Visible)
                    {
                        if (!holderLink2.Visible)
                        {
                            if (holderLink1.Visible)
                            {
                                int delta = position - holderLink1.Left;

                                holderLink1.Left = position;
                                previousPageLink.Left += delta;
                            }
                        }
                        else
                        {
                            int delta = position - holderLink2.Left;

                            holderLink2.Left = position;
                            holderLink1.Left += delta;
                            previousPageLink.Left += delta;
                        }
                    }
                    else
                    {
                        int delta = position - holderLink3.Left;

                        holderLink3.Left = position;
                        holderLink2.Left += delta;
                        holderLink1.Left += delta;
                        previousPageLink.Left += delta;
                    }
                }
                else
                {
                    int delta = position - holderLink4.Left;

                    holderLink4.Left = position;
                    holderLink3.Left += delta;
                    holderLink2.Left += delta;
                    holderLink1.Left += delta;
                    previousPageLink.Left += delta;
                }
            }
            else
            {
                // With all five visible and next hidden, the delta is 148 minus holderLink5's
                // left. In the two-digit layout that is 148 - 126 = 22.
                int delta = position - holderLink5.Left;

                holderLink5.Left = position;
                holderLink4.Left += delta;
                holderLink3.Left += delta;
                holderLink2.Left += delta;
                holderLink1.Left += delta;
                previousPageLink.Left += delta;
            }
        }

        //---------------------------------------------------------------------------------------------
    }
}
