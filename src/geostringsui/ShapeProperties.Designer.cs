namespace GeostringsUI
{
    using Ixritra.GX.Controls;
    partial class ShapeProperties
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Ixritra.GX.Controls.LabelControl featureLabel;
        private Ixritra.GX.Controls.ButtonControl btnOK;
        private Ixritra.GX.Controls.ButtonControl btnCancel;
        private Ixritra.GX.Controls.PanelControl panelControl1;
        private LabelControl appearanceLabel;
        private LabelControl typeLabel;
        private ComboBoxControl featureBox;
        private LabelControl labelType;
        private GroupBoxControl groupBoxControl1;
        private ButtonControl fillButton;
        private ButtonControl edgeButton;
        private LabelControl edgeLabel;
        private LabelControl fillLabel;
        private System.Windows.Forms.Panel appearancePanel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShapeProperties));
            this.featureLabel = new Ixritra.GX.Controls.LabelControl();
            this.featureBox = new Ixritra.GX.Controls.ComboBoxControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.appearanceLabel = new Ixritra.GX.Controls.LabelControl();
            this.typeLabel = new Ixritra.GX.Controls.LabelControl();
            this.labelType = new Ixritra.GX.Controls.LabelControl();
            this.groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
            this.fillButton = new Ixritra.GX.Controls.ButtonControl();
            this.edgeButton = new Ixritra.GX.Controls.ButtonControl();
            this.edgeLabel = new Ixritra.GX.Controls.LabelControl();
            this.fillLabel = new Ixritra.GX.Controls.LabelControl();
            this.appearancePanel = new System.Windows.Forms.Panel();
            this.panelControl1.SuspendLayout();
            this.groupBoxControl1.SuspendLayout();
            this.appearancePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // featureLabel
            // 
            this.featureLabel.BuddyControl = this.featureBox;
            resources.ApplyResources(this.featureLabel, "featureLabel");
            this.featureLabel.Name = "featureLabel";
            // 
            // featureBox
            // 
            this.featureBox.DataSource = null;
            this.featureBox.DefaultValue = "";
            this.featureBox.ErrorProviderBuddy = null;
            resources.ApplyResources(this.featureBox, "featureBox");
            this.featureBox.Force = true;
            this.featureBox.Name = "featureBox";
            this.featureBox.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.featureBox.SelectedValueChanged += new System.EventHandler(this.featureBox_SelectedValueChanged);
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
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Name = "panelControl1";
            // 
            // appearanceLabel
            // 
            this.appearanceLabel.BuddyControl = this.appearancePanel;
            resources.ApplyResources(this.appearanceLabel, "appearanceLabel");
            this.appearanceLabel.Name = "appearanceLabel";
            // 
            // typeLabel
            // 
            this.typeLabel.BuddyControl = this.labelType;
            resources.ApplyResources(this.typeLabel, "typeLabel");
            this.typeLabel.Name = "typeLabel";
            // 
            // labelType
            // 
            resources.ApplyResources(this.labelType, "labelType");
            this.labelType.Name = "labelType";
            // 
            // groupBoxControl1
            // 
            resources.ApplyResources(this.groupBoxControl1, "groupBoxControl1");
            this.groupBoxControl1.Controls.Add(this.appearancePanel);
            this.groupBoxControl1.Controls.Add(this.labelType);
            this.groupBoxControl1.Controls.Add(this.appearanceLabel);
            this.groupBoxControl1.Controls.Add(this.typeLabel);
            this.groupBoxControl1.Name = "groupBoxControl1";
            this.groupBoxControl1.TabStop = false;
            // 
            // fillButton
            // 
            this.fillButton.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.fillButton, "fillButton");
            this.fillButton.Name = "fillButton";
            this.fillButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.fillButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.fillButton.UseVisualStyleBackColor = true;
            this.fillButton.Paint += new System.Windows.Forms.PaintEventHandler(this.fillButton_Paint);
            // 
            // edgeButton
            // 
            this.edgeButton.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.edgeButton, "edgeButton");
            this.edgeButton.Name = "edgeButton";
            this.edgeButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.edgeButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.edgeButton.UseVisualStyleBackColor = true;
            this.edgeButton.Paint += new System.Windows.Forms.PaintEventHandler(this.edgeButton_Paint);
            // 
            // edgeLabel
            // 
            resources.ApplyResources(this.edgeLabel, "edgeLabel");
            this.edgeLabel.Name = "edgeLabel";
            // 
            // fillLabel
            // 
            resources.ApplyResources(this.fillLabel, "fillLabel");
            this.fillLabel.Name = "fillLabel";
            // 
            // appearancePanel
            // 
            resources.ApplyResources(this.appearancePanel, "appearancePanel");
            this.appearancePanel.Controls.Add(this.fillButton);
            this.appearancePanel.Controls.Add(this.edgeButton);
            this.appearancePanel.Controls.Add(this.edgeLabel);
            this.appearancePanel.Controls.Add(this.fillLabel);
            this.appearancePanel.Name = "appearancePanel";
            // 
            // ShapeProperties
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.groupBoxControl1);
            this.Controls.Add(this.featureBox);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.featureLabel);
            this.HelpTopicID = "GeostringsUI.ixritra_gx_wireframe_interproperties";
            this.Name = "ShapeProperties";
            this.panelControl1.ResumeLayout(false);
            this.groupBoxControl1.ResumeLayout(false);
            this.groupBoxControl1.PerformLayout();
            this.appearancePanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
