namespace Ixritra.MetaDataEditor
{
    partial class pSingleDatasetData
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.epValidation = new System.Windows.Forms.ErrorProvider();
            this.pb_tbProjectName = new System.Windows.Forms.PictureBox();
            this.label_tbProjectName = new System.Windows.Forms.Label();
            this.tbProjectName = new System.Windows.Forms.TextBox();
            this.pb_ddlDataSource = new System.Windows.Forms.PictureBox();
            this.label_ddlDataSource = new System.Windows.Forms.Label();
            this.ddlDataSource = new System.Windows.Forms.TextBox();
            this.pb_tbProjectType = new System.Windows.Forms.PictureBox();
            this.label_tbProjectType = new System.Windows.Forms.Label();
            this.tbProjectType = new System.Windows.Forms.TextBox();
            this.pb_tbScaleResolution = new System.Windows.Forms.PictureBox();
            this.label_tbScaleResolution = new System.Windows.Forms.Label();
            this.tbScaleResolution = new System.Windows.Forms.TextBox();
            this.pb_tbUnitOfMeasurement = new System.Windows.Forms.PictureBox();
            this.label_tbUnitOfMeasurement = new System.Windows.Forms.Label();
            this.tbUnitOfMeasurement = new System.Windows.Forms.TextBox();
            this.pb_tbDataCreator = new System.Windows.Forms.PictureBox();
            this.label_tbDataCreator = new System.Windows.Forms.Label();
            this.tbDataCreator = new System.Windows.Forms.TextBox();
            this.pb_cDataCreationDate = new System.Windows.Forms.PictureBox();
            this.label_cDataCreationDate = new System.Windows.Forms.Label();
            this.cDataCreationDate = new System.Windows.Forms.DateTimePicker();
            this.pb_tbMetadataCreator = new System.Windows.Forms.PictureBox();
            this.label_tbMetadataCreator = new System.Windows.Forms.Label();
            this.tbMetadataCreator = new System.Windows.Forms.TextBox();
            this.pb_cMetadataCreationDate = new System.Windows.Forms.PictureBox();
            this.label_cMetadataCreationDate = new System.Windows.Forms.Label();
            this.cMetadataCreationDate = new System.Windows.Forms.DateTimePicker();
            this.pb_ddlConfidentiality = new System.Windows.Forms.PictureBox();
            this.label_ddlConfidentiality = new System.Windows.Forms.Label();
            this.ddlConfidentiality = new System.Windows.Forms.ComboBox();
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
            this.tlpMain.Controls.Add(this.pb_tbProjectName, 0, 0);
            this.tlpMain.Controls.Add(this.label_tbProjectName, 1, 0);
            this.tlpMain.Controls.Add(this.tbProjectName, 2, 0);
            this.tlpMain.Controls.Add(this.pb_ddlDataSource, 0, 1);
            this.tlpMain.Controls.Add(this.label_ddlDataSource, 1, 1);
            this.tlpMain.Controls.Add(this.ddlDataSource, 2, 1);
            this.tlpMain.Controls.Add(this.pb_tbProjectType, 0, 2);
            this.tlpMain.Controls.Add(this.label_tbProjectType, 1, 2);
            this.tlpMain.Controls.Add(this.tbProjectType, 2, 2);
            this.tlpMain.Controls.Add(this.pb_tbScaleResolution, 0, 3);
            this.tlpMain.Controls.Add(this.label_tbScaleResolution, 1, 3);
            this.tlpMain.Controls.Add(this.tbScaleResolution, 2, 3);
            this.tlpMain.Controls.Add(this.pb_tbUnitOfMeasurement, 0, 4);
            this.tlpMain.Controls.Add(this.label_tbUnitOfMeasurement, 1, 4);
            this.tlpMain.Controls.Add(this.tbUnitOfMeasurement, 2, 4);
            this.tlpMain.Controls.Add(this.pb_tbDataCreator, 0, 5);
            this.tlpMain.Controls.Add(this.label_tbDataCreator, 1, 5);
            this.tlpMain.Controls.Add(this.tbDataCreator, 2, 5);
            this.tlpMain.Controls.Add(this.pb_cDataCreationDate, 0, 6);
            this.tlpMain.Controls.Add(this.label_cDataCreationDate, 1, 6);
            this.tlpMain.Controls.Add(this.cDataCreationDate, 2, 6);
            this.tlpMain.Controls.Add(this.pb_tbMetadataCreator, 0, 7);
            this.tlpMain.Controls.Add(this.label_tbMetadataCreator, 1, 7);
            this.tlpMain.Controls.Add(this.tbMetadataCreator, 2, 7);
            this.tlpMain.Controls.Add(this.pb_cMetadataCreationDate, 0, 8);
            this.tlpMain.Controls.Add(this.label_cMetadataCreationDate, 1, 8);
            this.tlpMain.Controls.Add(this.cMetadataCreationDate, 2, 8);
            this.tlpMain.Controls.Add(this.pb_ddlConfidentiality, 0, 9);
            this.tlpMain.Controls.Add(this.label_ddlConfidentiality, 1, 9);
            this.tlpMain.Controls.Add(this.ddlConfidentiality, 2, 9);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.Padding = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.tlpMain.RowCount = 11;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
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
            // label_tbProjectName
            // 
            this.label_tbProjectName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_tbProjectName.AutoSize = true;
            this.label_tbProjectName.Name = "label_tbProjectName";
            this.label_tbProjectName.Text = "Project name";
            this.label_tbProjectName.TabIndex = 1;
            // 
            // pb_tbProjectName
            // 
            this.pb_tbProjectName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pb_tbProjectName.Image = (System.Drawing.Image)(Ixritra.MetaDataEditor.Properties.Resources.required);
            this.pb_tbProjectName.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pb_tbProjectName.Name = "pb_tbProjectName";
            this.pb_tbProjectName.Size = new System.Drawing.Size(10, 10);
            this.pb_tbProjectName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pb_tbProjectName.TabStop = false;
            this.pb_tbProjectName.Visible = false;
            // 
            // tbProjectName
            // 
            this.tbProjectName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbProjectName.Name = "tbProjectName";
            this.tbProjectName.TabIndex = 2;
            this.tbProjectName.MaxLength = 255;

            this.tbProjectName.TextChanged += new System.EventHandler(this.tbProjectName_TextChanged);
            this.tbProjectName.Leave += new System.EventHandler(this.tbProjectName_Leave);
            // 
            // label_ddlDataSource
            // 
            this.label_ddlDataSource.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_ddlDataSource.AutoSize = true;
            this.label_ddlDataSource.Name = "label_ddlDataSource";
            this.label_ddlDataSource.Text = "Data source";
            this.label_ddlDataSource.TabIndex = 3;
            // 
            // pb_ddlDataSource
            // 
            this.pb_ddlDataSource.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pb_ddlDataSource.Image = (System.Drawing.Image)(Ixritra.MetaDataEditor.Properties.Resources.required);
            this.pb_ddlDataSource.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pb_ddlDataSource.Name = "pb_ddlDataSource";
            this.pb_ddlDataSource.Size = new System.Drawing.Size(10, 10);
            this.pb_ddlDataSource.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pb_ddlDataSource.TabStop = false;
            this.pb_ddlDataSource.Visible = false;
            // 
            // ddlDataSource
            // 
            this.ddlDataSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ddlDataSource.Name = "ddlDataSource";
            this.ddlDataSource.TabIndex = 4;
            this.ddlDataSource.MaxLength = 4000;
            this.ddlDataSource.TextChanged += new System.EventHandler(this.ddlDataSource_TextChanged);

            this.ddlDataSource.Leave += new System.EventHandler(this.ddlDataSource_Leave);
            // 
            // label_tbProjectType
            // 
            this.label_tbProjectType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_tbProjectType.AutoSize = true;
            this.label_tbProjectType.Name = "label_tbProjectType";
            this.label_tbProjectType.Text = "Project type";
            this.label_tbProjectType.TabIndex = 5;
            // 
            // pb_tbProjectType
            // 
            this.pb_tbProjectType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pb_tbProjectType.Image = (System.Drawing.Image)(Ixritra.MetaDataEditor.Properties.Resources.required);
            this.pb_tbProjectType.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pb_tbProjectType.Name = "pb_tbProjectType";
            this.pb_tbProjectType.Size = new System.Drawing.Size(10, 10);
            this.pb_tbProjectType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pb_tbProjectType.TabStop = false;
            this.pb_tbProjectType.Visible = false;
            // 
            // tbProjectType
            // 
            this.tbProjectType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbProjectType.Name = "tbProjectType";
            this.tbProjectType.TabIndex = 6;
            this.tbProjectType.MaxLength = 255;
            this.tbProjectType.TextChanged += new System.EventHandler(this.tbProjectType_TextChanged);

            this.tbProjectType.Leave += new System.EventHandler(this.tbProjectType_Leave);
            // 
            // label_tbScaleResolution
            // 
            this.label_tbScaleResolution.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_tbScaleResolution.AutoSize = true;
            this.label_tbScaleResolution.Name = "label_tbScaleResolution";
            this.label_tbScaleResolution.Text = "Scale/Resolution";
            this.label_tbScaleResolution.TabIndex = 7;
            // 
            // pb_tbScaleResolution
            // 
            this.pb_tbScaleResolution.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pb_tbScaleResolution.Image = (System.Drawing.Image)(Ixritra.MetaDataEditor.Properties.Resources.required);
            this.pb_tbScaleResolution.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pb_tbScaleResolution.Name = "pb_tbScaleResolution";
            this.pb_tbScaleResolution.Size = new System.Drawing.Size(10, 10);
            this.pb_tbScaleResolution.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pb_tbScaleResolution.TabStop = false;
            this.pb_tbScaleResolution.Visible = false;
            // 
            // tbScaleResolution
            // 
            this.tbScaleResolution.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbScaleResolution.Name = "tbScaleResolution";
            this.tbScaleResolution.TabIndex = 8;
            this.tbScaleResolution.MaxLength = 255;
            this.tbScaleResolution.TextChanged += new System.EventHandler(this.tbScaleResolution_TextChanged);

            this.tbScaleResolution.Leave += new System.EventHandler(this.tbScaleResolution_Leave);
            // 
            // label_tbUnitOfMeasurement
            // 
            this.label_tbUnitOfMeasurement.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_tbUnitOfMeasurement.AutoSize = true;
            this.label_tbUnitOfMeasurement.Name = "label_tbUnitOfMeasurement";
            this.label_tbUnitOfMeasurement.Text = "Unit of measurement";
            this.label_tbUnitOfMeasurement.TabIndex = 9;
            // 
            // pb_tbUnitOfMeasurement
            // 
            this.pb_tbUnitOfMeasurement.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pb_tbUnitOfMeasurement.Image = (System.Drawing.Image)(Ixritra.MetaDataEditor.Properties.Resources.required);
            this.pb_tbUnitOfMeasurement.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pb_tbUnitOfMeasurement.Name = "pb_tbUnitOfMeasurement";
            this.pb_tbUnitOfMeasurement.Size = new System.Drawing.Size(10, 10);
            this.pb_tbUnitOfMeasurement.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pb_tbUnitOfMeasurement.TabStop = false;
            this.pb_tbUnitOfMeasurement.Visible = false;
            // 
            // tbUnitOfMeasurement
            // 
            this.tbUnitOfMeasurement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbUnitOfMeasurement.Name = "tbUnitOfMeasurement";
            this.tbUnitOfMeasurement.TabIndex = 10;
            this.tbUnitOfMeasurement.MaxLength = 255;
            this.tbUnitOfMeasurement.TextChanged += new System.EventHandler(this.tbUnitOfMeasurement_TextChanged);

            this.tbUnitOfMeasurement.Leave += new System.EventHandler(this.tbUnitOfMeasurement_Leave);
            // 
            // label_tbDataCreator
            // 
            this.label_tbDataCreator.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_tbDataCreator.AutoSize = true;
            this.label_tbDataCreator.Name = "label_tbDataCreator";
            this.label_tbDataCreator.Text = "Data created by";
            this.label_tbDataCreator.TabIndex = 11;
            // 
            // pb_tbDataCreator
            // 
            this.pb_tbDataCreator.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pb_tbDataCreator.Image = (System.Drawing.Image)(Ixritra.MetaDataEditor.Properties.Resources.required);
            this.pb_tbDataCreator.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pb_tbDataCreator.Name = "pb_tbDataCreator";
            this.pb_tbDataCreator.Size = new System.Drawing.Size(10, 10);
            this.pb_tbDataCreator.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pb_tbDataCreator.TabStop = false;
            this.pb_tbDataCreator.Visible = false;
            // 
            // tbDataCreator
            // 
            this.tbDataCreator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDataCreator.Name = "tbDataCreator";
            this.tbDataCreator.TabIndex = 12;
            this.tbDataCreator.MaxLength = 255;
            this.tbDataCreator.TextChanged += new System.EventHandler(this.tbDataCreator_TextChanged);

            this.tbDataCreator.Leave += new System.EventHandler(this.tbDataCreator_Leave);
            // 
            // label_cDataCreationDate
            // 
            this.label_cDataCreationDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_cDataCreationDate.AutoSize = true;
            this.label_cDataCreationDate.Name = "label_cDataCreationDate";
            this.label_cDataCreationDate.Text = "Data creation date";
            this.label_cDataCreationDate.TabIndex = 13;
            // 
            // pb_cDataCreationDate
            // 
            this.pb_cDataCreationDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pb_cDataCreationDate.Image = (System.Drawing.Image)(Ixritra.MetaDataEditor.Properties.Resources.required);
            this.pb_cDataCreationDate.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pb_cDataCreationDate.Name = "pb_cDataCreationDate";
            this.pb_cDataCreationDate.Size = new System.Drawing.Size(10, 10);
            this.pb_cDataCreationDate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pb_cDataCreationDate.TabStop = false;
            this.pb_cDataCreationDate.Visible = false;
            // 
            // cDataCreationDate
            // 
            this.cDataCreationDate.Checked = false;
            this.cDataCreationDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cDataCreationDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.cDataCreationDate.MaxDate = System.DateTime.Now;
            this.cDataCreationDate.Name = "cDataCreationDate";
            this.cDataCreationDate.ShowCheckBox = true;
            this.cDataCreationDate.TabIndex = 14;
            this.cDataCreationDate.Leave += new System.EventHandler(this.cDataCreationDate_Leave);

            this.cDataCreationDate.ValueChanged += new System.EventHandler(this.cDataCreationDate_ValueChanged);
            // 
            // label_tbMetadataCreator
            // 
            this.label_tbMetadataCreator.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_tbMetadataCreator.AutoSize = true;
            this.label_tbMetadataCreator.Name = "label_tbMetadataCreator";
            this.label_tbMetadataCreator.Text = "Metadata created by";
            this.label_tbMetadataCreator.TabIndex = 15;
            // 
            // pb_tbMetadataCreator
            // 
            this.pb_tbMetadataCreator.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pb_tbMetadataCreator.Image = (System.Drawing.Image)(Ixritra.MetaDataEditor.Properties.Resources.required);
            this.pb_tbMetadataCreator.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pb_tbMetadataCreator.Name = "pb_tbMetadataCreator";
            this.pb_tbMetadataCreator.Size = new System.Drawing.Size(10, 10);
            this.pb_tbMetadataCreator.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pb_tbMetadataCreator.TabStop = false;
            this.pb_tbMetadataCreator.Visible = false;
            // 
            // tbMetadataCreator
            // 
            this.tbMetadataCreator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbMetadataCreator.Name = "tbMetadataCreator";
            this.tbMetadataCreator.TabIndex = 16;
            this.tbMetadataCreator.MaxLength = 255;
            this.tbMetadataCreator.TextChanged += new System.EventHandler(this.tbMetadataCreator_TextChanged);

            this.tbMetadataCreator.Leave += new System.EventHandler(this.tbMetadataCreator_Leave);
            // 
            // label_cMetadataCreationDate
            // 
            this.label_cMetadataCreationDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_cMetadataCreationDate.AutoSize = true;
            this.label_cMetadataCreationDate.Name = "label_cMetadataCreationDate";
            this.label_cMetadataCreationDate.Text = "Metadata creation date";
            this.label_cMetadataCreationDate.TabIndex = 17;
            // 
            // pb_cMetadataCreationDate
            // 
            this.pb_cMetadataCreationDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pb_cMetadataCreationDate.Image = (System.Drawing.Image)(Ixritra.MetaDataEditor.Properties.Resources.required);
            this.pb_cMetadataCreationDate.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pb_cMetadataCreationDate.Name = "pb_cMetadataCreationDate";
            this.pb_cMetadataCreationDate.Size = new System.Drawing.Size(10, 10);
            this.pb_cMetadataCreationDate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pb_cMetadataCreationDate.TabStop = false;
            this.pb_cMetadataCreationDate.Visible = false;
            // 
            // cMetadataCreationDate
            // 
            this.cMetadataCreationDate.Checked = false;
            this.cMetadataCreationDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cMetadataCreationDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.cMetadataCreationDate.MaxDate = System.DateTime.Now;
            this.cMetadataCreationDate.Name = "cMetadataCreationDate";
            this.cMetadataCreationDate.ShowCheckBox = true;
            this.cMetadataCreationDate.TabIndex = 18;
            this.cMetadataCreationDate.Leave += new System.EventHandler(this.cMetadataCreationDate_Leave);

            this.cMetadataCreationDate.ValueChanged += new System.EventHandler(this.cMetadataCreationDate_ValueChanged);
            // 
            // label_ddlConfidentiality
            // 
            this.label_ddlConfidentiality.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_ddlConfidentiality.AutoSize = true;
            this.label_ddlConfidentiality.Name = "label_ddlConfidentiality";
            this.label_ddlConfidentiality.Text = "Confidentiality";
            this.label_ddlConfidentiality.TabIndex = 19;
            // 
            // pb_ddlConfidentiality
            // 
            this.pb_ddlConfidentiality.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pb_ddlConfidentiality.Image = (System.Drawing.Image)(Ixritra.MetaDataEditor.Properties.Resources.required);
            this.pb_ddlConfidentiality.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pb_ddlConfidentiality.Name = "pb_ddlConfidentiality";
            this.pb_ddlConfidentiality.Size = new System.Drawing.Size(10, 10);
            this.pb_ddlConfidentiality.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pb_ddlConfidentiality.TabStop = false;
            this.pb_ddlConfidentiality.Visible = false;
            // 
            // ddlConfidentiality
            // 
            this.ddlConfidentiality.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ddlConfidentiality.FormattingEnabled = true;
            this.ddlConfidentiality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ddlConfidentiality.Name = "ddlConfidentiality";
            this.ddlConfidentiality.TabIndex = 20;
            this.ddlConfidentiality.Leave += new System.EventHandler(this.ddlConfidentiality_Leave);
            this.ddlConfidentiality.MaxLength = 255;
            this.ddlConfidentiality.TextChanged += new System.EventHandler(this.ddlConfidentiality_Changed);
            this.ddlConfidentiality.SelectedIndexChanged += new System.EventHandler(this.ddlConfidentiality_Changed);
            // 
            // pSingleDatasetData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tlpMain);
            this.Name = "pSingleDatasetData";
            this.Size = new System.Drawing.Size(800, 600);
            this.Load += new System.EventHandler(this.pSingleDatasetData_Load);
            this.VisibleChanged += new System.EventHandler(this.pSingleDatasetData_VisibleChanged);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epValidation)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.ErrorProvider epValidation;
        private System.Windows.Forms.PictureBox pb_tbProjectName;
        private System.Windows.Forms.Label label_tbProjectName;
        private System.Windows.Forms.TextBox tbProjectName;
        private System.Windows.Forms.PictureBox pb_ddlDataSource;
        private System.Windows.Forms.Label label_ddlDataSource;
        private System.Windows.Forms.TextBox ddlDataSource;
        private System.Windows.Forms.PictureBox pb_tbProjectType;
        private System.Windows.Forms.Label label_tbProjectType;
        private System.Windows.Forms.TextBox tbProjectType;
        private System.Windows.Forms.PictureBox pb_tbScaleResolution;
        private System.Windows.Forms.Label label_tbScaleResolution;
        private System.Windows.Forms.TextBox tbScaleResolution;
        private System.Windows.Forms.PictureBox pb_tbUnitOfMeasurement;
        private System.Windows.Forms.Label label_tbUnitOfMeasurement;
        private System.Windows.Forms.TextBox tbUnitOfMeasurement;
        private System.Windows.Forms.PictureBox pb_tbDataCreator;
        private System.Windows.Forms.Label label_tbDataCreator;
        private System.Windows.Forms.TextBox tbDataCreator;
        private System.Windows.Forms.PictureBox pb_cDataCreationDate;
        private System.Windows.Forms.Label label_cDataCreationDate;
        private System.Windows.Forms.DateTimePicker cDataCreationDate;
        private System.Windows.Forms.PictureBox pb_tbMetadataCreator;
        private System.Windows.Forms.Label label_tbMetadataCreator;
        private System.Windows.Forms.TextBox tbMetadataCreator;
        private System.Windows.Forms.PictureBox pb_cMetadataCreationDate;
        private System.Windows.Forms.Label label_cMetadataCreationDate;
        private System.Windows.Forms.DateTimePicker cMetadataCreationDate;
        private System.Windows.Forms.PictureBox pb_ddlConfidentiality;
        private System.Windows.Forms.Label label_ddlConfidentiality;
        private System.Windows.Forms.ComboBox ddlConfidentiality;

        public System.Windows.Forms.ComboBox GetddlConfidentiality
        {
            get { return this.ddlConfidentiality; }
        }
    }
}
