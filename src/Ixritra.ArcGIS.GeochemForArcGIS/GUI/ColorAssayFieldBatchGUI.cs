/*
 * Sets percentile-based colour classes for every assay field of one table in a single pass.
 * UpdateView fills maxvallist with cumulative percentages and rebuilds the grid. Grid edits are
 * validated back into that list. Rows take colours by position from currentColors, which is
 * resampled from currentColorRamp when there are more rows than colours. On OK the dialog reads
 * the listed fields, turns the percentages into value limits per field, and writes a new symbol
 * for each assay. The grid stays empty, and the class count control does nothing, until UpdateView
 * has been called once.
 */
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Display;
using Ixritra.GX.Controls;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Objects.Model;
using Ixritra.Geochemistry.Utilities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Ixritra.Geochemistry.GUI
{
    /// <summary>
    /// Dialog with its own help topic. It returns DialogResult.OK for both OK and Back, so callers
    /// must read IsBack to tell them apart.
    /// </summary>
    public class ColorAssayFieldBatchGUI : HelpForm
    {
        /// <summary>
        /// Filled through AssaySet. btnOK_Click reads only the values, as table field names. Two
        /// keys with the same value make btnOK_Click throw when it builds its per-field lists.
        /// </summary>
        private Dictionary<string, string> assayfielddict = new Dictionary<string, string>();
        //Assay字段对应原始数据
        private Dictionary<string, DataAnalysisObj> assaydaobjDict = new Dictionary<string, DataAnalysisObj>();

        /// <summary>
        /// Holds one cumulative percentage per grid row, in row order. UpdateView rebuilds it,
        /// CellValidating overwrites single entries, and btnOK_Click hands it to the percentile
        /// lookup.
        /// </summary>
        private List<double> maxvallist = new List<double>();
        private Ixritra.Geochemistry.Objects.Survey survey;
        private string tablename;
        /// <summary>
        /// Upper bound for an accepted percentage in CellValidating.
        /// </summary>
        private double max = 100.0;
        /// <summary>
        /// Lower bound for an accepted percentage. It is kept above zero.
        /// </summary>
        private double min = 0.0001;
        /// <summary>
        /// Set by Back and cleared by OK. It is read only through IsBack.
        /// </summary>
        private bool isback = false;
        /// <summary>
        /// Colour slots that rows and classes draw from. Its length need not match the row count,
        /// because GetColorIndexFromRow maps rows onto it by position.
        /// </summary>
        private Color[] currentColors;
        /// <summary>
        /// The ramp as loaded or picked. Only btnColor_Click replaces it, and it is the source for
        /// interpolation and for the preview button.
        /// </summary>
        private Color[] currentColorRamp;
        private IMxDocument m_mxDoc = null;

        private IContainer components;
        private DataGridView dataGridView1;
        private Label label1;
        private NumericUpDown nudNumberOfZone;
        private Label label20;
        private PanelControl panelControl1;
        public ButtonControl btnBack;
        public ButtonControl btnCancel;
        public ButtonControl btnOK;
        private Button btnColor;
        private DataGridViewTextBoxColumn Zone;
        private DataGridViewTextBoxColumn maxvalue;
        private DataGridViewButtonColumn Colour;
        /// <summary>
        /// Stays false until the first UpdateView finishes, so ValueChanged events fired during
        /// construction or a rebuild are ignored.
        /// </summary>
        private bool stateflag;

        #region InitializeComponent

        /// <summary>
        /// Builds the layout. The class count control has Minimum 1 and no Maximum set, so the
        /// NumericUpDown default applies. Colour cells are drawn by CellPainting rather than as
        /// buttons.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            dataGridView1 = new DataGridView();
            Zone = new DataGridViewTextBoxColumn();
            maxvalue = new DataGridViewTextBoxColumn();
            Colour = new DataGridViewButtonColumn();
            label1 = new Label();
            nudNumberOfZone = new NumericUpDown();
            label20 = new Label();
            panelControl1 = new PanelControl();
            btnBack = new ButtonControl();
            btnCancel = new ButtonControl();
            btnOK = new ButtonControl();
            btnColor = new Button();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudNumberOfZone).BeginInit();
            panelControl1.SuspendLayout();
            SuspendLayout();
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { Zone, maxvalue, Colour });
            dataGridView1.GridColor = SystemColors.GradientInactiveCaption;
            dataGridView1.Location = new Point(14, 67);
            dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.Size = new Size(300, 157);
            dataGridView1.TabIndex = 4;
            dataGridView1.CellContentClick += new DataGridViewCellEventHandler(dataGridView1_CellContentClick);
            // 
            // Zone
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Zone.DefaultCellStyle = dataGridViewCellStyle3;
            Zone.HeaderText = "Class";
            Zone.Name = "Zone";
            Zone.ReadOnly = true;
            Zone.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // maxvalue
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            maxvalue.DefaultCellStyle = dataGridViewCellStyle4;
            maxvalue.HeaderText = "%";
            maxvalue.Name = "maxvalue";
            maxvalue.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Colour
            // 
            Colour.FlatStyle = FlatStyle.Flat;
            Colour.HeaderText = "Colour";
            Colour.Name = "Colour";
            Colour.ReadOnly = true;
            Colour.Resizable = DataGridViewTriState.True;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 43);
            label1.Name = "label1";
            label1.Size = new Size(66, 13);
            label1.TabIndex = 2;
            label1.Text = "Colour ramp:";
            // 
            // nudNumberOfZone
            // 
            nudNumberOfZone.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nudNumberOfZone.Location = new Point(120, 12);
            nudNumberOfZone.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudNumberOfZone.Name = "nudNumberOfZone";
            nudNumberOfZone.Size = new Size(200, 20);
            nudNumberOfZone.TabIndex = 1;
            nudNumberOfZone.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudNumberOfZone.ValueChanged += new EventHandler(nudNumberOfZone_ValueChanged);
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new Point(12, 14);
            label20.Name = "label20";
            label20.Size = new Size(102, 13);
            label20.TabIndex = 0;
            label20.Text = "Numbers of classes:";
            // 
            // panelControl1
            // 
            panelControl1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelControl1.Controls.Add(btnBack);
            panelControl1.Controls.Add(btnCancel);
            panelControl1.Controls.Add(btnOK);
            panelControl1.Location = new Point(-2, 237);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new Size(336, 47);
            panelControl1.TabIndex = 5;
            // 
            // btnBack
            // 
            btnBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnBack.BackColor = SystemColors.Control;
            btnBack.Location = new Point(80, 12);
            btnBack.Margin = new Padding(2, 10, 2, 5);
            btnBack.MaximumSize = new Size(10000, 23);
            btnBack.MinimumSize = new Size(20, 23);
            btnBack.Name = "btnBack";
            btnBack.RealMaximumSize = new Size(10000, 23);
            btnBack.RealMinimumSize = new Size(20, 23);
            btnBack.Size = new Size(76, 23);
            btnBack.TabIndex = 0;
            btnBack.Text = "Back";
            btnBack.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.BackColor = SystemColors.Control;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(240, 12);
            btnCancel.Margin = new Padding(2, 10, 2, 5);
            btnCancel.MaximumSize = new Size(10000, 23);
            btnCancel.MinimumSize = new Size(20, 23);
            btnCancel.Name = "btnCancel";
            btnCancel.RealMaximumSize = new Size(10000, 23);
            btnCancel.RealMinimumSize = new Size(20, 23);
            btnCancel.Size = new Size(76, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.BackColor = SystemColors.Control;
            btnOK.Location = new Point(160, 12);
            btnOK.Margin = new Padding(2, 10, 2, 5);
            btnOK.MaximumSize = new Size(10000, 23);
            btnOK.MinimumSize = new Size(20, 23);
            btnOK.Name = "btnOK";
            btnOK.RealMaximumSize = new Size(10000, 23);
            btnOK.RealMinimumSize = new Size(20, 23);
            btnOK.Size = new Size(76, 23);
            btnOK.TabIndex = 1;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // btnColor
            // 
            btnColor.BackColor = Color.White;
            btnColor.Location = new Point(120, 38);
            btnColor.Name = "btnColor";
            btnColor.Size = new Size(200, 23);
            btnColor.TabIndex = 3;
            btnColor.UseVisualStyleBackColor = false;
            btnColor.Click += btnColor_Click;
            // 
            // ColorAssayFieldBatchGUI
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(332, 282);
            Controls.Add(btnColor);
            Controls.Add(dataGridView1);
            Controls.Add(label1);
            Controls.Add(nudNumberOfZone);
            Controls.Add(label20);
            Controls.Add(panelControl1);
            HelpTopicID = "geogxnet.gfa_color_assay_batch";
            Name = "ColorAssayFieldBatchGUI";
            RightToLeftLayout = true;
            ShowIcon = false;
            Text = "Set Assay Colours (All at once)";
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudNumberOfZone).EndInit();
            panelControl1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        /// <summary>
        /// The document is kept only to be handed to the colour ramp chooser. Survey and table name
        /// feed the assay lookup and update in btnOK_Click.
        /// </summary>
        public ColorAssayFieldBatchGUI(IMxDocument mxDoc, Objects.Survey survey, string tablename)
            : this()
        {
            m_mxDoc = mxDoc;
            this.survey = survey;
            this.tablename = tablename;
        }

        public Objects.Survey CurrentSurvey
        {
            get { return this.survey; }
            set { this.survey = value; }
        }

        public string CurrentTable
        {
            get { return this.tablename; }
            set { this.tablename = value; }
        }

        /// <summary>
        /// Replaces the whole dictionary reference. It must be set before OK is pressed, since OK
        /// reads it at that moment.
        /// </summary>
        public Dictionary<string, string> AssaySet
        {
            get { return assayfielddict; }
            set { this.assayfielddict = value; }
        }

        public bool IsBack
        {
            get { return this.isback; }
        }

        /// <summary>
        /// Hooks the button handlers after InitializeComponent has created the controls, which the
        /// += lines need.
        /// </summary>
        private ColorAssayFieldBatchGUI()
        {
            InitializeComponent();

            // 初始化
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            btnBack.Click += new EventHandler(btnBack_Click);
            // This is set before stateflag becomes true, so the ValueChanged handler returns early
            // and the grid is not built yet.
            this.nudNumberOfZone.Value = 6;

            // Both arrays are loaded separately. currentColors is changed per row and by
            // interpolation, while currentColorRamp keeps the ramp unchanged, both for the preview
            // and as the source for interpolation.
            this.currentColors = ConfigurationUtil.GetColors();
            this.currentColorRamp = ConfigurationUtil.GetColors();

            // These handlers are attached in code rather than in InitializeComponent, so the
            // preview and colour cells are painted by this class.
            btnColor.Paint += new PaintEventHandler(btnColor_Paint);
            dataGridView1.CellValidating += new DataGridViewCellValidatingEventHandler(dataGridView1_CellValidating);
            dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(dataGridView1_CellPainting);
        }

        public void LoadData()
        {

        }

        /// <summary>
        /// Draws the ramp preview inside the button. An empty ramp matches neither branch, so
        /// nothing is drawn.
        /// </summary>
        void btnColor_Paint(object sender, PaintEventArgs e)
        {
            Button btnColor = (Button)sender;
            Rectangle rect = btnColor.ClientRectangle;
            // Insets the fill by 3 pixels so the button border stays visible around the ramp.
            rect.Inflate(-3, -3);
            Graphics graphics = e.Graphics;
            SolidBrush solidBrush = null;
            System.Drawing.Drawing2D.LinearGradientBrush linearGradientBrush = null;
            try
            {
                // A one-colour ramp is drawn as a flat fill. LinearGradientBrush needs at least
                // two colours for the blend positions.
                if (this.currentColorRamp.Length == 1)
                {
                    solidBrush = new SolidBrush(this.currentColorRamp[0]);
                    graphics.FillRectangle(solidBrush, rect);
                }
                if (this.currentColorRamp.Length > 1)
                {
                    linearGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, this.currentColorRamp[0], this.currentColorRamp[this.currentColorRamp.Length - 1], System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
                    System.Drawing.Drawing2D.ColorBlend cb = new System.Drawing.Drawing2D.ColorBlend();
                    cb.Colors = this.currentColorRamp;
                    cb.Positions = new float[this.currentColorRamp.Length];
                    for (int i = 0; i < this.currentColorRamp.Length; i++)
                        cb.Positions[i] = (float)(i * 1.0 / (this.currentColorRamp.Length - 1));
                    linearGradientBrush.InterpolationColors = cb;
                    graphics.FillRectangle(linearGradientBrush, rect);
                }
            }
            finally
            {
                // Both brushes are released in finally, so a drawing exception does not leak a GDI
                // handle.
                if (solidBrush != null)
                    solidBrush.Dispose();
                if (linearGradientBrush != null)
                    linearGradientBrush.Dispose();
            }
        }

        /// <summary>
        /// Checks the percentage column only. An accepted value is stored in maxvallist at the same
        /// row index, so the list and the grid stay aligned.
        /// </summary>
        void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                DataGridView dataGridView = (DataGridView)sender;
                DataGridViewCell currentCell = dataGridView.CurrentCell;
                DataGridViewColumn column = dataGridView1.Columns[e.ColumnIndex];
                if (column.Name.ToLower().Equals("maxvalue"))
                {
                    DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)dataGridView.CurrentCell;
                    if (cell != null)
                    {
                        dataGridView1.Rows[e.RowIndex].ErrorText = string.Empty;
                        try
                        {
                            // Text that does not parse makes Convert throw. The catch below then
                            // cancels validation, so focus stays in the cell with the row error
                            // shown.
                            double val = Convert.ToDouble(e.FormattedValue.ToString());
                            // 检查是否越界
                            if (e.RowIndex > 0 && e.RowIndex < (maxvallist.Count - 1))
                            {
                                if (!(val > maxvallist[e.RowIndex - 1] && val < maxvallist[e.RowIndex + 1]))
                                {
                                    e.Cancel = true;
                                    dataGridView1.Rows[e.RowIndex].ErrorText = "the value is out of bound.";
                                    dataGridView.CancelEdit();
                                    return;
                                }
                            }
                            // Percentages must lie within [0.0001, 100].
                            if (val < min || val > max)
                            {
                                e.Cancel = true;
                                dataGridView1.Rows[e.RowIndex].ErrorText = "the value is out of bound.";
                                dataGridView.CancelEdit();
                                return;
                            }
                            // The accepted value is written straight into the list that
                            // btnOK_Click passes as class limits.
                            maxvallist[e.RowIndex] = val;
                        }
                        catch
                        {
                            e.Cancel = true;
                            dataGridView1.Rows[e.RowIndex].ErrorText = "the value is out of bound.";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the default button drawing in the Colour column with a solid fill of the row's
        /// mapped colour. Setting Handled stops the grid from drawing over it.
        /// </summary>
        void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                DataGridView dataGridView = (DataGridView)sender;
                DataGridViewCell currentCell = dataGridView.CurrentCell;
                DataGridViewColumn column = dataGridView1.Columns[e.ColumnIndex];
                if (column.Name.ToLower().Equals("colour"))
                {
                    // The row count comes from the class count control, not from the grid. Both
                    // agree after UpdateView.
                    int index = GetColorIndexFromRow(e.RowIndex, this.currentColors);
                    Color color = currentColors[index];
                    Rectangle drawRectangle = e.CellBounds;
                    Brush BackBrush = null;
                    try
                    {
                        BackBrush = new SolidBrush(color);
                        e.Graphics.FillRectangle(BackBrush, drawRectangle);
                        e.Handled = true;
                    }
                    finally
                    {
                        if (BackBrush != null)
                            BackBrush.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Uses the current class count as the number of rows.
        /// </summary>
        private int GetColorIndexFromRow(int row, Color[] colors)
        {
            return GetColorIndexFromRow((int)this.nudNumberOfZone.Value, row, colors);
        }

        /// <summary>
        /// After InterpolateColorsToRows, colors.Length equals rowcount, so row i maps to slot i.
        /// For 6 rows, r × 6 = i + 0.5. With an empty array the clamp below returns -1.
        /// </summary>
        private int GetColorIndexFromRow(int rowcount, int row, Color[] colors)
        {
            int index = 0;
            // This takes the midpoint of row "row" as a fraction of the rows and maps it onto the
            // colour array. For example, with 6 rows and 6 colours, row 2 gives r = 5/12 and index
            // floor(2.5) = 2. With 3 rows and 6 colours, row 0 gives index 1.
            double r = (2.0 * row + 1) / (2.0 * rowcount);
            index = (int)Math.Floor(r * colors.Length);
            if (index < 0)
                index = 0;
            if (index >= colors.Length)
                index = colors.Length - 1;
            return index;
        }

        /// <summary>
        /// Unlike GetColorIndexFromRow, this returns a fractional position, which
        /// InterpolateColorsToRows splits into two neighbouring ramp colours.
        /// </summary>
        private double GetFractionalColorIndexFromRow(int rowcount, int row, Color[] colors)
        {
            // This spreads the rows evenly from the first colour to the last, both ends included.
            // For example, with 4 rows on a 3-colour ramp, row 1 gives 1/3 × 2 ≈ 0.67. With
            // rowcount 1 it divides by zero, which yields NaN or infinity.
            double interval = ((double)row) / (rowcount - 1);
            double index = interval * (colors.Length - 1);
            if (index < 0)
                index = 0;
            if (index >= colors.Length)
                index = colors.Length - 1;
            return index;
        }

        /// <summary>
        /// Lets the user recolour one row through a colour dialog that opens on that row's current
        /// colour.
        /// </summary>
        void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                DataGridView dataGridView = (DataGridView)sender;
                DataGridViewCell currentCell = dataGridView.CurrentCell;
                DataGridViewColumn column = dataGridView1.Columns[e.ColumnIndex];
                if (column.Name.ToLower().Equals("colour"))
                {
                    // 加载选色控件
                    ColorDialog colorDialog = new ColorDialog();
                    // The picked colour replaces the ramp slot that the row maps to. Rows sharing
                    // that slot change together.
                    int index = GetColorIndexFromRow(e.RowIndex, currentColors);
                    colorDialog.Color = currentColors[index];
                    if (colorDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        currentColors[index] = colorDialog.Color;
                        // The ramp preview is repainted, but it draws currentColorRamp, which this
                        // edit does not change.
                        btnColor.Invalidate();
                        // The whole grid is invalidated because every row mapped to the edited
                        // slot has to repaint.
                        this.dataGridView1.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// 回退
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnBack_Click(object sender, EventArgs e)
        {
            // Back also closes the dialog with OK. Callers tell it apart from a real OK through
            // IsBack.
            this.isback = true;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 关闭对话框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 应用设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnOK_Click(object sender, EventArgs e)
        {
            // Reads every listed field first and only then builds symbols. An exception while
            // reading, such as a failed cast or a non-numeric cell, leaves the click handler
            // before any assay is updated, and the dialog stays open.
            IDataSourceWorkspace iw = DataSourceFactory.GetDataSourceWorkspace();
            // 数据表的多有字段名
            List<string> assayfieldList = new List<string>();
            // 用来保存要统计的Assay字段
            Dictionary<string, List<double>> assayFieldValueLists = new Dictionary<string, List<double>>();
            // The dictionary values are the field names read from the table. The keys are not used
            // here.
            for (IDictionaryEnumerator enumerator = assayfielddict.GetEnumerator(); enumerator.MoveNext(); )
            {
                string key = (string)enumerator.Key;
                string value = (string)enumerator.Value;
                assayfieldList.Add(value);
                // Dictionary.Add throws ArgumentException if two entries of assayfielddict name
                // the same field.
                assayFieldValueLists.Add(value, new List<double>());
            }
            // 获取机构数据，加载所有的数据
            DataTable inputTable = ((IGFAFeatureClass)iw).GetAssayChannels(this.tablename, assayfieldList);
            // Collects every row's value per field. Each list keeps the table's row order.
            foreach (DataRow dataRow in inputTable.Rows)
            {
                foreach (string fieldname in assayfieldList)
                {
                    // A cell that cannot be converted to a number throws here. That stops the
                    // whole batch before any channel is saved.
                    double val = Convert.ToDouble(dataRow[fieldname].ToString());
                    List<double> valList = assayFieldValueLists[fieldname];
                    valList.Add(val);
                }
            }
            // 计算百分位数，注入颜色
            foreach (string fieldname in assayfieldList)
            {
                try
                {
                    List<double> valList = assayFieldValueLists[fieldname];
                    // Any failure from here to UpdateAssay, for example an empty value list or an
                    // unknown field, is swallowed by the catch below. That channel is skipped and
                    // the loop moves on.
                    DataAnalysisObj dao = new DataAnalysisObj(valList);
                    // The lowest value of the channel is the start of the first class, rounded
                    // down to a 0.01 step. For example, a minimum of 3.147 gives 3.14.
                    double minval = dao.GetMinimum();
                    Assay assay = iw.GetAssayByFieldName(fieldname, this.survey, this.tablename);
                    // Turns the row percentages into value limits for this channel.
                    double[] classpercent = dao.GetValuesFromCumulativePercents(maxvallist);
                    // 向最近的0.01靠拢
                    double leftval = 0.01 * Math.Floor(100 * minval);
                    // If the minimum already sits on a 0.01 step, the left edge moves one step
                    // lower so that the minimum falls inside the first class. For example, 3.14
                    // becomes 3.13. When the minimum is 0 the left edge becomes -1.
                    if (leftval == minval)
                    {
                        if (leftval == 0)
                        {
                            leftval = -1;
                        }
                        else
                        {
                            leftval = leftval - 0.01;
                        }
                    }
                    // Sorted by limit, so the symbol receives its classes in ascending value
                    // order.
                    SortedDictionary<double, Color> map = new SortedDictionary<double, Color>();
                    int i = 0;
                    double lastval = leftval;
                    double[] finalValues = new double[classpercent.Length];
                    for (int n = 0; n < classpercent.Length; n++)
                    {
                        // A class limit is kept only if it is strictly above the previous kept
                        // limit. Percentiles that fall on the same value, which happens with many
                        // equal assays, are skipped, so a channel can end up with fewer classes
                        // than rows.
                        if (classpercent[n] > lastval)
                        {
                            finalValues[i] = classpercent[n];
                            if (!map.ContainsKey(classpercent[n]))
                            {
                                // The colour is chosen from the row position n, not from the count
                                // of kept classes. This way a skipped class does not shift the
                                // colours of the classes above it.
                                int colorIndex = GetColorIndexFromRow(n, this.currentColors);
                                map.Add(classpercent[n], currentColors[colorIndex]);
                            }
                            lastval = classpercent[n];
                            ++i;
                        }
                    }
                    // A channel with no usable limit keeps its old symbol and is not written back.
                    if (map.Count > 0)
                    {
                        // The symbol gets the kept limits with their colours, the full
                        // currentColors array, and leftval as the lower edge of the first class.
                        assay.AssaySymbol = new AssaySymbol(string.Empty, map, DistributionMethod.Linear, false, currentColors, leftval);
                        assay.AssaySurvey = this.survey;
                        iw.UpdateAssay(assay);
                    }
                }
                catch
                { }
            }
            this.isback = false;
            // Closes with OK after all channels have been tried, including when some were skipped.
            this.DialogResult = DialogResult.OK;
        }

        public void UpdateView()
        {
            // stateflag stays false while the grid is rebuilt, so changes of the class count
            // during this time do not start a second rebuild.
            this.stateflag = false;
            // Rebuilding replaces every percentage the user has edited with the defaults for the
            // current class count.
            maxvallist.Clear();
            // Six classes use the fixed cumulative percentages 50/75/87/93/98/100. Any other count
            // splits 100 evenly. For example, 4 classes give 25, 50, 75 and 100.
            if (this.nudNumberOfZone.Value == 6)
            {
                maxvallist.Add(50);
                maxvallist.Add(75);
                maxvallist.Add(87);
                maxvallist.Add(93);
                maxvallist.Add(98);
                maxvallist.Add(100);
            }
            else
            {
                double w = 100.0 / (int)this.nudNumberOfZone.Value;
                for (int n = 0; n < (int)this.nudNumberOfZone.Value; n++)
                {
                    maxvallist.Add((n + 1) * w);
                }
            }
            dataGridView1.Rows.Clear();
            for (int i = 0; i < this.nudNumberOfZone.Value; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                int val = i + 1;
                cell.Value = val.ToString();
                row.Cells.Add(cell);
                cell = new DataGridViewTextBoxCell();
                // The cell shows two decimals, while the list keeps full precision. For example,
                // with 3 classes the list holds 33.333… and the cell shows 33.33. Leaving that
                // cell validates it and stores 33.33.
                cell.Value = this.maxvallist[i].ToString("F2");
                row.Cells.Add(cell);
                DataGridViewButtonCell buttonCell = new DataGridViewButtonCell();
                row.Cells.Add(buttonCell);
                dataGridView1.Rows.Add(row);
            }
            // Repaints at once so the colour cells pick up the current slot mapping.
            this.dataGridView1.Refresh();
            this.stateflag = true;
        }

        void nudNumberOfZone_ValueChanged(object sender, EventArgs e)
        {
            if (!this.stateflag)
                return;
            // Reached only after the first UpdateView, since stateflag gates it.
            int rowcount = (int)this.nudNumberOfZone.Value;
            // Colours are interpolated only when there are more rows than colours. When the row
            // count goes down, the existing colours are kept and rows pick from them by position.
            if (rowcount > currentColors.Length && currentColors.Length > 0)
            {
                InterpolateColorsToRows(rowcount);
            }
            UpdateView();
        }

        /// <summary>
        /// Resamples currentColorRamp into exactly rowcount colours and replaces currentColors, so
        /// colours picked per row are lost. Both callers pass a rowcount above the ramp length,
        /// which is at least 1, so rowcount is at least 2 and the fractional index never divides by
        /// zero.
        /// </summary>
        private void InterpolateColorsToRows(int rowcount)
        {
            List<Color> rowColors = new List<Color>();
            for (int i = 0; i < rowcount; i++)
            {
                double index = GetFractionalColorIndexFromRow(rowcount, i, this.currentColorRamp);
                if (index <= 0)
                {
                    rowColors.Add(this.currentColorRamp[0]);
                }
                else if (index >= (this.currentColorRamp.Length - 1))
                {
                    rowColors.Add(this.currentColorRamp[this.currentColorRamp.Length - 1]);
                }
                else
                {
                    // Example: a ramp of red (255,0,0) and blue (0,0,255) with 3 rows gives row 1
                    // the index 0.5. The result is (255 + (int)(−127.5), 0, (int)127.5) = (128, 0,
                    // 127).
                    int a = (int)Math.Floor(index);
                    int b = (int)Math.Ceiling(index);
                    Color colorA = this.currentColorRamp[a];
                    Color colorB = this.currentColorRamp[b];
                    double f = index - a;
                    // Each channel is interpolated linearly between the two neighbouring ramp
                    // colours. Alpha is left out, so the result is opaque.
                    Color newcolor = Color.FromArgb(colorA.R + (int)(f * (colorB.R - colorA.R)), colorA.G + (int)(f * (colorB.G - colorA.G)), colorA.B + (int)(f * (colorB.B - colorA.B)));
                    rowColors.Add(newcolor);
                }
            }
            this.currentColors = new Color[rowcount];
            rowColors.CopyTo(currentColors);
        }

        /// <summary>
        /// Replaces both colour arrays with the ramp picked in the chooser. Cancelling the chooser,
        /// or a ramp with no colours, leaves both arrays as they were.
        /// </summary>
        void btnColor_Click(object sender, EventArgs e)
        {
            ColorRampGUI gui = new ColorRampGUI(m_mxDoc);
            if( DialogResult.OK == gui.ShowDialog(this))
            {
                IColorRamp ramp = gui.SelectedColorRamp;
                string name = gui.SelectedColorRampName;
                List<Color> colorlist = new List<Color>();

                IEnumColors enumcolors = ramp.Colors;
                IColor c = enumcolors.Next();
                while (c != null) 
                {
                    // Each ramp colour goes through an RgbColor to split the packed RGB value into
                    // red, green and blue for a System.Drawing colour.
                    RgbColor color = new RgbColorClass();
                    color.RGB = c.RGB;
                    colorlist.Add(Color.FromArgb(color.Red, color.Green, color.Blue));
                    c = enumcolors.Next();
                }
                if (colorlist.Count > 0)
                {
                    this.currentColors = new Color[colorlist.Count];
                    this.currentColorRamp = new Color[colorlist.Count];
                    colorlist.CopyTo(this.currentColors);
                    colorlist.CopyTo(this.currentColorRamp);
                    // When the new ramp has fewer colours than the current class count, colours
                    // are interpolated so that each row gets its own colour.
                    if (maxvallist.Count > this.currentColors.Length)
                    {
                        InterpolateColorsToRows(maxvallist.Count);
                    }
                    btnColor.Invalidate();
                    // The rebuild also resets every percentage to the defaults for the class
                    // count.
                    this.UpdateView();
                }
            }
        }

        /// <summary>
        /// Releases the designer component container before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
