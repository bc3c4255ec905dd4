// Members the seeker's files call and none holds, written from their callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;

namespace Ixritra.PELNELIA.GX.Seeker
{
    public partial class ManageDataSources
    {
        /// <summary>Deletes the servers of the list's selected rows, and the rows.</summary>
        private void DeleteItems(ListView listView, ServerType type)
        {
            foreach (ListViewItem item in listView.SelectedItems.Cast<ListViewItem>().ToList())
            {
                DeleteItem(item.SubItems[1].Text, type);
                listView.Items.Remove(item);
            }
        }
    }

    public partial class DownloadControl
    {
        /// <summary>The remove command applies to a selection only; a single selected dataset
        /// shows its options, zero or several pass null.</summary>
        private void listViewDatasets_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (contextMenu.Items.Count > 0)
            {
                contextMenu.Items[0].Enabled = listViewDatasets.SelectedItems.Count > 0;
            }
            var serverDataset = listViewDatasets.SelectedItems.Count == 1 ? (Tuple<Dataset, Server>)listViewDatasets.SelectedItems[0].Tag : null;
            DatasetHighlighted?.Invoke(this, new DatasetArgs(serverDataset?.Item2, serverDataset?.Item1));
        }
    }

    public partial class SearchAndResultsRightSide
    {
        /// <summary>The map's area of interest changed: passed up to the main form.</summary>
        private void AreaOfInterestChanged(object sender, ExtentsChangedArgs e)
        {
            aoiHasChanged?.Invoke(this, e);
        }
    }
}

namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses
{
    public partial class SearchFile
    {
        /// <summary>The saved searches (.smqy, .mdqy) of the searches' folder, by name.</summary>
        public static List<SearchFileInfo> LoadNames()
        {
            var directory = new DirectoryInfo(SearchesDirectory);
            return directory.GetFiles("*.smqy").Concat(directory.GetFiles("*.mdqy"))
                .Select(f => new SearchFileInfo(f))
                .OrderBy(i => i.Name, StringComparer.InvariantCultureIgnoreCase)
                .ToList();
        }
    }
}
