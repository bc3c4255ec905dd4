/*
 * A WinForms paging strip that shows previous and next links around at most five numbered page
 * links, kept as a window around the current page. Init or Update sets the page count and then
 * calls Setup, which either lays the links out or hides every child control when there are no
 * pages. Each click changes currentPage, runs UpdatePageReferences (which ends in UpdateAppearance
 * and then ShiftLinks), and then asks the buddy ResultsPageControl to refresh.
 * BuddyResultsPageControl must be set before the first click, because the refresh step
 * dereferences it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Seeker
{
	/// <summary>
	/// Holds the paging state (currentPage, totalPages, totalResults) and the fixed fonts and
	/// positions used to lay the links out.
	/// </summary>
	[Translation("core", "GX/Seeker")]
	public class PagingControl : TranslateUserControl
	{
		#region Constructors

		public PagingControl()
		{
			this.InitializeComponent();
			// Runs after InitializeComponent so that the child links already exist when their
			// texts are translated.
			this.TranslateControls();

			this.previousPageLink.LinkClicked += new LinkLabelLinkClickedEventHandler(previousPageLink_LinkClicked);
			// All five numbered links share one handler, which reads the target page back from the
			// clicked link's text.
			this.holderLink1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.link_LinkClicked);
			this.holderLink2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.link_LinkClicked);
			this.holderLink3.LinkClicked += new LinkLabelLinkClickedEventHandler(this.link_LinkClicked);
			this.holderLink4.LinkClicked += new LinkLabelLinkClickedEventHandler(this.link_LinkClicked);
			this.holderLink5.LinkClicked += new LinkLabelLinkClickedEventHandler(this.link_LinkClicked);
			this.nextPageLink.LinkClicked += new LinkLabelLinkClickedEventHandler(nextPageLink_LinkClicked);
		}

		#endregion

		#region Overridden Dispose Method

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				// The four digit fonts are created by this control and assigned to its links, so
				// they are released here together with the designer container.
				if(this.oneDigitFont != null)
					this.oneDigitFont.Dispose();
				if (this.twoDigitFont != null)
					this.twoDigitFont.Dispose();
				if (this.threeDigitFont != null)
					this.threeDigitFont.Dispose();
				if (this.fourDigitFont != null)
					this.fourDigitFont.Dispose();

				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Property Declarations

		/// <summary>
		/// Read-only view of the paging state. It changes only through clicks, Init and Update.
		/// </summary>
		public int CurrentPage
		{
			get { return this.currentPage; }
		}

		public int TotalPages
		{
			get { return this.totalPages; }
		}

		public int TotalResults
		{
			get { return this.totalResults; }
		}

		public ResultsPageControl BuddyResultsPageControl
		{
			get { return this.buddyResultsPageControl; }
			set { this.buddyResultsPageControl = value;  }
		}

		#endregion

        #region Gui Event Handlers

		void previousPageLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            // The previous link is hidden on page 1, so a click here cannot take the page below 1.
            this.currentPage--;
            this.UpdatePageReferences();

            this.RefreshListAndThumbnailsViewsInResultsControl();
		}

		void nextPageLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            // The next link is hidden when the current page is the window's last page, which with
            // a known count is the last page overall.
            this.currentPage++;
            this.UpdatePageReferences();

            this.RefreshListAndThumbnailsViewsInResultsControl();
		}

		private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			LinkLabel clickedLink = sender as LinkLabel;
			// Page links only ever get texts from int.ToString, so the parse succeeds. A failed
			// parse would leave currentPage at 0.
			int.TryParse(clickedLink.Text, out this.currentPage);
			this.UpdatePageReferences();

            // currentPage is already updated when the refresh is requested.
            this.RefreshListAndThumbnailsViewsInResultsControl();
		}

        #endregion

		#region Event Handling Helper Methods

		/// <summary>
		/// Picks a window of up to NUMBER_OF_PAGE_LINKS pages, ideally centred on the current page,
		/// and writes it into the five links. Example: current 7 of 8 pages gives a start of 5 and
		/// an end of 9, clamped to 8, then a start of 4, so the links show 4 to 8. Example: current
		/// 2 of 3 pages gives a start clamped to 1 and an end of 3, so links 4 and 5 are hidden.
		/// </summary>
		private void UpdatePageReferences()
		{
			int startingPageForWindow = this.currentPage - 2;  //assume current page is in the middle of the five
			if (startingPageForWindow <= 0)
			{
				startingPageForWindow = 1;
			}
			int endingPageForWindow = startingPageForWindow + (NUMBER_OF_PAGE_LINKS - 1);
			if (endingPageForWindow > this.totalPages)  //current page is towards the end, so "calculate backward" from actual number of available pages
			{
				endingPageForWindow = this.totalPages;
				// With fewer pages than links, the start stays at 1 and the links past the last
				// page are hidden below.
				if (endingPageForWindow >= NUMBER_OF_PAGE_LINKS) //but don't start the window at a negative nunber (or 0)
				{
					startingPageForWindow = endingPageForWindow - (NUMBER_OF_PAGE_LINKS - 1);
				}
			}
			// Link 1 is never hidden here. It is made visible again by the loops in Init and
			// Update.
			int linkCount = startingPageForWindow;  //start with the first link in the window

			((LinkLabel)this.holderLink1).Text = linkCount.ToString();  //we start with the first link, so let him be enabled first;
			((LinkLabel)this.holderLink1).Enabled = true;               //only disable when we update the currentPage-referenced link.
            ((LinkLabel)this.holderLink1).Font = new Font(((LinkLabel)this.holderLink1).Font, FontStyle.Regular);
			// The link for the current page is disabled, so it marks the page and cannot be
			// clicked again.
			if (this.currentPage == linkCount)
			{
                ((LinkLabel)this.holderLink1).Enabled = false;
                ((LinkLabel)this.holderLink1).Font = new Font(((LinkLabel)this.holderLink1).Font, FontStyle.Bold);
            }
			linkCount++;

			// Each later link either takes the next page number or is hidden once the window's end
			// is passed, so the visible links are always a leading run starting at link 1.
			if (linkCount <= endingPageForWindow)
			{
				((LinkLabel)this.holderLink2).Text = linkCount.ToString();
				((LinkLabel)this.holderLink2).Enabled = true;
				((LinkLabel)this.holderLink2).Visible = true;
                ((LinkLabel)this.holderLink2).Font = new Font(((LinkLabel)this.holderLink2).Font, FontStyle.Regular);
                if (this.currentPage == linkCount)
				{
                    ((LinkLabel)this.holderLink2).Enabled = false;
                    ((LinkLabel)this.holderLink2).Font = new Font(((LinkLabel)this.holderLink2).Font, FontStyle.Bold);
                }
				linkCount++;
			}
			else
			{
				((LinkLabel)this.holderLink2).Visible = false;
			}

			if (linkCount <= endingPageForWindow)
			{
				((LinkLabel)this.holderLink3).Text = linkCount.ToString();
				((LinkLabel)this.holderLink3).Enabled = true;
				((LinkLabel)this.holderLink3).Visible = true;
                ((LinkLabel)this.holderLink3).Font = new Font(((LinkLabel)this.holderLink3).Font, FontStyle.Regular);
                if (this.currentPage == linkCount)
				{
                    ((LinkLabel)this.holderLink3).Enabled = false;
                    ((LinkLabel)this.holderLink3).Font = new Font(((LinkLabel)this.holderLink3).Font, FontStyle.Bold);
                }
				linkCount++;
			}
			else
			{
				((LinkLabel)this.holderLink3).Visible = false;
			}

			if (linkCount <= endingPageForWindow)
			{
				((LinkLabel)this.holderLink4).Text = linkCount.ToString();
				((LinkLabel)this.holderLink4).Enabled = true;
				((LinkLabel)this.holderLink4).Visible = true;
                ((LinkLabel)this.holderLink4).Font = new Font(((LinkLabel)this.holderLink4).Font, FontStyle.Regular);
                if (this.currentPage == linkCount)
				{
                    ((LinkLabel)this.holderLink4).Enabled = false;
                    ((LinkLabel)this.holderLink4).Font = new Font(((LinkLabel)this.holderLink4).Font, FontStyle.Bold);
                }
				linkCount++;
			}
			else
			{
				((LinkLabel)this.holderLink4).Visible = false;
			}

			if (linkCount <= endingPageForWindow)
			{
				((LinkLabel)this.holderLink5).Text = linkCount.ToString();
				((LinkLabel)this.holderLink5).Enabled = true;
				((LinkLabel)this.holderLink5).Visible = true;
                ((LinkLabel)this.holderLink5).Font = new Font(((LinkLabel)this.holderLink5).Font, FontStyle.Regular);
                if (this.currentPage == linkCount)
				{
                    ((LinkLabel)this.holderLink5).Enabled = false;
                    ((LinkLabel)this.holderLink5).Font = new Font(((LinkLabel)this.holderLink5).Font, FontStyle.Bold);
                }
				linkCount++;
			}
			else
			{
				((LinkLabel)this.holderLink5).Visible = false;
			}

			this.nextPageLink.Visible = true;
			// The window's end equals the current page only when the end was clamped to totalPages
			// and the current page is that last page. In Web mode the large page maximum keeps the
			// next link visible.
			if (this.currentPage == endingPageForWindow)
			{
				this.nextPageLink.Visible = false;
			}

			this.previousPageLink.Visible = true;
			if (this.currentPage == 1)
			{
				this.previousPageLink.Visible = false;
			}

			// Text lengths are final by this point, which UpdateAppearance needs to choose the
			// digit layout.
			this.UpdateAppearance();
        }

		#endregion

		#region Public Methods

		/// <summary>
		/// Example: 25 results at 10 per page gives 25 % 10 = 5, so 2 + 1 = 3 pages. 20 results
		/// gives 2 pages, and 0 results gives 0 pages, which hides the strip. numResultsPerPage
		/// must not be 0, or the % throws DivideByZeroException.
		/// </summary>
		public void Init(int numTotalResults, int numResultsPerPage)
		{
			// Shows every child again, since Setup may have hidden them all and
			// UpdatePageReferences only hides links.
			foreach (Control control in this.Controls)
			{
				control.Visible = true;
			}

			if (numTotalResults % numResultsPerPage == 0)
				this.totalPages = numTotalResults / numResultsPerPage;
			else
				this.totalPages = (numTotalResults / numResultsPerPage) + 1;

			this.totalResults = numTotalResults;
            // Always restarts at page 1, unlike Update.
            this.HandleFirstPage();
		}

		public void Init()
		{
			foreach (Control control in this.Controls)
			{
				control.Visible = true;
			}

			// For Web Search, total pages is unknown at this point, so just use the maximum
			this.totalPages = PagingControl.MAXIMUM_TOTAL_PAGES;
            this.HandleFirstPage();
		}

		/// <summary>
		/// This recomputes the page count but keeps the current page. That page is clamped when it
		/// now lies beyond the last page, and raised to page 1 when it lies below the first page.
		/// </summary>
		public void Update(int numTotalResults, int numResultsPerPage)
		{
			foreach (Control control in this.Controls)
			{
				control.Visible = true;
			}

			// Get total pages
			if (numTotalResults % numResultsPerPage == 0)
				this.totalPages = numTotalResults / numResultsPerPage;
			else
				this.totalPages = (numTotalResults / numResultsPerPage) + 1;

			this.totalResults = numTotalResults;

			// If current page is higher than total pages after delete or retag, reduce it
			if (this.currentPage > this.totalPages)
				this.currentPage = this.totalPages;
			if (this.currentPage < 1 && this.totalPages > 0)
				this.currentPage = 1;

			this.Setup();
        }

		#endregion

		#region Processing Methods

		private void HandleFirstPage()
		{
			this.currentPage = 1;
			this.Setup();
        }

		/// <summary>
		/// UpdateAppearance is called again after UpdatePageReferences. It resets every position
		/// from the stored points before shifting, so a second call gives the same layout.
		/// </summary>
		private void Setup()
		{
			if (this.totalPages > 0)
			{
				this.UpdatePageReferences();
				this.UpdateAppearance();
			}
			else
			{
				foreach (Control control in this.Controls)
				{
					control.Visible = false;
				}
			}
		}

		/// <summary>
		/// Resets every link to its stored point and font, then shifts the links. Resetting first
		/// keeps ShiftLinks' offsets from adding up across repeated calls.
		/// </summary>
		public void UpdateAppearance()
		{
            this.previousPageLink.Location = this.previousPageLinkLocation;
            this.nextPageLink.Location = this.nextPageLinkLocation;

			//base font style and location on text length in last holder;
			if(this.resizeAndRePositionLinkTextsToFit)
			{
				// The layout tier depends on the fifth link's text. Example: a window of 998 to
				// 1002 ends with "1002", so the smaller fourDigitFont and the four-digit points
				// are used for all five links.
				if(((LinkLabel)this.holderLink5).Text.Length >= 4)
				{ //only max 4 digits supported (9999 results with 10 results/page => 999 pages)
					((LinkLabel)this.holderLink1).Font = this.fourDigitFont;
					((LinkLabel)this.holderLink2).Font = this.fourDigitFont;
					((LinkLabel)this.holderLink3).Font = this.fourDigitFont;
					((LinkLabel)this.holderLink4).Font = this.fourDigitFont;
					((LinkLabel)this.holderLink5).Font = this.fourDigitFont;

					this.holderLink1.Location = this.fourDigitHolderLink1Location;
					this.holderLink2.Location = this.fourDigitHolderLink2Location;
					this.holderLink3.Location = this.fourDigitHolderLink3Location;
					this.holderLink4.Location = this.fourDigitHolderLink4Location;
					this.holderLink5.Location = this.fourDigitHolderLink5Location;
				}
				else if(((LinkLabel)this.holderLink5).Text.Length == 3)
				{
					((LinkLabel)this.holderLink1).Font = this.threeDigitFont;
					((LinkLabel)this.holderLink2).Font = this.threeDigitFont;
					((LinkLabel)this.holderLink3).Font = this.threeDigitFont;
					((LinkLabel)this.holderLink4).Font = this.threeDigitFont;
					((LinkLabel)this.holderLink5).Font = this.threeDigitFont;

					this.holderLink1.Location = this.threeDigitHolderLink1Location;
					this.holderLink2.Location = this.threeDigitHolderLink2Location;
					this.holderLink3.Location = this.threeDigitHolderLink3Location;
					this.holderLink4.Location = this.threeDigitHolderLink4Location;
					this.holderLink5.Location = this.threeDigitHolderLink5Location;
				}
				else if (((LinkLabel)this.holderLink5).Text.Length == 2)
				{
					((LinkLabel)this.holderLink1).Font = this.twoDigitFont;
					((LinkLabel)this.holderLink2).Font = this.twoDigitFont;
					((LinkLabel)this.holderLink3).Font = this.twoDigitFont;
					((LinkLabel)this.holderLink4).Font = this.twoDigitFont;
					((LinkLabel)this.holderLink5).Font = this.twoDigitFont;

					this.holderLink1.Location = this.twoDigitHolderLink1Location;
					this.holderLink2.Location = this.twoDigitHolderLink2Location;
					this.holderLink3.Location = this.twoDigitHolderLink3Location;
					this.holderLink4.Location = this.twoDigitHolderLink4Location;
					this.holderLink5.Location = this.twoDigitHolderLink5Location;
				}
				else
				{
					((LinkLabel)this.holderLink1).Font = this.oneDigitFont;
					((LinkLabel)this.holderLink2).Font = this.oneDigitFont;
					((LinkLabel)this.holderLink3).Font = this.oneDigitFont;
					((LinkLabel)this.holderLink4).Font = this.oneDigitFont;
					((LinkLabel)this.holderLink5).Font = this.oneDigitFont;

					this.holderLink1.Location = this.oneDigitHolderLink1Location;
					this.holderLink2.Location = this.oneDigitHolderLink2Location;
					this.holderLink3.Location = this.oneDigitHolderLink3Location;
					this.holderLink4.Location = this.oneDigitHolderLink4Location;
					this.holderLink5.Location = this.oneDigitHolderLink5Location;
				}
			}
			else
			{
				((LinkLabel)this.holderLink1).Font = this.oneDigitFont;
				((LinkLabel)this.holderLink2).Font = this.oneDigitFont;
				((LinkLabel)this.holderLink3).Font = this.oneDigitFont;
				((LinkLabel)this.holderLink4).Font = this.oneDigitFont;
				((LinkLabel)this.holderLink5).Font = this.oneDigitFont;

				this.holderLink1.Location = this.oneDigitHolderLink1Location;
				this.holderLink2.Location = this.oneDigitHolderLink2Location;
				this.holderLink3.Location = this.oneDigitHolderLink3Location;
				this.holderLink4.Location = this.oneDigitHolderLink4Location;
				this.holderLink5.Location = this.oneDigitHolderLink5Location;
			}

			//shift links based on available space to avoid gaping holes because of invisible links

			this.ShiftLinks();
		}

		/// <summary>
		/// Moves the rightmost visible numbered link to a target x, and moves every link to its
		/// left, plus the previous link, by the same offset. The target is the fifth slot while the
		/// next link shows, and the next link's own position when it is hidden. Example with
		/// one-digit points, next hidden and links 1 to 3 visible: the target is 148 and link 3
		/// sits at 81, so the offset is 67, giving link 3 at 148, link 2 at 124, link 1 at 100 and
		/// previous at 83.
		/// </summary>
		private void ShiftLinks()
		{
			int shiftPosition = this.nextPageLink.Left;
			if (this.nextPageLink.Visible)
			{
				shiftPosition = this.holderLink5.Left;
			}

			// Hidden links can only be the trailing ones, so the first visible link found from the
			// right marks the end of the run.
			if (!this.holderLink5.Visible)
			{
				if (!this.holderLink4.Visible)
				{
					if (!this.holderLink3.Visible)
					{
						if (!this.holderLink2.Visible)
						{
							if (this.holderLink1.Visible)
							{
								int shiftOffsetHolder1 = shiftPosition - this.holderLink1.Left;
								this.holderLink1.Left = shiftPosition;
								this.previousPageLink.Left = this.previousPageLink.Left + shiftOffsetHolder1;
							}
						}
						else
						{
							int shiftOffsetHolder2 = shiftPosition - this.holderLink2.Left;
							this.holderLink2.Left = shiftPosition;
							this.holderLink1.Left = this.holderLink1.Left + shiftOffsetHolder2;
							this.previousPageLink.Left = this.previousPageLink.Left + shiftOffsetHolder2;
						}
					}
					else
					{
						int shiftOffsetHolder3 = shiftPosition - this.holderLink3.Left;
						this.holderLink3.Left = shiftPosition;
						this.holderLink2.Left = this.holderLink2.Left + shiftOffsetHolder3;
						this.holderLink1.Left = this.holderLink1.Left + shiftOffsetHolder3;
						this.previousPageLink.Left = this.previousPageLink.Left + shiftOffsetHolder3;
					}
				}
				else
				{
					int shiftOffsetHolder4 = shiftPosition - this.holderLink4.Left;
					this.holderLink4.Left = shiftPosition;
					this.holderLink3.Left = this.holderLink3.Left + shiftOffsetHolder4;
					this.holderLink2.Left = this.holderLink2.Left + shiftOffsetHolder4;
					this.holderLink1.Left = this.holderLink1.Left + shiftOffsetHolder4;
					this.previousPageLink.Left = this.previousPageLink.Left + shiftOffsetHolder4;
				}
			}
			else
			{
				int shiftOffsetHolder5 = shiftPosition - this.holderLink5.Left;
				this.holderLink5.Left = shiftPosition;
				this.holderLink4.Left = this.holderLink4.Left + shiftOffsetHolder5;
				this.holderLink3.Left = this.holderLink3.Left + shiftOffsetHolder5;
				this.holderLink2.Left = this.holderLink2.Left + shiftOffsetHolder5;
				this.holderLink1.Left = this.holderLink1.Left + shiftOffsetHolder5;
				this.previousPageLink.Left = this.previousPageLink.Left + shiftOffsetHolder5;
			}
		}

        /// <summary>
        /// Hands the buddy's refresh method for its current server type, as a WaitCallback with
        /// state false, to DelegateWorkToThreadPool.QueueWorkItem. Any other server type requests
        /// no refresh.
        /// </summary>
        private void RefreshListAndThumbnailsViewsInResultsControl()
        {
            switch (this.buddyResultsPageControl.CurrentServerType)
            {
                case ResultsPageControl.DisplayedServerType.DAP:
                    DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(this.buddyResultsPageControl.RefreshListAndThumbnailsViewsForDap), false);
                    break;
                case ResultsPageControl.DisplayedServerType.Desktop:
                    DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(this.buddyResultsPageControl.RefreshListAndThumbnailsViewsForDesktop), false);
                    break;
                case ResultsPageControl.DisplayedServerType.Web:
                    DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(this.buddyResultsPageControl.RefreshListAndThumbnailsViewsForWeb), false);
                    break;
                case ResultsPageControl.DisplayedServerType.Image:
                    DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(this.buddyResultsPageControl.RefreshListAndThumbnailsViewsForImage), false);
                    break;
            }
        }

		#endregion
		
		#region Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.LinkLabel holderLink5;
		private System.Windows.Forms.LinkLabel holderLink4;
		private System.Windows.Forms.LinkLabel holderLink3;
		private System.Windows.Forms.LinkLabel holderLink2;
		private System.Windows.Forms.LinkLabel holderLink1;
		private System.Windows.Forms.LinkLabel previousPageLink;
		private System.Windows.Forms.LinkLabel nextPageLink;
		/// <summary>
		/// Included in the Controls loops, so it is shown and hidden along with the links.
		/// </summary>
		private System.Windows.Forms.Panel underlineCover;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PagingControl));
			this.holderLink5 = new System.Windows.Forms.LinkLabel();
			this.holderLink4 = new System.Windows.Forms.LinkLabel();
			this.holderLink3 = new System.Windows.Forms.LinkLabel();
			this.holderLink2 = new System.Windows.Forms.LinkLabel();
			this.holderLink1 = new System.Windows.Forms.LinkLabel();
			this.previousPageLink = new System.Windows.Forms.LinkLabel();
			this.nextPageLink = new System.Windows.Forms.LinkLabel();
			this.underlineCover = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// holderLink5
			// 
			resources.ApplyResources(this.holderLink5, "holderLink5");
			this.holderLink5.Name = "holderLink5";
			this.holderLink5.TabStop = true;
			// 
			// holderLink4
			// 
			resources.ApplyResources(this.holderLink4, "holderLink4");
			this.holderLink4.Name = "holderLink4";
			this.holderLink4.TabStop = true;
			// 
			// holderLink3
			// 
			resources.ApplyResources(this.holderLink3, "holderLink3");
			this.holderLink3.Name = "holderLink3";
			this.holderLink3.TabStop = true;
			// 
			// holderLink2
			// 
			resources.ApplyResources(this.holderLink2, "holderLink2");
			this.holderLink2.Name = "holderLink2";
			this.holderLink2.TabStop = true;
			// 
			// holderLink1
			// 
			resources.ApplyResources(this.holderLink1, "holderLink1");
			this.holderLink1.Name = "holderLink1";
			this.holderLink1.TabStop = true;
			// 
			// previousPageLink
			// 
			resources.ApplyResources(this.previousPageLink, "previousPageLink");
			this.previousPageLink.Name = "previousPageLink";
			this.previousPageLink.TabStop = true;
			// 
			// nextPageLink
			// 
			resources.ApplyResources(this.nextPageLink, "nextPageLink");
			this.nextPageLink.Name = "nextPageLink";
			this.nextPageLink.TabStop = true;
			// 
			// underlineCover
			// 
			this.underlineCover.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.underlineCover, "underlineCover");
			this.underlineCover.Name = "underlineCover";
			// 
			// PagingControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.holderLink5);
			this.Controls.Add(this.holderLink4);
			this.Controls.Add(this.holderLink3);
			this.Controls.Add(this.holderLink2);
			this.Controls.Add(this.holderLink1);
			this.Controls.Add(this.underlineCover);
			this.Controls.Add(this.previousPageLink);
			this.Controls.Add(this.nextPageLink);
			this.Name = "PagingControl";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		/// <summary>
		/// Starts at 1. Init resets it to 1, and Update clamps it into the range 1 to totalPages.
		/// </summary>
		private int currentPage = 1;
		private int totalPages;
		private int totalResults;
		private ResultsPageControl buddyResultsPageControl;

        /// <summary>
        /// Must match the five holder links, which UpdatePageReferences handles one by one.
        /// </summary>
        private const int NUMBER_OF_PAGE_LINKS = 5;
        internal static int MAXIMUM_TOTAL_PAGES = 1000000;

		//variables for fine tuning the appearance
		private bool resizeAndRePositionLinkTextsToFit = true;
		/// <summary>
		/// Each tier places the five links 24 pixels apart. Wider tiers start further left so that
		/// longer numbers still fit before the next link at 148.
		/// </summary>
		private Font oneDigitFont = new System.Drawing.Font(_n("Microsoft Sans Serif"), 8.25F);
		private Point oneDigitHolderLink1Location = new Point(33, 0);
		private Point oneDigitHolderLink2Location = new Point(57, 0);
		private Point oneDigitHolderLink3Location = new Point(81, 0);
		private Point oneDigitHolderLink4Location = new Point(105, 0);
		private Point oneDigitHolderLink5Location = new Point(129, 0);

		private Font twoDigitFont = new System.Drawing.Font(_n("Microsoft Sans Serif"), 8.25F);
		private Point twoDigitHolderLink1Location = new Point(30, 0);
		private Point twoDigitHolderLink2Location = new Point(54, 0);
		private Point twoDigitHolderLink3Location = new Point(78, 0);
		private Point twoDigitHolderLink4Location = new Point(102, 0);
		private Point twoDigitHolderLink5Location = new Point(126, 0);

		private Font threeDigitFont = new Font(_n("Microsoft Sans Serif"), 8.25F);
		private Point threeDigitHolderLink1Location = new Point(28, 0);
		private Point threeDigitHolderLink2Location = new Point(52, 0);
		private Point threeDigitHolderLink3Location = new Point(76, 0);
		private Point threeDigitHolderLink4Location = new Point(100, 0);
		private Point threeDigitHolderLink5Location = new Point(124, 0);

		/// <summary>
		/// The only tier with a smaller size, so four-digit numbers fit in the same 24-pixel
		/// spacing as the three-digit tier.
		/// </summary>
		private Font fourDigitFont = new Font(_n("Microsoft Sans Serif"), 6.25F);
		private Point fourDigitHolderLink1Location = new Point(28, 0);
		private Point fourDigitHolderLink2Location = new Point(52, 0);
		private Point fourDigitHolderLink3Location = new Point(76, 0);
		private Point fourDigitHolderLink4Location = new Point(100, 0);
		private Point fourDigitHolderLink5Location = new Point(124, 0);

		/// <summary>
		/// The previous and next links go back to these points on every UpdateAppearance call,
		/// before ShiftLinks moves the previous link.
		/// </summary>
		private Point previousPageLinkLocation = new Point(16, 0);
		private Point nextPageLinkLocation = new Point(148, 0);
	}
}
