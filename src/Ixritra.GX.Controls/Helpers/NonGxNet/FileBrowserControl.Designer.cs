namespace Ixritra.GX.Controls.Helpers.NonGxNet
{
    partial class FileBrowserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileBrowserControl));
            this.filenameWidget = new Ixritra.GX.Controls.EditStringControl();
            this.browseButton = new Ixritra.GX.Controls.ButtonControl();
            this.SuspendLayout();
            // 
            // filenameWidget
            // 
            resources.ApplyResources(this.filenameWidget, "filenameWidget");
            this.filenameWidget.ButtonImage = null;
            this.filenameWidget.DefaultValue = "Value";
            this.filenameWidget.ErrorProviderBuddy = this.browseButton;
            this.filenameWidget.Name = "filenameWidget";
            this.filenameWidget.Units = "";
            // 
            // browseButton
            // 
            resources.ApplyResources(this.browseButton, "browseButton");
            this.browseButton.BackColor = System.Drawing.SystemColors.Control;
            this.browseButton.BuddyControl = null;
            this.browseButton.MaximumSize = new System.Drawing.Size(30, 21);
            this.browseButton.MinimumSize = new System.Drawing.Size(21, 21);
            this.browseButton.Name = "browseButton";
            this.browseButton.RealMaximumSize = new System.Drawing.Size(30, 21);
            this.browseButton.RealMinimumSize = new System.Drawing.Size(21, 21);
            this.browseButton.UseCompatibleTextRendering = true;
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // FileBrowserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.filenameWidget);
            this.Controls.Add(this.browseButton);
            this.MaximumSize = new System.Drawing.Size(1000, 25);
            this.MinimumSize = new System.Drawing.Size(20, 25);
            this.Name = "FileBrowserControl";
            this.RealMaximumSize = new System.Drawing.Size(1000, 25);
            this.RealMinimumSize = new System.Drawing.Size(20, 25);
            this.ResumeLayout(false);
        }

        #endregion

        private Ixritra.GX.Controls.EditStringControl filenameWidget;
        private Ixritra.GX.Controls.ButtonControl browseButton;
    }
}
