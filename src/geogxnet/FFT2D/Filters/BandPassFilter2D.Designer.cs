namespace Ixritra.GX.FFT2D.Filters
{
    partial class BandPassFilter2D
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BandPassFilter2D));
            this.BandpassGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.reject = new Ixritra.GX.Controls.RadioButtonControl();
            this.pass = new Ixritra.GX.Controls.RadioButtonControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.shortWavelengthControl = new Ixritra.GX.Controls.EditRealControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.longWavelengthControl = new Ixritra.GX.Controls.EditRealControl();
            this.BandpassGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // BandpassGroup
            // 
            this.BandpassGroup.Controls.Add(this.reject);
            this.BandpassGroup.Controls.Add(this.pass);
            this.BandpassGroup.Controls.Add(this.labelControl2);
            this.BandpassGroup.Controls.Add(this.shortWavelengthControl);
            this.BandpassGroup.Controls.Add(this.labelControl1);
            this.BandpassGroup.Controls.Add(this.longWavelengthControl);
            resources.ApplyResources(this.BandpassGroup, "BandpassGroup");
            this.BandpassGroup.Name = "BandpassGroup";
            this.BandpassGroup.TabStop = false;
            // 
            // reject
            // 
            resources.ApplyResources(this.reject, "reject");
            this.reject.EnumValue = 0;
            this.reject.ErrorProviderBuddy = null;
            this.reject.MaximumSize = new System.Drawing.Size(0, 0);
            this.reject.MinimumSize = new System.Drawing.Size(0, 0);
            this.reject.Name = "reject";
            this.reject.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.reject.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // pass
            // 
            resources.ApplyResources(this.pass, "pass");
            this.pass.Checked = true;
            this.pass.EnumValue = 1;
            this.pass.ErrorProviderBuddy = null;
            this.pass.MaximumSize = new System.Drawing.Size(0, 0);
            this.pass.MinimumSize = new System.Drawing.Size(0, 0);
            this.pass.Name = "pass";
            this.pass.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.pass.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.shortWavelengthControl;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // shortWavelengthControl
            // 
            resources.ApplyResources(this.shortWavelengthControl, "shortWavelengthControl");
            this.shortWavelengthControl.ErrorProviderBuddy = null;
            this.shortWavelengthControl.MaximumLength = 32767;
            this.shortWavelengthControl.MinimumValue = 0;
            this.shortWavelengthControl.Name = "shortWavelengthControl";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.longWavelengthControl;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // longWavelengthControl
            // 
            resources.ApplyResources(this.longWavelengthControl, "longWavelengthControl");
            this.longWavelengthControl.ErrorProviderBuddy = null;
            this.longWavelengthControl.MaximumLength = 32767;
            this.longWavelengthControl.MinimumValue = 0;
            this.longWavelengthControl.MinimumValueInclusive = false;
            this.longWavelengthControl.Name = "longWavelengthControl";
            // 
            // BandPassFilter2D
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BandpassGroup);
            this.Name = "BandPassFilter";
            this.BandpassGroup.ResumeLayout(false);
            this.BandpassGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Control members declaration
        private Ixritra.GX.Controls.GroupBoxControl BandpassGroup;
        private Ixritra.GX.Controls.EditRealControl shortWavelengthControl;
        private Ixritra.GX.Controls.EditRealControl longWavelengthControl;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.RadioButtonControl reject;
        private Ixritra.GX.Controls.RadioButtonControl pass;
        #endregion

    }
}
