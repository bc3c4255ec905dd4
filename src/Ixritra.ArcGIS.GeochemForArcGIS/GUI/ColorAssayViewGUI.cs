/*
 * Shows the classes of one assay field in a grid, lets the user change each class colour, and
 * exports a legend as an enhanced metafile. The constructor calls UpdateView, which fills the
 * shared colors array together with either maxvallist (quantity mode, from the AssaySymbol render
 * set) or categoryList (distinct values read from the table, coloured by sampling the configured
 * palette). Grid rows map to colors entries through GetColorIndexFromRow: the painting handler
 * draws a centred swatch sized by the two numeric controls, and the click handler writes a picked
 * colour back into the same array. CreateMetaFileObject draws the field name and one
 * swatch-plus-label line per class, and the context menu puts that metafile on the clipboard and
 * can paste it into the ArcMap page layout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Ixritra.Geochemistry.Objects;
using Ixritra.GX.Controls;

using Ixritra.Geochemistry.GUI.Analysis;
using Ixritra.Geochemistry.Utilities;
using Ixritra.Geochemistry.Dao.Workspace;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Ixritra.Geochemistry.GUI
{
    /// <summary>
    /// A GUI used to display colors for whole map.
    /// </summary>
    public class ColorAssayViewGUI : HelpForm
    {
        private Survey survey;
        // table名字
        private string tablename;
        // 字段名
        private string fieldName;
        /// <summary>
        /// ArcMap document that receives the pasted legend; when it is null, the plot-to-layout
        /// menu item does nothing.
        /// </summary>
        private ESRI.ArcGIS.ArcMapUI.IMxDocument m_mxDoc = null;
        /// <summary>
        /// One colour per grid row, in row order. It is read by cell painting and metafile drawing,
        /// and the colour dialog edits it in place, so those edits appear in later exports.
        /// </summary>
        private Color[] colors;
        #region containers
        /// <summary>
        /// Upper bounds of the quantity classes, parallel to colors; filled only in ColorByQuantity
        /// mode.
        /// </summary>
        private List<double> maxvallist=new List<double> ();
        /// <summary>
        /// Distinct non-empty field values in the order first met, parallel to colors; filled only
        /// in category mode.
        /// </summary>
        private List<string> categoryList=new List<string> ();
        #endregion
        
        
        /// <summary>
        /// Constructor for designer only.
        /// </summary>
        private ColorAssayViewGUI()
        {
            
            // Controls are created here, so handlers can only be attached after this call.
            InitializeComponent();

            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            dataGridView1.CellContentClick += new DataGridViewCellEventHandler(dataGridView1_CellContentClick);

            // Painting is taken over so the Colour button column shows a plain swatch instead of a
            // button face.
            dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(dataGridView1_CellPainting);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="survey">The survey to get colors for.</param>
        public ColorAssayViewGUI(IMxDocument mxDoc,Survey survey, string tablename, string fieldname,SymbolChoice colorChoice,AssaySymbol assaySymbol)
            : this()
        {
            
            // Chaining to this() builds the grid first, so UpdateView below has columns to add
            // rows to.
            m_mxDoc = mxDoc;

            this.survey = survey;
            this.tablename = tablename;
            this.fieldName = fieldname;
            this.symbolChoice = colorChoice;
            this.assaySymbol = assaySymbol;

            // The designer title "Field Colors" becomes "Field Colors (fieldname)".
            this.Text += String.Format(" ({0})", fieldname);
            
            // Runs last because it reads the fields set above; it throws when the parameters do
            // not fit the chosen mode.
            UpdateView();
        }
        /// <summary>
        /// Supplies class bounds and colours in quantity mode, where it must not be null.
        /// </summary>
        AssaySymbol assaySymbol;
        SymbolChoice symbolChoice;
        #region EventHandle
        /// <summary>
        /// Handle the cell painting event.
        /// </summary>
        /// <param name="sender">The object invoking the event.</param>
        /// <param name="e">The event arguments.</param>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Index -1 marks header cells, which keep default painting.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                DataGridView dataGridView = (DataGridView)sender;
                DataGridViewCell currentCell = dataGridView.CurrentCell;
                DataGridViewColumn currentColumn = dataGridView1.Columns[e.ColumnIndex];
                
                // The column name is compared in lower case, so the designer column "Colour"
                // matches; other columns paint normally.
                if (currentColumn.Name.ToLower().Equals("colour"))
                {
                    int color_index = this.GetColorIndexFromRow(e.RowIndex);

                    Color color = Color.White;

                    color = this.colors[color_index];

                    var rect = e.CellBounds;

                    // Draw the colour box at the center of the cell. 
                    rect.X += (rect.Width - (int)numericUpDownColorWidth.Value) / 2;
                    rect.Y += (rect.Height - (int)numericUpDownColorHeight.Value) / 2;
                    rect.Width = (int)numericUpDownColorWidth.Value;
                    rect.Height = (int)numericUpDownColorHeight.Value;

                    var brush = (Brush)null;

                    try
                    {
                        // The white fill hides the cell background, and e.Handled = true stops the
                        // grid from drawing the button over the swatch.
                        e.Graphics.FillRectangle(Brushes.White, e.CellBounds);

                        brush = new SolidBrush(color);

                        e.Graphics.FillRectangle(brush, rect);

                        e.Handled = true;
                    }
                    finally
                    {
                        // The brush is released even if a fill call throws.
                        if (brush != null)
                            brush.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Get the color index in the main color array, scaled by the number of rows.
        /// </summary>
        /// <param name="row">The row index.</param>
        /// <returns>The color scaled color index.</returns>
        private int GetColorIndexFromRow(int row)
        {
            
            // Passing colors.Length as the row count makes the mapping the identity: with n
            // colours, row r gives floor((2r+1)/(2n) * n) = floor(r + 0.5) = r.
            int rowcount = this.colors.Length;

            return this.GetColorIndexFromRow(rowcount, row);
        }

        /// <summary>
        /// Get the color index in the main color array, scaled by the number of rows.
        /// </summary>
        /// <param name="rowcount">The number of rows in the table.</param>
        /// <param name="row">The row index.</param>
        /// <returns>The color scaled color index.</returns>
        private int GetColorIndexFromRow(int rowcount, int row)
        {
            int color_index;

            // Use the fraction of the rows to find the color index.
            double dfr = (double)(2 * row + 1) / (double)(2 * rowcount);

            color_index = (int)(Math.Floor(dfr * (double)this.colors.Length));

            // The clamps keep the index inside the array when row lies outside 0..rowcount-1.
            if (color_index < 0)
                color_index = 0;
            if (color_index >= this.colors.Length)
                color_index = this.colors.Length - 1;

            return color_index;
        }

        /// <summary>
        /// Handle the cell click event to update color if the
        /// button column is clicked.
        /// </summary>
        /// <param name="sender">The object invoking the event.</param>
        /// <param name="e">The event arguments.</param>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on headers (index -1) are ignored.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                DataGridView dataGridView = (DataGridView)sender;
                DataGridViewCell currentCell = dataGridView.CurrentCell;
                DataGridViewColumn currentColumn = dataGridView1.Columns[e.ColumnIndex];

                if (currentColumn.Name.ToLower().Equals("colour"))
                {
                    ColorDialog colorDialog = new ColorDialog();

                     int color_index = this.GetColorIndexFromRow(e.RowIndex);

                     // The dialog opens on the row's current colour.
                     colorDialog.Color = this.colors[color_index];

                    if (colorDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // The colour is stored in the shared array, and Refresh repaints the
                        // swatch; the grid rows themselves hold no colour.
                        this.colors[color_index] = colorDialog.Color;
                        dataGridView1.Refresh();
                    }
                }
            }
        }
        #endregion

        #region UI Control
        /// <summary>
        /// Update the forms view.
        /// </summary>
        private void UpdateView()
        {
            int i = 0;
            // Quantity mode uses the symbol's class breaks; any other choice lists distinct field
            // values.
            if (this.symbolChoice == SymbolChoice.ColorByQuantity)
            {
                if (this.assaySymbol == null)
                {
                    throw new Exception("import wrong parameters");
                }
                // Bounds and colours are copied from Keys and Values separately. Index j pairs
                // bound j with colour j only because the two collections enumerate in matching
                // order.
                this.maxvallist = new List<double>(this.assaySymbol.ColorRenderSet.Keys);
                var list_color = new List<Color>(this.assaySymbol.ColorRenderSet.Values);
                colors = new Color[list_color.Count];
                list_color.CopyTo(colors);
                for (int j = 0; j < list_color.Count; j++)
                {
                    // Each row has three cells: a 1-based class number, the bound with two
                    // decimals (12.345 shows as "12.35"), and an empty button cell that the
                    // painting handler fills.
                    DataGridViewRow row = new DataGridViewRow();
                    DataGridViewTextBoxCell textCell = new DataGridViewTextBoxCell();
                    i++;
                    textCell.Value = i.ToString();
                    row.Cells.Add(textCell);
                    textCell = new DataGridViewTextBoxCell();
                    textCell.Value = this.maxvallist[j].ToString("F2");
                    row.Cells.Add(textCell);
                    DataGridViewButtonCell buttonCell = new DataGridViewButtonCell();
                    row.Cells.Add(buttonCell);
                    dataGridView1.Rows.Add(row);
                }
                dataGridView1.Refresh();
            }
            else
            {
                // Category mode needs a field name to query.
                if (String.IsNullOrEmpty(this.fieldName))
                {
                    throw new Exception("import wrong parameters");
                }
                var assay_colors = ConfigurationUtil.GetColors();  
                var list = new List<string>();
                list.Add(this.fieldName);
                // Only the one field is read from the named table.
                var Datatable = ((IGFAFeatureClass)DataSourceFactory.GetDataSourceWorkspace()).GetSubSetOfTable(this.tablename, list);
                foreach (DataRow dr in Datatable.Rows)
                {
                    // Null and empty values are skipped. Contains drops duplicates by their
                    // ToString text, keeping first-seen order.
                    if (dr[this.fieldName] != DBNull.Value)
                    {
                        string fieldvalue = dr[this.fieldName].ToString();
                        if (!String.IsNullOrEmpty(fieldvalue) && !this.categoryList.Contains(fieldvalue))
                        {
                            this.categoryList.Add(fieldvalue);
                        }
                    }
                }
                // With no categories, no rows are added and colors is not assigned.
                if (this.categoryList.Count > 0)
                {
                    colors = new Color[this.categoryList.Count];

                    foreach (DataGridViewColumn column in dataGridView1.Columns)
                    {
                        // The second column holds category text rather than a bound, so its header
                        // is renamed.
                        if (column.Name.Equals("maxvalue"))
                        {
                            column.HeaderText = "Value";
                        }
                    }

                    for (int j = 0; j < this.categoryList.Count; j++)
                    {
                        // Samples the palette evenly. A palette of 10 and 4 categories picks
                        // indices 0, 2, 5, 7. With more categories than palette colours, entries
                        // repeat: 3 colours for 5 categories gives 0, 0, 1, 1, 2.
                        colors[j] = assay_colors[(int)(j * assay_colors.Length * 1.0 / this.categoryList.Count)];
                        DataGridViewRow row = new DataGridViewRow();
                        i++;
                        DataGridViewTextBoxCell textCell = new DataGridViewTextBoxCell();
                        textCell.Value = i.ToString();
                        row.Cells.Add(textCell);
                        textCell = new DataGridViewTextBoxCell();
                        textCell.Value = this.categoryList[j];
                        row.Cells.Add(textCell);                        
                        DataGridViewButtonCell buttonCell = new DataGridViewButtonCell();
                        row.Cells.Add(buttonCell);
                        dataGridView1.Rows.Add(row);
                    }
                }
            }            
        }

        /// <summary>
        /// Cancel button pressed, exit without change.
        /// </summary>
        /// <param name="sender">The object invoking the event.</param>
        /// <param name="e">The event arguments.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modally shown form and reports Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// OK button pressed, validate user data, if successful exit.
        /// </summary>
        /// <param name="sender">The object invoking the event.</param>
        /// <param name="e">The event arguments.</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Returns OK to the caller without further checks; the edited colors array stays on
            // this form.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Attached to the height control; repainting applies the new swatch height.
        /// </summary>
        private void numericUpDownDisplayedDecimals_ValueChanged(object sender, EventArgs e)
        {
            this.dataGridView1.Refresh();
        }

        /// <summary>
        /// Repainting applies the new swatch width.
        /// </summary>
        private void numericUpDownColorWidth_ValueChanged(object sender, EventArgs e)
        {
            this.dataGridView1.Refresh();
        }
        #endregion
        #region ContextMenu

        private void plotGraphToLayoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_mxDoc != null)
                {
                    // The page layout becomes the active view before pasting, so the legend lands
                    // on the layout.
                    m_mxDoc.ActiveView = (IActiveView)m_mxDoc.PageLayout;
                    // The metafile is recorded into a memory stream with an empty size, which
                    // CreateMetaFileObject ignores.
                    Metafile emfObject = CreateMetaFileObject(new MemoryStream(), Size.Empty);
                    ClipboardMetafileHelper.PutEnhMetafileOnClipboard(Handle, emfObject);
                    var emfFormat = new ESRI.ArcGIS.ArcMapUI.EnhMetaFileClipboardFormatClass();
                    // Pastes the enhanced metafile that was just placed on the clipboard into the
                    // document.
                    emfFormat.Paste(m_mxDoc);
                }
            }
            catch (Exception ex)
            {
                // Any failure while switching view, building, copying or pasting ends here with an
                // error dialog.
                MessageBoxGUI.Show(null, "Failed to plot color assay graph to layout", null,
                    "Reducing the number of elements plotted may solve this problem",
                    MessageBoxGUI.MakeErrorMessage(ex), MessageType.Error);
            }
        }

        private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same metafile as plot-to-layout, left on the clipboard for the user to paste.
                Metafile emfObject = CreateMetaFileObject(new MemoryStream(), Size.Empty);
                ClipboardMetafileHelper.PutEnhMetafileOnClipboard(Handle, emfObject);
            }
            catch
            {
                // Every exception is reported with this one message, whatever its cause.
                MessageBox.Show("The Report is too large to copy to the clipboard. Reduce the number of assay elements in the report.", "Geochemistry Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 将生成的颜色渲染图，创建成Metafile对象。
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="emfSize"></param>
        /// <returns></returns>
        public Metafile CreateMetaFileObject(Stream stream, Size emfSize)
        {
            // emfsize 是为了输入乳添加的Legendbar尺寸，但是我们这里直接输出到Clipboard，所以不需要
            // 这个参数，直接传入一个空的Size对象，这个参数代表着将要创建的图件的尺寸。
            Metafile emfObject = null;
            try
            {
                Font fieldnameFont = new Font("Arial", 12, FontStyle.Bold);
                Font categoryFont = new Font("Arial", 10);
                IntPtr hdc = IntPtr.Zero;
                // The form's device context serves as the reference device that the metafile is
                // recorded against.
                var graphics = this.CreateGraphics();
                Graphics emfGraphics = null;
                try
                {                    
                    hdc = graphics.GetHdc();
                    // Drawing on emfGraphics records into the metafile written to stream.
                    emfObject = new Metafile(stream, hdc);
                    emfGraphics = Graphics.FromImage(emfObject);                    
                    //绘制fieldname
                    Point startPoint = new Point(10, 10);
                    // Each legend line sits below the previous one by its font height plus these 5
                    // pixels, starting at (10, 10).
                    int linespace = 5;
                    emfGraphics.DrawString(fieldName, fieldnameFont,
                   Brushes.Black, new PointF(startPoint.X, startPoint.Y));
                    startPoint = new Point(startPoint.X, startPoint.Y + fieldnameFont.Height + linespace);
                    if (symbolChoice == SymbolChoice.ColorByQuantity)
                    {
                        for (int j = 0; j < this.maxvallist.Count; j++)
                        {
                            // Centres the swatch on the text line: with a font height of 16 and a
                            // swatch height of 5, the swatch starts 16/2 - 5/2 = 8 - 2 = 6 pixels
                            // below the line top. The label starts just right of the swatch.
                            Rectangle rect = new Rectangle(startPoint.X, startPoint.Y + categoryFont.Height / 2 - (int)this.numericUpDownColorHeight.Value / 2, (int)this.numericUpDownColorWidth.Value, (int)this.numericUpDownColorHeight.Value);
                            // The first class shows only its upper bound ("~1.00"); later classes
                            // show previous bound to current bound ("1.00~2.50").
                            if (j == 0)
                            {
                                emfGraphics.DrawString(string.Format("~{0:2}", maxvallist[j].ToString("F2")), categoryFont,
                   Brushes.Black, new PointF(startPoint.X + rect.Width, startPoint.Y));
                            }
                            else
                            {
                                emfGraphics.DrawString(string.Format("{0:2}~{1:2}",maxvallist[j-1].ToString("F2"),maxvallist[j].ToString("F2")), categoryFont,
                   Brushes.Black, new PointF(startPoint.X + rect.Width, startPoint.Y));
                            }
                            emfGraphics.FillRectangle(new SolidBrush(colors[j]), rect);
                            startPoint = new Point(startPoint.X, startPoint.Y + categoryFont.Height + linespace);
                        }
                    }
                    else
                    {
                        // Category legends use the value text as the label, one line per entry in
                        // categoryList.
                        for (int j = 0; j < this.categoryList.Count; j++)
                        {
                            Rectangle rect = new Rectangle(startPoint.X, startPoint.Y + categoryFont.Height / 2 - (int)this.numericUpDownColorHeight.Value / 2, (int)this.numericUpDownColorWidth.Value, (int)this.numericUpDownColorHeight.Value);
                            emfGraphics.DrawString(categoryList[j], categoryFont,
                   Brushes.Black, new PointF(startPoint.X + rect.Width, startPoint.Y));
                            emfGraphics.FillRectangle(new SolidBrush(colors[j]), rect);
                            startPoint = new Point(startPoint.X, startPoint.Y + categoryFont.Height + linespace);                                                       
                        }
                    }
                }
                finally
                {
                    // The metafile graphics is disposed before the device context is released, and
                    // the context is released before the form graphics is disposed.
                    fieldnameFont.Dispose();
                    categoryFont.Dispose();
                    if (emfGraphics != null)
                    {
                        emfGraphics.Dispose();
                    }
                    if (hdc != IntPtr.Zero)
                    {
                        graphics.ReleaseHdc(hdc);
                    }
                    graphics.Dispose();
                }
            }
            catch (Exception ex)
            {
                // After an error the dialog is shown and the result is either null (if the
                // metafile was never created) or a partly drawn metafile.
                MessageBoxGUI.Show(null, "Operation stopped.", "Unable to create vector graph", "", ex.Message + ex.StackTrace, MessageType.Error);
            }
            return emfObject;
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class handles the form
            // itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Zone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxvalue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Colour = new System.Windows.Forms.DataGridViewButtonColumn();
            this.cmnuFieldColors = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.plotGraphToLayoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.numericUpDownColorHeight = new System.Windows.Forms.NumericUpDown();
            this.txtColorSize = new System.Windows.Forms.Label();
            this.numericUpDownColorWidth = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.cmnuFieldColors.SuspendLayout();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColorHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColorWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Zone,
            this.maxvalue,
            this.Colour});
            this.dataGridView1.ContextMenuStrip = this.cmnuFieldColors;
            this.dataGridView1.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dataGridView1.Location = new System.Drawing.Point(15, 38);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(300, 269);
            this.dataGridView1.TabIndex = 3;
            // 
            // Zone
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Zone.DefaultCellStyle = dataGridViewCellStyle3;
            this.Zone.HeaderText = "Class";
            this.Zone.Name = "Zone";
            this.Zone.ReadOnly = true;
            this.Zone.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // maxvalue
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.maxvalue.DefaultCellStyle = dataGridViewCellStyle4;
            this.maxvalue.HeaderText = "Max. Value";
            this.maxvalue.Name = "maxvalue";
            this.maxvalue.ReadOnly = true;
            this.maxvalue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Colour
            // 
            this.Colour.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Colour.HeaderText = "Colour";
            this.Colour.Name = "Colour";
            this.Colour.ReadOnly = true;
            this.Colour.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cmnuFieldColors
            // 
            this.cmnuFieldColors.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plotGraphToLayoutToolStripMenuItem,
            this.copyToClipboardToolStripMenuItem});
            this.cmnuFieldColors.Name = "cmnuSatterAnalysis";
            this.cmnuFieldColors.Size = new System.Drawing.Size(184, 48);
            // 
            // plotGraphToLayoutToolStripMenuItem
            // 
            this.plotGraphToLayoutToolStripMenuItem.Name = "plotGraphToLayoutToolStripMenuItem";
            this.plotGraphToLayoutToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.plotGraphToLayoutToolStripMenuItem.Text = "Plot Graph to Layout";
            this.plotGraphToLayoutToolStripMenuItem.Click += new System.EventHandler(this.plotGraphToLayoutToolStripMenuItem_Click);
            // 
            // copyToClipboardToolStripMenuItem
            // 
            this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            this.copyToClipboardToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.copyToClipboardToolStripMenuItem.Text = "Copy to Clipboard";
            this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Location = new System.Drawing.Point(-2, 322);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(338, 47);
            this.panelControl1.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(228, 12);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.btnCancel.MaximumSize = new System.Drawing.Size(10000, 23);
            this.btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnCancel.Size = new System.Drawing.Size(90, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Location = new System.Drawing.Point(134, 12);
            this.btnOK.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.btnOK.MaximumSize = new System.Drawing.Size(10000, 23);
            this.btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.Name = "btnOK";
            this.btnOK.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.Size = new System.Drawing.Size(90, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // numericUpDownColorHeight
            // 
            this.numericUpDownColorHeight.Location = new System.Drawing.Point(275, 12);
            this.numericUpDownColorHeight.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownColorHeight.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownColorHeight.Name = "numericUpDownColorHeight";
            this.numericUpDownColorHeight.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownColorHeight.TabIndex = 2;
            this.numericUpDownColorHeight.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownColorHeight.ValueChanged += new System.EventHandler(this.numericUpDownDisplayedDecimals_ValueChanged);
            // 
            // txtColorSize
            // 
            this.txtColorSize.AutoSize = true;
            this.txtColorSize.Location = new System.Drawing.Point(170, 14);
            this.txtColorSize.Name = "txtColorSize";
            this.txtColorSize.Size = new System.Drawing.Size(53, 13);
            this.txtColorSize.TabIndex = 0;
            this.txtColorSize.Text = "Color Bar:";
            // 
            // numericUpDownColorWidth
            // 
            this.numericUpDownColorWidth.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownColorWidth.Location = new System.Drawing.Point(229, 12);
            this.numericUpDownColorWidth.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.numericUpDownColorWidth.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownColorWidth.Name = "numericUpDownColorWidth";
            this.numericUpDownColorWidth.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownColorWidth.TabIndex = 1;
            this.numericUpDownColorWidth.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownColorWidth.ValueChanged += new System.EventHandler(this.numericUpDownColorWidth_ValueChanged);
            // 
            // ColorAssayViewGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 368);
            this.Controls.Add(this.numericUpDownColorWidth);
            this.Controls.Add(this.txtColorSize);
            this.Controls.Add(this.numericUpDownColorHeight);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panelControl1);
            this.Name = "ColorAssayViewGUI";
            this.Text = "Field Colors";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.cmnuFieldColors.ResumeLayout(false);
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColorHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColorWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Zone;
        private System.Windows.Forms.DataGridViewTextBoxColumn maxvalue;
        private System.Windows.Forms.DataGridViewButtonColumn Colour;
        private Ixritra.GX.Controls.PanelControl panelControl1;
        public Ixritra.GX.Controls.ButtonControl btnCancel;
        public Ixritra.GX.Controls.ButtonControl btnOK;
        /// <summary>
        /// Swatch height in pixels, 2 to 20 (default 5), read by both grid painting and metafile
        /// drawing.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownColorHeight;
        private System.Windows.Forms.Label txtColorSize;
        /// <summary>
        /// Swatch width in pixels, 10 to 80 in steps of 5 (default 30), read by both grid painting
        /// and metafile drawing.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownColorWidth;
        private System.Windows.Forms.ContextMenuStrip cmnuFieldColors;
        private System.Windows.Forms.ToolStripMenuItem plotGraphToLayoutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToClipboardToolStripMenuItem;

        #endregion
    }
}
