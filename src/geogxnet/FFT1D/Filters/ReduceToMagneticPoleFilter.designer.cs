namespace Ixritra.GX.FFT1D.Filters
{
    partial class ReduceToMagneticPoleFilter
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
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::Ixritra.GX.FFT1D.Filters.ReduceToMagneticPoleFilter));
            this.ReduceMagneticPoleGroup = new global::Ixritra.GX.Controls.GroupBoxControl();
            this.labelControl7 = new global::Ixritra.GX.Controls.LabelControl();
            this.lineDirectionControl = new global::Ixritra.GX.Controls.EditRealControl();
            this.labelControl3 = new global::Ixritra.GX.Controls.LabelControl();
            this.amplitudeControl = new global::Ixritra.GX.Controls.EditRealControl();
            this.labelControl5 = new global::Ixritra.GX.Controls.LabelControl();
            this.declinationControl = new global::Ixritra.GX.Controls.EditRealControl();
            this.labelControl6 = new global::Ixritra.GX.Controls.LabelControl();
            this.inclinationControl = new global::Ixritra.GX.Controls.EditRealControl();
            this.ReduceMagneticPoleGroup.SuspendLayout();
            this.SuspendLayout();
            //
            // ReduceMagneticPoleGroup
            //
            this.ReduceMagneticPoleGroup.Controls.Add(this.labelControl7);
            this.ReduceMagneticPoleGroup.Controls.Add(this.lineDirectionControl);
            this.ReduceMagneticPoleGroup.Controls.Add(this.labelControl3);
            this.ReduceMagneticPoleGroup.Controls.Add(this.amplitudeControl);
            this.ReduceMagneticPoleGroup.Controls.Add(this.labelControl5);
            this.ReduceMagneticPoleGroup.Controls.Add(this.declinationControl);
            this.ReduceMagneticPoleGroup.Controls.Add(this.labelControl6);
            this.ReduceMagneticPoleGroup.Controls.Add(this.inclinationControl);
            resources.ApplyResources(this.ReduceMagneticPoleGroup, "ReduceMagneticPoleGroup");
            this.ReduceMagneticPoleGroup.Name = "ReduceMagneticPoleGroup";
            this.ReduceMagneticPoleGroup.TabStop = false;
            //
            // labelControl7
            //
            this.labelControl7.BuddyControl = this.lineDirectionControl;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            //
            // lineDirectionControl
            //
            resources.ApplyResources(this.lineDirectionControl, "lineDirectionControl");
            this.lineDirectionControl.ErrorProviderBuddy = null;
            this.lineDirectionControl.INIComponent = null;
            this.lineDirectionControl.MaximumLength = 32767;
            this.lineDirectionControl.MaximumValue = 180D;
            this.lineDirectionControl.MinimumValue = -180D;
            this.lineDirectionControl.Name = "lineDirectionControl";
            this.lineDirectionControl.Required = false;
            this.lineDirectionControl.Value = -1E+32D;
            //
            // labelControl3
            //
            this.labelControl3.BuddyControl = this.amplitudeControl;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            //
            // amplitudeControl
            //
            resources.ApplyResources(this.amplitudeControl, "amplitudeControl");
            this.amplitudeControl.ErrorProviderBuddy = null;
            this.amplitudeControl.INIComponent = null;
            this.amplitudeControl.MaximumLength = 32767;
            this.amplitudeControl.MaximumValue = 90D;
            this.amplitudeControl.MinimumValue = -90D;
            this.amplitudeControl.Name = "amplitudeControl";
            this.amplitudeControl.Value = -1E+32D;
            //
            // labelControl5
            //
            this.labelControl5.BuddyControl = this.declinationControl;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            //
            // declinationControl
            //
            resources.ApplyResources(this.declinationControl, "declinationControl");
            this.declinationControl.ErrorProviderBuddy = null;
            this.declinationControl.INIComponent = null;
            this.declinationControl.MaximumLength = 32767;
            this.declinationControl.MaximumValue = 180D;
            this.declinationControl.MinimumValue = -180D;
            this.declinationControl.Name = "declinationControl";
            this.declinationControl.Value = -1E+32D;
            //
            // labelControl6
            //
            this.labelControl6.BuddyControl = this.inclinationControl;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            //
            // inclinationControl
            //
            resources.ApplyResources(this.inclinationControl, "inclinationControl");
            this.inclinationControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.inclinationControl.ErrorProviderBuddy = null;
            this.inclinationControl.INIComponent = null;
            this.inclinationControl.MaximumLength = 32767;
            this.inclinationControl.MaximumValue = 90D;
            this.inclinationControl.MinimumValue = -90D;
            this.inclinationControl.Name = "inclinationControl";
            this.inclinationControl.Value = -1E+32D;
            //
            // $this
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ReduceMagneticPoleGroup);
            this.Name = "ReduceToMagneticPoleFilter";
            this.ReduceMagneticPoleGroup.ResumeLayout(false);
            this.ReduceMagneticPoleGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private global::Ixritra.GX.Controls.GroupBoxControl ReduceMagneticPoleGroup;
        private global::Ixritra.GX.Controls.LabelControl labelControl7;
        private Ixritra.GX.Controls.EditRealControl lineDirectionControl;
        private global::Ixritra.GX.Controls.LabelControl labelControl3;
        private Ixritra.GX.Controls.EditRealControl amplitudeControl;
        private global::Ixritra.GX.Controls.LabelControl labelControl5;
        private Ixritra.GX.Controls.EditRealControl declinationControl;
        private global::Ixritra.GX.Controls.LabelControl labelControl6;
        private Ixritra.GX.Controls.EditRealControl inclinationControl;
    }
}
