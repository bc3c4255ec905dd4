// Shows a server's tree node in ResultTreeView as refreshing while its results are read, and
// gives the node its server icon back afterwards.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses
{
    class ServerIconRefresher
    {
        private readonly TreeView treeView;
        private readonly Dictionary<TreeNode, string> refreshing = new Dictionary<TreeNode, string>();

        public ServerIconRefresher(TreeView treeView)
        {
            this.treeView = treeView;
        }

        /// <summary>Marks the node as refreshing (its text gets a trailing ellipsis).</summary>
        public void ShowRefreshing(TreeNode node)
        {
            if (node == null || refreshing.ContainsKey(node))
            {
                return;
            }
            refreshing[node] = node.Text;
            node.Text = node.Text + " ...";
        }

        /// <summary>Gives the node its text back.</summary>
        public void ResetServerIcon(TreeNode node)
        {
            if (node != null && refreshing.TryGetValue(node, out string text))
            {
                node.Text = text;
                refreshing.Remove(node);
            }
        }
    }
}
