// Members the 3D viewer's layer tree uses: adding and inserting nodes, and the mouse over a check box.
using System.Drawing;
using System.Windows.Forms;

namespace Ixritra.GX.Controls
{
    public partial class MultiSelectTreeControl
    {
        /// <summary>Adds a node under the parent, or at the root when the parent is null.</summary>
        public void Add(TreeNode parent, TreeNode node)
        {
            (parent == null ? Nodes : parent.Nodes).Add(node);
        }

        /// <summary>Inserts a node at the index under the parent, or at the root when the parent is null.</summary>
        public void Insert(int index, TreeNode parent, TreeNode node)
        {
            (parent == null ? Nodes : parent.Nodes).Insert(index, node);
        }

        /// <summary>True while the mouse is over the check box (state image) of a node.</summary>
        public bool IsMouseOverCheckBox()
        {
            Point p = PointToClient(Cursor.Position);
            return (HitTest(p).Location & TreeViewHitTestLocations.StateImage) != 0;
        }
    }
}
