/*
 * Sorts tree nodes by their Text in the same natural order as NaturalStringComparer, through the
 * non-generic IComparer that TreeView.TreeViewNodeSorter accepts.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ixritra.MetaDataEditor
{
	public sealed class NaturalTreeNodeComparer : IComparer 
	{
		//IComparer members.
		public int Compare (object a, object b)
		{
			TreeNode x = a as TreeNode;
			TreeNode y = b as TreeNode;
			return SafeNativeMethods.StrCmpLogicalW(x.Text,y.Text);
		}
	}
}
