namespace Ixritra.PELNELIA.GX.Seeker
{
    partial class PagingControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PagingControl));
            this.holderLink5 = new System.Windows.Forms.LinkLabel();
            this.holderLink4 = new System.Windows.Forms.LinkLabel();
            this.holderLink3 = new System.Windows.Forms.LinkLabel();
            this.holderLink2 = new System.Windows.Forms.LinkLabel();
            this.holderLink1 = new System.Windows.Forms.LinkLabel();
            this.previousPageLink = new System.Windows.Forms.LinkLabel();
            this.nextPageLink = new System.Windows.Forms.LinkLabel();
            this.underlineCover = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // holderLink5
            // 
            resources.ApplyResources(this.holderLink5, "holderLink5");
            this.holderLink5.BackColor = System.Drawing.Color.White;
            this.holderLink5.Name = "holderLink5";
            this.holderLink5.TabStop = true;
            // 
            // holderLink4
            // 
            resources.ApplyResources(this.holderLink4, "holderLink4");
            this.holderLink4.BackColor = System.Drawing.Color.White;
            this.holderLink4.Name = "holderLink4";
            this.holderLink4.TabStop = true;
            // 
            // holderLink3
            // 
            resources.ApplyResources(this.holderLink3, "holderLink3");
            this.holderLink3.BackColor = System.Drawing.Color.White;
            this.holderLink3.Name = "holderLink3";
            this.holderLink3.TabStop = true;
            // 
            // holderLink2
            // 
            resources.ApplyResources(this.holderLink2, "holderLink2");
            this.holderLink2.BackColor = System.Drawing.Color.White;
            this.holderLink2.Name = "holderLink2";
            this.holderLink2.TabStop = true;
            // 
            // holderLink1
            // 
            resources.ApplyResources(this.holderLink1, "holderLink1");
            this.holderLink1.BackColor = System.Drawing.Color.White;
            this.holderLink1.Name = "holderLink1";
            this.holderLink1.TabStop = true;
            // 
            // previousPageLink
            // 
            resources.ApplyResources(this.previousPageLink, "previousPageLink");
            this.previousPageLink.BackColor = System.Drawing.Color.White;
            this.previousPageLink.Name = "previousPageLink";
            this.previousPageLink.TabStop = true;
            // 
            // nextPageLink
            // 
            resources.ApplyResources(this.nextPageLink, "nextPageLink");
            this.nextPageLink.BackColor = System.Drawing.Color.White;
            this.nextPageLink.Name = "nextPageLink";
            this.nextPageLink.TabStop = true;
            // 
            // underlineCover
            // 
            this.underlineCover.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.underlineCover, "underlineCover");
            this.underlineCover.Name = "underlineCover";
            // 
            // PagingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.holderLink5);
            this.Controls.Add(this.holderLink4);
            this.Controls.Add(this.holderLink3);
            this.Controls.Add(this.holderLink2);
            this.Controls.Add(this.holderLink1);
            this.Controls.Add(this.underlineCover);
            this.Controls.Add(this.previousPageLink);
            this.Controls.Add(this.nextPageLink);
            this.Name = "PagingControl";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.LinkLabel holderLink5;
        private System.Windows.Forms.LinkLabel holderLink4;
        private System.Windows.Forms.LinkLabel holderLink3;
        private System.Windows.Forms.LinkLabel holderLink2;
        private System.Windows.Forms.LinkLabel holderLink1;
        private System.Windows.Forms.LinkLabel previousPageLink;
        private System.Windows.Forms.LinkLabel nextPageLink;
        private System.Windows.Forms.Panel underlineCover;


    }
}
