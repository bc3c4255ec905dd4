namespace Ixritra.Geochemistry.GUI.Analysis
{
    partial class AssayChoiceGUI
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
            this.components = new System.ComponentModel.Container();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.label1 = new System.Windows.Forms.Label();
            this.cbField = new Ixritra.GX.Controls.BetterComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.rbSelected = new System.Windows.Forms.RadioButton();
            this.cbDataset = new Ixritra.GX.Controls.BetterComboBox();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            System.Windows.Forms.Label lblDataset;
            lblDataset = new System.Windows.Forms.Label();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDataset
            // 
            lblDataset.AutoSize = true;
            lblDataset.Location = new System.Drawing.Point(17, 12);
            lblDataset.Name = "lblDataset";
            lblDataset.Size = new System.Drawing.Size(49, 13);
            lblDataset.TabIndex = 77;
            lblDataset.Text = "Dataset:";
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Location = new System.Drawing.Point(-2, 110);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(338, 47);
            this.panelControl1.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(243, 12);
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
            this.btnOK.Location = new System.Drawing.Point(164, 12);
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Assay field:";
            // 
            // cbField
            // 
            this.cbField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbField.FormattingEnabled = true;
            this.cbField.Location = new System.Drawing.Point(86, 38);
            this.cbField.Name = "cbField";
            this.cbField.Size = new System.Drawing.Size(220, 21);
            this.cbField.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "Selection:";
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Checked = true;
            this.rbAll.Location = new System.Drawing.Point(86, 63);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(36, 17);
            this.rbAll.TabIndex = 2;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "All";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            // 
            // rbSelected
            // 
            this.rbSelected.AutoSize = true;
            this.rbSelected.Location = new System.Drawing.Point(86, 86);
            this.rbSelected.Name = "rbSelected";
            this.rbSelected.Size = new System.Drawing.Size(66, 17);
            this.rbSelected.TabIndex = 3;
            this.rbSelected.Text = "Selected";
            this.rbSelected.UseVisualStyleBackColor = true;
            this.rbSelected.CheckedChanged += new System.EventHandler(this.rbSelected_CheckedChanged);
            // 
            // cbDataset
            // 
            this.cbDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDataset.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDataset.Location = new System.Drawing.Point(86, 9);
            this.cbDataset.Name = "cbDataset";
            this.cbDataset.Size = new System.Drawing.Size(220, 21);
            this.cbDataset.TabIndex = 0;
            this.cbDataset.SelectedIndexChanged += new System.EventHandler(this.cbDataset_SelectedIndexChanged);
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "GROUPNAME";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[0];
            // 
            // AssayChoiceGUI
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(334, 157);
            this.Controls.Add(this.cbDataset);
            this.Controls.Add(lblDataset);
            this.Controls.Add(this.rbSelected);
            this.Controls.Add(this.rbAll);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbField);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelControl1);
            this.HelpTopicID = "geogxnet.gfa_assay_choice_analysis";
            this.MaximumSize = new System.Drawing.Size(340, 185);
            this.MinimumSize = new System.Drawing.Size(340, 185);
            this.Name = "AssayChoiceGUI";
            this.ShowIcon = false;
            this.Text = "Summary Statistics Selection";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ixritra.GX.Controls.PanelControl panelControl1;
        public Ixritra.GX.Controls.ButtonControl btnCancel;
        public Ixritra.GX.Controls.ButtonControl btnOK;
        private System.Windows.Forms.Label label1;
        private GX.Controls.BetterComboBox cbField;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.RadioButton rbSelected;
        public GX.Controls.BetterComboBox cbDataset;
        private GX.Controls.INI ini;

    }
}
