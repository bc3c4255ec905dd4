// Stands in for XPTable, a third-party WinForms table control (not served): the column and table
// models, rows and cells, and the begin-editing event that geogxnet's MakeMapSheets uses. The
// table shows its models in a DataGridView; edits go back into the cells.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using XPTable.Editors;
using XPTable.Events;

namespace XPTable.Models
{
    /// <summary>
    /// NoItemsText, ColumnResizing, EnableHeaderContextMenu, GridLines, HeaderFont, HeaderStyle and
    /// each column's Alignment are only stored in this stub and nothing reads them, whereas XPTable
    /// draws and behaves with them. Sortable is ignored too, since Fill makes every grid column
    /// NotSortable, and a NumberColumn's Increment, Minimum and Maximum bound nothing, because
    /// edits arrive as free text in a text box column.
    /// </summary>
    public enum GridLines { None = 0, Columns = 1, Rows = 2, Both = 3 }
    public enum ColumnAlignment { Left = 0, Center = 1, Right = 2 }

    public class Cell
    {
        public Cell() { }
        public Cell(string text) { Text = text; Data = text; }
        public Cell(object data) { Data = data; Text = data == null ? "" : Convert.ToString(data, System.Globalization.CultureInfo.InvariantCulture); }
        public string Text { get; set; } = "";
        public object Data { get; set; }
        public object Tag { get; set; }
        public bool Checked { get; set; }
    }

    public class CellCollection : Collection<Cell> { }

    public class Row
    {
        public CellCollection Cells { get; } = new CellCollection();
    }

    public class RowCollection : Collection<Row> { }

    /// <summary>A plain list with the Add/indexer/Clear the callers use; Changed tells the table to redraw.</summary>
    public class Collection<T> : IEnumerable<T>
    {
        private readonly List<T> items = new List<T>();
        internal event EventHandler Changed;
        public int Count { get { return items.Count; } }
        public T this[int index] { get { return items[index]; } }
        public void Add(T item) { items.Add(item); Changed?.Invoke(this, EventArgs.Empty); }
        public void AddRange(T[] range) { items.AddRange(range); Changed?.Invoke(this, EventArgs.Empty); }
        public void Clear() { items.Clear(); Changed?.Invoke(this, EventArgs.Empty); }
        public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public class TableModel : Component
    {
        public RowCollection Rows { get; } = new RowCollection();
    }

    public abstract class Column : Component
    {
        public string Text { get; set; } = "";
        public int Width { get; set; } = 75;
        public bool Editable { get; set; } = true;
        public bool Sortable { get; set; } = true;
        public ColumnAlignment Alignment { get; set; }
        public string ToolTipText { get; set; } = "";
        internal abstract DataGridViewColumn CreateGridColumn();
    }

    public class TextColumn : Column
    {
        internal override DataGridViewColumn CreateGridColumn() { return new DataGridViewTextBoxColumn(); }
    }

    public class ComboBoxColumn : Column
    {
        internal override DataGridViewColumn CreateGridColumn() { return new DataGridViewTextBoxColumn(); }
    }

    public class CheckBoxColumn : Column
    {
        internal override DataGridViewColumn CreateGridColumn() { return new DataGridViewCheckBoxColumn(); }
    }

    public class ColorColumn : Column
    {
        public bool ShowColorName { get; set; } = true;
        internal override DataGridViewColumn CreateGridColumn() { return new DataGridViewTextBoxColumn { ReadOnly = true }; }
    }

    public class NumberColumn : Column
    {
        public decimal Increment { get; set; } = 1;
        public decimal Minimum { get; set; } = 0;
        public decimal Maximum { get; set; } = 100;
        internal override DataGridViewColumn CreateGridColumn() { return new DataGridViewTextBoxColumn(); }
    }

    public class ColumnCollection : Collection<Column> { }

    public class ColumnModel : Component
    {
        public ColumnCollection Columns { get; } = new ColumnCollection();
    }

    /// <summary>The table: shows the column model's columns and the table model's rows in a grid.</summary>
    public class Table : UserControl, ISupportInitialize
    {
        private readonly DataGridView grid = new DataGridView();
        private ColumnModel columnModel;
        private TableModel tableModel;
        private bool filling;

        public Table()
        {
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.CellBeginEdit += Grid_CellBeginEdit;
            grid.CellValueChanged += Grid_CellValueChanged;
            grid.CurrentCellDirtyStateChanged += (s, e) => { if (grid.IsCurrentCellDirty) grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            Controls.Add(grid);
        }

        public string NoItemsText { get; set; } = "";
        public bool ColumnResizing { get; set; } = true;
        public bool EnableHeaderContextMenu { get; set; } = true;
        public GridLines GridLines { get; set; }
        public Font HeaderFont { get; set; }
        public ColumnHeaderStyle HeaderStyle { get; set; }

        public ColumnModel ColumnModel
        {
            get { return columnModel; }
            set { columnModel = value; if (value != null) value.Columns.Changed += (s, e) => Fill(); Fill(); }
        }

        public TableModel TableModel
        {
            get { return tableModel; }
            set { tableModel = value; if (value != null) value.Rows.Changed += (s, e) => Fill(); Fill(); }
        }

        public event CellEditEventHandler BeginEditing;

        public void BeginInit() { }
        public void EndInit() { Fill(); }

        private void Fill()
        {
            if (columnModel == null) return;
            filling = true;
            grid.Rows.Clear();
            grid.Columns.Clear();
            foreach (Column c in columnModel.Columns)
            {
                DataGridViewColumn gc = c.CreateGridColumn();
                gc.HeaderText = c.Text;
                gc.ToolTipText = c.ToolTipText;
                gc.Width = c.Width;
                gc.ReadOnly |= !c.Editable;
                gc.SortMode = DataGridViewColumnSortMode.NotSortable;
                grid.Columns.Add(gc);
            }
            if (tableModel != null)
            {
                foreach (Row r in tableModel.Rows)
                {
                    int i = grid.Rows.Add();
                    for (int j = 0; j < r.Cells.Count && j < grid.Columns.Count; j++)
                    {
                        Cell cell = r.Cells[j];
                        if (grid.Columns[j] is DataGridViewCheckBoxColumn)
                            grid.Rows[i].Cells[j].Value = cell.Checked;
                        else if (cell.Data is Color)
                            grid.Rows[i].Cells[j].Style.BackColor = (Color)cell.Data;
                        else
                            grid.Rows[i].Cells[j].Value = cell.Text;
                    }
                }
            }
            filling = false;
        }

        private Cell ModelCell(int row, int col)
        {
            if (tableModel == null || row < 0 || row >= tableModel.Rows.Count) return null;
            Row r = tableModel.Rows[row];
            return col >= 0 && col < r.Cells.Count ? r.Cells[col] : null;
        }

        private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            Cell cell = ModelCell(e.RowIndex, e.ColumnIndex);
            if (cell == null || BeginEditing == null) return;
            ICellEditor editor = columnModel.Columns[e.ColumnIndex] is ComboBoxColumn ? new ComboBoxCellEditor() : null;
            CellEditEventArgs args = new CellEditEventArgs(cell, editor, e.ColumnIndex, e.RowIndex);
            BeginEditing(this, args);
            e.Cancel = args.Cancel;
            ComboBoxCellEditor combo = editor as ComboBoxCellEditor;
            if (!args.Cancel && combo != null && combo.Items.Count > 0)
            {
                // The map views the handler offered become the cell's choices.
                DataGridViewComboBoxCell choice = new DataGridViewComboBoxCell();
                foreach (object o in combo.Items) choice.Items.Add(Convert.ToString(o));
                if (!choice.Items.Contains(cell.Text)) choice.Items.Add(cell.Text);
                choice.Value = cell.Text;
                grid.Rows[e.RowIndex].Cells[e.ColumnIndex] = choice;
            }
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (filling) return;
            Cell cell = ModelCell(e.RowIndex, e.ColumnIndex);
            if (cell == null) return;
            object v = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (v is bool)
                cell.Checked = (bool)v;
            else
            {
                cell.Text = Convert.ToString(v);
                if (columnModel.Columns[e.ColumnIndex] is NumberColumn)
                {
                    double d;
                    if (double.TryParse(cell.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out d)) cell.Data = d;
                }
                else
                    cell.Data = cell.Text;
            }
        }
    }
}

namespace XPTable.Editors
{
    public interface ICellEditor { }

    /// <summary>The drop-down editor of a combo box column: the handler fills its items.</summary>
    public class ComboBoxCellEditor : ICellEditor
    {
        public ComboBox.ObjectCollection Items { get; } = new ComboBox().Items;
    }
}

namespace XPTable.Events
{
    using XPTable.Models;

    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);

    public class CellEditEventArgs : EventArgs
    {
        public CellEditEventArgs(Cell cell, ICellEditor editor, int column, int row)
        {
            Cell = cell; Editor = editor; Column = column; Row = row;
        }
        public Cell Cell { get; private set; }
        public ICellEditor Editor { get; private set; }
        public int Column { get; private set; }
        public int Row { get; private set; }
        public bool Cancel { get; set; }
    }
}
