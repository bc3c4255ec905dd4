/*
 * Implements a dialog that lets the user choose how scatter symbols are coloured: by one fixed
 * colour, by a colour ramp over a numeric field, or by a category field. Callers must set
 * CurrentSurvey and CurrentTable before ElementSet, because ElementSet looks up each field's assay
 * with those values. After OK, callers read ColorChoice, CurrentColor, CurrentElement,
 * CurrentCategory and CurrentAssaySymbol. Each quantity field's symbol is cached by field name,
 * seeded from the stored assay and replaced by edits from the colour editor or by a computed
 * default on OK. UpdateState enables the controls that belong to the checked radio button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Objects.Model;
using Ixritra.Geochemistry.Utilities;

using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.Geometry;

namespace Ixritra.Geochemistry.GUI.Analysis
{
    public class ScatterSymbolGUI : Ixritra.GX.Controls.HelpForm
    {
        /// <summary>
        /// Survey and tablename are the context for every assay lookup in this dialog, and both are
        /// passed on to ColorFieldGUI.
        /// </summary>
        private Survey survey;
        private string tablename;
        private System.Windows.Forms.RadioButton rbQuantity;
        private System.Windows.Forms.RadioButton rbFixed;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnColor;
        /// <summary>
        /// The fixed colour starts as gray in the constructor and is what btnColor paints as its
        /// swatch.
        /// </summary>
        private Color color;
        /// <summary>
        /// Holds the last value given to the CurrentAssaySymbol setter. Only the CurrentElement
        /// setter reads it, copying it into the cache for the field it selects.
        /// </summary>
        private AssaySymbol assaySymbol;
        private System.Windows.Forms.RadioButton rbCategory;
        private System.ComponentModel.IContainer components;        
        private System.Windows.Forms.Label labelQuantityField;
        private BetterComboBox cbQuantity;
        private System.Windows.Forms.Button btnColorByQuantity;
        private BetterComboBox cbCategory;
        private System.Windows.Forms.Label labelCategoryField;
        private System.Windows.Forms.CheckBox chkPlot;
        private PanelControl panelControl1;
        public ButtonControl btnCancel;
        public ButtonControl btnOK;
        private IMxDocument m_mxDoc;
        /// <summary>
        /// Values may be null when a field's assay has no stored symbol; such entries are filled
        /// lazily by GetDefaultAssaySymbol.
        /// </summary>
        private Dictionary<string, AssaySymbol> assaysymboldict = new Dictionary<string, AssaySymbol>();

        public ScatterSymbolGUI(IMxDocument mxDoc)
        {
            // InitializeComponent creates the controls, so it must run before any handler is wired
            // or UpdateState reads them. The designer checks rbFixed, so at first only btnColor is
            // enabled.
            InitializeComponent();
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
            this.m_mxDoc = mxDoc;
            this.color = Color.Gray;
            UpdateState();
            // btnColor has no text; the paint handler draws the chosen colour over its face.
            btnColor.Paint += new PaintEventHandler(btnColor_Paint);
        }

        private void ScatterSymbolGUI_Paint(object sender, PaintEventArgs e)
        {
            
        }

        #region properties

        public Survey CurrentSurvey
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
        /// The getter falls through to ColorByCategory whenever neither Fixed nor Quantity is
        /// checked. Setting Checked in the setter raises CheckedChanged, which refreshes the
        /// enabled state.
        /// </summary>
        public SymbolChoice ColorChoice
        {
            get
            {
                if (rbFixed.Checked)
                {
                    return SymbolChoice.FixedColor;
                }
                else if (rbQuantity.Checked)
                {
                    return SymbolChoice.ColorByQuantity;
                }
                else
                { return SymbolChoice.ColorByCategory; }
            }

            set
            {
                SymbolChoice val = value;
                switch (val)
                {
                    case SymbolChoice.FixedColor:
                        rbFixed.Checked = true;
                        break;
                    case SymbolChoice.ColorByQuantity:
                        rbQuantity.Checked = true;
                        break;
                    case SymbolChoice.ColorByCategory:
                        rbCategory.Checked = true;
                        break;
                }
            }
        }

        public Color CurrentColor
        {
            get { return this.color; }
            set { this.color = value; }
        }

        /// <summary>
        /// Setting SelectedIndex below raises cbQuantity_SelectedIndexChanged, which indexes the
        /// cache, so the cache must be filled in the loop first. With an empty list the quantity
        /// option is disabled, and a checked Quantity falls back to Fixed.
        /// </summary>
        public List<string> ElementSet
        {
            set
            {
                cbQuantity.Items.Clear();
                foreach (string s in value)
                {
                    //add to dictionary
                    Assay assay = DataSourceFactory.GetDataSourceWorkspace().GetAssayByName(s, survey, tablename);
                    // The indexer overwrites, so a duplicate name keeps one cache entry but adds a
                    // second combo item; the stored symbol may be null.
                    assaysymboldict[s] = assay.AssaySymbol;

                    cbQuantity.Items.Add(s);
                }
                this.cbQuantity.UpdateDropDownWidth();

                if (cbQuantity.Items.Count > 0)
                {
                    cbQuantity.SelectedIndex = 0;
                }

                cbQuantity.Enabled = cbQuantity.Items.Count > 0;
                rbQuantity.Enabled = cbQuantity.Items.Count > 0;
                labelQuantityField.Enabled = cbQuantity.Items.Count > 0;

                if (rbQuantity.Checked &&!rbQuantity.Enabled)
                {
                    rbFixed.Checked = true;
                }
                UpdateState();
            }
        }

        /// <summary>
        /// Same pattern as ElementSet, without a cache; the "plot unclassified" box is enabled only
        /// when there are categories, because UpdateState never touches it.
        /// </summary>
        public List<string> CategorySet
        {
            set
            {
                cbCategory.Items.Clear();
                foreach (string s in value)
                {
                    cbCategory.Items.Add(s);
                }

                this.cbCategory.UpdateDropDownWidth();

                if (cbCategory.Items.Count > 0)
                {
                    cbCategory.SelectedIndex = 0;
                }
                cbCategory.Enabled = cbCategory.Items.Count > 0;
                rbCategory.Enabled = cbCategory.Items.Count > 0;
                chkPlot.Enabled = cbCategory.Items.Count > 0;
                labelCategoryField.Enabled = cbCategory.Items.Count > 0;

                if (rbCategory.Checked && !rbCategory.Enabled)
                {
                    rbFixed.Checked = true;
                }
                UpdateState();
            }
        }

        public string CurrentElement
        {
            // Needs a selected item; SelectedItem is null on an empty list, and ToString would
            // throw.
            get { return cbQuantity.SelectedItem.ToString(); }
            set
            {
                // Matches by exact string equality; if no item matches, neither the selection nor
                // the cache changes.
                for (int i = 0; i < cbQuantity.Items.Count; ++i)
                {
                    if (cbQuantity.Items[i].ToString().Equals(value))
                    {
                        if (assaySymbol != null)
                        {
                            // A symbol supplied earlier through CurrentAssaySymbol is stored for
                            // this field before selecting it, so the SelectedIndexChanged handler
                            // then reads it back from the cache.
                            assaysymboldict[cbQuantity.Items[i].ToString()] = assaySymbol;     
                        }
                        cbQuantity.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        public string CurrentCategory
        {
            get { return cbCategory.SelectedItem.ToString(); }
            set
            {
                for (int i = 0; i < cbCategory.Items.Count; ++i)
                {
                    if (cbCategory.Items[i].ToString().Equals(value))
                    {
                        cbCategory.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The getter reads the cache for the selected field and returns null when the entry is
        /// missing or null. The setter only records a pending value and does not touch the cache.
        /// </summary>
        public AssaySymbol CurrentAssaySymbol
        {
            get
            {
                if (assaysymboldict.ContainsKey(cbQuantity.SelectedItem.ToString()))
                {
                    return assaysymboldict[cbQuantity.SelectedItem.ToString()];
                }
                return null;
            }
            set
            { assaySymbol = value; }
        }

        #endregion

        #region event

        private void btnColor_Paint(object sender, PaintEventArgs e)
        {
            Button button = (Button)sender;
            Rectangle buttonRect = button.ClientRectangle;
            // Shrinking by 3 pixels on each side leaves the button border visible around the
            // swatch.
            buttonRect.Inflate(-3, -3);

            Graphics g = e.Graphics;
            Brush brush = new SolidBrush(color);
            g.FillRectangle(brush, new Rectangle(buttonRect.Left, buttonRect.Top, buttonRect.Width, buttonRect.Height));
            brush.Dispose();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// btnOK has no DialogResult of its own, so the dialog closes only when this handler sets
        /// one; each early return keeps it open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (rbQuantity.Checked)
            {
                // A missing symbol is replaced by a default and cached. The second check catches
                // GetDefaultAssaySymbol returning null when the field has no usable range.
                if (this.CurrentAssaySymbol == null)
                {
                    assaysymboldict[this.CurrentElement] = GetDefaultAssaySymbol(this.CurrentElement);
                }

                if (CurrentAssaySymbol == null)
                {
                    MessageBox.Show("Unable to calculate default colours for this field; data might not contain valid items.", "Edit Symbols", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            if (rbCategory.Checked && cbCategory.Items.Count == 0)
            {
                MessageBoxGUI.Show(null, "Operation of color by categories.", "No category can be selected now.", "", null, MessageType.Information);
                return;
            }


            this.DialogResult = DialogResult.OK;
        }     

        public void UpdateView()
        { }

        /// <summary>
        /// Every combo item became a cache key in ElementSet, so the indexer lookup finds an entry,
        /// though its value may be null.
        /// </summary>
        private void btnColorByQuantity_Click(object sender, EventArgs e)
        {
            string currentfield = cbQuantity.SelectedItem.ToString();

            ColorFieldGUI colorgui = new ColorFieldGUI(m_mxDoc);
            colorgui.CurrentSurvey = survey;
            colorgui.CurrentTable = tablename;

            AssaySymbol assaysymbol = assaysymboldict[currentfield];
            if (assaysymbol == null)
            {
                // A default computed here is not cached unless the user confirms the editor with
                // OK.
                assaysymbol = GetDefaultAssaySymbol(currentfield);
                if (assaysymbol == null)
                {
                    MessageBox.Show("Unable to calculate default colours for this field; data might not contain valid items.", "Edit Colours", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            colorgui.CurrentAssaySymbol = assaysymbol;
            colorgui.CurrentElement = currentfield;
            colorgui.ChangedField();       

            // Cancelling the editor leaves the cached symbol unchanged.
            if (colorgui.ShowDialog() == DialogResult.OK)        
            {
                assaysymboldict[currentfield] = colorgui.CurrentAssaySymbol;
            }
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            // The dialog opens on the current colour, and Invalidate repaints the swatch only when
            // a new colour is accepted.
            cd.Color = color;
            if (cd.ShowDialog() == DialogResult.OK)
            {
                color = cd.Color;
                btnColor.Invalidate();
            }
        }

        private void rbFixed_CheckedChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        /// <summary>
        /// This runs on both check and uncheck. The guard avoids reading SelectedItem when the list
        /// is empty and it would be null.
        /// </summary>
        private void rbQuantity_CheckedChanged(object sender, EventArgs e)
        {
            if (cbQuantity.Items.Count > 0)
            {
                CurrentAssaySymbol = assaysymboldict[cbQuantity.SelectedItem.ToString()];
                UpdateState();
            }
        }

        private void rbCategory_CheckedChanged(object sender, EventArgs e)
        {
            UpdateState();                        
        }

        /// <summary>
        /// The three checks are independent, and each sets all four controls, so whichever radio
        /// button is checked decides the final state. Labels and chkPlot are left as ElementSet and
        /// CategorySet set them.
        /// </summary>
        private void UpdateState()
        {

            if (rbFixed.Checked)
            {
                this.btnColor.Enabled = true;
                this.cbQuantity.Enabled = false;
                this.btnColorByQuantity.Enabled = false;
                this.cbCategory.Enabled = false;
            }
            if (rbQuantity.Checked)
            {
                this.btnColor.Enabled = false;
                this.cbCategory.Enabled = false;
                this.cbQuantity.Enabled = true;
                this.btnColorByQuantity.Enabled = true;
            }
            if (rbCategory.Checked)
            {
                this.btnColor.Enabled = false;
                this.cbCategory.Enabled = true;
                this.btnColorByQuantity.Enabled = false;
                this.cbQuantity.Enabled = false;
            } 
        }
        #endregion

        private void cbQuantity_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentAssaySymbol = assaysymboldict[cbQuantity.SelectedItem.ToString()];
        }

        /// <summary>
        /// Returns the assay's stored symbol when there is one; otherwise it builds a linear ramp
        /// over the field's values. The range [min, max] is cut into one equal class per configured
        /// colour, and each break is a class's upper bound. For example, min 0, max 10 and 5
        /// colours give a gap of 2 and breaks 2, 4, 6, 8, 10.
        /// </summary>
        private AssaySymbol GetDefaultAssaySymbol(string field)
        {
            Color[] rgb = Utilities.ConfigurationUtil.GetColors();

            Assay asay = Ixritra.Geochemistry.Dao.Workspace.DataSourceFactory.GetDataSourceWorkspace().GetAssayByName(field, survey, tablename);
            if (asay.AssaySymbol != null)
            {
                return asay.AssaySymbol;
            }

            // The workspace object must implement IGFAFeatureClass, or the cast throws
            // InvalidCastException.
            List<double> data = ((IGFAFeatureClass)Ixritra.Geochemistry.Dao.Workspace.DataSourceFactory.GetDataSourceWorkspace()).GetAssayChannel(tablename, asay.FieldName);
            DataAnalysisObj dataObj = new DataAnalysisObj(data);
            double max = dataObj.GetMaximum();
            double min = dataObj.GetMinimum();

            // A NaN maximum or a maximum below the minimum yields null, which both callers report
            // as an error.
            if (double.IsNaN(max) || max < min)
            {
                return null;
            }

            List<double> classbreaks = new List<double>();
            double gap = (max - min) / rgb.Length;
            // When all values are equal, the gap would be 0 and every break identical, and
            // SortedDictionary.Add throws on duplicate keys. A gap of 1 keeps them distinct, so
            // min = max = 3 with 4 colours gives breaks 4, 5, 6, 7.
            if (gap == 0)
            {
                gap = 1;
            }
            for (int i = 0; i < rgb.Length; i++)
            {
                classbreaks.Add(min + gap * (1 + i));
            }

            SortedDictionary<double, Color> landsat = new SortedDictionary<double, Color>();
            for (int i = 0; i < classbreaks.Count; i++)
            {
                // Because the two counts are equal, i * rgb.Length / classbreaks.Count reduces to
                // i, so break i gets colour i.
                landsat.Add(classbreaks[i], rgb[i * rgb.Length / classbreaks.Count]);
            }

            AssaySymbol assaySymbol = new AssaySymbol(string.Empty, landsat, DistributionMethod.Linear, false, rgb, min);

            return assaySymbol;
        }

        /// <summary>
        /// Releases designer components before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. rbFixed starts checked, and btnCancel is the CancelButton with
        /// DialogResult Cancel. btnOK is the AcceptButton but closes the dialog only through
        /// btnOK_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbQuantity = new System.Windows.Forms.RadioButton();
            this.rbFixed = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.btnColor = new System.Windows.Forms.Button();
            this.rbCategory = new System.Windows.Forms.RadioButton();
            this.labelQuantityField = new System.Windows.Forms.Label();
            this.cbQuantity = new Ixritra.GX.Controls.BetterComboBox();
            this.btnColorByQuantity = new System.Windows.Forms.Button();
            this.cbCategory = new Ixritra.GX.Controls.BetterComboBox();
            this.labelCategoryField = new System.Windows.Forms.Label();
            this.chkPlot = new System.Windows.Forms.CheckBox();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbQuantity
            // 
            this.rbQuantity.AutoSize = true;
            this.rbQuantity.Location = new System.Drawing.Point(95, 61);
            this.rbQuantity.Name = "rbQuantity";
            this.rbQuantity.Size = new System.Drawing.Size(117, 17);
            this.rbQuantity.TabIndex = 3;
            this.rbQuantity.Text = "Colour by quantities";
            this.rbQuantity.UseVisualStyleBackColor = true;
            this.rbQuantity.CheckedChanged += new System.EventHandler(this.rbQuantity_CheckedChanged);
            // 
            // rbFixed
            // 
            this.rbFixed.AutoSize = true;
            this.rbFixed.Checked = true;
            this.rbFixed.Location = new System.Drawing.Point(94, 9);
            this.rbFixed.Name = "rbFixed";
            this.rbFixed.Size = new System.Drawing.Size(50, 17);
            this.rbFixed.TabIndex = 1;
            this.rbFixed.TabStop = true;
            this.rbFixed.Text = "Fixed";
            this.rbFixed.UseVisualStyleBackColor = true;
            this.rbFixed.CheckedChanged += new System.EventHandler(this.rbFixed_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Symbol color:";
            // 
            // btnColor
            // 
            this.btnColor.BackColor = System.Drawing.Color.White;
            this.btnColor.Location = new System.Drawing.Point(151, 32);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(120, 23);
            this.btnColor.TabIndex = 2;
            this.btnColor.UseVisualStyleBackColor = false;
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // rbCategory
            // 
            this.rbCategory.AutoSize = true;
            this.rbCategory.Location = new System.Drawing.Point(95, 137);
            this.rbCategory.Name = "rbCategory";
            this.rbCategory.Size = new System.Drawing.Size(121, 17);
            this.rbCategory.TabIndex = 7;
            this.rbCategory.Text = "Colour by categories";
            this.rbCategory.UseVisualStyleBackColor = true;
            this.rbCategory.CheckedChanged += new System.EventHandler(this.rbCategory_CheckedChanged);
            // 
            // labelQuantityField
            // 
            this.labelQuantityField.AutoSize = true;
            this.labelQuantityField.Location = new System.Drawing.Point(113, 87);
            this.labelQuantityField.Name = "labelQuantityField";
            this.labelQuantityField.Size = new System.Drawing.Size(32, 13);
            this.labelQuantityField.TabIndex = 4;
            this.labelQuantityField.Text = "Field:";
            // 
            // cbQuantity
            // 
            this.cbQuantity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbQuantity.FormattingEnabled = true;
            this.cbQuantity.Location = new System.Drawing.Point(151, 84);
            this.cbQuantity.Name = "cbQuantity";
            this.cbQuantity.Size = new System.Drawing.Size(120, 21);
            this.cbQuantity.TabIndex = 5;
            this.cbQuantity.SelectedIndexChanged += new System.EventHandler(this.cbQuantity_SelectedIndexChanged);
            // 
            // btnColorByQuantity
            // 
            this.btnColorByQuantity.Location = new System.Drawing.Point(151, 111);
            this.btnColorByQuantity.Name = "btnColorByQuantity";
            this.btnColorByQuantity.Size = new System.Drawing.Size(100, 23);
            this.btnColorByQuantity.TabIndex = 6;
            this.btnColorByQuantity.Text = "Edit colours";
            this.btnColorByQuantity.UseVisualStyleBackColor = true;
            this.btnColorByQuantity.Click += new System.EventHandler(this.btnColorByQuantity_Click);
            // 
            // cbCategory
            // 
            this.cbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCategory.FormattingEnabled = true;
            this.cbCategory.Location = new System.Drawing.Point(151, 159);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new System.Drawing.Size(120, 21);
            this.cbCategory.TabIndex = 9;
            // 
            // labelCategoryField
            // 
            this.labelCategoryField.AutoSize = true;
            this.labelCategoryField.Location = new System.Drawing.Point(113, 162);
            this.labelCategoryField.Name = "labelCategoryField";
            this.labelCategoryField.Size = new System.Drawing.Size(32, 13);
            this.labelCategoryField.TabIndex = 8;
            this.labelCategoryField.Text = "Field:";
            // 
            // chkPlot
            // 
            this.chkPlot.AutoSize = true;
            this.chkPlot.Location = new System.Drawing.Point(151, 186);
            this.chkPlot.Margin = new System.Windows.Forms.Padding(0);
            this.chkPlot.Name = "chkPlot";
            this.chkPlot.Size = new System.Drawing.Size(124, 17);
            this.chkPlot.TabIndex = 10;
            this.chkPlot.Text = "Plot unclassfied data";
            this.chkPlot.UseVisualStyleBackColor = true;
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Location = new System.Drawing.Point(-2, 209);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(336, 47);
            this.panelControl1.TabIndex = 11;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(241, 12);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.btnCancel.MaximumSize = new System.Drawing.Size(10000, 23);
            this.btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Location = new System.Drawing.Point(162, 12);
            this.btnOK.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.btnOK.MaximumSize = new System.Drawing.Size(10000, 23);
            this.btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.Name = "btnOK";
            this.btnOK.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // ScatterSymbolGUI
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(334, 254);
            this.Controls.Add(this.chkPlot);
            this.Controls.Add(this.cbCategory);
            this.Controls.Add(this.labelCategoryField);
            this.Controls.Add(this.btnColorByQuantity);
            this.Controls.Add(this.cbQuantity);
            this.Controls.Add(this.labelQuantityField);
            this.Controls.Add(this.rbCategory);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.rbQuantity);
            this.Controls.Add(this.rbFixed);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panelControl1);
            this.HelpTopicID = "geogxnet.gfa_scatter_symbol_analysis";
            this.MaximumSize = new System.Drawing.Size(340, 360);
            this.Name = "ScatterSymbolGUI";
            this.ShowIcon = false;
            this.Text = "Edit Symbols";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
