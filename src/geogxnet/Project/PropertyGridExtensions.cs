using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace Ixritra.GX.Project
{
	/// <summary>
	/// PropertyGridExtensions
	/// </summary>
	public static class PropertyGridExtensions 
    {
        /// <summary>
        /// IEnumerates all gridItems in a PropertyGrid - independent of the PropertySort setting!
        /// </summary>
        /// <param name="grid">The PropertyGrid to be enumerated.</param>
        /// <returns>IEnumerable GridItem list</returns>
        public static IEnumerable<GridItem> EnumerateAllItems(this PropertyGrid grid)
    	{
    		// With nothing selected there is no item to walk up from, so the sequence is empty.
    		if (grid != null && grid.SelectedGridItem != null)
    		{
    			GridItem root = grid.SelectedGridItem;
    			
    			// get the root element
    			while (root.Parent != null)
    				root = root.Parent;
    			
    			foreach (GridItem item in root.EnumerateAllItems())
    				yield return item;
    		}
    	}
    
    	/// <summary>
    	/// IEnumerates all subitems in a GridItem not caring about visiblity.
    	/// </summary>
    	/// <param name="item">The GridItem to be enumerated.</param>
    	/// <returns>IEnumerable GridItem list</returns>
    	public static IEnumerable<GridItem> EnumerateAllItems(this GridItem item)
    	{
    		if (item != null)
    		{
    			// Depth-first pre-order: each item is yielded before its children.
    			yield return item;
    			
    			// Recursion makes nesting depth the only limit on how deep the walk goes.
    			foreach (GridItem subItem in item.GridItems)
    				foreach (GridItem subSubItem in subItem.EnumerateAllItems())
    					yield return subSubItem;
    		}
    	}
	}
}
