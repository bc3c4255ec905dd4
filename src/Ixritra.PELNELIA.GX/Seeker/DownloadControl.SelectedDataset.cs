using System;
using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;

namespace Ixritra.PELNELIA.GX.Seeker
{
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
}
