/*
 * Lets users drag the selected items of a list box to another list, reorder them within one list,
 * or rename one in place, and offers two buttons that move items between a pair of lists without a
 * mouse drag. A left press arms a drag, and moving past the system drag size starts it with the
 * list itself as the data. OnDragOver and OnDragDrop both ask EffectFor, so the cursor feedback
 * and the drop follow the same rules. DropItems does the insertion for mouse drops and for the
 * buttons alike, then raises Dropped. An in-place edit holds its box and row in two fields from
 * the double-click until EndEdit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// How dropped items arrived.
    /// </summary>
    public enum DropOperation
    {
        /// <summary>
        /// Copy leaves the items in the source list; Move removes them from the source before they
        /// are inserted into the target.
        /// </summary>
        Copy,
        Move
    }

    /// <summary>
    /// A list box whose selected items can be dragged to another DragDropListBox of the same
    /// DragDropGroup (moved, or copied with Ctrl), reordered within itself (AllowReorder) and
    /// renamed in place on double-click (AllowItemEditing).
    /// </summary>
    [ToolboxItem(true)]
    public class DragDropListBox : ListBox, IDragDropSource
    {
        /// <summary>
        /// Point.Empty means no drag is armed; it is cleared once a drag starts, so one press
        /// starts at most one drag.
        /// </summary>
        private Point m_mouseDownPoint = Point.Empty;
        /// <summary>
        /// Null while no edit is open; EndEdit relies on this to ignore a second call, such as
        /// Leave after Enter has already closed the edit.
        /// </summary>
        private TextBox m_editBox = null;
        private int m_editIndex = -1;

        public event EventHandler<DroppedEventArgs> Dropped;

        public DragDropListBox()
        {
            // Without this the list gets no drag events, so it could not be a drop target, not
            // even for reordering.
            AllowDrop = true;
        }

        [DefaultValue(false), Category("Behavior")]
        public bool AllowItemEditing { get; set; }

        [DefaultValue(true), Category("Behavior")]
        public bool AllowReorder { get; set; } = true;

        /// <summary>
        /// Two different lists exchange items only when their group strings are equal.
        /// </summary>
        [DefaultValue(""), Category("Behavior")]
        public string DragDropGroup { get; set; } = string.Empty;

        [DefaultValue(false), Category("Behavior")]
        public bool IsDragDropCopySource { get; set; }

        [DefaultValue(true), Category("Behavior")]
        public bool IsDragDropMoveSource { get; set; } = true;

        /// <summary>
        /// Checked only for drops from another list; reordering within this list ignores it.
        /// </summary>
        [DefaultValue(true), Category("Behavior")]
        public bool IsDragDropTarget { get; set; } = true;

        /// <summary>
        /// Copies the selection into a new array, so the items survive RemoveSelectedItems.
        /// </summary>
        public object[] GetSelectedItems()
        {
            object[] items = new object[SelectedItems.Count];
            SelectedItems.CopyTo(items, 0);
            return items;
        }

        /// <summary>
        /// Removes rows from the highest index down, so earlier removals do not shift the rows
        /// still to remove. For each removed row below rowIndexToAdjust, that index drops by one.
        /// With rows 1 and 3 selected and an index of 4: removing 3 gives 3, then removing 1 gives
        /// 2.
        /// </summary>
        public void RemoveSelectedItems(ref int rowIndexToAdjust)
        {
            List<int> indices = new List<int>();
            foreach (int i in SelectedIndices)
                indices.Add(i);
            indices.Sort();
            for (int k = indices.Count - 1; k >= 0; k--)
            {
                Items.RemoveAt(indices[k]);
                if (indices[k] < rowIndexToAdjust)
                    rowIndexToAdjust--;
            }
        }

        public void OnDropped(DroppedEventArgs e)
        {
            if (Dropped != null)
                Dropped(this, e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            m_mouseDownPoint = e.Button == MouseButtons.Left ? e.Location : Point.Empty;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_mouseDownPoint == Point.Empty || e.Button != MouseButtons.Left || SelectedItems.Count == 0)
                return;
            Size drag = SystemInformation.DragSize;
            // A move smaller than the drag size on both axes counts as a click. With a 4 by 4
            // size, moving 3 px across and 2 px down starts nothing.
            if (Math.Abs(e.X - m_mouseDownPoint.X) < drag.Width && Math.Abs(e.Y - m_mouseDownPoint.Y) < drag.Height)
                return;
            // Cleared before DoDragDrop, which does not return until the drop ends.
            m_mouseDownPoint = Point.Empty;
            DragDropEffects allowed = DragDropEffects.None;
            // Move is offered if either setting allows it; EffectFor in the target picks the
            // effect that applies.
            if (IsDragDropMoveSource || AllowReorder)
                allowed |= DragDropEffects.Move;
            if (IsDragDropCopySource)
                allowed |= DragDropEffects.Copy;
            if (allowed != DragDropEffects.None)
                DoDragDrop(this, allowed);
        }

        /// <summary>
        /// Only DragDropListBox data is accepted. A drop on the same list is a Move when
        /// AllowReorder is set. A drop from another list needs IsDragDropTarget and an equal group.
        /// It is a Copy when the source can copy and either Ctrl is held (KeyState bit 8) or the
        /// source cannot move. A copy-and-move source gives Move, or Copy with Ctrl.
        /// </summary>
        private DragDropEffects EffectFor(DragEventArgs e)
        {
            DragDropListBox source = e.Data.GetData(typeof(DragDropListBox)) as DragDropListBox;
            if (source == null)
                return DragDropEffects.None;
            if (source == this)
                return AllowReorder ? DragDropEffects.Move : DragDropEffects.None;
            if (!IsDragDropTarget || source.DragDropGroup != DragDropGroup)
                return DragDropEffects.None;
            bool copy = source.IsDragDropCopySource && ((e.KeyState & 8) != 0 || !source.IsDragDropMoveSource);
            if (copy)
                return DragDropEffects.Copy;
            return source.IsDragDropMoveSource ? DragDropEffects.Move : DragDropEffects.None;
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            e.Effect = EffectFor(e);
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            // Computed again at the drop because the keys may have changed since the last
            // drag-over.
            DragDropEffects effect = EffectFor(e);
            if (effect == DragDropEffects.None)
                return;
            DragDropListBox source = (DragDropListBox)e.Data.GetData(typeof(DragDropListBox));
            int index = IndexFromPoint(PointToClient(new Point(e.X, e.Y)));
            // A point below the last row matches no item, so the items go at the end.
            if (index < 0)
                index = Items.Count;
            DropOperation operation = effect == DragDropEffects.Copy ? DropOperation.Copy : DropOperation.Move;
            DropItems(source, this, index, operation);
        }

        /// <summary>
        /// Inserts the source's selected items into the target at index; a move removes
        /// them from the source first. Both lists are told through OnDropped.
        /// </summary>
        internal static void DropItems(DragDropListBox source, DragDropListBox target, int index, DropOperation operation)
        {
            // The selection is taken before any removal changes it.
            object[] items = source.GetSelectedItems();
            if (items.Length == 0)
                return;
            // RemoveSelectedItems lowers the index for each removed row above it, which in a
            // reorder keeps the drop point on the same item.
            if (operation != DropOperation.Copy)
                source.RemoveSelectedItems(ref index);
            // Keeps Insert in range after rows have been removed.
            if (index > target.Items.Count)
                index = target.Items.Count;
            target.ClearSelected();
            for (int i = 0; i < items.Length; i++)
            {
                target.Items.Insert(index + i, items[i]);
                target.SetSelected(index + i, true);
            }
            DroppedEventArgs e = new DroppedEventArgs { Operation = operation, Source = source, Target = target, DroppedItems = items };
            // Both lists get the same event arguments, and a reorder raises Dropped only once.
            source.OnDropped(e);
            if (target != source)
                target.OnDropped(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (!AllowItemEditing || SelectedIndex < 0)
                return;
            m_editIndex = SelectedIndex;
            // The row rectangle is in client coordinates, and the box is added to this list, so it
            // covers the row.
            Rectangle bounds = GetItemRectangle(m_editIndex);
            m_editBox = new TextBox { Bounds = bounds, Text = Items[m_editIndex].ToString() };
            m_editBox.Leave += delegate { EndEdit(true); };
            // Enter commits and Escape discards; Leave commits as well.
            m_editBox.KeyDown += (s, k) =>
            {
                if (k.KeyCode == Keys.Enter) EndEdit(true);
                else if (k.KeyCode == Keys.Escape) EndEdit(false);
            };
            Controls.Add(m_editBox);
            m_editBox.Focus();
        }

        private void EndEdit(bool accept)
        {
            if (m_editBox == null)
                return;
            TextBox box = m_editBox;
            m_editBox = null;
            // Empty text keeps the old item.
            if (accept && box.Text.Length > 0)
                Items[m_editIndex] = box.Text;
            Controls.Remove(box);
            box.Dispose();
        }
    }

    /// <summary>
    /// Two buttons that move the selected items from the input list to the output list and back.
    /// </summary>
    [Helpers.Translation("core", "GX/Controls")]
    public class DragDropListBoxSelectionSpecifierControl : Helpers.TranslateUserControl
    {
        private ButtonControl m_btnAdd;
        private ButtonControl m_btnRemove;

        public DragDropListBoxSelectionSpecifierControl()
        {
            m_btnAdd = new ButtonControl { Name = "m_btnAdd", Text = ">", Location = new Point(0, 0), Width = 30 };
            m_btnRemove = new ButtonControl { Name = "m_btnRemove", Text = "<", Location = new Point(0, 30), Width = 30 };
            // Each button moves the selection in one direction through DropItems, raising Dropped
            // as a drop would.
            m_btnAdd.Click += delegate { AddSelectedFromInputToOutput(); };
            m_btnRemove.Click += delegate { RemoveSelectedFromOutputToInput(); };
            Controls.Add(m_btnAdd);
            Controls.Add(m_btnRemove);
            Size = new Size(34, 56);
        }

        /// <summary>
        /// Both lists must be set before a button is clicked.
        /// </summary>
        public DragDropListBox InputListBox { get; set; }
        public DragDropListBox OutputListBox { get; set; }

        public void AddSelectedFromInputToOutput()
        {
            SimulateDragDropOfSelectedItemsFromSourceToDestination(InputListBox, OutputListBox);
        }

        public void RemoveSelectedFromOutputToInput()
        {
            SimulateDragDropOfSelectedItemsFromSourceToDestination(OutputListBox, InputListBox);
        }

        public static void SimulateDragDropOfSelectedItemsFromSourceToDestination(DragDropListBox source, DragDropListBox destination)
        {
            // Moves the source's selection into the destination, with the destination's item count
            // as the drop index; nothing happens when the source has no selection.
            DragDropListBox.DropItems(source, destination, destination.Items.Count, DropOperation.Move);
        }
    }
}
