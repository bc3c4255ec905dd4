namespace GridAnalysis
{
    partial class STD
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.FileEditControl outputFileControl;
        private Ixritra.GX.Controls.FileEditControl inputFileControl;
        private System.Windows.Forms.Label outputLabel;
        private System.Windows.Forms.Label inputLabel;
        private Ixritra.GX.Controls.EditIntControl filterSize;
        private Ixritra.GX.Controls.GroupBoxControl filterSizeGroup;
        private Ixritra.GX.Controls.RadioButtonControl meters;
        private Ixritra.GX.Controls.RadioButtonControl cells;
        private Ixritra.GX.Controls.LabelControl cellScaleString;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.outputFileControl = new Ixritra.GX.Controls.FileEditControl();
            this.inputFileControl = new Ixritra.GX.Controls.FileEditControl();
            this.outputLabel = new System.Windows.Forms.Label();
            this.inputLabel = new System.Windows.Forms.Label();
            this.filterSize = new Ixritra.GX.Controls.EditIntControl();
            this.filterSizeGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.meters = new Ixritra.GX.Controls.RadioButtonControl();
            this.cells = new Ixritra.GX.Controls.RadioButtonControl();
            this.cellScaleString = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.filterSizeGroup.SuspendLayout();
            this.SuspendLayout();
            //
            // m_panelButtons
            //
            this.m_panelButtons.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Location = new System.Drawing.Point(0, 137);
            this.m_panelButtons.Name = "m_panelButtons";
            this.m_panelButtons.Size = new System.Drawing.Size(316, 47);
            this.m_panelButtons.TabIndex = 3;
            //
            // m_btnOK
            //
            this.m_btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_btnOK.Location = new System.Drawing.Point(142, 12);
            this.m_btnOK.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.Size = new System.Drawing.Size(75, 23);
            this.m_btnOK.TabIndex = 0;
            this.m_btnOK.Text = "&Apply";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            //
            // m_btnCancel
            //
            this.m_btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(221, 12);
            this.m_btnCancel.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 1;
            this.m_btnCancel.Text = "&Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            //
            // outputFileControl
            //
            this.outputFileControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.outputFileControl.BrowseQuery = "Select output filename";
            this.outputFileControl.ErrorProviderBuddy = null;
            this.outputFileControl.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.True;
            this.outputFileControl.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.False;
            this.outputFileControl.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.outputFileControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1] {
        unchecked((Ixritra.GX.Controls.Helpers.FileFilters)(-1)) };
            this.outputFileControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.outputFileControl.Location = new System.Drawing.Point(155, 36);
            this.outputFileControl.Name = "outputFileControl";
            this.outputFileControl.Size = new System.Drawing.Size(152, 21);
            this.outputFileControl.TabIndex = 1;
            //
            // inputFileControl
            //
            this.inputFileControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inputFileControl.BrowseQuery = "Select Input File";
            this.inputFileControl.ErrorProviderBuddy = null;
            this.inputFileControl.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.True;
            this.inputFileControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1] {
        unchecked((Ixritra.GX.Controls.Helpers.FileFilters)(-1)) };
            this.inputFileControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.inputFileControl.Location = new System.Drawing.Point(155, 11);
            this.inputFileControl.Name = "inputFileControl";
            this.inputFileControl.Size = new System.Drawing.Size(152, 21);
            this.inputFileControl.TabIndex = 0;
            //
            // outputLabel
            //
            this.outputLabel.AutoSize = true;
            this.outputLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputLabel.Location = new System.Drawing.Point(12, 37);
            this.outputLabel.Name = "outputLabel";
            this.outputLabel.Size = new System.Drawing.Size(138, 16);
            this.outputLabel.TabIndex = 13;
            this.outputLabel.Text = "Output Filename (grid)";
            //
            // inputLabel
            //
            this.inputLabel.AutoSize = true;
            this.inputLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inputLabel.Location = new System.Drawing.Point(21, 12);
            this.inputLabel.Name = "inputLabel";
            this.inputLabel.Size = new System.Drawing.Size(129, 16);
            this.inputLabel.TabIndex = 10;
            this.inputLabel.Text = "Input Filename (grid)";
            //
            // filterSize
            //
            this.filterSize.DefaultValue = 5;
            this.filterSize.ErrorProviderBuddy = null;
            this.filterSize.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.filterSize.Location = new System.Drawing.Point(69, 20);
            this.filterSize.MaximumLength = 32767;
            this.filterSize.MaximumValue = 999999999;
            this.filterSize.MaximumValueInclusive = true;
            this.filterSize.MinimumValue = 2;
            this.filterSize.MinimumValueInclusive = true;
            this.filterSize.Name = "filterSize";
            this.filterSize.Size = new System.Drawing.Size(55, 21);
            this.filterSize.TabIndex = 0;
            //
            // filterSizeGroup
            //
            this.filterSizeGroup.Controls.Add(this.meters);
            this.filterSizeGroup.Controls.Add(this.cells);
            this.filterSizeGroup.Controls.Add(this.filterSize);
            this.filterSizeGroup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterSizeGroup.Location = new System.Drawing.Point(11, 81);
            this.filterSizeGroup.Name = "filterSizeGroup";
            this.filterSizeGroup.Size = new System.Drawing.Size(296, 49);
            this.filterSizeGroup.TabIndex = 2;
            this.filterSizeGroup.TabStop = false;
            this.filterSizeGroup.Text = "Window Size";
            //
            // meters
            //
            this.meters.AutoSize = true;
            this.meters.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.meters.EnumValue = -2147483647;
            this.meters.ErrorProviderBuddy = null;
            this.meters.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.meters.Location = new System.Drawing.Point(189, 20);
            this.meters.MaximumSize = new System.Drawing.Size(0, 0);
            this.meters.MinimumSize = new System.Drawing.Size(0, 0);
            this.meters.Name = "meters";
            this.meters.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.meters.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.meters.Size = new System.Drawing.Size(58, 17);
            this.meters.TabIndex = 2;
            this.meters.Text = "meters";
            //
            // cells
            //
            this.cells.AutoSize = true;
            this.cells.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cells.Checked = true;
            this.cells.EnumValue = -2147483647;
            this.cells.ErrorProviderBuddy = null;
            this.cells.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cells.Location = new System.Drawing.Point(140, 20);
            this.cells.MaximumSize = new System.Drawing.Size(0, 0);
            this.cells.MinimumSize = new System.Drawing.Size(0, 0);
            this.cells.Name = "cells";
            this.cells.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.cells.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.cells.Size = new System.Drawing.Size(45, 17);
            this.cells.TabIndex = 1;
            this.cells.Text = "cells";
            //
            // cellScaleString
            //
            this.cellScaleString.BuddyControl = null;
            this.cellScaleString.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cellScaleString.Location = new System.Drawing.Point(12, 64);
            this.cellScaleString.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.cellScaleString.Name = "cellScaleString";
            this.cellScaleString.Size = new System.Drawing.Size(82, 14);
            this.cellScaleString.TabIndex = 47;
            this.cellScaleString.Text = "Grid Cell Scale";
            //
            // STD
            //
            this.AcceptButton = this.m_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(316, 184);
            this.Controls.Add(this.cellScaleString);
            this.Controls.Add(this.filterSizeGroup);
            this.Controls.Add(this.outputFileControl);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.inputFileControl);
            this.Controls.Add(this.inputLabel);
            this.Controls.Add(this.outputLabel);
            this.HelpTopicID = "../hlp/";
            this.Name = "STD";
            this.Text = "Standard Deviation";
            this.m_panelButtons.ResumeLayout(false);
            this.filterSizeGroup.ResumeLayout(false);
            this.filterSizeGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
