namespace Ixritra.GX.FFT2D.Filters
{
    partial class ButterworthFilter2D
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ButterworthFilter2D));
            this.ButterworthGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.highPass = new Ixritra.GX.Controls.RadioButtonControl();
            this.lowPass = new Ixritra.GX.Controls.RadioButtonControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.filterOrderControl = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.cutoffWavelength = new Ixritra.GX.Controls.EditRealControl();
            this.ButterworthGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButterworthGroup
            // 
            this.ButterworthGroup.Controls.Add(this.highPass);
            this.ButterworthGroup.Controls.Add(this.lowPass);
            this.ButterworthGroup.Controls.Add(this.labelControl2);
            this.ButterworthGroup.Controls.Add(this.filterOrderControl);
            this.ButterworthGroup.Controls.Add(this.labelControl1);
            this.ButterworthGroup.Controls.Add(this.cutoffWavelength);
            resources.ApplyResources(this.ButterworthGroup, "ButterworthGroup");
            this.ButterworthGroup.Name = "ButterworthGroup";
            this.ButterworthGroup.TabStop = false;
            // 
            // highPass
            // 
            resources.ApplyResources(this.highPass, "highPass");
            this.highPass.EnumValue = 0;
            this.highPass.ErrorProviderBuddy = null;
            this.highPass.MaximumSize = new System.Drawing.Size(0, 0);
            this.highPass.MinimumSize = new System.Drawing.Size(0, 0);
            this.highPass.Name = "highPass";
            this.highPass.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.highPass.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // lowPass
            // 
            resources.ApplyResources(this.lowPass, "lowPass");
            this.lowPass.Checked = true;
            this.lowPass.EnumValue = 1;
            this.lowPass.ErrorProviderBuddy = null;
            this.lowPass.MaximumSize = new System.Drawing.Size(0, 0);
            this.lowPass.MinimumSize = new System.Drawing.Size(0, 0);
            this.lowPass.Name = "lowPass";
            this.lowPass.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.lowPass.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.filterOrderControl;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // filterOrderControl
            // 
            resources.ApplyResources(this.filterOrderControl, "filterOrderControl");
            this.filterOrderControl.ErrorProviderBuddy = null;
            this.filterOrderControl.MaximumLength = 32767;
            this.filterOrderControl.MinimumValue = 0;
            this.filterOrderControl.Name = "filterOrderControl";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.cutoffWavelength;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // cutoffWavelength
            // 
            resources.ApplyResources(this.cutoffWavelength, "cutoffWavelength");
            this.cutoffWavelength.ErrorProviderBuddy = null;
            this.cutoffWavelength.MaximumLength = 32767;
            this.cutoffWavelength.MinimumValue = 0;
            this.cutoffWavelength.MinimumValueInclusive = false;
            this.cutoffWavelength.Name = "cutoffWavelength";
            // 
            // ButterworthFilter2D
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ButterworthGroup);
            this.Name = "ButterworthFilter";
            this.ButterworthGroup.ResumeLayout(false);
            this.ButterworthGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Control members declaration
        private Ixritra.GX.Controls.GroupBoxControl ButterworthGroup;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.EditRealControl filterOrderControl;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.EditRealControl cutoffWavelength;
        private Ixritra.GX.Controls.RadioButtonControl highPass;
        private Ixritra.GX.Controls.RadioButtonControl lowPass;
        #endregion
    }
}
