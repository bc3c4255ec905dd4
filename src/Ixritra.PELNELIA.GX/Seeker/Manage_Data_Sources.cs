/*
 * Lets the user review, add, enable, disable and delete DAP and WMS servers held in
 * Servers.Instance.ListOfServers, using one list view per server type. The enabled state of each
 * row is held only in the row's text colour: DisabledColor means disabled, and GetEnabledStatus
 * reads it back from the first sub-item. Edits stay in the list views until OK, when
 * buttonControlOK_Click removes the URLs recorded in DeletedItems and then writes each remaining
 * row back to the registry by URL. The one exception is EditEnabledStatus, which clears
 * Servers.Instance.MapAndRegionSourceUrl straight away when the last enabled DAP server is
 * disabled. Both list views share one copy context menu, so copyMenu_Opening records which list
 * opened it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;
using Ixritra.GX.Controls;
using Ixritra.PELNELIA.GX.Properties;
using Ixritra.Core;

namespace Ixritra.PELNELIA.GX.Seeker
{
    /// <summary>
    /// Form for managing all data sources.
    /// </summary>
    [Translation("core", "GX/Seeker")]
    public partial class ManageDataSources : TranslateForm
    {
        /// <summary>
        /// Rows queued for deletion, each with its server type; buttonControlOK_Click removes each
        /// key's URL (column 1) from the registry before any status is written back.
        /// </summary>
        private Dictionary<ListViewItem, ServerType> DeletedItems = new Dictionary<ListViewItem, ServerType>();
        /// <summary>
        /// Colour painted on rows whose server is enabled.
        /// </summary>
        private Color EnabledColor = Color.Black;
        /// <summary>
        /// Colour that marks a row as disabled; GetEnabledStatus, NumberOfNonDisabledServers and
        /// UpdateServerStatus all compare against this exact value, so every disabled row must be
        /// painted with it.
        /// </summary>
        private Color DisabledColor = Color.Gray;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "sender"), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "e")]
        public ManageDataSources()
        {
            InitializeComponent();
            // Translation runs between the Start and End grow calls so the form can widen to fit
            // longer translated text.
            StartGrowFormDuringTranslation();
            TranslateControls();
            EndGrowFormDuringTranslation();
            // Only the Add and Delete buttons get tooltips here; the Edit buttons get theirs from
            // SetDAPButtons, SetWMSButtons or EditEnabledStatus.
            manageDataSourcesToolTip.SetToolTip(buttonDeleteWMS, _("Delete"));
            manageDataSourcesToolTip.SetToolTip(buttonAddWMS, _("Add"));
            manageDataSourcesToolTip.SetToolTip(buttonDeleteDAP, _("Delete"));
            manageDataSourcesToolTip.SetToolTip(buttonAddDAP, _("Add"));

            // Each DAP server becomes a row; GetItem looks the server up again by URL to get its
            // name and enabled state.
            foreach (var server in Servers.Instance.ListOfServers.DAPServers)
            {
                listViewControlDAPServer.Items.Add(GetItem(server.Url, ServerType.DAP));
            }

            foreach (var server in Servers.Instance.ListOfServers.WMSServers)
            {
                listViewControlWMSServer.Items.Add(GetItem(server.Url, ServerType.WMS));
            }
            // Lays out the WMS half of the dialog for the starting client size; the Resize handler
            // repeats this later.
            ResizeDialogElements();
        }

        /// <summary>
        /// Returns a ListViewItem for a given url and server type.
        /// </summary>
        private ListViewItem GetItem(string url, ServerType type)
        {
            // The URL must already be a key in ListOfServers, since the server's name, URL and
            // Enabled flag all come from that entry.
            var server = Servers.Instance.ListOfServers[url];
            // Column 0 is the name and column 1 the URL; the rest of the form reads the URL from
            // SubItems[1].
            var item = new ListViewItem(new string[] { server.Name, server.Url });
            // Every sub-item gets the colour, though only SubItems[0] is read back when the
            // enabled state is checked.
            for (int i = 0; i < item.SubItems.Count; i++)
            {
                if (server.Enabled)
                {
                    item.SubItems[i].ForeColor = EnabledColor;
                }
                else
                {
                    item.SubItems[i].ForeColor = DisabledColor;
                }
            }
            return item;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void buttonAddDAP_Click(object sender, EventArgs e)
        {
            // The URLs already listed for DAP go to AddServerForm together with the dialog title
            // and server type.
            List<string> urls = GetUrlsFromListView(listViewControlDAPServer);
            var addServerForm = new AddServerForm(_("Add a DAP Server"), ServerType.DAP, urls);
            var result = addServerForm.ShowDialog();
            if (result.Equals(DialogResult.OK))
            {
                // URLs in Servers.DefaultServers need a signed-in user; the URL is lower-cased
                // first, so the match ignores the case the user typed.
                if(!Rights.IsQualeRoSignedIn() && Servers.DefaultServers.Contains(addServerForm.Url.ToLowerInvariant()))
                {
                    MessageBox.Show(_("You must sign in to Ixritra Connect to use this public DAP server."), _("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                var item = new ListViewItem(new string[] { addServerForm.ServerConfiguration.ServerName, addServerForm.Url });
                // Setting the item's ForeColor paints its first sub-item, so GetEnabledStatus sees
                // the new row as disabled.
                item.ForeColor = DisabledColor;
                listViewControlDAPServer.Items.Add(item);
                // Because the row reads as disabled, this toggles it to enabled: every sub-item
                // turns EnabledColor and the list gets focus. A new DAP server is therefore shown
                // enabled, but only reaches the registry when OK is pressed.
                EditEnabledStatus(item, ServerType.DAP);
            }
        }

        /// <summary>
        /// Returns a list of url strings from a ListView;
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", MessageId = "System.Collections.Generic.List`1<System.String>")]
        private List<string> GetUrlsFromListView(ListView listView)
        {
            // Reads column 1 of every row, so each row must have at least two sub-items.
            List<string> urls = new List<string>();
            for (int i = 0; i < listView.Items.Count; i++)
            {
                urls.Add(listView.Items[i].SubItems[1].Text);
            }
            return urls;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "sender"), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "e")]
        private void buttonEditDAP_Click(object sender, EventArgs e)
        {
            // Edit and Delete start out enabled before any selection event, so the handler returns
            // here when nothing is selected.
            if (listViewControlDAPServer.SelectedItems.Count == 0)
            {
                return;
            }
            var item = listViewControlDAPServer.SelectedItems[0];
            // With MultiSelect off, the first selected item is the only one; each click flips its
            // enabled state.
            EditEnabledStatus(item, ServerType.DAP);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "sender"), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "e")]
        private void buttonDeleteDAP_Click(object sender, EventArgs e)
        {
            DeleteItems(listViewControlDAPServer, ServerType.DAP);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "sender"), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "e")]
        private void buttonAddWMS_Click(object sender, EventArgs e)
        {
            List<string> urls = GetUrlsFromListView(listViewControlWMSServer);

            AddServerForm addServerForm = new AddServerForm(_("Add a WMS Server"), ServerType.WMS, urls);
            DialogResult result = addServerForm.ShowDialog();
            if (result.Equals(DialogResult.OK))
            {
                // The new WMS row gets no explicit colour, so it counts as enabled as long as that
                // colour is not DisabledColor.
                listViewControlWMSServer.Items.Add(new ListViewItem(new string[] { addServerForm.ServerName, addServerForm.Url }));
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "sender"), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "e")]
        private void buttonEditWMS_Click(object sender, EventArgs e)
        {
            if (listViewControlWMSServer.SelectedItems.Count == 0)
            {
                return;
            }
            var item = listViewControlWMSServer.SelectedItems[0];
            EditEnabledStatus(item, ServerType.WMS);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "sender"), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "e")]
        private void buttonDeleteWMS_Click(object sender, EventArgs e)
        {
            DeleteItems(listViewControlWMSServer, ServerType.WMS);
        }

        /// <summary>
        /// Get the number of enabled servers for a given server type.
        /// </summary>
        private int NumberOfNonDisabledServers(ServerType type)
        {
            // Counts the rows whose colour is not DisabledColor. For example, three DAP rows with
            // one grey gives 3 - 1 = 2; any type other than DAP or WMS gives 0.
            int numberOfDisabledServers = 0;
            int totalNumberOfServers = 0;
            if (type == ServerType.DAP)
            {
                totalNumberOfServers = listViewControlDAPServer.Items.Count;
                foreach (var item in listViewControlDAPServer.Items)
                {
                    if (!GetEnabledStatus((ListViewItem)item))
                    {
                        ++numberOfDisabledServers;
                    }
                }
            }
            else if (type == ServerType.WMS)
            {
                totalNumberOfServers = listViewControlWMSServer.Items.Count;
                foreach (var item in listViewControlWMSServer.Items)
                {
                    if (!GetEnabledStatus((ListViewItem)item))
                    {
                        ++numberOfDisabledServers;
                    }
                }
            }
            return totalNumberOfServers - numberOfDisabledServers;
        }

        /// <summary>
        /// Returns whether a ListViewItem is enabled or not.
        /// </summary>
        private Boolean GetEnabledStatus(ListViewItem item)
        {
            // Anything not exactly DisabledColor counts as enabled, including rows left at the
            // default colour.
            return item.SubItems[0].ForeColor != DisabledColor;
        }

        /// <summary>
        /// Enable or disable a ListViewItem.
        /// </summary>
        private void EditEnabledStatus(ListViewItem item, ServerType type)
        {
            // The URL column is the key used for the sign-in check.
            string url = item.SubItems[1].Text;
            bool existingEnabledStatus = GetEnabledStatus(item);

            // This check runs for both server types and for both enabling and disabling; if it
            // fails, the row is left unchanged.
            if (!Rights.IsQualeRoSignedIn() && Servers.DefaultServers.Contains(url.ToLowerInvariant()))
            {
                MessageBox.Show(_("You must sign in to Ixritra Connect to use this public DAP server."), _("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // disregard mapandregionsource for wms layers
            if (type != ServerType.WMS && NumberOfNonDisabledServers(type) == 1)
            {
                // Clears the map-and-region source only when the row being disabled is the single
                // enabled DAP server. With rows A (enabled) and B (disabled), disabling A gives a
                // count of 1 and clears it, while enabling B does not. This change takes effect at
                // once rather than waiting for OK.
                if (existingEnabledStatus)
                {
                    Servers.Instance.MapAndRegionSourceUrl = string.Empty;
                }
            }

            // Toggles the colour of every sub-item. The Edit button is also switched so that it
            // offers the opposite action of the new state, for example Disable once the row is
            // enabled.
            for (int i = 0; i < item.SubItems.Count; i++)
            {
                if (!existingEnabledStatus)
                {
                    item.SubItems[i].ForeColor = EnabledColor;
                    if (type == ServerType.DAP)
                    {
                        buttonEditDAP.Image = Resources.disable_server;
                        manageDataSourcesToolTip.SetToolTip(buttonEditDAP, _("Disable"));
                    }
                    else if (type == ServerType.WMS)
                    {
                        buttonEditWMS.Image = Resources.disable_server;
                        manageDataSourcesToolTip.SetToolTip(buttonEditWMS, _("Disable"));
                    }

                }
                else
                {
                    item.SubItems[i].ForeColor = DisabledColor;
                    if (type == ServerType.DAP)
                    {
                        buttonEditDAP.Image = Resources.enable_server;
                        manageDataSourcesToolTip.SetToolTip(buttonEditDAP, _("Enable"));
                    }
                    else if (type == ServerType.WMS)
                    {
                        buttonEditWMS.Image = Resources.enable_server;
                        manageDataSourcesToolTip.SetToolTip(buttonEditWMS, _("Enable"));
                    }
                }
            }
            // After disabling, the selection is cleared, which raises SelectedIndexChanged and
            // lets SetDAPButtons or SetWMSButtons grey out Edit and Delete. After enabling, focus
            // goes back to the list so the row stays selected.
            if (existingEnabledStatus)
            {
                item.ListView.SelectedItems.Clear();
            }
            else
            {
                item.ListView.Focus();
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "sender"), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "e")]
        private void buttonControlOK_Click(object sender, EventArgs e)
        {
            // Deletions are applied to the registry before UpdateServerStatus writes back the rows
            // that are still listed.
            foreach (var item in DeletedItems)
            {
                DeleteItem(item.Key.SubItems[1].Text, item.Value);
            }
            UpdateServerStatus(listViewControlDAPServer, ServerType.DAP);
            UpdateServerStatus(listViewControlWMSServer, ServerType.WMS);
            // Setting DialogResult to OK tells the caller the registry was updated; Cancel closes
            // without any of these writes.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Update the Servers object based on the ListViewItems.
        /// </summary>
        private void UpdateServerStatus(ListView listView, ServerType type)
        {
            foreach (ListViewItem item in listView.Items)
            {
                string url = item.SubItems[1].Text;
                // The row's colour, set in the list view, becomes the server's Enabled value.
                bool enabledStatus = !(item.SubItems[0].ForeColor == DisabledColor);
                // URLs not yet in the registry are created. A DAP server is built from the URL and
                // enabled flag only, with the displayed name not passed on, while a WMS server
                // also receives the row's name.
                if (!Servers.Instance.ListOfServers.Contains(url))
                {
                    Server server = null;
                    if (type == ServerType.DAP)
                    {
                        server = new DAPServer(url, enabledStatus, null);
                    }
                    else if (type == ServerType.WMS)
                    {
                        server = new WMSServer(url, item.SubItems[0].Text, enabledStatus);
                    }
                    Servers.Instance.ListOfServers.AddServer(url, server);
                }
                else
                {
                    // For a known URL only the Enabled flag is updated; the name and other
                    // settings are left as they are.
                    Servers.Instance.ListOfServers[url].Enabled = (enabledStatus);
                }
            }
        }

        /// <summary>
        /// Delete a server.
        /// </summary>
        private void DeleteItem(String url, ServerType type)
        {
            // Removal is by URL alone; the type argument is not used.
            Servers.Instance.ListOfServers.RemoveServer(url);
        }

        /// <summary>
        /// Copy text of a selected row to the clipboard of a ListView (from the context menu).
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "sender"), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "e")]
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // contextListView is the list that opened the menu, as recorded in copyMenu_Opening,
            // so the copy reads the URL column of the right list.
            if (contextListView.SelectedItems.Count > 0)
                Clipboard.SetText(contextListView.SelectedItems[0].SubItems[1].Text);
        }

        /// <summary>
        /// Copy text of a selected row to the clipboard of a ListView (ctrl c).
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "sender"), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "e")]
        private void listViewControl_KeyUp(object sender, KeyEventArgs e)
        {
            ListView listView = sender as ListView;
            // Ctrl+C copies the URL of the selected row; this handler is shared by both lists, so
            // sender identifies which one.
            if (listView.SelectedItems.Count > 0 && e.Control && e.KeyCode == Keys.C)
                Clipboard.SetText(listView.SelectedItems[0].SubItems[1].Text);
        }

        /// <summary>
        /// Before the context menu opens, track the ListView which will be used to copy from.
        /// </summary>
        private void copyMenu_Opening(object sender, CancelEventArgs e)
        {
            // Both lists share copyMenu, so the control that opened it is recorded here for
            // copyToolStripMenuItem_Click to use.
            contextListView = ((ContextMenuStrip)sender).SourceControl as ListView;
        }

        /// <summary>
        /// When the DAP ListView selection changes, set the button images and the tooltip.
        /// </summary>
        private void listViewControlDAPServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetDAPButtons();
        }

        /// <summary>
        /// Set the DAP button events (enable, disable, delete).
        /// </summary>
        private void SetDAPButtons()
        {
            // The Edit icon and tooltip show the action a click would perform: Enable for a grey
            // row and Disable otherwise.
            bool existingEnabledStatus = false;
            if (listViewControlDAPServer.SelectedItems.Count > 0)
            {
                buttonEditDAP.Enabled = true;
                buttonDeleteDAP.Enabled = true;
                var item = listViewControlDAPServer.SelectedItems[0];
                existingEnabledStatus = GetEnabledStatus(item);
                if (!existingEnabledStatus)
                {
                    buttonEditDAP.Image = Properties.Resources.enable_server;
                    manageDataSourcesToolTip.SetToolTip(buttonEditDAP, _("Enable"));
                }
                else
                {
                    buttonEditDAP.Image = Properties.Resources.disable_server;
                    manageDataSourcesToolTip.SetToolTip(buttonEditDAP, _("Disable"));
                }
            }
            else
            {
                // With no selection, Edit and Delete are disabled and the icon goes back to its
                // Disable default.
                buttonEditDAP.Enabled = false;
                buttonDeleteDAP.Enabled = false;
                buttonEditDAP.Image = Properties.Resources.disable_server;
                manageDataSourcesToolTip.SetToolTip(buttonEditDAP, _("Disable"));
            }
        }

        /// <summary>
        /// When the WMS ListView selection changes, set the button images and the tooltip.
        /// </summary> 
        private void listViewControlWMSServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetWMSButtons();
        }

        /// <summary>
        /// Set the WMS button events (enable, disable, delete).
        /// </summary>
        private void SetWMSButtons()
        {
            // Same logic as SetDAPButtons, applied to the WMS list and its buttons.
            bool existingEnabledStatus = false;
            if (listViewControlWMSServer.SelectedItems.Count > 0)
            {
                buttonEditWMS.Enabled = true;
                buttonDeleteWMS.Enabled = true;
                var item = listViewControlWMSServer.SelectedItems[0];
                existingEnabledStatus = GetEnabledStatus(item);
                if (!existingEnabledStatus)
                {
                    buttonEditWMS.Image = Properties.Resources.enable_server;
                    manageDataSourcesToolTip.SetToolTip(buttonEditWMS, _("Enable"));
                }
                else
                {
                    buttonEditWMS.Image = Properties.Resources.disable_server;
                    manageDataSourcesToolTip.SetToolTip(buttonEditWMS, _("Disable"));
                }
            }
            else
            {
                buttonEditWMS.Enabled = false;
                buttonDeleteWMS.Enabled = false;
                buttonEditWMS.Image = Properties.Resources.disable_server;
                manageDataSourcesToolTip.SetToolTip(buttonEditWMS, _("Disable"));
            }
        }

        /// <summary>
        /// Resize the dialog's content as the dialog does this.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "sender"), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "e")]
        private void ManageDataSources_Resize(object sender, EventArgs e)
        {
            // Runs on every resize so the two halves share the new height.
            ResizeDialogElements();
        }

        /// <summary>
        /// Resize the ListView, labels, and buttons.
        /// </summary>
        private void ResizeDialogElements()
        {
            // The space above the bottom button panel is split in two: the DAP controls keep their
            // positions and the WMS controls are shifted down by half of it. For example, a client
            // height of 500 with a 40 high panel gives 460, so the offset is 230; a DAP label at
            // top 10 puts the WMS label at 240.
            int totalYSpace = this.ClientSize.Height - panelControl1.Height;
            labelControlWMSServer.Top = (totalYSpace / 2) + labelControlDAPServer.Top;
            listViewControlWMSServer.Top = (totalYSpace / 2) + listViewControlDAPServer.Top;
            buttonAddWMS.Top = (totalYSpace / 2) + buttonAddDAP.Top;
            buttonDeleteWMS.Top = (totalYSpace / 2) + buttonDeleteDAP.Top;
            buttonEditWMS.Top = (totalYSpace / 2) + buttonEditDAP.Top;
            // Each list's height is half the space minus the list's top and the label's top. With
            // the numbers above, a DAP list at top 30 gets 230 - 30 - 10 = 190, and the WMS list
            // is given the same height. Integer division drops any odd pixel.
            listViewControlDAPServer.Height = (totalYSpace / 2) - listViewControlDAPServer.Top - labelControlDAPServer.Top;
            listViewControlWMSServer.Height = listViewControlDAPServer.Height;
        }

    }

    /// <summary>
    /// Class for sorting items in the ListView.
    /// </summary>
    internal class ServerListItem : IComparable
    {
        /// <summary>
        /// Display name, returned by ToString.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Sort key used by CompareTo.
        /// </summary>
        public string Url { get; set; }

        public ServerListItem(string name, string url)
        {
            this.Name = name;
            this.Url = url;
        }

        ///<summary>
        /// Returns the name of the server.
        ///</summary>
        public override string ToString()
        {
            return this.Name;
        }

        ///<summary>
        /// Compares servers by url to facilitate sorting in a ListView control.
        ///</summary>
        public int CompareTo(Object obj)
        {
            // A null value or an object of another type compares as 1, so this item sorts after
            // it.
            if (obj is ServerListItem)
            {
                if (obj == null)
                {
                    return 1;
                }
                // Orders by URL using string.CompareTo, which is culture-sensitive rather than
                // ordinal.
                return this.Url.CompareTo(((ServerListItem)obj).Url);
            }
            return 1;
        }
    }
}
