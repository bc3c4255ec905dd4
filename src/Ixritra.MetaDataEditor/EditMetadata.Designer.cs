using Ixritra.PELNELIA.Client.Library;

namespace Ixritra.MetaDataEditor {
    partial class EditMetadata {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            Ixritra.Managed.Help.ShutdownHelpSystems();
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditMetadata));
            this.pBottom = new System.Windows.Forms.Panel();
            this.bSubmit = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.bSave = new System.Windows.Forms.Button();
            this.pwMetadata = new PageWizard();
            this.pBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pBottom
            // 
            this.pBottom.Controls.Add(this.bSubmit);
            this.pBottom.Controls.Add(this.bCancel);
            this.pBottom.Controls.Add(this.bSave);
            this.pBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBottom.Location = new System.Drawing.Point(0, 533);
            this.pBottom.Name = "pBottom";
            this.pBottom.Size = new System.Drawing.Size(597, 41);
            this.pBottom.TabIndex = 0;
            // 
            // bSubmit
            // 
            this.bSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bSubmit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bSubmit.Location = new System.Drawing.Point(348, 6);
            this.bSubmit.Name = "bSubmit";
            this.bSubmit.Size = new System.Drawing.Size(75, 23);
            this.bSubmit.TabIndex = 6;
            this.bSubmit.Text = "Submit";
            this.bSubmit.UseVisualStyleBackColor = true;
            this.bSubmit.Click += new System.EventHandler(this.bSubmit_Click);
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(510, 6);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 1;
            this.bCancel.Text = "Close";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // bSave
            // 
            this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bSave.Location = new System.Drawing.Point(429, 6);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 0;
            this.bSave.Text = "&Save";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // pwMetadata
            // 
            this.pwMetadata.AutoSize = true;
            this.pwMetadata.BackColor = System.Drawing.SystemColors.Control;
            this.pwMetadata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pwMetadata.Location = new System.Drawing.Point(0, 0);
            this.pwMetadata.Name = "pwMetadata";
            this.pwMetadata.Size = new System.Drawing.Size(597, 533);
            this.pwMetadata.TabIndex = 1;
            this.pwMetadata.MarkAsDirty += new MarkAsDirtyHandler(this.pwMetadata_MarkAsDirty);
            this.pwMetadata.Extents_Retrieve += new ExtentsHandler(this.pwMetadata_Extents_Retrieve);
            this.pwMetadata.DatasetType_Retrieve += new System.EventHandler<DatasetTypeArgs>(this.pwMetadata_DatasetType_Retrieve);
            this.pwMetadata.Text_Translate += new TextTranslateHandler(this.pwMetadata_Text_Translate);
            // 
            // EditMetadata
            // 
            this.AcceptButton = this.bSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(597, 574);
            this.Controls.Add(this.pwMetadata);
            this.Controls.Add(this.pBottom);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditMetadata";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Metadata";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.EditMetadata_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditMetadata_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EditMetadata_FormClosed);
            this.Load += new System.EventHandler(this.EditMetadata_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.EditMetadata_HelpRequested);
            this.pBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pBottom;
        private PageWizard pwMetadata;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.Button bSave;
        private System.Windows.Forms.Button bSubmit;
    }
}
