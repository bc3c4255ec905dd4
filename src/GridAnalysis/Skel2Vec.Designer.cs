namespace GridAnalysis
{
    partial class Skel2Vec
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.outputDBControl = new Ixritra.GX.Controls.FileEditControl();
            this.inputDBControl = new Ixritra.GX.Controls.FileEditControl();
            this.outputLabel = new System.Windows.Forms.Label();
            this.inputLabel = new System.Windows.Forms.Label();
            this.minLenGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.dev = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.inputFileControl = new Ixritra.GX.Controls.FileEditControl();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
            this.mapOutput = new Ixritra.GX.Controls.CheckBoxControl();
            this.gdbOutput = new Ixritra.GX.Controls.CheckBoxControl();
            this.m_panelButtons.SuspendLayout();
            this.minLenGroup.SuspendLayout();
            this.groupBoxControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelButtons
            // 
            this.m_panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Location = new System.Drawing.Point(0, 205);
            this.m_panelButtons.Name = "m_panelButtons";
            this.m_panelButtons.Size = new System.Drawing.Size(363, 47);
            this.m_panelButtons.TabIndex = 4;
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.m_btnOK.Location = new System.Drawing.Point(189, 12);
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
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(268, 12);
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
            // outputDBControl
            // 
            this.outputDBControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.outputDBControl.BrowseQuery = "Select output filename";
            this.outputDBControl.ErrorProviderBuddy = null;
            this.outputDBControl.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.Yes;
            this.outputDBControl.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.No;
            this.outputDBControl.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.outputDBControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Database};
            this.outputDBControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.outputDBControl.Location = new System.Drawing.Point(184, 60);
            this.outputDBControl.Name = "outputDBControl";
            this.outputDBControl.Size = new System.Drawing.Size(169, 21);
            this.outputDBControl.TabIndex = 2;
            // 
            // inputDBControl
            // 
            this.inputDBControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inputDBControl.BrowseQuery = "Select Input File";
            this.inputDBControl.ErrorProviderBuddy = null;
            this.inputDBControl.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Yes;
            this.inputDBControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Database};
            this.inputDBControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.inputDBControl.Location = new System.Drawing.Point(184, 35);
            this.inputDBControl.Name = "inputDBControl";
            this.inputDBControl.Size = new System.Drawing.Size(169, 21);
            this.inputDBControl.TabIndex = 1;
            // 
            // outputLabel
            // 
            this.outputLabel.AutoSize = true;
            this.outputLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.outputLabel.Location = new System.Drawing.Point(11, 61);
            this.outputLabel.Name = "outputLabel";
            this.outputLabel.Size = new System.Drawing.Size(168, 16);
            this.outputLabel.TabIndex = 13;
            this.outputLabel.Text = "Output Filename (database)";
            // 
            // inputLabel
            // 
            this.inputLabel.AutoSize = true;
            this.inputLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.inputLabel.Location = new System.Drawing.Point(13, 36);
            this.inputLabel.Name = "inputLabel";
            this.inputLabel.Size = new System.Drawing.Size(166, 16);
            this.inputLabel.TabIndex = 62;
            this.inputLabel.Text = "Input Structures (database)";
            // 
            // minLenGroup
            // 
            this.minLenGroup.Controls.Add(this.dev);
            this.minLenGroup.Controls.Add(this.labelControl2);
            this.minLenGroup.Controls.Add(this.labelControl1);
            this.minLenGroup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.minLenGroup.Location = new System.Drawing.Point(9, 92);
            this.minLenGroup.Name = "minLenGroup";
            this.minLenGroup.Size = new System.Drawing.Size(344, 55);
            this.minLenGroup.TabIndex = 3;
            this.minLenGroup.TabStop = false;
            this.minLenGroup.Text = "Line Deviation";
            // 
            // dev
            // 
            this.dev.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dev.ButtonImage = null;
            this.dev.DefaultValue = 3D;
            this.dev.ErrorProviderBuddy = null;
            this.dev.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.dev.Location = new System.Drawing.Point(182, 24);
            this.dev.MaximumLength = 32767;
            this.dev.MaximumValue = 999999999D;
            this.dev.MinimumValue = 0D;
            this.dev.Name = "dev";
            this.dev.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dev.Size = new System.Drawing.Size(69, 21);
            this.dev.TabIndex = 0;
            this.dev.Units = "";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = null;
            this.labelControl2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelControl2.Location = new System.Drawing.Point(256, 27);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(74, 13);
            this.labelControl2.TabIndex = 49;
            this.labelControl2.Text = "cells deviation";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = null;
            this.labelControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelControl1.Location = new System.Drawing.Point(10, 27);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(160, 13);
            this.labelControl1.TabIndex = 46;
            this.labelControl1.Text = "Divide segments with more than";
            // 
            // inputFileControl
            // 
            this.inputFileControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inputFileControl.BrowseQuery = "Select Input File";
            this.inputFileControl.ErrorProviderBuddy = null;
            this.inputFileControl.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Yes;
            this.inputFileControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Grids};
            this.inputFileControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.inputFileControl.Location = new System.Drawing.Point(184, 11);
            this.inputFileControl.Name = "inputFileControl";
            this.inputFileControl.Size = new System.Drawing.Size(169, 21);
            this.inputFileControl.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(50, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 16);
            this.label1.TabIndex = 65;
            this.label1.Text = "Input Filename (grid)";
            // 
            // groupBoxControl1
            // 
            this.groupBoxControl1.Controls.Add(this.mapOutput);
            this.groupBoxControl1.Controls.Add(this.gdbOutput);
            this.groupBoxControl1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.groupBoxControl1.Location = new System.Drawing.Point(9, 153);
            this.groupBoxControl1.Name = "groupBoxControl1";
            this.groupBoxControl1.Size = new System.Drawing.Size(344, 45);
            this.groupBoxControl1.TabIndex = 66;
            this.groupBoxControl1.TabStop = false;
            this.groupBoxControl1.Text = "Output Options";
            // 
            // mapOutput
            // 
            this.mapOutput.AutoSize = true;
            this.mapOutput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mapOutput.Checked = true;
            this.mapOutput.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mapOutput.ErrorProviderBuddy = null;
            this.mapOutput.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.mapOutput.Location = new System.Drawing.Point(189, 19);
            this.mapOutput.MaximumSize = new System.Drawing.Size(0, 0);
            this.mapOutput.MinimumSize = new System.Drawing.Size(0, 0);
            this.mapOutput.Name = "mapOutput";
            this.mapOutput.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.mapOutput.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.mapOutput.Size = new System.Drawing.Size(128, 17);
            this.mapOutput.TabIndex = 1;
            this.mapOutput.Text = "Generate Vector Map";
            // 
            // gdbOutput
            // 
            this.gdbOutput.AutoSize = true;
            this.gdbOutput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gdbOutput.Checked = true;
            this.gdbOutput.CheckState = System.Windows.Forms.CheckState.Checked;
            this.gdbOutput.ErrorProviderBuddy = null;
            this.gdbOutput.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.gdbOutput.Location = new System.Drawing.Point(33, 19);
            this.gdbOutput.MaximumSize = new System.Drawing.Size(0, 0);
            this.gdbOutput.MinimumSize = new System.Drawing.Size(0, 0);
            this.gdbOutput.Name = "gdbOutput";
            this.gdbOutput.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.gdbOutput.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.gdbOutput.Size = new System.Drawing.Size(143, 17);
            this.gdbOutput.TabIndex = 0;
            this.gdbOutput.Text = "Display Vector Database";
            // 
            // Skel2Vec
            // 
            this.AcceptButton = this.m_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(363, 252);
            this.Controls.Add(this.groupBoxControl1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.inputFileControl);
            this.Controls.Add(this.minLenGroup);
            this.Controls.Add(this.inputLabel);
            this.Controls.Add(this.outputDBControl);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.inputDBControl);
            this.Controls.Add(this.outputLabel);
            this.HelpTopicID = "../hlp/";
            this.Name = "Skel2Vec";
            this.Text = "Skeleton To Vectors";
            this.m_panelButtons.ResumeLayout(false);
            this.minLenGroup.ResumeLayout(false);
            this.minLenGroup.PerformLayout();
            this.groupBoxControl1.ResumeLayout(false);
            this.groupBoxControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.FileEditControl outputDBControl;
        private Ixritra.GX.Controls.FileEditControl inputDBControl;
        private System.Windows.Forms.Label outputLabel;
        private System.Windows.Forms.Label inputLabel;
        private Ixritra.GX.Controls.GroupBoxControl minLenGroup;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.FileEditControl inputFileControl;
        private System.Windows.Forms.Label label1;
        private Ixritra.GX.Controls.EditRealControl dev;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControl1;
        private Ixritra.GX.Controls.CheckBoxControl mapOutput;
        private Ixritra.GX.Controls.CheckBoxControl gdbOutput;
    }
}
