namespace Ixritra.GX.FFT2D.Filters
{
    partial class ApparentDensityFilter2D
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApparentDensityFilter2D));
            this.ApparentDensityGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.backgroundDensityControl = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.layerThicknessControl = new Ixritra.GX.Controls.EditRealControl();
            this.ApparentDensityGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // ApparentDensityGroup
            // 
            this.ApparentDensityGroup.Controls.Add(this.labelControl2);
            this.ApparentDensityGroup.Controls.Add(this.backgroundDensityControl);
            this.ApparentDensityGroup.Controls.Add(this.labelControl1);
            this.ApparentDensityGroup.Controls.Add(this.layerThicknessControl);
            resources.ApplyResources(this.ApparentDensityGroup, "ApparentDensityGroup");
            this.ApparentDensityGroup.Name = "ApparentDensityGroup";
            this.ApparentDensityGroup.TabStop = false;
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.backgroundDensityControl;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // backgroundDensityControl
            // 
            resources.ApplyResources(this.backgroundDensityControl, "backgroundDensityControl");
            this.backgroundDensityControl.ErrorProviderBuddy = null;
            this.backgroundDensityControl.MaximumLength = 32767;
            this.backgroundDensityControl.MinimumValue = 0;
            this.backgroundDensityControl.Name = "backgroundDensityControl";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.layerThicknessControl;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // layerThicknessControl
            // 
            resources.ApplyResources(this.layerThicknessControl, "layerThicknessControl");
            this.layerThicknessControl.ErrorProviderBuddy = null;
            this.layerThicknessControl.MaximumLength = 32767;
            this.layerThicknessControl.MinimumValue = 0;
            this.layerThicknessControl.MinimumValueInclusive = false;
            this.layerThicknessControl.Name = "layerThicknessControl";
            // 
            // ApparentDensityFilter2D
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ApparentDensityGroup);
            this.Name = "ApparentDensityFilter";
            this.ApparentDensityGroup.ResumeLayout(false);
            this.ApparentDensityGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Control members declaration
        private Ixritra.GX.Controls.GroupBoxControl ApparentDensityGroup;
        private Ixritra.GX.Controls.EditRealControl layerThicknessControl;
        private Ixritra.GX.Controls.EditRealControl backgroundDensityControl;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        #endregion

    }
}
