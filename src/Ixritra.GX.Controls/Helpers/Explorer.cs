/*
 * Combines a shell folder tree and a linked shell file list into one browsing control, with a
 * toolbar of back, forward, up and view-mode buttons. The list control's FileActivated,
 * ItemSelected and FolderChanged events are re-raised to this control's own subscribers. Several
 * filter settings pass straight through to the list, and some also to the tree. Back and forward
 * history lives in the drop-down items of the two split buttons, newest first, each named by
 * folder name and tagged with its path. The last-folder fields and the ignore flag connect the
 * FolderChanged handler to the navigation handlers, so a history jump does not push the folder
 * just left onto the back list a second time.
 */
using Ixritra.MFC.WrappedControls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Ixritra.GX.Controls.Helpers
{
    /// <summary>
    /// Explorer control.
    /// </summary>
    [Translation("core", "GX/Controls")]
    internal partial class Explorer : TranslateUserControl
    {
        /// <summary>
        /// Set by the back/forward handlers just before they display a folder. The next
        /// FolderChanged call clears it instead of adding the previous folder to the back list,
        /// because those handlers have already put the current folder on the opposite list.
        /// </summary>
        private bool m_bIgnoreNavBackAdd;
        /// <summary>
        /// Name and path of the folder shown before the latest FolderChanged. Both are null until
        /// the first change, and AddNavBackForwardItem skips null values, so the first folder shown
        /// adds no back entry.
        /// </summary>
        private string m_strLastName;
        private string m_strLastPath;

        /// <summary>
        /// Explorer constructor
        /// </summary>
        public Explorer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Delegate for File Activation
        /// </summary>
        /// <param name="strName">File Name</param>
        /// <param name="strPath">File Path</param>
        public event ShellListCtrl.FileActivatedHandler FileActivated;

        /// <summary>
        /// Delegate for Item Selected handling
        /// </summary>
        /// <param name="strName">File Name</param>
        /// <param name="strPath">File Path</param>
        /// <param name="bDirectory">Is the file a Directory</param>
        public event ShellListCtrl.ItemSelectedHandler ItemSelected;

        /// <summary>
        /// Delegate for folder change handling
        /// </summary>
        /// <param name="strName">Folder Name</param>
        /// <param name="strPath">Folder Path</param>
        /// <param name="bIsDesktop">Is folder the desktop?</param>
        public event ShellListCtrl.FolderChangedHandler FolderChanged;

        /// <summary>
        /// Drill hole filter
        /// </summary>
        public bool DrillHoleFilter
        {
            get { return c_ShellListCtrl.DrillHoleFilter; }
            set { c_ShellListCtrl.DrillHoleFilter = value; }
        }

        /// <summary>
        /// Geo database filter
        /// </summary>
        public bool GeoDatabaseFilter
        {
            get { return c_ShellListCtrl.GeoDatabaseFilter; }
            // The setter applies the value to both the list and the tree, while the getter reads
            // only the list.
            set { c_ShellListCtrl.GeoDatabaseFilter = c_ShellTreeCtrl.GeoDatabaseFilter = value; }
        }

        /// <summary>
        /// Show only file geodatabases
        /// </summary>
        public bool ShowOnlyFileGeodatabases
        {
            get { return c_ShellListCtrl.ShowOnlyFileGeodatabases; }
            set { c_ShellListCtrl.ShowOnlyFileGeodatabases = value; }
        }
         
        /// <summary>
        /// File suffixes allowed to be displayed
        /// </summary>
        public IList<string> SuffixesOfFilesToAllow { set { c_ShellListCtrl.SuffixesOfFilesToAllow = value; } }

        /// <summary>
        /// Folder suffixes to exclude from the display
        /// </summary>
        public IList<string> SuffixesOfFoldersToExclude
        {
            set
            {
                c_ShellListCtrl.SuffixesOfFoldersToExclude = value;
                // The same exclusion list is given to both panes.
                c_ShellTreeCtrl.SuffixesOfFoldersToExclude = value;
            }
        }

        /// <summary>
        /// List of mutually exclusive suffixes for the files widget. 
        /// If any file is found the others will be shown disabled
        /// </summary>
        public IList<string> MutuallyExclusiveSuffixesOfFiles { set { c_ShellListCtrl.MutuallyExclusiveSuffixesOfFiles = value; } }

        /// <summary>
        /// Allow multi selection
        /// </summary>
        public bool MultiselectDisabled
        {
            get { return c_ShellListCtrl.MultiselectDisabled; }
            set { c_ShellListCtrl.MultiselectDisabled = value; }
        }

        /// <summary>
        /// Get or Set the Path to select
        /// </summary>
        public string SelectedPath
        {
            get { return c_ShellTreeCtrl.SelectedPath; }
            set
            {
                string strPath = value;
                // Null or empty is passed through unchanged. Any other path gets a trailing
                // separator: on Windows "C:\data" becomes "C:\data\", while "C:\data\" is left as
                // it is.
                if (!string.IsNullOrEmpty(strPath))
                {
                    if (!strPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        strPath += Path.DirectorySeparatorChar;
                    }
                }
                c_ShellTreeCtrl.SelectedPath = strPath;
            }
        }

        /// <summary>
        /// The Icons menu item maps to SmallIcons and the Details item maps to Report.
        /// </summary>
        private void iconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            c_ShellListCtrl.ListViewType = ShellListCtrl.ViewType.SmallIcons;
        }

        private void listToolStripMenuItem_Click(object sender, EventArgs e)
        {
            c_ShellListCtrl.ListViewType = ShellListCtrl.ViewType.List;
        }

        private void detailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            c_ShellListCtrl.ListViewType = ShellListCtrl.ViewType.Report;
        }

        /// <summary>
        /// Re-raises the list's event to this control's subscribers and does nothing when none are
        /// attached; the ItemSelected handler below works the same way.
        /// </summary>
        private void c_ShellListCtrl_FileActivated(string strName, string strPath)
        {
            if (null != FileActivated)
            {
                FileActivated(strName, strPath);
            }
        }

        private void c_ShellListCtrl_ItemSelected(string strName, string strPath, bool bDirectory)
        {
            if (null != ItemSelected)
            {
                ItemSelected(strName, strPath, bDirectory);
            }
        }

        private void c_ShellListCtrl_FolderChanged(string strName, string strPath, bool bIsDesktop)
        {
            // Up is disabled only while the desktop is shown and is enabled for any other folder.
            c_NavUpButton.Enabled = !bIsDesktop;

            if (null != FolderChanged)
            {
                FolderChanged(strName, strPath, bIsDesktop);
            }

            // After a back/forward jump the flag is used up here and no back entry is added.
            // Otherwise the previously shown folder becomes the newest back entry.
            if (m_bIgnoreNavBackAdd)
            {
                m_bIgnoreNavBackAdd = false;
            }
            else
            {
                AddNavBackForwardItem(c_NavBackButton, m_strLastName, m_strLastPath);
            }

            // Remember the folder now shown so that the next ordinary folder change can push it
            // onto the back list.
            m_strLastName = strName;
            m_strLastPath = strPath;
        }

        private void c_NavUpButton_Click(object sender, EventArgs e)
        {
            c_ShellListCtrl.DisplayParentFolder();
        }

        /// <summary>
        /// Pushes a history entry onto the front of a split button's drop-down and skips it when
        /// the name or path is null or empty. The list holds at most 10 items: at 10, the oldest
        /// (index 9) is dropped first, so the count stays 10 after the insert. The button is
        /// enabled whenever an entry is added.
        /// </summary>
        private void AddNavBackForwardItem(ToolStripSplitButton button, string strName, string strPath)
        {
            if (!(string.IsNullOrEmpty(strName) || string.IsNullOrEmpty(strPath)))
            {
                var menuItem = new ToolStripMenuItem(strName);
                menuItem.Name = strName;
                menuItem.Tag = strPath;
                if (button.DropDownItems.Count == 10)
                {
                    button.DropDownItems.RemoveAt(9);
                }
                button.DropDownItems.Insert(0, menuItem);
                button.Enabled = true;
            }
        }

        /// <summary>
        /// Clicking the main part of Back or Forward moves one step. The current tree selection
        /// goes to the front of the opposite button's list, and the clicked button's newest entry
        /// (index 0) is removed and displayed. The clicked button is disabled once its list is
        /// empty.
        /// </summary>
        private void navBackForwardButton_ButtonClick(object sender, EventArgs e)
        {
            var button = sender as ToolStripSplitButton;
            var strName = c_ShellTreeCtrl.SelectedName;
            var strPath = c_ShellTreeCtrl.SelectedPath;

            if (sender.Equals(c_NavBackButton))
            {
                AddNavBackForwardItem(c_NavForwardButton, strName, strPath);
            }
            else
            {
                AddNavBackForwardItem(c_NavBackButton, strName, strPath);
            }

            // Requires at least one item in the clicked button's list.
            var clickedItem = button.DropDownItems[0];
            button.DropDownItems.Remove(clickedItem);

            if (0 == button.DropDownItems.Count)
            {
                button.Enabled = false;
            }

            // Set before DisplayFolder so the FolderChanged handler skips its own back-list push
            // for this jump.
            m_bIgnoreNavBackAdd = true;
            c_ShellListCtrl.DisplayFolder(clickedItem.Tag as string);
        }

        /// <summary>
        /// Jumps several entries at once. Example: Back holds [C, B, A] while D is shown, and the
        /// user picks A (index 2). D goes to Forward. The loop then removes C and B from Back and
        /// inserts each at the front of Forward, giving [B, C, D]. It removes A itself without
        /// moving it, so Back is empty and disabled, and A is displayed.
        /// </summary>
        private void navBackForwardButton_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var button = sender as ToolStripSplitButton;
            var strName = c_ShellTreeCtrl.SelectedName;
            var strPath = c_ShellTreeCtrl.SelectedPath;

            if (sender.Equals(c_NavBackButton))
            {
                AddNavBackForwardItem(c_NavForwardButton, strName, strPath);
            }
            else
            {
                AddNavBackForwardItem(c_NavBackButton, strName, strPath);
            }

            // idx counts the entries above the clicked one that still need moving. The loop always
            // removes index 0, so it runs idx+1 times, and its last removal is the clicked item.
            int idx = button.DropDownItems.IndexOf(e.ClickedItem);
            while (idx > -1)
            {
                var clickedItem = button.DropDownItems[0];
                button.DropDownItems.Remove(clickedItem);

                --idx;

                if (idx > -1 && sender.Equals(c_NavBackButton))
                {
                    c_NavForwardButton.Enabled = true;
                    c_NavForwardButton.DropDownItems.Insert(0, clickedItem);
                    // Trims the opposite list back to 10 after the insert by dropping its oldest
                    // item.
                    if (c_NavForwardButton.DropDownItems.Count > 10)
                    {
                        c_NavForwardButton.DropDownItems.RemoveAt(10);
                    }
                }
                else if (idx > -1)
                {
                    c_NavBackButton.Enabled = true;
                    c_NavBackButton.DropDownItems.Insert(0, clickedItem);
                    if (c_NavBackButton.DropDownItems.Count > 10)
                    {
                        c_NavBackButton.DropDownItems.RemoveAt(10);
                    }
                }
            }

            if (0 == button.DropDownItems.Count)
            {
                button.Enabled = false;
            }

            m_bIgnoreNavBackAdd = true;
            // Tag holds the folder path stored by AddNavBackForwardItem.
            c_ShellListCtrl.DisplayFolder(e.ClickedItem.Tag as string);
        }
    }
}
