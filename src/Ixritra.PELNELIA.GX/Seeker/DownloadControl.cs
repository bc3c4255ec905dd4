/*
 * Shows the datasets selected in the seeker's main form as a grouped list with a status column,
 * and lets the user remove them with the Delete key or a right-click menu.
 * PopulateSelectedDatasets rebuilds the rows from SeekerMainForm.SelectedDatasets and stores each
 * (Dataset, Server) tuple in the row's Tag. UpdateDownloadStatus and DeleteSelectedItems both read
 * that tuple back, to write a download result or to raise DatasetRemoved. After populating or
 * deleting, DisplayMessageOrListView shows either the list or a "nothing selected" label, and
 * raises AllDatasetRemoved when the list is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Ixritra.DappleSearch.API;
using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.DappleGetData.FileConnectors;

namespace Ixritra.PELNELIA.GX.Seeker
{
    [Translation("core", "GX/Seeker")]
    public partial class DownloadControl : TranslateUserControl
    {
        /// <summary>
        /// The groups are kept in fields so that PopulateSelectedDatasets can put each row in the
        /// group for its server type.
        /// </summary>
        private ListViewGroup dapGroup;
        private ListViewGroup webGroup;
        private ListViewGroup desktopGroup;
        private ListViewGroup imageGroup;

        /// <summary>
        /// Raised once for each removed row, with the server and dataset taken from that row's Tag.
        /// </summary>
        internal event EventHandler<DatasetArgs> DatasetRemoved;
        internal event EventHandler<DatasetArgs> DatasetHighlighted;
        /// <summary>
        /// Raised each time DisplayMessageOrListView finds the list empty.
        /// </summary>
        internal event EventHandler<EventArgs> AllDatasetRemoved;

        public DownloadControl()
        {
            // This must come first, because it creates listViewDatasets and contextMenu, which the
            // steps below use.
            InitializeComponent();

            TranslateControls();

            dapGroup = new ListViewGroup("DAP", _n("DAP"));
            this.listViewDatasets.Groups.Add(dapGroup);

            webGroup = new ListViewGroup("WEB", _n("Web"));
            this.listViewDatasets.Groups.Add(webGroup);

            desktopGroup = new ListViewGroup("DESKTOP", _("Desktop"));
            this.listViewDatasets.Groups.Add(desktopGroup);

            imageGroup = new ListViewGroup("IMAGE", _("Image"));
            this.listViewDatasets.Groups.Add(imageGroup);

            // This is set after InitializeComponent, so it replaces the designer's icon list. The
            // ImageIndex values in PopulateSelectedDatasets index into this list.
            this.listViewDatasets.SmallImageList = DataTypeImageList.DataTypeImages;

            // The label is only changed when the first menu entry is the remove item, so the
            // designer's item order matters.
            if (contextMenu.Items.Count > 0 && contextMenu.Items[0].Name.Equals("toolStripRemoveMenuItem"))
            {
                contextMenu.Items[0].Text = _("&Remove");
            }
        }

        public void PopulateSelectedDatasets()
        {
            // The list is cleared first so that repopulating does not duplicate rows.
            this.listViewDatasets.Items.Clear();
            foreach (Tuple<Dataset, Server> serverDataset in SeekerMainForm.SelectedDatasets)
            {
                // The title is the visible text, while the dataset's Name becomes the item's key.
                ListViewItem viewItem = new ListViewItem(serverDataset.Item1.Title);
                viewItem.Name = serverDataset.Item1.Name;
                viewItem.Checked = true;
                // The whole tuple is kept so that status updates and removals can reach both the
                // dataset and its server.
                viewItem.Tag = serverDataset;
                // The dataset's type picks an icon from DataTypeImages, which the constructor set
                // as the list's image list.
                viewItem.ImageIndex = DataTypeImageList.GetImageIndex(serverDataset.Item1.Type);
                if (serverDataset.Item1.IsOffline)
                {
                    viewItem.SubItems.Add("OFFLINE");
                }
                else
                {
                    // A blank status subitem keeps SubItems[1] present, which UpdateDownloadStatus
                    // writes into.
                    viewItem.SubItems.Add("");
                }

                if (serverDataset.Item2.Type == ServerType.DAP)
                {
                    viewItem.Group = dapGroup;
                }
                else if (serverDataset.Item2.Type == ServerType.Desktop)
                {
                    viewItem.Group = desktopGroup;
                }
                else if (serverDataset.Item2.Type == ServerType.WMS)
                {
                    viewItem.Group = imageGroup;
                }
                else if (serverDataset.Item2.Type == ServerType.Web)
                {
                    viewItem.Group = webGroup;
                }
                // Server types other than these four leave the item without a group.
                this.listViewDatasets.Items.Add(viewItem);
            }
            // Running this after the rebuild means an empty selection shows the message label
            // instead of an empty list.
            DisplayMessageOrListView();
        }

        /// <summary>
        /// Scans the rows in list order for the dataset whose name matches; if no row matches,
        /// nothing changes. For example, name "roads" with Success sets the row for dataset "Roads"
        /// to "Downloaded".
        /// </summary>
        internal void UpdateDownloadStatus(string name, DownloadResult downloadResult)
        {
            foreach (ListViewItem item in this.listViewDatasets.Items)
            {
                // Items are only added by PopulateSelectedDatasets, so every Tag here is this
                // tuple.
                Tuple<Dataset, Server> tuple = (Tuple<Dataset, Server>)item.Tag;
                // Names are compared ignoring case, and only the first matching item is updated.
                if (tuple.Item1.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    string status = string.Empty;
                    switch (downloadResult)
                    {
                        case DownloadResult.Success:
                            status = _("Downloaded");
                            break;
                        case DownloadResult.Fail:
                            status = _("Failed");
                            break;
                        case DownloadResult.Denied:
                            status = _("Denied");
                            break;
                        // Any other result clears the status text.
                        default:
                            break;
                    }
                    // This overwrites any "OFFLINE" text that PopulateSelectedDatasets put in the
                    // same subitem.
                    item.SubItems[1].Text = status;
                    break;
                }
            }
        }

        private void DisplayMessageOrListView()
        {
            // The label and the list always get opposite visibility, so exactly one of them shows.
            labelMessageForNoDatasetSelected.Visible = !HasDataset;
            this.listViewDatasets.Visible = HasDataset;

            // This is raised whenever the list is empty, including after populating from an empty
            // selection, and it passes null event args.
            if (!HasDataset && AllDatasetRemoved != null)
                AllDatasetRemoved(this, null);
        }
        
        /// <summary>
        /// Counts every row, checked or not.
        /// </summary>
        public Boolean HasDataset
        {
            get { return this.listViewDatasets.Items.Count > 0; }
        }

        /// <summary>
        /// Event handler for listViewDatasets KeyUp event
        /// </summary>
        private  void listViewDatasets_KeyUp(object sender, KeyEventArgs e)
        {
            // The check is on KeyUp, so deletion happens when the key is released; other keys are
            // ignored.
            if (e.KeyCode == Keys.Delete)
            {
                DeleteSelectedItems();
            }
        }

        private void DeleteSelectedItems()
        {
            if (this.listViewDatasets.SelectedItems.Count != 0)
            {
                // The count is read once because each removal shrinks SelectedItems. Taking index
                // 0 on every pass removes all selected items, where indexing by j would skip every
                // second one.
                for (int i = this.listViewDatasets.SelectedItems.Count, j = 0; j < i; j++)
                {
                    ListViewItem item = this.listViewDatasets.SelectedItems[0];
                    // The item leaves the list before DatasetRemoved fires, so handlers already
                    // see the list without it.
                    this.listViewDatasets.Items.Remove(item);
                    // Because the Tag is read after the row is removed, handlers get the dataset
                    // that was just taken out of the list.
                    Tuple<Dataset, Server> serverDataset = item.Tag as Tuple<Dataset, Server>;

                    if (DatasetRemoved != null)
                    {
                        DatasetRemoved(this, new DatasetArgs(serverDataset.Item2, serverDataset.Item1));
                    }
                }
            }
            // This runs even when nothing was selected, so a Delete on an already empty list
            // raises AllDatasetRemoved again.
            DisplayMessageOrListView();
        }

        private void toolStripRemoveMenuItem_Click(object sender, EventArgs e)
        {
            DeleteSelectedItems();
        }

        private void listViewDatasets_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the right button opens the menu, at the pointer position relative to the list.
            if (e.Button.Equals(MouseButtons.Right))
            {
                ListViewItem item = this.listViewDatasets.GetItemAt(e.X, e.Y);
                // The menu opens only over an item, not over empty space.
                if (item != null)
                {
                    contextMenu.Show(this.listViewDatasets, e.X, e.Y);
                }
            }
        }

        /// <summary>
        /// components holds the image list and context menu, so disposing it disposes them too; the
        /// base call disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code

        /// <summary>
        /// Layout is suspended while the designer applies properties and localized resources, then
        /// resumed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadControl));
            this.listViewDatasets = new System.Windows.Forms.ListView();
            this.titleColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderStatus = new System.Windows.Forms.ColumnHeader();
            this.imageListActionIcons = new System.Windows.Forms.ImageList(this.components);
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripRemoveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelMessageForNoDatasetSelected = new System.Windows.Forms.Label();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewDatasets
            // 
            this.listViewDatasets.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewDatasets.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.titleColumnHeader,
            this.columnHeaderStatus});
            resources.ApplyResources(this.listViewDatasets, "listViewDatasets");
            this.listViewDatasets.FullRowSelect = true;
            this.listViewDatasets.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewDatasets.HideSelection = false;
            this.listViewDatasets.Name = "listViewDatasets";
            this.listViewDatasets.ShowItemToolTips = true;
            this.listViewDatasets.SmallImageList = this.imageListActionIcons;
            this.listViewDatasets.TabStop = false;
            this.listViewDatasets.UseCompatibleStateImageBehavior = false;
            this.listViewDatasets.View = System.Windows.Forms.View.Details;
            this.listViewDatasets.SelectedIndexChanged += new System.EventHandler(this.listViewDatasets_SelectedIndexChanged);
            this.listViewDatasets.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listViewDatasets_KeyUp);
            this.listViewDatasets.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewDatasets_MouseUp);
            // 
            // titleColumnHeader
            // 
            resources.ApplyResources(this.titleColumnHeader, "titleColumnHeader");
            // 
            // columnHeaderStatus
            // 
            resources.ApplyResources(this.columnHeaderStatus, "columnHeaderStatus");
            // 
            // imageListActionIcons
            // 
            this.imageListActionIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListActionIcons.ImageStream")));
            this.imageListActionIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListActionIcons.Images.SetKeyName(0, "delete.png");
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripRemoveMenuItem});
            this.contextMenu.Name = "contextMenu";
            resources.ApplyResources(this.contextMenu, "contextMenu");
            // 
            // toolStripRemoveMenuItem
            // 
            this.toolStripRemoveMenuItem.Name = "toolStripRemoveMenuItem";
            resources.ApplyResources(this.toolStripRemoveMenuItem, "toolStripRemoveMenuItem");
            this.toolStripRemoveMenuItem.Click += new System.EventHandler(this.toolStripRemoveMenuItem_Click);
            // 
            // labelMessageForNoDatasetSelected
            // 
            resources.ApplyResources(this.labelMessageForNoDatasetSelected, "labelMessageForNoDatasetSelected");
            this.labelMessageForNoDatasetSelected.Name = "labelMessageForNoDatasetSelected";
            // 
            // DownloadControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelMessageForNoDatasetSelected);
            this.Controls.Add(this.listViewDatasets);
            this.MinimumSize = new System.Drawing.Size(256, 280);
            this.Name = "DownloadControl";
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        } 
        #endregion

        /// <summary>
        /// The container created first in InitializeComponent, which owns the non-control
        /// components and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView listViewDatasets;
        private System.Windows.Forms.ColumnHeader titleColumnHeader;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripRemoveMenuItem;
        private System.Windows.Forms.Label labelMessageForNoDatasetSelected;
        private System.Windows.Forms.ImageList imageListActionIcons;
        private System.Windows.Forms.ColumnHeader columnHeaderStatus;
    }
}
