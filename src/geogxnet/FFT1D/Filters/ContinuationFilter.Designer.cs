namespace Ixritra.GX.FFT1D.Filters {
    partial class ContinuationFilter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContinuationFilter));
            this.ContinuationGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.upDownControl = new Ixritra.GX.Controls.ComboBoxControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.butterworthControl = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.distanceControl = new Ixritra.GX.Controls.EditRealControl();
            this.ContinuationGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContinuationGroup
            // 
            this.ContinuationGroup.Controls.Add(this.upDownControl);
            this.ContinuationGroup.Controls.Add(this.labelControl3);
            this.ContinuationGroup.Controls.Add(this.labelControl2);
            this.ContinuationGroup.Controls.Add(this.butterworthControl);
            this.ContinuationGroup.Controls.Add(this.labelControl1);
            this.ContinuationGroup.Controls.Add(this.distanceControl);
            resources.ApplyResources(this.ContinuationGroup, "ContinuationGroup");
            this.ContinuationGroup.Name = "ContinuationGroup";
            this.ContinuationGroup.TabStop = false;
            // 
            // upDownControl
            // 
            resources.ApplyResources(this.upDownControl, "upDownControl");
            this.upDownControl.DataSource = null;
            this.upDownControl.DefaultValue = "";
            this.upDownControl.ErrorProviderBuddy = null;
            this.upDownControl.Force = true;
            this.upDownControl.Name = "upDownControl";
            this.upDownControl.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.upDownControl.Required = true;
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.upDownControl;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.butterworthControl;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // butterworthControl
            // 
            resources.ApplyResources(this.butterworthControl, "butterworthControl");
            this.butterworthControl.ErrorProviderBuddy = null;
            this.butterworthControl.MaximumLength = 32767;
            this.butterworthControl.Name = "butterworthControl";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.distanceControl;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // distanceControl
            // 
            resources.ApplyResources(this.distanceControl, "distanceControl");
            this.distanceControl.ErrorProviderBuddy = null;
            this.distanceControl.MaximumLength = 32767;
            this.distanceControl.MinimumValue = 0D;
            this.distanceControl.Name = "distanceControl";
            // 
            // ContinuationFilter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ContinuationGroup);
            this.Name = "ContinuationFilter";
            this.ContinuationGroup.ResumeLayout(false);
            this.ContinuationGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Ixritra.GX.Controls.GroupBoxControl ContinuationGroup;
        private Ixritra.GX.Controls.ComboBoxControl upDownControl;
        private Ixritra.GX.Controls.LabelControl labelControl3;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.EditRealControl butterworthControl;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.EditRealControl distanceControl;
    }
}
