/*
 * Drives the server-type toolbar of the results page, which has DAP, Desktop, WMS, Web and ArcIMS
 * buttons and their drop-down menus. Clicking a button records the new CurrentServerType and
 * resets the per-session visited flags. It then moves the tab control and its labels to the layout
 * for that type, and either shows a message in place of the tree or queues a list/thumbnail or
 * tree rebuild on the thread pool. Last, it calls RefreshServerButtonStates to redraw every button
 * image with the active one highlighted. The WMS and ArcIMS drop-downs are rebuilt from
 * BuddyFindDataControl.ListOfImageServers each time they open, with one submenu per server keyed
 * by its URL in Tag, and the someDropDownIsCurrentlyOpen flag lets one open menu hand over to the
 * next on hover.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Runtime.InteropServices;

using Ixritra.GX.Controls.Helpers;
using Ixritra.GX;
using Ixritra.GX.GetData.FindDataControl.ResultControlStuffWeAreUsing;
using Ixritra.GX.GetData.ParserAndRequestMaker;
using Ixritra.GX.GetData.FindDataControl.SearchResultClasses;
using Ixritra.GX.DAPPlugIn.XMLParsingHelpers;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using Ixritra.GX.GetData.FindDataControl.ResultPaneAndTreeViewClasses;
using Ixritra.GX.GetData.FindDataControl.ResultClasses;
using CmnGlbls = Ixritra.GX.Controls.Helpers.CommonGlobals;
using Dap = Ixritra.GX.GetData.FindDataControl.DapSearchPageControlClasses;
using RC = Ixritra.GX.GetData.FindDataControl.ResultClasses
		;	
namespace Ixritra.GX.Seeker
{
	[TranslationAttribute("core", "GX/Seeker")]
	public partial class ResultsPageControl : TranslateUserControl
	{
		/// <summary>
		/// Marks the active server type on the toolbar, then stamps each button's label onto its
		/// image. The switch gives exactly one button its _selected image, chosen by
		/// CurrentServerType, and the plain image to the other four. A value that matches no case
		/// leaves all five images as they were. The labels are drawn after the swap, so they land
		/// on whichever image was just assigned.
		/// </summary>
		private void RefreshServerButtonStates()
		{ 
			switch (CurrentServerType)
			{ 
				case DisplayedServerType.DAP:
					this.tbiDapServerManagement.Image = Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_DAP_selected;
					this.tsbDesktopServerManagement.Image = Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_Desktop;
					this.tsbImageServerManagement.Image = Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_WMS;
					this.tsbWebServerManagement.Image = Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_Web;
					this.tsbArcIMSImageServerManagement.Image = Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_ArcIMS;
					break;
				case DisplayedServerType.Web:
					this.tbiDapServerManagement.Image = Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_DAP;
					this.tsbDesktopServerManagement.Image = Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_Desktop;
					this.tsbImageServerManagement.Image = Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_WMS;
					this.tsbWebServerManagement.Image = Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_Web_selected;
					this.tsbArcIMSImageServerManagement.Image = Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_ArcIMS;
					break;
				case DisplayedServerType.Desktop:
					this.tbiDapServerManagement.Image = Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_DAP;
					this.tsbDesktopServerManagement.Image = Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_Desktop_selected;
					this.tsbImageServerManagement.Image = Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_WMS;
					this.tsbWebServerManagement.Image = Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_Web;
					this.tsbArcIMSImageServerManagement.Image = Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_ArcIMS;
					break;
				case DisplayedServerType.Image:
					this.tbiDapServerManagement.Image = Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_DAP;
					this.tsbDesktopServerManagement.Image = Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_Desktop;
					this.tsbImageServerManagement.Image = Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_WMS_selected;
					this.tsbWebServerManagement.Image = Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_Web;
					this.tsbArcIMSImageServerManagement.Image = Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_ArcIMS;
					break;
				case DisplayedServerType.ArcImage:
					this.tbiDapServerManagement.Image = Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_DAP;
					this.tsbDesktopServerManagement.Image = Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_Desktop;
					this.tsbImageServerManagement.Image = Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_WMS;
					this.tsbWebServerManagement.Image = Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_Web;
					this.tsbArcIMSImageServerManagement.Image = Ixritra.GX.GetData.FindDataControl.Properties.Resources.ServerManagement_ArcIMS_selected;
					break;
			}
			
			// The shared 8-point font and black brush serve every label except a long Desktop
			// label. All text is drawn at one bit per pixel with grid fitting, which keeps the
			// glyphs sharp on the small icons.
			System.Drawing.Font font = new System.Drawing.Font(_n("Microsoft Sans Serif"), 8, System.Drawing.GraphicsUnit.Point);
			System.Drawing.Brush textBrush = System.Drawing.Brushes.Black;
			string textToDisplay = _(DAP_FOLDER_NAME);
			System.Drawing.Point location = new System.Drawing.Point(2, 2);
			// Each label is drawn straight onto the button's bitmap through a Graphics object
			// obtained from it, which is disposed right after drawing; the button's own Text
			// property is not used.
			System.Drawing.Graphics imageUse = System.Drawing.Graphics.FromImage(this.tbiDapServerManagement.Image);
			imageUse.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
			imageUse.DrawString(textToDisplay, font, textBrush, location);
			imageUse.Dispose();

			textToDisplay = _("Desktop");
			System.Drawing.Font desktopFont;
			// The position depends on the length of the returned Desktop text, so shorter labels
			// sit further right. Tracing the plain "Desktop" (7 characters): 7 is not over 12, 9
			// or 7 but is over 2, so it is drawn at (14, 2) in 8 point. A 13-character text drops
			// to 7 point at (1, 3). Text of 10 to 12 characters starts at x 0, 8 or 9 characters
			// at x 9, and 2 or fewer at x 22.
			if (12 < textToDisplay.Length)
			{
				desktopFont = new System.Drawing.Font(_n("Microsoft Sans Serif"), 7, System.Drawing.GraphicsUnit.Point);
				location = new System.Drawing.Point(1, 3);
			}
			else
			{
				// desktopFont reuses the shared font here, so only the longer-text branch creates
				// a second font.
				desktopFont = font;
				if (9 < textToDisplay.Length)
				{
					location = new System.Drawing.Point(0, 2);
				}
				else if (7 < textToDisplay.Length)
				{
					location = new System.Drawing.Point(9, 2);
				}
				else if (2 < textToDisplay.Length)
				{
					location = new System.Drawing.Point(14, 2);
				}
				else
				{
					location = new System.Drawing.Point(22, 2);
				}
			}
			imageUse = System.Drawing.Graphics.FromImage(this.tsbDesktopServerManagement.Image);
			imageUse.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
			imageUse.DrawString(textToDisplay, desktopFont, textBrush, location);
			imageUse.Dispose();

			// The WMS and ArcIMS labels use fixed positions, so their length is not checked.
			textToDisplay = _("WMS");
			location = new System.Drawing.Point(1, 2);
			imageUse = System.Drawing.Graphics.FromImage(this.tsbImageServerManagement.Image);
			imageUse.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
			imageUse.DrawString(textToDisplay, font, textBrush, location);
			imageUse.Dispose();		

			textToDisplay = _("Web");
			// The Web label follows the same idea: "Web" has 3 characters, takes the final branch
			// and is drawn at (12, 2). Text of 4 or 5 characters goes to x 7, exactly 6 to x 2,
			// and more than 6 to x 0.
			if (6 < textToDisplay.Length)
			{
				location = new System.Drawing.Point(0, 2);
			}
			else if (5 < textToDisplay.Length)
			{
				location = new System.Drawing.Point(2, 2);
			}
			else if (3 < textToDisplay.Length)
			{
				location = new System.Drawing.Point(7, 2);
			}
			else
			{
				location = new System.Drawing.Point(12, 2);
			}
			imageUse = System.Drawing.Graphics.FromImage(this.tsbWebServerManagement.Image);
			imageUse.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
			imageUse.DrawString(textToDisplay, font, textBrush, location);
			imageUse.Dispose();

			textToDisplay = _(ARCIMS_FOLDER_NAME);
			location = new System.Drawing.Point(2, 2);
			imageUse = System.Drawing.Graphics.FromImage(this.tsbArcIMSImageServerManagement.Image);
			imageUse.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
			imageUse.DrawString(textToDisplay, font, textBrush, location);
			imageUse.Dispose();

		}// end RefreshServerButtonStates method

		/// <summary>
		/// Switches the results pane to Web servers; clicking the already active button does
		/// nothing. Both per-session visited flags are reset first and are set again only by the
		/// branch below that actually shows a view.
		/// </summary>
		private void tsbWebServerManagement_ButtonClick(object sender, EventArgs e)
		{
			if (!(DisplayedServerType.Web == CurrentServerType))
			{
				CurrentServerType = DisplayedServerType.Web;
				visitedTreeViewInCurrentServerSession = false;
				visitedListAndThumbViewsInCurrentServerSession = false;
				// Only the list and thumbnail tabs use the per-type tab offsets. Moving Top to the
				// Web offset and reducing Height by the same difference keeps the bottom edge (Top
				// plus Height) fixed, so the tabs grow or shrink from the top. If Top matches none
				// of the known offsets it is left alone, but the two labels are still placed
				// relative to the Web offset.
				if ((viewTabs.SelectedTab.Equals(listTab)) || (viewTabs.SelectedTab.Equals(thumbnailsTab)))
				{
					if (TABS_TOP_FOR_NON_TREE_DAP_VIEW == viewTabs.Top)
					{
						viewTabs.Top = TABS_TOP_FOR_NON_TREE_WEB_VIEW;
						viewTabs.Height -= (TABS_TOP_FOR_NON_TREE_WEB_VIEW - TABS_TOP_FOR_NON_TREE_DAP_VIEW);
					}
					else if (TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW == viewTabs.Top)
					{
						viewTabs.Top = TABS_TOP_FOR_NON_TREE_WEB_VIEW;
						viewTabs.Height -= (TABS_TOP_FOR_NON_TREE_WEB_VIEW - TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW);
					}
					else if (TABS_TOP_FOR_NON_TREE_IMAGE_VIEW == viewTabs.Top)
					{
						viewTabs.Top = TABS_TOP_FOR_NON_TREE_WEB_VIEW;
						viewTabs.Height -= (TABS_TOP_FOR_NON_TREE_WEB_VIEW - TABS_TOP_FOR_NON_TREE_IMAGE_VIEW);
					}
					else if (TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW == viewTabs.Top)
					{
						viewTabs.Top = TABS_TOP_FOR_NON_TREE_WEB_VIEW;
						viewTabs.Height -= (TABS_TOP_FOR_NON_TREE_WEB_VIEW - TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW);
					}

					resultsLabel.Top = (TABS_TOP_FOR_NON_TREE_WEB_VIEW - TABS_TO_RESULTS_LABEL_DISTANCE);
					serverNameLabel.Top = (TABS_TOP_FOR_NON_TREE_WEB_VIEW - TABS_TO_SERVERNAME_LABEL_DISTANCE);
				}
				// Web has no tree view, so the tree is emptied, paging is hidden and the
				// explanatory label is shown, wrapped by SetMultilineTextForControl with 40 as its
				// third argument.
				if (viewTabs.SelectedTab.Equals(treeTab))
				{
					treeView.Nodes.Clear();
					this.HidePagingControls();
					SetMultilineTextForControl(tabNotAvailableLabel1, NO_TREEVIEW_FOR_WEB_TEXT, 40);
					tabNotAvailableLabel1.Location = GetLabelLocationFor_NO_TREEVIEW_FOR_WEB();
					visitedTreeViewInCurrentServerSession = true;
				}
				else
				{
					// Clearing the label text and parking the label at (0, 0) hides any message
					// left by a tree-tab branch.
					this.ShowPagingControls();

					SetMultilineTextForControl(tabNotAvailableLabel1, string.Empty, 40);
					tabNotAvailableLabel1.Location = new Point(0, 0);

					// The refresh runs on the thread pool. Its argument is true only on the first
					// Web list/thumbnail visit, because visitedWebListAndThumbViews is set right
					// after queueing, so a later visit passes false unless something clears that
					// flag.
					DelegateWorkToThreadPool.QueueWorkItem(RefreshListAndThumbnailsViewsForWeb, !visitedWebListAndThumbViews);
					visitedWebListAndThumbViews = true;
					visitedListAndThumbViewsInCurrentServerSession = true;
				}
				// The button images are redrawn last, once CurrentServerType holds the new value
				// they are keyed on.
				this.RefreshServerButtonStates();
			}
		}// end event handler method tsbWebServerManagement_ButtonClick

		/// <summary>
		/// Switches to Desktop servers, with the same no-op guard, flag reset and tab relayout as
		/// the Web handler but using the Desktop offset.
		/// </summary>
		private void tsbDesktopServerManagement_ButtonClick(object sender, EventArgs e)
		{
			if (!(DisplayedServerType.Desktop == CurrentServerType))
			{
				CurrentServerType = DisplayedServerType.Desktop;
				visitedTreeViewInCurrentServerSession = false;
				visitedListAndThumbViewsInCurrentServerSession = false;
				if ((viewTabs.SelectedTab.Equals(listTab)) || (viewTabs.SelectedTab.Equals(thumbnailsTab)))
				{
					if (TABS_TOP_FOR_NON_TREE_DAP_VIEW == viewTabs.Top)
					{
						viewTabs.Top = TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW;
						viewTabs.Height -= (TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW - TABS_TOP_FOR_NON_TREE_DAP_VIEW);
					}
					else if (TABS_TOP_FOR_NON_TREE_WEB_VIEW == viewTabs.Top)
					{
						viewTabs.Top = TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW;
						viewTabs.Height -= (TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW - TABS_TOP_FOR_NON_TREE_WEB_VIEW);
					}
					else if (TABS_TOP_FOR_NON_TREE_IMAGE_VIEW == viewTabs.Top)
					{
						viewTabs.Top = TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW;
						viewTabs.Height -= (TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW - TABS_TOP_FOR_NON_TREE_IMAGE_VIEW);
					}
					else if (TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW == viewTabs.Top)
					{
						viewTabs.Top = TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW;
						viewTabs.Height -= (TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW - TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW);
					}

					resultsLabel.Top = (TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW - TABS_TO_RESULTS_LABEL_DISTANCE);
					serverNameLabel.Top = (TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW - TABS_TO_SERVERNAME_LABEL_DISTANCE);
				}
				
				// The tree is always emptied here; it is refilled below only when the Desktop tree
				// is offered and has been built before.
				treeView.Nodes.Clear();
				// When BuddySearchPageControl.EntirelyWithin is set, no Desktop tree is offered:
				// the tree tab shows its message, and the other tabs just show paging with the
				// message cleared.
				if (BuddySearchPageControl.EntirelyWithin)
				{
					if (viewTabs.SelectedTab.Equals(treeTab))
					{
						this.HidePagingControls();
						SetMultilineTextForControl(tabNotAvailableLabel1, NO_TREEVIEW_FOR_DESKTOP_ENTIRELY_WITHIN_TEXT, 40);
						tabNotAvailableLabel1.Location = GetLabelLocationFor_NO_TREEVIEW_FOR_DESKTOP_ENTIRELY_WITHIN();
					}
					else
					{
						this.ShowPagingControls();

						SetMultilineTextForControl(tabNotAvailableLabel1, string.Empty, 40);
						tabNotAvailableLabel1.Location = new Point(0, 0);
					}
				}
				else
				{
					SetMultilineTextForControl(tabNotAvailableLabel1, string.Empty, 40);
					tabNotAvailableLabel1.Location = new Point(0, 0);
					if (viewTabs.SelectedTab.Equals(treeTab))
					{
						this.HidePagingControls();
						// On the first visit the tree is built on the thread pool by
						// CreateDesktopTreeNode. Later visits reuse the cached desktopTreeNode:
						// its child nodes are added to treeView and only the node for
						// selectedDesktopURL is expanded. UpdateTreeViewChecks then runs over
						// every root, and only after that does RemoveCheckboxFromTreeNode run over
						// every root.
						if (!visitedDesktopTreeView)
						{
							DelegateWorkToThreadPool.QueueWorkItem(CreateDesktopTreeNode);
						}
						else
						{
							if (null != desktopTreeNode)
							{
								foreach (TreeNode theNode in desktopTreeNode.Nodes)
								{
									treeView.Nodes.Add(theNode);
								}
							}
							this.ExpandOneDesktopServerNodeOnly(selectedDesktopURL);
							foreach (TreeNode node in treeView.Nodes)
							{
								UpdateTreeViewChecks(node);
							}
							foreach (TreeNode node in treeView.Nodes)
							{
								RemoveCheckboxFromTreeNode(node);
							}
						}
					}
					else
					{
						this.ShowPagingControls();
					}
				}
				if (viewTabs.SelectedTab.Equals(treeTab))
				{
					// The desktop tree counts as visited only when it was built, not in the
					// "entirely within" case.
					if (!BuddySearchPageControl.EntirelyWithin)
					{
						visitedDesktopTreeView = true;
					}
					visitedTreeViewInCurrentServerSession = true;
				}
				else
				{
					// The list and thumbnail refresh mirrors the Web case: true is passed only on
					// the first Desktop visit, after which visitedDesktopListAndThumbViews is set.
					DelegateWorkToThreadPool.QueueWorkItem(RefreshListAndThumbnailsViewsForDesktop, !visitedDesktopListAndThumbViews);
					visitedDesktopListAndThumbViews = true;
					visitedListAndThumbViewsInCurrentServerSession = true;
				}
				this.RefreshServerButtonStates();
			}
		}// end event handler method tsbDesktopServerManagement_ButtonClick

		/// <summary>
		/// Hover handover: if another server drop-down is open, moving onto the WMS button opens
		/// its drop-down too, so the user can slide between menus without clicking.
		/// </summary>
		private void tsbImageServerManagement_MouseEnter(object sender, EventArgs e)
		{
			if (someDropDownIsCurrentlyOpen)
			{
				tsbImageServerManagement.ShowDropDown();
			}
		}

		private void tsbImageServerManagement_DropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			// On close the flag stays set only while the pointer is still over the server tool
			// strip, so the next button hovered opens at once; leaving the strip ends the
			// handover.
			someDropDownIsCurrentlyOpen = serverManagementToolStripIsCurrentlyBeingMousedOver;
		}

		/// <summary>
		/// Rebuilds the WMS drop-down from the current image server list each time it opens.
		/// Removing index 0 (count - 2) times drops the old server entries and keeps the last two
		/// items; with 5 items, for example, 3 are removed. New entries are inserted at Count - 2,
		/// just before those two, so they keep the list order.
		/// </summary>
		private void tsbImageServerManagement_DropDownOpening(object sender, EventArgs e)
		{
			someDropDownIsCurrentlyOpen = true;
			int totalItems = 0, countIndex = 0;
			totalItems = tsbImageServerManagement.DropDownItems.Count;
			for (countIndex = 0; countIndex < (totalItems - 2); countIndex++)
			{
				tsbImageServerManagement.DropDownItems.RemoveAt(0);
			}

			// The separator shows only if at least one WMS server exists.
			tsmImageServerSeperator1.Visible = false;
			for (int serverIndex = 0; serverIndex < BuddyFindDataControl.ListOfImageServers.Count; serverIndex++)
			{
				if (BuddyFindDataControl.ListOfImageServers.GetServerType(BuddyFindDataControl.ListOfImageServers.Urls[serverIndex]) == ImageServerManager.ImageServerType.WMS)
				{
					tsmImageServerSeperator1.Visible = true;
					break;
				}
			}
			// Disable and Remove are offered only while more than one WMS server is enabled, so
			// the last enabled server cannot be switched off or removed. With one enabled server,
			// both items are greyed on every entry, while disabled servers still get a clickable
			// Enable item.
			bool removeMenuItemsAreEnabled = false;
			int enabledCounter = 0;
			// Only enabled WMS servers are counted; ArcIMS entries in the shared list are skipped.
			foreach (string imageUrl in BuddyFindDataControl.ListOfImageServers.Urls)
			{
				if ((BuddyFindDataControl.ListOfImageServers.GetServerType(imageUrl) == ImageServerManager.ImageServerType.WMS) && BuddyFindDataControl.ListOfImageServers.GetEnabled(imageUrl))
				{
					enabledCounter++;
				}
			}
			if (enabledCounter > 1)
			{
				removeMenuItemsAreEnabled = true;
			}
			for (int indexServer = 0; indexServer < BuddyFindDataControl.ListOfImageServers.Count; indexServer++)
			{
				// Any exception while building one server's entry is swallowed, so that server is
				// left out and the loop moves on to the next.
				try
				{
					if (ImageServerManager.ImageServerType.WMS == BuddyFindDataControl.ListOfImageServers.GetServerType(BuddyFindDataControl.ListOfImageServers.Urls[indexServer]))
					{
						string url = BuddyFindDataControl.ListOfImageServers.Urls[indexServer];
						string name = BuddyFindDataControl.ListOfImageServers.GetName(url);
						bool enabled = BuddyFindDataControl.ListOfImageServers.GetEnabled(url);
						var serverMenuItem = new ToolStripMenuItem(name);
						serverMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
						// Name and Tag both hold the URL, and every click handler reads the URL
						// back from Tag.
						serverMenuItem.Name = url;
						serverMenuItem.Tag = url;
						serverMenuItem.Font = new System.Drawing.Font(serverMenuItem.Font, System.Drawing.FontStyle.Regular);
						serverMenuItem.Click += new EventHandler(this.serverImageItem_Click);
						// The selected server is checked, and it is also shown in bold while the
						// WMS view is the one displayed.
						if (selectedImageServerURL == url)
						{
							serverMenuItem.Checked = true;
							if (DisplayedServerType.Image == CurrentServerType)
							{
								serverMenuItem.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9.75f, FontStyle.Bold);
							}
						}
									
						var serverRefreshItem = new ToolStripMenuItem(_("Refresh"));
						serverRefreshItem.Tag = url;
						serverRefreshItem.Name = _n("refreshImageMenuItem");
						// Outside the tree tab, Refresh is enabled only for the selected server,
						// and only while that server is enabled and WMS is displayed; on the tree
						// tab any enabled server can be refreshed.
						if (!viewTabs.SelectedTab.Equals(treeTab))
						{
							serverRefreshItem.Enabled = enabled && (selectedImageServerURL == url) && (DisplayedServerType.Image == CurrentServerType);
						}
						else
						{
							serverRefreshItem.Enabled = enabled;
						}
						serverRefreshItem.Font = new System.Drawing.Font(serverRefreshItem.Font, System.Drawing.FontStyle.Regular);
						serverRefreshItem.Click += new System.EventHandler(this.refreshImageItem_Click);
						serverMenuItem.DropDownItems.Add(serverRefreshItem);

						var serverDisableItem = new ToolStripMenuItem();
						// Enabled servers get Disable, governed by the more-than-one rule above,
						// and normal text colour; disabled servers get Enable, which is always
						// clickable, and grey text.
						if (enabled)
						{
							serverDisableItem.Text = _("Disable");
							serverDisableItem.Enabled = removeMenuItemsAreEnabled;
							serverMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
						}
						else
						{
							serverDisableItem.Text = _("Enable");
							serverDisableItem.Enabled = true;
							serverMenuItem.ForeColor = System.Drawing.Color.Gray;
						}
						serverDisableItem.Tag = url;
						serverDisableItem.Name = _n("disableImageMenuItem");
						serverDisableItem.Font = new System.Drawing.Font(serverDisableItem.Font, System.Drawing.FontStyle.Regular);
						serverDisableItem.Click += new System.EventHandler(this.disableImageItem_Click);
						serverMenuItem.DropDownItems.Add(serverDisableItem);

						var serverRemoveItem = new ToolStripMenuItem(_("Remove"));
						serverRemoveItem.Tag = url;
						serverRemoveItem.Name = _n("removeImageMenuItem");
						serverRemoveItem.Enabled = removeMenuItemsAreEnabled;
						serverRemoveItem.Font = new System.Drawing.Font(serverRemoveItem.Font, System.Drawing.FontStyle.Regular);
						serverRemoveItem.Click += new System.EventHandler(this.removeImageItem_Click);
						serverMenuItem.DropDownItems.Add(serverRemoveItem);

						tsbImageServerManagement.DropDownItems.Insert((tsbImageServerManagement.DropDownItems.Count - 2), serverMenuItem);
					}
				}
				catch 
				{ }
			}// end for indexServer
		}// end event handler method tsbImageServerManagement_DropDownOpening

		/// <summary>
		/// Performs the same rebuild for ArcIMS servers, keeping the last two items and the same
		/// more-than-one-enabled rule. There is no checked or bold selected entry, and Refresh is
		/// enabled for any enabled server whatever the tab or view.
		/// </summary>
		private void tsbArcIMSImageServerManagement_DropDownOpening(object sender, EventArgs e)
		{
			someDropDownIsCurrentlyOpen = true;
			int totalItems = 0, countIndex = 0;
			totalItems = tsbArcIMSImageServerManagement.DropDownItems.Count;
			for (countIndex = 0; countIndex < (totalItems - 2); countIndex++)
			{
				tsbArcIMSImageServerManagement.DropDownItems.RemoveAt(0);
			}

			tsmArcIMSServerSeparator1.Visible = false;
			for (int serverIndex = 0; serverIndex < BuddyFindDataControl.ListOfImageServers.Count; serverIndex++)
			{
				if (ImageServerManager.ImageServerType.ArcIMS == BuddyFindDataControl.ListOfImageServers.GetServerType(BuddyFindDataControl.ListOfImageServers.Urls[serverIndex]))
				{
					tsmArcIMSServerSeparator1.Visible = true;
					break;
				}
			}
			bool removeMenuItemsAreEnabled = false;
			int enabledCounter = 0;
			foreach (string imageUrl in BuddyFindDataControl.ListOfImageServers.Urls)
			{
				if ((ImageServerManager.ImageServerType.ArcIMS == BuddyFindDataControl.ListOfImageServers.GetServerType(imageUrl)) && BuddyFindDataControl.ListOfImageServers.GetEnabled(imageUrl))
				{
					enabledCounter++;
				}
			}
			if (enabledCounter > 1)
			{
				removeMenuItemsAreEnabled = true;
			}
			
			for (int indexServer = 0; indexServer < BuddyFindDataControl.ListOfImageServers.Count; indexServer++)
			{
				try
				{
					if (ImageServerManager.ImageServerType.ArcIMS == BuddyFindDataControl.ListOfImageServers.GetServerType(BuddyFindDataControl.ListOfImageServers.Urls[indexServer]))
					{
						string url = BuddyFindDataControl.ListOfImageServers.Urls[indexServer];
						string name = BuddyFindDataControl.ListOfImageServers.GetName(url);
						bool enabled = BuddyFindDataControl.ListOfImageServers.GetEnabled(url);
						var serverMenuItem = new ToolStripMenuItem(name);
						serverMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
						serverMenuItem.Name = url;
						serverMenuItem.Tag = url;
						serverMenuItem.Font = new System.Drawing.Font(serverMenuItem.Font, System.Drawing.FontStyle.Regular);
						// Clicking a server name goes to serverArcIMSImageItem_Click, which only
						// switches the view.
						serverMenuItem.Click += new EventHandler(this.serverArcIMSImageItem_Click);
						
						var serverRefreshItem = new ToolStripMenuItem(_("Refresh"));
						serverRefreshItem.Tag = url;
						serverRefreshItem.Name = _n("refreshArcIMSImageMenuItem");
						serverRefreshItem.Enabled = enabled;
						serverRefreshItem.Font = new System.Drawing.Font(serverRefreshItem.Font, System.Drawing.FontStyle.Regular);
						serverRefreshItem.Click += new System.EventHandler(this.refreshArcIMSImageItem_Click);
						serverMenuItem.DropDownItems.Add(serverRefreshItem);

						var serverDisableItem = new ToolStripMenuItem();
						if (enabled)
						{
							serverDisableItem.Text = _("Disable");
							serverDisableItem.Enabled = removeMenuItemsAreEnabled;
							serverMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
						}
						else
						{
							serverDisableItem.Text = _("Enable");
							serverDisableItem.Enabled = true;
							serverMenuItem.ForeColor = System.Drawing.Color.Gray;
						}
						serverDisableItem.Tag = url;
						serverDisableItem.Name = _n("disableArcIMSImageMenuItem");
						serverDisableItem.Font = new System.Drawing.Font(serverDisableItem.Font, System.Drawing.FontStyle.Regular);
						serverDisableItem.Click += new System.EventHandler(this.disableArcIMSImageItem_Click);
						serverMenuItem.DropDownItems.Add(serverDisableItem);

						var serverRemoveItem = new ToolStripMenuItem(_("Remove"));
						serverRemoveItem.Tag = url;
						serverRemoveItem.Name = _n("removeArcIMSImageMenuItem");
						serverRemoveItem.Enabled = removeMenuItemsAreEnabled;
						serverRemoveItem.Font = new System.Drawing.Font(serverRemoveItem.Font, System.Drawing.FontStyle.Regular);
						serverRemoveItem.Click += new System.EventHandler(this.removeArcIMSImageItem_Click);
						serverMenuItem.DropDownItems.Add(serverRemoveItem);

						tsbArcIMSImageServerManagement.DropDownItems.Insert((tsbArcIMSImageServerManagement.DropDownItems.Count - 2), serverMenuItem);
					}
				}
				catch
				{ }
			}// end for indexServer
		}// end event handler method tsbArcIMSImageServerManagement_DropDownOpening

		/// <summary>
		/// Collects the URLs of existing ArcIMS servers and passes them, with the ArcIMS type, to
		/// AddServerForm. Only an OK result passes the dialog's Url to AddArcIMSIMageServer; unlike
		/// the WMS path, no server name is passed on.
		/// </summary>
		private void tsmAddNewArcIMSImageServer_Click(object sender, EventArgs e)
		{
			List<string> imageUrls = new List<string>();
			for (int i = 0; i < BuddyFindDataControl.ListOfImageServers.Count; i++)
			{
				if (ImageServerManager.ImageServerType.ArcIMS == BuddyFindDataControl.ListOfImageServers.GetServerType(BuddyFindDataControl.ListOfImageServers.Urls[i])) 
				{
					imageUrls.Add(BuddyFindDataControl.ListOfImageServers.Urls[i]);
				}
			}
			AddServerForm addServerForm = new AddServerForm(_("Add an ArcIMS Server"), imageUrls, ImageServerManager.ImageServerType.ArcIMS);
			DialogResult diagRes = addServerForm.ShowDialog();
			if (diagRes.Equals(DialogResult.OK))
			{
				this.AddArcIMSIMageServer(addServerForm.Url);
			}
		}// end tsmAddNewArcIMSImageServer_Click method

		/// <summary>
		/// This is the WMS counterpart: on OK, the URL, the WMS type and the name entered in the
		/// dialog go to BuddyFindDataControl.AddImageURL.
		/// </summary>
		private void tsmAddNewWMSImageServer_Click(object sender, EventArgs e)
		{
			List<string> imageUrls = new List<string>();
			for (int i = 0; i < BuddyFindDataControl.ListOfImageServers.Count; i++)
			{
				if (BuddyFindDataControl.ListOfImageServers.GetServerType(BuddyFindDataControl.ListOfImageServers.Urls[i]) == ImageServerManager.ImageServerType.WMS)
				{
					imageUrls.Add(BuddyFindDataControl.ListOfImageServers.Urls[i]);
				}
			}
			AddServerForm addServerForm = new AddServerForm(_("Add a WMS Server"), imageUrls, ImageServerManager.ImageServerType.WMS);
			DialogResult diagRes = addServerForm.ShowDialog();
			if (diagRes.Equals(DialogResult.OK))
			{
				this.BuddyFindDataControl.AddImageURL(addServerForm.Url, ImageServerManager.ImageServerType.WMS, addServerForm.ServerName);
			}
		}// end tsmAddNewWMSImageServer_Click method

		/// <summary>
		/// Selects a WMS server from its drop-down entry; nothing happens if that server is
		/// disabled or already selected.
		/// </summary>
		private void serverImageItem_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem clickedItem = (sender as ToolStripMenuItem);
			if (BuddyFindDataControl.ListOfImageServers.GetEnabled(clickedItem.Tag as string) && (!(selectedImageServerURL.Equals(clickedItem.Tag as string))))
			{
				// Every top-level menu item in the drop-down is unchecked before the clicked one
				// is checked, so at most one server appears selected.
				foreach (ToolStripItem item in tsbImageServerManagement.DropDownItems)
				{
					if (item is ToolStripMenuItem)
					{
						((ToolStripMenuItem)item).Checked = false;
					}
				}
				selectedImageServerURL = clickedItem.Tag as string;
				clickedItem.Checked = true;
				tsbImageServerManagement.DropDown.Close(ToolStripDropDownCloseReason.ItemClicked);
				// While WMS is displayed the cached results are cleared. On the tree tab the
				// list/thumbnail views are only marked unvisited; on the other tabs they are
				// refreshed now on the thread pool with true.
				if (DisplayedServerType.Image == CurrentServerType)
				{
					if (viewTabs.SelectedTab.Equals(treeTab))
					{
						imageResultsForListAndThumbViews.Clear();
						visitedImageListAndThumbViews = false;
					}
					else
					{
						imageResultsForListAndThumbViews.Clear();
						DelegateWorkToThreadPool.QueueWorkItem(RefreshListAndThumbnailsViewsForImage, true); 
					}
					// Refresh is enabled only under the newly selected server, matched by the item
					// name set in the opening handler; each submenu search stops at the first
					// match.
					foreach (ToolStripItem item in tsbImageServerManagement.DropDownItems)
					{
						if (item is ToolStripMenuItem)
						{
							for (int index = 0; index < ((ToolStripMenuItem)item).DropDownItems.Count; index++)
							{
								if (((ToolStripMenuItem)item).DropDownItems[index].Name.Equals(_n("refreshImageMenuItem")))
								{
									((ToolStripMenuItem)item).DropDownItems[index].Enabled = selectedImageServerURL.Equals(item.Tag);
									break;
								}
							}
						}
					}
				}
				else
				{
					// From another view, the cache is cleared and marked unvisited, and then the
					// WMS button's click handler is called with the same sender and arguments to
					// switch to that view.
					imageResultsForListAndThumbViews.Clear();
					visitedImageListAndThumbViews = false;
					tsbImageServerManagement_ButtonClick(sender, e);
				}
			}
		}// end event handler method serverImageItem_Click

		/// <summary>
		/// Choosing an ArcIMS server only closes the drop-down and, if ArcIMS is not already
		/// displayed, runs the ArcIMS button handler. No selected URL is stored here, and clicks on
		/// disabled servers are ignored.
		/// </summary>
		private void serverArcIMSImageItem_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem clickedItem = (sender as ToolStripMenuItem);
			if (BuddyFindDataControl.ListOfImageServers.GetEnabled(clickedItem.Tag as string))
			{
				tsbArcIMSImageServerManagement.DropDown.Close(ToolStripDropDownCloseReason.ItemClicked);
				if (DisplayedServerType.ArcImage != CurrentServerType)
				{
					tsbArcIMSImageServerManagement_ButtonClick(sender, e);
				}
			}
		}// end event handler method serverArcIMSImageItem_Click

	}// end class
}// end namespace
