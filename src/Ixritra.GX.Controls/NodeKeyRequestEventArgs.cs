using System;
using System.Windows.Forms;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// Carries a node to the NodeKeyRequested handler, which must set NodeKey; null makes the
    /// request throw.
    /// </summary>
    public class NodeKeyRequestEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the node that should return a string value
        /// </summary>
        public TreeNode Node
        {
            get;
            private set;
        }

        /// <summary>
        /// This is the method that should be returning a value.
        /// </summary>
        public string NodeKey
        {
            get;
            set;
        }

        public NodeKeyRequestEventArgs(TreeNode node)
        {
            Node = node;
        }
    }


}
