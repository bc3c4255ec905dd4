namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityControls
{
	partial class StructuredQuery
	{
		private System.ComponentModel.IContainer components;

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StructuredQuery));
			this.doesNotSupportStructuredQueryLabel = new System.Windows.Forms.Label();
			this.loadingStructuredQueryLabel = new System.Windows.Forms.Label();
			this.bAdd = new System.Windows.Forms.Button();
			this.fieldBox = new System.Windows.Forms.ComboBox();
			this.cbLink = new System.Windows.Forms.ComboBox();
			this.operatorBox = new System.Windows.Forms.ComboBox();
			this.dtValue = new System.Windows.Forms.DateTimePicker();
			this.queryText = new System.Windows.Forms.TextBox();
			this.panelQueryBuilder = new System.Windows.Forms.Panel();
			this.labelPromptQueryText = new System.Windows.Forms.Label();
			this.valuetBox = new System.Windows.Forms.ComboBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.pictureBoxErrorIcon = new System.Windows.Forms.PictureBox();
			this.panelQueryBuilder.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxErrorIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// doesNotSupportStructuredQueryLabel
			// 
			resources.ApplyResources(this.doesNotSupportStructuredQueryLabel, "doesNotSupportStructuredQueryLabel");
			this.doesNotSupportStructuredQueryLabel.ForeColor = System.Drawing.SystemColors.GrayText;
			this.doesNotSupportStructuredQueryLabel.Name = "doesNotSupportStructuredQueryLabel";
			// 
			// loadingStructuredQueryLabel
			// 
			resources.ApplyResources(this.loadingStructuredQueryLabel, "loadingStructuredQueryLabel");
			this.loadingStructuredQueryLabel.Name = "loadingStructuredQueryLabel";
			// 
			// bAdd
			// 
			resources.ApplyResources(this.bAdd, "bAdd");
			this.bAdd.Name = "bAdd";
			this.bAdd.UseVisualStyleBackColor = true;
			this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
			// 
			// fieldBox
			// 
			this.fieldBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fieldBox.FormattingEnabled = true;
			resources.ApplyResources(this.fieldBox, "fieldBox");
			this.fieldBox.Name = "fieldBox";
			this.fieldBox.TabStop = false;
			this.toolTip1.SetToolTip(this.fieldBox, resources.GetString("fieldBox.ToolTip"));
			this.fieldBox.SelectedIndexChanged += new System.EventHandler(this.fieldBox_SelectedIndexChanged);
			// 
			// cbLink
			// 
			this.cbLink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLink.FormattingEnabled = true;
			this.cbLink.Items.AddRange(new object[] {
			resources.GetString("cbLink.Items"),
			resources.GetString("cbLink.Items1"),
			resources.GetString("cbLink.Items2")});
			resources.ApplyResources(this.cbLink, "cbLink");
			this.cbLink.Name = "cbLink";
			this.cbLink.TabStop = false;
			this.cbLink.DropDownClosed += new System.EventHandler(this.QueryBuilderComboBoxClosed);
			// 
			// operatorBox
			// 
			this.operatorBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.operatorBox.FormattingEnabled = true;
			resources.ApplyResources(this.operatorBox, "operatorBox");
			this.operatorBox.Name = "operatorBox";
			this.operatorBox.TabStop = false;
			// 
			// dtValue
			// 
			resources.ApplyResources(this.dtValue, "dtValue");
			this.dtValue.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtValue.Name = "dtValue";
			// 
			// queryText
			// 
			resources.ApplyResources(this.queryText, "queryText");
			this.queryText.Name = "queryText";
			this.queryText.TextChanged += new System.EventHandler(this.queryText_TextChanged);
			this.queryText.Enter += new System.EventHandler(this.queryText_Enter);
			this.queryText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.queryText_KeyPress);
			this.queryText.Leave += new System.EventHandler(this.queryText_Leave);
			// 
			// panelQueryBuilder
			// 
			this.panelQueryBuilder.Controls.Add(this.pictureBoxErrorIcon);
			this.panelQueryBuilder.Controls.Add(this.labelPromptQueryText);
			this.panelQueryBuilder.Controls.Add(this.valuetBox);
			this.panelQueryBuilder.Controls.Add(this.bAdd);
			this.panelQueryBuilder.Controls.Add(this.fieldBox);
			this.panelQueryBuilder.Controls.Add(this.cbLink);
			this.panelQueryBuilder.Controls.Add(this.queryText);
			this.panelQueryBuilder.Controls.Add(this.operatorBox);
			this.panelQueryBuilder.Controls.Add(this.dtValue);
			resources.ApplyResources(this.panelQueryBuilder, "panelQueryBuilder");
			this.panelQueryBuilder.Name = "panelQueryBuilder";
			// 
			// labelPromptQueryText
			// 
			resources.ApplyResources(this.labelPromptQueryText, "labelPromptQueryText");
			this.labelPromptQueryText.BackColor = System.Drawing.SystemColors.Window;
			this.labelPromptQueryText.ForeColor = System.Drawing.SystemColors.GrayText;
			this.labelPromptQueryText.Name = "labelPromptQueryText";
			this.labelPromptQueryText.Click += new System.EventHandler(this.labelPromptQueryText_Click);
			// 
			// valuetBox
			// 
			this.valuetBox.FormattingEnabled = true;
			resources.ApplyResources(this.valuetBox, "valuetBox");
			this.valuetBox.Name = "valuetBox";
			this.toolTip1.SetToolTip(this.valuetBox, resources.GetString("valuetBox.ToolTip"));
			this.valuetBox.DropDown += new System.EventHandler(this.QueryBuilderComboBoxOpen);
			this.valuetBox.DropDownClosed += new System.EventHandler(this.QueryBuilderComboBoxClosed);
			this.valuetBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.valuetBox_KeyPress);
			this.valuetBox.MouseEnter += new System.EventHandler(this.QueryBuilderComboBoxMouseEnter);
			this.valuetBox.MouseLeave += new System.EventHandler(this.QueryBuilderComboBoxMouseLeave);
			// 
			// pictureBoxErrorIcon
			// 
			this.pictureBoxErrorIcon.Image = global::Ixritra.PELNELIA.GX.Properties.Resources.error;
			resources.ApplyResources(this.pictureBoxErrorIcon, "pictureBoxErrorIcon");
			this.pictureBoxErrorIcon.Name = "pictureBoxErrorIcon";
			this.pictureBoxErrorIcon.TabStop = false;
			// 
			// StructuredQuery
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelQueryBuilder);
			this.Controls.Add(this.loadingStructuredQueryLabel);
			this.Controls.Add(this.doesNotSupportStructuredQueryLabel);
			this.Name = "StructuredQuery";
			this.panelQueryBuilder.ResumeLayout(false);
			this.panelQueryBuilder.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxErrorIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label doesNotSupportStructuredQueryLabel;
		private System.Windows.Forms.Label loadingStructuredQueryLabel;
		private System.Windows.Forms.Button bAdd;
		private System.Windows.Forms.ComboBox fieldBox;
		private System.Windows.Forms.ComboBox cbLink;
		private System.Windows.Forms.ComboBox operatorBox;
		private System.Windows.Forms.DateTimePicker dtValue;
		private System.Windows.Forms.TextBox queryText;
		private System.Windows.Forms.Panel panelQueryBuilder;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ComboBox valuetBox;
		private System.Windows.Forms.Label labelPromptQueryText;
		private System.Windows.Forms.PictureBox pictureBoxErrorIcon;
	}
}
