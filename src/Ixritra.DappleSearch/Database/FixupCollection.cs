/*
 * An ObservableCollection that ignores an item it already holds and clears by removing items one
 * at a time, so each removal raises its own notification.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Ixritra.DappleSearch.Database
{
    public class FixupCollection<T> : ObservableCollection<T>
    {
        protected override void ClearItems()
        {
            // Copies the items into a List first, because Remove changes the collection during the
            // loop.
            new List<T>(this).ForEach(t => Remove(t));
        }

        protected override void InsertItem(int index, T item)
        {
            if (!Contains(item))
            {
                base.InsertItem(index, item);
            }
        }
    }
}
