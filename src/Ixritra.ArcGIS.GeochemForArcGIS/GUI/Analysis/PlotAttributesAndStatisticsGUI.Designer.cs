namespace Ixritra.Geochemistry.GUI.Analysis
{
  partial class PlotAttributesAndStatisticsGUI
  {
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
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.Windows.Forms.Label lblDataset;
      this.label1 = new System.Windows.Forms.Label();
      this.clAttributes = new System.Windows.Forms.CheckedListBox();
      this.cbField = new Ixritra.GX.Controls.BetterComboBox();
      this.clStatistics = new System.Windows.Forms.CheckedListBox();
      this.rbSelected = new System.Windows.Forms.RadioButton();
      this.rbAll = new System.Windows.Forms.RadioButton();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
      this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
      this.btnOK = new Ixritra.GX.Controls.ButtonControl();
      this.cbDataset = new Ixritra.GX.Controls.BetterComboBox();
      this.txtDisplayedDecimals = new System.Windows.Forms.Label();
      this.numericUpDownDisplayedDecimals = new System.Windows.Forms.NumericUpDown();
      lblDataset = new System.Windows.Forms.Label();
      this.panelControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDisplayedDecimals)).BeginInit();
      this.SuspendLayout();
      // 
      // lblDataset
      // 
      lblDataset.AutoSize = true;
      lblDataset.Location = new System.Drawing.Point(17, 12);
      lblDataset.Name = "lblDataset";
      lblDataset.Size = new System.Drawing.Size(49, 13);
      lblDataset.TabIndex = 0;
      lblDataset.Text = "Dataset:";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(17, 42);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(63, 13);
      this.label1.TabIndex = 2;
      this.label1.Text = "Assay field:";
      // 
      // clAttributes
      // 
      this.clAttributes.CheckOnClick = true;
      this.clAttributes.FormattingEnabled = true;
      this.clAttributes.Location = new System.Drawing.Point(86, 68);
      this.clAttributes.Name = "clAttributes";
      this.clAttributes.Size = new System.Drawing.Size(220, 132);
      this.clAttributes.TabIndex = 5;
      this.clAttributes.SelectedIndexChanged += new System.EventHandler(this.clAttributes_SelectedIndexChanged);
      // 
      // cbField
      // 
      this.cbField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbField.FormattingEnabled = true;
      this.cbField.Location = new System.Drawing.Point(86, 39);
      this.cbField.Name = "cbField";
      this.cbField.Size = new System.Drawing.Size(220, 21);
      this.cbField.TabIndex = 3;
      // 
      // clStatistics
      // 
      this.clStatistics.CheckOnClick = true;
      this.clStatistics.FormattingEnabled = true;
      this.clStatistics.Location = new System.Drawing.Point(86, 208);
      this.clStatistics.Name = "clStatistics";
      this.clStatistics.Size = new System.Drawing.Size(220, 132);
      this.clStatistics.TabIndex = 7;
      this.clStatistics.SelectedIndexChanged += new System.EventHandler(this.clStatistics_SelectedIndexChanged);
      // 
      // rbSelected
      // 
      this.rbSelected.AutoSize = true;
      this.rbSelected.Location = new System.Drawing.Point(88, 389);
      this.rbSelected.Name = "rbSelected";
      this.rbSelected.Size = new System.Drawing.Size(66, 17);
      this.rbSelected.TabIndex = 12;
      this.rbSelected.Text = "Selected";
      this.rbSelected.UseVisualStyleBackColor = true;
      this.rbSelected.CheckedChanged += new System.EventHandler(this.rbSelected_CheckedChanged);
      // 
      // rbAll
      // 
      this.rbAll.AutoSize = true;
      this.rbAll.Checked = true;
      this.rbAll.Location = new System.Drawing.Point(88, 370);
      this.rbAll.Name = "rbAll";
      this.rbAll.Size = new System.Drawing.Size(36, 17);
      this.rbAll.TabIndex = 11;
      this.rbAll.TabStop = true;
      this.rbAll.Text = "All";
      this.rbAll.UseVisualStyleBackColor = true;
      this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(17, 372);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(54, 13);
      this.label2.TabIndex = 10;
      this.label2.Text = "Selection:";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(17, 130);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(59, 13);
      this.label3.TabIndex = 4;
      this.label3.Text = "Attributes:";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(17, 264);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(54, 13);
      this.label4.TabIndex = 6;
      this.label4.Text = "Statistics:";
      // 
      // panelControl1
      // 
      this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panelControl1.Controls.Add(this.btnCancel);
      this.panelControl1.Controls.Add(this.btnOK);
      this.panelControl1.Location = new System.Drawing.Point(-1, 415);
      this.panelControl1.Name = "panelControl1";
      this.panelControl1.Size = new System.Drawing.Size(337, 47);
      this.panelControl1.TabIndex = 13;
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(242, 12);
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
      this.btnOK.Location = new System.Drawing.Point(163, 12);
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
      // cbDataset
      // 
      this.cbDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbDataset.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cbDataset.Location = new System.Drawing.Point(86, 9);
      this.cbDataset.Name = "cbDataset";
      this.cbDataset.Size = new System.Drawing.Size(220, 21);
      this.cbDataset.TabIndex = 1;
      this.cbDataset.SelectedIndexChanged += new System.EventHandler(this.cbDataset_SelectedIndexChanged);
      // 
      // txtDisplayedDecimals
      // 
      this.txtDisplayedDecimals.AutoSize = true;
      this.txtDisplayedDecimals.Location = new System.Drawing.Point(17, 348);
      this.txtDisplayedDecimals.Name = "txtDisplayedDecimals";
      this.txtDisplayedDecimals.Size = new System.Drawing.Size(186, 13);
      this.txtDisplayedDecimals.TabIndex = 8;
      this.txtDisplayedDecimals.Text = "Displayed decimal places for statistics";
      // 
      // numericUpDownDisplayedDecimals
      // 
      this.numericUpDownDisplayedDecimals.Location = new System.Drawing.Point(263, 346);
      this.numericUpDownDisplayedDecimals.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
      this.numericUpDownDisplayedDecimals.Name = "numericUpDownDisplayedDecimals";
      this.numericUpDownDisplayedDecimals.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.numericUpDownDisplayedDecimals.Size = new System.Drawing.Size(43, 21);
      this.numericUpDownDisplayedDecimals.TabIndex = 9;
      this.numericUpDownDisplayedDecimals.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.numericUpDownDisplayedDecimals.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
      this.numericUpDownDisplayedDecimals.ValueChanged += new System.EventHandler(this.numericUpDownDisplayedDecimals_ValueChanged);
      // 
      // PlotAttributesAndStatisticsGUI
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(334, 466);
      this.Controls.Add(this.txtDisplayedDecimals);
      this.Controls.Add(this.numericUpDownDisplayedDecimals);
      this.Controls.Add(this.cbDataset);
      this.Controls.Add(lblDataset);
      this.Controls.Add(this.panelControl1);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.rbSelected);
      this.Controls.Add(this.rbAll);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.clStatistics);
      this.Controls.Add(this.cbField);
      this.Controls.Add(this.clAttributes);
      this.Controls.Add(this.label1);
      this.HelpTopicID = "geogxnet.gfa_plot_attributes_and_statistics_analysis";
      this.MaximumSize = new System.Drawing.Size(340, 494);
      this.MinimumSize = new System.Drawing.Size(340, 494);
      this.Name = "PlotAttributesAndStatisticsGUI";
      this.ShowIcon = false;
      this.Text = "Plot Attributes and Statistics";
      this.panelControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDisplayedDecimals)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.CheckedListBox clAttributes;
    private Ixritra.GX.Controls.BetterComboBox cbField;
    private System.Windows.Forms.CheckedListBox clStatistics;
    private System.Windows.Forms.RadioButton rbSelected;
    private System.Windows.Forms.RadioButton rbAll;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private Ixritra.GX.Controls.PanelControl panelControl1;
    public Ixritra.GX.Controls.ButtonControl btnCancel;
    public Ixritra.GX.Controls.ButtonControl btnOK;
    public Ixritra.GX.Controls.BetterComboBox cbDataset;
    private System.Windows.Forms.Label txtDisplayedDecimals;
    private System.Windows.Forms.NumericUpDown numericUpDownDisplayedDecimals;
  }
}
