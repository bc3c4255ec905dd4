namespace Ixritra.GX.FFT2D.Filters
{
    partial class GeneralRadiallySymmetricFilter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralRadiallySymmetricFilter));
            this.GeneralRadiallySymmetricGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.filterFileControl = new Ixritra.GX.Controls.FileEditControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.GeneralRadiallySymmetricGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // GeneralRadiallySymmetricGroup
            // 
            this.GeneralRadiallySymmetricGroup.Controls.Add(this.filterFileControl);
            this.GeneralRadiallySymmetricGroup.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.GeneralRadiallySymmetricGroup, "GeneralRadiallySymmetricGroup");
            this.GeneralRadiallySymmetricGroup.Name = "GeneralRadiallySymmetricGroup";
            this.GeneralRadiallySymmetricGroup.TabStop = false;
            // 
            // filterFileControl
            // 
            resources.ApplyResources(this.filterFileControl, "filterFileControl");
            this.filterFileControl.ErrorProviderBuddy = null;
            this.filterFileControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.ASCII};
            this.filterFileControl.Name = "filterFileControl";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.filterFileControl;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // GeneralRadiallySymmetricFilter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GeneralRadiallySymmetricGroup);
            this.Name = "GeneralRadiallySymmetricFilter";
            this.GeneralRadiallySymmetricGroup.ResumeLayout(false);
            this.GeneralRadiallySymmetricGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Ixritra.GX.Controls.GroupBoxControl GeneralRadiallySymmetricGroup;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.FileEditControl filterFileControl;
    }
}
