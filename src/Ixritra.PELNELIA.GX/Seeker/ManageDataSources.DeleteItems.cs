using System.Linq;
using System.Windows.Forms;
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
}
