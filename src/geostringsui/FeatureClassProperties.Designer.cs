namespace GeostringsUI
{
    partial class FeatureClassProperties
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent ()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeatureClassProperties));
            this.newStringLabel = new Ixritra.GX.Controls.LabelControl ();
            this.nameBox = new Ixritra.GX.Controls.EditStringControl ();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl ();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl ();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl ();
            this.descriptionLabel = new Ixritra.GX.Controls.LabelControl ();
            this.descriptionBox = new System.Windows.Forms.RichTextBox ();
            this.colourLabel = new Ixritra.GX.Controls.LabelControl ();
            this.defaultToolLabel = new Ixritra.GX.Controls.LabelControl ();
            this.featureTypeLabel = new Ixritra.GX.Controls.LabelControl ();
            this.comboBoxFeatureType = new Ixritra.GX.Controls.ComboBoxControl ();
            this.groupBoxTemplateProperties = new Ixritra.GX.Controls.GroupBoxControl ();
            this.symbolButton = new Ixritra.GX.Controls.ButtonControl ();
            this.labelDefaultTool = new Ixritra.GX.Controls.LabelControl ();
            this.pictureBoxDefaultTool = new System.Windows.Forms.PictureBox ();
            this.panelControl1.SuspendLayout ();
            this.groupBoxTemplateProperties.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDefaultTool)).BeginInit ();
            this.SuspendLayout ();
            // 
            // newStringLabel
            // 
            this.newStringLabel.BuddyControl = this.nameBox;
            resources.ApplyResources(this.newStringLabel, "newStringLabel");
            this.newStringLabel.Name = "newStringLabel";
            // 
            // nameBox
            // 
            this.nameBox.DefaultValue = "";
            this.nameBox.ErrorProviderBuddy = null;
            resources.ApplyResources(this.nameBox, "nameBox");
            this.nameBox.Name = "nameBox";
            this.nameBox.UsePasswordChars = false;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler (this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add (this.btnCancel);
            this.panelControl1.Controls.Add (this.btnOK);
            this.panelControl1.Name = "panelControl1";
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.BuddyControl = this.descriptionBox;
            resources.ApplyResources(this.descriptionLabel, "descriptionLabel");
            this.descriptionLabel.Name = "descriptionLabel";
            // 
            // descriptionBox
            // 
            resources.ApplyResources(this.descriptionBox, "descriptionBox");
            this.descriptionBox.Name = "descriptionBox";
            // 
            // colourLabel
            // 
            this.colourLabel.BuddyControl = this.symbolButton;
            resources.ApplyResources(this.colourLabel, "colourLabel");
            this.colourLabel.Name = "colourLabel";
            // 
            // defaultToolLabel
            // 
            resources.ApplyResources(this.defaultToolLabel, "defaultToolLabel");
            this.defaultToolLabel.Name = "defaultToolLabel";
            // 
            // featureTypeLabel
            // 
            this.featureTypeLabel.BuddyControl = this.comboBoxFeatureType;
            resources.ApplyResources(this.featureTypeLabel, "featureTypeLabel");
            this.featureTypeLabel.Name = "featureTypeLabel";
            // 
            // comboBoxFeatureType
            // 
            this.comboBoxFeatureType.DataSource = null;
            this.comboBoxFeatureType.DefaultValue = "";
            this.comboBoxFeatureType.ErrorProviderBuddy = null;
            resources.ApplyResources(this.comboBoxFeatureType, "comboBoxFeatureType");
            this.comboBoxFeatureType.Force = true;
            this.comboBoxFeatureType.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowParent;
            this.comboBoxFeatureType.Name = "comboBoxFeatureType";
            this.comboBoxFeatureType.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.comboBoxFeatureType.SelectedValueChanged += new System.EventHandler(this.comboBoxFeatureType_SelectedValueChanged);
            // 
            // groupBoxTemplateProperties
            // 
            this.groupBoxTemplateProperties.Controls.Add(this.symbolButton);
            this.groupBoxTemplateProperties.Controls.Add(this.labelDefaultTool);
            this.groupBoxTemplateProperties.Controls.Add(this.pictureBoxDefaultTool);
            this.groupBoxTemplateProperties.Controls.Add(this.colourLabel);
            this.groupBoxTemplateProperties.Controls.Add(this.defaultToolLabel);
            resources.ApplyResources(this.groupBoxTemplateProperties, "groupBoxTemplateProperties");
            this.groupBoxTemplateProperties.Name = "groupBoxTemplateProperties";
            this.groupBoxTemplateProperties.TabStop = false;
            // 
            // symbolButton
            // 
            this.symbolButton.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.symbolButton, "symbolButton");
            this.symbolButton.Name = "symbolButton";
            this.symbolButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.symbolButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.symbolButton.UseVisualStyleBackColor = true;
            this.symbolButton.Click += new System.EventHandler(this.symbolButton_Click);
            // 
            // labelDefaultTool
            // 
            resources.ApplyResources(this.labelDefaultTool, "labelDefaultTool");
            this.labelDefaultTool.Name = "labelDefaultTool";
            // 
            // pictureBoxDefaultTool
            // 
            this.pictureBoxDefaultTool.Image = GeostringsUI.Properties.Resources.editPolygonTool;
            this.pictureBoxDefaultTool.InitialImage = GeostringsUI.Properties.Resources.editPolygonTool;
            resources.ApplyResources(this.pictureBoxDefaultTool, "pictureBoxDefaultTool");
            this.pictureBoxDefaultTool.Name = "pictureBoxDefaultTool";
            this.pictureBoxDefaultTool.TabStop = false;
            // 
            // FeatureClassProperties
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.groupBoxTemplateProperties);
            this.Controls.Add(this.comboBoxFeatureType);
            this.Controls.Add(this.featureTypeLabel);
            this.Controls.Add(this.descriptionBox);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.nameBox);
            this.Controls.Add(this.newStringLabel);
            this.HelpTopicID = "GeostringsUI.ixritra_gx_wireframe_addfeature";
            this.Name = "FeatureClassProperties";
            this.panelControl1.ResumeLayout (false);
            this.groupBoxTemplateProperties.ResumeLayout (false);
            this.groupBoxTemplateProperties.PerformLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDefaultTool)).EndInit ();
            this.ResumeLayout (false);
            this.PerformLayout ();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.LabelControl newStringLabel;
        private Ixritra.GX.Controls.EditStringControl nameBox;
        private Ixritra.GX.Controls.ButtonControl btnOK;
        private Ixritra.GX.Controls.ButtonControl btnCancel;
        private Ixritra.GX.Controls.PanelControl panelControl1;
        private Ixritra.GX.Controls.LabelControl descriptionLabel;
        private System.Windows.Forms.RichTextBox descriptionBox;
        private Ixritra.GX.Controls.LabelControl colourLabel;
        private Ixritra.GX.Controls.LabelControl defaultToolLabel;
        private Ixritra.GX.Controls.LabelControl featureTypeLabel;
        private Ixritra.GX.Controls.ComboBoxControl comboBoxFeatureType;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxTemplateProperties;
        private Ixritra.GX.Controls.LabelControl labelDefaultTool;
        private System.Windows.Forms.PictureBox pictureBoxDefaultTool;
        private Ixritra.GX.Controls.ButtonControl symbolButton;
    }
}
