namespace Ixritra.MetaDataEditor
{
    partial class pSingleDatasetGeneral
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
            this.pb_tbTitle = new System.Windows.Forms.PictureBox();
            this.label_tbTitle = new System.Windows.Forms.Label();
            this.tbTitle = new System.Windows.Forms.TextBox();
            this.pb_tbPurpose = new System.Windows.Forms.PictureBox();
            this.label_tbPurpose = new System.Windows.Forms.Label();
            this.tbPurpose = new System.Windows.Forms.TextBox();
            this.pb_ddlSubject = new System.Windows.Forms.PictureBox();
            this.label_ddlSubject = new System.Windows.Forms.Label();
            this.ddlSubject = new System.Windows.Forms.ComboBox();
            this.pb_ddlCategory = new System.Windows.Forms.PictureBox();
            this.label_ddlCategory = new System.Windows.Forms.Label();
            this.ddlCategory = new System.Windows.Forms.ComboBox();
            this.pb_ddlType = new System.Windows.Forms.PictureBox();
            this.label_ddlType = new System.Windows.Forms.Label();
            this.ddlType = new System.Windows.Forms.ComboBox();
            this.pb_ddlFormat = new System.Windows.Forms.PictureBox();
            this.label_ddlFormat = new System.Windows.Forms.Label();
            this.ddlFormat = new System.Windows.Forms.ComboBox();
            this.pb_tbWebLink = new System.Windows.Forms.PictureBox();
            this.label_tbWebLink = new System.Windows.Forms.Label();
            this.tbWebLink = new System.Windows.Forms.TextBox();
            this.pb_tbAdditionalInfo = new System.Windows.Forms.PictureBox();
            this.label_tbAdditionalInfo = new System.Windows.Forms.Label();
            this.tbAdditionalInfo = new System.Windows.Forms.TextBox();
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
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.Padding = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.tlpMain.ColumnCount = 3; 
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle()); 
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle()); 
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle()); 
            this.tlpMain.Controls.Add(this.pb_tbTitle, 0, 0);
            this.tlpMain.Controls.Add(this.label_tbTitle, 1, 0);
            this.tlpMain.Controls.Add(this.tbTitle, 2, 0);
            this.tlpMain.Controls.Add(this.pb_tbPurpose, 0, 1);
            this.tlpMain.Controls.Add(this.label_tbPurpose, 1, 1);
            this.tlpMain.Controls.Add(this.tbPurpose, 2, 1);
            this.tlpMain.Controls.Add(this.pb_ddlSubject, 0, 2);
            this.tlpMain.Controls.Add(this.label_ddlSubject, 1, 2);
            this.tlpMain.Controls.Add(this.ddlSubject, 2, 2);
            this.tlpMain.Controls.Add(this.pb_ddlCategory, 0, 3);
            this.tlpMain.Controls.Add(this.label_ddlCategory, 1, 3);
            this.tlpMain.Controls.Add(this.ddlCategory, 2, 3);
            this.tlpMain.Controls.Add(this.pb_ddlType, 0, 4);
            this.tlpMain.Controls.Add(this.label_ddlType, 1, 4);
            this.tlpMain.Controls.Add(this.ddlType, 2, 4);
            this.tlpMain.Controls.Add(this.pb_ddlFormat, 0, 5);
            this.tlpMain.Controls.Add(this.label_ddlFormat, 1, 5);
            this.tlpMain.Controls.Add(this.ddlFormat, 2, 5);
            this.tlpMain.Controls.Add(this.pb_tbWebLink, 0, 6);
            this.tlpMain.Controls.Add(this.label_tbWebLink, 1, 6);
            this.tlpMain.Controls.Add(this.tbWebLink, 2, 6);
            this.tlpMain.Controls.Add(this.pb_tbAdditionalInfo, 0, 7);
            this.tlpMain.Controls.Add(this.label_tbAdditionalInfo, 1, 7);
            this.tlpMain.Controls.Add(this.tbAdditionalInfo, 2, 7);
            this.tlpMain.RowCount = 9; 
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
            // label_tbTitle
            // 
            this.label_tbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.label_tbTitle.AutoSize = true;
            this.label_tbTitle.Name = "label_tbTitle";
            this.label_tbTitle.Text = "Dataset name";
            this.label_tbTitle.TabIndex = 1;
            // 
            // pb_tbTitle
            // 
            this.pb_tbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.pb_tbTitle.Image = global::Ixritra.MetaDataEditor.Properties.Resources.required;
            this.pb_tbTitle.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pb_tbTitle.Name = "pb_tbTitle";
            this.pb_tbTitle.Size = new System.Drawing.Size(10, 10);
            this.pb_tbTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pb_tbTitle.TabStop = false;
            this.pb_tbTitle.Visible = false;
            // 
            // tbTitle
            // 
            this.tbTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbTitle.Name = "tbTitle";
            this.tbTitle.TabIndex = 2;
            this.tbTitle.MaxLength = 255;
            this.tbTitle.TextChanged += new System.EventHandler(this.tbTitle_TextChanged);
            this.tbTitle.Leave += new System.EventHandler(this.tbTitle_Leave);
            // 
            // label_tbPurpose
            // 
            this.label_tbPurpose.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.label_tbPurpose.AutoSize = true;
            this.label_tbPurpose.Name = "label_tbPurpose";
            this.label_tbPurpose.Text = "Purpose";
            this.label_tbPurpose.TabIndex = 3;
            // 
            // pb_tbPurpose
            // 
            this.pb_tbPurpose.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.pb_tbPurpose.Image = global::Ixritra.MetaDataEditor.Properties.Resources.required;
            this.pb_tbPurpose.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pb_tbPurpose.Name = "pb_tbPurpose";
            this.pb_tbPurpose.Size = new System.Drawing.Size(10, 10);
            this.pb_tbPurpose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pb_tbPurpose.TabStop = false;
            this.pb_tbPurpose.Visible = false;
            // 
            // tbPurpose
            // 
            this.tbPurpose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPurpose.Name = "tbPurpose";
            this.tbPurpose.TabIndex = 4;
            this.tbPurpose.MaxLength = 50;
            this.tbPurpose.TextChanged += new System.EventHandler(this.tbPurpose_TextChanged);
            this.tbPurpose.Leave += new System.EventHandler(this.tbPurpose_Leave);
            // 
            // label_ddlSubject
            // 
            this.label_ddlSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.label_ddlSubject.AutoSize = true;
            this.label_ddlSubject.Name = "label_ddlSubject";
            this.label_ddlSubject.Text = "Primary theme/Subject";
            this.label_ddlSubject.TabIndex = 5;
            // 
            // pb_ddlSubject
            // 
            this.pb_ddlSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.pb_ddlSubject.Image = global::Ixritra.MetaDataEditor.Properties.Resources.required;
            this.pb_ddlSubject.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pb_ddlSubject.Name = "pb_ddlSubject";
            this.pb_ddlSubject.Size = new System.Drawing.Size(10, 10);
            this.pb_ddlSubject.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pb_ddlSubject.TabStop = false;
            this.pb_ddlSubject.Visible = false;
            // 
            // ddlSubject
            // 
            this.ddlSubject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ddlSubject.FormattingEnabled = true;
            this.ddlSubject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ddlSubject.Name = "ddlSubject";
            this.ddlSubject.TabIndex = 6;
            this.ddlSubject.Leave += new System.EventHandler(this.ddlSubject_Leave);
            this.ddlSubject.MaxLength = 255;
            this.ddlSubject.TextChanged += new System.EventHandler(this.ddlSubject_Changed);
            this.ddlSubject.SelectedIndexChanged += new System.EventHandler(this.ddlSubject_Changed);
            // 
            // label_ddlCategory
            // 
            this.label_ddlCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.label_ddlCategory.AutoSize = true;
            this.label_ddlCategory.Name = "label_ddlCategory";
            this.label_ddlCategory.Text = "Secondary theme/Category";
            this.label_ddlCategory.TabIndex = 7;
            // 
            // pb_ddlCategory
            // 
            this.pb_ddlCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.pb_ddlCategory.Image = global::Ixritra.MetaDataEditor.Properties.Resources.required;
            this.pb_ddlCategory.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pb_ddlCategory.Name = "pb_ddlCategory";
            this.pb_ddlCategory.Size = new System.Drawing.Size(10, 10);
            this.pb_ddlCategory.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pb_ddlCategory.TabStop = false;
            this.pb_ddlCategory.Visible = false;
            // 
            // ddlCategory
            // 
            this.ddlCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ddlCategory.FormattingEnabled = true;
            this.ddlCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ddlCategory.Name = "ddlCategory";
            this.ddlCategory.TabIndex = 8;
            this.ddlCategory.Leave += new System.EventHandler(this.ddlCategory_Leave);
            this.ddlCategory.MaxLength = 255;
            this.ddlCategory.TextChanged += new System.EventHandler(this.ddlCategory_Changed);
            this.ddlCategory.SelectedIndexChanged += new System.EventHandler(this.ddlCategory_Changed);
            // 
            // label_ddlType
            // 
            this.label_ddlType.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.label_ddlType.AutoSize = true;
            this.label_ddlType.Name = "label_ddlType";
            this.label_ddlType.Text = "Tertiary theme/Type";
            this.label_ddlType.TabIndex = 9;
            // 
            // pb_ddlType
            // 
            this.pb_ddlType.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.pb_ddlType.Image = global::Ixritra.MetaDataEditor.Properties.Resources.required;
            this.pb_ddlType.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pb_ddlType.Name = "pb_ddlType";
            this.pb_ddlType.Size = new System.Drawing.Size(10, 10);
            this.pb_ddlType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pb_ddlType.TabStop = false;
            this.pb_ddlType.Visible = false;
            // 
            // ddlType
            // 
            this.ddlType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ddlType.FormattingEnabled = true;
            this.ddlType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ddlType.Name = "ddlType";
            this.ddlType.TabIndex = 10;
            this.ddlType.Leave += new System.EventHandler(this.ddlType_Leave);
            this.ddlType.MaxLength = 255;
            this.ddlType.TextChanged += new System.EventHandler(this.ddlType_Changed);
            this.ddlType.SelectedIndexChanged += new System.EventHandler(this.ddlType_Changed);
            // 
            // label_ddlFormat
            // 
            this.label_ddlFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.label_ddlFormat.AutoSize = true;
            this.label_ddlFormat.Name = "label_ddlFormat";
            this.label_ddlFormat.Text = "File format";
            this.label_ddlFormat.TabIndex = 11;
            // 
            // pb_ddlFormat
            // 
            this.pb_ddlFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.pb_ddlFormat.Image = global::Ixritra.MetaDataEditor.Properties.Resources.required;
            this.pb_ddlFormat.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pb_ddlFormat.Name = "pb_ddlFormat";
            this.pb_ddlFormat.Size = new System.Drawing.Size(10, 10);
            this.pb_ddlFormat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pb_ddlFormat.TabStop = false;
            this.pb_ddlFormat.Visible = false;
            // 
            // ddlFormat
            // 
            this.ddlFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ddlFormat.FormattingEnabled = true;
            this.ddlFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ddlFormat.Name = "ddlFormat";
            this.ddlFormat.TabIndex = 12;
            this.ddlFormat.Leave += new System.EventHandler(this.ddlFormat_Leave);
            this.ddlFormat.MaxLength = 128;
            this.ddlFormat.TextChanged += new System.EventHandler(this.ddlFormat_Changed);
            this.ddlFormat.SelectedIndexChanged += new System.EventHandler(this.ddlFormat_Changed);
            // 
            // label_tbWebLink
            // 
            this.label_tbWebLink.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.label_tbWebLink.AutoSize = true;
            this.label_tbWebLink.Name = "label_tbWebLink";
            this.label_tbWebLink.Text = "Web link";
            this.label_tbWebLink.TabIndex = 13;
            // 
            // pb_tbWebLink
            // 
            this.pb_tbWebLink.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.pb_tbWebLink.Image = global::Ixritra.MetaDataEditor.Properties.Resources.required;
            this.pb_tbWebLink.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pb_tbWebLink.Name = "pb_tbWebLink";
            this.pb_tbWebLink.Size = new System.Drawing.Size(10, 10);
            this.pb_tbWebLink.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pb_tbWebLink.TabStop = false;
            this.pb_tbWebLink.Visible = false;
            // 
            // tbWebLink
            // 
            this.tbWebLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbWebLink.Name = "tbWebLink";
            this.tbWebLink.TabIndex = 14;
            this.tbWebLink.MaxLength = 1024;
            this.tbWebLink.TextChanged += new System.EventHandler(this.tbWebLink_TextChanged);
            this.tbWebLink.Leave += new System.EventHandler(this.tbWebLink_Leave);
            // 
            // label_tbAdditionalInfo
            // 
            this.label_tbAdditionalInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.label_tbAdditionalInfo.AutoSize = true;
            this.label_tbAdditionalInfo.Name = "label_tbAdditionalInfo";
            this.label_tbAdditionalInfo.Text = "Abstract";
            this.label_tbAdditionalInfo.TabIndex = 15;
            // 
            // pb_tbAdditionalInfo
            // 
            this.pb_tbAdditionalInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.pb_tbAdditionalInfo.Image = global::Ixritra.MetaDataEditor.Properties.Resources.required;
            this.pb_tbAdditionalInfo.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pb_tbAdditionalInfo.Name = "pb_tbAdditionalInfo";
            this.pb_tbAdditionalInfo.Size = new System.Drawing.Size(10, 10);
            this.pb_tbAdditionalInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pb_tbAdditionalInfo.TabStop = false;
            this.pb_tbAdditionalInfo.Visible = false;
            // 
            // tbAdditionalInfo
            // 
            this.tbAdditionalInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbAdditionalInfo.Name = "tbAdditionalInfo";
            this.tbAdditionalInfo.TabIndex = 16;
            this.tbAdditionalInfo.MaxLength = 1073741823;
            this.tbAdditionalInfo.TextChanged += new System.EventHandler(this.tbAdditionalInfo_TextChanged);
            this.tbAdditionalInfo.Leave += new System.EventHandler(this.tbAdditionalInfo_Leave);
            this.tbAdditionalInfo.Multiline = true;
            this.tbAdditionalInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbAdditionalInfo.Size = new System.Drawing.Size(121, 200);
            // 
            // pSingleDatasetGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tlpMain);
            this.Name = "pSingleDatasetGeneral";
            this.Size = new System.Drawing.Size(800, 600);
            this.Load += new System.EventHandler(this.pSingleDatasetGeneral_Load);
            this.VisibleChanged += new System.EventHandler(this.pSingleDatasetGeneral_VisibleChanged);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epValidation)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.ErrorProvider epValidation;
        private System.Windows.Forms.PictureBox pb_tbTitle;
        private System.Windows.Forms.Label label_tbTitle;
        private System.Windows.Forms.TextBox tbTitle;
        private System.Windows.Forms.PictureBox pb_tbPurpose;
        private System.Windows.Forms.Label label_tbPurpose;
        private System.Windows.Forms.TextBox tbPurpose;
        private System.Windows.Forms.PictureBox pb_ddlSubject;
        private System.Windows.Forms.Label label_ddlSubject;
        private System.Windows.Forms.ComboBox ddlSubject;
        private System.Windows.Forms.PictureBox pb_ddlCategory;
        private System.Windows.Forms.Label label_ddlCategory;
        private System.Windows.Forms.ComboBox ddlCategory;
        private System.Windows.Forms.PictureBox pb_ddlType;
        private System.Windows.Forms.Label label_ddlType;
        private System.Windows.Forms.ComboBox ddlType;
        private System.Windows.Forms.PictureBox pb_ddlFormat;
        private System.Windows.Forms.Label label_ddlFormat;
        private System.Windows.Forms.ComboBox ddlFormat;
        private System.Windows.Forms.PictureBox pb_tbWebLink;
        private System.Windows.Forms.Label label_tbWebLink;
        private System.Windows.Forms.TextBox tbWebLink;
        private System.Windows.Forms.PictureBox pb_tbAdditionalInfo;
        private System.Windows.Forms.Label label_tbAdditionalInfo;
        private System.Windows.Forms.TextBox tbAdditionalInfo;


    }
}
