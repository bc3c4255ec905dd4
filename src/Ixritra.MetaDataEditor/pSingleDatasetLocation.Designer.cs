namespace Ixritra.MetaDataEditor
{
    partial class pSingleDatasetLocation
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.epValidation = new System.Windows.Forms.ErrorProvider();
            this.pb_ddlContinent = new System.Windows.Forms.PictureBox();
            this.label_ddlContinent = new System.Windows.Forms.Label();
            this.ddlContinent = new System.Windows.Forms.ComboBox();
            this.pb_ddlCountry = new System.Windows.Forms.PictureBox();
            this.label_ddlCountry = new System.Windows.Forms.Label();
            this.ddlCountry = new System.Windows.Forms.ComboBox();
            this.pb_ddlProvinceState = new System.Windows.Forms.PictureBox();
            this.label_ddlProvinceState = new System.Windows.Forms.Label();
            this.ddlProvinceState = new System.Windows.Forms.ComboBox();
            this.pb_tbRegionArea = new System.Windows.Forms.PictureBox();
            this.label_tbRegionArea = new System.Windows.Forms.Label();
            this.tbRegionArea = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.epValidation)).BeginInit();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoScroll = true;
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.pb_ddlContinent, 0, 0);
            this.tlpMain.Controls.Add(this.label_ddlContinent, 1, 0);
            this.tlpMain.Controls.Add(this.ddlContinent, 2, 0);
            this.tlpMain.Controls.Add(this.pb_ddlCountry, 0, 1);
            this.tlpMain.Controls.Add(this.label_ddlCountry, 1, 1);
            this.tlpMain.Controls.Add(this.ddlCountry, 2, 1);
            this.tlpMain.Controls.Add(this.pb_ddlProvinceState, 0, 2);
            this.tlpMain.Controls.Add(this.label_ddlProvinceState, 1, 2);
            this.tlpMain.Controls.Add(this.ddlProvinceState, 2, 2);
            this.tlpMain.Controls.Add(this.pb_tbRegionArea, 0, 3);
            this.tlpMain.Controls.Add(this.label_tbRegionArea, 1, 3);
            this.tlpMain.Controls.Add(this.tbRegionArea, 2, 3);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.Padding = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.TabIndex = 0;
            // 
            // epValidation
            // 
            this.epValidation.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.epValidation.ContainerControl = this;
            // 
            // label_ddlContinent
            // 
            this.label_ddlContinent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_ddlContinent.AutoSize = true;
            this.label_ddlContinent.Name = "label_ddlContinent";
            this.label_ddlContinent.Text = "Continent";
            this.label_ddlContinent.TabIndex = 1;
            // 
            // pb_ddlContinent
            // 
            this.pb_ddlContinent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pb_ddlContinent.Image = global::Ixritra.MetaDataEditor.Properties.Resources.required;
            this.pb_ddlContinent.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pb_ddlContinent.Name = "pb_ddlContinent";
            this.pb_ddlContinent.Size = new System.Drawing.Size(10, 10);
            this.pb_ddlContinent.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pb_ddlContinent.TabStop = false;
            this.pb_ddlContinent.Visible = false;
            // 
            // ddlContinent
            // 
            this.ddlContinent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ddlContinent.FormattingEnabled = true;
            this.ddlContinent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ddlContinent.Name = "ddlContinent";
            this.ddlContinent.TabIndex = 2;
            this.ddlContinent.Leave += new System.EventHandler(this.ddlContinent_Leave);
            this.ddlContinent.MaxLength = 255;
            this.ddlContinent.TextChanged += new System.EventHandler(this.ddlContinent_Changed);
            this.ddlContinent.SelectedIndexChanged += new System.EventHandler(this.ddlContinent_Changed);
            // 
            // label_ddlCountry
            // 
            this.label_ddlCountry.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_ddlCountry.AutoSize = true;
            this.label_ddlCountry.Name = "label_ddlCountry";
            this.label_ddlCountry.Text = "Country";
            this.label_ddlCountry.TabIndex = 3;
            // 
            // pb_ddlCountry
            // 
            this.pb_ddlCountry.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pb_ddlCountry.Image = global::Ixritra.MetaDataEditor.Properties.Resources.required;
            this.pb_ddlCountry.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pb_ddlCountry.Name = "pb_ddlCountry";
            this.pb_ddlCountry.Size = new System.Drawing.Size(10, 10);
            this.pb_ddlCountry.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pb_ddlCountry.TabStop = false;
            this.pb_ddlCountry.Visible = false;
            // 
            // ddlCountry
            // 
            this.ddlCountry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ddlCountry.FormattingEnabled = true;
            this.ddlCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ddlCountry.Name = "ddlCountry";
            this.ddlCountry.TabIndex = 4;
            this.ddlCountry.Leave += new System.EventHandler(this.ddlCountry_Leave);
            this.ddlCountry.MaxLength = 255;
            this.ddlCountry.TextChanged += new System.EventHandler(this.ddlCountry_Changed);
            this.ddlCountry.SelectedIndexChanged += new System.EventHandler(this.ddlCountry_Changed);
            // 
            // label_ddlProvinceState
            // 
            this.label_ddlProvinceState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_ddlProvinceState.AutoSize = true;
            this.label_ddlProvinceState.Name = "label_ddlProvinceState";
            this.label_ddlProvinceState.Text = "Province/State";
            this.label_ddlProvinceState.TabIndex = 5;
            // 
            // pb_ddlProvinceState
            // 
            this.pb_ddlProvinceState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pb_ddlProvinceState.Image = global::Ixritra.MetaDataEditor.Properties.Resources.required;
            this.pb_ddlProvinceState.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pb_ddlProvinceState.Name = "pb_ddlProvinceState";
            this.pb_ddlProvinceState.Size = new System.Drawing.Size(10, 10);
            this.pb_ddlProvinceState.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pb_ddlProvinceState.TabStop = false;
            this.pb_ddlProvinceState.Visible = false;
            // 
            // ddlProvinceState
            // 
            this.ddlProvinceState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ddlProvinceState.FormattingEnabled = true;
            this.ddlProvinceState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ddlProvinceState.Name = "ddlProvinceState";
            this.ddlProvinceState.TabIndex = 6;
            this.ddlProvinceState.Leave += new System.EventHandler(this.ddlProvinceState_Leave);
            this.ddlProvinceState.MaxLength = 255;
            this.ddlProvinceState.TextChanged += new System.EventHandler(this.ddlProvinceState_Changed);
            this.ddlProvinceState.SelectedIndexChanged += new System.EventHandler(this.ddlProvinceState_Changed);
            // 
            // label_tbRegionArea
            // 
            this.label_tbRegionArea.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_tbRegionArea.AutoSize = true;
            this.label_tbRegionArea.Name = "label_tbRegionArea";
            this.label_tbRegionArea.Text = "Region/Area";
            this.label_tbRegionArea.TabIndex = 7;
            // 
            // pb_tbRegionArea
            // 
            this.pb_tbRegionArea.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pb_tbRegionArea.Image = global::Ixritra.MetaDataEditor.Properties.Resources.required;
            this.pb_tbRegionArea.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pb_tbRegionArea.Name = "pb_tbRegionArea";
            this.pb_tbRegionArea.Size = new System.Drawing.Size(10, 10);
            this.pb_tbRegionArea.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pb_tbRegionArea.TabStop = false;
            this.pb_tbRegionArea.Visible = false;
            // 
            // tbRegionArea
            // 
            this.tbRegionArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbRegionArea.Name = "tbRegionArea";
            this.tbRegionArea.TabIndex = 8;
            this.tbRegionArea.MaxLength = 255;
            this.tbRegionArea.TextChanged += new System.EventHandler(this.tbRegionArea_TextChanged);
            this.tbRegionArea.Leave += new System.EventHandler(this.tbRegionArea_Leave);
            // 
            // pSingleDatasetLocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tlpMain);
            this.Name = "pSingleDatasetLocation";
            this.Size = new System.Drawing.Size(800, 600);
            this.Load += new System.EventHandler(this.pSingleDatasetLocation_Load);
            this.VisibleChanged += new System.EventHandler(this.pSingleDatasetLocation_VisibleChanged);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epValidation)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.ErrorProvider epValidation;
        private System.Windows.Forms.PictureBox pb_ddlContinent;
        private System.Windows.Forms.Label label_ddlContinent;
        private System.Windows.Forms.ComboBox ddlContinent;
        private System.Windows.Forms.PictureBox pb_ddlCountry;
        private System.Windows.Forms.Label label_ddlCountry;
        private System.Windows.Forms.ComboBox ddlCountry;
        private System.Windows.Forms.PictureBox pb_ddlProvinceState;
        private System.Windows.Forms.Label label_ddlProvinceState;
        private System.Windows.Forms.ComboBox ddlProvinceState;
        private System.Windows.Forms.PictureBox pb_tbRegionArea;
        private System.Windows.Forms.Label label_tbRegionArea;
        private System.Windows.Forms.TextBox tbRegionArea;
    }
}
